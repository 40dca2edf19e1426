/*
 * Runs the game as a text console. Begin registers the scene builders, loads Menu and runs one
 * frame. After that, each typed line fills the static Input sets and then runs a batch of frames.
 * After each line it prints the active scene, every live Text with its colour, the cursor lock
 * state, and quit once the engine has quit. Scene changes take effect only at the end of a frame,
 * so Line compares the active scene before and after each frame.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The start: builds the scenes, begins at Menu, then runs a frame, or N frames, for each typed line and
/// prints the screen after it.
/// </summary>
public static class Play
{
    public static void Main()
    {
        Console.Write(Begin());
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null)
            Console.Write(Line(line));
    }

    public static string Begin()
    {
        // Register has to come first, because Load builds Menu straight away through the
        // registered builders.
        Scenes.Register();
        NoInput();
        Engine.Load("Menu");
        // One frame runs so that Start and the first Update happen before the first screen is
        // printed.
        Engine.Frame();
        return Screen();
    }

    /// <summary>
    /// [N] then any of: button names (down on the first frame), escape (held), Horizontal=v, Vertical=v,
    /// click METHOD; or look alone.
    /// </summary>
    public static string Line(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.SequenceEqual(new[] { "look" })) return Look();
        int frames = 1, first = 0;
        // A leading integer is the frame count and is not treated as input. A count of zero or
        // below runs no frame and presses no click, but the screen is still printed.
        if (words.Length > 0 && int.TryParse(words[0], out int count)) (frames, first) = (count, 1);
        NoInput();
        string click = null;
        for (int i = first; i < words.Length; i++)
        {
            var parts = words[i].Split('=');
            // click takes the next word as the method name. A click with nothing after it falls
            // through and is added as a button named click.
            if (words[i] == "click" && i + 1 < words.Length) click = words[++i];
            else if (words[i] == "escape") Input.keysHeld.Add("escape");
            else if (parts.Length == 2) Input.axes[parts[0]] = float.Parse(parts[1], CultureInfo.InvariantCulture);
            else Input.buttonsDown.Add(words[i]);
        }
        var said = new StringBuilder();
        for (int frame = 0; frame < frames && !Engine.quit; frame++)
        {
            if (frame == 0 && click != null)
            {
                // Of the live objects, the first one with a Button whose method matches is
                // pressed, before the first frame runs.
                var button = Live().Select(o => o.GetComponent<Button>()).FirstOrDefault(b => b != null && b.method == click);
                if (button == null) said.AppendLine($"no button for {click}");
                button?.Press();
            }
            var scene = SceneManager.activeScene;
            Engine.Frame();
            // Buttons are down only on the first frame, while escape and the axes stay set for
            // every frame. For example, "3 Horizontal=1 Jump" gives Jump on frame 0 and Horizontal
            // 1 on frames 0 to 2.
            Input.buttonsDown.Clear();
            // The scene is compared only on the last frame; a change on an earlier frame is simply
            // run into by the following frames.
            if (frame == frames - 1 && scene != SceneManager.activeScene && !Engine.quit)
            {
                // A scene loaded on the last frame is shown after its own first frame, with no input.
                NoInput();
                Engine.Frame();
            }
        }
        return said.Append(Screen()).ToString();
    }

    static void NoInput()
    {
        Input.buttonsDown.Clear();
        Input.keysHeld.Clear();
        Input.axes.Clear();
    }

    static System.Collections.Generic.IEnumerable<GameObject> Live() => Engine.Objects.Where(o => o.activeInHierarchy);

    static string Screen()
    {
        var screen = new StringBuilder($"== {SceneManager.activeScene} ==\n");
        foreach (var text in Live().Select(o => o.GetComponent<Text>()).Where(t => t != null))
            screen.AppendLine($"{text.gameObject.name}: {text.text} {text.color}");
        screen.AppendLine($"cursor {Cursor.lockState}");
        // quit is added after the cursor line, so the screen is still complete on the frame that
        // quits.
        return Engine.quit ? screen.AppendLine("quit").ToString() : screen.ToString();
    }

    static string Look()
    {
        var look = new StringBuilder();
        foreach (var root in Live().Where(o => o.transform.parent == null)) Describe(root, "", look);
        return look.ToString();
    }

    static void Describe(GameObject go, string indent, StringBuilder look)
    {
        // These are indices among all children, kept only for the active ones; inactive children
        // are neither listed nor described.
        var shown = Enumerable.Range(0, go.transform.childCount).Where(i => go.transform.GetChild(i).gameObject.activeSelf);
        // This is the world position, worked out through every parent.
        look.Append($"{indent}{go.name} {go.transform.position}");
        look.AppendLine(go.transform.childCount > 0 ? $" shows {string.Join(",", shown)}" : "");
        foreach (var i in shown) Describe(go.transform.GetChild(i).gameObject, indent + "  ", look);
    }
}
