using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour
{
    public int test1;

    public static bool hideo = false;
    public int plos;
    public static bool[] levelFlags = new bool[20];
    public static int unlockedLevels;

    public GameObject nowlev;

    public string curLevel;
    public Transform preCloseScreen;
    public Transform loadingPrefab;
    public bool isPreClose = false;
    private bool isLoading = false;
    public static GameManager Instance;
    public bool interstitialPending = false;
    public static float timenow;
    public bool toma = false;
    public int totalFails;
    public int adPopFailsAmount = 3;
    public string admobAccountID = "xxxxxxxxxxxxxxxx";
    public string interstitialID = "ca-app-pub-xxxxxxxxxxxxxxxx/xxxxxxxxxx";
    public string bannerID = "ca-app-pub-xxxxxxxxxxxxxxxx/xxxxxxxxxx";

    /// <summary>
    /// Awake this instance.
    /// </summary>
    void Awake()
    {
        hideo = false;
        timenow = Time.timeScale;
        // Keeps this manager alive across scene loads.
        DontDestroyOnLoad(this);
        Instance = this;
    }

    /// <summary>
    /// Start this instance.
    /// </summary>
    private void Start()
    {
        //Some error checks for users
        if (admobAccountID == "xxxxxxxxxxxxxxxx" || admobAccountID == string.Empty)
        {
            Debug.LogWarning("Admob account ID has not been set!");
        }

        if (interstitialID == "ca-app-pub-xxxxxxxxxxxxxxxx/xxxxxxxxxx" || interstitialID == string.Empty)
        {
            Debug.LogWarning("Interstitial ID has not been set!");
        }

        if (bannerID == "ca-app-pub-xxxxxxxxxxxxxxxx/xxxxxxxxxx" || bannerID == string.Empty)
        {
            Debug.LogWarning("Banner ID has not been set!");
        }
        //Prevent the screen from sleeping
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        Instance.interstitialPending = true; //This will make it load the interstitial on the loading screen
        loadSaveData();
        loadLevel("Menu");
    }

    /// <summary>
    /// Update this instance.
    /// </summary>
    private void Update()
    {
        plos = unlockedLevels;

        //Exiting
        if (Input.GetKeyDown(KeyCode.Escape) && !isPreClose && !hideo)
        {
            isPreClose = true;
            AdMob_Manager.Instance.HideBanner(false);
            Instantiate(preCloseScreen);
            timenow = Time.timeScale;
            if (timenow != 0)
            {
                // Time is slowed almost to a stop rather than set to zero, and toma records that
                // the game was running so preCloseResume restores full speed.
                Time.timeScale = .0001f;
                toma = false;
            }
            else
            {
                // The game was already paused, so preCloseResume leaves the time scale alone
                // instead of resuming it.
                toma = true;
            }
        }
    }

    /// <summary>
    /// Loads the save data.
    /// </summary>
    public void loadSaveData()
    {
        if (PlayerPrefs.HasKey("los"))
        {
            unlockedLevels = PlayerPrefs.GetInt("los");
        }
        else
        {
            // With no save, the first level is unlocked.
            unlockedLevels = 1;
        }
    }

    /// <summary>
    /// Updates the save data.
    /// </summary>
    public void updateSaveData()
    {
        PlayerPrefs.SetInt("los", unlockedLevels);
    }

    /// <summary>
    /// Pre Close Resume preference from the menu
    /// </summary>
    public void preCloseResume()
    {
        Instance.isPreClose = false;
        Destroy(preCloseWindow.Instance.selfWindow);
        if (GameObject.Find("Level Select Camera"))
        {
            test1 = 1;
        }
        else
        {
            test1 = 0;
        }


        if (!toma)
        {
            Time.timeScale = 1;
        }
    }

    /// <summary>
    /// Loads the level asynchronously
    /// </summary>
    public void loadLevel(string level)
    {
        if (!isLoading)
        {
            isLoading = true;
            StartCoroutine(loadLevelRoutine(level));
            curLevel = level;
            if (curLevel != "Loading" & curLevel != "menu" & curLevel != "Menu")
            {
                // Any other level name must parse as an integer, which becomes nowlev's height, so
                // level "4" puts it at y = 4.
                nowlev.transform.position = new Vector3(0, int.Parse(curLevel), 0);
            }

            // Loading a level always resets the time scale, ending any pause.
            Time.timeScale = 1f;
        }
    }

    /// <summary>
    /// The coroutine that sets up the async level loading
    /// </summary>
    /// <returns>The level routine.</returns>
    /// <param name="level">Level.</param>
    private IEnumerator loadLevelRoutine(string level)
    {
        Application.LoadLevel("Loading");

        //Yield returning null means the code will resume on the next frame
        //This is required to wait until the level is loaded
        yield return null;


        //Wait until the level is loaded
        float loadingTime = 0;

        //Shows the interstitial on the loading screen
        if (interstitialPending)
        {
            // Waits up to three seconds for the interstitial, ending early once
            // interstitialPending is cleared.
            do
            {
                loadingTime += Time.deltaTime;
                yield return null;
            } while (loadingTime < 3f && interstitialPending);
        }


        // The level is added on top of the Loading scene, so the loading screen stays visible
        // until it finishes.
        AsyncOperation asyncOperation = Application.LoadLevelAdditiveAsync(level);

        do
        {
            loadingTime += Time.deltaTime;
            yield return null;
        } while (!asyncOperation.isDone);
        isLoading = false;

        // Removes the loading screen, which must carry the "Loading" tag.
        DestroyImmediate(GameObject.FindWithTag("Loading"));
    }

    /// <summary>
    /// Increments the number of unlocked levels.
    /// </summary>
    public void incLos()
    {
        unlockedLevels++;
        // Each unlock is written to PlayerPrefs immediately.
        updateSaveData();
    }

    /// <summary>
    /// Returns the number of unlocked levels.
    /// </summary>
    /// <returns>The unlocked levels.</returns>
    public int getLos()
    {
        return unlockedLevels;
    }
    public bool shouldDisplayFailAd()
    {
        // With adPopFailsAmount 3, this is true on fails 3, 6, 9 and so on, never at zero fails.
        // adPopFailsAmount must not be zero, because modulo by zero throws.
        if(totalFails % adPopFailsAmount == 0 && totalFails > 0)
        {
            return true;
        }

        return false;
    }
    public void incTotalFails()
    {
        totalFails++;
    }
}
