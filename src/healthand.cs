/*
 * Copies the shared health into the animator's integer h each frame, but only for the values 3, 2
 * and 1. At 0 or below, h keeps its last value.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class healthand : MonoBehaviour
{
    private Animator anim;
    // Use this for initialization
    void Start()
    {
        anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        if (DaGuy.Healthy == 3)
        {
            anim.SetInteger("h", 3);
        }
        if (DaGuy.Healthy == 2)
        {
            anim.SetInteger("h", 2);
        }
        if (DaGuy.Healthy == 1)
        {
            anim.SetInteger("h", 1);
        }
    }
}
