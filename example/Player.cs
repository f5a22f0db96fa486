/*
 * Runs the example as a text console. It loads scene 0, then reads one command per line from
 * standard input, runs it and prints the resulting screen, until input ends or a line reads
 * "quit". Every command advances the engine by whole 0.1 s frames through Engine.Frame, so Start,
 * Update, click listeners and coroutines have run before the screen is printed. The screen comes
 * from a depth-first walk of Transform.roots that lists only active objects, with the state of
 * their UI components.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Video;
using Vuforia;
using Object = UnityEngine.Object;

//O papel do player da Unity: carrega as cenas, roda os quadros, transforma toques digitados em cliques e imprime a tela
public static class Player
{
    /// <summary>
    /// Simulated seconds per frame; "wait" turns its seconds into a frame count with this.
    /// </summary>
    const float frame = 0.1f;

    /// <summary>
    /// Registers build index 0 as the full app and 1 as the Lite app; Load and the menu's version
    /// button pick scenes by these indices, so the order of these two lines matters.
    /// </summary>
    static Player()
    {
        SceneManager.scenes.Add(() => Scenes.Build(false));
        SceneManager.scenes.Add(() => Scenes.Build(true));
    }

    public static void Main()
    {
        Console.WriteLine(Load(0));
        string line;
        while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            // Only parse failures from "wait" and "slide" are caught; any other exception leaves
            // Main.
            try
            {
                Console.WriteLine(Run(line));
            }
            catch (FormatException)
            {
                Console.WriteLine("not a number: " + line);
            }
        }
    }

    public static string Load(int scene)
    {
        SceneManager.LoadScene(scene);
        // One frame after loading lets every active behaviour get Start and a first Update before
        // the first printout.
        Engine.Frame(frame);
        return Print();
    }

    //tap NOME, back, wait SEGUNDOS, slide VALOR; cada comando roda ao menos um quadro
    public static string Run(string command)
    {
        // Splitting into at most two parts keeps a button name with spaces whole.
        string[] words = command.Trim().Split(' ', 2);
        string arg = words.Length > 1 ? words[1].Trim() : "";
        string said = "";
        int frames = 1;
        switch (words[0])
        {
            case "tap":
                // Only buttons on active objects are found, and the first with exactly that name
                // wins.
                Button button = Object.FindObjectsOfType<Button>().FirstOrDefault(b => b.gameObject.name == arg);
                if (button) button.onClick.Invoke();
                else said = arg + " is not on screen\n";
                break;
            case "back":
                Input.Press(KeyCode.Escape);
                break;
            case "wait":
                // For example, "wait 1" gives 1 / 0.1 = 10 frames, while "wait 0.04" rounds to 0
                // and is raised to 1.
                frames = Math.Max(1, (int)Math.Round(double.Parse(arg, CultureInfo.InvariantCulture) / frame));
                break;
            case "slide":
                Slider slider = Object.FindObjectOfType<Slider>();
                if (slider) slider.value = float.Parse(arg, CultureInfo.InvariantCulture);
                else said = "no slider on screen\n";
                break;
            default:
                said = "unknown command: " + command + "\n";
                break;
        }
        // Frames run even after an unknown command or a missing target, so every command moves
        // time forward.
        for (int i = 0; i < frames; i++) Engine.Frame(frame);
        return said + Print();
    }

    //A tela: cada objeto ativo numa árvore, e uma linha com a orientação, o rastreador AR e a cena
    public static string Print()
    {
        StringBuilder screen = new StringBuilder();
        foreach (Transform root in Transform.roots) Print(screen, root, 0);
        bool tracking = TrackerManager.Instance.GetTracker<ObjectTracker>().IsActive;
        return screen.Append($"orientation: {Screen.orientation}, AR tracker: {(tracking ? "running" : "stopped")}, scene: {SceneManager.loadedScene}").ToString();
    }

    static void Print(StringBuilder screen, Transform t, int depth)
    {
        // An inactive object hides its whole subtree, matching activeInHierarchy.
        if (!t.gameObject.activeInHierarchy) return;
        screen.Append(' ', 2 * depth).Append(t.gameObject.name);
        Text text = t.GetComponent<Text>();
        if (text) screen.Append($" \"{text.text}\" size {text.fontSize}");
        Image image = t.GetComponent<Image>();
        if (image) screen.Append($" sprite {image.sprite.name}");
        Slider slider = t.GetComponent<Slider>();
        if (slider) screen.Append($" value {slider.value}");
        VideoPlayer video = t.GetComponent<VideoPlayer>();
        if (video) screen.Append($" time {video.time:0.0}");
        // Position and rotation appear only when nonzero, which keeps most lines short.
        if (t.position.x != 0) screen.Append($" x {t.position.x:0.#}");
        if (t.eulerAngles.z != 0) screen.Append($" rotation {t.eulerAngles.z:0}");
        screen.AppendLine();
        foreach (Transform child in t.children) Print(screen, child, depth + 1);
    }
}
