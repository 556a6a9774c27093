/*
 * Spawns the enemies for the level number stored in PlayerPrefs, places the player at that level's
 * spawn point, and then runs a turn system in which only one living enemy at a time has its
 * EnemyAttack myTurn flag set. Start fills enemyAll, resets fightIndex and starts a repeating call
 * to the lowercase update method, which moves the turn to the first surviving enemy once the
 * current one is destroyed. The Unity Update method checks every frame whether all spawned enemies
 * are gone and, if so, marks the level cleared through GameManager after a one-second delay.
 */
using UnityEngine;

public class AttackBehaviorSequence : MonoBehaviour {

    /// <summary>
    /// Moved to the chosen level's spawn point in Start; it is not spawned here.
    /// </summary>
    public Transform NinjaPlayer;
    /// <summary>
    /// Indexed by level number minus one, so level 1 uses element 0; it needs at least as many
    /// entries as the highest level played.
    /// </summary>
    public Transform[] PlayerSpawnPoints;
    /// <summary>
    /// Holds the enemies spawned in Start; destroyed entries read as null, which both Update and
    /// update rely on to detect deaths.
    /// </summary>
    [HideInInspector]
    public GameObject[] enemyAll;

    /// <summary>
    /// Index into enemyAll of the enemy whose turn it is; being static, it is shared by every
    /// instance of this component.
    /// </summary>
    public static int fightIndex;

    /// <summary>
    /// Each level uses three parallel arrays read at the same index: prefab, spawn point and
    /// activation distance. The spawn point and activation arrays must be at least as long as the
    /// prefab array, and every prefab must carry an EnemyAttack component.
    /// </summary>
    public GameObject[] enemiesLevel1;
    public Transform[] enemySpawnPointsLevel1;
    public int[] enemiesActivationLevel1;

    public GameObject[] enemiesLevel2;
    public Transform[] enemySpawnPointsLevel2;
    public int[] enemiesActivationLevel2;

    public GameObject[] enemiesLevel3;
    public Transform[] enemySpawnPointsLevel3;
    public int[] enemiesActivationLevel3;

    public GameObject[] enemiesLevel4;
    public Transform[] enemySpawnPointsLevel4;
    public int[] enemiesActivationLevel4;

    public GameObject[] enemiesLevel5;
    public Transform[] enemySpawnPointsLevel5;
    public int[] enemiesActivationLevel5;

    public GameObject[] enemiesLevel6;
    public Transform[] enemySpawnPointsLevel6;
    public int[] enemiesActivationLevel6;

    public GameObject[] enemiesLevel7;
    public Transform[] enemySpawnPointsLevel7;
    public int[] enemiesActivationLevel7;

    public GameObject[] enemiesLevel8;
    public Transform[] enemySpawnPointsLevel8;
    public int[] enemiesActivationLevel8;

    public GameObject[] enemiesLevel9;
    public Transform[] enemySpawnPointsLevel9;
    public int[] enemiesActivationLevel9;

    public GameObject[] enemiesLevel10;
    public Transform[] enemySpawnPointsLevel10;
    public int[] enemiesActivationLevel10;

    /// <summary>
    /// Recomputed from scratch each frame in Update.
    /// </summary>
    bool allDead;

	// Use this for initialization
	void Start () {
        // The level number is read from PlayerPrefs in each branch; values outside 1 to 10 match
        // no branch, so no enemies are spawned and the player is not moved.
        if (PlayerPrefs.GetInt("LevelMangerValue") == 1)
        {
            // The array is sized to the level's prefab count, so index i lines up with
            // enemiesLevel1, enemySpawnPointsLevel1 and enemiesActivationLevel1.
            enemyAll = new GameObject[enemiesLevel1.Length];
            for (int i = 0; i < enemiesLevel1.Length; i++)
            {
                enemyAll[i] = Instantiate(enemiesLevel1[i], enemySpawnPointsLevel1[i].position, enemySpawnPointsLevel1[i].rotation) as GameObject;
                // The int from the activation array is assigned to each spawned enemy's
                // EnemyAttack before any turn is given out.
                enemyAll[i].GetComponent<EnemyAttack>().activationDistance = enemiesActivationLevel1[i];
            }
            // For level 1 this reads PlayerSpawnPoints[0]; the other nine branches repeat this
            // pattern with their own arrays.
            NinjaPlayer.position = PlayerSpawnPoints[PlayerPrefs.GetInt("LevelMangerValue") - 1].position;
            NinjaPlayer.rotation = PlayerSpawnPoints[PlayerPrefs.GetInt("LevelMangerValue") - 1].rotation;
        }
        else if (PlayerPrefs.GetInt("LevelMangerValue") == 2)
        {
            enemyAll = new GameObject[enemiesLevel2.Length];
            for (int i = 0; i < enemiesLevel2.Length; i++)
            {
                enemyAll[i] = Instantiate(enemiesLevel2[i], enemySpawnPointsLevel2[i].position, enemySpawnPointsLevel2[i].rotation) as GameObject;
                enemyAll[i].GetComponent<EnemyAttack>().activationDistance = enemiesActivationLevel2[i];
            }
            NinjaPlayer.position = PlayerSpawnPoints[PlayerPrefs.GetInt("LevelMangerValue") - 1].position;
            NinjaPlayer.rotation = PlayerSpawnPoints[PlayerPrefs.GetInt("LevelMangerValue") - 1].rotation;
        }
        else if (PlayerPrefs.GetInt("LevelMangerValue") == 3)
        {
            enemyAll = new GameObject[enemiesLevel3.Length];
            for (int i = 0; i < enemiesLevel3.Length; i++)
            {
                enemyAll[i] = Instantiate(enemiesLevel3[i], enemySpawnPointsLevel3[i].position, enemySpawnPointsLevel3[i].rotation) as GameObject;
                enemyAll[i].GetComponent<EnemyAttack>().activationDistance = enemiesActivationLevel3[i];
            }
            NinjaPlayer.position = PlayerSpawnPoints[PlayerPrefs.GetInt("LevelMangerValue") - 1].position;
            NinjaPlayer.rotation = PlayerSpawnPoints[PlayerPrefs.GetInt("LevelMangerValue") - 1].rotation;
        }
        else if (PlayerPrefs.GetInt("LevelMangerValue") == 4)
        {
            enemyAll = new GameObject[enemiesLevel4.Length];
            for (int i = 0; i < enemiesLevel4.Length; i++)
            {
                enemyAll[i] = Instantiate(enemiesLevel4[i], enemySpawnPointsLevel4[i].position, enemySpawnPointsLevel4[i].rotation) as GameObject;
                enemyAll[i].GetComponent<EnemyAttack>().activationDistance = enemiesActivationLevel4[i];
            }
            NinjaPlayer.position = PlayerSpawnPoints[PlayerPrefs.GetInt("LevelMangerValue") - 1].position;
            NinjaPlayer.rotation = PlayerSpawnPoints[PlayerPrefs.GetInt("LevelMangerValue") - 1].rotation;
        }
        else if (PlayerPrefs.GetInt("LevelMangerValue") == 5)
        {
            enemyAll = new GameObject[enemiesLevel5.Length];
            for (int i = 0; i < enemiesLevel5.Length; i++)
            {
                enemyAll[i] = Instantiate(enemiesLevel5[i], enemySpawnPointsLevel5[i].position, enemySpawnPointsLevel5[i].rotation) as GameObject;
                enemyAll[i].GetComponent<EnemyAttack>().activationDistance = enemiesActivationLevel5[i];
            }
            NinjaPlayer.position = PlayerSpawnPoints[PlayerPrefs.GetInt("LevelMangerValue") - 1].position;
            NinjaPlayer.rotation = PlayerSpawnPoints[PlayerPrefs.GetInt("LevelMangerValue") - 1].rotation;
        }
        else if (PlayerPrefs.GetInt("LevelMangerValue") == 6)
        {
            enemyAll = new GameObject[enemiesLevel6.Length];
            for (int i = 0; i < enemiesLevel6.Length; i++)
            {
                enemyAll[i] = Instantiate(enemiesLevel6[i], enemySpawnPointsLevel6[i].position, enemySpawnPointsLevel6[i].rotation) as GameObject;
                enemyAll[i].GetComponent<EnemyAttack>().activationDistance = enemiesActivationLevel6[i];
            }
            NinjaPlayer.position = PlayerSpawnPoints[PlayerPrefs.GetInt("LevelMangerValue") - 1].position;
            NinjaPlayer.rotation = PlayerSpawnPoints[PlayerPrefs.GetInt("LevelMangerValue") - 1].rotation;
        }
        else if (PlayerPrefs.GetInt("LevelMangerValue") == 7)
        {
            enemyAll = new GameObject[enemiesLevel7.Length];
            for (int i = 0; i < enemiesLevel7.Length; i++)
            {
                enemyAll[i] = Instantiate(enemiesLevel7[i], enemySpawnPointsLevel7[i].position, enemySpawnPointsLevel7[i].rotation) as GameObject;
                enemyAll[i].GetComponent<EnemyAttack>().activationDistance = enemiesActivationLevel7[i];
            }
            NinjaPlayer.position = PlayerSpawnPoints[PlayerPrefs.GetInt("LevelMangerValue") - 1].position;
            NinjaPlayer.rotation = PlayerSpawnPoints[PlayerPrefs.GetInt("LevelMangerValue") - 1].rotation;
        }
        else if (PlayerPrefs.GetInt("LevelMangerValue") == 8)
        {
            enemyAll = new GameObject[enemiesLevel8.Length];
            for (int i = 0; i < enemiesLevel8.Length; i++)
            {
                enemyAll[i] = Instantiate(enemiesLevel8[i], enemySpawnPointsLevel8[i].position, enemySpawnPointsLevel8[i].rotation) as GameObject;
                enemyAll[i].GetComponent<EnemyAttack>().activationDistance = enemiesActivationLevel8[i];
            }
            NinjaPlayer.position = PlayerSpawnPoints[PlayerPrefs.GetInt("LevelMangerValue") - 1].position;
            NinjaPlayer.rotation = PlayerSpawnPoints[PlayerPrefs.GetInt("LevelMangerValue") - 1].rotation;
        }
        else if (PlayerPrefs.GetInt("LevelMangerValue") == 9)
        {
            enemyAll = new GameObject[enemiesLevel9.Length];
            for (int i = 0; i < enemiesLevel9.Length; i++)
            {
                enemyAll[i] = Instantiate(enemiesLevel9[i], enemySpawnPointsLevel9[i].position, enemySpawnPointsLevel9[i].rotation) as GameObject;
                enemyAll[i].GetComponent<EnemyAttack>().activationDistance = enemiesActivationLevel9[i];
            }
            NinjaPlayer.position = PlayerSpawnPoints[PlayerPrefs.GetInt("LevelMangerValue") - 1].position;
            NinjaPlayer.rotation = PlayerSpawnPoints[PlayerPrefs.GetInt("LevelMangerValue") - 1].rotation;
        }
        else if (PlayerPrefs.GetInt("LevelMangerValue") == 10)
        {
            enemyAll = new GameObject[enemiesLevel10.Length];
            for (int i = 0; i < enemiesLevel10.Length; i++)
            {
                enemyAll[i] = Instantiate(enemiesLevel10[i], enemySpawnPointsLevel10[i].position, enemySpawnPointsLevel10[i].rotation) as GameObject;
                enemyAll[i].GetComponent<EnemyAttack>().activationDistance = enemiesActivationLevel10[i];
            }
            NinjaPlayer.position = PlayerSpawnPoints[PlayerPrefs.GetInt("LevelMangerValue") - 1].position;
            NinjaPlayer.rotation = PlayerSpawnPoints[PlayerPrefs.GetInt("LevelMangerValue") - 1].rotation;
        }
        // Starts the turn with the first spawned enemy.
        fightIndex = 0;
        // Calls the lowercase update method by name, first after 3 seconds and then every 2
        // seconds, so turns change on that timer rather than every frame.
        InvokeRepeating ("update", 3, 2f);
	}

    /// <summary>
    /// Scans every spawned enemy each frame to decide whether the level is finished.
    /// </summary>
    void Update()
    {
        // allDead also becomes true once the level is already cleared, since the loop only clears
        // it while that flag is not set.
        allDead = true;
        for (int i = 0; i < enemyAll.Length; i++)
        {
            // Unity's null check is true for destroyed objects, so a killed enemy no longer counts
            // as alive.
            if (enemyAll[i] != null && !GameManager.LevelCleared)
            {
                allDead = false;
            }
        }
        if (allDead)
        {
            // Cleared runs one second later; since Update keeps running, this call is made again
            // on each following frame while allDead stays true.
            Invoke("Cleared", 1);
        }
    }

    /// <summary>
    /// Sets the shared GameManager flag that both the alive check and the turn logic read.
    /// </summary>
    void Cleared()
    {
        GameManager.LevelCleared = true;
    }

    /// <summary>
    /// Picks the enemy whose turn it is and tells each living enemy whether it may act; invoked by
    /// name from Start.
    /// </summary>
    void update()
    {
        // The turn only moves when the current enemy has been destroyed and the game is neither
        // over, cleared nor paused. Example: with three enemies and enemy 0 destroyed, the loop
        // below sets fightIndex to 1; if all three are gone, fightIndex is left unchanged.
        if (enemyAll[fightIndex] == null && !GameManager.GameOver && !GameManager.LevelCleared && !GameManager.GamePaused)
        {
            for (int i = 0; i < enemyAll.Length; i++)
            {
                if (enemyAll[i] != null)
                {
                    fightIndex = i;
                    break;
                }
            }
        }
      

        // This pass runs even while paused or after game over, so myTurn keeps matching
        // fightIndex; destroyed entries are skipped.
        for (int k = 0; k < enemyAll.Length; k++)
        {
            if (k == fightIndex)
            {
                if (enemyAll[k] != null)
                {
                    enemyAll[k].GetComponent<EnemyAttack>().myTurn = true;
                }
            }
            else if (k != fightIndex)
            {
                if (enemyAll[k] != null)
                {
                    // Every other living enemy is switched off, so at most one enemy in enemyAll
                    // has myTurn set after each call.
                    enemyAll[k].GetComponent<EnemyAttack>().myTurn = false;

                }
            }
        }
    }
}
