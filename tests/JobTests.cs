using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;
using Xunit;
using static Play;

// One short test a job of ../shared/SCENES.md.
public class JobTests
{
    [Fact]
    public void StartMenuCreditsStartAndQuit()
    {
        // Each Scene call reloads from scratch, so the quit check below starts from a fresh start
        // menu.
        Scene("0");
        Run("click CreditsButton");
        Assert.True(Shown("CreditsText"));
        // A second click on CreditsButton hides the credits again, and Start doesn't change the
        // build index straight away.
        Run("click CreditsButton", "click StartButton");
        Assert.False(Shown("CreditsText"));
        Assert.Equal(0, BuildIndex);
        // The scene load lands only after about a second, so the index changes from 0 to 1 after
        // the wait.
        Run("wait 1");
        Assert.Equal(1, BuildIndex);

        Scene("0");
        Run("click QuitButton");
        Assert.True(Host.quit);
    }

    [Fact]
    public void MenuWindowOpensClosesAndQuits()
    {
        Scene("0");
        Run("click OptionsButton");
        Assert.True(Shown("MenuWindow"));
        Run("click MenuCloseButton");
        Assert.False(Shown("MenuWindow"));

        Scene("1");
        Run("click MenuButton", "click MenuQuitButton");
        Assert.True(Host.quit);
    }

    [Fact]
    public void CameraAndShellKeys()
    {
        Scene("2");
        Animator camera = Object("Camera").GetComponent<Animator>();
        // Exactly one camera bool must be true at a time; Single throws if none or several are
        // set.
        string View() => camera.bools.Single(b => b.Value).Key;
        Run("key c");
        Assert.Equal("IsLookingAtWhiteBoard", View());
        Run("key i");
        Assert.Equal("IsLookingAtPortraits", View());
        // What "key i" does depends on the current view: from the whiteboard it shows the
        // portraits, and from the laptop it opens the shell.
        Run("key escape", "key c", "key c");
        Assert.Equal("IsLookingAtLaptop", View());
        Run("key i");
        Assert.True(Shown("Shell"));
        Run("key escape");
        Assert.False(Shown("Shell"));
        Run("key c");
        Assert.Equal("IsLookingAtWhiteBoard", View());
    }

    [Fact]
    public void SceneOnePlaysThroughToSceneTwo()
    {
        Scene("1");
        // Three Next clicks end the intro and move the state to 1.
        Run(Next(3));
        Assert.Equal(1, State);
        Run("click StateProgressButton");
        Run(Next(3));
        Assert.True(Shown("CalendarWindow"));
        // Picking Zelda and going back shows a choice can be undone before Mario is accepted.
        Run("click StateProgressButton", "click ZeldaButton", "click BackButton", "click MarioButton", "click AcceptButton");
        Assert.Equal(3, State);
        Assert.True(Shown("MarioWindow/AcceptedPhase"));
        // Each of states 4, 5 and 6 takes one progress click and two Next clicks.
        for (int state = 4; state <= 6; state++)
        {
            Run("click StateProgressButton", "click NextButton", "click NextButton");
            Assert.Equal(state, State);
        }
        Run("click StateProgressButton", "wait 1");
        Assert.Equal(2, BuildIndex);
    }

    [Fact]
    public void SceneTwoDesktop()
    {
        Scene("2");
        Run(Next(3));
        Run("key i", "click WordShortCut");
        Assert.True(Shown("WordWindow"));
        Run("click WordWindow/CloseButton", "click IceCatShortCut");
        Assert.False(Shown("WordWindow"));
        Assert.True(Shown("IceCatWindow"));
        Run("click IceCatWindow/CloseButton", "click SystemPrefButton");
        Assert.False(Shown("IceCatWindow"));
        Assert.True(Shown("PowerWindow"));
        Vector3 place = Object("Folder1").transform.position;
        // Two recycled folders leave 8 - 2 = 6 on the desktop, the only count at which log off
        // advances the state to 2.
        Run("drag Folder1 onto RecycleBin", "drag Folder2 onto RecycleBin");
        Assert.False(Shown("Folder1"));
        Run("click LogOffButton");
        Assert.Equal(2, State);
        Run("click RecycleBin");
        Assert.True(Shown("Folder1"));
        // A restored folder returns to its old height, not to the bin's.
        Assert.Equal(place.y, Object("Folder1").transform.position.y);
        Run("click SystemPrefButton");
        Assert.False(Shown("PowerWindow"));
    }

    [Fact]
    public void SceneTwoWebSearchLeadsToSceneThree()
    {
        Scene("2");
        Run(Next(3));
        Run("key i", "click IceCatShortCut", "type InputField", "wait 1");
        // The check runs only after the one-second wait that follows the typing.
        Assert.Equal("fre gane enginea\n", One<TextMeshProUGUI>().text);
        Run("click SubmitButton", "click NextButton", "click UnityButton", "click CorrectSearchResultButton");
        Assert.Equal(3, State);
        Assert.True(Shown("GameEngineWindow"));
        Run("click AcceptLinkButton", "wait 1");
        Assert.Equal(3, BuildIndex);
    }

    [Fact]
    public void SceneThreePlaysThroughToTheHub()
    {
        Scene("3");
        Run(Next(3));
        Run("key i", "click IceCatShortCut", "type InputField", "wait 1", "click SubmitButton");
        Assert.True(Shown("UTubePage"));
        Run(Next(3));
        // Playback starts about 1.6 seconds after the last click.
        Run("wait 1.6");
        Assert.True(One<VideoPlayer>().isPlaying);
        Assert.True(One<AudioSource>().isPlaying);
        Run(Next(10));
        Assert.False(One<VideoPlayer>().isPlaying);
        Run("click NextButton");
        Assert.Equal(Color.red, One<RawImage>().color);
        Run("click NextButton", "wait 1.6", "click MoleculeShortCut");
        Assert.False(Shown("IceCatWindow"));
        Run("click DeskButton");
        Assert.StartsWith("public class Molecule", Object("MoleculeDisplay").GetComponent<TextMeshProUGUI>().text);
        Assert.Equal(4, State);
        Run("click LaptopButton");
        Run(Next(3));
        Run("wait 1.6", "click LogOffButton", "click StateProgressButton");
        Assert.Equal(7, State);
        Run(Next(11));
        // Both triggers fire in this order, Start then End.
        Assert.Equal(new[] { "Start", "End" }, Object("CloudWordle").GetComponent<Animator>().triggers);
        Run("wait 1.6", "click BreakButton", "click NextButton");
        Assert.True(Object("Rain").GetComponent<VideoPlayer>().isPlaying);
        Run(Next(14));
        // The first wait ends the scene and the second covers the delayed load of build index 4.
        Run("wait 1.6", "wait 1");
        Assert.Equal(4, BuildIndex);
    }

    [Fact]
    public void SceneThreeDesktop()
    {
        Scene("3");
        Run(Next(3));
        Run("key i", "click MoleculeShortCut", "click WordShortCut");
        Assert.True(Shown("MoleculeWindow"));
        Assert.True(Shown("WordWindow"));
        Run("click MoleculeWindow/CloseButton", "click WordWindow/CloseButton", "click SystemPrefButton", "click LogOffButton");
        Assert.False(Shown("MoleculeWindow"));
        Assert.False(Shown("WordWindow"));
        Assert.Equal(2, State);
    }

    [Fact]
    public void HackingText()
    {
        Scene("3");
        Object("HackingBlur").SetActive(true);
        Run("click HackButton", "wait 0.1");
        Assert.Equal("taco\n", Object("HackingText").GetComponent<TextMeshProUGUI>().text);
    }

    [Theory]
    [InlineData("ZeldaButton", 5)]
    [InlineData("PunchOutButton", 6)]
    [InlineData("SkipButton", 7)]
    public void HubLoadsTheChosenGame(string button, int scene)
    {
        Scene("4");
        Run("click " + button, "wait 1");
        Assert.Equal(scene, BuildIndex);
    }

    [Fact]
    public void DungeonGrowsAndTheBossEndsIt()
    {
        Scene("5");
        Run("wait 3.1");
        Assert.True(One<RoomTemplates>().rooms.Count > 1);
        Vector3 boss = GameObject.FindGameObjectWithTag("Boss").transform.position;
        // The player moves 5 units per second, one axis at a time; a boss at x = 20 takes 20 / 5 =
        // 4 seconds.
        Run("move " + System.Math.Sign(boss.x) + " 0", "wait " + System.Math.Abs(boss.x) / 5f);
        // "move 0 0" stops the player, so it stays on the boss while the load completes.
        Run("move 0 " + System.Math.Sign(boss.y), "wait " + System.Math.Abs(boss.y) / 5f, "move 0 0", "wait 1");
        Assert.Equal(7, BuildIndex);
    }

    [Fact]
    public void LowerTheShieldsCostsLivesUntilSceneSeven()
    {
        Scene("6");
        // The first hit lands within 1.4 seconds, taking one life from 3 to 2 and removing the
        // FirstLife icon.
        Run("wait 1.4");
        Assert.Equal(2, One<Player>().lifePoints);
        Assert.Null(GameObject.FindGameObjectWithTag("FirstLife"));
        Run("wait 4.5");
        Assert.Null(GameObject.FindGameObjectWithTag("ThirdLife"));
        Run("wait 2");
        // The lives run out by about 1.4 + 4.5 = 5.9 seconds, and scene 7 loads 2 seconds later.
        Assert.Equal(7, BuildIndex);
    }

    [Fact]
    public void FinalSceneQuitsAtTheExposEnd()
    {
        Scene("7");
        Run(Next(2));
        Assert.False(Host.quit);
        // Only the third Next click quits; two aren't enough.
        Run(Next(1));
        Assert.True(Host.quit);
    }

    [Fact]
    public void PrototypeRoom()
    {
        Scene("test");
        StateManager manager = One<StateManager>();
        // Two clicks turn to page 2 and two more close the exposition, setting the state to 1.
        Run("click ExspositionPageButton", "click ExspositionPageButton");
        Assert.False(Shown("ExspositionWindow/Page1"));
        Assert.True(Shown("ExspositionWindow/Page2"));
        Run("click ExspositionPageButton", "click ExspositionPageButton");
        Assert.Equal(1, manager.currentState);
        Run("key m", "click WhiteBoardStoryNext");
        Assert.True(Shown("BrainStormingWindow"));
        Run("click BrainStormingButton", "click BrainStormingButton");
        Assert.False(Shown("BrainStormingWindow/Page1"));
        Assert.True(Shown("BrainStormingWindow/Page2"));
        Run("click BrainStormingButton", "click BrainStormingButton");
        Assert.True(Shown("CalendarWindow"));
        Run("click WhiteBoardStoryNext", "click ZeldaButton", "click AllChoicesBackButton", "click TetrisButton", "click AcceptChoiceButton");
        Assert.Equal(3, manager.currentState);
        Assert.True(Shown("TetrisWindow/AcceptText"));
        Run("key m", "click ReturnToGameButton");
        Assert.False(Shown("MenuWindow"));
        Run("key i");
        Assert.True(Object("Camera").GetComponent<Animator>().GetBool("IsLookingAtPortraits"));
        Run("key escape", "key m", "click ExitGameButton");
        Assert.True(Host.quit);
    }

    [Fact]
    public void PrototypeDesktopAndClick()
    {
        Scene("test");
        Run("key c", "key c", "key c", "key i", "click ApplicationShortCut");
        Assert.True(Shown("ApplicationWindow"));
        Run("click CloseButton", "click PowerButton", "click LogOffButton");
        Assert.False(Shown("ApplicationWindow"));
        Assert.Equal(1, One<StateManager>().currentState);
        // Nothing is under the pointer at 0,0, so no hit is logged; at 5,5 one is.
        Run("mouse 0 0");
        Assert.DoesNotContain("RaycastHit", Output);
        Run("mouse 5 5");
        Assert.Contains("RaycastHit", Output);
    }

    [Fact]
    public void WindowCastHelpers()
    {
        Scene("2");
        Window window = One<Window>();
        StateController state = One<StateController>();
        SubGameController sub = One<SubGameController>();
        Assert.IsType<SceneTwoStateController>(window.HandleStateControllerCast(state));
        Assert.Same(sub, window.HandleSubGameControllerCast(sub));
        Scene("1");
        // The window from scene 2 still casts scene 1's controller, so the result depends only on
        // the argument.
        Assert.IsType<SceneOneStateController>(window.HandleStateControllerCast(One<StateController>()));
    }
}
