using UnityEngine;

public class Block : MonoBehaviour
{
    public int maxHealth;
    public int health;

    /// <summary>
    /// Adds amount to the health; at 0 or below the block is destroyed.
    /// </summary>
    public void SetHealth(int amount, GameObject source)
    {
        health += amount;
        if (health <= 0)
        {
            Destroy(gameObject);
        }
    }
}
