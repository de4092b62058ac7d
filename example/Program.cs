// Plays the Unity player's part: builds the active scene in code, runs its frames and prints what it shows.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Holds the current scene's name and the components that Type drives or reads. Build fills them
/// again each time a scene is entered.
/// </summary>
public class Host
{
    public string scene;
    public GO play;
    public Exitgame quit;
    public PlayerCollision ball;
    public Transform cam;

    static void Main()
    {
        var host = new Host();
        // Each typed line goes to Type and its answer is printed. The loop ends at end of input,
        // or once Application.Quit has set hasQuit.
        for (string line; !Application.hasQuit && (line = Console.ReadLine()) != null;) Console.WriteLine(host.Type(line));
    }

    public Host()
    {
        SceneManager.LoadScene("Menu");
        Console.WriteLine(Build());
    }

    /// <summary>
    /// Adds the active scene's objects and returns its prompt. Any scene but Level gets only the
    /// two button scripts. Level gets the ball with its scripts, UI and sounds, a follow camera 2
    /// above and 6 behind, and tagged colliders: collectables at z 10 and (x 2) z 20, the obstacle
    /// at z 30 and the finish at z 50.
    /// </summary>
    string Build()
    {
        scene = SceneManager.GetActiveScene().name;
        if (scene != "Level")
        {
            play = Add<GO>();
            quit = Add<Exitgame>();
            return scene + ": play or quit?";
        }
        var o = Put(null, 0, 0);
        var movement = o.AddComponent<PlayerMovement>();
        movement.forwardforce = 250;
        movement.sidewaysforce = 1;
        movement.velocitymin = 5;
        var collect = o.AddComponent<CollectCollision>();
        collect.Sphere = o.transform;
        ball = o.AddComponent<PlayerCollision>();
        ball.movement = movement;
        ball.rb = o.AddComponent<Rigidbody>();
        ball.hitforce = 500;
        ball.addition = 50;
        // One Text serves as the score display of both scripts.
        ball.score = collect.ScoreText = Add<Text>();
        ball.finalscore = Add<Text>();
        ball.image = Add<Image>();
        ball.image2 = Add<Image>();
        ball.oof = Add<AudioSource>();
        ball.bling = Add<AudioSource>();
        var follow = Add<followCamera>();
        follow.Sphere = o;
        cam = follow.transform;
        cam.position = new Vector3(0, 2, -6);
        Put("Collectable", 0, 10);
        Put("Collectable", 2, 20);
        Put("Obstacle", 0, 30);
        Put("Finish", 0, 50).AddComponent<EndTrigger>();
        return "Level: keys to hold (w, a, s, d)?";
    }

    static T Add<T>() where T : Component, new() => new GameObject().AddComponent<T>();

    static GameObject Put(string tag, float x, float z)
    {
        var o = new GameObject { tag = tag };
        o.transform.position = new Vector3(x, 0, z);
        o.AddComponent<Collider>();
        return o;
    }

    public string Type(string line)
    {
        var shown = "";
        if (scene != "Level")
        {
            if (line == "play") play.NewGameBtn("Level");
            if (line == "quit") quit.NewGameBtn();
        }
        else
        {
            // GetKey checks whether the line contains the key name, so a line such as "wd" holds
            // both keys. Fifty frames of 0.02 make each line one second.
            Input.held = line;
            for (int i = 0; i < 50; i++) Engine.Frame();
            var b = ball;
            shown = $"Level ball {b.transform.position} camera {cam.position}" + (b.oof.isPlaying ? " oof" : "") + (b.bling.isPlaying ? " bling" : "")
                + (b.score.enabled ? " score " + b.score.text : $" final {b.finalscore.text} image {b.image.color.a} image2 {b.image2.color.a}");
            b.oof.isPlaying = b.bling.isPlaying = false; // the clips are short: over by the next line
        }
        // A script that loaded another scene leaves the active name different from scene. The new
        // scene is then built and its prompt appended, and Trim drops the leading line break when
        // shown is empty.
        return SceneManager.GetActiveScene().name == scene ? shown : (shown + "\n" + Build()).Trim();
    }
}
