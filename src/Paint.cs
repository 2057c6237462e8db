using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A paint bucket that colours the first object tagged "IE" it touches, then removes itself.
/// </summary>
public class Paint : MonoBehaviour
{
    SpriteRenderer paint;
    GameObject baketu;
    // Start is called before the first frame update
    void Start()
    {
       paint = this.gameObject.GetComponent<SpriteRenderer>();
       baketu = this.gameObject;
    }

    // Update is called once per frame
    void Update()
    {

    }
    public void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "IE")
        {
            // The target needs a SpriteRenderer; the bucket passes on its own sprite colour.
            collision.gameObject.GetComponent<SpriteRenderer>().color = paint.color;
            // Destroying the bucket makes each one paint only once.
            Destroy(this.gameObject);
        }

    }

}
