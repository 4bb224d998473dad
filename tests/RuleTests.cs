using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

// The rules, branches and error paths that the jobs rest on.
public class RuleTests
{
    [Theory]
    [InlineData("Zelda")]
    [InlineData("PunchOut")]
    public void EndBlurChangesTheChosenGamesWindow(string game)
    {
        Scene("1");
        Run(Next(3));
        Run("click StateProgressButton");
        Run(Next(3));
        Run("click StateProgressButton", "click " + game + "Button", "click AcceptButton", "click StateProgressButton", "click NextButton", "click NextButton");
        Assert.False(Shown(game + "Window/Description"));
        // activeSelf checks the image's own flag, so the check holds even when a parent is hidden.
        Assert.False(Object(game + "Window/Image2").activeSelf);
        Assert.True(Shown(game + "Window/Image3"));
        Run("click StateProgressButton", "click NextButton");
        Assert.False(Object(game + "Window/Image3").activeSelf);
        Assert.True(Shown(game + "Window/Image4"));
        Assert.True(Shown(game + "Window/Title"));
    }

    /// <summary>
    /// The desktop starts with 8 folders; only 2 recycled leaves the 6 that advance the state, and
    /// 1 or 3 keep it at 1.
    /// </summary>
    [Theory]
    [InlineData(1, 1)]
    [InlineData(2, 2)]
    [InlineData(3, 1)]
    public void LogOffCountsOnlyAtSixFolders(int recycled, int state)
    {
        Scene("2");
        Run(Next(3));
        Run("key i", "click SystemPrefButton");
        for (int i = 1; i <= recycled; i++) Run("drag Folder" + i + " onto RecycleBin");
        Run("click LogOffButton");
        Assert.Equal(state, State);
    }

    [Fact]
    public void FolderDroppedOnNothingStaysOnTheDesktop()
    {
        Scene("2");
        Run(Next(3));
        Run("key i", "drag Folder3");
        Assert.True(Shown("Folder3"));
        // A drop on nothing puts the folder back at (5, -55) and leaves both dictionaries
        // unchanged.
        Assert.Equal(new Vector2(5f, -55f), ((RectTransform)Object("Folder3").transform).anchoredPosition);
        Assert.Equal(8, One<S2BaseWindow>().deskTopDictionary.Count);
        Assert.Empty(One<S2BaseWindow>().recycleBinDictionary);
    }

    [Fact]
    public void DisabledShortcutDoesNothing()
    {
        Scene("2");
        Run(Next(3));
        Run("key i", "click WordShortCut");
        // After the first click the shortcut stays off until the window's close button runs, even
        // if the window is hidden.
        Object("WordWindow").SetActive(false);
        Run("click WordShortCut");
        Assert.False(Shown("WordWindow"));
        Object("WordWindow").SetActive(true);
        Run("click WordWindow/CloseButton", "click WordShortCut");
        Assert.True(Shown("WordWindow"));
    }

    [Theory]
    [InlineData(8f, -1)]
    [InlineData(4f, 0)]
    [InlineData(2f, 1)]
    public void EnemyApproachesHoldsOrRetreats(float distance, int direction)
    {
        Scene("6");
        Transform enemy = One<Enemy>().transform;
        // The player stands at y = -4, so the enemy starts distance units above it: at 8 it moves
        // closer, at 4 it holds, at 2 it backs off.
        enemy.position = new Vector3(0f, -4f + distance, 0f);
        Run("wait 0.02");
        // Rounding to 3 places absorbs float noise, so an enemy that holds gives a sign of 0.
        Assert.Equal(direction, System.Math.Sign(System.Math.Round(enemy.position.y + 4f - distance, 3)));
    }

    [Theory]
    [InlineData("move 0 0", 2)]
    [InlineData("move 1 0", 3)]
    public void ShotHitsThePlayerOrEndsAtItsTarget(string move, int lives)
    {
        Scene("6");
        // Standing still takes a hit from 3 lives to 2; moving right dodges it, and the shot is
        // gone either way.
        Run(move, "wait 1.2");
        Assert.Equal(lives, One<Player>().lifePoints);
        Assert.Null(One<Shot>());
    }

    [Fact]
    public void SpawnPointsThatMeetCloseOffAndTheBossStandsInTheLastRoom()
    {
        Scene("5");
        GameObject point = Host.Named("SpawnPoint").First();
        UnityEngine.Object.Instantiate(point, new Vector3(100f, 100f, 0f), Quaternion.identity);
        // Two points at the same place in one step meet, so one closed room fills that spot and no
        // room is added there.
        UnityEngine.Object.Instantiate(point, new Vector3(100f, 100f, 0f), Quaternion.identity);
        UnityEngine.Object.Instantiate(point, new Vector3(200f, 200f, 0f), Quaternion.identity);
        Run("wait 0.2");
        // A point arriving after a room already stands at 200 gets no closed room and leaves the
        // existing room in the list.
        UnityEngine.Object.Instantiate(point, new Vector3(200f, 200f, 0f), Quaternion.identity);
        Run("wait 0.2");
        Assert.Equal(new[] { 1, 0 }, new[] { 100f, 200f }.Select(at => Engine.scene.Count(g => g.name == "ClosedRoom(Clone)" && g.transform.position.x == at)));
        Assert.Single(One<RoomTemplates>().rooms, r => r.transform.position.x == 200f);
        Assert.DoesNotContain(One<RoomTemplates>().rooms, r => r.transform.position.x == 100f);

        // After 0.4 + 2.3 = 2.7 seconds there is no boss yet; by 3.1 it stands in the last room of
        // the list.
        Run("wait 2.3");
        Assert.Null(GameObject.FindGameObjectWithTag("Boss"));
        Run("wait 0.4");
        Assert.Equal(One<RoomTemplates>().rooms.Last().transform.position, GameObject.FindGameObjectWithTag("Boss").transform.position);
    }

    [Theory]
    [InlineData("2", false)]
    [InlineData("7", true)]
    public void ExposEndQuitsAtBuildIndexSevenOnly(string scene, bool quits)
    {
        Scene(scene);
        Run(Next(3));
        Assert.Equal(1, State);
        Assert.Equal(quits, Host.quit);
    }

    [Fact]
    public void AddWindowListenerNamesAButtonTheWindowLacks()
    {
        Scene("0");
        bool clicked = false;
        StartOptionsWindow window = One<StartOptionsWindow>();
        // An unknown name only logs a message; the real button's listener below is what sets the
        // flag.
        window.AddWindowListener("NoSuchButton", () => clicked = true);
        Assert.Contains("No button by name: NoSuchButton", Output);
        window.AddWindowListener("CreditsButton", () => clicked = true);
        Run("click CreditsButton");
        Assert.True(clicked);
    }
}
