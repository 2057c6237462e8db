/*
 * Lets the player pick two different words from a grid of choice buttons, then stores them as the
 * theme and loads the Main scene. OnClick gets numbers 1 to 40 for the choice buttons, which map
 * to ChoiceButton and ChoiceWord at number minus one, and 41 for the OK action. decidedWord fills
 * DecideWord[0] and then DecideWord[1], tinting each chosen button's text and showing OKobj only
 * after the second word; Wordflag and decideNumber keep that order. The OK case writes both words
 * to SManager.SMInstance, which is kept across scene loads.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameManager : MonoBehaviour
{
    public Button[] ChoiceButton;
    public GameObject OKobj;

    /// <summary>
    /// Counts picks: 1 before the first word, 2 before the second, 3 once both are chosen, after
    /// which further choice clicks change nothing.
    /// </summary>
    private int Wordflag = 1;
    /// <summary>
    /// Slot 0 becomes 1 after the first pick, and that value decides which branch decidedWord
    /// takes.
    /// </summary>
    private int[] decideNumber = new int[2];
    /// <summary>
    /// Must be ordered like ChoiceButton, since both arrays are read at the same index, number
    /// minus one.
    /// </summary>
    public string[] ChoiceWord;
    /// <summary>
    /// Needs at least two slots, filled in order by decidedWord and read together by the OK case.
    /// </summary>
    public string[] DecideWord;
    public SManager smmanager;

    void Start()
    {
        // Hidden at start so OK is not offered until two words have been chosen.
        OKobj.gameObject.SetActive(false);
    }

    void Update()
    {
    }

    public void OnClick(int number)
    {
        // Numbers 1 to 40 all go to decidedWord, 41 finishes the choice, and any other number is
        // ignored.
        switch (number)
        {
            case 1:
                Debug.Log(number);
                decidedWord(number);
                break;
            case 2:
                decidedWord(number);
                break;
            case 3:
                decidedWord(number);
                break;
            case 4:
                decidedWord(number);
                break;
            case 5:
                decidedWord(number);
                break;
            case 6:
                decidedWord(number);
                break;
            case 7:
                decidedWord(number);
                break;
            case 8:
                decidedWord(number);
                break;
            case 9:
                decidedWord(number);
                break;
            case 10:
                decidedWord(number);
                break;
            case 11:
                decidedWord(number);
                break;
            case 12:
                decidedWord(number);
                break;
            case 13:
                decidedWord(number);
                break;
            case 14:
                decidedWord(number);
                break;
            case 15:
                decidedWord(number);
                break;
            case 16:
                decidedWord(number);
                break;
            case 17:
                decidedWord(number);
                break;
            case 18:
                decidedWord(number);
                break;
            case 19:
                decidedWord(number);
                break;
            case 20:
                decidedWord(number);
                break;
            case 21:
                decidedWord(number);
                break;
            case 22:
                decidedWord(number);
                break;
            case 23:
                decidedWord(number);
                break;
            case 24:
                decidedWord(number);
                break;
            case 25:
                decidedWord(number);
                break;
            case 26:
                decidedWord(number);
                break;
            case 27:
                decidedWord(number);
                break;
            case 28:
                decidedWord(number);
                break;
            case 29:
                decidedWord(number);
                break;
            case 30:
                decidedWord(number);
                break;
            case 31:
                decidedWord(number);
                break;
            case 32:
                decidedWord(number);
                break;
            case 33:
                decidedWord(number);
                break;
            case 34:
                decidedWord(number);
                break;
            case 35:
                decidedWord(number);
                break;
            case 36:
                decidedWord(number);
                break;
            case 37:
                decidedWord(number);
                break;
            case 38:
                decidedWord(number);
                break;
            case 39:
                decidedWord(number);
                break;
            case 40:
                decidedWord(number);
                break;
            case 41:
                Debug.Log("OKbutton");
                // Example: picking "sea" and then "cat" stores "sea cat". SManager.SMInstance has
                // to exist by now, as it is used without a null check.
                SManager.SMInstance.theme = DecideWord[0] + " " + DecideWord[1];
                SceneManager.LoadScene("Main");
                break;

        }
    }

    private void decidedWord(int number)
    {
        // Fetched before the branches so that either pick can recolour the clicked button's label.
        Text text = ChoiceButton[number - 1].GetComponentInChildren<Text>();
        if (decideNumber[0] == 0)//単語を１つ決定してないとき
        {
            if (Wordflag == 1)
            {
                DecideWord[0] = ChoiceWord[number - 1];
                // The chosen label is tinted a pale warm colour, about RGB 255, 238, 221.
                text.color = new Color(1f, 0.933f, 0.867f, 1f);
                decideNumber[0] = 1;
                Debug.Log(DecideWord[0]);
                Wordflag += 1;
            }

        }
        else
        {
            // DecideWord[0] was set by the first pick, so this branch runs only for the second
            // pick, while Wordflag is 2.
            if (DecideWord[0] != null && Wordflag == 2)
            {
                // Compares words, not buttons, so two buttons with the same word are also refused;
                // the state stays at Wordflag 2 and another word can still be chosen.
                if (ChoiceWord[number - 1] == DecideWord[0])
                {
                    Debug.Log("重複");
                }
                else
                {
                    DecideWord[1] = ChoiceWord[number - 1];
                    text.color = new Color(1f, 0.933f, 0.867f, 1f);
                    decideNumber[1] = 1;
                    Debug.Log(DecideWord[1]);
                    Wordflag += 1;
                    // OK appears only once both words are set.
                    OKobj.gameObject.SetActive(true);
                }
            }
        }
    }
}
