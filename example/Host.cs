// The start, doing Unity's part: it builds the scenes and runs typed commands, printing what is seen.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using static UnityEngine.Object;

public static class Host
{
    // Starts afresh: the menu loads in one frame and starts in the next.
    public static void Boot(bool adLoaded = true)
    {
        // Engine state is static, so a repeated Boot resets time, input and the scene list here;
        // the scene load at the end of the first frame drops objects, started behaviours and
        // coroutines.
        Time.time = 0;
        Input.axes.Clear();
        Input.touches = new Touch[0];
        Application.isPlaying = true;
        Advertisement.ready = adLoaded;
        SceneManager.scenes.Clear();
        // Build order gives the menu index 0, which is loaded below; LoadScene by name must match
        // these names exactly as spelled.
        SceneManager.scenes.Add(("menue", Menu));
        SceneManager.scenes.Add(("game", Game));
        SceneManager.LoadScene(0);
        PlayerLoop.Frame();
        PlayerLoop.Frame();
    }

    static GameObject Make(string name, float x = 0, float y = 0, string tag = null) =>
        new(name) { tag = tag, transform = { position = new Vector3(x, y, 0) } };

    static void Menu()
    {
        var menu = Make("Menu");
        menu.AddComponent<Buttons>();
        menu.AddComponent<AdOnStart>();
        menu.AddComponent<exit>();
    }

    static void Game()
    {
        var player = Make("Player", tag: "Player");
        player.AddComponent<DaGuy>().ExplosionSound = new AudioClip { name = "explosion" };
        player.AddComponent<AudioSource>();
        player.AddComponent<Animator>();
        player.AddComponent<health>();
        player.AddComponent<Collider>().radius = 0.5f;
        // The ring sits 1.5 from the player, more than their summed radii of 1.0, so the two never
        // trigger each other at the start.
        var ring = Make("Ring", 1.5f);
        ring.AddComponent<Ring_Script>().HitSound = new AudioClip { name = "hit" };
        ring.AddComponent<AudioSource>();
        ring.AddComponent<Collider>().radius = 0.5f;
        // The prefab: inactive, so only its copies run.
        var prefab = Make("Projectile", tag: "GameController");
        prefab.SetActive(false);
        prefab.AddComponent<Turret_script>().speed = 2;
        // Points at the prefab itself; Instantiate rewrites such a field in each copy to point at
        // that copy.
        prefab.AddComponent<turretassign>().turret = prefab;
        prefab.AddComponent<Collider>().radius = 0.2f;
        // One spawner at each edge: top and bottom at y ±5, left and right at x ±3.5, all sharing
        // the one prefab.
        Make("Top", 0, 5).AddComponent<Spawn_normal>().turret = prefab;
        Make("Bottom", 0, -5).AddComponent<Spawn_normal1>().turret = prefab;
        Make("Left", -3.5f).AddComponent<Spawn_normal_Y>().turret = prefab;
        Make("Right", 3.5f).AddComponent<Spawn_normal_Y1>().turret = prefab;
        var hud = Make("HUD");
        var score = hud.AddComponent<Score>();
        score.scoreText = Make("ScoreLabel").AddComponent<Text>();
        score.HighScore = Make("BestLabel").AddComponent<Text>();
        hud.AddComponent<Animator>();
        hud.AddComponent<healthand>();
    }

    public static string Do(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        float x = 0;
        // Only exactly two words with a numeric second one count as a number; otherwise the number
        // cases fall through to the help text.
        bool number = words.Length == 2 && float.TryParse(words[1], out x);
        switch (words.FirstOrDefault())
        {
            case "click" when words.Length == 2:
                // As BroadcastMessage: each behaviour in the scene that has the method gets the call.
                foreach (var b in FindObjectsOfType<MonoBehaviour>()) PlayerLoop.Call(b, words[1]);
                // One frame runs so that a scene load asked for by the click happens before the
                // status is read.
                PlayerLoop.Frame();
                break;
            case "mouse" when number:
                Input.axes["Mouse X"] = x;
                break;
            case "touch" when number || words.Length == 1:
                // With no number the touches are cleared; with one, a single touch moving DX
                // horizontally stays in place.
                Input.touches = number ? new[] { new Touch { deltaPosition = new Vector2(x, 0) } } : new Touch[0];
                break;
            case "wait" when number:
                // Frames are counted at 0.02 s each and rounded: wait 0.5 runs 25 frames, wait 2.9
                // runs 145.
                for (int frames = (int)MathF.Round(x / Time.fixedDeltaTime); frames > 0; frames--) PlayerLoop.Frame();
                break;
            default:
                return "commands: click NAME | mouse X | touch [DX] | wait SECONDS";
        }
        var status = $"{SceneManager.GetActiveScene().name} time {Time.time:0.00}";
        var hud = FindObjectsOfType<Score>().FirstOrDefault();
        // Only the game scene has a Score, so the menu reports scene and time alone.
        if (hud == null) return status;
        // One value per active Animator in creation order, the player's first and then the HUD's,
        // e.g. 3/3.
        var h = string.Join("/", FindObjectsOfType<Animator>().Select(a => a.GetInteger("h")));
        return status + $" score {hud.scoreText.text} best {hud.HighScore.text} lives {DaGuy.Healthy} h {h}"
            + $" ring {FindObjectsOfType<Ring_Script>()[0].transform.position} projectiles {FindObjectsOfType<Turret_script>().Length}";
    }

    static void Main()
    {
        Boot();
        for (string line; Application.isPlaying && (line = Console.ReadLine()) != null;) Console.WriteLine(Do(line));
    }
}
