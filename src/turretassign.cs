/*
 * Destroys the turret object and costs one health when the found GameController-tagged object
 * reaches the position of the Player-tagged object.
 */
using UnityEngine;

public class turretassign : MonoBehaviour {

    public Transform target;
    public Transform turget;
    public GameObject turret;

    void Start()
    {

        target = GameObject.FindGameObjectWithTag("Player").GetComponent<Transform>();
        turget = GameObject.FindGameObjectWithTag("GameController").GetComponent<Transform>();



    }

    // Update is called once per frame
    void Update()
    {
        // Unity reports destroyed objects as null, so this finds a new tagged object after the old
        // one is gone.
        if (turget == null) turget = GameObject.FindGameObjectWithTag("GameController").GetComponent<Transform>();
        // Unity's vector equality allows only a tiny tolerance, so the two positions must match
        // almost exactly.
        if (turget.transform.position == target.transform.position)
        {
            Destroy(turret);
            DaGuy.Healthy --;
            

        }



    }
}
