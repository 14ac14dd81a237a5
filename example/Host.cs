// The start: builds the game's scene, then runs the host events typed on standard input, one a line.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Host
{
    /// <summary>
    /// Seconds that each host frame adds to the clock, so eight frames make one second and "frames
    /// 36" reaches 4.5 seconds.
    /// </summary>
    public const float Step = 0.125f;

    /// <summary>
    /// Maps the contact words of the input to the messages that Engine.Contact sends to both
    /// objects. A first word that is neither here nor a command in Run is an error.
    /// </summary>
    static readonly Dictionary<string, string> Contacts =
        new() { ["touch"] = "OnCollisionEnter2D", ["untouch"] = "OnCollisionExit2D", ["trigger"] = "OnTriggerEnter2D" };

    public static void Main()
    {
        Start();
        string line;
        // ReadLine gives null at the end of input, which ends the host; every other line, blank
        // ones included, goes to Run.
        while ((line = Console.ReadLine()) != null)
        {
            Run(line);
        }
    }

    public static void Start()
    {
        // Reset comes first, so each start begins at time zero with no objects, held keys, saved
        // ints or shown ad.
        Engine.Reset();
        // LoadScene unloads the current objects and then calls Build, so Build has to be
        // registered under this name first. The start object gets the same scene name.
        SceneManager.scenes["jogo"] = Build;
        SceneManager.LoadScene("jogo", LoadSceneMode.Single);
    }

    /// <summary>
    /// The GameObject constructor adds the object to Engine.objects, so everything made here is in
    /// the open scene.
    /// </summary>
    static GameObject Add(string name, string tag = "Untagged") => new GameObject(name) { tag = tag };

    static Text Label(string name) => Add(name).AddComponent<Text>();

    static void Build()
    {
        var camera = Add("camera");
        camera.AddComponent<Camera>();
        camera.AddComponent<cameracolor>();
        Add("ads").AddComponent<adsBanne>().testMode = true;
        Add("start").AddComponent<caregaCenas>().nomeDaCena = "jogo";
        var record = Add("record").AddComponent<nomeDacena>();
        record.TexRecord = Label("record1");
        record.TexRecord2 = Label("record2");
        var music = Add("music").AddComponent<musicaplay2>();
        music.objetos1 = Add("music1");
        music.objetos2 = Add("music2");
        music.objetos3 = Add("music3");
        music.objetos4 = Add("music4");

        var player = Add("player");
        player.AddComponent<Rigidbody2D>();
        var walk = player.AddComponent<move>();
        walk.direita = 5;
        walk.esqueda = -5;
        walk.pulo = 8;
        Add("ground", "chau");
        Add("coin", "muedas");

        // Removing the shot from Engine.objects makes it a prefab: it gets no Start or Update,
        // Find cannot reach it, and only its copies from Instantiate, named "shot(Clone)", are in
        // the scene.
        var shot = Add("shot", "pon");
        Engine.objects.Remove(shot);
        shot.AddComponent<Rigidbody2D>();
        var fly = shot.AddComponent<destui>();
        fly.desto = 2;
        fly.velhocidade = 10;
        var spawner = Add("spawner").AddComponent<spawn>();
        spawner.transform.position = new Vector3(0, -3, 0);
        spawner.spaws = shot;
        spawner.objetos = Add("hint");

        var panel = Add("panel");
        // Engine skips inactive objects for every message, so the panel receives nothing until it
        // is activated.
        panel.SetActive(false);
        var score = Add("balloon", "balao").AddComponent<pont>();
        score.pontoTextos = Label("score1");
        score.pontoTextos2 = Label("score2");
        var miss = Add("miss", "pedeu").AddComponent<gameover>();
        score.objetos = miss.objetos = panel;
        score.objetos2 = miss.objetos2 = spawner.gameObject;
        score.objetos3 = miss.objetos3 = Add("controls");
        score.objetos4 = miss.objetos4 = Add("hud");

        var spinner = Add("spinner").AddComponent<roda>();
        spinner.cube2 = Add("cube");
        spinner.zAngle = 1;
        spinner.turnSpeed = 90;
    }

    /// <summary>
    /// Only objects in the scene are searched, and the first match by name wins. An unknown name
    /// throws, and Run prints that as an error.
    /// </summary>
    public static GameObject Find(string name) =>
        Engine.objects.Find(o => o.name == name) ?? throw new ArgumentException("unknown object: " + name);

    public static void Run(string line)
    {
        // Empty entries are dropped, so extra spaces do not shift the words, and a blank line has
        // no first word and does nothing.
        var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        try
        {
            switch (w.FirstOrDefault())
            {
                case null:
                    break;
                case "frames":
                    // A count of zero or less runs no frame but still prints the time; a missing
                    // or non-numeric count throws and is printed as an error.
                    for (int i = int.Parse(w[1]); i > 0; i--)
                    {
                        Engine.Frame(Step);
                    }
                    Console.WriteLine("time " + Time.time);
                    break;
                case "down":
                    // Key names are parsed ignoring case, so "down w" and "down W" press the same
                    // key.
                    Input.KeyDown(Enum.Parse<KeyCode>(w[1], true));
                    break;
                case "up":
                    Input.KeyUp(Enum.Parse<KeyCode>(w[1], true));
                    break;
                case "click":
                    Input.Click();
                    break;
                case "press":
                    // Calls the named method on each component of the object that has one, passing
                    // null if that method takes an argument.
                    Engine.Send(Find(w[1]), w[2], null);
                    break;
                case "show":
                    Show();
                    break;
                default:
                    if (!Contacts.TryGetValue(w[0], out var message))
                    {
                        throw new ArgumentException("unknown command: " + line);
                    }
                    Engine.Contact(message, Find(w[1]), Find(w[2]));
                    break;
            }
        }
        catch (Exception e)
        {
            // Messages reach the scripts through reflection, which wraps their exceptions, so the
            // inner message is printed when there is one.
            Console.WriteLine("error: " + (e.InnerException ?? e).Message);
        }
    }

    static void Show()
    {
        foreach (var o in Engine.objects)
        {
            var s = $"{o.name} [{o.tag}] active={o.activeSelf} position={o.transform.position} rotation={o.transform.rotation.eulerAngles}";
            s += o.GetComponent<Rigidbody2D>() is Rigidbody2D body ? " velocity=" + body.velocity : "";
            s += o.GetComponent<Text>() is Text text ? $" text=\"{text.text}\"" : "";
            s += o.GetComponent<Camera>() is Camera cam ? " background=" + cam.backgroundColor : "";
            Console.WriteLine(s);
        }
        Console.WriteLine($"record={PlayerPrefs.GetInt("record")} ad={Advertisement.shown ?? "none"} scene={SceneManager.loaded}");
    }
}
