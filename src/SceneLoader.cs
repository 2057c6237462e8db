using UnityEngine;

/// <summary>
/// Holds no data or behaviour yet.
/// </summary>
public class SceneLoader : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
