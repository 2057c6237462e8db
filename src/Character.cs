/*
 * Slides the object along x from the raw Horizontal axis each frame and flips the player sprite
 * toward that direction; a click passes its tag and itself to Mousecont.instance.picFuni.
 */
using UnityEngine;

public class Character : MonoBehaviour
{
    public float speed;
    public GameObject player;

    void Start()
    {

    }

    void Update()
    {

        Move();
      
    }
    void Move()
    {

        // Y and Z are reset to 0 every frame, which pins the object to the x axis.
        this.gameObject.transform.position = new Vector3(transform.position.x + Input.GetAxisRaw("Horizontal") * Time.deltaTime * speed, 0f, 0f);
        if (Input.GetAxisRaw("Horizontal") > 0)
        {
            player.GetComponent<SpriteRenderer>().flipX = true;
        }
        else if (Input.GetAxisRaw("Horizontal") < 0)
        {
            player.GetComponent<SpriteRenderer>().flipX = false;
        }
    }

    private void OnMouseDown()//持つ動作を実装する
    {
        Debug.Log("chara");
        Mousecont.instance.picFuni(this.gameObject.tag, this.gameObject);
        
     }
    }
