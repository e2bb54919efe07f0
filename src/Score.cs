using UnityEngine;
using UnityEngine.UI;

public class Score : MonoBehaviour
{

    public Text scoreText;
    public Text HighScore;
    public string Highscore;
	// Use this for initialization
	void Start ()
    {
        // Best score is shown once on start and is 0 when never saved.
        HighScore.text = PlayerPrefs.GetInt("HS").ToString();
    }
	
	// Update is called once per frame
	void Update ()
    {
        scoreText.text = DaGuy.score.ToString();

        // A new best is saved as soon as it is passed, but the label keeps the old value.
        if (DaGuy.score > PlayerPrefs.GetInt("HS")) 
        {
            PlayerPrefs.SetInt("HS", DaGuy.score);
        }
	}
}
