using UnityEngine;
public class StockManager : MonoBehaviour
{
    public int stock = 0;
    public int stockMax = 5;
    [SerializeField]
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Returns true while there is still room, i.e. stock is below stockMax.
    /// </summary>
    public bool isStockAdd()//ストックが最大以上にあるかどうか
    {
        if (stock >= stockMax)
        {
            return false;
        }
        else
        {
            return true;
        }
    }
    /// <summary>
    /// Does not check the limit itself; callers are expected to check isStockAdd first.
    /// </summary>
    public void StockAdd(GameObject obj)
    {
        this.stock++;
        Debug.Log(stock);
    }
    public void StockDec()
    {
        // Has no lower bound, so stock can go below zero.
        this.stock--;
        Debug.Log(stock);
    }
}
