/*
 * Once game time passes nextSpawn, creates a copy of turret every spawnRate seconds, at a random x
 * between -3.5 and 3.5 and at this spawner's y.
 */
using UnityEngine;

public class Spawn_normal : MonoBehaviour {

    public GameObject turret;
    private float randX;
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
            randX = Random.Range(-3.5f, 3.50f);
            whereToSpawn = new Vector2(randX, transform.position.y);
            Instantiate(turret, whereToSpawn, Quaternion.identity);

        }

    }
}
