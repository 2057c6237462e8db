// The example host: it plays the Unity engine's part for the game's scripts. It builds the scenes
// as the editor would lay them out, runs the frames, takes typed input and prints the scene.
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Main and the tests share this class: Register maps each scene name to a builder, LoadScene runs
/// that builder, and then each typed line goes through Do, which runs one more frame and prints the
/// scene.
/// </summary>
public static class Game
{
    /// <summary>
    /// Every frame that Step or a wait runs advances time by this amount, so Time.deltaTime is
    /// always one sixtieth of a second.
    /// </summary>
    const float FrameLength = 1f / 60f;
    /// <summary>
    /// Forty words, one for each button Word1 to Word40; for example, Word1 and Word2 give the
    /// theme "sea sky".
    /// </summary>
    static readonly string[] Words = ("sea sky forest city night winter summer flower star moon rain snow fire water " +
        "wind cloud river mountain garden desert castle school train ship music dream candy ghost robot cat dog " +
        "bird fish apple cake party love space island jungle").Split(' ');

    public static void Main()
    {
        Register();
        SceneManager.LoadScene("StartScene");
        // This first frame runs the Start methods of the new scene before any input is read.
        Step();
        string line;
        while ((line = Console.ReadLine()) != null) Do(line);
    }

    public static void Register()
    {
        SceneManager.builders["StartScene"] = StartScene;
        SceneManager.builders["Merry"] = Merry;
        SceneManager.builders["Main"] = MainScene;
    }

    /// <summary>Carries out one typed command, then runs a frame and prints the scene.</summary>
    public static bool Do(string line)
    {
        // Empty entries are dropped, so extra spaces do no harm; an empty line gives no words and
        // ends in the default case.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // Find sees only active objects, so a hidden or missing name gives null and that command's
        // guard fails.
        GameObject first = words.Length > 1 ? GameObject.Find(words[1]) : null;
        GameObject second = words.Length > 2 ? GameObject.Find(words[2]) : null;
        float x = 0f, y = 0f;
        // The same words are tried both as names and as numbers; the invariant culture reads
        // "42.9" with a dot in any locale.
        bool hasX = words.Length > 1 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out x);
        bool hasY = words.Length > 2 && float.TryParse(words[2], NumberStyles.Float, CultureInfo.InvariantCulture, out y);
        // A case runs only when its guard holds; otherwise the default prints the line and returns
        // false with no frame run.
        switch (words.Length > 0 ? words[0] : "")
        {
            case "click" when first?.GetComponent<Button>() is Button button:
                button.onClick.Invoke();
                break;
            // The Slider is found only while it and its parents are active, so this works only
            // once the end panel shows.
            case "slide" when hasX && GameObject.Find("Slider")?.GetComponent<Slider>() is Slider slider:
                slider.value = x;
                break;
            case "key" when hasX:
                // The axis keeps its value through later frames until another key command sets it,
                // for example "key 0".
                Input.axes["Horizontal"] = x;
                break;
            case "mouse" when hasX && hasY:
                // These are screen pixels; with the camera at the origin, 700,300 maps to world
                // (5, 0) because (700 − 400) × 10 / 600 = 5.
                Input.mousePosition = new Vector3(x, y, 0f);
                break;
            case "tap" when first?.GetComponent<Collider2D>() != null:
                // SendMessage calls OnMouseDown on each behaviour of the tapped object.
                first.SendMessage("OnMouseDown");
                break;
            case "touch" when first?.GetComponent<Collider2D>() is Collider2D firstCollider && second?.GetComponent<Collider2D>() is Collider2D secondCollider:
                // Both objects receive OnTriggerEnter2D, each with the other's collider, as an
                // overlap of the two would cause.
                first.SendMessage("OnTriggerEnter2D", secondCollider);
                second.SendMessage("OnTriggerEnter2D", firstCollider);
                break;
            case "wait" when hasX:
                // The loop runs round(x × 60) − 1 frames and Step adds the last one: "wait 1"
                // makes 60 frames in all, and "wait 0" still runs one.
                for (int frame = 1; frame < Math.Round(x / FrameLength); frame++) Engine.Frame(FrameLength);
                break;
            default:
                Console.WriteLine("Unknown command or name: " + line);
                return false;
        }
        // Every accepted command ends with exactly one frame and one printout.
        Step();
        return true;
    }

    static void Step()
    {
        Engine.Frame(FrameLength);
        Console.Write(Engine.Render());
    }

    static void StartScene()
    {
        Button start = NewButton("Start", null, "Start");
        // The StartManager sits on the button's own object, and its OnClick is the button's only
        // listener.
        start.onClick.AddListener(start.gameObject.AddComponent<StartManager>().OnClick);
    }

    static void Merry()
    {
        SManager smanager = new GameObject("SManager").AddComponent<SManager>();
        GameManager manager = new GameObject("GameManager").AddComponent<GameManager>();
        manager.ChoiceWord = Words;
        manager.DecideWord = new string[2];
        manager.smmanager = smanager;
        manager.ChoiceButton = new Button[Words.Length];
        for (int i = 0; i < Words.Length; i++)
        {
            // The loop variable i is shared by every lambda; without this copy each button would
            // pass i's final value of 40 plus one, which is 41, the OK code.
            int number = i + 1;
            manager.ChoiceButton[i] = NewButton("Word" + number, null, Words[i]);
            // The buttons form rows of eight: i = 9 lands at (1, −1).
            manager.ChoiceButton[i].transform.position = new Vector3(i % 8, -(i / 8), 0f);
            manager.ChoiceButton[i].onClick.AddListener(() => manager.OnClick(number));
        }
        Button ok = NewButton("OK", null, "OK");
        // 41 is one past the last word number, so OnClick can tell OK apart from every word.
        ok.onClick.AddListener(() => manager.OnClick(41));
        manager.OKobj = ok.gameObject;
    }

    static void MainScene()
    {
        // The camera at z = −10 is Camera.main, which Mousecont uses to turn mouse pixels into
        // world points.
        new GameObject("Camera").AddComponent<Camera>().transform.position = new Vector3(0f, 0f, -10f);
        NewText("Theme", null, "house").gameObject.AddComponent<Theme>();
        GameObject timer = NewText("Timer", null, "01:00").gameObject;
        // 60 seconds matches the starting text "01:00".
        timer.AddComponent<Timer>().setTimer = 60f;
        StockManager stock = new GameObject("Stock").AddComponent<StockManager>();
        new GameObject("Mousecont").AddComponent<Mousecont>().stockmanager = stock;

        GameObject chara = NewSprite("Chara", new Color(1f, 0.8f, 0.6f), 0f, 0f);
        Character character = chara.AddComponent<Character>();
        character.speed = 3f;
        character.player = chara;
        // The Rigidbody2D is what moves the Player each frame by its velocity.
        NewSprite("Player", new Color(0.6f, 0.8f, 1f), -4f, -2f).AddComponent<Rigidbody2D>().gameObject.AddComponent<Player>();
        foreach (var (name, x) in new[] { ("Sofa", -2f), ("Lamp", 2f), ("Table", 4f) })
        {
            GameObject piece = NewSprite(name, new Color(0.6f, 0.4f, 0.2f), x, -3f);
            piece.AddComponent<Imouse>();
            piece.AddComponent<funiture>();
        }
        // The tag, not the name, singles out the House; in the tests only it takes the paint's
        // colour.
        NewSprite("House", new Color(1f, 1f, 1f), 0f, 2f).tag = "IE";
        NewSprite("RedPaint", new Color(1f, 0f, 0f), -6f, -3f).AddComponent<Paint>();
        NewSprite("BluePaint", new Color(0f, 0f, 1f), 6f, -3f).AddComponent<Paint>();

        MainGameManeger mainManager = new GameObject("MainGameManeger").AddComponent<MainGameManeger>();
        mainManager.timer = timer;
        mainManager.stockmanager = stock;
        mainManager.character = character;
        mainManager.Endobj = new GameObject("End");
        // Replay and Title are children of End, so they are found and clickable only while End is
        // active.
        NewButton("Replay", mainManager.Endobj, "Replay").onClick.AddListener(() => mainManager.OnClick(1));
        NewButton("Title", mainManager.Endobj, "Title").onClick.AddListener(() => mainManager.OnClick(2));
        GamaManagaer rating = mainManager.Endobj.AddComponent<GamaManagaer>();
        rating.slider = Child("SliderPanel", mainManager.Endobj);
        rating.result = Child("ResultPanel", mainManager.Endobj);
        // Deactivating the result panel hides it and its ResultText from Find and from the render.
        rating.result.SetActive(false);
        GameObject sliderObj = Child("Slider", rating.slider);
        slideHander handler = sliderObj.AddComponent<slideHander>();
        // The slider's new value is dropped here; changeValue is called with no argument.
        sliderObj.AddComponent<Slider>().onValueChanged.AddListener(value => handler.changeValue());
        handler.sliderText = NewText("SliderText", rating.slider, "0%");
        handler.resultText = NewText("ResultText", rating.result, "");
        NewButton("Result", rating.slider, "Result").onClick.AddListener(rating.gotoResult);
    }

    static GameObject Child(string name, GameObject parent)
    {
        var obj = new GameObject(name);
        // A null parent leaves the object at the top level; because setting a parent keeps the
        // world position, a new child stays at the origin wherever its parent is.
        obj.transform.parent = parent?.transform;
        return obj;
    }

    static Text NewText(string name, GameObject parent, string text)
    {
        Text label = Child(name, parent).AddComponent<Text>();
        label.text = text;
        return label;
    }

    static Button NewButton(string name, GameObject parent, string label)
    {
        GameObject obj = Child(name, parent);
        // The label is a child named "Text", so GetComponentInChildren<Text> on the button finds
        // it.
        NewText("Text", obj, label);
        return obj.AddComponent<Button>();
    }

    static GameObject NewSprite(string name, Color color, float x, float y)
    {
        var obj = new GameObject(name);
        obj.transform.position = new Vector3(x, y, 0f);
        obj.AddComponent<SpriteRenderer>().color = color;
        // Each sprite gets a Collider2D, which the tap and touch commands require.
        obj.AddComponent<Collider2D>();
        return obj;
    }
}
