/*
 * Runs the in-level HUD and menus for a timed, wave-based round, drawn with immediate-mode OnGUI.
 * Awake and Start reset the PlayerPrefs score and wave counter, the static state flags and the
 * time scale. WaveReset(1) then sets the first wave's time limit, bird target and position. After
 * OnGUI finishes the five-second objective overlay and sets isStart, Update counts the time down
 * and moves to the next wave through WaveReset as CurrentScore crosses set thresholds. OnGUI draws
 * the HUD and the pause, level-complete and game-over menus, which reload scenes, show ads and,
 * after a fully watched rewarded video, call ReviveButton.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

public class GameGUI : MonoBehaviour
{
    public GUIStyle Pauselogo;

    Texture2D transparentBG;
    Texture2D pauseDB;
    Texture2D GameOverDB;
    Texture2D LevelCompleteDB;
    Texture2D texResume;
    Texture2D ButtonStand2,ButtonStand3;
    Texture2D texRestart;
    Texture2D texRevive;
    Texture2D texMainMenu;
    Texture2D next;
    Texture2D ScoreBG;

    Texture2D Objective;
    Texture2D TargetIcon;
    Texture2D ScoreIcon;
    Texture2D WavepointIcon;
    Texture2D ClockIcon;

    /// <summary>
    /// These public statics are read by OnGUI to draw the wave banners, and statics keep their
    /// values across scene reloads, so Start clears them.
    /// </summary>
    public static bool showNextWave;
    public static bool showHeadShoot;
    public static bool showFinalWave;

    public static string levelName = "";

    Texture2D texNextWave;
    Texture2D texFinalWave;
    Texture2D texGameOver;

    /// <summary>
    /// Bird is the count for the current wave and TotalBirds is the wave's target, shown as
    /// Bird/TotalBirds; WaveReset zeroes Bird and sets TotalBirds to 2 through 6 by wave.
    /// </summary>
    public static int Bird;
    public static int TotalBirds;

    /// <summary>
    /// These static state flags outlive a scene reload, so Start clears them on every level load.
    /// Update sets isGameOver, along with a time scale of 0, when the timer runs out.
    /// </summary>
    public static bool isPause;
    public static bool isGameOver;
    public static bool isLevelComplete;
    /// <summary>
    /// Stays false during the intro overlay; OnGUI sets it true once startTime is spent, and only
    /// then do the timer, the wave checks and the HUD run.
    /// </summary>
    bool isStart;

    GameObject wavePoint1,wavePoint2,wavePoint3,wavePoint4,wavePoint5;

    public GUISkin guiSkin;
    float temp;
    /// <summary>
    /// PauseStart holds Time.time when a pause begins, and PauseEnd adds up the total paused
    /// seconds across every pause.
    /// </summary>
    float PauseStart;
    float PauseEnd;

    public static int hitted;

    int total;

    /// <summary>
    /// While true, the game-over menu is hidden so the rewarded video can play; HandleShowResult
    /// clears it.
    /// </summary>
    bool revive;

    void ResetRevive(){
        revive = true;
    }

    /// <summary>
    /// Every level load starts at wave 1 with a score of zero in PlayerPrefs, before Start and
    /// WaveReset read those values. A Sound value other than enabled or muted leaves the listener
    /// unchanged here, and Start then pauses it.
    /// </summary>
    void Awake() {
        revive = false;
        //Player prefs
        PlayerPrefs.SetInt ("WavePoints", 1);
        PlayerPrefs.SetInt ("CurrentScore", 0);
        PlayerPrefs.Save ();
        if (PlayerPrefs.GetString ("Sound") == "enabled") {
            AudioListener.pause = false;
        }
        if (PlayerPrefs.GetString ("Sound") == "muted") {
            AudioListener.pause = true;
        }
    }

	void Start () {
        // Any Sound value other than enabled mutes audio.
        if (PlayerPrefs.GetString("Sound") == "enabled")
        {
            AudioListener.pause = false;
        }
        else
        {
            AudioListener.pause = true;
        }

        isPause = false;

        isGameOver = false;
        isLevelComplete = false;
        isStart = false;
        // Time scale is global and survives scene loads, so without this reset a restart after a
        // timed-out game over, which left it at 0, would stay frozen.
        Time.timeScale = 1;

        //GUI Skin
        guiSkin.customStyles[0].fontSize = GetFontSize(36);
        guiSkin.customStyles[0].normal.textColor = Color.white;

        //load textures
        ButtonStand2 = Resources.Load("Stand2") as Texture2D;
        ButtonStand3 = Resources.Load("Stand3") as Texture2D;

        // The same texture is used for the normal, hover and active states, so the pause button
        // shows no press feedback.
        Pauselogo.normal.background = Resources.Load("HUD/pause-08") as Texture2D;
        Pauselogo.hover.background=Resources.Load("HUD/pause-08") as Texture2D;
        Pauselogo.active.background=Resources.Load("HUD/pause-08") as Texture2D;

       
        pauseDB = Resources.Load("HUD/popup-08") as Texture2D;
        
        GameOverDB = Resources.Load("HUD/game_lose-08") as Texture2D;
        LevelCompleteDB = Resources.Load("HUD/level_compelet-08") as Texture2D;

        texResume = Resources.Load("HUD/resume_btn-08") as Texture2D;
        texRestart = Resources.Load("HUD/replay_btn-08") as Texture2D;
        texRevive = Resources.Load("HUD/re_btn-08") as Texture2D;
        texMainMenu = Resources.Load("HUD/menu_btn-08") as Texture2D;
        next = Resources.Load("HUD/next_btn-08") as Texture2D;
        ScoreBG = Resources.Load("BackBoard") as Texture2D;

        TargetIcon = Resources.Load("HUD/birds") as Texture2D;
        ClockIcon = Resources.Load("HUD/times") as Texture2D;
        ScoreIcon = Resources.Load("HUD/trohys") as Texture2D;
        WavepointIcon = Resources.Load("HUD/aims") as Texture2D;

        texNextWave = Resources.Load("HUD/NewWaves") as Texture2D;

        texFinalWave = Resources.Load("HUD/FinalWave") as Texture2D;

        //wave Points
        wavePoint1 = GameObject.Find("Wave1");
        wavePoint2 = GameObject.Find("Wave2");
        wavePoint3 = GameObject.Find("Wave3");
        wavePoint4 = GameObject.Find("Wave4");
        wavePoint5 = GameObject.Find("Wave5");

        //waves
        levelName = Application.loadedLevelName;


        //Wave Reset-1
        WaveReset(1);


        //gui values
        showNextWave = false;

        showHeadShoot = false;
        showFinalWave = false;
	}

    /// <summary>
    /// Clears game over and the other flags, restarts time and grants 60 seconds. isStart turns
    /// false here, but OnGUI sets it back on its next pass because startTime is already spent.
    /// </summary>
    public void ReviveButton()
    {
        isPause = false;
        isGameOver = false;
        isLevelComplete = false;
        Time.timeScale = 1;
        isStart = false;

        TotalTime = 60;
    }

    /// <summary>
    /// startTime is the intro overlay's remaining seconds. TotalTime is the round's remaining
    /// seconds, and WaveReset and ReviveButton replace it.
    /// </summary>
    float startTime = 5f;
    float TotalTime = 10f;

    float displayMinutes = 0f;
    float displaySeconds = 0f;

    /// <summary>
    /// Holds the whole seconds left, rounded up, so the clock shows 00:01 until time has fully run
    /// out.
    /// </summary>
    float roundedRestSeconds = 0f;

    void Update()
    {
        

        if (isStart)
        {
            //timer
            
            if(!isPause && !isGameOver && !isLevelComplete)
            {
                // The countdown only runs while play is active, so a pause freezes the clock
                // without touching the time scale.
                TotalTime -= Time.deltaTime;

                // For example, TotalTime 75.4 rounds up to 76; 0.3 rounds up to 1, so game over
                // comes only once TotalTime reaches 0 or below.
                roundedRestSeconds = Mathf.CeilToInt(TotalTime);

                if(roundedRestSeconds > 0f)
                {
                    // Modulo and division split the whole seconds: 76 gives 16 seconds and 1
                    // minute.
                    displaySeconds = Mathf.FloorToInt(roundedRestSeconds%60);
                    displayMinutes = Mathf.FloorToInt(roundedRestSeconds/ 60);
                }
                else if(roundedRestSeconds <= 0f && !isPause)
                {
                    isGameOver = true;
                    displaySeconds = 0f;
                    displayMinutes = 0f;

                    // Freezing the time scale stops scaled motion until a restart, a revive or the
                    // game-over menu button sets it back to 1.
                    Time.timeScale = 0;
                    isStart = false;
                }

            }

            
            
            // Escape toggles the pause. Entering a pause shows a Unity Ads interstitial if one is
            // ready, and otherwise calls Adds.instance.ShowAdmobInterstitialAd.
            if (Input.GetKeyUp(KeyCode.Escape) && !isGameOver)
            {
                isPause = !isPause;
                if (isPause)
                {
                    if (Advertisement.IsReady())
                    {
                        Advertisement.Show();
                    }
                    else
                    {
                        Adds.instance.ShowAdmobInterstitialAd();
                    }
                    PauseStart = Time.time;
                }
                if (!isPause)
                {
                    isPause = false;
                    // Adds this pause's length to the running total: paused at 10 s and resumed at
                    // 14 s, with 3 s already stored, gives 7.
                    PauseEnd = Time.time - PauseStart + PauseEnd;
                }
            }

            // Score thresholds advance the wave. Each test also requires the current WavePoints
            // value, and WaveReset increments it, so each step fires once. The else-if chain
            // advances at most one wave per frame, so a score of 25 at wave 1 reaches wave 3 on
            // the next frame.
            if (PlayerPrefs.GetInt("CurrentScore") > 5 && PlayerPrefs.GetInt("WavePoints") == 1)
            {
                WaveReset(2);
            }
            else if (PlayerPrefs.GetInt("CurrentScore") > 20 && PlayerPrefs.GetInt("WavePoints") == 2)
            {
                WaveReset(3);
            }
            else if (PlayerPrefs.GetInt("CurrentScore") > 40 && PlayerPrefs.GetInt("WavePoints") == 3)
            {
                WaveReset(4);
            }
            else if (PlayerPrefs.GetInt("CurrentScore") > 65 && PlayerPrefs.GetInt("WavePoints") == 4)
            {
                WaveReset(5);
            }

        }
    }

    /// <summary>
    /// Starts a wave: zeroes the bird count, shows only that wave's marker, sets its time limit and
    /// bird target, and moves this object to the wave's position, which depends on the level for
    /// waves 1 and 2. A wave number outside 1 to 5 leaves all markers hidden.
    /// </summary>
    void WaveReset(int wave)
    {
        Bird = 0;
        wavePoint1.SetActive(false);
        wavePoint2.SetActive(false);
        wavePoint3.SetActive(false);
        wavePoint4.SetActive(false);
        wavePoint5.SetActive(false);
        if (wave == 1)
        {
            TotalTime = 50;
            TotalBirds = 2;
            wavePoint1.SetActive(true);
            
            // Only wave 1 assigns Objective, the texture OnGUI shows during the intro; a level
            // name outside these four leaves it unset.
            if(levelName == "Duck")
            {
                print("duck");
                Objective = Resources.Load("HUD/DuckText") as Texture2D;
               transform.position = new Vector3(147, 33, 260);
            }
            else if(levelName == "Pigeon")
            {
                Objective = Resources.Load("HUD/PigonText") as Texture2D;
                transform.position = new Vector3(156, 22, 274);
                transform.eulerAngles = new Vector3(0, -10, 0);
            }
            else if(levelName == "Seagull")
            {
                Objective = Resources.Load("HUD/SeagullText") as Texture2D;
                transform.position = new Vector3(197, 21, 246);
                transform.eulerAngles = new Vector3(0, 50, 0);
            }
            else if (levelName == "Crow")
            {
                Objective = Resources.Load("HUD/CrowText") as Texture2D;
                transform.position = new Vector3(197, 21, 246);
                transform.eulerAngles = new Vector3(0, 50, 0);
            }

        }
        else if (wave == 2)
        {
            TotalTime = 60;
            TotalBirds = 3;
            wavePoint2.SetActive(true);

            if (levelName == "Duck")
            {
                transform.position = new Vector3(170, 26, 252);
            }
            else if (levelName == "Pigeon")
            {
                transform.position = new Vector3(165, 27, 268);
            }
            else if (levelName == "Seagull" || levelName == "Crow")
            {
                transform.position = new Vector3(152, 28, 242);
            }

        }
        else if (wave == 3)
        {
            TotalTime = 80;
            transform.position = new Vector3(167, 16.489f, 302);
            TotalBirds = 4;
            wavePoint3.SetActive(true);
        }
        else if (wave == 4)
        {
            TotalTime = 100;
            transform.position = new Vector3(177, 22.489f, 229);
            TotalBirds = 5;
            wavePoint4.SetActive(true);
        }
        else if (wave == 5)
        {
            TotalTime = 105;
            transform.position = new Vector3(174, 28, 243);
            TotalBirds = 6;
            wavePoint5.SetActive(true);
        }

        
        // Wave 1 is skipped because Awake already stored 1. Later waves raise the counter that
        // Update checks, for example from 1 to 2 when wave 2 starts.
        if(wave != 1)
        {
            PlayerPrefs.SetInt("WavePoints", PlayerPrefs.GetInt("WavePoints") + 1);
            PlayerPrefs.Save();
        }
        // Raises TotalCash to CurrentScore when the score is higher, so it holds the best score
        // seen at a wave start; TotalCash 30 with a score of 42 becomes 42.
        if (PlayerPrefs.GetInt("CurrentScore") > PlayerPrefs.GetInt("TotalCash"))
        {
            PlayerPrefs.SetInt("TotalCash", PlayerPrefs.GetInt("CurrentScore"));
        }
    }

    /// <summary>
    /// Only a fully watched rewarded video revives; whatever the result, revive is false again,
    /// so on skip or failure the game-over menu comes back.
    /// </summary>
    void HandleShowResult(ShowResult result)
    {
        revive = false;
        if (result == ShowResult.Finished)
        {
            Debug.Log("Video completed - Offer a reward to the player");
            ReviveButton();
            // Reward your user.
        }
        else if (result == ShowResult.Skipped)
        {
            Debug.LogWarning("Video was skipped - Do NOT reward the player");
        }
        else if (result == ShowResult.Failed)
        {
            Debug.LogError("Video failed to show");
        }
    }

    /// <summary>
    /// Plays the rewardedVideo placement; the result arrives in HandleShowResult.
    /// </summary>
    void ShowRewardedVideo()
    {
        ShowOptions options = new ShowOptions();
        options.resultCallback = HandleShowResult;
        Advertisement.Show("rewardedVideo", options);
    }

    /// <summary>
    /// OnGUI runs more than once per frame, so the intro countdown drains only in the repaint pass,
    /// once a frame, while the 5-second overlay shows.
    /// </summary>
    void OnGUI()
    {
        if (startTime > 0)
        {
            if (Event.current.type == EventType.Repaint)
            {
                startTime -= Time.deltaTime;
            }
            // Holding isStart false here keeps the timer, the wave checks and the HUD off while
            // the objective overlay shows, which lasts about five seconds after load.
            isStart = false;
            GUI.DrawTexture(new Rect(Screen.width * 0.26f, Screen.height * 0.3f, Screen.width * 0.4f, Screen.height * 0.4f), Objective);
        }
        else
        {
            isStart = true;
        }

        // Both banners share one rect, so if both flags are set the final-wave texture is drawn
        // over the next-wave one.
        if (showNextWave)
        {
            GUI.DrawTexture(new Rect(Screen.width * 0.4f, Screen.height * 0.05f, Screen.width * 0.2f, Screen.height * 0.1f), texNextWave);
        }
        if (showFinalWave)
        {
            GUI.DrawTexture(new Rect(Screen.width * 0.4f, Screen.height * 0.05f, Screen.width * 0.2f, Screen.height * 0.1f), texFinalWave);
        }
      
        if (isStart)
        {
            // The button's width and height are both taken from Screen.width so it stays square,
            // and it is hidden once the game is over.
            if (!isGameOver && GUI.Button(new Rect(Screen.width * 0.9f, Screen.height * 0.02f, Screen.width * 0.1f, Screen.width * 0.1f), string.Empty, Pauselogo))
            {
                isPause = true;
                PauseStart = Time.time;
            }


            if(!isPause && !isGameOver && !isLevelComplete)
            {
                GUI.DrawTexture(new Rect(Screen.width * 0.02f, Screen.height * 0.02f, Screen.width * 0.12f, Screen.height * 0.05f), TargetIcon);
                // Shows progress toward the wave target, for example 2/3.
                GUI.Label(new Rect(Screen.width * 0.08f, Screen.height * 0.023f, Screen.width * 0.05f, Screen.height * 0.06f), (Bird + "/" + TotalBirds), guiSkin.customStyles[0]);

                GUI.DrawTexture(new Rect(Screen.width * 0.02f, Screen.height * 0.08f, Screen.width * 0.12f, Screen.height * 0.05f), ScoreIcon);
                // Score and wave are read from PlayerPrefs on every GUI pass, so each new stored
                // value appears on the next pass.
                GUI.Label(new Rect(Screen.width * 0.08f, Screen.height * 0.083f, Screen.width * 0.05f, Screen.height * 0.06f), "" + PlayerPrefs.GetInt("CurrentScore"), guiSkin.customStyles[0]);

                GUI.DrawTexture(new Rect(Screen.width * 0.02f, Screen.height * 0.14f, Screen.width * 0.12f, Screen.height * 0.05f), WavepointIcon);
                GUI.Label(new Rect(Screen.width * 0.08f, Screen.height * 0.15f, Screen.width * 0.05f, Screen.height * 0.06f), "" + PlayerPrefs.GetInt("WavePoints"), guiSkin.customStyles[0]);

                GUI.DrawTexture(new Rect(Screen.width * 0.02f, Screen.height * 0.2f, Screen.width * 0.12f, Screen.height * 0.05f), ClockIcon);
                // Both values are zero-padded to two digits, so 1 minute 5 seconds shows 01:05.
                GUI.Label(new Rect(Screen.width * 0.065f, Screen.height * 0.208f, Screen.height * 0.05f, Screen.height * 0.06f), string.Format("{0:00}:{1:00}", displayMinutes, displaySeconds), guiSkin.customStyles[0]);
            }


            if (isPause )
            {
                GUI.DrawTexture(new Rect(Screen.width * 0.06f, Screen.height * 0.06f, Screen.width / 1.4f, Screen.height / 1.4f), pauseDB);

                // Resume adds the paused span to PauseEnd the same way the Escape path does.
                if (GUI.Button(new Rect(Screen.width * 0.21f, Screen.height * 0.45f, Screen.width * 0.2f, Screen.height * 0.2f), texResume, guiSkin.customStyles[0]))
                {
                    isPause = false;
                    PauseEnd = Time.time - PauseStart + PauseEnd;
                }
                if (GUI.Button(new Rect(Screen.width * 0.37f, Screen.height * 0.45f, Screen.width * 0.2f, Screen.height * 0.2f), texRestart, guiSkin.customStyles[0]))
                {
                    isPause = false;
                    Debug.Log("IS-Pause : " + isPause);
                    // The load call returns before the scene changes, so the ad request after it
                    // still runs; the reloaded scene's Start then resets all state.
                    Application.LoadLevel(Application.loadedLevel);
                    if (Advertisement.IsReady())
                    {
                        Advertisement.Show();
                    }
                    else
                    {
                        Adds.instance.ShowAdmobInterstitialAd();
                    }
                }
                if (GUI.Button(new Rect(Screen.width * 0.52f, Screen.height * 0.45f, Screen.width * 0.2f, Screen.height * 0.2f), texMainMenu, guiSkin.customStyles[0]))
                {
                    isPause = false;
                    // Build index 1 serves as the main menu scene here and in the other menus.
                    SceneManager.LoadScene(1);
                    if (Advertisement.IsReady())
                    {
                        Advertisement.Show();
                    }
                    else
                    {
                        Adds.instance.ShowAdmobInterstitialAd();
                    }
                }
            }



            if (isLevelComplete)
            {
                GUI.DrawTexture(new Rect(Screen.width * 0.08f, Screen.height * 0.06f, Screen.width / 1.2f, Screen.height / 1.2f), LevelCompleteDB);

                // Next follows Duck, Pigeon, Seagull, Crow; for Crow or any other level no scene
                // is loaded, though the flag is cleared and an ad is still shown.
                if (GUI.Button(new Rect(Screen.width * 0.23f, Screen.height * 0.45f, Screen.width * 0.2f, Screen.height * 0.2f), next, guiSkin.customStyles[0]))
                {
                    isLevelComplete = false;
                    if (levelName == "Duck")
                    {
                        Application.LoadLevel("Pigeon");
                    }
                    else if (levelName == "Pigeon")
                    {
                        Application.LoadLevel("Seagull");
                    }
                    else if (levelName == "Seagull")
                    {
                        Application.LoadLevel("Crow");
                    }
                    if (Advertisement.IsReady())
                    {
                        Advertisement.Show();
                    }
                    else
                    {
                        Adds.instance.ShowAdmobInterstitialAd();
                    }
                        
                }
                if (GUI.Button(new Rect(Screen.width * 0.425f, Screen.height * 0.45f, Screen.width * 0.2f, Screen.height * 0.2f), texRestart, guiSkin.customStyles[0]))
                {
                    isLevelComplete = false;
                    Application.LoadLevel(Application.loadedLevel);
                    if (Advertisement.IsReady())
                    {
                        Advertisement.Show();
                    }
                    else
                    {
                        Adds.instance.ShowAdmobInterstitialAd();
                    }
                }

                if (GUI.Button(new Rect(Screen.width * 0.62f, Screen.height * 0.45f, Screen.width * 0.2f, Screen.height * 0.2f), texMainMenu, guiSkin.customStyles[0]))
                {
                    isLevelComplete = false;
                    Application.LoadLevel(1);
                    if (Advertisement.IsReady())
                    {
                        Advertisement.Show();
                    }
                    else
                    {
                        Adds.instance.ShowAdmobInterstitialAd();
                    }
                }
            }


            // The game-over menu is hidden while revive is true so the rewarded video can play in
            // its place.
            if (isGameOver && !revive)
            {
                GUI.DrawTexture(new Rect(Screen.width * 0.08f, Screen.height * 0.06f, Screen.width / 1.2f, Screen.height / 1.2f), GameOverDB);

                if (GUI.Button(new Rect(Screen.width * 0.425f, Screen.height * 0.45f, Screen.width * 0.2f, Screen.height * 0.2f), texRestart, guiSkin.customStyles[0]))
                {
                    isGameOver = false;
                    Application.LoadLevel(Application.loadedLevel);
                    if (Advertisement.IsReady())
                    {
                        Advertisement.Show();
                    }
                    else
                    {
                        Adds.instance.ShowAdmobInterstitialAd();
                    }
                }

                if (GUI.Button(new Rect(Screen.width * 0.62f, Screen.height * 0.45f, Screen.width * 0.2f, Screen.height * 0.2f), texMainMenu, guiSkin.customStyles[0]))
                {
                    isGameOver = false;
                    // The time scale is restored before loading the menu because the timeout left
                    // it at 0 and it persists across scenes; the restart button relies on Start
                    // for this instead.
                    Time.timeScale = 1;
                    Application.LoadLevel(1);
                    if (Advertisement.IsReady())
                    {
                        Advertisement.Show();
                    }
                    else
                    {
                        Adds.instance.ShowAdmobInterstitialAd();
                    }
                }

                // Revive sets the flag first so the menu disappears on the next pass, then
                // requests the video; only a finished view calls ReviveButton.
                if (GUI.Button(new Rect(Screen.width * 0.23f, Screen.height * 0.45f, Screen.width * 0.2f, Screen.height * 0.2f), texRevive, guiSkin.customStyles[0]))
                {
                    revive = true;
                    ShowRewardedVideo();
                }
            }

        }
    }

    int GetFontSize(int Ratio)
    {
        // Integer division truncates the size: 1000 / 36 gives 27.
        return Mathf.Min(Screen.width, Screen.height) / Ratio;
    }
}
