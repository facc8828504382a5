using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The miner "Cred": holds the mined matter and the stats that the shop and the power-ups change,
/// and moves and jumps on the D-pad's and the buttons' calls.
/// </summary>
public class Player : MonoBehaviour
{
    public enum PlayerClass { WARRIOR, MAGE, TANK, ASSASSIN }
    public PlayerClass playerClass;
    public float playerClassMultiplier;

    // Filled from the start, since the first build grants matter before any Start may have run.
    public Dictionary<string, int> blocks = new Dictionary<string, int>
    {
        { "Grey_Matter", 0 }, { "Green_Matter", 0 }, { "Yellow_Matter", 0 }, { "Orange_Matter", 0 }, { "Red_Matter", 0 },
        { "Dragon_Matter", 0 }, { "Diamond_Matter", 0 }, { "White_Matter", 0 }, { "Black_Matter", 0 }
    };

    public Text GreyMatter;
    public Text GreenMatter;
    public Text YellowMatter;
    public Text OrangeMatter;
    public Text RedMatter;
    public Text DragonMatter;
    public Text DiamondMatter;
    public Text WhiteMatter;
    public Text BlackMatter;

    public float maxHealth;
    public float currentHealth;
    public float armor;
    public float speed;
    public float cappedVelocity;
    public float attackForce;
    public float stunForceTime;
    public float miningAmplifier;
    public int attackDamage;
    public int dropRate = 1;
    public bool increaseDropRate;
    public bool canJump;

    public Animator anim;
    public GameObject upButton;
    public GameObject aButton;
    public GameObject fireBall;
    public GameObject fireBallPowerEffect;

    public void AddBlocks(string matter, int amount)
    {
        blocks[matter] += amount;
        Text counter = matter switch
        {
            "Grey_Matter" => GreyMatter,
            "Green_Matter" => GreenMatter,
            "Yellow_Matter" => YellowMatter,
            "Orange_Matter" => OrangeMatter,
            "Red_Matter" => RedMatter,
            "Dragon_Matter" => DragonMatter,
            "Diamond_Matter" => DiamondMatter,
            "White_Matter" => WhiteMatter,
            _ => BlackMatter
        };
        counter.text = "x " + blocks[matter];
    }

    public void MovePlayer(Vector2 dir)
    {
        Rigidbody2D body = GetComponent<Rigidbody2D>();
        body.velocity = new Vector2(Mathf.Clamp(dir.x * speed, -cappedVelocity, cappedVelocity), body.velocity.y);
        if (dir.x != 0)
        {
            anim.SetBool("Walking", true);
            // Facing right is no turn and facing left is 180 degrees about y, which the power-ups
            // read.
            transform.eulerAngles = new Vector3(0, dir.x > 0 ? 0 : 180, 0);
        }
    }

    /// <summary>
    /// Answers whether the player can jump; when it can and force is above 0, it pushes the player
    /// up, so Jump(0) only asks.
    /// </summary>
    public bool Jump(float force)
    {
        bool couldJump = canJump;
        if (couldJump && force > 0)
        {
            GetComponent<Rigidbody2D>().AddForce(Vector2.up * force, ForceMode2D.Impulse);
            canJump = false;
        }
        return couldJump;
    }

    private void OnCollisionStay2D(Collision2D collision)
    {
        // Standing on something: the contact lies below the player's centre.
        foreach (ContactPoint2D contact in collision.contacts)
        {
            if (contact.point.y < transform.position.y)
            {
                canJump = true;
            }
        }
    }
}
