/*
 * Holds health and score in static fields that other scripts read and change. Start resets them to
 * 3 and 0, and each GameController-tagged object that enters this trigger is destroyed and costs
 * one health. At zero health or below, a coroutine returns to the menu scene after three seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class DaGuy : MonoBehaviour
{
    public static int Healthy;
    public static int score;
    public AudioClip ExplosionSound;
    private AudioSource audio;
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "GameController")
        {
            Destroy(col.gameObject);
            audio.PlayOneShot(ExplosionSound);
            Healthy--;

        }
    }

    

    // Use this for initialization
    void Start()
    {
        score = 0;
        Healthy = 3;
        audio = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        if (Healthy <= 0)
        {
            StartCoroutine(Wait());
        }
    }

    

    IEnumerator Wait()
    {
        // Waits three seconds of scaled game time before loading the menu scene.
        yield return new WaitForSeconds(3);
        SceneManager.LoadScene("menue");
    }
    
}
