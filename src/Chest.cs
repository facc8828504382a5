/*
 * Fills a chest with random drops at start, then releases them one at a time when the player
 * stands in it and presses down. Start subtracts each drawn drop's lootValue from lootCash and
 * queues the drop in lootCache. The trigger handler then starts SpawnItem, which empties lootCache
 * in order. The DPAD found in Start supplies the down flag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Chest : MonoBehaviour
{
    public GameObject[] loot;
    public int lootCash = 100;
    public List<GameObject> lootCache;
    public DPAD upDown;
    public bool lootSpawning;
    int layerMask;
    // Start is called before the first frame update
    void Start()
    {
        layerMask = LayerMask.GetMask("Ground");
        // Drawing continues while any cash remains, so the last drop can overshoot: with 100 cash
        // and every value 30, cash goes 70, 40, 10, -20 and four drops are queued.
        while (lootCash > 0)
        {
            GameObject item = loot[Random.Range(0, loot.Length)];
            // A draw that would leave exactly zero cash is skipped, and another is drawn; when
            // every drop would leave zero, drawing stops.
            if ((lootCash - item.GetComponent<ItemDrop>().lootValue) != 0)
            {
                lootCash -= item.GetComponent<ItemDrop>().lootValue;
                lootCache.Add(item);
            } else if (System.Array.TrueForAll(loot, drop => drop.GetComponent<ItemDrop>().lootValue == lootCash))
            {
                break;
            }
        }

        upDown = FindObjectOfType<DPAD>();
    }

    // Update is called once per frame
    void Update()
    {
        // The chest removes itself as soon as nothing on the Ground layer lies within 0.2 units
        // below its position.
        if (!Physics2D.Raycast(transform.position, Vector2.down, 0.2f, layerMask))
        {
            Destroy(gameObject);
        }
    }
    private void OnTriggerStay2D(Collider2D collision)
    {
        // Setting lootSpawning keeps a second SpawnItem from starting while the collider stays
        // inside.
        if (upDown.downArrowPressed && collision.gameObject.name == "Cred" && lootCache.Count > 0 && !lootSpawning)
        {
            StartCoroutine(SpawnItem());
            lootSpawning = true;
        }
    }
    IEnumerator SpawnItem()
    {
        while (true)
        {
            if (lootCache.Count > 0)
            {
                // Every 0.2 seconds the oldest queued drop appears near the chest under
                // blockCleaner and gets a random upward push. Once the queue is empty,
                // StopAllCoroutines ends the loop.
                GameObject drop = Instantiate(lootCache[0], new Vector3(transform.position.x + Random.Range(-0.02f, 0.02f), transform.position.y + Random.Range(-0.02f, 0.02f), 0), Quaternion.identity, GameManager.blockCleaner.transform);
                drop.GetComponent<Rigidbody2D>().AddForce(new Vector2(Random.Range(-0.5f, 0.5f), Random.Range(0.5f, 1)), ForceMode2D.Impulse);
                lootCache.RemoveAt(0);
            } else
            {
                StopAllCoroutines();
            }
            yield return new WaitForSeconds(0.2f);
        }
    }
}
