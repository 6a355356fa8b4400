/*
 * An enemy that keeps walking left; when hit, it takes damage as a Destrutivel and also walks
 * right for one second before turning back left.
 */
using UnityEngine;

public class Inimigo : Destrutivel
{

    public float velocidade = -1f;
    Rigidbody2D fisica;

    // Start is called before the first frame update
    void Start()
    {
        fisica = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        // Only x is replaced and y is kept, so gravity and falling still act on the enemy.
        fisica.velocity = new Vector2(velocidade, fisica.velocity.y);
    }

    public override void Apanhou()
    {
        base.Apanhou();

        velocidade = 1f;

        Invoke("VoltaVelocidade", 1f);
    }

    void VoltaVelocidade()
    {
        velocidade = -1f;
    }
}
