/*
 * Spawns random chunks ahead of a pawn moving toward negative Z. When the pawn passes the current
 * chunk's Z, pos steps back by dist and a random spawnList prefab is placed there. The previous
 * chunk is destroyed once the pawn's Z drops below pos.z plus prevDist; for example, with pos.z at
 * -50 that happens at -40.
 */
using System.Collections.Generic;
using UnityEngine;

public class LevelGenerator : MonoBehaviour
{
    public GameObject current;
    public GameObject prev;
    public GameObject pawn;
    public GameObject spawnObj;
    public Vector3 pos;
    public float dist = 50f;
    public float prevDist = 10f;

    public List<GameObject> spawnList = new List<GameObject>();
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (pawn.transform.position.z < current.transform.position.z)
        {
            pos.z -= dist;
            prev = current;
            current = Instantiate(spawnList[Random.Range(0, spawnList.Count)], pos, Quaternion.identity);
        }

        if (pawn.transform.position.z < pos.z + prevDist)
        {
            if (prev != null)
            {
                Destroy(prev);
            }
        }
    }
}
