/*
 * Top-down movement that sets velocity directly from both input axes, with no inertia. It also
 * gives the animator a facing index and whether the character is walking.
 */
using UnityEngine;

public class Controle4Lados : MonoBehaviour
{
    public float velocidade = 10;
    Rigidbody2D fisica;
    Animator anim;

    // Start is called before the first frame update
    void Start()
    {
        fisica = GetComponent<Rigidbody2D>();
        anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        float inputX = Input.GetAxis("Horizontal");
        float inputY = Input.GetAxis("Vertical");

        Vector2 novaVelocidade = new Vector2(inputX * velocidade, inputY * velocidade);
        fisica.velocity = novaVelocidade;

        // The later checks overwrite the earlier ones, so horizontal facing wins on diagonals.
        // With no input, Direção keeps its last value.
        if (inputY > 0)
        {
            anim.SetFloat("Direção", 0);
        }
        if (inputY < 0)
        {
            anim.SetFloat("Direção", 1);
        }
        if (inputX > 0)
        {
            anim.SetFloat("Direção", 2);
        }
        if (inputX < 0)
        {
            anim.SetFloat("Direção", 3);
        }

        if (inputY != 0.0f || inputX != 0.0f)
        {
            anim.SetBool("Andando", true);
        }
        else
            anim.SetBool("Andando", false);

    }
}
