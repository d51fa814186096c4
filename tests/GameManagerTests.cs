/*
 * Checks GameManager's startup, level loading, saved progress, fail-ad counting and the Escape
 * leave window. The constructor hooks SceneManager.sceneLoaded to record each loaded level name in
 * order and to create an object both named and tagged with it. Tests can then see which scenes
 * were loaded and whether an earlier scene's objects survived. StartManager runs four seconds, so
 * the startup load of Loading and then Menu is over before a test goes on.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class GameManagerTests : SceneTest
{
    readonly List<string> loaded = new List<string>();

    public GameManagerTests()
    {
        SceneManager.sceneLoaded = level =>
        {
            loaded.Add(level);
            new GameObject(level).tag = level;
        };
    }

    static GameManager StartManager()
    {
        GameObject go = new GameObject("GameManager");
        GameManager manager = go.AddComponent<GameManager>();
        manager.nowlev = ChaseScene.Child(go, "nowlevel");
        Run(4);
        return manager;
    }

    [Fact]
    public void StartWarnsOfUnsetAdIdsKeepsTheManagerAndLoadsMenuThroughTheLoadingScreen()
    {
        new GameObject("old scene");
        GameObject go = new GameObject("GameManager");
        GameManager manager = go.AddComponent<GameManager>();
        manager.admobAccountID = "pub-0000000000000000";
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        Run(2.5f);
        Console.SetOut(console);

        Assert.Equal(new[] { "Loading" }, loaded);
        Assert.Null(GameObject.Find("old scene"));
        // The split count minus one counts occurrences: exactly two warnings are expected, and
        // none for the Admob account, whose id is set.
        Assert.Equal(2, output.ToString().Split("Warning:").Length - 1);
        Assert.DoesNotContain("Admob account", output.ToString());
        Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
        Assert.Equal(1, manager.getLos());

        // The Menu load comes between 2.5 and 3.5 s after start; by then the Loading object is
        // gone, while the GameManager object and its Instance remain.
        Run(1);
        Assert.Equal(new[] { "Loading", "Menu" }, loaded);
        Assert.Null(GameObject.FindWithTag("Loading"));
        Assert.NotNull(GameObject.Find("Menu"));
        Assert.Same(go, GameObject.Find("GameManager"));
        Assert.Same(manager, GameManager.Instance);
    }

    [Fact]
    public void LoadLevelSetsNowlevelAndTheLevelEnablesItsCarAndCamera()
    {
        GameObject[] cars = new GameObject[5];
        Camera camera = null;
        SceneManager.sceneLoaded = level =>
        {
            if (level != "12") return;
            camera = new GameObject("AnimaCamera").AddComponent<Camera>();
            camera.enabled = false;
            for (int i = 0; i < 5; i++) cars[i] = ChaseScene.Make("car" + i);
            GameObject chooser = ChaseScene.Make("level", typeof(whichlevel));
            chooser.GetComponent<whichlevel>().CarObjects = cars;
            chooser.active = true;
        };
        GameManager manager = StartManager();
        Time.timeScale = 0;

        // Two calls in one frame: nowlevel's height shows that the first, 12, is the one kept, and
        // time is restored to 1 from the 0 set above.
        manager.loadLevel("12");
        manager.loadLevel("13");
        Assert.Equal(12, manager.nowlev.transform.position.y);
        Assert.Equal(1, Time.timeScale);
        Run(4);

        // Only the callback for "12" builds the cars, and of its five cars only the second ends up
        // active.
        Assert.Equal(new[] { false, true, false, false, false }, Array.ConvertAll(cars, car => car.active));
        Assert.True(camera.enabled);
    }

    [Fact]
    public void TheCarsObjectLeavesTheAnimaCameraOff()
    {
        Camera camera = new GameObject("AnimaCamera").AddComponent<Camera>();
        camera.enabled = false;
        new GameObject("nowlevel").transform.position = new Vector3(0, 21, 0);
        GameObject cars = ChaseScene.Make("cars", typeof(whichlevel));
        cars.active = true;

        // With the chooser named cars rather than level, the camera stays off even though nowlevel
        // is set.
        Assert.False(camera.enabled);
    }

    [Fact]
    public void UnlockedLevelsAreSavedAndReadBack()
    {
        GameManager manager = StartManager();
        manager.incLos();
        Assert.Equal(2, PlayerPrefs.GetInt("los"));

        // Zeroing the static count shows that loadSaveData reads 2 back from PlayerPrefs.
        GameManager.unlockedLevels = 0;
        manager.loadSaveData();
        Assert.Equal(2, manager.getLos());
    }

    [Fact]
    public void TheFailAdShowsEveryThirdFailAndNeverAtZero()
    {
        GameManager manager = new GameObject("GameManager").AddComponent<GameManager>();
        List<bool> shown = new List<bool> { manager.shouldDisplayFailAd() };
        for (int i = 0; i < 6; i++)
        {
            manager.incTotalFails();
            shown.Add(manager.shouldDisplayFailAd());
        }

        // Checked after 0 to 6 fails: the ad is due only at 3 and 6.
        Assert.Equal(new[] { false, false, false, true, false, false, true }, shown);
    }

    static GameManager ManagerWithLeaveScreen()
    {
        GameManager manager = StartManager();
        GameObject window = new GameObject("Leave");
        window.AddComponent<preCloseWindow>();
        manager.preCloseScreen = window.transform;
        return manager;
    }

    [Fact]
    public void EscapePutsUpTheLeaveWindowAndResumeRemovesIt()
    {
        GameManager manager = ManagerWithLeaveScreen();
        Input.keysDown.Add(KeyCode.Escape);
        Host.Frame(0.1f);
        // A second press a frame later; the window found by name must still be the one
        // preCloseWindow.Instance holds, and time is slowed to 0.0001 rather than stopped.
        Input.keysDown.Add(KeyCode.Escape);
        Host.Frame(0.1f);

        GameObject window = GameObject.Find("Leave(Clone)");
        Assert.Same(window, preCloseWindow.Instance.selfWindow);
        Assert.True(manager.isPreClose);
        Assert.Equal(.0001f, Time.timeScale);

        manager.preCloseResume();
        // The window is checked only after a frame has passed.
        Host.Frame(0.1f);
        Assert.Null(GameObject.Find("Leave(Clone)"));
        Assert.False(manager.isPreClose);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void EscapeWhileAlreadyPausedLeavesTimeStopped()
    {
        GameManager manager = ManagerWithLeaveScreen();
        Time.timeScale = 0;
        Input.keysDown.Add(KeyCode.Escape);
        Host.Frame(0.1f);
        // Pressed while time is already 0, toma is set and resuming keeps time at 0 instead of
        // restoring 1.
        Assert.True(manager.toma);

        manager.preCloseResume();
        Assert.Equal(0, Time.timeScale);
    }
}
