// The host, playing the engine's part: it keeps the build's scene list, opens a scene and carries
// out the commands a player types, one a line (see README.md).
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using TouchControlsKit;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
    public static void Start(int scene)
    {
        Engine.scenes = Scenes.List;
        Engine.Open(scene);
    }

    /// <summary>Carries out one command; returns the host's reply, or null when it has none.</summary>
    public static string Do(string line)
    {
        // Splitting with RemoveEmptyEntries keeps repeated spaces from making empty words, so a
        // blank line has no first word and falls into case null.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        switch (words.FirstOrDefault())
        {
            case null:
                return null;
            case "wait":
                // The invariant culture makes "0.5" parse the same in every locale. At 60 frames
                // per second, "wait 0.5" runs 30 frames, stopping early once a frame sets quit.
                int frames = (int)Math.Round(float.Parse(words[1], CultureInfo.InvariantCulture) * Engine.FramesPerSecond);
                for (int i = 0; i < frames && !Engine.quit; i++) Engine.Frame();
                return null;
            case "click":
                GameObject clicked = GameObject.Find(words[1]);
                if (clicked == null) return "no active object " + words[1];
                // The optional fourth word goes along as the message's argument, or null when the
                // line has none.
                if (!Engine.Send(clicked, words[2], words.ElementAtOrDefault(3))) return words[1] + " has no " + words[2];
                // One frame runs after a delivered click so that its effects show before the next
                // command.
                Engine.Frame();
                return null;
            case "key":
                Engine.Key(Enum.Parse<KeyCode>(words[1]));
                return null;
            case "drag":
                // Drag values stay in the axes for exactly one frame and are then cleared, so
                // later frames read 0 from GetAxis.
                InputManager.axes["Touchpad/Mouse X"] = float.Parse(words[1], CultureInfo.InvariantCulture);
                InputManager.axes["Touchpad/Mouse Y"] = float.Parse(words[2], CultureInfo.InvariantCulture);
                Engine.Frame();
                InputManager.axes.Clear();
                return null;
            case "enter":
            case "exit":
                GameObject a = GameObject.Find(words[1]), b = GameObject.Find(words[2]);
                // When both names are missing, only the first one is reported.
                if (a == null || b == null) return "no active object " + (a == null ? words[1] : words[2]);
                Engine.Contact(a, b, words[0] == "enter");
                return null;
            case "show":
                return Screen();
            case "quit":
                Engine.quit = true;
                return null;
        }
        return "unknown command " + words[0];
    }

    /// <summary>The scene's name, its active objects with where they stand and face, each Text and Image, and the ad banner.</summary>
    static string Screen()
    {
        StringBuilder screen = new StringBuilder($"scene {Engine.scene} \"{Engine.sceneName}\"\n");
        screen.Append("banner: " + (admob.Admob.Instance().banner ?? "none") + "\n");
        foreach (GameObject go in Engine.objects.Where(o => o.activeInHierarchy))
        {
            screen.Append("  " + go.name);
            Vector3 position = go.transform.position, facing = go.transform.forward;
            // An object at the origin gets no position, which keeps the listing short.
            if (position.magnitude > 0f) screen.Append(" at " + position);
            // Facing is listed only when forward turns away from straight +z.
            if (facing.z < 0.9999f) screen.Append(" facing " + facing);
            Text text = go.GetComponent<Text>();
            Image image = go.GetComponent<Image>();
            if (text != null) screen.Append($" \"{text.text}\"");
            if (image != null) screen.Append($" [{image.color}, fill {image.fillAmount:0.00}]");
            screen.Append('\n');
        }
        // TrimEnd drops the newline left after the last object.
        return screen.ToString().TrimEnd();
    }
}
