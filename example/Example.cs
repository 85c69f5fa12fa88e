/*
 * Runs the game in a console. Start loads and shows the menu, then Do hands each typed line to
 * Give, which drives Host with taps, holds, the back key, collisions or timed frames, and Print
 * shows what the frame left. BuildMenu and BuildLevel create each scene's objects. Add fills each
 * script's art and skin fields before Host.Load runs Awake.
 */
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Plays the Unity player's part: builds the scenes as the inspector would set them, turns typed
/// commands into input and frames, and prints what each frame shows.
/// </summary>
public static class Example
{
    /// <summary>
    /// Wait splits each second into this many frames of equal time, so wait 1 runs 30 frames of
    /// 1/30 s.
    /// </summary>
    const int FramesPerSecond = 30;

    /// <summary>
    /// Runs before Start first uses Example, so the list is filled before Load(0). Its order is the
    /// build index: mainMenu is 0 and level1 to level6 are 1 to 6, all built by BuildLevel.
    /// </summary>
    static Example()
    {
        Host.Scenes.Add(("mainMenu", BuildMenu));
        for (int level = 1; level <= 6; level++)
        {
            Host.Scenes.Add(("level" + level, BuildLevel));
        }
    }

    public static void Start()
    {
        Host.Load(0);
        Host.Frame(0);
        Print();
    }

    /// <summary>
    /// Gives one command, then runs one frame (and the first frame of a scene it loaded) and prints
    /// the screen. Only wait lets time pass.
    /// </summary>
    public static void Do(string line)
    {
        if (!Give(line.Trim()))
        {
            Console.WriteLine("can't read: " + line);
            return;
        }
        // A load asked for during that frame happens at its end, so a second zero-time frame runs
        // the new scene's Start and OnGUI before the screen is printed.
        if (Host.Frame(0))
        {
            Host.Frame(0);
        }
        Print();
    }

    static bool Give(string line)
    {
        string[] words = line.Split(' ', 2);
        string rest = words.Length > 1 ? words[1].Trim() : "";
        // The rest splits only once, so a second name may hold spaces: hit Sphere car work gives
        // Sphere and car work.
        string[] names = rest.Split(' ', 2);
        GameObject first = GameObject.Find(names[0]);
        GameObject second = names.Length > 1 ? GameObject.Find(names[1]) : null;
        float[] point = Array.ConvertAll(names, n => float.TryParse(n, NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f : float.NaN);
        // Text parses to NaN, so only two numbers make a point, and wait alone or wait x fails the
        // >= 0 test.
        bool isPoint = point.Length == 2 && !float.IsNaN(point[0]) && !float.IsNaN(point[1]);
        switch (words[0])
        {
            case "tap" when isPoint:
                Host.Tap(point[0], point[1]);
                return true;
            case "hold" when isPoint:
                Host.Hold(point[0], point[1]);
                return true;
            case "release" when rest == "":
                Host.Release();
                return true;
            case "back" when rest == "":
                Host.Back();
                return true;
            case "hit" when first != null && second != null:
                first.SendMessage("OnCollisionEnter", new Collision(new Collider(second)));
                second.SendMessage("OnCollisionEnter", new Collision(new Collider(first)));
                return true;
            case "enter" when first != null && second != null:
                first.SendMessage("OnTriggerEnter", new Collider(second));
                return true;
            case "wait" when point.Length == 1 && point[0] >= 0:
                // The count is rounded: wait 0.1 runs 3 frames, and anything under 1/60 s runs
                // none.
                for (int i = 0; i < Math.Round(point[0] * FramesPerSecond); i++)
                {
                    Host.Frame(1f / FramesPerSecond);
                }
                return true;
        }
        return false;
    }

    static void Print()
    {
        // Listed in creation order, skipping inactive objects such as chartBoost.
        GameObject[] shown = Host.Objects.FindAll(o => o.activeSelf).ToArray();
        Console.WriteLine("scene " + Host.Scenes[Application.loadedLevel].name + ": " + string.Join(", ", Array.ConvertAll(shown, o => o.name)));
        Host.Drawn.ForEach(d => Console.WriteLine("  " + d));
        GameObject car = GameObject.Find("car work");
        if (car != null)
        {
            Transform camera = GameObject.Find("Main Camera").transform;
            Console.WriteLine(FormattableString.Invariant(
                $"status: time {cameraScript.GameTime:F2}; car {car.transform.position} heading {car.transform.eulerAngles.y:F1}; camera {camera.position} heading {camera.eulerAngles.y:F1}; ball velocity {GameObject.Find("Sphere").rigidbody.velocity}"));
        }
    }

    static void BuildMenu()
    {
        GameObject menu = new GameObject("menu");
        menu.AddComponent<AudioSource>();
        Add<mainMenu>(menu);
    }

    static void BuildLevel()
    {
        GameObject camera = new GameObject("Main Camera") { tag = "MainCamera" };
        GameObject car = new GameObject("car work");
        GameObject ball = new GameObject("Sphere");
        GameObject hole = new GameObject("hole");
        GameObject water = new GameObject("water");
        GameObject turn = new GameObject("carturn");
        GameObject chartBoost = new GameObject("chartBoost");
        GameObject stick = new GameObject("stick");
        ball.transform.position = new Vector3(0, 0, 5);
        hole.transform.position = new Vector3(0, 0, 20);

        cameraScript follow = Add<cameraScript>(camera);
        follow.target = car.transform;
        // Handed over before chartBoost is made inactive below, since Find skips inactive objects.
        follow.chartBoost = chartBoost;
        Add<movingScript>(camera).target = car.transform;
        camera.AddComponent<AudioSource>();

        shooterScript shooter = Add<shooterScript>(car);
        shooter.sphere = ball;
        // Host.Hold flips y against the 800-pixel screen, so hold 300 600 lands at (300, 200), the
        // zone's centre, and hold 300 500 then reads (0, 1).
        shooter.joystick = Add<Joystick>(stick);
        // Pixels from the bottom-left: clear of the orbit corner (0-150) and the pause button.
        shooter.joystick.zone = new Rect(200, 100, 200, 200);
        car.AddComponent<Rigidbody>();
        car.AddComponent<AudioSource>();

        Add<collisionDetectionCar>(ball);
        ball.AddComponent<Rigidbody>();
        Add<nextLevel>(hole);
        hole.AddComponent<AudioSource>();
        Add<gameover>(water);
        Add<carturn>(turn);
        chartBoost.SetActive(false);
    }

    /// <summary>Adds the script with blank art named after each texture, clip, font and skin field.</summary>
    static T Add<T>(GameObject owner) where T : MonoBehaviour, new()
    {
        // While Host.Load builds, AddComponent only queues Awake, so the fields set below are in
        // place when it runs; outside a load Awake would run here, before them.
        T script = owner.AddComponent<T>();
        // Only fields of exactly GUISkin, Texture, AudioClip or Font are filled; a field of a
        // derived type stays null.
        foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            if (field.FieldType == typeof(GUISkin))
            {
                // Each skin has 48 custom styles named by index, so a drawn button prints its
                // style's name.
                GUISkin skin = new GUISkin { name = field.Name, customStyles = new GUIStyle[48] };
                for (int i = 0; i < skin.customStyles.Length; i++)
                {
                    skin.customStyles[i] = new GUIStyle { name = "style " + i };
                }
                field.SetValue(script, skin);
            }
            else if (field.FieldType == typeof(Texture) || field.FieldType == typeof(AudioClip) || field.FieldType == typeof(Font))
            {
                // Named after the field, so sound lines read play hitSound for a hitSound clip.
                UnityEngine.Object art = (UnityEngine.Object)Activator.CreateInstance(field.FieldType);
                art.name = field.Name;
                field.SetValue(script, art);
            }
        }
        return script;
    }
}
