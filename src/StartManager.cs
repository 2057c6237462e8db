using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Start button: loads the Merry scene.
/// </summary>
public class StartManager : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void OnClick()
    {
        Debug.Log("Start");
        SceneManager.LoadScene("Merry");
    }
}
