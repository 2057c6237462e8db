using UnityEngine;
using UnityEngine.UI;

public class Theme : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Without an SManager from an earlier scene, the text keeps the value set in the scene.
        if (SManager.SMInstance != null)
        {
            gameObject.GetComponent<Text>().text = SManager.SMInstance.theme;
        }
    }
}
