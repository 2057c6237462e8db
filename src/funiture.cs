using UnityEngine;

/// <summary>
/// Adds nothing yet; all shared furniture data lives in funitureBase.
/// </summary>
public class funiture : funitureBase
{
    // Start is called before the first frame update
    void Start()
    {

    }
}
