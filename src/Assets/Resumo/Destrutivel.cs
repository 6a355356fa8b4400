/*
 * Each Apanhou call flashes the sprite red for half a second, removes one hit point and destroys
 * the object when the count reaches zero.
 */
using UnityEngine;

public class Destrutivel : MonoBehaviour
{

    public int HP = 2;

    public virtual void Apanhou()
    {
        gameObject.GetComponent<SpriteRenderer>().color = Color.red;
        Invoke("VoltaCor", .5f);

        HP--;

        if (HP == 0)
        {
            Destroy(gameObject);
        }
    }

    void VoltaCor()
    {
        gameObject.GetComponent<SpriteRenderer>().color = Color.white;
    }
}
