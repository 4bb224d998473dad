// The example's scenes: each builds in code the objects that its Unity scene would hold (../shared/SCENES.md),
// wired as the Inspector would. Art, video and audio clips are left out.
using System;
using System.IO;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;

/// <summary>
/// Builds each scene in code: Build prints the scene number and calls one builder, whose objects
/// enter Engine.scene as they are constructed; the helpers above the builders create, parent and
/// wire objects, and Prefab takes templates back out of the scene.
/// </summary>
public static class Scenes
{
    public static void Build(int index)
    {
        Console.WriteLine(index < 0 ? "scene test" : "scene " + index);
        switch (index)
        {
            case 0: StartMenu(); break;
            case 1: SceneOne(); break;
            case 2: SceneTwo(); break;
            case 3: SceneThree(); break;
            case 4: Hub(); break;
            case 5: Dungeon(); break;
            case 6: LowerTheShields(); break;
            case 7: Final(); break;
            // Covers -1, which Host.Start passes for "test", and any other index not listed.
            default: Prototype(); break;
        }
    }

    /// <summary>
    /// The parent is set before the position, so x and y are offsets from the parent.
    /// </summary>
    static GameObject Obj(string name, GameObject parent = null, bool shown = true, float x = 0f, float y = 0f)
    {
        GameObject go = new GameObject(name);
        go.AddComponent<RectTransform>();
        go.transform.parent = parent?.transform;
        go.transform.localPosition = new Vector3(x, y, 0f);
        go.SetActive(shown);
        return go;
    }

    /// <summary>
    /// Each component gets an object of its own, named as given.
    /// </summary>
    static T Add<T>(string name, GameObject parent = null, bool shown = true) where T : Component, new() => Obj(name, parent, shown).AddComponent<T>();

    /// <summary>
    /// The buttons become children of parent, and the array keeps the order of the names.
    /// </summary>
    static Button[] Buttons(GameObject parent, params string[] names) => names.Select(n => Add<Button>(n, parent)).ToArray();

    static T Window<T>(string name, GameObject parent, bool shown, params string[] buttons) where T : Window, new()
    {
        T window = Add<T>(name, parent, shown);
        window.windowButtons = Buttons(window.gameObject, buttons);
        return window;
    }

    // A blur window with a NextButton and its story panels, the first shown.
    static T Blur<T>(string name, int panels, bool shown, SubGameController sub, StateController state) where T : Window, new()
    {
        T blur = Window<T>(name, null, shown, "NextButton");
        // dynamic lets the builder set storyPanels, gameController and stateController on whatever
        // T is, binding at run time; a T without one of them throws a RuntimeBinderException.
        dynamic wiring = blur;
        // Panels are children named Panel1 to PanelN and only Panel1 starts shown: for 3, Panel1
        // is shown, Panel2 and Panel3 hidden.
        wiring.storyPanels = Enumerable.Range(1, panels).Select(i => Obj("Panel" + i, blur.gameObject, i == 1)).ToArray();
        // Casting to dynamic makes the binder use sub's run-time type, so a field typed as the
        // scene's own controller accepts it; without the cast the static type SubGameController
        // would be used, and such a field would fail to bind.
        wiring.gameController = (dynamic)sub;
        wiring.stateController = state;
        return blur;
    }

    static GameObject Prefab(GameObject go)
    {
        // Removed from Engine.scene with its children, so Host's Facts never lists it; Instantiate
        // puts copies in the scene.
        go.KeepAsPrefab();
        return go;
    }

    static LevelLoader Loader()
    {
        LevelLoader loader = Add<LevelLoader>("LevelLoader");
        loader.gameObject.tag = "LevelLoader";
        loader.loadTransition = Add<Animator>("Crossfade", loader.gameObject);
        loader.sceneTransition = Add<Animator>("CircleWipe", loader.gameObject);
        return loader;
    }

    // The GameController with the camera Animator, the LevelLoader, the MenuWindow at gameWindows[0], and a BaseWindow.
    static GameController Game<TState, TSub>(bool baseWindow, out TState state, out TSub sub) where TState : StateController, new() where TSub : SubGameController, new()
    {
        state = Add<TState>("StateController");
        sub = Add<TSub>("SubGameController");
        sub.CurrentPage = 1;
        GameController game = Add<GameController>("GameController");
        game.subControllers = sub;
        game.stateConrtoller = state;
        game.levelLoader = Loader();
        game.animator = Add<Animator>("Camera");
        // gameWindows[0] is the MenuWindow, and every builder here that replaces the array keeps
        // it in slot 0.
        game.gameWindows = new Window[] { Window<MenuWindow>("MenuWindow", null, false, "MenuCloseButton", "MenuQuitButton") };
        // The BaseWindow is not stored on the GameController; only its gameController field is
        // wired. StartMenu asks for none.
        if (baseWindow) Window<BaseWindow>("BaseWindow", null, true, "StateProgressButton", "MenuButton").gameController = sub;
        return game;
    }

    static void StartMenu()
    {
        Game(false, out StartStateController state, out StartGameController sub);
        StartOptionsWindow options = Window<StartOptionsWindow>("StartOptionsWindow", null, true, "StartButton", "QuitButton", "CreditsButton", "OptionsButton");
        // The credits text starts hidden under the options window.
        options.windowText = new[] { Add<TextMeshProUGUI>("CreditsText", options.gameObject, false) };
        options.stateController = state;
        options.gameController = sub;
    }

    static void SceneOne()
    {
        GameController game = Game(true, out SceneOneStateController state, out SceneOneSubGameController sub);
        // Blur order is Expo, Story, End; only ExpoBlur starts shown, and EndBlur has four panels.
        game.blurWindows = new Window[]
        {
            Blur<BlurWindow>("ExpoBlur", 3, true, sub, state), Blur<BlurWindow>("StoryBlur", 3, false, sub, state), Blur<BlurWindow>("EndBlur", 4, false, sub, state)
        };
        GameChoiceWindow choice = Window<GameChoiceWindow>("GameChoiceWindow", null, false, "ZeldaButton", "MetroidButton", "TetrisButton", "MarioButton", "PunchOutButton");
        // Windows are made in the same game order as the choice buttons, so
        // choice.windowButtons[i] and choice.gameWindows[i] are for the same game.
        BrainStormWindow[] storms = new[] { "Zelda", "Metroid", "Tetris", "Mario", "PunchOut" }.Select(g => BrainStorm(g + "Window", state)).ToArray();
        choice.gameWindows = storms.Select(s => s.gameObject).ToArray();
        // The result: 0 MenuWindow, 1 CalendarWindow, 2 GameChoiceWindow, 3 to 7 the Zelda,
        // Metroid, Tetris, Mario and PunchOut windows.
        game.gameWindows = game.gameWindows.Concat(new Window[] { Add<StaticWindow>("CalendarWindow", null, false), choice }).Concat(storms).ToArray();
    }

    static BrainStormWindow BrainStorm(string name, StateController state)
    {
        // Built without Window<T> because its Back and Accept buttons sit under SelectingPhase, so
        // hiding that phase hides them too.
        BrainStormWindow storm = Add<BrainStormWindow>(name, null, false);
        storm.stateController = state;
        storm.selectingPhase = Obj("SelectingPhase", storm.gameObject);
        storm.acceptedPhase = Obj("AcceptedPhase", storm.gameObject, false);
        storm.windowButtons = Buttons(storm.selectingPhase, "BackButton", "AcceptButton");
        storm.windowText = new[] { Add<TextMeshProUGUI>("Title", storm.gameObject), Add<TextMeshProUGUI>("Description", storm.gameObject) };
        // Four images: Image1 and Image2 shown, Image3 and Image4 hidden.
        storm.windowImages = Enumerable.Range(1, 4).Select(i => Add<Image>("Image" + i, storm.gameObject, i <= 2)).ToArray();
        return storm;
    }

    // The laptop's shell holding the desktop: folders, recycle bin, Word and IceCat, the power window with log off.
    static T Desktop<T>(int folders, out StaticWindow shell, out GameObject iceCat, out StaticWindow power) where T : Window, new()
    {
        shell = Add<StaticWindow>("Shell", null, false);
        // The Canvas on the shell is the one every Draggable folder is given.
        Canvas canvas = shell.gameObject.AddComponent<Canvas>();
        T desktop = Add<T>("Desktop", shell.gameObject);
        dynamic wiring = desktop;
        wiring.draggables = Enumerable.Range(1, folders).Select(i =>
        {
            // Folders stack downward 20 units apart inside the desktop: Folder1 at y -20, Folder2
            // at -40, and so on.
            GameObject folder = Obj("Folder" + i, desktop.gameObject, true, 0f, -20f * i);
            folder.AddComponent<CanvasGroup>();
            Draggable draggable = folder.AddComponent<Draggable>();
            draggable.canvas = canvas;
            draggable.baseWindow = desktop as S2BaseWindow;
            return draggable;
        }).ToArray();
        // The recycle bin is both a Button and the Droppable; at (100, 0), dragging Folder1 onto
        // it gives Host a delta of (100, 20).
        GameObject bin = Obj("RecycleBin", desktop.gameObject, true, 100f, 0f);
        wiring.recycleBinButton = bin.AddComponent<Button>();
        Droppable droppable = bin.AddComponent<Droppable>();
        droppable.baseWindow = desktop as S2BaseWindow;
        wiring.droppable = droppable;
        wiring.wordShortCutButton = Add<Button>("WordShortCut", desktop.gameObject);
        wiring.iceCatShortCutButton = Add<Button>("IceCatShortCut", desktop.gameObject);
        wiring.wordApplicationWindow = Obj("WordWindow", desktop.gameObject, false);
        // Word, IceCat and, in scene 3, the molecule window each have a child named CloseButton,
        // so Host needs PARENT/NAME such as WordWindow/CloseButton when more than one is shown.
        wiring.wordCloseButton = Add<Button>("CloseButton", wiring.wordApplicationWindow);
        iceCat = Obj("IceCatWindow", desktop.gameObject, false);
        wiring.iceCatApplicationWindow = iceCat;
        wiring.iceCatCloseButton = Add<Button>("CloseButton", iceCat);
        wiring.systemPrefButton = Add<Button>("SystemPrefButton", desktop.gameObject);
        // The power window is handed out so SceneThree can list it among its game windows;
        // SceneTwo discards it.
        power = Add<StaticWindow>("PowerWindow", desktop.gameObject, false);
        wiring.powerWindow = power.gameObject;
        wiring.logOffButton = Add<Button>("LogOffButton", power.gameObject);
        return desktop;
    }

    // IceCat's home page: the input field whose focus starts the typewriter, and SubmitButton.
    static T HomePage<T>(GameObject iceCat, StateController state, SubGameController sub) where T : Window, new()
    {
        // HomePage is itself shown but lives under the hidden IceCat window, so Host only finds it
        // once IceCat is shown.
        T home = Window<T>("HomePage", iceCat, true, "SubmitButton");
        dynamic wiring = home;
        wiring.stateController = (dynamic)state;
        wiring.gameController = (dynamic)sub;
        // Host's type command focuses this field.
        wiring.homePageInputField = Add<InputField>("InputField", home.gameObject);
        wiring.typeWriterPanel = Obj("TypeWriterPanel", home.gameObject, false);
        wiring.displayText = Add<TextMeshProUGUI>("DisplayText", wiring.typeWriterPanel);
        return home;
    }

    static void SceneTwo()
    {
        GameController game = Game(true, out SceneTwoStateController state, out SceneTwoSubGameController sub);
        game.blurWindows = new Window[] { Blur<S2BlurWindow>("ExpoBlur", 3, true, sub, state) };
        // Eight folders; the desktop's stateController is set on the returned window, and the
        // power window is discarded.
        Desktop<S2BaseWindow>(8, out StaticWindow shell, out GameObject iceCat, out _).stateController = state;
        S2HomePageWindow home = HomePage<S2HomePageWindow>(iceCat, state, sub);
        S2SearchResultWindow results = Window<S2SearchResultWindow>("SearchResults", iceCat, false, "BackButton", "NextButton");
        results.gameController = sub;
        results.stateContoller = state;
        // Page1 is shown, Page2 hidden.
        results.pageWindows = new Window[] { Add<StaticWindow>("Page1", results.gameObject), Add<StaticWindow>("Page2", results.gameObject, false) };
        string[] engines = { "GameMaker", "RenPy", "RPGMaker", "Source", "Twine", "Unreal", "Unity" };
        // i / 4 puts the first four engines on Page1 and Twine, Unreal and Unity on Page2;
        // appended after the window's own buttons, this gives 0 BackButton, 1 NextButton, 2
        // GameMakerButton, up to 8 UnityButton.
        results.windowButtons = results.windowButtons.Concat(engines.Select((e, i) => Add<Button>(e + "Button", results.pageWindows[i / 4].gameObject))).ToArray();
        // Wiki windows follow the same engine order, so engine i is at windowButtons[i + 2] and
        // gameWikiWindows[i]; each holds a button of the same name, so Host needs a path such as
        // UnityWiki/CorrectSearchResultButton.
        results.gameWikiWindows = engines.Select(e =>
        {
            SearchWrongResultWindow wiki = Window<SearchWrongResultWindow>(e + "Wiki", results.gameObject, false, "CorrectSearchResultButton");
            wiki.stateController = state;
            wiki.gameController = sub;
            return (Window)wiki;
        }).ToArray();
        S2GameEngineWindow engine = Window<S2GameEngineWindow>("GameEngineWindow", iceCat, false, "BackButton", "AcceptLinkButton");
        engine.stateController = state;
        engine.gameController = sub;
        // Replaced wholesale: 0 MenuWindow, 1 Shell, 2 HomePage, 3 SearchResults, 4
        // GameEngineWindow.
        game.gameWindows = new Window[] { game.gameWindows[0], shell, home, results, engine };
    }

    static void SceneThree()
    {
        GameController game = Game(true, out S3StateController state, out S3SubGameController sub);
        sub.cloudWordle = Add<Animator>("CloudWordle");
        // HackingBlur has twelve panels and also holds the Matrix video, its RawImage, the drum
        // and bass audio, a text and HackButton.
        S3BlurWindow hacking = Blur<S3BlurWindow>("HackingBlur", 12, false, sub, state);
        hacking.matrixVideoPlayer = Add<VideoPlayer>("Matrix", hacking.gameObject);
        // The RawImage shares the Matrix object, so Host reports both its colour and the video's
        // play state.
        hacking.matrixRawImage = hacking.matrixVideoPlayer.gameObject.AddComponent<RawImage>();
        hacking.drumAndBass = Add<AudioSource>("DrumAndBass", hacking.gameObject);
        hacking.windowText = new[] { Add<TextMeshProUGUI>("HackingText", hacking.gameObject) };
        // HackButton's click is wired here in code, straight to StartHackingAnimation.
        Add<Button>("HackButton", hacking.gameObject).onClick.AddListener(hacking.StartHackingAnimation);
        S3BlurWindow breakBlur = Blur<S3BlurWindow>("BreakBlur", 15, false, sub, state);
        breakBlur.rainVideoPlayer = Add<VideoPlayer>("Rain", breakBlur.gameObject);
        // Order: 0 Expo, 1 Story, 2 Hacking, 3 Success, 4 End, 5 Break; only ExpoBlur starts
        // shown.
        game.blurWindows = new Window[]
        {
            Blur<S3BlurWindow>("ExpoBlur", 3, true, sub, state), Blur<S3BlurWindow>("StoryBlur", 3, false, sub, state), hacking,
            Blur<S3BlurWindow>("SuccessBlur", 3, false, sub, state), Blur<S3BlurWindow>("EndBlur", 11, false, sub, state), breakBlur
        };

        S3BaseWindow desktop = Desktop<S3BaseWindow>(6, out StaticWindow shell, out GameObject iceCat, out StaticWindow power);
        desktop.stateController = state;
        StaticWindow molecule = Add<StaticWindow>("MoleculeWindow", desktop.gameObject, false);
        desktop.moleculeApplicationWindow = molecule.gameObject;
        desktop.moleculeShortCutButton = Add<Button>("MoleculeShortCut", desktop.gameObject);
        // A third CloseButton, under MoleculeWindow.
        desktop.moleculeCloseButton = Add<Button>("CloseButton", molecule.gameObject);
        HomePage<S3HomePageWindow>(iceCat, state, sub);
        S3MoleculeEditorWindow editor = Window<S3MoleculeEditorWindow>("MoleculeEditor", molecule.gameObject, false, "LaptopButton", "DeskButton", "WhiteBoardButton", "PortraitsButton");
        // Read from MoleculeCode.txt beside the executable; File.ReadAllText throws if the file is
        // missing, and then scene 3 does not build.
        editor.codeTextAsset = new TextAsset(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "MoleculeCode.txt")));
        editor.moleculeDisplay = Add<TextMeshProUGUI>("MoleculeDisplay", editor.gameObject);
        editor.stateController = state;
        editor.gameController = sub;
        BreakWindow breakWindow = Window<BreakWindow>("BreakWindow", null, false, "BreakButton");
        breakWindow.stateController = state;
        breakWindow.gameController = sub;
        // 0 MenuWindow, 1 Shell, 2 UTubePage, 3 MoleculeEditor, 4 MoleculeWindow, 5 PowerWindow, 6
        // BreakWindow.
        game.gameWindows = new Window[] { game.gameWindows[0], shell, Add<StaticWindow>("UTubePage", iceCat, false), editor, molecule, power, breakWindow };
    }

    static void Hub()
    {
        Loader();
        // The hub has no GameController: just a LevelLoader and three parentless buttons, each
        // with a LoadMiniGame.
        foreach (string name in new[] { "ZeldaButton", "PunchOutButton", "SkipButton" }) Add<Button>(name).gameObject.AddComponent<LoadMiniGame>();
    }

    // A room with a spawn point at each of its other doors: (openingDirection, x, y).
    static GameObject Room(string name, params (int direction, float x, float y)[] doors)
    {
        // Each door becomes a child tagged SpawnPoint with a RoomSpawner and a Collider2D at its
        // offset; with no doors the room is a dead end.
        GameObject room = Obj(name);
        room.AddComponent<AddRoom>();
        foreach ((int direction, float x, float y) in doors)
        {
            GameObject point = Obj("SpawnPoint", room, true, x, y);
            point.tag = "SpawnPoint";
            point.AddComponent<RoomSpawner>().openingDirection = direction;
            point.AddComponent<Collider2D>();
        }
        return room;
    }

    static void Player(float y)
    {
        GameObject player = Obj("Player", null, true, 0f, y);
        player.tag = "Player";
        player.AddComponent<Rigidbody2D>();
        player.AddComponent<Collider2D>();
        player.AddComponent<Player>().speed = 5f;
    }

    static void Dungeon()
    {
        Loader();
        RoomTemplates templates = Add<RoomTemplates>("RoomTemplates");
        templates.gameObject.tag = "Rooms";
        templates.waitTime = 3f;
        // Each direction list holds a dead end and a room with one more door: BR's spawn point
        // sits at (10, 0) with openingDirection 3, the same pairing of number and offset as
        // EntryRoom uses.
        templates.bottomRooms = new[] { Prefab(Room("B")), Prefab(Room("BR", (3, 10f, 0f))) };
        templates.topRooms = new[] { Prefab(Room("T")), Prefab(Room("TL", (4, -10f, 0f))) };
        templates.leftRooms = new[] { Prefab(Room("L")), Prefab(Room("LT", (1, 0f, 10f))) };
        templates.rightRooms = new[] { Prefab(Room("R")), Prefab(Room("RB", (2, 0f, -10f))) };
        // The closed room has no AddRoom; Host still tracks its copies by name, since Instantiate
        // names them ClosedRoom(Clone).
        templates.closedRoom = Prefab(Obj("ClosedRoom"));
        GameObject boss = Obj("Boss");
        boss.tag = "Boss";
        boss.AddComponent<Collider2D>().radius = 1f;
        templates.boss = Prefab(boss);
        // The entry room is the one room placed in the scene, with all four spawn points 10 units
        // out.
        GameObject entry = Room("EntryRoom", (1, 0f, 10f), (2, 0f, -10f), (3, 10f, 0f), (4, -10f, 0f));
        // The Destroyer sits at the entry room's centre with its own Collider2D.
        Add<Destroyer>("Destroyer", entry).gameObject.AddComponent<Collider2D>();
        Player(0f);
    }

    static void LowerTheShields()
    {
        Loader();
        // The player at y -4 and the enemy at y 4 start 8 units apart, beyond the enemy's
        // stoppingDistance of 5.
        Player(-4f);
        Enemy enemy = Obj("Enemy", null, true, 0f, 4f).AddComponent<Enemy>();
        enemy.speed = 2f;
        enemy.stoppingDistance = 5f;
        enemy.nearDistance = 3f;
        enemy.retreatDistance = 3f;
        enemy.startTimeBtwShots = 1.5f;
        GameObject shot = Obj("Shot");
        shot.AddComponent<Shot>().speed = 8f;
        shot.AddComponent<Collider2D>().radius = 0.25f;
        // Shot is a template; copies come in as Shot(Clone), and Host tracks them by their Shot
        // component.
        enemy.shot = Prefab(shot);
        // Each life object is named and tagged alike, so Host tracks all three by the tag ending
        // in Life.
        foreach (string life in new[] { "FirstLife", "SecondLife", "ThirdLife" }) Obj(life).tag = life;
    }

    static void Final()
    {
        // Scene 7 reuses scene 2's controller types; its windows are just the menu, the base
        // window, ExpoBlur and a hidden Shell.
        GameController game = Game(true, out SceneTwoStateController state, out SceneTwoSubGameController sub);
        game.blurWindows = new Window[] { Blur<S2BlurWindow>("ExpoBlur", 3, true, sub, state) };
        game.gameWindows = new Window[] { game.gameWindows[0], Add<StaticWindow>("Shell", null, false) };
    }

    // The prototype room: TestGameController, StateManager on the laptop, and PlayerController's mouse ray.
    static void Prototype()
    {
        GameObject camera = Obj("Camera");
        camera.tag = "MainCamera";
        camera.transform.localPosition = new Vector3(0f, 0f, -10f);
        camera.AddComponent<Camera>();
        PlayerController pointer = camera.AddComponent<PlayerController>();
        pointer.rayLength = 100f;
        // 1 << 3 is 8, the mask for layer 3 alone, which is the Cube's layer; the Cube sits at (5,
        // 5) with a radius-1 collider.
        pointer.layermask = 1 << 3;
        GameObject cube = Obj("Cube", null, true, 5f, 5f);
        cube.layer = 3;
        cube.AddComponent<Collider>().radius = 1f;

        TestGameController test = Add<TestGameController>("TestGameController");
        test.animator = camera.AddComponent<Animator>();
        test.gameController = Obj("GameController");
        test.menuWindow = Obj("MenuWindow", null, false);
        test.returnToGameButton = Add<Button>("ReturnToGameButton", test.menuWindow);
        test.exitGameButton = Add<Button>("ExitGameButton", test.menuWindow);
        test.fadeQuitButton = Add<Button>("FadeQuitButton");
        test.whiteBoardStoryNext = Add<Button>("WhiteBoardStoryNext");
        test.exspositionWindow = Obj("ExspositionWindow");
        // Both the exposition and the brainstorming windows have hidden children named Page1 to
        // Page3, so Host needs PARENT/NAME for them.
        test.exsposition = Enumerable.Range(1, 3).Select(i => Obj("Page" + i, test.exspositionWindow, false)).ToArray();
        test.exspositionPageButton = Add<Button>("ExspositionPageButton", test.exspositionWindow);
        test.brainStormingWindow = Obj("BrainStormingWindow", null, false);
        test.brainStorming = Enumerable.Range(1, 3).Select(i => Obj("Page" + i, test.brainStormingWindow, false)).ToArray();
        test.brainStormingButton = Add<Button>("BrainStormingButton", test.brainStormingWindow);
        test.calendarWindow = Obj("CalendarWindow", null, false);
        test.allChoicesWindow = Obj("AllChoicesWindow", null, false);
        Button[] games = Buttons(test.allChoicesWindow, "ZeldaButton", "MetroidButton", "TetrisButton", "MarioButton", "PunchOutButton");
        (test.ZeldaButton, test.MetroidButton, test.TetrisButton, test.MarioButton, test.PunchOutButton) = (games[0], games[1], games[2], games[3], games[4]);
        GameObject[] windows = new[] { "Zelda", "Metroid", "Tetris", "Mario", "PunchOut" }.Select(g => Obj(g + "Window", null, false)).ToArray();
        (test.ZeldaWindow, test.MetriodWindow, test.TetrisWindow, test.MarioWindow, test.PunchOutWindow) = (windows[0], windows[1], windows[2], windows[3], windows[4]);
        // In each game window DescripText starts shown and AcceptText hidden.
        GameObject[] descriptions = windows.Select(w => Obj("DescripText", w)).ToArray();
        (test.ZeldaDescripText, test.MetroidDescripText, test.TetrisDescripText, test.MarioDescripText, test.PunchOutDescripText) = (descriptions[0], descriptions[1], descriptions[2], descriptions[3], descriptions[4]);
        GameObject[] accepts = windows.Select(w => Obj("AcceptText", w, false)).ToArray();
        (test.ZeldaAcceptText, test.MetroidAcceptText, test.TetrisAcceptText, test.MarioAcceptText, test.PunchOutAcceptText) = (accepts[0], accepts[1], accepts[2], accepts[3], accepts[4]);
        test.allChociesBackButton = Add<Button>("AllChoicesBackButton", null, false);
        test.acceptChoiceButton = Add<Button>("AcceptChoiceButton", null, false);

        test.computerWindow = Obj("ComputerWindow", null, false);
        StateManager manager = Add<StateManager>("StateManager");
        test.stateManager = manager;
        // The laptop's parts are children of the hidden ComputerWindow, so Host finds none of them
        // until it is shown.
        manager.applicationWindow = Obj("ApplicationWindow", test.computerWindow, false);
        manager.applicationCloseButton = Add<Button>("CloseButton", manager.applicationWindow);
        manager.applicationShortCut = Add<Button>("ApplicationShortCut", test.computerWindow);
        manager.applicationRecycleBin = Add<Button>("RecycleBin", test.computerWindow);
        manager.computerPower = Add<Button>("PowerButton", test.computerWindow);
        manager.powerWindow = Obj("PowerWindow", test.computerWindow, false);
        manager.logOff = Add<Button>("LogOffButton", manager.powerWindow);
        manager.draggables = new[] { Add<Draggable>("Folder", test.computerWindow) };
    }
}
