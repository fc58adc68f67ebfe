/*
 * Runs the main menu as a console program. BuildMenu makes the scene's object tree under one root
 * that carries UIManagerMain and SoundManager, assigns every field the menu reads and then sends
 * Start. Main reads one command per line: the name of a public method that UIManagerMain declares,
 * plus at most one argument. Before each call it moves the engine clock on by the real time since
 * the previous command, then calls the method by reflection and prints the active part of the
 * tree. It stops at end of input or once Application.Quit raises quitting.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does Unity's part for the main menu: builds its objects, calls Start,
/// routes typed button presses and moves the engine clock.
/// </summary>
public static class Program
{
    public static void Main()
    {
        var menu = BuildMenu();
        var quit = false;
        // The flag is checked before each read, so a command that quits ends the loop after its
        // tree has been printed.
        Application.quitting += () => quit = true;
        var clock = Stopwatch.StartNew();
        PrintActive(menu.transform, "");
        string line;
        while (!quit && (line = Console.ReadLine()) != null)
        {
            // Coroutines only move here. One waiting two seconds resumes at the first command
            // entered two or more seconds after its wait began.
            Time.Advance((float)clock.Elapsed.TotalSeconds);
            // Restarting makes each Advance add just the time since the last command, not the time
            // since launch.
            clock.Restart();
            // The count of 2 keeps everything after the first space as one argument: "StartGame 3"
            // gives ["StartGame", "3"]. An empty line gives [""], which names no method.
            var words = line.Trim().Split(' ', 2);
            // DeclaredOnly leaves out inherited public members such as StartCoroutine and print.
            var method = typeof(UIManagerMain).GetMethod(words[0], BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly);
            var parameters = method?.GetParameters();
            // words has at most two entries, so only methods with no parameter or one parameter
            // can match. A one-parameter method typed without its argument is refused here.
            if (method == null || parameters.Length != words.Length - 1)
            {
                Console.WriteLine("No such button, or its argument is missing: " + line);
                continue;
            }
            try
            {
                // ChangeType turns the text into the parameter's type, for example "true" to bool
                // or "3" to int. Text that does not convert throws into the catch below.
                method.Invoke(menu, parameters.Select(p => Convert.ChangeType(words[1], p.ParameterType)).ToArray());
            }
            catch (Exception e)
            {
                // Invoke wraps a thrown exception in TargetInvocationException. GetBaseException
                // unwraps it to the innermost exception, so the method's own message is shown.
                Console.WriteLine(e.GetBaseException().Message);
            }
            // Runs after failed calls too, but not after the commands refused above.
            PrintActive(menu.transform, "");
        }
    }

    /// <summary>
    /// Builds the menu scene's objects, each named after the field that holds it, and calls Start.
    /// </summary>
    public static UIManagerMain BuildMenu()
    {
        // SendMessage reaches only components on root, in the order they were added.
        // UIManagerMain's Start therefore runs before anything on SoundManager, and child objects
        // get no Start.
        var root = new GameObject("UIManagerMain");
        var menu = root.AddComponent<UIManagerMain>();
        var sounds = root.AddComponent<SoundManager>();
        sounds.audioSource = root.AddComponent<AudioSource>();
        sounds.button_Clip = new AudioClip { name = "button" };
        sounds.playBtn_Clip = new AudioClip { name = "play" };
        // Index 0 is the on picture and 1 the off one; both buttons start on index 0.
        menu.sound_spr = new[] { new Sprite { name = "sound_on" }, new Sprite { name = "sound_off" } };
        menu.music_spr = new[] { new Sprite { name = "music_on" }, new Sprite { name = "music_off" } };

        menu.home_Canvas = Child(root, "home_Canvas", true);
        menu.play_Btn = Child(menu.home_Canvas, "play_Btn", true);
        menu.sideMenu_btn = Child(menu.home_Canvas, "sideMenu_btn", true);
        menu.setting_Panel = Child(menu.home_Canvas, "setting_Panel", false);
        menu.sound_btn = ImageButton(menu.setting_Panel, "sound_btn", menu.sound_spr[0]);
        menu.music_btn = ImageButton(menu.setting_Panel, "music_btn", menu.music_spr[0]);
        menu.exit_Panel = Child(menu.home_Canvas, "exit_Panel", false);

        menu.level_Canvas = Child(root, "level_Canvas", false);
        menu.next_btn = Child(menu.level_Canvas, "next_btn", true);
        menu.prev_btn = Child(menu.level_Canvas, "prev_btn", true);
        // Two pages of three: page p holds levels p*3+1 to p*3+3, so page index 1 holds Level 4 to
        // Level 6. Each level's only child is an active Lock.
        menu.level_Pages = new GameObject[2];
        for (int page = 0; page < menu.level_Pages.Length; page++)
        {
            menu.level_Pages[page] = Child(menu.level_Canvas, "Page " + (page + 1), true);
            for (int level = 1; level <= 3; level++)
            {
                Child(Child(menu.level_Pages[page], "Level " + (page * 3 + level), true), "Lock", true);
            }
        }
        menu.howToPlay = Child(root, "howToPlay", false);
        menu.loadingBG = Child(root, "loadingBG", false);

        // Sent last, so Start finds every field already assigned.
        root.SendMessage("Start");
        return menu;
    }

    static GameObject Child(GameObject parent, string name, bool active)
    {
        var child = new GameObject(name);
        child.transform.SetParent(parent.transform);
        child.SetActive(active);
        return child;
    }

    static Button ImageButton(GameObject parent, string name, Sprite sprite)
    {
        // PrintActive reads button.image.sprite.name, so every Button must get both an image and a
        // sprite here.
        var button = Child(parent, name, true).AddComponent<Button>();
        button.image = button.gameObject.AddComponent<Image>();
        button.image.sprite = sprite;
        return button;
    }

    static void PrintActive(Transform transform, string indent)
    {
        // activeInHierarchy is false below any inactive object, so its whole subtree is skipped.
        // Each level of depth adds four spaces, and a button also shows its sprite name, as in
        // "sound_btn [sound_on]".
        if (transform.gameObject.activeInHierarchy)
        {
            var button = transform.gameObject.GetComponent<Button>();
            Console.WriteLine(indent + transform.gameObject.name + (button == null ? "" : " [" + button.image.sprite.name + "]"));
            foreach (Transform child in transform)
            {
                PrintActive(child, indent + "    ");
            }
        }
    }
}
