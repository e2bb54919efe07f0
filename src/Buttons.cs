/*
 * Button handlers for the menu: load the next scene in build order, quit the application, or show
 * an ad.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class Buttons : MonoBehaviour
{

    public int any;
    public bool sound;
    

    public void PlayGame()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex+ 1);
    }

    public void QuitGame()
    {
        Debug.Log("Quit Game");
        Application.Quit();
    }

    public void playAds()
    {
        // The ad shows only while any is 0.
        if (any == 0)
        {
            ADS.showAd();
        }
    }
}
