// The engine's part, as Unity would do it for these scripts: builds one scene holding every script of src/ with its
// fields wired, runs the first frame, then reads one command a line from standard input and runs one frame after
// each. Its first argument, when given, is the typewriter's text. At the end of input it saves PlayerPrefs.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// Build has to come before the first Frame: Frame only visits GameObjects already in
// Engine.objects, and each GameObject adds itself there when it is constructed.
Scene.Build(args.Length > 0 ? args[0] : "Clear the base.");
// Scripts get their Start calls in this frame, before any command, so every Start sees the fields
// that Build wired.
Engine.Frame();
// ReadLine returns null at end of input, which ends the loop. A blank or all-space line leaves Run
// with no words, so word[0] throws IndexOutOfRangeException.
for (string line; (line = Console.ReadLine()) != null;)
    Scene.Run(line);
// Only a normal end of input reaches this line. Prefs set during the run are written to
// PlayerPrefs.txt only here.
PlayerPrefs.Save();

public static class Scene
{
    /// <summary>
    /// Maps each name given to Add or Object to the component or GameObject made for it. Run finds
    /// parts here by a command's first word. Get casts to the caller's type, so a wrong type throws
    /// InvalidCastException and an unknown name throws KeyNotFoundException.
    /// </summary>
    static readonly Dictionary<string, object> parts = new Dictionary<string, object>();
    /// <summary>
    /// Kept apart from parts for the "zoom" command, which sets the zoomed flag directly.
    /// </summary>
    static FPSPlayer player;

    public static T Get<T>(string name) { return (T)parts[name]; }

    public static void Build(string typewriterText)
    {
        // This clears names only. GameObjects from an earlier Build stay in Engine.objects and
        // keep getting frames until Engine.Reset runs.
        parts.Clear();
        Add<ChaPing1001>("ChaPing1001");
        Add<Chaping1002>("Chaping1002");
        Add<ChaiPing1001>("ChaiPing1001");

        var menu = Add<mainmenu>("mainmenu");
        menu.img = Object("img");
        menu.main = Object("main");
        menu.levelsel = Object("levelsel");
        // A new GameObject starts active, and SetActive logs only on a change. So each part built
        // hidden logs a "hidden" line during Build, while shown parts log nothing.
        menu.skipButton = Object("skipButton", false);
        menu.quitmenu = Object("quitmenu", false);
        menu.LevelLock = new Sprite();
        menu.slider = Add<Slider>("menuSlider");

        var levels = Add<selectionLevel>("selectionLevel");
        // Objects numbers from 1, so mode1locks[0] is registered as "mode1lock1" and mode1locks[4]
        // as "mode1lock5".
        levels.mode1locks = Objects("mode1lock", 5, true);
        levels.mode2locks = Objects("mode2lock", 5, true);
        levels.mode3locks = Objects("mode3lock", 5, true);
        levels.mode4locks = Objects("mode4lock", 5, true);
        levels.mode5locks = Objects("mode5lock", 5, true);
        levels.mode6locks = Objects("mode6lock", 5, true);
        levels.modes = Objects("mode", 6, false);

        var store = Add<storescreen>("storescreen");
        store.storescreened = Object("store", false);
        store.shotgun = Object("shotgunPage", false);
        store.ak47 = Object("ak47Page", false);
        store.m4 = Object("m4Page", false);
        store.sniper = Object("sniperPage", false);
        store.buyyshotgun = Object("buyShotgun");
        store.buyak477 = Object("buyAk47");
        store.buym44 = Object("buyM4");
        store.buysniperr = Object("buySniper");
        store.TextObj = Object("notEnoughPoints", false);
        store.totalScore = Add<Text>("points");

        player = Add<FPSPlayer>("player");
        // The weapons component goes on the player's own GameObject, so
        // GetComponent<PlayerWeapons>() on the player finds it too.
        player.PlayerWeaponsComponent = player.gameObject.AddComponent<PlayerWeapons>();
        var pistol = Add<WeaponBehavior>("pistol");
        var rifle = Add<WeaponBehavior>("rifle");
        pistol.zoomFOV = 40;
        rifle.zoomFOV = 30;
        player.PlayerWeaponsComponent.weaponOrder = new[] { pistol.gameObject, rifle.gameObject };
        // This indexes weaponOrder, so 1 selects the rifle, not the pistol.
        player.PlayerWeaponsComponent.currentWeapon = 1;
        var zoom = Add<Zoomhold>("Zoomhold");
        zoom.fps = player;
        zoom.sliderVAlues = Add<Slider>("zoomSlider");
        zoom.SliderObject = zoom.sliderVAlues.gameObject;
        // The range comes from the rifle's zoomFOV. For 30 the slider ends with min 20, max 30 and
        // value 30. Because value is clamped again on each range change, it is set last.
        zoom.sliderVAlues.maxValue = rifle.zoomFOV;
        zoom.sliderVAlues.minValue = rifle.zoomFOV - 10;
        zoom.sliderVAlues.value = rifle.zoomFOV;

        var typewriter = Add<TypeWriterEffect>("TypeWriterEffect");
        // The Text goes on the typewriter's own GameObject so that its GetComponent<Text>() finds
        // it. Each change of text is logged under the name "TypeWriterEffect".
        typewriter.gameObject.AddComponent<Text>();
        typewriter.fullText = typewriterText;
    }

    /// <summary>
    /// One command: a button wired to a method of a script or object, a key press, a slider drag, zoom held or let
    /// go, or time passing.
    /// </summary>
    public static void Run(string command)
    {
        // RemoveEmptyEntries lets runs of spaces separate words. For example, "slider mainmenu
        // 0.5" gives three words.
        var word = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        switch (word[0])
        {
            case "key":
                // Enum.Parse throws on a name that is not in KeyCode. The key reads as down only
                // in the Frame at the end of this Run, because Frame clears Input.down.
                Engine.PressKey(Enum.Parse<KeyCode>(word[1]));
                break;
            case "slider":
                // The slider is the part's first public field of type Slider, such as
                // mainmenu.slider or Zoomhold.sliderVAlues. The new value is clamped into that
                // slider's range.
                var holder = parts[word[1]];
                ((Slider)holder.GetType().GetFields().First(f => f.FieldType == typeof(Slider)).GetValue(holder)).value = float.Parse(word[2]);
                break;
            case "zoom":
                // Any word other than "on" turns zoom off.
                player.zoomed = word[1] == "on";
                break;
            case "wait":
                // Each frame adds deltaTime times timeScale. At scale 1, "wait 0.1" therefore runs
                // about five frames of 0.02. With timeScale 0, Time.time never moves and this loop
                // does not end.
                var end = Time.time + float.Parse(word[1]);
                while (Time.time < end) Engine.Frame();
                // Returning skips the frame at the end of Run, so a wait runs only its own frames.
                return;
            default:
                // The first word names a part and the second a public method on it. The remaining
                // words are converted in order to its parameter types. For example, "main
                // SetActive false" calls GameObject.SetActive(false), and "selectionLevel
                // levelpannel3 2" passes the int 2.
                var target = parts[word[0]];
                var method = target.GetType().GetMethod(word[1]);
                method.Invoke(target, method.GetParameters().Select((p, i) => Convert.ChangeType(word[i + 2], p.ParameterType)).ToArray());
                break;
        }
        // One frame after each command lets Update see the new state and runs any Invoke calls or
        // coroutine steps that have come due.
        Engine.Frame();
    }

    static T Add<T>(string name) where T : Component, new()
    {
        var part = new GameObject(name).AddComponent<T>();
        parts[name] = part;
        return part;
    }

    static GameObject Object(string name, bool shown = true)
    {
        var gameObject = new GameObject(name);
        gameObject.SetActive(shown);
        parts[name] = gameObject;
        return gameObject;
    }

    static GameObject[] Objects(string name, int count, bool shown)
    {
        // Range(1, count) gives the suffixes 1 through count, so 5 gives name1 to name5.
        return Enumerable.Range(1, count).Select(i => Object(name + i, shown)).ToArray();
    }
}
