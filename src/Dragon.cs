/*
 * Drives a dragon enemy on two countdown timers. It lunges at the player when the charge timer
 * runs out and the player is more than one unit away. It fires a projectile when the attack timer
 * runs out, unless its Enemy is stunned. Any tile it touches on its parent Tilemap is erased.
 */
using UnityEngine;
using UnityEngine.Tilemaps;

public class Dragon : MonoBehaviour
{
    public Vector2 chargeForce = new Vector2 (.5f, .5f);
    public Tilemap currentTileMap;
    public bool hasDied;
    public GameObject projectile;
    public Transform projectileSpawn;
    private float chargeTimer = 5;
    private float attackTimer = 5;
    GameObject player;

    void Awake()
    {
        player = GameObject.FindGameObjectWithTag("Player");
        // The parent object must carry the Tilemap that the contact handler erases tiles from.
        currentTileMap = transform.parent.gameObject.GetComponent<Tilemap>();
    }

    private void LateUpdate()
    {
        if (chargeTimer <= 0 && Vector2.Distance(player.transform.position, gameObject.transform.position) > 1)
        {
            Charge();
        }
        if (attackTimer <= 0 && !GetComponent<Enemy>().isStunned)
        {
            Attack();
        }

        if(GetComponent<Enemy>().isStunned)
        {
            // Integer Random.Range excludes its maximum, so each stunned frame resets the timer to
            // 2, 3 or 4 seconds.
            attackTimer = Random.Range(2, 5);
        }

        chargeTimer -= Time.deltaTime;
        attackTimer -= Time.deltaTime;
        if (hasDied)
        {
            SpawnLoot();
        }

    }
    public void Charge()
    {
        Vector2 dir = (player.transform.position - transform.position).normalized;
        // Vector2 multiplication works per component, so chargeForce scales the x and y of the
        // direction separately.
        GetComponent<Rigidbody2D>().AddForce(dir * chargeForce , ForceMode2D.Impulse);
        chargeTimer = Random.Range(2, 5);
    }

    public void Attack()
    {
       Vector2 dir = (player.transform.position - transform.position).normalized;

        // Rotates the spawn so its up axis faces the player. For example, dir (1, 0) gives
        // atan2(-1, 0) = -90 degrees, which turns up (0, 1) into (1, 0).
        float angle = Mathf.Atan2(-dir.x, dir.y) * Mathf.Rad2Deg;
        projectileSpawn.transform.rotation = Quaternion.AngleAxis(angle, Vector3.forward);
        GameObject proj = Instantiate(projectile, projectileSpawn.transform);
        proj.transform.position = projectileSpawn.GetChild(0).transform.position;
        proj.transform.parent = null;
        proj.GetComponent<Projectile>().dir = dir;
        attackTimer = Random.Range(2, 5);
    }

    public void SpawnLoot()
    {
        if (gameObject.name == "RedDragon")
        {

        }
        if (gameObject.name == "PurpleDragon")
        {

        }
    }

    private void OnCollisionStay2D(Collision2D collision)
    {
        foreach (ContactPoint2D hit in collision.contacts)
        {
            // The point 0.01 units past each contact, away from the dragon's centre, picks the
            // tile to clear.
            Ray ray = new Ray(hit.point, ((Vector3)hit.point - transform.position));
            var breakPoint = ray.GetPoint(.01f);
            Vector3Int pos = currentTileMap.WorldToCell(breakPoint);
            currentTileMap.SetTile(pos, null);
        }
    }

}
