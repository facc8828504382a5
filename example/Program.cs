/*
 * Builds the scene, then reads standard input until it ends and turns each line into one command.
 * Main cuts each line at '#', splits it on spaces and hands the words to Run, which switches on
 * the first word. Object turns a path into a scene object and Number parses coordinates. Click
 * reaches public methods by reflection, converting each word with Argument, and Describe formats
 * every value printed. A failing line prints one message, and the loop goes on with the next line.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.Tilemaps;

/// <summary>
/// The start: builds the scene, then plays the engine's part for each line read from standard input
/// ('#' starts a comment), turning it into frames, key presses, touches, pointer events and UI clicks.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Scene.Build();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // Only the text before the first '#' counts, and empty entries are dropped, so doubled
            // spaces are harmless and a line holding only a comment gives no words and is skipped.
            string[] words = line.Split('#')[0].Split(' ', StringSplitOptions.RemoveEmptyEntries);
            try
            {
                if (words.Length > 0)
                {
                    Run(words);
                }
            }
            catch (Exception e)
            {
                // Invoke in Click wraps a thrown exception, so the inner one carries the method's
                // own message; a missing word, such as "frames" with no count, shows up here as an
                // index error.
                Console.WriteLine("can't read \"" + line.Trim() + "\": " + (e.InnerException ?? e).Message);
            }
        }
    }

    static void Run(string[] words)
    {
        switch (words[0])
        {
            case "frames":
                // The count is parsed in the current culture; 0 or a negative count runs no frame.
                for (int i = int.Parse(words[1]); i > 0; i--)
                {
                    Engine.RunFrame();
                }
                break;
            case "axis":
                Input.SetAxis(words[1], Number(words[2]));
                break;
            case "key":
                Input.PressKey(Enum.Parse<KeyCode>(words[1]));
                break;
            case "touch":
                // "touch up" passes null, which lifts the touch; any other first word is an x,
                // with y after it.
                Input.SetTouch(words[1] == "up" ? null : new Vector2(Number(words[1]), Number(words[2])));
                break;
            case "pointer":
                Pointer(words[1], Object(words[2]), new PointerEventData { position = new Vector2(Number(words[3]), Number(words[4])), pressEventCamera = Camera.main });
                break;
            case "click":
                Click(Object(words[1]), words[2], words.Skip(3).ToArray());
                break;
            // This guarded case must stay above the plain "show": a bare "show" prints the screen,
            // while longer lines rejoin the words so paths with spaces, such as "Main Camera",
            // still resolve.
            case "show" when words.Length == 1:
                ShowScreen();
                break;
            case "show":
                Show(Object(string.Join(" ", words.Skip(1))));
                break;
            default:
                throw new ArgumentException("no such command");
        }
    }

    static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

    static GameObject Object(string path) => Scene.Find(path) ?? throw new ArgumentException("no object at " + path);

    /// <summary>What the event system sends to the handlers on the object under the pointer.</summary>
    static void Pointer(string kind, GameObject target, PointerEventData data)
    {
        foreach (Component component in target.GetComponents<Component>())
        {
            switch (kind)
            {
                case "down" when component is IPointerDownHandler handler:
                    handler.OnPointerDown(data);
                    break;
                case "drag" when component is IDragHandler handler:
                    handler.OnDrag(data);
                    break;
                case "up" when component is IPointerUpHandler handler:
                    handler.OnPointerUp(data);
                    break;
            }
        }
    }

    /// <summary>What a UI button does: calls the public method of a component on the object, or of the object.</summary>
    static void Click(GameObject target, string methodName, string[] args)
    {
        // Components come first, in GetComponents order, and the GameObject last, so a component
        // method wins over one of the same name and arity on the object; "click Cred SetActive
        // false" falls through to GameObject.SetActive.
        object[] receivers = target.GetComponents<Component>().Append<object>(target).ToArray();
        foreach (object receiver in receivers)
        {
            // Matching is by name and parameter count only, taking the first such method
            // GetMethods lists; parameter types are not compared until Argument converts.
            MethodInfo method = receiver.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public).FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == args.Length);
            if (method != null)
            {
                ParameterInfo[] parameters = method.GetParameters();
                object result = method.Invoke(receiver, args.Select((arg, i) => Argument(arg, parameters[i].ParameterType)).ToArray());
                if (method.ReturnType != typeof(void))
                {
                    Console.WriteLine(Describe(result));
                }
                return;
            }
        }
        throw new ArgumentException("no public " + methodName + " with " + args.Length + " arguments on " + target.name);
    }

    static object Argument(string word, Type type)
    {
        if (type == typeof(GameObject))
        {
            return Object(word);
        }
        if (typeof(Component).IsAssignableFrom(type))
        {
            // A component parameter takes an object path and the first component on it of that
            // type; First throws when there is none.
            return Object(word).GetComponents<Component>().First(type.IsInstanceOfType);
        }
        // Other types go through Convert.ChangeType, so words like "3", "0.5" or "true" fill int,
        // float and bool parameters.
        return type == typeof(string) ? word : Convert.ChangeType(word, type, CultureInfo.InvariantCulture);
    }

    static void Show(GameObject target)
    {
        Console.WriteLine(target.name + (target.activeSelf ? " (active)" : " (inactive)") + " at " + target.transform.position);
        Console.WriteLine("  children: " + string.Join(", ", target.transform.Cast<Transform>().Select(child => child.name)));
        foreach (Component component in target.GetComponents<Component>().Where(c => !(c is Transform)))
        {
            foreach (FieldInfo field in component.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public).Where(f => f.DeclaringType != typeof(Behaviour)))
            {
                Console.WriteLine("  " + component.GetType().Name + "." + field.Name + " = " + Describe(field.GetValue(component)));
            }
            if (component is Tilemap tilemap)
            {
                // The cave built by Scene reports 36 here, its six by six block of rock.
                Console.WriteLine("  Tilemap.GetUsedTilesCount() = " + tilemap.GetUsedTilesCount());
            }
        }
    }

    /// <summary>What the screen holds beside the objects: the scene, the ads banner and the root objects.</summary>
    static void ShowScreen()
    {
        Console.WriteLine("scene \"" + SceneManager.GetActiveScene().name + "\"");
        Console.WriteLine("banner " + (Advertisement.Banner.isShown ? "shown at " + Advertisement.Banner.position : "hidden"));
        Console.WriteLine("root objects: " + string.Join(", ", SceneManager.GetActiveScene().GetRootGameObjects().Select(go => go.name)));
    }

    static string Describe(object value)
    {
        switch (value)
        {
            case null:
                return "null";
            case UnityEngine.Object o:
                // A destroyed Unity object compares false, so it prints "null" instead of throwing
                // on its name.
                return o ? o.name : "null";
            case IDictionary map:
                return "{ " + string.Join(", ", map.Keys.Cast<object>().Select(key => key + ": " + map[key])) + " }";
            case IList list:
                // Lists and arrays print only their size, e.g. Shop.helms as "[18]".
                return "[" + list.Count + "]";
            default:
                // Numbers print in invariant culture, so 0.5f prints as 0.5.
                return Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }
}
