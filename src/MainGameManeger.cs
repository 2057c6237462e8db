/*
 * Counts the Timer down every frame and shows Endobj once time runs out; OnClick loads the Merry
 * scene for 1 and the StartScene for 2, ignoring other values.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MainGameManeger : MonoBehaviour
{
    public GameObject timer;
    public StockManager stockmanager;
    public Character character;
    public float groundZero;
    public GameObject Endobj;

    // Start is called before the first frame update
    void Start()
    {
        Endobj.gameObject.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        // Called every frame, so each call takes one frame's deltaTime off the timer; after
        // time-up Endobj is set active again each frame.
        timer.GetComponent<Timer>().StartTimer();
        if (timer.GetComponent<Timer>().isTimeUp())
        {
            Endobj.gameObject.SetActive(true);
        }

    }
    public void OnClick(int i)
    {
        switch (i)
        {
            case 1:
                SceneManager.LoadScene("Merry");
                break;
            case 2:
                SceneManager.LoadScene("StartScene");
                break;
        }

    }

    private void Awake()
    {

    }
}
