/*
 * Drives the body right at a fixed speed. A click, captured in Update, is applied in the next
 * physics step as a downward force plus a downward impulse.
 */
using UnityEngine;

public class Mecanica : MonoBehaviour
{
    public float speed = 10f;
    public float gravity = 25f;
    public float flapForce = 10f;
    public GameObject hillPrefab;
    public float hillScrollSpeed = 2f;

    private Rigidbody2D rb;
    private bool isFlapping = false;

    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
    }

    void Update()
    {
        // Once set, the flag stays true here; only FixedUpdate clears it, so a click is never lost
        // between physics steps.
        if (Input.GetMouseButtonDown(0) || isFlapping)
        {
            isFlapping = true;
        }
        else
        {
            isFlapping = false;
        }
    }

    void FixedUpdate()
    {
        if (isFlapping)
        {
            // With the defaults, this is 25 × 30 = 750 units of downward force, on top of the
            // impulse of 10 below.
            rb.AddForce(Vector2.down * gravity * 30f);
        }
        Vector2 velocity = rb.velocity;
        velocity.x = speed;
        rb.velocity = velocity;

        if (isFlapping)
        {
            rb.AddForce(Vector2.down * flapForce, ForceMode2D.Impulse);
            isFlapping = false;
        }
    }
}
