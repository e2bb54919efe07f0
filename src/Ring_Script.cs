/*
 * Rotates this object around the world origin using horizontal mouse or touch movement. Each
 * GameController-tagged object it touches is destroyed, plays a sound and adds one to the shared
 * score.
 */
using UnityEngine;


public class Ring_Script : MonoBehaviour
{

    public Rigidbody2D rb;
    public float moveSpeed = 600.0f;

    float pointer_x;
    public AudioClip HitSound;
    private AudioSource audio;


    // Use this for initialization
    void Start()
    {
        
        audio = GetComponent<AudioSource>();

    }


    void Update()
    {
        pointer_x = Input.GetAxis("Mouse X");

        if (Input.touchCount > 0)
        {
            // A touch replaces the mouse axis with the first touch's movement in pixels since the
            // last frame.
            pointer_x = Input.touches[0].deltaPosition.x;
        }

    }

    void FixedUpdate()
    {
        // Degrees turned are pointer_x times the step times -moveSpeed: 0.1 at a 0.02 step gives
        // -1.2, so rightward input turns clockwise.
        transform.RotateAround(Vector3.zero, Vector3.forward, pointer_x * Time.fixedDeltaTime * -moveSpeed);
    }

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "GameController")
        {
            Destroy(col.gameObject);
            DaGuy.score ++;
            audio.PlayOneShot(HitSound);
        }
        
    }
   
}
