/*
 * Draws the in-game HUD with Unity's immediate-mode OnGUI: a pause button, a pause menu, the
 * end-of-run screen, and a horn sound triggered from outside. Control is shared through static
 * flags: gamemanager's gamepaused, gamefailed and gamefinished, plus this class's showUI, which
 * GameOver sets. Update handles the Escape key, scales the fonts to the screen and runs the horn's
 * state machine; OnGUI then draws whichever overlay those flags select. Pausing freezes time with
 * Time.timeScale = 0 and mutes the AudioListener, and every resume or scene-leaving path sets both
 * back to 1.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GUIManagerScript : MonoBehaviour
{
    public GUIStyle style;
    public GUIStyle scoreStyle;
    public GUIStyle coinStyle;
    public GUIStyle distanceStyle;
    public int bigCoins;
    public int coins;
    public int destroyVehicleTurbo;
    public int CoverDistance;
    public int destroyVehicleTrcuk;
    public int CollectNOS;
    public int destroyPoliceTruck;
    public int collectTruck;
    public int destroyPoliceTurbo;
    public int destroyVehiclesShield;
    public Texture turboOn;
    public Texture turboOff;
    public Texture backGround;
    public Texture pauseBackground;
    public Texture totalCoins;
    public Texture distanceBackTexture;
    public Texture goalBackTexture;
    public Texture AlsoDownload;
    public GUIStyle homeBtn;
    public GUIStyle restartBtn;
    public GUIStyle resumeBtn;
    public GUIStyle azadibus;
    public GUIStyle pkbus;
    public GUIStyle tractor;
    public GUIStyle Archer;
    public GUIStyle Army;
    public GUIStyle chrismis;
    public Sprite coinTexture;
    public static bool showUI;
    public GUIStyle pauseBtnTex;
    public GUIStyle HornTex;
    /// <summary>
    /// Gates the end-screen block in OnGUI so the coin total is saved and the interstitial is
    /// requested once per scene load; Start resets it.
    /// </summary>
    private bool flag = true;
    public static bool goalAchived;
    public static bool onetime;
    public Text CoinText;
    /// <summary>
    /// Set in Awake, so other scripts can reach GameOver and HORN through it; if several instances
    /// exist, the last one to wake wins.
    /// </summary>
    public static GUIManagerScript Instance;
    public AudioSource BusHorn;
    /// <summary>
    /// Horn state: 0 is idle, 1 is requested by HORN, and 2 is playing or cooling down until
    /// waitfor puts it back to 0.
    /// </summary>
    public int playaudio;
    public AudioScript AS;

    private void Awake()
    {
        Instance = this;
    }

    private void Start()
    {
        AdsManager.Instance.showBanner();
        AdsManagerFb.instance.HideRectangle();
        AdsManager.Instance.hideBanner1();
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        print("gamePlay and hide banners");
        // Static values survive scene reloads, so Start resets health and the goal flags at the
        // beginning of each run.
        HealthBar.Health = 100;
        flag = true;
        goalAchived = false;
        onetime = true;
        AS.enabled = true;
    }

    private void Update()
    {
        CoinText.text = powerUpsTrigger.coinsInc.ToString();
        // Font sizes follow screen height: on a 1080-pixel-high screen, 1080 × 0.035 = 37.8, which
        // truncates to 37.
        this.style.fontSize = (int)(Screen.height * 0.035f);
        this.scoreStyle.fontSize = (int)(Screen.height * 0.035f);
        this.coinStyle.fontSize = (int)(Screen.height * 0.035f);
        this.distanceStyle.fontSize = (int)(Screen.height * 0.0375f);
        // Escape toggles pause only while the run has not failed; the pause menu drawn in OnGUI
        // reacts to the same gamepaused flag.
        if (Input.GetKeyDown(KeyCode.Escape) && !gamemanager.gamefailed)
        {
            if (!gamemanager.gamepaused)
            {
                AudioListener.volume = 0f;
                Time.timeScale = 0f;
                AudioListener.volume = 0f;
                gamemanager.gamepaused = true;
                print("escape");
            }
            else
            {
                Time.timeScale = 1f;
                AS.enabled = true;
                AudioListener.volume = 1f;
                gamemanager.gamepaused = false;
                AdsManagerFb.instance.HideRectangle();
                AdsManager.Instance.hideBanner1();
            }
        }

        // HORN SOUND
        if (playaudio == 1)
        {
            // Moving to 2 before Play stops later frames from restarting the clip, and HORN
            // ignores requests until the state is 0 again.
            playaudio = 2;
            BusHorn.volume = 0.5f;
            BusHorn.Play();
            Debug.Log("s");
            StartCoroutine(waitfor());
        }
    }

    IEnumerator waitfor()
    {
        // WaitForSeconds runs on scaled time, so while timeScale is 0 during a pause this cooldown
        // stalls and the horn stays locked longer.
        yield return new WaitForSeconds(8.5f);
        playaudio = 0;


    }

    private void OnGUI()
    {
        // Pause Button
        if (!gamemanager.gamefailed && !gamemanager.gamefinished && !gamemanager.gamepaused)
        {
            // Both the y position and the size use Screen.width, so the button stays square: on a
            // 1920-wide screen it is 230 px square, at x 1632 and y 384.
            if (GUI.Button(new Rect(Screen.width * 0.85f, Screen.width * 0.2f, Screen.width * 0.12f, Screen.width * 0.12f), string.Empty, this.pauseBtnTex))
            {
                AudioListener.volume = 0f;
                Time.timeScale = 0f;
                gamemanager.gamepaused = true;
                AdsManager.Instance.showBanner1();
                AdsManager.Instance.ShowInterstitail();
                print("PauseBtn escape");
            }
            Rect screenRect = new Rect(Screen.width * 0.8f, Screen.height * 0.2f, Screen.width * 0.2f, Screen.width * 0.40f);
            GUI.BeginGroup(screenRect);
            GUI.EndGroup();
        }

        if (gamemanager.gamepaused)
        {
            // AS is switched off on every paused frame; only the resume paths turn it back on.
            AS.enabled = false;
            GUI.DrawTexture(new Rect(Screen.width * 0f, Screen.height * 0f, Screen.width * 1f, Screen.height * 1f), this.pauseBackground);
            if (GUI.Button(new Rect(Screen.width * 0.14f, Screen.height * 0.3f, Screen.width * 0.2f, Screen.width * 0.2f), string.Empty, this.resumeBtn))
            {
                Time.timeScale = 1f;
                AS.enabled = true;
                AudioListener.volume = 1f;
                gamemanager.gamepaused = false;
                AdsManager.Instance.hideBanner1();
                AdsManagerFb.instance.HideRectangle();
            }
            if (GUI.Button(new Rect(Screen.width * 0.42f, Screen.height * 0.3f, Screen.width * 0.2f, Screen.width * 0.2f), string.Empty, this.homeBtn))
            {
                // timeScale and volume are global, so they are restored before leaving; otherwise
                // the next scene would start frozen and silent.
                Time.timeScale = 1f;
                AudioListener.volume = 1f;
                Application.LoadLevel(0);
                AdsManager.Instance.hideBanner1();
                AdsManagerFb.instance.HideRectangle();
                AdsManager.Instance.hideBanner();
                AdsManagerFb.instance.HideBanner();
            }
            if (GUI.Button(new Rect(Screen.width * 0.67f, Screen.height * 0.3f, Screen.width * 0.2f, Screen.width * 0.2f), string.Empty, this.restartBtn))
            {
                Time.timeScale = 1f;
                AudioListener.volume = 1f;
                // Reloads the current scene, and Start then resets the per-run state.
                Application.LoadLevel(Application.loadedLevel);
            }
        }

        // UI when game is finished
        if (GUIManagerScript.showUI)
        {
            // OnGUI can run several times per frame, so without this gate the coins would be added
            // to the saved total again and again.
            if (flag)
            {
                flag = false;
                // Adds this run's coins to the saved total: a stored 120 plus 30 collected becomes
                // 150. A missing key reads as 0.
                PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + powerUpsTrigger.coinsInc);
                print("game is over");
                AudioListener.volume = 0f;
                AdsManager.Instance.ShowInterstitail();
                AdsManagerFb.instance.ShowRectangle();
            }
            // Update sets these styles back to the HUD sizes every frame, but Update runs before
            // OnGUI, so the larger end-screen sizes are the ones in use when this screen draws.
            this.coinStyle.fontSize = (int)(Screen.height * 0.045f);
            this.distanceStyle.fontSize = (int)(Screen.height * 0.045f);
            this.coinStyle.fontStyle = FontStyle.Normal;
            this.distanceStyle.fontStyle = FontStyle.Normal;
            AS.enabled = false;
            GUI.DrawTexture(new Rect(Screen.width * 0f, Screen.height * 0f, Screen.width * 1f, Screen.height * 1f), this.backGround);
            GUI.DrawTexture(new Rect(Screen.width * 0.1f, Screen.height * 0.37f, Screen.width * 0.35f, Screen.height * 0.07f), this.totalCoins);

            if (PlayerPrefs.GetInt("TwoWay") == 1)
            {
                GUI.Label(new Rect(Screen.width * 0.23f, Screen.height * 0.31f, Screen.width * 0.6f, Screen.height * 0.2f), " " + powerUpsTrigger.coinsInc + string.Empty, this.coinStyle);
            }
            else
            {
                GUI.Label(new Rect(Screen.width * 0.23f, Screen.height * 0.31f, Screen.width * 0.6f, Screen.height * 0.2f), " " + powerUpsTrigger.coinsInc, this.coinStyle);
            }

            if (GUI.Button(new Rect(Screen.width * 0.3f, Screen.height * 0.24f, Screen.width * 0.2f, Screen.width * 0.2f), string.Empty, this.homeBtn))
            {
                AudioListener.volume = 1f;
                Application.LoadLevel(0);
                AdsManager.Instance.hideBanner1();
                AdsManagerFb.instance.HideRectangle();
                AdsManager.Instance.hideBanner();
                AdsManagerFb.instance.HideBanner();
            }
            if (GUI.Button(new Rect(Screen.width * 0.58f, Screen.height * 0.24f, Screen.width * 0.2f, Screen.width * 0.2f), string.Empty, this.restartBtn))
            {
                AudioListener.volume = 1f;
                Application.LoadLevel(Application.loadedLevel);
                // Health is set back to 100 here as well as in Start after the reload.
                HealthBar.Health = 100;
            }
        }
    }

    void OnApplicationQuit()
    {
        // Schedules local notification id 1 when the app quits; OnApplicationPause schedules the
        // same one with the same arguments.
        LocalNotification.SendNotification(1, 7200L, "Turbo Speed Rush", "Turbo Speed Rush waiting for ur responce. Challenge your freinds", new Color32(255, 68, 68, 255), true, true, true, string.Empty, LocalNotification.NotificationExecuteMode.ExactAndAllowWhileIdle);
    }
    void OnApplicationPause(bool paused)
    {
        // Schedules only when the app goes into the background; regaining focus passes false and
        // does nothing.
        if (paused)
        {
            LocalNotification.SendNotification(1, 7200L, "Turbo Speed Rush", "Turbo Speed Rush waiting for ur responce. Challenge your freinds", new Color32(255, 68, 68, 255), true, true, true, string.Empty, LocalNotification.NotificationExecuteMode.ExactAndAllowWhileIdle);
        }
    }

    public void GameOver()
    {
        // Only sets the flag; OnGUI draws the end screen and saves the coins on its following
        // passes.
        GUIManagerScript.showUI = true;
    }

    public void HORN()
    {
        // A request counts only while the horn is idle, so pressing during playback or the
        // 8.5-second cooldown has no effect.
        if (playaudio == 0)
        {
            playaudio = 1;

        }
    }
}
