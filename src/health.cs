/*
 * Copies the shared health into the animator's integer h each frame. Health of 3 and 2 passes
 * through unchanged, while 1, 0 or any lower value all show as 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class health : MonoBehaviour
{
    private Animator anim;
    // Use this for initialization
    void Start()
    {
        anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update ()
    {
        if (DaGuy.Healthy == 3)
        {
            anim.SetInteger("h", 3);
        }
        if (DaGuy.Healthy == 2)
        {
            anim.SetInteger("h", 2);
        }
        if (DaGuy.Healthy <= 1)
        {
            anim.SetInteger("h", 1);
        }
        
        

    }
}
