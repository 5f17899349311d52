/*
 * Spawns enemies when a level loads and tracks them until none remain. Awake reads the enemy count
 * from the level arguments, narrows the spawners to those near the player, and instantiates random
 * enemy prefabs at random picks from that set. removeEnemy shrinks the list, and isKillAllEnemy
 * and isMissionComplete both report true once it is empty.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
using MadLevelManager;

public class GameManager : MonoBehaviour {

    public Transform SpawnerRoot;
    public GameObject[] EnemyObject;
    public GameObject[] CivilianObject;

    public static GameState GameStatus;

    private List<GameObject> allEnemys = new List<GameObject>();

   public void removeEnemy(GameObject obj)
   {
        allEnemys.Remove(obj);
   }

    public bool isKillAllEnemy() {
        return allEnemys.Count == 0;
    }

    public bool isMissionComplete()
    {
        return allEnemys.Count == 0;
    }

    void Awake()
    {
        string[] texts = MadLevel.arguments.Split(',');

        // The first comma-separated field must be an integer; "3,x" spawns three enemies, and a
        // non-numeric field makes Convert throw.
        int enemyNum = Convert.ToInt32(texts[0]);

        int ordeal = MadLevel.GetOrdeal(MadLevel.currentLevelName, MadLevel.Type.Level);
        // Levels with ordeal 5 or lower only use spawners within 200 units of the player; later
        // levels widen this to 500. With none in range, any spawner is used.
        int spawnDistance = 500;
        if (ordeal <= 5)
        {
            spawnDistance = 200;
        }

        var AllSpawners = SpawnerRoot.GetComponentsInChildren<ZySpawner>();
        // Requires an object tagged Player in the scene.
        var playerPosition = GameObject.FindGameObjectWithTag("Player").transform.position;
        var canEnterBySpawners = AllSpawners.Where(p=>p.PlayerCanEnter);

        if (canEnterBySpawners.Count() > 0)
        {
        }

        var canPut = new List<ZySpawner>();
        foreach (var item in AllSpawners)
        {
            // Strict comparison, so a spawner exactly at spawnDistance is excluded.
            if (Vector3.Distance(playerPosition, item.transform.position) < spawnDistance)
            {
                canPut.Add(item);
            }
        }
        if (canPut.Count == 0)
            canPut.AddRange(AllSpawners);

        for (int i = 0; i < enemyNum; i++)
        {
            // The integer Random.Range excludes its upper bound, keeping the index valid; spawners
            // can repeat, so enemies may share a position.
            var spawner = canPut.ElementAt(UnityEngine.Random.Range(0, canPut.Count));
            var EnemyPosition = spawner.transform.position;
            var theEnemy = (GameObject)Instantiate(EnemyObject[UnityEngine.Random.Range(0, EnemyObject.Count())], EnemyPosition, Quaternion.identity);
            allEnemys.Add(theEnemy);
        }
    }

    Vector3 DetectGround(Vector3 position)
    {
        RaycastHit hit;
        // Casts up to 1000 units straight down; without a hit the input position is returned
        // unchanged.
        if (Physics.Raycast(position, -Vector3.up, out hit, 1000))
            return hit.point;
        else
            return position;
    }

    public enum GameState
    {
        Gaming,
        GameOver,
        Pause
    }
}
