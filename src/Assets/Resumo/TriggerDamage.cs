/*
 * Starts the Jogador's knockback when this object collides with an Inimigo. The push direction
 * comes from this object's own x position, not the player's.
 */
using UnityEngine;

public class TriggerDamage : MonoBehaviour
{
    public Jogador player;
    void OnCollisionEnter2D(Collision2D collision)
    {
        //Knockback logic
        //Inimigo é o TAG da sua layer
        if (collision.gameObject.tag == "Inimigo")
        {
            player.kBCount = player.kBTime;
            if (collision.transform.position.x <= transform.position.x)
                player.isKnockRight = false;
            if (collision.transform.position.x > transform.position.x)
                player.isKnockRight = true;
        }
    }
}
