// The start: a console host that plays Unity's part and no more. It loads the scene as the Unity
// scene would hold it, runs its frames, turns typed commands into button clicks and prints the
// screen.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// One frame lasts 1/60 of a second of game time, so RunFrames(2) runs Math.Round(2 / (1/60f))
    /// = 120 frames.
    /// </summary>
    public const float FrameTime = 1f / 60;

    static void Main()
    {
        var zombie = LoadScene();
        // Two seconds of frames run before the first print, so each enabled behaviour's Start has
        // run and any short Invoke or coroutine it began has been stepped.
        RunFrames(2);
        PrintScreen(zombie);
        string line;
        // ReadLine gives null only at the end of input, so piped commands run one by one and the
        // host exits when they run out.
        while ((line = Console.ReadLine()) != null)
        {
            // The command is echoed so that a transcript of piped input shows what produced each
            // screen.
            Console.WriteLine("> " + line);
            Command(zombie, line);
            RunFrames(2);
            PrintScreen(zombie);
        }
    }

    /// <summary>
    /// Empties the scene and builds the objects that ZombieScript's fields name, as a fresh menu
    /// shows them, with the word lists read from Words.tsv.
    /// </summary>
    public static ZombieScript LoadScene()
    {
        // Clear also resets the clock, pending Invokes, coroutines and the sign-in, so a second
        // load starts with nothing left over from the first.
        Engine.Clear();
        var zombie = new GameObject("GameController").AddComponent<ZombieScript>();
        zombie._LevelContant = new GameObject("LevelContant");
        zombie.SpwanPoint = new GameObject("SpwanPoint");
        // BearAds_Setting sets its static Instance only in Start, so Instance is unset until the
        // first frame has run.
        new GameObject("Ads").AddComponent<BearAds_Setting>();

        var canvas = new GameObject("Canvas");
        zombie._BG = Child("_BG", canvas);
        var menu = Child("Menu", canvas);
        zombie._MainLagBtm = Label("_MainLagBtm", menu);
        zombie._MeaningLagBtm = Label("_MeaningLagBtm", menu);
        zombie._MiniTitle = Label("_MiniTitle", menu);
        zombie._SubMiniTitle = Label("_SubMiniTitle", menu);
        zombie._MiniTitle02 = Label("_MiniTitle02", menu);
        zombie._SubMiniTitle02 = Label("_SubMiniTitle02", menu);
        // Each of the 37 tiles gets Icon as child 0 and Cleared as child 1; PrintScreen reads
        // GetChild(1), so this order must stay.
        zombie._World01_Set = new GameObject[37];
        for (int i = 0; i < zombie._World01_Set.Length; i++)
        {
            zombie._World01_Set[i] = Child("Tile " + i, menu);
            Child("Icon", zombie._World01_Set[i]);
            Child("Cleared", zombie._World01_Set[i]).SetActive(false);
        }

        zombie._Change = Child("_Change", canvas);
        zombie._MainBtm = new GameObject[5];
        zombie._SubBtm = new GameObject[5];
        for (int i = 0; i < 5; i++)
        {
            zombie._MainBtm[i] = Child("_MainBtm " + i, zombie._Change);
            zombie._MainBtm[i].AddComponent<Button>();
            zombie._SubBtm[i] = Child("_SubBtm " + i, zombie._Change);
            zombie._SubBtm[i].AddComponent<Button>();
        }
        zombie._WhatNew = Child("_WhatNew", canvas);

        zombie._FirstPanel = Child("_FirstPanel", canvas);
        zombie._Text0 = Label("_Text0", zombie._FirstPanel).gameObject;
        zombie._Btm001 = LabelledButton("_Btm001", zombie._FirstPanel);
        zombie._Btm002 = LabelledButton("_Btm002", zombie._FirstPanel);

        zombie._GamePlayPanel = Child("_GamePlayPanel", canvas);
        zombie._ScoreText = Label("_ScoreText", zombie._GamePlayPanel);
        zombie._Word = Label("_Word", zombie._GamePlayPanel);
        zombie._Text = zombie._Word.gameObject;
        zombie._Btm01 = Child("_Btm01", zombie._GamePlayPanel);
        zombie._LeftBtm = LabelledButton("_LeftBtm", zombie._Btm01);
        zombie._Btm02 = Child("_Btm02", zombie._GamePlayPanel);
        zombie._RightBtm = LabelledButton("_RightBtm", zombie._Btm02);

        zombie._WinPanel = Child("_WinPanel", canvas);
        zombie._GameOverPanel = Child("_GameOverPanel", canvas);
        zombie._GameOverScoreText = Label("_GameOverScoreText", zombie._GameOverPanel);
        zombie._HighScoreText = Label("_HighScoreText", zombie._GameOverPanel);
        zombie._CorrectWord = Label("_CorrectWord", zombie._GameOverPanel);
        zombie._CorrectMeaning = Label("_CorrectMeaning", zombie._GameOverPanel);
        zombie._NewHighScore = Child("_NewHighScore", zombie._GameOverPanel);

        var catalog = Child("Catalog", canvas);
        zombie._CalMiniTitle = Label("_CalMiniTitle", catalog);
        zombie._CalShowMiniTitle = Label("_CalShowMiniTitle", catalog);
        zombie._CalMiniTitle02 = Label("_CalMiniTitle02", catalog);
        zombie._CalShowMiniTitle02 = Label("_CalShowMiniTitle02", catalog);
        zombie._ContantCatalog = Child("_ContantCatalog", catalog);

        // Only these panels start hidden; _BG, the menu and the catalog stay shown, as on a fresh
        // menu.
        foreach (var panel in new[] { zombie._Change, zombie._WhatNew, zombie._WinPanel, zombie._GameOverPanel,
            zombie._GamePlayPanel, zombie._FirstPanel, zombie._NewHighScore })
        {
            panel.SetActive(false);
        }

        // Blank font placeholders: there is no art here.
        zombie._ThaiFont = new Font("Thai");
        zombie._JapFont = new Font("Japanese");
        zombie._EnglishFont = new Font("English");
        zombie._ChinaFont = new Font("Chinese");

        // Gun is child 0 and active, Sword is child 1 and hidden, matching a weapon index of 0;
        // the prefab is then taken out of the scene, so its own Start and Update never run, only
        // those of copies.
        zombie._PrefabPlayer = new GameObject("Player");
        zombie._PrefabPlayer.AddComponent<CharacterWeaponController>();
        zombie._PrefabPlayer.AddComponent<Tommy>();
        Child("Gun", zombie._PrefabPlayer);
        Child("Sword", zombie._PrefabPlayer).SetActive(false);
        Engine.Prefab(zombie._PrefabPlayer);

        var zombiePrefab = new GameObject("Zombie");
        // PrintScreen counts zombies by this tag, so a copy of this prefab counts only while it
        // stays active in the scene.
        zombiePrefab.tag = "Enemy";
        zombiePrefab.AddComponent<LittleZombieController>();
        Engine.Prefab(zombiePrefab);
        zombie._ZombieHole = new GameObject("_ZombieHole");
        // Copies spawn at x = 10 and LittleZombieController moves them toward lower x.
        zombie._ZombieHole.transform.position = new Vector3(10, 0, 0);
        var spawner = zombie._ZombieHole.AddComponent<HoldSpawnZombie>();
        spawner._Zombie = zombiePrefab;
        // Frame skips disabled behaviours, so no zombie spawns until something sets enabled to
        // true.
        spawner.enabled = false;

        zombie._WordCatalog = new GameObject("Row");
        Label("Column 0", zombie._WordCatalog);
        Label("Column 1", zombie._WordCatalog);
        Engine.Prefab(zombie._WordCatalog);

        // Each line needs six tab-separated columns, the first naming a public List<_DataStore>
        // field of ZombieScript; a line with fewer columns or an unknown name stops the load with
        // an exception. For example, a line "F\ta\tb\tc\td\te" adds one entry holding a to e to
        // the list in field F.
        foreach (var line in File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Words.tsv")))
        {
            var word = line.Split('\t');
            var list = (List<ZombieScript._DataStore>)typeof(ZombieScript).GetField(word[0]).GetValue(zombie);
            list.Add(new ZombieScript._DataStore { _CorrectThai = word[1], _CorrectJap = word[2],
                _CorrectEnglish = word[3], _CorrectChainese = word[4], _CorrectEs = word[5] });
        }
        return zombie;
    }

    /// <summary>
    /// Setting the parent takes the new object out of the scene's roots, so only the top objects
    /// stay roots.
    /// </summary>
    static GameObject Child(string name, GameObject parent)
    {
        var item = new GameObject(name);
        item.transform.parent = parent.transform;
        return item;
    }

    static Text Label(string name, GameObject parent)
    {
        return Child(name, parent).AddComponent<Text>();
    }

    /// <summary>
    /// The button's caption is a child Text named after the button with " label" added.
    /// </summary>
    static GameObject LabelledButton(string name, GameObject parent)
    {
        var button = Child(name, parent);
        button.AddComponent<Button>();
        Label(name + " label", button);
        return button;
    }

    public static void RunFrames(float seconds)
    {
        // The frame count is rounded, so 0.01 seconds gives 1 frame and 0.005 seconds gives 0.
        for (int i = 0; i < Math.Round(seconds / FrameTime); i++)
        {
            Engine.Frame(FrameTime);
        }
    }

    /// <summary>
    /// left and right click the answer buttons; NAME [N] clicks the button whose handler is
    /// ZombieScript's public method NAME, with the int N where it takes one.
    /// </summary>
    public static void Command(ZombieScript zombie, string line)
    {
        // Empty entries are removed, so repeated or trailing spaces don't change the command.
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 1 && (words[0] == "left" || words[0] == "right"))
        {
            var button = words[0] == "left" ? zombie._LeftBtm : zombie._RightBtm;
            // activeInHierarchy checks every parent too, so _LeftBtm counts as hidden while
            // _GamePlayPanel is hidden even though its own flag is true.
            if (!button.activeInHierarchy)
            {
                // As in Unity, a button on a hidden panel can't be clicked.
                Console.WriteLine("Not on screen: " + line);
                return;
            }
            button.GetComponent<Button>().onClick.Invoke();
            return;
        }
        // DeclaredOnly limits the lookup to ZombieScript's own public instance methods, so
        // inherited ones such as Invoke or StartCoroutine can't be reached from a command.
        var handler = words.Length == 0 ? null : typeof(ZombieScript).GetMethod(words[0],
            BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
        var parameters = handler?.GetParameters();
        int number = 0;
        // Accepted forms: one word naming a method with no parameters, or two words naming a
        // method with one int parameter and a parsable number, as "Name 3"; any other arity or
        // parameter type is rejected.
        if (handler == null || parameters.Length != words.Length - 1
            || parameters.Length == 1 && (parameters[0].ParameterType != typeof(int) || !int.TryParse(words[1], out number)))
        {
            Console.WriteLine("No handler for: " + line);
            return;
        }
        try
        {
            // DoNotWrapExceptions makes the catch see the handler's own exception rather than a
            // TargetInvocationException, so the printed type and message are the handler's.
            handler.Invoke(zombie, BindingFlags.DoNotWrapExceptions, null,
                parameters.Length == 0 ? null : new object[] { number }, null);
        }
        catch (Exception e)
        {
            // As Unity does, the error is logged and the game goes on.
            Console.WriteLine(e.GetType().Name + ": " + e.Message);
        }
    }

    static void PrintScreen(ZombieScript zombie)
    {
        var open = new List<string>();
        // Only each panel's own flag is read, so a panel shown under a hidden parent is still
        // listed as open.
        foreach (var panel in new[] { zombie._BG, zombie._Change, zombie._WhatNew, zombie._FirstPanel,
            zombie._GamePlayPanel, zombie._WinPanel, zombie._GameOverPanel, zombie._NewHighScore })
        {
            if (panel.activeSelf)
            {
                open.Add(panel.name);
            }
        }
        var cleared = new List<int>();
        for (int i = 0; i < zombie._World01_Set.Length; i++)
        {
            // Child 1 is the tile's Cleared marker, set up in LoadScene.
            if (zombie._World01_Set[i].transform.GetChild(1).gameObject.activeSelf)
            {
                cleared.Add(i);
            }
        }
        Console.WriteLine("== open: " + string.Join(", ", open));
        Console.WriteLine("== cleared tiles: " + string.Join(" ", cleared));
        // Only active objects reachable from the scene's roots are counted, so the zombie prefab
        // itself is never included.
        Console.WriteLine("== zombies: " + GameObject.FindGameObjectsWithTag("Enemy").Length);
        PrintTexts(GameObject.Find("Canvas"));
        Console.WriteLine();
    }

    static void PrintTexts(GameObject item)
    {
        var text = item.GetComponent<Text>();
        // Objects without a Text, or with an empty one, print nothing, but their children are
        // still visited.
        if (text != null && text.text != "")
        {
            // Line breaks are replaced so each label prints on one line.
            Console.WriteLine(item.name + ": " + text.text.Replace("\n", " "));
        }
        foreach (Transform child in item.transform)
        {
            // Hidden children are skipped along with their whole subtree.
            if (child.gameObject.activeSelf)
            {
                PrintTexts(child.gameObject);
            }
        }
    }
}
