/*
 * Each frame, turns this object to face the world origin and moves it toward the Player-tagged
 * object at speed units per second.
 */
using UnityEngine;

public class Turret_script : MonoBehaviour {

    public float speed;
    private Transform target;

    public GameObject turret;
    void Start () {

        target = GameObject.FindGameObjectWithTag("Player").GetComponent<Transform>();


        
    }

    // Update is called once per frame
    void Update () {
        transform.LookAt(Vector3.zero);
        // The result is a Vector2, so assigning it sets z to 0.
        transform.position = Vector2.MoveTowards(transform.position, target.position, speed * Time.deltaTime);
	}
}
