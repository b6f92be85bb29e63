// The host, in the engine's place.
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Runs the scripts without an engine. Build sets up a fixed scene: a ball, two cameras, a star
/// maker and a spawner. Run applies one input line (screen size, touch, GUI click, star switch or
/// frame count), steps frames and reports the shown camera, the main camera's view direction, the
/// ball's texture and the clone counts. Each Frame calls Update and then OnGUI on the enabled
/// MonoBehaviours, clears the one-frame input, advances the static clock and drops expired objects.
/// </summary>
public class Game
{
    public static GameObject ball;
    public static CamSwitch camSwitch;
    public static star_clone stars;

    public static void Build()
    {
        GameObject.scene.Clear();
        ball = Add("Ball");
        ball.AddComponent<Renderer>();
        ball.AddComponent<SphereCollider>();
        ball.AddComponent<object_touch>();
        var main = Add("Main Camera");
        main.tag = "MainCamera";
        main.transform.position = new Vector3(0, 2, -6);
        main.AddComponent<CamRotation>().target = ball.transform;
        camSwitch = main.AddComponent<CamSwitch>();
        camSwitch.myCam = main.AddComponent<Camera>();
        var wide = Add("Wide Camera");
        // Both cameras carry the MainCamera tag, so Camera.main returns whichever is enabled,
        // trying the main one first because it comes first in scene order.
        wide.tag = "MainCamera";
        wide.transform.position = new Vector3(0, 0, -9);
        camSwitch.wideCam = wide.AddComponent<Camera>();
        stars = main.AddComponent<star_clone>();
        stars.star2 = new GameObject("Star");
        stars.star2.AddComponent<star_move>();
        Add("Spawner").AddComponent<random>().obj = new GameObject("Cube");
    }

    static GameObject Add(string name)
    {
        var g = new GameObject(name);
        GameObject.scene.Add(g);
        return g;
    }

    public static void Frame()
    {
        // Update runs on all scripts before any OnGUI. Each pass works on a ToList copy of the
        // scene, so scripts can add clones while the loop runs, and scripts without the method are
        // skipped.
        foreach (var message in new[] { "Update", "OnGUI" })
            foreach (var script in GameObject.scene.ToList().SelectMany(g => g.components).OfType<MonoBehaviour>().Where(b => b.enabled))
                script.GetType().GetMethod(message)?.Invoke(script, null);
        Input.touches.Clear();
        GUILayout.clicked = null;
        Time.time += Time.deltaTime;
        // An object given Destroy(obj, t) at time T leaves in the first frame whose advanced clock
        // reaches T + t.
        GameObject.scene.RemoveAll(g => g.destroyAt <= Time.time);
    }

    static int Count(string name) => GameObject.scene.Count(g => g.name == name);

    public static void Main()
    {
        Build();
        for (string line; (line = Console.ReadLine()) != null;)
            Console.WriteLine(Run(line));
    }

    public static string Run(string line)
    {
        var word = line.Split(' ');
        if (word[0] == "screen")
            (Screen.width, Screen.height) = (int.Parse(word[1]), int.Parse(word[2]));
        if (word[0] == "touch")
            Input.touches.Add(new Touch { phase = TouchPhase.Began, position = new Vector3(int.Parse(word[1]), int.Parse(word[2]), 0) });
        if (word[0] == "click")
            GUILayout.clicked = word[1];
        if (word[0] == "stars")
            stars.SetValueStar(word[1]);
        // "frames n" runs Frame n times, and every other line, unknown ones included, steps
        // exactly one frame.
        for (var i = word[0] == "frames" ? int.Parse(word[1]) : 1; i > 0; i--)
            Frame();
        return $"{(camSwitch.myCam.enabled ? "myCam" : "wideCam")} shown, main camera looking {(camSwitch.myCam.transform.rotation * Vector3.UnitZ).ToString("F2")}, texture {ball.GetComponent<Renderer>().material.mainTexture?.name}, {Count("Cube(Clone)")} spawned, {Count("Star(Clone)")} stars";
    }
}
