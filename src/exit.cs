using UnityEngine;

/// <summary>
/// Application.Quit has no effect when running inside the editor.
/// </summary>
public class exit : MonoBehaviour
{
    private void ExitGame()
    {
        Application.Quit();
    }



    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

}
