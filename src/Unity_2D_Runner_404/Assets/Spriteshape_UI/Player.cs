/*
 * While the mouse button is held down on this object's collider, pushes it along its up axis with
 * an impulse every frame.
 */
using UnityEngine;

public class Player : MonoBehaviour
{
    public float thrust = 1;

    private Rigidbody2D rb2D;
    public bool isPressed = false;

    // Start is called before the first frame update
    void Start()
    {
        // The Rigidbody2D is created at start rather than fetched, so the object needs none
        // beforehand.
        rb2D = gameObject.AddComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        if (isPressed)
        {
            rb2D.AddForce(transform.up * thrust, ForceMode2D.Impulse);
        }
    }
    
    void OnMouseDown()
    {
        isPressed = true;
    }

    void OnMouseUp()
    {
        isPressed = false;
    }
}
