// Does the engine's part: builds the scene's objects and runs frames from input.
using System;
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;

// The width is the argument after the flag; the scene's status after its first frame is printed
// before any input is read.
Console.WriteLine(Scene.Load(int.Parse(args[1]))); // -screen-width N
// Reading stops at end of input or once Application.Quit has been called.
for (string line; !Application.quit && (line = Console.ReadLine()) != null;)
    Console.WriteLine(Scene.Run(line));

public static class Scene
{
    public static string Load(int width)
    {
        Screen.width = width;
        // Setting the tag after the constructor is fine, as each script's Start is only queued
        // there and runs in the first frame.
        var player = new GameObject("Player", null, new Startup(), new CharacterController(),
            new FirstPersonController { m_GravityMultiplier = 2 }, new Player()) { tag = "Player" };
        new GameObject("Help", player, new TextMesh());
        new GameObject("LaunchMusic", null, new AudioSource());
        // The characters '1' and '2' give two mills, each with rods a and b, so there are four
        // rods in all.
        foreach (var m in "12")
        {
            var mill = new GameObject("Mill" + m, null, new MillRotation(), new AudioSource { mute = true });
            new GameObject("Sails" + m, mill, new Sails());
            foreach (var r in "ab")
                new GameObject($"Rod{m}{r}", mill, new Collider(), new Rigidbody(), new Stopper());
        }
        return Run("0.1");
    }

    public static string Run(string line)
    {
        var words = line.Split(" by ");
        // A number runs that many seconds as 0.1 s frames: "9" gives 90 frames, and zero or less
        // gives none.
        if (float.TryParse(line, out var seconds))
            for (var n = 0; n < seconds * 10; n++)
                MonoBehaviour.Frame(0.1f);
        else if (GameObject.Find(words[0])?.GetComponent<Stopper>() is Stopper rod)
        {
            // A lone rod name triggers it with the player's CharacterController, which is a
            // Collider subclass.
            rod.Call("OnTriggerEnter", GameObject.Find(words.Length > 1 ? words[1] : "Player").GetComponent<Collider>());
            MonoBehaviour.Frame(0.1f);
        }
        else
            MonoBehaviour.Frame(0.1f, Enum.Parse<KeyCode>(line));
        var player = GameObject.Find("Player");
        // The cast to object lets ?? report "gone" once Help has been removed.
        return $"cursor {Cursor.lockState}, visible {Cursor.visible}; help scale {(object)GameObject.Find("Help")?.transform.localScale.X ?? "gone"}"
            + string.Concat("12".Select(m => $"\nsails {m} at {GameObject.Find("Sails" + m).transform.eulerAngles.Y:0.#}, muted {GameObject.Find("Mill" + m).GetComponent<AudioSource>().mute}"))
            + $"\nrods {GameObject.all.Count(g => g.GetComponent<Stopper>() != null)}, height {player.transform.position.Y:0.#}, "
            + $"gravity {player.GetComponent<FirstPersonController>().m_GravityMultiplier}, music {GameObject.Find("LaunchMusic").GetComponent<AudioSource>().isPlaying}";
    }
}
