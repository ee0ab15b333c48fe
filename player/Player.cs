// The start of the game: it does the engine's part and no more. It registers the build list, loads the
// first scene, and takes a person's input from standard input, one command a line (see the README).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using StandIn;
using UnityEngine;
using UnityEngine.UI;

public static class Player
{
    static bool quit;

    public static void Main()
    {
        // The handlers are attached before Start, so the first scene's load is already printed as
        // a scene line.
        Engine.SceneLoaded += name => Console.WriteLine("scene " + name);
        Engine.UrlOpened += url => Console.WriteLine("open " + url);
        Engine.ErrorLogged += error => Console.WriteLine("error " + error);
        Engine.QuitRequested += () => { Console.WriteLine("quit"); quit = true; };
        Start();
        string line;
        while (!quit && (line = Console.ReadLine()) != null) Console.Write(Execute(line));
    }

    /// <summary>Registers the build list and loads its first scene.</summary>
    public static void Start()
    {
        Scenes.Register();
        Engine.Boot();
    }

    /// <summary>Carries out one command and returns what it prints.</summary>
    public static string Execute(string line)
    {
        List<string> w = Words(line);
        if (w.Count == 0) return "";
        // A missing word makes w[1] throw ArgumentOutOfRangeException, which is an
        // ArgumentException, so its message is printed. So are a bad number (FormatException) and
        // a name that finds no object. Other exceptions pass on to the caller.
        try
        {
            switch (w[0])
            {
                // The seconds are rounded to whole frames: wait 0.5 runs 30 Steps, and wait 0.001
                // runs none.
                case "wait": Engine.Run(Number(w[1])); return "";
                case "key":
                    if (w[1] != "Fire1" && !Enum.TryParse(w[1], out KeyCode _)) return "no key " + w[1] + "\n";
                    // The key is seen in the first Step only, because each Step takes the queued
                    // keys and clears them at its end. The second Step lets a scene load asked for
                    // by the key take effect, since loads start at the beginning of the next Step.
                    Engine.Press(w[1]);
                    Engine.Step();
                    Engine.Step();
                    return "";
                case "click": return Click(w[1], w[2], w.Count > 3 ? w[3] : null);
                case "type":
                    InputField field = Active(w[1]).GetComponent<InputField>();
                    if (field == null) return w[1] + " has no input field\n";
                    // The words after the name are joined with single spaces, so runs of spaces
                    // collapse. No frame runs here.
                    field.text = string.Join(" ", w.Skip(2));
                    return "";
                case "drive": Active("car", true).GetComponent<Rigidbody>().velocity = Vector(w, 1); return "";
                case "move": Active(w[1]).transform.position = Vector(w, 2); return "";
                case "net": Engine.Online = w[1] == "on"; return "";
                case "show":
                    // With a name given, only objects that IsChildOf places under that object are
                    // listed. Objects keep the engine's registration order.
                    Transform top = w.Count > 1 ? Active(w[1]).transform : null;
                    return Show(Engine.Objects.Where(o => o.activeInHierarchy && (top == null || o.transform.IsChildOf(top))));
                case "prefs": return string.Concat(Engine.SavedData.OrderBy(p => p.Key).Select(p => p.Key + " = " + p.Value + "\n"));
                case "quit": quit = true; return "";
                default: return "unknown command " + w[0] + "\n";
            }
        }
        catch (Exception e) when (e is ArgumentException || e is FormatException)
        {
            return e.Message + "\n";
        }
    }

    /// <summary>Words of a line; a name with spaces is written in double quotes.</summary>
    static List<string> Words(string line)
    {
        List<string> words = new List<string>();
        // Splitting on double quotes makes every odd part a quoted name, kept whole, and every
        // even part plain words. For example, click "Play Button" Load gives click, Play Button,
        // Load. An unclosed quote takes the rest of the line as one name.
        string[] parts = line.Trim().Split('"');
        for (int i = 0; i < parts.Length; i++)
            if (i % 2 == 1) words.Add(parts[i]);
            else words.AddRange(parts[i].Split(' ', StringSplitOptions.RemoveEmptyEntries));
        return words;
    }

    /// <summary>
    /// The invariant culture makes 0.5 parse the same in any locale.
    /// </summary>
    static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

    static Vector3 Vector(List<string> w, int at) => new Vector3(Number(w[at]), Number(w[at + 1]), Number(w[at + 2]));

    static GameObject Active(string name, bool byTag = false) =>
        (byTag ? GameObject.FindGameObjectWithTag(name) : GameObject.Find(name)) ?? throw new ArgumentException("no active object " + name);

    /// <summary>A UI event: the public method of a component on the object, as a Button's or Slider's persistent call.</summary>
    static string Click(string objectName, string method, string arg)
    {
        GameObject target = Active(objectName);
        Button button = target.GetComponent<Button>();
        if (button != null && !button.interactable) return objectName + " is not interactable\n";
        int count = arg == null ? 0 : 1;
        foreach (Component c in target.GetComponents<Component>())
        {
            // GetMethods lists public methods, inherited ones included. The first component, in
            // GetComponents order, with a method of that name and parameter count is the only one
            // called.
            MethodInfo m = c.GetType().GetMethods().FirstOrDefault(x => x.Name == method && x.GetParameters().Length == count);
            if (m == null) continue;
            object[] args = count == 0 ? new object[0] : new[] { Argument(m.GetParameters()[0].ParameterType, arg) };
            // A method that returns IEnumerator is started as a coroutine on its script. One Step
            // then runs so its effects show.
            if (Engine.Call(c, m, args) is IEnumerator routine && c is MonoBehaviour script) script.StartCoroutine(routine);
            Engine.Step();
            return "";
        }
        return "no " + method + " on " + objectName + "\n";
    }

    static object Argument(Type type, string arg)
    {
        if (type == typeof(int)) return int.Parse(arg, CultureInfo.InvariantCulture);
        if (type == typeof(float)) return Number(arg);
        if (type == typeof(GameObject)) return Engine.Objects.FirstOrDefault(o => o.name == arg) ?? throw new ArgumentException("no object " + arg);
        // Any other parameter type receives the string as it is. MethodInfo.Invoke throws
        // ArgumentException unless the parameter accepts a string, and Execute prints that
        // message.
        return arg;
    }

    /// <summary>One line per object: its name, and what it shows.</summary>
    static string Show(IEnumerable<GameObject> objects)
    {
        StringBuilder text = new StringBuilder("[" + Engine.SceneName + "]\n");
        foreach (GameObject o in objects)
        {
            // Example: an object named Label, two levels below a root, with a red Text Hi prints
            // as four spaces then Label "Hi" red.
            List<string> parts = new List<string> { o.name };
            string indent = "";
            for (Transform t = o.transform.parent; t != null; t = t.parent) indent += "  ";
            foreach (Component c in o.GetComponents<Component>())
            {
                if (c is Text label) parts.Add("\"" + label.text + "\"" + (label.color.Equals(Color.white) ? "" : " " + label.color));
                if (c is Button button) parts.Add(button.interactable ? "button" : "button (not interactable)");
                if (c is Slider slider) parts.Add("slider " + slider.value.ToString("0.##") + " of " + slider.maxValue.ToString("0.##"));
                if (c is InputField field) parts.Add("input \"" + field.text + "\"");
                if (c is AudioSource audio && audio.isPlaying) parts.Add("playing");
                if (c is ParticleSystem particles) parts.Add(particles.emission.enabled ? "emitting" : "not emitting");
                if (c is Rigidbody body) parts.Add("at " + o.transform.position + (body.velocity.magnitude > 0 ? " moving " + body.velocity : ""));
            }
            if (!o.transform.localScale.Equals(Vector3.one)) parts.Add("scale " + o.transform.localScale);
            if (!o.transform.localRotation.Equals(Quaternion.identity)) parts.Add("rotation " + o.transform.rotation.eulerAngles);
            text.AppendLine(indent + string.Join(" ", parts));
        }
        return text.ToString();
    }
}
