// The start: sets the platform, builds the scene (Scene.cs) and runs frames from commands read one a
// line from a file or standard input. Each frame that changes the loading text, game mode or menu
// prints one line.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
    static string lastState = "";
    static Vector3? held;
    static clSwipeControl carousel;

    public static int Main(string[] args)
    {
        TextReader input = Console.In;
        for (int i = 0; i < args.Length; i++)
        {
            if (args[i] == "--platform" && i + 1 < args.Length)
            {
                string platform = args[++i];
                Application.platform = platform == "webplayer" ? RuntimePlatform.WindowsWebPlayer
                    : platform == "android" ? RuntimePlatform.Android : RuntimePlatform.WindowsPlayer;
            }
            else input = new StreamReader(args[i]);
        }
        Console.WriteLine("[start] platform " + Application.platform);
        Scene.Build();

        string line;
        while ((line = input.ReadLine()) != null && Command(line)) { }
        return Engine.Errors.Count == 0 ? 0 : 1;
    }

    /// <summary>Runs one command line; false after quit.</summary>
    public static bool Command(string line)
    {
        string[] w = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 0 || w[0].StartsWith("#")) return true;
        Console.WriteLine("> " + line.Trim());
        return Run(w);
    }

    static float F(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }
    static bool Touching { get { return SystemInfo.deviceType != DeviceType.Desktop; } }

    static bool Run(string[] w)
    {
        switch (w[0])
        {
            case "frames":
                Frames(int.Parse(w[1]));
                break;
            case "click":
                Vector3 p = new Vector3(F(w[1]), F(w[2]), 0f);
                Pointer(p, TouchPhase.Began, true);
                Pointer(p, TouchPhase.Ended, false);
                break;
            case "drag":
                // Presses at the first point, moves to the second over the given frames, then releases.
                Vector3 from = new Vector3(F(w[1]), F(w[2]), 0f), to = new Vector3(F(w[3]), F(w[4]), 0f);
                int steps = int.Parse(w[5]);
                Pointer(from, TouchPhase.Began, true);
                for (int i = 1; i <= steps; i++) Pointer(Vector3.Lerp(from, to, (float)i / steps), TouchPhase.Moved, null);
                Pointer(to, TouchPhase.Ended, false);
                break;
            case "carousel":
                carousel = Scene.Carousel(int.Parse(w[1]));
                Frames(1);
                break;
            case "press":
                // Presses and releases the first clButton on or under the named object through the button's own
                // state handler, as a click on it would: blank prefabs have no layout to aim a click at.
                GameObject named = Active(w[1]);
                clButton button = named == null ? null : named.GetComponentsInChildren<clButton>().FirstOrDefault();
                if (button == null) { Console.WriteLine("[start] no button on " + w[1]); break; }
                MethodInfo set = typeof(clButton).GetMethod("mSetInputControl", BindingFlags.NonPublic | BindingFlags.Instance);
                set.Invoke(button, new object[] { clButton.enControlState.Down }); Frames(1);
                set.Invoke(button, new object[] { clButton.enControlState.Up }); Frames(1);
                break;
            case "send":
                // Calls the method by name on the named object's scripts, as the engine's SendMessage does for the
                // animation and button events that scene content wires up; VALUE goes as the one argument, converted
                // to the type that the method takes.
                GameObject receiver = Active(w[1]);
                if (receiver == null) { Console.WriteLine("[start] no active object " + w[1]); break; }
                object value = null;
                if (w.Length > 3)
                {
                    MethodInfo method = receiver.GetComponents<MonoBehaviour>().SelectMany(s => s.GetType().GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
                        .FirstOrDefault(m => m.Name == w[2] && m.GetParameters().Length == 1);
                    value = method == null ? w[3] : Convert.ChangeType(w[3], method.GetParameters()[0].ParameterType, CultureInfo.InvariantCulture);
                }
                receiver.SendMessage(w[2], value);
                Frames(1);
                break;
            case "key":
                // Holds the ship's steering: the axis on desktop, a touch on the screen's left or right half on handheld.
                Input.SetAxis("Horizontal", w[1] == "left" ? -1f : w[1] == "right" ? 1f : 0f);
                held = w[1] == "none" ? (Vector3?)null : new Vector3(Screen.width * (w[1] == "left" ? 0.25f : 0.75f), Screen.height * 0.25f, 0f);
                break;
            case "post":
                clNotificationCenter.PostNotification(null, w[1]);
                Frames(1);
                break;
            case "dump":
                Dump();
                break;
            case "status":
                Status();
                break;
            case "quit":
                Engine.Quit();
                Console.WriteLine("[start] quit");
                return false;
            default:
                Console.WriteLine("[start] unknown command " + w[0]);
                break;
        }
        return true;
    }

    // The first active object with that name, as the commands and the tests look objects up.
    public static GameObject Active(string name)
    {
        return Engine.Objects.FirstOrDefault(o => o.activeInHierarchy && o.name == name);
    }

    // One frame of the pointer at p: a touch in that phase on handheld, else the mouse (pressed true/false: button down/up).
    static void Pointer(Vector3 p, TouchPhase phase, bool? pressed)
    {
        if (Touching) Touch(p, phase); else Input.SetMouse(p, pressed);
        Frames(1);
    }

    static void Touch(Vector3 p, TouchPhase phase)
    {
        Input.SetTouches(new Touch { position = new Vector2(p.x, p.y), phase = phase });
    }

    static void Frames(int n)
    {
        for (int i = 0; i < n; i++)
        {
            if (held.HasValue && Touching) Touch(held.Value, TouchPhase.Stationary);
            Engine.Frame();
            string state = State();
            if (state != lastState) Console.WriteLine("[frame " + Engine.FrameCount + "] " + state);
            lastState = state;
        }
    }

    static string State()
    {
        GameObject loader = GameObject.Find("Loader");
        GUIText loading = loader == null ? null : loader.GetComponent<clLoader>().pText;
        clMenuManager menu = clMenuManager.GetInstance();
        string sub = menu == null || menu.pSubMenu == null ? "none" : menu.pSubMenu.name;
        return (loading != null && loading.enabled ? "loading " + loading.text + " " : "")
            + "mode " + clGameData.pGame.pMode + ", menu " + sub;
    }

    // Score, energy, weapon, level, the ship's angle about the axis, the carousel's active index and cursor when one is
    // placed, and the active objects in each playfield folder.
    static void Status()
    {
        clGameData.stProperties p = clGameData.pProperties;
        Console.Write("[status] score " + p.pScore + ", energy " + p.pEnergy + ", weapon " + p.pWeapon + ", level " + p.pLevel
            + ", paused " + clGameData.pPaused + ", best " + (clGameRefs.pProfileManager == null ? 0 : clGameRefs.pProfileManager.mGetScore()));
        if (clGameRefs.pPlayer != null) Console.Write(", angle " + Mathf.RoundToInt(clGameRefs.pPlayer.pObject.transform.eulerAngles.z));
        if (carousel != null)
            Console.Write(string.Format(CultureInfo.InvariantCulture, ", carousel {0}, cursor {1:0.##}", carousel.GetActiveIndex(), carousel.transform.Find("Cursor").localPosition.x));
        GameObject playfield = GameObject.Find("Playfield");
        if (playfield != null)
            foreach (Transform folder in playfield.transform)
            {
                var active = folder.Cast<Transform>().Where(c => c.gameObject.activeSelf).Select(c => c.name).ToList();
                if (active.Count > 0) Console.Write(", " + folder.name.Substring(1) + " " + string.Join(" ", active));
            }
        Console.WriteLine();
    }

    static void Dump()
    {
        foreach (GameObject g in Engine.Objects)
        {
            string text = string.Join(" ", g.GetComponents<Component>().OfType<TextMesh>().Select(t => "\"" + t.text + "\"")
                .Concat(g.GetComponents<Component>().OfType<GUIText>().Select(t => "\"" + t.text + "\"")));
            Vector3 p = g.transform.position;
            Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0}{1} [{2}] ({3:0.##}, {4:0.##}, {5:0.##}) {6}",
                g.activeInHierarchy ? "" : "(off) ", g.name, string.Join(",", g.GetComponents<Component>().Select(c => c.GetType().Name)), p.x, p.y, p.z, text));
        }
    }
}
