/*
 * Builds a grid level of randomly chosen blocks, enemies and chests as children of this object,
 * then pauses behind a power-up screen. BuildWorld runs from Start and can be called again for
 * each new level. It resets the player, grid and wave-marker positions, raises the level and
 * difficulty counters and tints the background to match. Every fifth and tenth level, and some
 * random levels from level 2 on, place a prepared custom layout instead of random tiles. Once time
 * runs, Update eases the grid to the marker's height and then raises the marker one row, over and
 * over.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using TMPro;

public class GameManager : MonoBehaviour
{
    public Vector3 gameStart = new Vector3(0f, 0f, 0f);
    public Vector3 waveStart = new Vector3(0f, 0f, 0f);
    public Vector3 playerStart = new Vector3(0f, 0f, 0f);
    /// <summary>
    /// Grid spacing in world units: column i sits xOffset*i to the right of this object and row j
    /// sits yOffset*j below it.
    /// </summary>
    float xOffset = 0.25f;
    float yOffset = 0.25f;
    /// <summary>
    /// A static empty child of this manager. BuildWorld destroys all of its children on every
    /// build, so anything parented to it is cleared between levels.
    /// </summary>
    public static GameObject blockCleaner;
    [SerializeField] GameObject[] tiles;
    [SerializeField] GameObject[] enemies;
    [SerializeField] GameObject[] customLevels;
    [SerializeField] GameObject[] chests;
    [SerializeField] GameObject waveHandle;
    [SerializeField] GameObject player;
    [SerializeField] GameObject powerUpsUI;
    [SerializeField] GameObject backGround;
    [SerializeField] GameObject leftBorder;
    [SerializeField] GameObject rightBorder;
    [SerializeField] TextMeshPro levelText;
    /// <summary>
    /// Used as the SmoothDamp smooth time after multiplying by Time.deltaTime, so at 60 fps it
    /// gives about 0.25 s. buildTimer is the delay before the grid moves; currentBuildTime is what
    /// that delay resets to after each arrival.
    /// </summary>
    float buildUpWaitTime = 15f;
    float buildTimer = 4f;
    float currentBuildTime = 4f;
    public int mapHeight;
    public int mapWidth;
    /// <summary>
    /// Starts at -1 so the first build raises it to 0. Together with currentBlockLevel it bounds
    /// the random tile index.
    /// </summary>
    public int difficultyLevel = -1;
    public int currentBlockLevel = 3;
    Vector2 buildVelocity = new Vector2(0f, 0.01f);
    public int matterMultiplier = 0;
    public int currentLevel = 0;
    /// <summary>
    /// Indexed [column, row]. The loops start at 1, so index 0 in either dimension is never filled.
    /// </summary>
    GameObject[,] tileMap;
    public int blockHealthAmplifier = 0;
    /// <summary>
    /// Enemy budget for one build. It starts at currentLevel*50 and drops by each placed enemy's
    /// enemyCost; enemies stop spawning once it falls below 25.
    /// </summary>
    public int enemyThreshold;
    GameObject currentCustomLevel;

    // Start is called before the first frame update
    public void Start()
    {
        // blockCleaner and tileMap must exist before BuildWorld uses them. tileMap's size is fixed
        // from mapWidth and mapHeight here, so those values must not grow afterwards.
        blockCleaner = new GameObject();
        blockCleaner.transform.parent = gameObject.transform;
        tileMap = new GameObject[mapWidth, mapHeight];

        BuildWorld();


    }

    /// <summary>
    /// matterMultiplier starts at 0 and this runs once per build. Builds 1, 2 and 3 therefore grant
    /// 3, 6 and 9 of each matter, 18 in total by level 3.
    /// </summary>
    public void CalculateScoreCurve()
    {
        matterMultiplier += 3;
        player.GetComponent<Player>().AddBlocks("White_Matter", matterMultiplier);
        player.GetComponent<Player>().AddBlocks("Black_Matter", matterMultiplier);
    }



    public void BuildWorld()
    {
       
        CalculateScoreCurve();
        foreach (Transform child in blockCleaner.transform)
        {
            Destroy(child.gameObject);
        }
        // Unpaused for the rebuild; the end of BuildWorld pauses time again for the power-up
        // screen.
        Time.timeScale = 1f;

        //reset position of player and map build up
        player.transform.position = playerStart;
        transform.position = gameStart;
        waveHandle.transform.position = waveStart;

        currentLevel += 1;
        levelText.text = currentLevel + "";


        // Level n gives difficulty n-1 and block level n+3. For example, level 17 gives 16 and 20.
        // At level 21 the difficulty reaches 20 and the block below applies: block health +900, a
        // 0.04 s shorter build delay, difficulty back to 0 and block level back to 3.
        difficultyLevel += 1;
        currentBlockLevel += 1;
        enemyThreshold = currentLevel * 50;

        if(difficultyLevel == 20)
        {
            blockHealthAmplifier += 900;
            currentBuildTime -= 0.04f;
            difficultyLevel = 0;
            currentBlockLevel = 3;
        }

        if (difficultyLevel >= 19)
        {
            difficultyLevel = 19;
           
        }
        if(currentBlockLevel >= 20)
        {
            currentBlockLevel = 20;
        }

        if(currentCustomLevel)
        {
            Destroy(currentCustomLevel);
        }

        foreach(Transform child in backGround.transform)
        {
            // Every background child and both borders get the same tint. Worked values: difficulty
            // 2 gives (0.5, 1, 0.5). Difficulty 5 gives red 1/4 = 0.25 with full green. Difficulty
            // 9 gives full red with green 0.25 + 0.4 = 0.65. Difficulty 13 gives green 3/13 ≈
            // 0.23.
            if (difficultyLevel >= 0 && difficultyLevel < 5)
            {
                child.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f / difficultyLevel, 1f, 1f/difficultyLevel, 1f);
                leftBorder.GetComponent<SpriteRenderer>().color = new Color(1f / difficultyLevel, 1f, 1f / difficultyLevel, 1f);
                rightBorder.GetComponent<SpriteRenderer>().color = new Color(1f / difficultyLevel, 1f, 1f/difficultyLevel, 1f);

            }
            else if (difficultyLevel >= 5 && difficultyLevel < 9)
            {
                child.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f/(9 - difficultyLevel), 1f, 0f, 1f);
                leftBorder.GetComponent<SpriteRenderer>().color = new Color(1f / (9 - difficultyLevel), 1f, 0f, 1f);
                rightBorder.GetComponent<SpriteRenderer>().color = new Color(1f / (9 - difficultyLevel), 1f, 0f, 1f);
            }
            else if(difficultyLevel >= 9 && difficultyLevel < 13)
            {
               child.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 0.25f + ((13f -difficultyLevel)/10f), 0f, 1f);
               leftBorder.GetComponent<SpriteRenderer>().color = new Color(1f, 0.25f + ((13f - difficultyLevel) / 10f), 0f, 1f);
               rightBorder.GetComponent<SpriteRenderer>().color = new Color(1f, 0.25f + ((13f - difficultyLevel) / 10f), 0f, 1f);
            }
            else if(difficultyLevel >= 13)
            {
                child.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 3f/difficultyLevel, 0f, 1f);
                leftBorder.GetComponent<SpriteRenderer>().color = new Color(1f, 3f / difficultyLevel, 0f, 1f);
                rightBorder.GetComponent<SpriteRenderer>().color = new Color(1f, 3f / difficultyLevel, 0f, 1f);
            }
        }


        // Rolled on every build but read only by the random-layout branch. There, rolls of 76–99
        // (24 of 100) choose a custom layout from level 2 on.
        int customLevelChance = Random.Range(0, 100);
        // Multiples of 10 are tested first because they are also multiples of 5. The fifth-level
        // layout therefore appears only on levels 5, 15, 25 and so on. The template comes from
        // this object's children and is placed at the position and parent of customLevels[2].
        if(currentLevel % 10 == 0)
        {
            GameObject customLevel = transform.GetChild(1).GetChild(2).gameObject;
            currentCustomLevel = Instantiate(customLevel, customLevels[2].transform.position,
                Quaternion.identity, customLevels[2].transform.parent);
            currentCustomLevel.SetActive(true);
            // Clears the previous build's random tiles, since the custom layout takes their place.
            for (int i = 1; i < mapWidth; i++)
            {
                for (int j = 1; j < mapHeight; j++)
                {
                    Destroy(tileMap[i, j]);
                }
            }
        }
        else if(currentLevel % 5 == 0)
        {
            GameObject customLevel = transform.GetChild(1).GetChild(1).gameObject;
            currentCustomLevel = Instantiate(customLevel, customLevels[1].transform.position,
                Quaternion.identity, customLevels[1].transform.parent);
            currentCustomLevel.SetActive(true);
            for (int i = 1; i < mapWidth; i++)
            {
                for (int j = 1; j < mapHeight; j++)
                {
                    Destroy(tileMap[i, j]);
                }
            }

        }
        else if(currentLevel > 1 && customLevelChance > 75)
        {
            int chance = Random.Range(0, customLevels.Length);
            GameObject customLevel = customLevels[chance];

            currentCustomLevel = Instantiate(customLevel, customLevels[chance].transform.position,
                Quaternion.identity, customLevels[chance].transform.parent);
            currentCustomLevel.SetActive(true);
            for (int i = 1; i < mapWidth; i++)
            {
                for (int j = 1; j < mapHeight; j++)
                {
                    Destroy(tileMap[i, j]);
                }
            }
        }
        else
        {

            for (int i = 1; i < mapWidth; i++)
            {

                for (int j = 1; j < mapHeight; j++)
                {

                    // The index falls in [difficultyLevel, currentBlockLevel), with the upper
                    // bound excluded. For example, difficulty 3 and block level 7 pick from tiles
                    // 3 to 6.
                    GameObject currentTile = tiles[Random.Range(difficultyLevel, currentBlockLevel)];
                    // Rolls 91 to 99 leave about 9% of cells as empty objects. The empty template
                    // itself goes at the frame's end, once its copy is placed.
                    if (Random.Range(0, 100) > 90)
                    {
                        currentTile = new GameObject();
                        Destroy(currentTile);
                    }

                    // Enemy odds depend on the column: for i > 7, rolls of 0–9 (10%) place an
                    // enemy; for i ≤ 7, rolls of 91–99 (9%) do. Both need at least 25 of the
                    // budget left.
                    int spawnChance = Random.Range(0, 100);
                    if (spawnChance < 10 && i > 7 && enemyThreshold >= 25 && j > 0)
                    {
                        currentTile = enemies[Random.Range(0, enemies.Length)];
                        if (enemyThreshold - currentTile.GetComponent<Enemy>().enemyCost < 0)
                        {
                            // Re-rolls until an enemy fits the remaining budget, which is at least
                            // 25 here. At least one entry in enemies must cost 25 or less for this
                            // loop to end.
                            while (enemyThreshold - currentTile.GetComponent<Enemy>().enemyCost < 0)
                            {
                                currentTile = enemies[Random.Range(0, enemies.Length)];
                            }
                        }
                        // Example: at level 1 the budget is 50. Placing a 20-cost enemy leaves 30,
                        // and a second leaves 10. Below 25, no more enemies spawn in this build.
                        enemyThreshold -= currentTile.GetComponent<Enemy>().enemyCost;

                    }
                    else if (spawnChance > 90 && i <= 7 && enemyThreshold >= 25 && j > 0)
                    {
                        currentTile = enemies[Random.Range(0, enemies.Length)];
                        if (enemyThreshold - currentTile.GetComponent<Enemy>().enemyCost < 0)
                        {
                            while (enemyThreshold - currentTile.GetComponent<Enemy>().enemyCost < 0)
                            {
                                currentTile = enemies[Random.Range(0, enemies.Length)];
                            }
                        }
                        enemyThreshold -= currentTile.GetComponent<Enemy>().enemyCost;
                    }
                    else if (Random.Range(0, 100) > 98)
                    {
                        //add chest sparse throughout the entire game
                        if (Random.Range(0, 100) > 90)
                        {
                            currentTile = chests[1];
                        }
                        else
                        {
                            currentTile = chests[0];
                        }
                    }
                    // Removes the previous build's object at this cell before the new copy is
                    // stored.
                    Destroy(tileMap[i, j]);

                    // Copies are parented to this object so they move with it in Update.
                    tileMap[i, j] = Instantiate(currentTile, new Vector3(transform.position.x + xOffset * i,
                        transform.position.y - yOffset * j, transform.position.z), Quaternion.identity, transform);

                    // Only blocks get the bonus. Health is reset to the raised maximum so blocks
                    // start full; after one 20-level cycle, a block with maxHealth 100 becomes
                    // 1000.
                    if (blockHealthAmplifier > 0 && tileMap[i, j].GetComponent<Block>())
                    {
                        tileMap[i, j].GetComponent<Block>().maxHealth += blockHealthAmplifier;
                        tileMap[i, j].GetComponent<Block>().health = tileMap[i, j].GetComponent<Block>().maxHealth;
                    }
                    if (tileMap[i, j].GetComponent<Enemy>())
                    {
                        // At level 4, attack rises by 10 (4×2.5) and health by 12. miningStrength
                        // rises by currentLevel/10 using integer division, so it gains nothing
                        // below level 10. The name joins the column and row digits, so column 8,
                        // row 3 gives "83".
                        tileMap[i, j].GetComponent<Enemy>().attackDamage += (int)(currentLevel * 2.5f);
                        tileMap[i, j].GetComponent<Enemy>().currentHealth += currentLevel * 3;
                        tileMap[i, j].GetComponent<Enemy>().maxHealth += currentLevel * 3;
                        tileMap[i, j].GetComponent<Enemy>().miningStrength += currentLevel / 10;
                        tileMap[i, j].name = "" + i + j;
                    }

                }
            }
        }

        // Each build ends paused, so buildTimer, which counts scaled time, does not run down until
        // time resumes.
        powerUpsUI.SetActive(true);
        Time.timeScale = 0f;
    }
    /// <summary>
    /// What the power-up screen's button calls: hides the screen and lets time run again.
    /// </summary>
    public void ResumeGame()
    {
        powerUpsUI.SetActive(false);
        Time.timeScale = 1f;
    }
    public void SaveGame()
    {
        // Finds the object by name on every call, so the scene must contain one named
        // "GameController" that carries a GameController component.
        GameObject.Find("GameController").GetComponent<GameController>().Save();
    }
    // Update is called once per frame
    void Update()
    {

        // Once the timer drops below zero, the grid eases every frame until it reaches the
        // marker's height.
        buildTimer -= Time.deltaTime;
        if (buildTimer < 0f)
        {
            // Assigning a Vector2 to a position sets z to 0, so the grid and the marker both end
            // up at z 0.
            transform.position = Vector2.SmoothDamp(transform.position,
                                     new Vector2(transform.position.x, waveHandle.transform.position.y),
                                     ref buildVelocity, buildUpWaitTime * Time.deltaTime);

            // Unity's Vector3 == compares within a small tolerance. SmoothDamp only approaches its
            // target, so arrival depends on getting within that tolerance, and the grid's x must
            // also equal the marker's.
            if (transform.position == waveHandle.transform.position)
            {
                // After each arrival the delay restarts and the marker moves up one row. The grid
                // thus rises one row per cycle, about every 4 s plus travel time at first.
                buildTimer = currentBuildTime;
                waveHandle.transform.position = new Vector2(waveHandle.transform.position.x,
                                                    waveHandle.transform.position.y + yOffset);
            }
        }
    }

    public void LoadScene(string scene)
    {
        SceneManager.LoadScene(scene);
    }

    public void SetLevelText(string textValue)
    {
        // Overrides the level number that BuildWorld writes; the next build replaces it again.
        levelText.text = textValue;
    }
    public TextMeshPro GetLevelText()
    {
        return levelText;
    }
}
