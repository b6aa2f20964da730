// The host: plays the Unity player's part. Loads the first scene, then reads one command a line
// from standard input and runs a frame of 0.02 s after each (see README "Play").
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Every command and every frame goes through Run, so an exception is printed and the session goes
/// on. Objects are looked up by Find, which prints "no NAME" itself, so each command only has to
/// return on null. All output goes to standard output, and each command is echoed first.
/// </summary>
public static class Program
{
    /// <summary>
    /// Numbers in commands are parsed, and numbers in output printed, with the invariant culture,
    /// so "0.5" reads as one half under any locale.
    /// </summary>
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

    public static int Main(string[] args)
    {
        string data = null;
        // The bound stops one short of the end, so a trailing --data with no directory is never
        // read past the array and leads to the usage message. A later --data wins over an earlier
        // one.
        for (int i = 0; i < args.Length - 1; i++)
            if (args[i] == "--data") data = args[i + 1];
        if (data == null)
        {
            Console.Error.WriteLine("usage: host --data DIR");
            return 2;
        }
        Directory.CreateDirectory(data);
        // The directory is created before its full path becomes Application.persistentDataPath, so
        // it exists by the time the game runs.
        Application.persistentDataPath = Path.GetFullPath(data);

        // Wrapped in Run like everything else, so a failure while loading the first scene is
        // printed and the start-up frames still run.
        Run(() => EngineLoop.LoadFirstScene("WelcomeScene"));
        // The first scene's start-up runs before the first command, up to the scene it loads.
        for (int i = 0; i < 10; i++)
        {
            // At most ten frames run here. A quit asked for during start-up prints Quit and
            // returns 0 before any command is read.
            if (Frame()) return Quit();
            if (!EngineLoop.LoadPending) break;
        }
        string line;
        // End of input returns 0 without printing Quit; only a quit asked for by the game prints
        // it.
        while ((line = Console.ReadLine()) != null)
        {
            line = line.Trim();
            // Blank lines and lines starting with # are neither echoed nor followed by a frame.
            if (line.Length == 0 || line.StartsWith("#")) continue;
            Console.WriteLine("> " + line);
            // The trimmed line is not empty, so words always has at least one entry.
            string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            // The quit command ends at once, with no frame and no Quit line.
            if (words[0] == "quit") return 0;
            // The whole line is passed on so that commands taking a name can keep its inner
            // spaces.
            Run(() => Command(words[0], words.Skip(1).ToArray(), line));
            // QuitRequested is checked before Frame, so when the command itself asked to quit, no
            // further frame runs.
            if (EngineLoop.QuitRequested || Frame()) return Quit();
        }
        return 0;
    }

    static int Quit()
    {
        Console.WriteLine("Quit");
        return 0;
    }

    /// <summary>Runs one frame; true when the game asked to quit.</summary>
    static bool Frame()
    {
        Run(EngineLoop.Frame);
        return EngineLoop.QuitRequested;
    }

    static void Run(Action action)
    {
        try
        {
            action();
        }
        catch (Exception e)
        {
            // Unwraps the TargetInvocationException that reflection adds, so the description
            // printed is of the exception thrown inside the called method; the exception is then
            // swallowed.
            if (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
            Console.WriteLine(UnityEngine.Debug.Describe(e));
        }
    }

    static void Command(string verb, string[] a, string line)
    {
        // The line starts with the verb, so rest is everything after it with inner spaces kept:
        // "press Main Menu" gives "Main Menu". Click and Set rebuild the name from the split words
        // instead, because their last word may be a number or a value.
        string rest = line.Substring(verb.Length).Trim();
        switch (verb)
        {
            case "click":
                Click(a);
                break;
            case "press":
                // Press and release send only the down or only the up event, and both report a
                // miss as "takes no presses".
                Pointer(rest, ExecuteEvents.pointerDownHandler, "presses");
                break;
            case "release":
                Pointer(rest, ExecuteEvents.pointerUpHandler, "presses");
                break;
            case "set":
                Set(a);
                break;
            case "tilt":
                // Only x changes; y and z keep their last values. A missing number throws, and Run
                // prints it.
                Vector3 acc = Input.acceleration;
                Input.acceleration = new Vector3(float.Parse(a[0], Inv), acc.y, acc.z);
                break;
            case "enter":
                Touch(rest, "OnTriggerEnter", false);
                break;
            case "exit":
                Touch(rest, "OnTriggerExit", false);
                break;
            case "hit":
                Touch(rest, "OnCollisionEnter", true);
                break;
            case "move":
                GameObject player = Player();
                if (player != null)
                    player.transform.position = new Vector3(float.Parse(a[0], Inv), float.Parse(a[1], Inv), float.Parse(a[2], Inv));
                break;
            case "lift":
                // The flag stays as set until the opposite command.
                EngineLoop.WheelsLifted = true;
                break;
            case "land":
                EngineLoop.WheelsLifted = false;
                break;
            case "wait":
                // Seconds become a frame count at Time.unscaledDeltaTime, rounded to the nearest.
                // With 0.02 s, "wait 1" gives 50; the loop runs 49 because Main runs one more
                // frame after every command, so 50 pass in all. A wait that rounds to one frame or
                // none runs only Main's frame.
                int frames = (int)Math.Round(double.Parse(a[0], Inv) / Time.unscaledDeltaTime);
                // Frames here call EngineLoop.Frame directly. An exception ends the wait early,
                // and the Run around Command prints it. A quit stops the loop before Main checks
                // it.
                for (int i = 1; i < frames && !EngineLoop.QuitRequested; i++) EngineLoop.Frame();
                break;
            case "screen":
                Screen();
                break;
            case "inspect":
                Inspect(rest);
                break;
            default:
                Console.WriteLine("unknown command: " + verb);
                break;
        }
    }

    /// <summary>
    /// The n-th active object of that name (a copy's "(Clone)" may be left off, in a path too), in
    /// hierarchy order; "A/B" matches the end of its path.
    /// </summary>
    static GameObject Find(string name, int n = 1, bool includeInactive = false)
    {
        // Inactive matches, admitted only with includeInactive, are sorted after the active ones.
        // OrderBy keeps the order AllSceneObjects gives within each group. Skip(n - 1) picks the
        // n-th, and an n of 0 or less acts as 1.
        GameObject go = EngineLoop.AllSceneObjects()
            .Where(g => (includeInactive || g.activeInHierarchy) && Named(g, name))
            .OrderBy(g => g.activeInHierarchy ? 0 : 1)
            .Skip(n - 1).FirstOrDefault();
        // Callers rely on this message and just return on null.
        if (go == null) Console.WriteLine("no " + name);
        return go;
    }

    static bool Named(GameObject g, string name)
    {
        // A name without a slash is compared with the object's own name only; a name with a slash
        // is compared with the full path from the root. The leading slash keeps "OK" from matching
        // "MyOK".
        string path = name.Contains("/") ? PathOf(g) : "/" + g.name;
        // The second test drops "(Clone)" at the end of any path segment. Example: "Panel/OK"
        // fails the first test against "/Canvas/Panel(Clone)/OK". Then "/Canvas/Panel(Clone)/OK/"
        // becomes "/Canvas/Panel/OK/", which ends with "/Panel/OK/".
        return path.EndsWith("/" + name) || (path + "/").Replace("(Clone)/", "/").EndsWith("/" + name + "/");
    }

    static string PathOf(GameObject g)
    {
        return g.transform.parent == null ? "/" + g.name : PathOf(g.transform.parent.gameObject) + "/" + g.name;
    }

    static PointerEventData PointerData(GameObject go)
    {
        // Each call makes a fresh event, with the target as pointerPress and a single click.
        return new PointerEventData(EventSystem.current) { pointerPress = go, clickCount = 1 };
    }

    /// <summary>A tap: pointer down, up, then click, each to the nearest object up the hierarchy that takes it.</summary>
    static void Click(string[] a)
    {
        int n = 1;
        string name = string.Join(" ", a);
        // A last word that is an integer is taken as the index only when at least one word remains
        // for the name. "click Item 2" clicks the second Item, while "click 3" looks for an object
        // named 3.
        if (a.Length > 1 && int.TryParse(a[a.Length - 1], out int parsed))
        {
            n = parsed;
            name = string.Join(" ", a.Take(a.Length - 1));
        }
        GameObject go = Find(name, n);
        if (go == null) return;
        Selectable control = go.GetComponent<Selectable>();
        // Only a Selectable on the object itself is checked; one on a parent does not block the
        // click.
        if (control != null && !control.IsInteractable())
        {
            Console.WriteLine(name + " is not interactable");
            return;
        }
        // Checked before anything is sent, so an object with no click handler up its hierarchy
        // gets neither down nor up.
        if (ExecuteEvents.GetEventHandler<IPointerClickHandler>(go) == null)
        {
            Console.WriteLine(name + " takes no clicks");
            return;
        }
        PointerEventData data = PointerData(go);
        // The same event data goes to all three calls, in the order down, up, click.
        ExecuteEvents.ExecuteHierarchy(go, data, ExecuteEvents.pointerDownHandler);
        ExecuteEvents.ExecuteHierarchy(go, data, ExecuteEvents.pointerUpHandler);
        ExecuteEvents.ExecuteHierarchy(go, data, ExecuteEvents.pointerClickHandler);
    }

    static void Pointer<T>(string name, ExecuteEvents.EventFunction<T> function, string what) where T : IEventSystemHandler
    {
        GameObject go = Find(name);
        if (go == null) return;
        // ExecuteHierarchy returns the object that handled the event, or null when nothing up the
        // hierarchy did.
        if (ExecuteEvents.ExecuteHierarchy(go, PointerData(go), function) == null)
            Console.WriteLine(name + " takes no " + what);
    }

    static void Set(string[] a)
    {
        if (a.Length < 2)
        {
            Console.WriteLine("set NAME VALUE");
            return;
        }
        // The last word is the value and the rest is the name, so "set Volume Slider 0.5" sets
        // "Volume Slider" to 0.5.
        string value = a[a.Length - 1];
        string name = string.Join(" ", a.Take(a.Length - 1));
        GameObject go = Find(name);
        if (go == null) return;
        Selectable control = go.GetComponent<Selectable>();
        // Stricter than Click: the control must also be active (IsActive), not only interactable.
        if (control != null && !(control.IsActive() && control.IsInteractable()))
        {
            Console.WriteLine(name + " is not interactable");
            return;
        }
        if (control is Toggle toggle)
            toggle.isOn = value == "on" || value == "true" || value == "1";
        else if (control is Slider slider)
            slider.value = float.Parse(value, Inv);
        else if (control is Dropdown dropdown)
            dropdown.value = int.Parse(value, Inv);
        else
        {
            // The on-screen steering wheel (a plug-in's component): its input goes from -1 to 1.
            Component wheel = go.GetComponents<MonoBehaviour>().FirstOrDefault(c => c.GetType().Name == "RCC_UISteeringWheelController");
            // The component is found by its type name, and its public instance field input is set
            // by reflection. An object with no such component, or a Selectable that is none of the
            // three above (a Button, say), ends in "cannot be set".
            FieldInfo input = wheel?.GetType().GetField("input");
            if (input == null)
            {
                Console.WriteLine(name + " cannot be set");
                return;
            }
            // The value is clamped, so "set Wheel 3" stores 1 and -2 stores -1.
            input.SetValue(wheel, Mathf.Clamp(float.Parse(value, Inv), -1f, 1f));
        }
    }

    /// <summary>The car (tagged Player) and NAME touch: each side's scripts get the message with the
    /// other side's collider (a Collision for hits).</summary>
    static void Touch(string name, string message, bool collision)
    {
        // The car is looked up before the target. Either one missing prints its own message, and
        // nothing is sent.
        GameObject car = Player();
        if (car == null) return;
        GameObject target = Find(name);
        if (target == null) return;
        Collider carCollider = ColliderOf(car);
        Collider targetCollider = ColliderOf(target);
        // A target without a collider still gets the message; only the car's collider is required.
        if (carCollider == null)
        {
            Console.WriteLine("the Player has no collider");
            return;
        }
        // The target's scripts hear first, with the car's collider or a Collision made from it;
        // then the car side hears with the target's. The car's message goes to the object holding
        // its collider, which may be a child of the tagged object. With DontRequireReceiver, an
        // object with no such method is no error.
        target.SendMessage(message, collision ? (object)new Collision(carCollider) : carCollider, SendMessageOptions.DontRequireReceiver);
        if (targetCollider != null)
            carCollider.gameObject.SendMessage(message, collision ? (object)new Collision(targetCollider) : targetCollider, SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>The player's car (tagged Player), or null with "no Player" printed.</summary>
    static GameObject Player()
    {
        GameObject car = GameObject.FindWithTag("Player");
        if (car == null) Console.WriteLine("no Player");
        return car;
    }

    static Collider ColliderOf(GameObject go)
    {
        // A collider on the object itself comes first, then one in its children
        // (GetComponentsInChildren also looks at the object itself). WheelColliders are skipped at
        // both steps, and null comes back when only those exist.
        return go.GetComponents<Collider>().FirstOrDefault(c => !(c is WheelCollider))
            ?? go.GetComponentsInChildren<Collider>().FirstOrDefault(c => !(c is WheelCollider));
    }

    /// <summary>Each open view (an active ViewBaseMono that is not a list entry) with what it shows.</summary>
    static void Screen()
    {
        // Prints the active scene's name, then each open view as a block. A view nested in another
        // is left out of the outer block and gets a block of its own.
        Console.WriteLine("scene " + SceneManager.GetActiveScene().name);
        foreach (GameObject go in EngineLoop.AllSceneObjects().ToList())
        {
            if (!go.activeInHierarchy || go.GetComponent<ViewBaseMono>() == null || IsEntry(go)) continue;
            Console.WriteLine(go.name + ":");
            var buttons = new List<string>();
            var entries = new List<string>();
            // Only the view's children are described, so the view's own components are not listed.
            foreach (Transform child in go.transform) Describe(child.gameObject, buttons, entries, "  ");
            if (buttons.Count > 0) Console.WriteLine("  buttons: " + string.Join(" ", buttons));
            foreach (string e in entries) Console.WriteLine("  entry " + e);
        }
    }

    static bool IsEntry(GameObject go)
    {
        // A Button fails this test because Button is a Selectable. An entry is therefore a
        // clickable object whose click is taken by a script on the object itself.
        return go.GetComponent<Selectable>() == null && go.GetComponents<MonoBehaviour>().Any(c => c is IPointerClickHandler);
    }

    static void Describe(GameObject go, List<string> buttons, List<string> entries, string indent)
    {
        // Returns when the object is inactive, or when it is a view that is not an entry. This
        // keeps nested views out of the enclosing view's block.
        if (!go.activeInHierarchy || go.GetComponent<ViewBaseMono>() != null && !IsEntry(go)) return;
        // An entry becomes one line, and its children are not described further.
        if (IsEntry(go))
        {
            var parts = new List<string>();
            var inner = new List<string>();
            foreach (Transform child in go.transform) Shows(child.gameObject, parts, inner);
            // Texts and images come first, then the buttons inside the entry. Example: entry Row
            // has a child Price showing 10 and a child Buy, a Button with no children. It prints
            // "entry Row: Price: 10, [Buy]".
            parts.AddRange(inner);
            entries.Add(go.name + (parts.Count > 0 ? ": " + string.Join(", ", parts) : ""));
            return;
        }
        // Items are printed at once, while buttons wait until the whole view is walked. So a
        // view's lines are its items, then one buttons line, then its entries. The indent stays at
        // two spaces at every depth.
        foreach (string s in Items(go)) Console.WriteLine(indent + s);
        if (go.GetComponent<Button>() is Button b)
            buttons.Add("[" + go.name + (b.IsInteractable() ? "" : " x") + "]");
        foreach (Transform child in go.transform) Describe(child.gameObject, buttons, entries, indent);
    }

    /// <summary>What an entry shows: its active texts and images, briefly.</summary>
    static void Shows(GameObject go, List<string> parts, List<string> buttons)
    {
        if (!go.activeInHierarchy) return;
        // Drops the leading kind word: "text Price: 10" becomes "Price: 10".
        foreach (string s in Items(go)) parts.Add(s.Substring(s.IndexOf(' ') + 1));
        if (go.GetComponent<Button>() is Button b) buttons.Add("[" + go.name + (b.IsInteractable() ? "" : " x") + "]");
        // Unlike Describe, this does not stop at nested views or entries; it walks the whole
        // active subtree.
        foreach (Transform child in go.transform) Shows(child.gameObject, parts, buttons);
    }

    static IEnumerable<string> Items(GameObject go)
    {
        foreach (Component c in go.GetComponents<Component>())
        {
            // Disabled behaviours are left out.
            if (c is Behaviour be && !be.enabled) continue;
            switch (c)
            {
                case Text t:
                    // Newlines are shown as \n so each item stays on one line.
                    yield return "text " + go.name + ": " + t.text.Replace("\n", "\\n");
                    break;
                case Toggle t:
                    yield return "toggle " + go.name + ": " + (t.isOn ? "on" : "off") + (t.IsInteractable() ? "" : " x");
                    break;
                case Slider s:
                    yield return "slider " + go.name + ": " + s.value.ToString(Inv) + (s.IsInteractable() ? "" : " x");
                    break;
                case Dropdown d:
                    // A value outside the options shows as empty text.
                    yield return "dropdown " + go.name + ": " + (d.value >= 0 && d.value < d.options.Count ? d.options[d.value].text : "") + (d.IsInteractable() ? "" : " x");
                    break;
                // Images on Selectables are left out, so a button's or toggle's own image is not
                // listed. The sprite name is shown only when overrideSprite is set.
                case Image i when go.GetComponent<Selectable>() == null:
                    yield return "image " + go.name + (i.overrideSprite != null ? ": " + i.overrideSprite.name : "");
                    break;
            }
        }
    }

    /// <summary>
    /// Inspect skips properties declared exactly on these types. Properties declared on other
    /// ancestor classes are still listed.
    /// </summary>
    static readonly Type[] BaseTypes = { typeof(UnityEngine.Object), typeof(Component), typeof(Behaviour), typeof(MonoBehaviour), typeof(UIBehaviour) };

    /// <summary>NAME's components' public fields and simple public properties, "Component.field = value"
    /// (an inactive object too, when no active one has that name).</summary>
    static void Inspect(string name)
    {
        // Inactive objects are allowed, but an active one with the name is still preferred.
        GameObject go = Find(name, 1, true);
        if (go == null) return;
        // "(inactive)" follows activeSelf, so an object switched on under an inactive parent is
        // not marked.
        Console.WriteLine(go.name + (go.tag != "Untagged" ? " #" + go.tag : "") + (go.activeSelf ? "" : " (inactive)"));
        foreach (Component c in go.GetComponents<Component>())
        {
            string label = c.GetType().Name;
            if (c is Transform t)
            {
                // A Transform gives only these three lines, with no fields or other properties.
                Console.WriteLine(label + ".position = " + Format(t.position));
                Console.WriteLine(label + ".eulerAngles = " + Format(t.eulerAngles));
                Console.WriteLine(label + ".parent = " + Format(t.parent));
                continue;
            }
            if (c is Behaviour b && !b.enabled) Console.WriteLine(label + ".enabled = false");
            // All public instance fields, of any type, go through Format; only properties are
            // filtered.
            foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                Console.WriteLine(label + "." + f.Name + " = " + Format(f.GetValue(c)));
            foreach (PropertyInfo p in c.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                // A property is kept only if it is not declared on a base type, takes no index,
                // can be read and has a simple type.
                if (BaseTypes.Contains(p.DeclaringType) || p.GetIndexParameters().Length > 0 || !p.CanRead || !IsSimple(p.PropertyType)) continue;
                string value;
                // A getter that throws leaves that property out instead of ending the listing.
                try { value = Format(p.GetValue(c)); }
                catch (Exception) { continue; }
                Console.WriteLine(label + "." + p.Name + " = " + value);
            }
        }
    }

    static bool IsSimple(Type t)
    {
        // Unity objects count as simple because Format prints them by name.
        return t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(Vector2) || t == typeof(Vector3) || t == typeof(Color)
            || typeof(UnityEngine.Object).IsAssignableFrom(t);
    }

    static string Format(object v, int depth = 0)
    {
        switch (v)
        {
            case null:
                return "null";
            case UnityEngine.Object o:
                // Compared with UnityEngine.Object's own == operator, then printed by name.
                return o == null ? "null" : o.name;
            // Strings are matched before IEnumerable, so they are not listed character by
            // character.
            case string s:
                return s;
            case bool b:
                return b ? "true" : "false";
            case float f:
                return f.ToString(Inv);
            case double d:
                return d.ToString(Inv);
            case Vector3 p:
                // Adding 0f turns -0 into 0, so a zero coordinate never prints as -0.
                return "(" + (p.x + 0f).ToString(Inv) + ", " + (p.y + 0f).ToString(Inv) + ", " + (p.z + 0f).ToString(Inv) + ")";
            // Any non-null delegate prints only that one is set.
            case Delegate _:
                return "(set)";
            case IEnumerable e:
                var items = e.Cast<object>().Select(x => Format(x, depth + 1)).ToList();
                // At most 20 items are shown: a list of 25 prints 20 and then ", ...". Each item
                // is formatted one level deeper.
                return "[" + string.Join(", ", items.Take(20)) + (items.Count > 20 ? ", ..." : "") + "]";
        }
        Type t = v.GetType();
        // Value types (Vector2, Color and other structs), System types and anything nested inside
        // a list or object go through Convert.ToString. So only a top-level object is opened up,
        // and only one level deep.
        if (t.IsPrimitive || t.IsEnum || t.IsValueType || t.Namespace == "System" || depth > 0) return Convert.ToString(v, Inv);
        // A plain data object (such as a table row): its public properties and fields.
        var members = t.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.GetIndexParameters().Length == 0)
            .Select(p => p.Name + "=" + Format(p.GetValue(v), depth + 1))
            .Concat(t.GetFields(BindingFlags.Public | BindingFlags.Instance).Select(f => f.Name + "=" + Format(f.GetValue(v), depth + 1)));
        // Properties come before fields, as in "{Id=1, Name=Red}".
        return "{" + string.Join(", ", members) + "}";
    }
}
