using UnityEngine;

public class Enemy : MonoBehaviour
{
    public int enemyCost;
    public int attackDamage;
    public int currentHealth;
    public int maxHealth;
    public int miningStrength;
    public bool isStunned;
    public GameObject lastHit;
    float stunTime;

    void Update()
    {
        // The stun wears off in scaled time.
        if (isStunned)
        {
            stunTime -= Time.deltaTime;
            isStunned = stunTime > 0;
        }
    }

    public void Stun(float seconds)
    {
        isStunned = true;
        stunTime = seconds;
    }

    /// <summary>
    /// Adds amount to the health; at 0 or below the enemy is destroyed.
    /// </summary>
    public void SetHealth(int amount)
    {
        currentHealth += amount;
        if (currentHealth <= 0)
        {
            Destroy(gameObject);
        }
    }
}
