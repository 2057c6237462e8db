using UnityEngine;

/// <summary>
/// Holds the clicked furniture or character: it follows the mouse until it is clicked again, and
/// each pick is added to the stock while there is room.
/// </summary>
public class Mousecont : MonoBehaviour
{
    public static Mousecont instance;
    public StockManager stockmanager;
    private GameObject holdObj;

    private void Awake()
    {
        instance = this;
    }

    void Update()
    {
        if (holdObj != null)
        {
            Vector3 pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            pos.z = 0f;
            holdObj.transform.position = pos;
        }
    }

    public void picFuni(string tag, GameObject obj)
    {
        Debug.Log(tag);
        if (holdObj == obj)
        {
            // A click on the held object puts it down where it is.
            holdObj = null;
        }
        else if (stockmanager.isStockAdd())
        {
            holdObj = obj;
            stockmanager.StockAdd(obj);
        }
    }
}
