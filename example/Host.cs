// The example host plays Unity's part: it loads a scene, runs each typed command as one frame, and prints what changed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Video;

/// <summary>
/// Runs the game from typed commands and prints what a player would notice. The static constructor
/// gives Engine Scenes.Build as its scene builder and sets quit when Application.quitting fires;
/// Start loads a scene and runs its first frame. Run snapshots Facts, turns the command into input
/// or a callback for Engine.Frame, snapshots again, and Print reports the differences. Named, Shown
/// and Label share the NAME or PARENT/NAME form for finding and naming objects.
/// </summary>
public static class Host
{
    public static bool quit;

    static Host()
    {
        Engine.sceneBuilder = Scenes.Build;
        Application.quitting += () => quit = true;
    }

    // "test" is the prototype room, outside the build order.
    public static void Start(string scene)
    {
        quit = false;
        // Axes set by a move command stay set across later commands, so a fresh start clears them.
        Input.axes.Clear();
        // "test" maps to -1, which Scenes.Build sends to its default branch; any other text must
        // parse as an integer build index.
        Engine.Load(scene == "test" ? -1 : int.Parse(scene));
        Engine.Frame();
    }

    public static void Run(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        Dictionary<(object, string), string> before = Facts();
        int scene = SceneManager.GetActiveScene().buildIndex;
        switch (words[0])
        {
            case "click":
                Button button = Shown<Button>(words[1]);
                Engine.Frame(button == null ? null : () => button.OnPointerClick(new PointerEventData()));
                break;
            case "key":
                Input.keysDown.Add(words[1]);
                Engine.Frame();
                break;
            case "type":
                InputField field = Shown<InputField>(words[1]);
                if (field != null) field.isFocused = true;
                Engine.Frame();
                break;
            case "drag":
                // The target is the fourth word, so the third is skipped: "drag Folder1 onto
                // RecycleBin" drags onto RecycleBin, while "drag Folder1" just nudges it.
                Drag(words[1], words.Length > 3 ? words[3] : null);
                break;
            case "move":
                Input.axes["Horizontal"] = Number(words[1]);
                Input.axes["Vertical"] = Number(words[2]);
                Engine.Frame();
                break;
            case "mouse":
                Input.mousePosition = new Vector3(Number(words[1]), Number(words[2]), 0f);
                Input.mouseDown = true;
                Engine.Frame();
                break;
            case "wait":
                // Seconds become frames by rounding: with a delta time of 0.02, "wait 1" runs 50
                // frames, while "wait 0.01" rounds 0.5 to even, 0, and runs none.
                for (int i = (int)Math.Round(Number(words[1]) / Time.deltaTime); i > 0 && !quit; i--) Engine.Frame();
                break;
            default:
                Console.WriteLine("unknown command: " + line);
                return;
        }
        Print(before, Facts(), scene == SceneManager.GetActiveScene().buildIndex);
        if (quit) Console.WriteLine("quit");
    }

    static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

    // NAME, or PARENT/NAME.
    public static IEnumerable<GameObject> Named(string path)
    {
        string[] parts = path.Split('/');
        // Only the first and last parts are used, and the first must be the direct parent's name:
        // "A/B/C" finds objects named C whose parent is A.
        return Engine.scene.Where(g => g.name == parts[^1] && (parts.Length == 1 || g.transform.parent?.gameObject.name == parts[0]));
    }

    static T Shown<T>(string path) where T : Component
    {
        // Hidden objects and those without a T are ignored; an absent or ambiguous match prints
        // why and returns null.
        List<T> found = Named(path).Where(g => g.activeInHierarchy).Select(g => g.GetComponent<T>()).Where(c => c != null).ToList();
        if (found.Count == 0) Console.WriteLine("nothing shown named " + path);
        if (found.Count > 1) Console.WriteLine(found.Count + " shown named " + path + ": use PARENT/NAME");
        return found.Count == 1 ? found[0] : null;
    }

    // The EventSystem's drag: begin, drag by the way to the target, drop on it, end.
    static void Drag(string name, string onto)
    {
        GameObject item = Shown<Transform>(name)?.gameObject;
        GameObject target = onto == null ? null : Shown<Transform>(onto)?.gameObject;
        // An unknown item, or a target that was named but not found, still costs one frame with
        // nothing dragged.
        if (item == null || (onto != null && target == null)) { Engine.Frame(); return; }
        // With a target, delta is the whole world offset between the two, so one OnDrag can carry
        // the item onto it: an item at (0, -20) and a target at (100, 0) give (100, 20); without
        // one, a (5, 5) nudge.
        PointerEventData data = new PointerEventData { pointerDrag = item, delta = target == null ? new Vector2(5f, 5f) : target.transform.position - item.transform.position };
        Engine.Frame(() =>
        {
            item.GetComponent<IBeginDragHandler>()?.OnBeginDrag(data);
            item.GetComponent<IDragHandler>()?.OnDrag(data);
            target?.GetComponent<IDropHandler>()?.OnDrop(data);
            item.GetComponent<IEndDragHandler>()?.OnEndDrag(data);
        });
    }

    // What a player sees: objects shown or hidden, texts, the camera view, animator triggers, videos and audio,
    // image colours, the state number, and the mini-games' positions.
    static Dictionary<(object, string), string> Facts()
    {
        Dictionary<(object, string), string> facts = new Dictionary<(object, string), string>();
        foreach (GameObject go in Engine.scene)
        {
            facts[(go, "shown")] = go.activeSelf ? "shown" : "hidden";
            if (go.GetComponent<TextMeshProUGUI>() is TextMeshProUGUI text) facts[(text, "text")] = "\"" + text.text + "\"";
            if (go.GetComponent<RawImage>() is RawImage image) facts[(image, "color")] = image.color.ToString();
            if (go.GetComponent<VideoPlayer>() is VideoPlayer video) facts[(video, "play")] = video.isPlaying ? "playing" : "paused";
            if (go.GetComponent<AudioSource>() is AudioSource audio) facts[(audio, "play")] = audio.isPlaying ? "playing" : "paused";
            if (go.GetComponent<StateController>() is StateController state) facts[(state, "state")] = "state " + state.currentState;
            if (go.GetComponent<StateManager>() is StateManager manager) facts[(manager, "state")] = "state " + manager.currentState;
            if (go.GetComponent<Animator>() is Animator animator)
            {
                facts[(animator, "view")] = "view " + string.Join(" ", animator.bools.Where(b => b.Value).Select(b => b.Key));
                // Only the count is kept; Print lists the triggers added after it.
                facts[(animator, "trigger")] = animator.triggers.Count.ToString();
            }
            if (go.GetComponent<Player>() != null || go.GetComponent<Enemy>() != null || go.GetComponent<Shot>() != null
                || go.GetComponent<AddRoom>() != null || go.CompareTag("Boss") || go.name.StartsWith("ClosedRoom") || go.tag.EndsWith("Life"))
                facts[(go, "at")] = "at " + (Vector2)go.transform.position;
        }
        return facts;
    }

    static void Print(Dictionary<(object, string), string> before, Dictionary<(object, string), string> after, bool sameScene)
    {
        foreach (KeyValuePair<(object, string), string> fact in after)
        {
            bool had = before.TryGetValue(fact.Key, out string old);
            // Unchanged facts are skipped, and a fact with no earlier value is printed only for
            // positions, so new objects report where they are and nothing else.
            if (had ? old == fact.Value : fact.Key.Item2 != "at") continue;
            string value = fact.Value;
            // A trigger fact reaching here had an earlier value, so old is set; with 2 before and
            // 4 now, the last two trigger names print.
            if (fact.Key.Item2 == "trigger") value = "trigger " + string.Join(" ", ((Animator)fact.Key.Item1).triggers.Skip(int.Parse(old)));
            Console.WriteLine(fact.Key.Item2 == "state" || fact.Key.Item2 == "view" ? value : Label(fact.Key.Item1) + " " + value);
        }
        foreach ((object, string) key in before.Keys)
            if (sameScene && key.Item2 == "at" && !after.ContainsKey(key)) Console.WriteLine(Label(key.Item1) + " gone");
    }

    static string Label(object o)
    {
        GameObject go = o as GameObject ?? ((Component)o).gameObject;
        return go.transform.parent == null ? go.name : go.transform.parent.gameObject.name + "/" + go.name;
    }
}
