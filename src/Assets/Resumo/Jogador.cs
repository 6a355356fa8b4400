/*
 * Player controller that moves sideways from input and jumps only while grounded. A left click
 * damages every Destrutivel within two units. Touching an object tagged Inimigo starts a timed
 * knockback that overrides walking until kBCount runs out.
 */
using UnityEngine;

public class Jogador : MonoBehaviour
{
    public float velocidade = 10;
    public float forcaDoPulo = 300;
    Rigidbody2D fisica;
    SpriteRenderer sprite;
    /// <summary>
    /// Set and cleared by touching any collider without Destrutivel, so a wall counts as ground
    /// just as a floor does.
    /// </summary>
    bool estaNoChao;
    Animator anim;

    public float kBForce;
    /// <summary>
    /// Seconds of knockback left: a positive value means the knockback is active. It is reset to
    /// kBTime on contact with an enemy and drops below zero once the knockback has ended.
    /// </summary>
    public float kBCount;
    public float kBTime;
    /// <summary>
    /// True when the enemy is on the right, which pushes the player left.
    /// </summary>
    public bool isKnockRight;

    void Start()
    {
        fisica = GetComponent<Rigidbody2D>();
        sprite = GetComponent<SpriteRenderer>();
        anim = GetComponent<Animator>();
    }

    void Update()
    {
        Andando();
        // Runs after Andando, so during knockback its velocity replaces the one that input set
        // this frame.
        KnockLogic();

        //pular
        if (Input.GetKeyDown(KeyCode.Space) && estaNoChao)
        {
            Vector2 acima = new Vector2(0, forcaDoPulo);
            fisica.AddForce(acima);
            anim.SetTrigger("Pulou");
        }

        //ataaquei
        if (Input.GetMouseButtonDown(0))
        {
            anim.SetTrigger("Ataque");

            //retorna todos os colliders a nossa volta
            Collider2D[] colliders = Physics2D.OverlapCircleAll(transform.position, 2f);

            //passa por cada um dos colliders
            foreach (Collider2D hit in colliders)
            {
                //se for diferente de null e se esse collider tiver o componente Destrutivel
                if (hit != null && hit.GetComponent<Destrutivel>())
                {
                    //chama a funcao de ter aphahado
                    hit.GetComponent<Destrutivel>().Apanhou();
                }
            }
        }
    }


    private void OnCollisionEnter2D(Collision2D info)
    {
        if (!info.collider.GetComponent<Destrutivel>())
        {
            estaNoChao = true;
        }
        if (info.gameObject.tag == "Inimigo")
        {
            kBCount = kBTime;
            // When both x values are equal, the enemy counts as being on the left, so the push
            // goes right.
            if (info.transform.position.x <= transform.position.x)
                isKnockRight = false;
            if (info.transform.position.x > transform.position.x)
                isKnockRight = true;
            gameObject.GetComponent<SpriteRenderer>().color = Color.red;
            Invoke("VoltaCor", .5f);
        }
    }

    void OnCollisionExit2D(Collision2D info)
    {
        // Leaving any non-Destrutivel collider clears the grounded flag, even while the player
        // still touches another one.
        if (!info.collider.GetComponent<Destrutivel>())
        {
            estaNoChao = false;
        }
    }

    void VoltaCor()
    {
        gameObject.GetComponent<SpriteRenderer>().color = Color.white;
    }

    void Andando()
    {
        float eixoX = Input.GetAxis("Horizontal");

        // The absolute value gives the animator only how fast the player moves, from 0 to 1, not
        // the direction.
        anim.SetFloat("Andando", Mathf.Abs(eixoX));

        // The current y velocity is kept so that jumps and gravity survive the horizontal update.
        Vector2 movimento = new Vector2(velocidade * eixoX, fisica.velocity.y);

        fisica.velocity = movimento;

        //vira o personagem com o flip no seu sprite renderer
        if (eixoX < 0)
        {
            sprite.flipX = true;
        }
        if (eixoX > 0)
        {
            sprite.flipX = false;
        }
    }

    void KnockLogic()
    {
        if (kBCount <= 0)
        {
            Andando();
        }
        else
        {
            if (isKnockRight == true)
                fisica.velocity = new Vector2(-kBForce, kBForce);
            if (isKnockRight == false)
                fisica.velocity = new Vector2(kBForce, kBForce);
        }

        // The countdown runs every frame, and the <= 0 test above treats any negative value as no
        // knockback.
        kBCount -= Time.deltaTime;
    }
}
