/*
 * Drives a Rigidbody2D sideways at a fixed speed from the Horizontal axis and makes anything its
 * trigger touches a child of itself.
 */
using UnityEngine;

public class Player : MonoBehaviour
{
    public float speed = 5.0f;

    void Update()
    {
        float x = Input.GetAxisRaw("Horizontal");
        var velocity = new Vector2(x, 0).normalized;
        GetComponent<Rigidbody2D>().velocity = velocity * speed;
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        Debug.Log("OnTriggerEnter2D: " + other.gameObject.name);
        other.transform.parent = this.transform;
    }
}
