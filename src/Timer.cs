using UnityEngine;

using UnityEngine.UI;

/// <summary>
/// Counts setTimer in seconds down to zero and shows it as MM:SS.
/// </summary>
public class Timer : MonoBehaviour
{
    public int min;
    public int sec;
    public float setTimer;
   
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
    }
    public void StartTimer()
    {
        // Stops counting at zero, though one frame's step can take it slightly below zero.
        if(setTimer > 0)
        setTimer-=Time.deltaTime;
        // Example: 125.7 s gives 2 min and 5 sec, shown as "02:05".
        min = (int)setTimer / 60;
        sec = (int)setTimer % 60;
        ShowTimer();
    }
    public bool isTimeUp()
    {
       // Also true from the start if setTimer is set to 0 or less.
       if  (setTimer <= 0)
        {
            return true;
        }
        return false;
    }

    private void ShowTimer()
    {
        gameObject.GetComponent<Text>().text = min.ToString("D2") + ":" + sec.ToString("D2");
    }
}
