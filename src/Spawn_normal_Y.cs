/*
 * Once game time passes nextSpawn, creates a copy of turret every spawnRate seconds, at a random y
 * between -5 and 5 and at this spawner's x.
 */
using UnityEngine;

public class Spawn_normal_Y : MonoBehaviour
{

    public GameObject turret;
    private float randY;
    Vector2 whereToSpawn;


    public float spawnRate = 2f;
    public float nextSpawn = 7f;



    // Update is called once per frame
    void Update()
    {

        if (Time.time > nextSpawn)
        {
            // With the default values, a spawn at 7.01s sets the next one for 9.01s.
            nextSpawn = Time.time + spawnRate;
            randY = Random.Range(5f, -5f);
            whereToSpawn = new Vector2(transform.position.x,randY);
            Instantiate(turret, whereToSpawn, Quaternion.identity);

        }

    }
}
