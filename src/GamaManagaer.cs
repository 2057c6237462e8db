/*
 * gotoResult switches the screen by hiding the slider object and showing the result object.
 */
using UnityEngine;

public class GamaManagaer : MonoBehaviour
{
    public GameObject slider;
    public GameObject result;

    void Start()
    {
        
    }

    void Update()
    {
        
    }

    public void gotoResult()
    {
        slider.SetActive(false);
        result.SetActive(true);
    }
  
}
