using UnityEngine;

public class SManager : MonoBehaviour
{
    /// <summary>
    /// The first instance is kept for the whole game, so a theme set in one scene can be read in
    /// the next.
    /// </summary>
    public static SManager SMInstance;
    public string theme;
    void Awake()
    {
        // Any later copy, such as when its scene is loaded again, is destroyed, so the first one
        // stays the only one and each new theme is written to it.
        if (SManager.SMInstance != null)
        {
            Destroy(this.gameObject);
        }
        else
        {
            SMInstance = this;
             DontDestroyOnLoad(this.gameObject);
        }
    }

    // Start is called before the first frame update
    void Start()
    {

    }
}
