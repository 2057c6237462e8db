using UnityEngine;
using UnityEngine.UI;

public class slideHander : MonoBehaviour
{
    public Text sliderText;
    public Text resultText;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Both labels get the same value, rounded down, so 42.9 shows as "42%".
    /// </summary>
    public void changeValue()
    {
        sliderText.text = Mathf.Floor(GetComponent<Slider>().value)+"%";//小数点以下を切り捨て
        resultText.text = Mathf.Floor(GetComponent<Slider>().value) + "%";
    }
}
