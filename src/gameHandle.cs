/*
 * Runs one mission scene of a 30-level game, choosing everything by the level number stored under
 * the PlayerPrefs key game103A_LEVEL. Start places the player, a target marker and the level's
 * enemies or pickups through SetLevel, clears the per-level counters, and starts music and banner
 * ads. Ten seconds of scaled time later, wait_MissionCanvas freezes time and shows that level's
 * briefing, and LetGo resumes play and loads the level's value into the static Timer. Each frame,
 * Update compares a static goal counter owned by another class with this level's target; on a
 * match, wait_LevelCompletedCanvas freezes play, shows the completion screen, starts an
 * interstitial ad and pays through job_price. NextLevelClick stores the next level number and
 * loads the LoadingBar scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Holds the scene references set in the inspector. All level data (positions, targets, rewards,
/// timer values) is written inline in the if-chains below, so adding a level means adding a branch
/// to SetLevel, Update, job_price, LetGo, and an entry to AllMissionText.
/// </summary>
public class gameHandle : MonoBehaviour
{
    /// <summary>
    /// The briefing canvas. Only wait_MissionCanvas enables it, and only LetGo disables it, so it
    /// stays up, with time frozen, until the player presses the start button.
    /// </summary>
    public Canvas MissionCanvas;
    /// <summary>
    /// Briefing texts indexed by level minus one. Level 1 enables element 0 and level 30 enables
    /// element 29, so the array needs thirty entries for every level to have a text. Elements are
    /// only ever enabled here, never disabled.
    /// </summary>
    public Text[] AllMissionText;

    /// <summary>
    /// Enabled by wait_LevelCompletedCanvas after time is frozen. Nothing in this class disables it
    /// again; leaving the screen goes through NextLevelClick, which loads another scene.
    /// </summary>
    public Canvas LevelCompletedCanvas;

    /// <summary>
    /// Switched on only by LetGo, so it appears once the briefing is dismissed.
    /// </summary>
    public GameObject PlayerArrow;

    /// <summary>
    /// Enabled by LetGo inside the per-level branches for levels 1 to 29; level 30 has no branch
    /// there, so this text stays in its scene state for that level.
    /// </summary>
    public Text TimerTXT;

    /// <summary>
    /// LetGo enables this for every level before its per-level branch runs. The extra enabling
    /// inside the level 1 to 6 branches repeats a state already set.
    /// </summary>
    public Text TimerCarTXT;

    /// <summary>
    /// The player root that SetLevel moves and turns for each level before the first frame.
    /// </summary>
    public GameObject mainPlayerPOS;

    /// <summary>
    /// Shows the amount job_price pays for the finished level, either coin_count read back from
    /// PlayerPrefs or a fixed figure.
    /// </summary>
    public Text lvl_c_Txt;

    /// <summary>
    /// Enemy slots that SetLevel moves, turns and activates per level. Indices 0 to 7 and 10 to 13
    /// are used, so levels such as 12, 19, 23, 24, 25, 27 and 29 need at least 14 entries. Slots a
    /// level does not touch keep whatever active state they have in the scene.
    /// </summary>
    public GameObject[] all_terrorists;

    /// <summary>
    /// Scene objects used only by certain levels; SetLevel positions or activates them, and LetGo
    /// activates some of them.
    /// </summary>
    [Header("Level Objects")]
    public GameObject lvl6_playercar;
    /// <summary>
    /// Activated only for level 6, whose goal in Update is PlayerCar.diamond_Count reaching 4.
    /// </summary>
    public GameObject lvl6_diamondObj;

    /// <summary>
    /// Activated only for level 10, whose goal is PlayerCar.diamond_Count reaching 7.
    /// </summary>
    public GameObject lvl10_diamondObj;

    /// <summary>
    /// Positioned by SetLevel for levels 14, 15 and 18. SetLevel activates it at once for 15 and
    /// 18, but for 14 it is only activated when LetGo runs.
    /// </summary>
    public GameObject lvl14_tankObj;
    /// <summary>
    /// Kept at exactly the same position and rotation as lvl14_tankObj in every level that uses it,
    /// and activated at the same moments.
    /// </summary>
    public GameObject lvl14_tankmeshPOS;

    /// <summary>
    /// SetLevel deactivates it for levels 15 and 18. Every other level leaves it as the scene has
    /// it.
    /// </summary>
    public GameObject lvl15_gate;
    /// <summary>
    /// Activated only by LetGo for level 15, so it appears after the briefing rather than at scene
    /// start.
    /// </summary>
    public GameObject lvl15_fnishLvl;

    /// <summary>
    /// Activated only for level 21, whose goal is PlayerCar.diamond_Count reaching 5.
    /// </summary>
    public GameObject lvl21_diamondObj;

    /// <summary>
    /// Activated by SetLevel for levels 24, 29 and 30.
    /// </summary>
    public GameObject lvl24_helicopter;

    /// <summary>
    /// Recomputed every frame in Update as the whole-second part, 0 to 59, of the time since the
    /// scene loaded. It is stored as a float but always holds an integer value.
    /// </summary>
    public float seconds;
    /// <summary>
    /// Whole minutes since the scene loaded, recomputed every frame. It has no upper bound, so it
    /// passes 99 if the scene runs long enough.
    /// </summary>
    public float minutes;
    /// <summary>
    /// Overwritten every frame in Update with the same "mm:ss" text as Time_LostTXT. Because scaled
    /// time stops when timeScale is 0, it keeps showing the moment play was frozen.
    /// </summary>
    public Text Time_tookTXT;

    /// <summary>
    /// Gets the identical string to Time_tookTXT every frame; the two differ only in where they sit
    /// in the UI.
    /// </summary>
    public Text Time_LostTXT;

    // Use this for initialization
    void Start()
    {
        // Started by name, so it could be stopped with StopCoroutine("wait_MissionCanvas"). Its
        // ten-second wait uses scaled time, so the briefing appears only after ten seconds of
        // unfrozen play.
        StartCoroutine("wait_MissionCanvas");
        // SetLevel stores 150000 in Timer.timer, and LetGo later replaces it with the level's own
        // value. Between scene start and the start button, Timer holds that large number.
        SetLevel();
        // The per-level counters are cleared on scene start. job_price pays Terrorist_Money plus
        // this level's base reward, so a fresh level starts from zero.
        PlayerPrefs.SetInt("Terrorist_Money", 0);
        // coin_count is the amount job_price shows and adds for most levels. Clearing it here
        // stops a previous level's payout from being shown or added again for a fixed-pay level.
        PlayerPrefs.SetInt("coin_count", 0);
        // car_count is the goal counter for level 18 and is also cleared by
        // wait_LevelCompletedCanvas. Clearing it at start keeps a count left from an earlier scene
        // from finishing level 18 at once.
        RPGbulletDestroy.car_count = 0;
        // GameObject.Find searches active objects by exact name and returns null when none
        // matches, so an active object named ForSound with a BGSound component must exist in the
        // scene, or the next line throws.
        GameObject ForSound = GameObject.Find("ForSound");
        // Two BGSound calls made in this order on the same component. What each plays or stops is
        // defined in BGSound.
        ForSound.GetComponent<BGSound>().StartBKStop();
        ForSound.GetComponent<BGSound>().PlayareaPlay1();
        // Runs the ad calls a tenth of a second after Start rather than inside it, so they happen
        // once the first frame is under way.
        StartCoroutine("ads");
    }
    /// <summary>
    /// Waits 0.1 seconds of scaled time. If timeScale were still 0 on entering the scene, neither
    /// this wait nor the ten-second briefing wait would finish; NextLevelClick and LetGo both set
    /// it back to 1 for that reason.
    /// </summary>
    IEnumerator ads()
    {
        yield return new WaitForSeconds(0.1f);
        // Requires an active object named Ads carrying GoogleMobileAdsDemoScript. Each call
        // fetches the component again rather than storing it once.
        GameObject ad = GameObject.Find("Ads");
        // Shows the banner named ShowBannerAds and hides the top one, so only one banner position
        // is visible during play. wait_Ads hides both when the level ends.
        ad.GetComponent<GoogleMobileAdsDemoScript>().ShowBannerAds();
        ad.GetComponent<GoogleMobileAdsDemoScript>().HideBannerTop();
    }

    // Update is called once per frame
    void Update()
    {
        // The time since this scene loaded stops while timeScale is 0. For example, 125.7 gives
        // minutes = 2 and seconds = 5, which shows as "02:05".
        minutes = (int)(Time.timeSinceLevelLoad / 60);
        // The modulo keeps only the part past the last full minute. For example, 61.9 seconds
        // gives 61.9 % 60 = 1.9, cast to 1, with minutes = 1, shown as "01:01".
        seconds = (int)(Time.timeSinceLevelLoad % 60);

        // Read every frame from PlayerPrefs. A missing key returns 0, which matches no branch
        // below, so no completion can start.
        int LL = PlayerPrefs.GetInt("game103A_LEVEL");
        // Each branch compares one static counter owned by another class with an exact target
        // using ==. A counter that steps past the target without landing on it (for example 1
        // straight to 3 when the target is 2) does not start completion.
        if (LL == 1)
        {
            // wait_LevelCompletedCanvas sets the goal counters back to 0 right away. This stops the
            // equality from holding on the next frame, so the sequence starts only once.
            if (terrorists_controller.terrorists_Counts == 2)
            {
                StartCoroutine("wait_LevelCompletedCanvas");
            }
        }
        else if (LL == 2)
        {
            // Level 2 activates all_terrorists slots 0, 1 and 4 in SetLevel; completion waits for
            // terrorists_controller.terrorists_Counts to equal 2.
            if (terrorists_controller.terrorists_Counts == 2)
            {
                StartCoroutine("wait_LevelCompletedCanvas");
            }
        }
        else if (LL == 3)
        {
            // Level 3 activates slots 0 to 3, and the target of 4 matches the number of enemies
            // placed.
            if (terrorists_controller.terrorists_Counts == 4)
            {
                StartCoroutine("wait_LevelCompletedCanvas");
            }
        }
        else if (LL == 4)
        {
            // Level 4 uses the same four-enemy layout as levels 8 and 11, each with a target of 4.
            if (terrorists_controller.terrorists_Counts == 4)
            {
                StartCoroutine("wait_LevelCompletedCanvas");
            }
        }
        else if (LL == 5)
        {
            // Level 5 activates slots 0 and 3 only, matching the target of 2.
            if (terrorists_controller.terrorists_Counts == 2)
            {
                StartCoroutine("wait_LevelCompletedCanvas");
            }
        }
        else if (LL == 6)
        {
            // Level 6 is a collection goal: it watches PlayerCar.diamond_Count instead of an enemy
            // counter, and wait_LevelCompletedCanvas clears that counter too.
            if (PlayerCar.diamond_Count == 4)
            {
                StartCoroutine("wait_LevelCompletedCanvas");
            }
        }
        else if (LL == 7)
        {
            // Level 7 activates six slots (0 to 5) but finishes when terrorists_Counts reaches 4.
            if (terrorists_controller.terrorists_Counts == 4)
            {
                StartCoroutine("wait_LevelCompletedCanvas");
            }
        }
        else if (LL == 8)
        {
            if (terrorists_controller.terrorists_Counts == 4)
            {
                StartCoroutine("wait_LevelCompletedCanvas");
            }
        }
        else if (LL == 9)
        {
            // Level 9 is the only level that reads terroristsFightControl.terrorists_Counts.
            // SetLevel activates slots 6 and 7 for it, matching the target of 2.
            if (terroristsFightControl.terrorists_Counts == 2)
            {
                StartCoroutine("wait_LevelCompletedCanvas");
            }
        }
        else if (LL == 10)
        {
            // Level 10 finishes at 7 on the same diamond counter as levels 6 and 21, each with its
            // own target.
            if (PlayerCar.diamond_Count == 7)
            {
                StartCoroutine("wait_LevelCompletedCanvas");
            }
        }
        else if (LL == 11)
        {
            if (terrorists_controller.terrorists_Counts == 4)
            {
                StartCoroutine("wait_LevelCompletedCanvas");
            }
        }
        else if (LL == 12)
        {
            // SetLevel activates eight slots for level 12 (0 to 3 and 10 to 13), matching the
            // target of 8.
            if (terrorists_controller.terrorists_Counts == 8)
            {
                StartCoroutine("wait_LevelCompletedCanvas");
            }
        }
        else if (LL == 13)
        {
            if (terrorists_controller.terrorists_Counts == 4)
            {
                StartCoroutine("wait_LevelCompletedCanvas");
            }
        }
        else if (LL == 14)
        {
            // Level 14 places two enemies plus the tank objects, and finishes when
            // terrorists_Counts reaches 2.
            if (terrorists_controller.terrorists_Counts == 2)
            {
                StartCoroutine("wait_LevelCompletedCanvas");
            }
        }
        else if (LL == 16)
        {
            // Level 16 shares the four-enemy layout of levels 3 and 13.
            if (terrorists_controller.terrorists_Counts == 4)
            {
                StartCoroutine("wait_LevelCompletedCanvas");
            }
        }
        else if (LL == 17)
        {
            // Level 17 activates slots 2 and 3, matching the target of 2.
            if (terrorists_controller.terrorists_Counts == 2)
            {
                StartCoroutine("wait_LevelCompletedCanvas");
            }
        }
        else if (LL == 18)
        {
            // Level 18 watches RPGbulletDestroy.car_count, which Start sets to 0, and finishes
            // when it reaches 2.
            if (RPGbulletDestroy.car_count == 2)
            {
                StartCoroutine("wait_LevelCompletedCanvas");
            }
        }
        else if (LL == 19)
        {
            // Level 19 reuses the eight-enemy layout of levels 12 and 25 from a different start
            // point.
            if (terrorists_controller.terrorists_Counts == 8)
            {
                StartCoroutine("wait_LevelCompletedCanvas");
            }
        }
        else if (LL == 20)
        {
            // Level 20 activates slots 0 to 2, matching the target of 3.
            if (terrorists_controller.terrorists_Counts == 3)
            {
                StartCoroutine("wait_LevelCompletedCanvas");
            }
        }
        else if (LL == 21)
        {
            // Level 21 finishes when PlayerCar.diamond_Count reaches 5, after collecting from
            // lvl21_diamondObj.
            if (PlayerCar.diamond_Count == 5)
            {
                StartCoroutine("wait_LevelCompletedCanvas");
            }
        }
        else if (LL == 22)
        {
            // Level 22 activates slots 0 to 2, matching the target of 3.
            if (terrorists_controller.terrorists_Counts == 3)
            {
                StartCoroutine("wait_LevelCompletedCanvas");
            }
        }
        else if (LL == 23)
        {
            // Level 23 places eight enemies (slots 0 to 3 and 10 to 13), matching the target of 8;
            // level 27 uses the same layout.
            if (terrorists_controller.terrorists_Counts == 8)
            {
                StartCoroutine("wait_LevelCompletedCanvas");
            }
        }
        else if (LL == 24)
        {
            // Level 24 activates slots 10 to 13 plus the helicopter and finishes at 4 on
            // terrorists_Counts.
            if (terrorists_controller.terrorists_Counts == 4)
            {
                StartCoroutine("wait_LevelCompletedCanvas");
            }
        }
        else if (LL == 25)
        {
            // Level 25 repeats level 12's start point and eight-enemy layout with the same target
            // of 8.
            if (terrorists_controller.terrorists_Counts == 8)
            {
                StartCoroutine("wait_LevelCompletedCanvas");
            }
        }
        else if (LL == 26)
        {
            // Level 26 repeats level 2's start point, marker and slots 0, 1 and 4, with a target
            // of 2.
            if (terrorists_controller.terrorists_Counts == 2)
            {
                StartCoroutine("wait_LevelCompletedCanvas");
            }
        }
        else if (LL == 27)
        {
            // Level 27 repeats level 23's setup and target of 8.
            if (terrorists_controller.terrorists_Counts == 8)
            {
                StartCoroutine("wait_LevelCompletedCanvas");
            }
        }
        else if (LL == 28)
        {
            // Level 28 uses level 7's six-enemy layout but finishes at 6 instead of 4.
            if (terrorists_controller.terrorists_Counts == 6)
            {
                StartCoroutine("wait_LevelCompletedCanvas");
            }
        }
        else if (LL == 29)
        {
            // Level 29 uses level 24's layout and helicopter with the same target of 4.
            if (terrorists_controller.terrorists_Counts == 4)
            {
                StartCoroutine("wait_LevelCompletedCanvas");
            }
        }   
        // The "00" format pads each number to at least two digits. For example, minutes 3 and
        // seconds 7 give "03:07", and minutes 120 gives "120:…" because padding never cuts digits.
        Time_tookTXT.text = minutes.ToString("00") + ":" + seconds.ToString("00");
        // Both texts show the same elapsed time. They are set after the goal check, so on the
        // completion frame they still show that frame's time.
        Time_LostTXT.text = minutes.ToString("00") + ":" + seconds.ToString("00");
    }




    /// <summary>
    /// This is the completion sequence. It resets the counters, waits 3 seconds, then freezes the
    /// game, plays the sound, shows the completion screen, shows ads and pays the reward.
    /// </summary>
    IEnumerator wait_LevelCompletedCanvas()
    {
        // These resets of every goal counter must come before the wait. Otherwise Update would
        // start another copy of this coroutine every frame during those 3 seconds.
        terrorists_controller.terrorists_Counts = 0;
        terroristsFightControl.terrorists_Counts = 0;
        PlayerCar.diamond_Count = 0;
        RPGbulletDestroy.car_count = 0;
        // Scaled seconds: play keeps running for three seconds after the goal is reached. If
        // timeScale were 0 at that moment, the wait would pause until time resumes.
        yield return new WaitForSeconds(3.0f);
        // Freezing also stops the scaled time that Update reads through timeSinceLevelLoad, so
        // both time texts keep showing the finish time while the completion screen is up.
        Time.timeScale = 0;
        GameObject ForSound = GameObject.Find("ForSound");
        // Looks up ForSound by name again, with the same requirement as in Start that it exists
        // and carries BGSound.
        ForSound.GetComponent<BGSound>().weldonePlay();
        // Shown only after the freeze, so the screen appears over a halted scene.
        LevelCompletedCanvas.enabled = true;
        // This is started after timeScale is set to 0, so its wait counts real time.
        StartCoroutine("wait_Ads");
        // Runs in the same frame as the canvas being shown, without waiting for the ad, so
        // lvl_c_Txt is filled before the interstitial appears half a second later.
        job_price();
    }

    /// <summary>
    /// Waits half a second of unscaled time, then shows the interstitial and hides both banners. It
    /// works during the freeze only because it uses WaitForSecondsRealtime.
    /// </summary>
    IEnumerator wait_Ads()
    {
        yield return new WaitForSecondsRealtime(0.5f);
        GameObject ad = GameObject.Find("Ads");
        ad.GetComponent<GoogleMobileAdsDemoScript>().ShowIntersialGoogle();
        ad.GetComponent<GoogleMobileAdsDemoScript>().HideBannerTop();
        ad.GetComponent<GoogleMobileAdsDemoScript>().HideBannerAds();
    }

    /// <summary>
    /// Pays the reward for the current level. For most levels, coin_count = Terrorist_Money + base,
    /// then Total_Money grows by coin_count. For example, at level 3 with Terrorist_Money 400,
    /// coin_count becomes 2500, the text shows "2500", and a Total_Money of 10000 becomes 12500.
    /// Missing keys read as 0.
    /// </summary>
    public void job_price()
    {
        // Read again rather than passed in, so the value paid always follows the stored level. A
        // level with no branch pays nothing and leaves lvl_c_Txt unchanged.
        int LL = PlayerPrefs.GetInt("game103A_LEVEL");

        if (LL == 1)
        {
            // The order matters: coin_count is written first and then read back for both the text
            // and the total, so the two always show the same sum.
            PlayerPrefs.SetInt("coin_count", PlayerPrefs.GetInt("Terrorist_Money") + 1500);
            lvl_c_Txt.text = "" + PlayerPrefs.GetInt("coin_count");
            PlayerPrefs.SetInt("Total_Money", PlayerPrefs.GetInt("Total_Money") + PlayerPrefs.GetInt("coin_count"));
        }
        else if (LL == 2)
        {
            PlayerPrefs.SetInt("coin_count", PlayerPrefs.GetInt("Terrorist_Money") + 2000);
            lvl_c_Txt.text = "" + PlayerPrefs.GetInt("coin_count");
            PlayerPrefs.SetInt("Total_Money", PlayerPrefs.GetInt("Total_Money") + PlayerPrefs.GetInt("coin_count"));
        }
        else if (LL == 3)
        {
            PlayerPrefs.SetInt("coin_count", PlayerPrefs.GetInt("Terrorist_Money") + 2100);
            lvl_c_Txt.text = "" + PlayerPrefs.GetInt("coin_count");
            PlayerPrefs.SetInt("Total_Money", PlayerPrefs.GetInt("Total_Money") + PlayerPrefs.GetInt("coin_count"));
        }
        else if (LL == 4)
        {
            // Fixed-pay levels such as 4 ignore Terrorist_Money and do not write coin_count; they
            // show and add one constant amount.
            lvl_c_Txt.text = "2400";
            PlayerPrefs.SetInt("Total_Money", PlayerPrefs.GetInt("Total_Money") + 2400);
        }
        else if (LL == 5)
        {
            PlayerPrefs.SetInt("coin_count", PlayerPrefs.GetInt("Terrorist_Money") + 2500);
            lvl_c_Txt.text = "" + PlayerPrefs.GetInt("coin_count");
            PlayerPrefs.SetInt("Total_Money", PlayerPrefs.GetInt("Total_Money") + PlayerPrefs.GetInt("coin_count"));
        }
        else if (LL == 6)
        {
            PlayerPrefs.SetInt("coin_count", PlayerPrefs.GetInt("Terrorist_Money") + 2600);
            lvl_c_Txt.text = "" + PlayerPrefs.GetInt("coin_count");
            PlayerPrefs.SetInt("Total_Money", PlayerPrefs.GetInt("Total_Money") + PlayerPrefs.GetInt("coin_count"));
        }
        else if (LL == 7)
        {
            PlayerPrefs.SetInt("coin_count", PlayerPrefs.GetInt("Terrorist_Money") + 2700);
            lvl_c_Txt.text = "" + PlayerPrefs.GetInt("coin_count");
            PlayerPrefs.SetInt("Total_Money", PlayerPrefs.GetInt("Total_Money") + PlayerPrefs.GetInt("coin_count"));
        }
        else if (LL == 8)
        {
            PlayerPrefs.SetInt("coin_count", PlayerPrefs.GetInt("Terrorist_Money") + 3000);
            lvl_c_Txt.text = "" + PlayerPrefs.GetInt("coin_count");
            PlayerPrefs.SetInt("Total_Money", PlayerPrefs.GetInt("Total_Money") + PlayerPrefs.GetInt("coin_count"));
        }
        else if (LL == 9)
        {
            PlayerPrefs.SetInt("coin_count", PlayerPrefs.GetInt("Terrorist_Money") + 3000);
            lvl_c_Txt.text = "" + PlayerPrefs.GetInt("coin_count");
            PlayerPrefs.SetInt("Total_Money", PlayerPrefs.GetInt("Total_Money") + PlayerPrefs.GetInt("coin_count"));
        }
        else if (LL == 10)
        {
            PlayerPrefs.SetInt("coin_count", PlayerPrefs.GetInt("Terrorist_Money") + 3500);
            lvl_c_Txt.text = "" + PlayerPrefs.GetInt("coin_count");
            PlayerPrefs.SetInt("Total_Money", PlayerPrefs.GetInt("Total_Money") + PlayerPrefs.GetInt("coin_count"));
        }
        else if (LL == 11)
        {
            // Level 11 is fixed at 3200 regardless of Terrorist_Money, while its neighbours 10 and
            // 12 both pay 3500 plus Terrorist_Money.
            lvl_c_Txt.text = "3200";
            PlayerPrefs.SetInt("Total_Money", PlayerPrefs.GetInt("Total_Money") + 3200);
        }
        else if (LL == 12)
        {
            PlayerPrefs.SetInt("coin_count", PlayerPrefs.GetInt("Terrorist_Money") + 3500);
            lvl_c_Txt.text = "" + PlayerPrefs.GetInt("coin_count");
            PlayerPrefs.SetInt("Total_Money", PlayerPrefs.GetInt("Total_Money") + PlayerPrefs.GetInt("coin_count"));
        }
        else if (LL == 13)
        {
            PlayerPrefs.SetInt("coin_count", PlayerPrefs.GetInt("Terrorist_Money") + 3700);
            lvl_c_Txt.text = "" + PlayerPrefs.GetInt("coin_count");
            PlayerPrefs.SetInt("Total_Money", PlayerPrefs.GetInt("Total_Money") + PlayerPrefs.GetInt("coin_count"));
        }
        else if (LL == 14)
        {
            PlayerPrefs.SetInt("coin_count", PlayerPrefs.GetInt("Terrorist_Money") + 3900);
            lvl_c_Txt.text = "" + PlayerPrefs.GetInt("coin_count");
            PlayerPrefs.SetInt("Total_Money", PlayerPrefs.GetInt("Total_Money") + PlayerPrefs.GetInt("coin_count"));
        }
        else if (LL == 15)
        {
            PlayerPrefs.SetInt("coin_count", PlayerPrefs.GetInt("Terrorist_Money") + 4000);
            lvl_c_Txt.text = "" + PlayerPrefs.GetInt("coin_count");
            PlayerPrefs.SetInt("Total_Money", PlayerPrefs.GetInt("Total_Money") + PlayerPrefs.GetInt("coin_count"));
        }
        else if (LL == 16)
        {
            PlayerPrefs.SetInt("coin_count", PlayerPrefs.GetInt("Terrorist_Money") + 4000);
            lvl_c_Txt.text = "" + PlayerPrefs.GetInt("coin_count");
            PlayerPrefs.SetInt("Total_Money", PlayerPrefs.GetInt("Total_Money") + PlayerPrefs.GetInt("coin_count"));
        }
        else if (LL == 17)
        {
            // Level 17 pays a flat 4000, the same base as levels 15 and 16 but without the
            // Terrorist_Money part.
            lvl_c_Txt.text = "4000";
            PlayerPrefs.SetInt("Total_Money", PlayerPrefs.GetInt("Total_Money") + 4000);
        }
        else if (LL == 18)
        {
            PlayerPrefs.SetInt("coin_count", PlayerPrefs.GetInt("Terrorist_Money") + 4500);
            lvl_c_Txt.text = "" + PlayerPrefs.GetInt("coin_count");
            PlayerPrefs.SetInt("Total_Money", PlayerPrefs.GetInt("Total_Money") + PlayerPrefs.GetInt("coin_count"));
        }
        else if (LL == 19)
        {
            PlayerPrefs.SetInt("coin_count", PlayerPrefs.GetInt("Terrorist_Money") + 4600);
            lvl_c_Txt.text = "" + PlayerPrefs.GetInt("coin_count");
            PlayerPrefs.SetInt("Total_Money", PlayerPrefs.GetInt("Total_Money") + PlayerPrefs.GetInt("coin_count"));
        }
        else if (LL == 20)
        {
            PlayerPrefs.SetInt("coin_count", PlayerPrefs.GetInt("Terrorist_Money") + 4750);
            lvl_c_Txt.text = "" + PlayerPrefs.GetInt("coin_count");
            PlayerPrefs.SetInt("Total_Money", PlayerPrefs.GetInt("Total_Money") + PlayerPrefs.GetInt("coin_count"));
        }
        else if (LL == 21)
        {
            // Levels 21, 22 and 23 each pay a flat 4800 through identical branches.
            lvl_c_Txt.text = "4800";
            PlayerPrefs.SetInt("Total_Money", PlayerPrefs.GetInt("Total_Money") + 4800);
        }
        else if (LL == 22)
        {
            lvl_c_Txt.text = "4800";
            PlayerPrefs.SetInt("Total_Money", PlayerPrefs.GetInt("Total_Money") + 4800);
        }
        else if (LL == 23)
        {
            lvl_c_Txt.text = "4800";
            PlayerPrefs.SetInt("Total_Money", PlayerPrefs.GetInt("Total_Money") + 4800);
        }
        else if (LL == 24)
        {
            // Levels 24, 25 and 29 pay 5000 plus Terrorist_Money.
            PlayerPrefs.SetInt("coin_count", PlayerPrefs.GetInt("Terrorist_Money") + 5000);
            lvl_c_Txt.text = "" + PlayerPrefs.GetInt("coin_count");
            PlayerPrefs.SetInt("Total_Money", PlayerPrefs.GetInt("Total_Money") + PlayerPrefs.GetInt("coin_count"));
        }
        else if (LL == 25)
        {
            PlayerPrefs.SetInt("coin_count", PlayerPrefs.GetInt("Terrorist_Money") + 5000);
            lvl_c_Txt.text = "" + PlayerPrefs.GetInt("coin_count");
            PlayerPrefs.SetInt("Total_Money", PlayerPrefs.GetInt("Total_Money") + PlayerPrefs.GetInt("coin_count"));
        }
        else if (LL == 26)
        {
            // Levels 26, 27 and 28 pay a flat 4800 like levels 21 to 23.
            lvl_c_Txt.text = "4800";
            PlayerPrefs.SetInt("Total_Money", PlayerPrefs.GetInt("Total_Money") + 4800);
        }
        else if (LL == 27)
        {
            lvl_c_Txt.text = "4800";
            PlayerPrefs.SetInt("Total_Money", PlayerPrefs.GetInt("Total_Money") + 4800);
        }
        else if (LL == 28)
        {
            lvl_c_Txt.text = "4800";
            PlayerPrefs.SetInt("Total_Money", PlayerPrefs.GetInt("Total_Money") + 4800);
        }
        else if (LL == 29)
        {
            PlayerPrefs.SetInt("coin_count", PlayerPrefs.GetInt("Terrorist_Money") + 5000);
            lvl_c_Txt.text = "" + PlayerPrefs.GetInt("coin_count");
            PlayerPrefs.SetInt("Total_Money", PlayerPrefs.GetInt("Total_Money") + PlayerPrefs.GetInt("coin_count"));
        }
        else if (LL == 30)
        {
            // Update never starts completion for level 30, but job_price is public, so this branch
            // runs whenever something else calls it while level 30 is stored.
            PlayerPrefs.SetInt("coin_count", PlayerPrefs.GetInt("Terrorist_Money") + 5000);
            lvl_c_Txt.text = "" + PlayerPrefs.GetInt("coin_count");
            PlayerPrefs.SetInt("Total_Money", PlayerPrefs.GetInt("Total_Money") + PlayerPrefs.GetInt("coin_count"));
        }    
    }
    /// <summary>
    /// Shows the briefing after ten seconds of scaled play, then waits for LetGo. Level n enables
    /// AllMissionText[n - 1]. A stored level outside 1 to 30 still freezes time and shows the
    /// canvas, but with no text enabled.
    /// </summary>
    IEnumerator wait_MissionCanvas()
    {
        yield return new WaitForSeconds(10.0f);
        // Time is frozen before the canvas appears. Only LetGo or NextLevelClick set timeScale
        // back to 1 in this class.
        Time.timeScale = 0;
        MissionCanvas.enabled = true;
        // Read after the ten-second wait rather than at Start, although the stored value does not
        // change in between within this class.
        int CurentLevel = PlayerPrefs.GetInt("game103A_LEVEL");


        // These are separate ifs rather than an else-if chain; since CurentLevel does not change,
        // at most one matches.
        if (CurentLevel == 1)
        {
            AllMissionText[0].enabled = true;
        }
        if (CurentLevel == 2)
        {
            AllMissionText[1].enabled = true;
        }
        if (CurentLevel == 3)
        {
            AllMissionText[2].enabled = true;
        }
        if (CurentLevel == 4)
        {
            AllMissionText[3].enabled = true;
        }
        if (CurentLevel == 5)
        {
            AllMissionText[4].enabled = true;
        }
        if (CurentLevel == 6)
        {
            AllMissionText[5].enabled = true;
        }
        if (CurentLevel == 7)
        {
            AllMissionText[6].enabled = true;
        }
        if (CurentLevel == 8)
        {
            AllMissionText[7].enabled = true;
        }
        if (CurentLevel == 9)
        {
            AllMissionText[8].enabled = true;
        }
        if (CurentLevel == 10)
        {
            AllMissionText[9].enabled = true;
        }
        if (CurentLevel == 11)
        {
            AllMissionText[10].enabled = true;
        }
        if (CurentLevel == 12)
        {
            AllMissionText[11].enabled = true;
        }
        if (CurentLevel == 13)
        {
            AllMissionText[12].enabled = true;
        }
        if (CurentLevel == 14)
        {
            AllMissionText[13].enabled = true;
        }
        if (CurentLevel == 15)
        {
            AllMissionText[14].enabled = true;
        }
        if (CurentLevel == 16)
        {
            AllMissionText[15].enabled = true;
        }
        if (CurentLevel == 17)
        {
            AllMissionText[16].enabled = true;
        }
        if (CurentLevel == 18)
        {
            AllMissionText[17].enabled = true;
        }
        if (CurentLevel == 19)
        {
            AllMissionText[18].enabled = true;
        }
        if (CurentLevel == 20)
        {
            AllMissionText[19].enabled = true;
        }
        if (CurentLevel == 21)
        {
            AllMissionText[20].enabled = true;
        }
        if (CurentLevel == 22)
        {
            AllMissionText[21].enabled = true;
        }
        if (CurentLevel == 23)
        {
            AllMissionText[22].enabled = true;
        }
        if (CurentLevel == 24)
        {
            AllMissionText[23].enabled = true;
        }
        if (CurentLevel == 25)
        {
            AllMissionText[24].enabled = true;
        }
        if (CurentLevel == 26)
        {
            AllMissionText[25].enabled = true;
        }
        if (CurentLevel == 27)
        {
            AllMissionText[26].enabled = true;
        }
        if (CurentLevel == 28)
        {
            AllMissionText[27].enabled = true;
        }
        if (CurentLevel == 29)
        {
            AllMissionText[28].enabled = true;
        }
        if (CurentLevel == 30)
        {
            AllMissionText[29].enabled = true;
        }
      

    }



    /// <summary>
    /// Button handler for the completion screen. It unfreezes time first because timeScale carries
    /// over into the next scene, where the ads coroutine and the briefing wait both depend on
    /// scaled time.
    /// </summary>
    public void NextLevelClick()
    {
        Time.timeScale = 1;
        int ll = PlayerPrefs.GetInt("game103A_LEVEL");
        // The two tests together mean ll < 30. At 29 the stored level becomes 30; at 30 or above,
        // only the unfreeze happens and the completion screen stays up.
        if (ll != 30 && ll<30)
        {
            // Saved before the load so the LoadingBar scene and the next mission scene read the
            // new number. Application.LoadLevel loads a scene by name and is the older form of
            // SceneManager.LoadScene.
            PlayerPrefs.SetInt("game103A_LEVEL", ll + 1);
            Application.LoadLevel("LoadingBar");
        }
    }

    //let's Go Button

    public void LetGo()
    {

        // Start-button handler for the briefing. It undoes wait_MissionCanvas's freeze and hides
        // its canvas.
        Time.timeScale = 1;
        MissionCanvas.enabled = false;
        PlayerArrow.SetActive(true);
        // Plays the button sound through BGSound on the ForSound object.
        ButtonClick();
        TimerCarTXT.enabled = true;
        // Read again here to choose the level's Timer value and the objects that only appear after
        // the briefing.
        int CurentLevel = PlayerPrefs.GetInt("game103A_LEVEL");

        // Each level branch shows TimerTXT, stores the level's value in the static Timer.timer in
        // place of the 150000 set by SetLevel, and clears Timer.TimesUpCount.
        if (CurentLevel == 1)
        {
            TimerTXT.enabled = true;
            TimerCarTXT.enabled = true;
            Timer.timer = 150;
            Timer.TimesUpCount = 0;
        }

        // Level 2 gets 200, the same as levels 6, 7, 10, 12 and 15; the values used range from 60
        // (levels 20 to 23 and 27) to 200.
        if (CurentLevel == 2)
        {
            TimerTXT.enabled = true;
            TimerCarTXT.enabled = true;
            Timer.timer = 200;
            Timer.TimesUpCount = 0;
        }

        if (CurentLevel == 3)
        {
            TimerTXT.enabled = true;
            TimerCarTXT.enabled = true;
            Timer.timer = 150;
            Timer.TimesUpCount = 0;
        }
        if (CurentLevel == 4)
        {
            TimerTXT.enabled = true;
            TimerCarTXT.enabled = true;
            Timer.timer = 150;
            Timer.TimesUpCount = 0;
        }
        if (CurentLevel == 5)
        {
            TimerTXT.enabled = true;
            TimerCarTXT.enabled = true;
            Timer.timer = 120;
            Timer.TimesUpCount = 0;
        }
        if (CurentLevel == 6)
        {
            TimerTXT.enabled = true;
            TimerCarTXT.enabled = true;
            Timer.timer = 200;
            Timer.TimesUpCount = 0;
        }
        // From level 7 on, the branches no longer repeat TimerCarTXT; it is already enabled above
        // for every level.
        if (CurentLevel == 7)
        {
            TimerTXT.enabled = true;
            Timer.timer = 200;
            Timer.TimesUpCount = 0;
        }
        if (CurentLevel == 8)
        {
            TimerTXT.enabled = true;
            Timer.timer = 150;
            Timer.TimesUpCount = 0;
        }
        if (CurentLevel == 9)
        {
            TimerTXT.enabled = true;
            Timer.timer = 150;
            Timer.TimesUpCount = 0;
        }
        if (CurentLevel == 10)
        {
            TimerTXT.enabled = true;
            Timer.timer = 200;
            Timer.TimesUpCount = 0;
        }
        if (CurentLevel == 11)
        {
            TimerTXT.enabled = true;
            Timer.timer = 100;
            Timer.TimesUpCount = 0;
        }
        if (CurentLevel == 12)
        {
            TimerTXT.enabled = true;
            Timer.timer = 200;
            Timer.TimesUpCount = 0;
        }
        if (CurentLevel == 13)
        {
            TimerTXT.enabled = true;
            Timer.timer = 80;
            Timer.TimesUpCount = 0;
        }
        if (CurentLevel == 14)
        {
            TimerTXT.enabled = true;
            Timer.timer = 150;
            Timer.TimesUpCount = 0;
            // Unlike levels 15 and 18, where SetLevel activates the tank at scene start, level
            // 14's tank and its companion object appear only once the briefing is dismissed.
            lvl14_tankObj.SetActive(true);
            lvl14_tankmeshPOS.SetActive(true);
        }
        if (CurentLevel == 15)
        {
            TimerTXT.enabled = true;
            Timer.timer = 200;
            Timer.TimesUpCount = 0;
            // The only object LetGo activates for level 15. SetLevel has already activated the
            // tank and removed the gate for this level.
            lvl15_fnishLvl.SetActive(true);
        }
        if (CurentLevel == 16)
        {
            TimerTXT.enabled = true;
            Timer.timer = 150;
            Timer.TimesUpCount = 0;
        }
        if (CurentLevel == 17)
        {
            TimerTXT.enabled = true;
            Timer.timer = 80;
            Timer.TimesUpCount = 0;
        }
        if (CurentLevel == 18)
        {
            TimerTXT.enabled = true;
            Timer.timer = 150;
            Timer.TimesUpCount = 0;
        }
        if (CurentLevel == 19)
        {
            TimerTXT.enabled = true;
            Timer.timer = 180;
            Timer.TimesUpCount = 0;
        }
        if (CurentLevel == 20)
        {
            TimerTXT.enabled = true;
            Timer.timer = 60;
            Timer.TimesUpCount = 0;
        }
        if (CurentLevel == 21)
        {
            TimerTXT.enabled = true;
            Timer.timer = 60;
            Timer.TimesUpCount = 0;
        }
        if (CurentLevel == 22)
        {
            TimerTXT.enabled = true;
            Timer.timer = 60;
            Timer.TimesUpCount = 0;
        }
        if (CurentLevel == 23)
        {
            TimerTXT.enabled = true;
            Timer.timer = 60;
            Timer.TimesUpCount = 0;
        }
        if (CurentLevel == 24)
        {
            TimerTXT.enabled = true;
            Timer.timer = 100;
            Timer.TimesUpCount = 0;
        }
        if (CurentLevel == 25)
        {
            TimerTXT.enabled = true;
            Timer.timer = 80;
            Timer.TimesUpCount = 0;
        }
        if (CurentLevel == 26)
        {
            TimerTXT.enabled = true;
            Timer.timer = 80;
            Timer.TimesUpCount = 0;
        }
        if (CurentLevel == 27)
        {
            TimerTXT.enabled = true;
            Timer.timer = 60;
            Timer.TimesUpCount = 0;
        }
        if (CurentLevel == 28)
        {
            TimerTXT.enabled = true;
            Timer.timer = 150;
            Timer.TimesUpCount = 0;
        }
        // Level 29's branch is the last. For level 30, LetGo only unfreezes, hides the briefing,
        // shows the arrow and TimerCarTXT, and leaves Timer.timer at the value SetLevel stored.
        if (CurentLevel == 29)
        {
            TimerTXT.enabled = true;
            Timer.timer = 120;
            Timer.TimesUpCount = 0;
        }
    }



    /// <summary>
    /// Places the scene for the stored level before the first frame. Each branch moves and turns
    /// the player, usually instantiates the lookAtArrowPOS prefab at the level's target point, and
    /// moves, turns and activates that level's enemy slots or special objects. Separate ifs are
    /// used, so only the stored level's branch runs.
    /// </summary>
    void SetLevel()
    {
        // Written for every level, including levels with no branch. It stays in Timer until LetGo
        // replaces it with the level's own value.
        Timer.timer = 150000;
        int CurentLevel = PlayerPrefs.GetInt("game103A_LEVEL");

        if (CurentLevel == 1)
        {
            mainPlayerPOS.transform.position = new Vector3(23.89f, -0.031f, 6.59f);
            mainPlayerPOS.transform.rotation = Quaternion.Euler(0f, 90f, 0);

            // Resources.Load finds the prefab by name under a Resources folder and returns null
            // when none exists, in which case Instantiate throws. Using as GameObject gives null
            // if the loaded asset is not a GameObject.
            GameObject POS = Instantiate(Resources.Load("lookAtArrowPOS"), new Vector3(137.25f, -0.031f, 16.52f), Quaternion.Euler(0f, 0f, 0f)) as GameObject;
            // Instantiate names the copy "lookAtArrowPOS(Clone)", so this Replace renames it to
            // "LocationPOs". Every level's marker therefore ends up with the same fixed name.
            POS.name = POS.name.Replace("lookAtArrowPOS(Clone)", "LocationPOs");


            // The marker and the first enemy share this point, so the marker sits on the target
            // group.
            all_terrorists[0].transform.position = new Vector3(137.25f, -0.031f, 16.52f);
            all_terrorists[0].transform.rotation = Quaternion.Euler(0f, 90f, 0);
            all_terrorists[0].SetActive(true);


            // Level 1 activates only slots 0 and 1, matching its Update target of 2.
            all_terrorists[1].transform.position = new Vector3(141.71f, -0.031f, 17.86f);
            all_terrorists[1].transform.rotation = Quaternion.Euler(0f, 34.3f, 0);
            all_terrorists[1].SetActive(true);
        }


        if (CurentLevel == 2)
        {
            // Level 2 starts at the same point and heading as levels 9 and 26.
            mainPlayerPOS.transform.position = new Vector3(107.98f, -0.031f, 42.40f);
            mainPlayerPOS.transform.rotation = Quaternion.Euler(0f, 90f, 0);

            //let's go
            GameObject POS = Instantiate(Resources.Load("lookAtArrowPOS"), new Vector3(160.17f, -0.031f, 6.93f), Quaternion.Euler(0f, 0f, 0f)) as GameObject;
            POS.name = POS.name.Replace("lookAtArrowPOS(Clone)", "LocationPOs");

            //all_terrorists
            all_terrorists[0].transform.position = new Vector3(158.05f, -0.031f, 6.2f);
            all_terrorists[0].transform.rotation = Quaternion.Euler(0f, -67.2f, 0);
            all_terrorists[0].SetActive(true);


            all_terrorists[1].transform.position = new Vector3(162.51f, -0.031f, 7.5f);
            all_terrorists[1].transform.rotation = Quaternion.Euler(0f, 34.3f, 0);
            all_terrorists[1].SetActive(true);


            // Slot 4 stands on the marker's exact point; slots 0 and 1 flank it.
            all_terrorists[4].transform.position = new Vector3(160.17f, -0.031f, 6.93f);
            all_terrorists[4].transform.rotation = Quaternion.Euler(0f, 34.3f, 0);
            all_terrorists[4].SetActive(true);

        }
        if (CurentLevel == 3)
        {
            // Levels 3, 13, 16 and 20 share this marker point at (141.37, -0.031, -38.871) with
            // different starting positions.
            mainPlayerPOS.transform.position = new Vector3(95.47f, -0.031f, -5.48f);
            mainPlayerPOS.transform.rotation = Quaternion.Euler(0f, 90f, 0);

            //let's go
            GameObject POS = Instantiate(Resources.Load("lookAtArrowPOS"), new Vector3(141.37f, -0.031f, -38.871f), Quaternion.Euler(0f, 0f, 0f)) as GameObject;
            POS.name = POS.name.Replace("lookAtArrowPOS(Clone)", "LocationPOs");

            //all_terrorists
            all_terrorists[0].transform.position = new Vector3(141.37f, -0.031f, -38.871f);
            all_terrorists[0].transform.rotation = Quaternion.Euler(0f, -67.2f, 0);
            all_terrorists[0].SetActive(true);


            all_terrorists[1].transform.position = new Vector3(148.58f, -0.031f, -38.4f);
            all_terrorists[1].transform.rotation = Quaternion.Euler(0f, 34.3f, 0);
            all_terrorists[1].SetActive(true);


            all_terrorists[2].transform.position = new Vector3(146.35f, -0.031f, -36.32f);
            all_terrorists[2].transform.rotation = Quaternion.Euler(0f, 34.3f, 0);
            all_terrorists[2].SetActive(true);

            all_terrorists[3].transform.position = new Vector3(144.42f, -0.031f, -37.84f);
            all_terrorists[3].transform.rotation = Quaternion.Euler(0f, -67.2f, 0);
            all_terrorists[3].SetActive(true);

        }
        if (CurentLevel == 4)
        {
            // Levels 4, 8 and 11 share this marker and enemy layout; they differ only in where the
            // player starts.
            mainPlayerPOS.transform.position = new Vector3(3.87f, -0.031f, -39.77f);
            mainPlayerPOS.transform.rotation = Quaternion.Euler(0f, 90f, 0);

            GameObject POS = Instantiate(Resources.Load("lookAtArrowPOS"), new Vector3(53.84f, -0.031f, 17.45f), Quaternion.Euler(0f, 0f, 0f)) as GameObject;
            POS.name = POS.name.Replace("lookAtArrowPOS(Clone)", "LocationPOs");

            //all_terrorists
            all_terrorists[0].transform.position = new Vector3(53.84f, -0.031f, 17.45f);
            all_terrorists[0].transform.rotation = Quaternion.Euler(0f, -67.2f, 0);
            all_terrorists[0].SetActive(true);


            all_terrorists[1].transform.position = new Vector3(60.34f, -0.031f, 17.45f);
            all_terrorists[1].transform.rotation = Quaternion.Euler(0f, 34.3f, 0);
            all_terrorists[1].SetActive(true);


            all_terrorists[2].transform.position = new Vector3(58.14f, -0.031f, 19.55f);
            all_terrorists[2].transform.rotation = Quaternion.Euler(0f, 34.3f, 0);
            all_terrorists[2].SetActive(true);

            all_terrorists[3].transform.position = new Vector3(56.240f, -0.031f, 18.050f);
            all_terrorists[3].transform.rotation = Quaternion.Euler(0f, -67.2f, 0);
            all_terrorists[3].SetActive(true);
        }
        if (CurentLevel == 5)
        {
            // Level 5 uses slot 3 without slots 1 and 2, so only two enemies appear.
            mainPlayerPOS.transform.position = new Vector3(88.570f, -0.031f, -37.09f);
            mainPlayerPOS.transform.rotation = Quaternion.Euler(0f, 90f, 0);

            //let's go
            GameObject POS = Instantiate(Resources.Load("lookAtArrowPOS"), new Vector3(19.39f, -0.031f, -39.30f), Quaternion.Euler(0f, 0f, 0f)) as GameObject;
            POS.name = POS.name.Replace("lookAtArrowPOS(Clone)", "LocationPOs");

            //all_terrorists
            all_terrorists[0].transform.position = new Vector3(19.39f, -0.031f, -39.30f);
            all_terrorists[0].transform.rotation = Quaternion.Euler(0f, -67.2f, 0);
            all_terrorists[0].SetActive(true);

            all_terrorists[3].transform.position = new Vector3(21.34f, -0.031f, -39.77f);
            all_terrorists[3].transform.rotation = Quaternion.Euler(0f, -67.2f, 0);
            all_terrorists[3].SetActive(true);

        }
        if (CurentLevel == 6)
        {
            // Level 6 creates no marker and moves no enemies. It activates the car at its scene
            // position and the diamond group, and Update waits for four diamonds.
            mainPlayerPOS.transform.position = new Vector3(77.02f, -0.031f, -1.7f);
            mainPlayerPOS.transform.rotation = Quaternion.Euler(0f, 90f, 0);

            //let's go
            lvl6_playercar.SetActive(true);
            lvl6_diamondObj.SetActive(true);
        }
        if (CurentLevel == 7)
        {
            mainPlayerPOS.transform.position = new Vector3(63.33f, -0.031f, -42.01f);
            mainPlayerPOS.transform.rotation = Quaternion.Euler(0f, 90f, 0);

            // Here the marker sits on slot 4's point rather than on slot 0's, which stands a few
            // units away.
            GameObject POS = Instantiate(Resources.Load("lookAtArrowPOS"), new Vector3(19.13f, -0.031f, -0.59f), Quaternion.Euler(0f, 0f, 0f)) as GameObject;
            POS.name = POS.name.Replace("lookAtArrowPOS(Clone)", "LocationPOs");

            //all_terrorists
            all_terrorists[0].transform.position = new Vector3(12.06f, -0.031f, -0.20f);
            all_terrorists[0].transform.rotation = Quaternion.Euler(0f, -67.2f, 0);
            all_terrorists[0].SetActive(true);


            all_terrorists[1].transform.position = new Vector3(15.22f, -0.031f, 0.49f);
            all_terrorists[1].transform.rotation = Quaternion.Euler(0f, 34.3f, 0);
            all_terrorists[1].SetActive(true);


            all_terrorists[2].transform.position = new Vector3(21.45f, -0.031f, -1.6f);
            all_terrorists[2].transform.rotation = Quaternion.Euler(0f, 34.3f, 0);
            all_terrorists[2].SetActive(true);

            all_terrorists[3].transform.position = new Vector3(21.12f, -0.031f, 2.89f);
            all_terrorists[3].transform.rotation = Quaternion.Euler(0f, -67.2f, 0);
            all_terrorists[3].SetActive(true);

            all_terrorists[4].transform.position = new Vector3(19.13f, -0.031f, -0.59f);
            all_terrorists[4].transform.rotation = Quaternion.Euler(0f, 34.3f, 0);
            all_terrorists[4].SetActive(true);


            // Slot 5 is turned with a zero yaw, unlike the fixed -67.2 and 34.3 degree yaws used
            // for the other slots.
            all_terrorists[5].transform.position = new Vector3(20.708f, -0.031f, -0.358f);
            all_terrorists[5].transform.rotation = Quaternion.Euler(0, 0f, 0);
            all_terrorists[5].SetActive(true);
        }
        if (CurentLevel == 8)
        {
            mainPlayerPOS.transform.position = new Vector3(77.02f, -0.031f, -1.7f);
            mainPlayerPOS.transform.rotation = Quaternion.Euler(0f, 90f, 0);

            GameObject POS = Instantiate(Resources.Load("lookAtArrowPOS"), new Vector3(53.84f, -0.031f, 17.45f), Quaternion.Euler(0f, 0f, 0f)) as GameObject;
            POS.name = POS.name.Replace("lookAtArrowPOS(Clone)", "LocationPOs");

            //all_terrorists
            all_terrorists[0].transform.position = new Vector3(53.84f, -0.031f, 17.45f);
            all_terrorists[0].transform.rotation = Quaternion.Euler(0f, -67.2f, 0);
            all_terrorists[0].SetActive(true);


            all_terrorists[1].transform.position = new Vector3(60.34f, -0.031f, 17.45f);
            all_terrorists[1].transform.rotation = Quaternion.Euler(0f, 34.3f, 0);
            all_terrorists[1].SetActive(true);


            all_terrorists[2].transform.position = new Vector3(58.14f, -0.031f, 19.55f);
            all_terrorists[2].transform.rotation = Quaternion.Euler(0f, 34.3f, 0);
            all_terrorists[2].SetActive(true);

            all_terrorists[3].transform.position = new Vector3(56.240f, -0.031f, 18.050f);
            all_terrorists[3].transform.rotation = Quaternion.Euler(0f, -67.2f, 0);
            all_terrorists[3].SetActive(true);
        }
        if (CurentLevel == 9)
        {
            // Level 9 places its marker at level 2's point, and its slots 6 and 7 are placed
            // independently of that marker.
            mainPlayerPOS.transform.position = new Vector3(107.98f, -0.031f, 42.40f);
            mainPlayerPOS.transform.rotation = Quaternion.Euler(0f, 90f, 0);

            //let's go
            GameObject POS = Instantiate(Resources.Load("lookAtArrowPOS"), new Vector3(160.17f, -0.031f, 6.93f), Quaternion.Euler(0f, 0f, 0f)) as GameObject;
            POS.name = POS.name.Replace("lookAtArrowPOS(Clone)", "LocationPOs");


            //all_terrorists
            all_terrorists[6].transform.position = new Vector3(160.66f, -0.031f, 62f);
            all_terrorists[6].transform.rotation = Quaternion.Euler(0f, -67.2f, 0);
            all_terrorists[6].SetActive(true);


            all_terrorists[7].transform.position = new Vector3(161.88f, -0.031f, 6.2f);
            all_terrorists[7].transform.rotation = Quaternion.Euler(0f, 34.3f, 0);
            all_terrorists[7].SetActive(true);
        }
        if (CurentLevel == 10)
        {
            // Level 10 moves and turns the car before activating it, unlike level 6, and activates
            // its own diamond group.
            mainPlayerPOS.transform.position = new Vector3(71.0556f, -0.031f, -2.2344f);
            mainPlayerPOS.transform.rotation = Quaternion.Euler(0f, 90f, 0);

            //let's go
            lvl6_playercar.transform.position = new Vector3(76.4702f, 0.48f, -1.6f);
            lvl6_playercar.transform.rotation = Quaternion.Euler(0f, 90f, 0);
            lvl6_playercar.SetActive(true);

            lvl10_diamondObj.SetActive(true);
        }
        if (CurentLevel == 11)
        {
            mainPlayerPOS.transform.position = new Vector3(63.33f, -0.031f, -42.01f);
            mainPlayerPOS.transform.rotation = Quaternion.Euler(0f, 90f, 0);
            //let's go
            GameObject POS = Instantiate(Resources.Load("lookAtArrowPOS"), new Vector3(53.84f, -0.031f, 17.45f), Quaternion.Euler(0f, 0f, 0f)) as GameObject;
            POS.name = POS.name.Replace("lookAtArrowPOS(Clone)", "LocationPOs");

            //all_terrorists
            all_terrorists[0].transform.position = new Vector3(53.84f, -0.031f, 17.45f);
            all_terrorists[0].transform.rotation = Quaternion.Euler(0f, -67.2f, 0);
            all_terrorists[0].SetActive(true);


            all_terrorists[1].transform.position = new Vector3(60.34f, -0.031f, 17.45f);
            all_terrorists[1].transform.rotation = Quaternion.Euler(0f, 34.3f, 0);
            all_terrorists[1].SetActive(true);


            all_terrorists[2].transform.position = new Vector3(58.14f, -0.031f, 19.55f);
            all_terrorists[2].transform.rotation = Quaternion.Euler(0f, 34.3f, 0);
            all_terrorists[2].SetActive(true);

            all_terrorists[3].transform.position = new Vector3(56.240f, -0.031f, 18.050f);
            all_terrorists[3].transform.rotation = Quaternion.Euler(0f, -67.2f, 0);
            all_terrorists[3].SetActive(true);
        }
        if (CurentLevel == 12)
        {
            // Levels 12 and 25 start the player here facing yaw 0 and share this eight-enemy
            // layout around the marker.
            mainPlayerPOS.transform.position = new Vector3(47.20f, -0.031f, -28.7f);
            mainPlayerPOS.transform.rotation = Quaternion.Euler(0f, 0f, 0);

            //let's go
            GameObject POS = Instantiate(Resources.Load("lookAtArrowPOS"), new Vector3(78.57f, -0.031f, 6.0f), Quaternion.Euler(0f, 0f, 0f)) as GameObject;
            POS.name = POS.name.Replace("lookAtArrowPOS(Clone)", "LocationPOs");


            //all_terrorists
            all_terrorists[0].transform.position = new Vector3(78.57f, -0.031f, 6.0f);
            all_terrorists[0].transform.rotation = Quaternion.Euler(0f, -67.2f, 0);
            all_terrorists[0].SetActive(true);


            all_terrorists[1].transform.position = new Vector3(85.07f, -0.031f, 6.0f);
            all_terrorists[1].transform.rotation = Quaternion.Euler(0f, 34.3f, 0);
            all_terrorists[1].SetActive(true);


            all_terrorists[2].transform.position = new Vector3(80.970f, -0.031f, 6.6f);
            all_terrorists[2].transform.rotation = Quaternion.Euler(0f, 34.3f, 0);
            all_terrorists[2].SetActive(true);

            all_terrorists[3].transform.position = new Vector3(82.870f, -0.031f, 8.100f);
            all_terrorists[3].transform.rotation = Quaternion.Euler(0f, -67.2f, 0);
            all_terrorists[3].SetActive(true);

            // Slots 10 to 13 are used only by levels needing more than four extra enemies in one
            // place (12, 19, 23, 24, 25, 27, 29).
            all_terrorists[10].transform.position = new Vector3(76.980f, -0.031f, 4.74f);
            all_terrorists[10].transform.rotation = Quaternion.Euler(0f, -67.2f, 0);
            all_terrorists[10].SetActive(true);


            all_terrorists[11].transform.position = new Vector3(77.41f, -0.031f, 11.0f);
            all_terrorists[11].transform.rotation = Quaternion.Euler(0f, 34.3f, 0);
            all_terrorists[11].SetActive(true);

            all_terrorists[12].transform.position = new Vector3(75.93f, -0.031f, 8.46f);
            all_terrorists[12].transform.rotation = Quaternion.Euler(0f, 34.3f, 0);
            all_terrorists[12].SetActive(true);


            all_terrorists[13].transform.position = new Vector3(75.85f, -0.031f, 12.89f);
            all_terrorists[13].transform.rotation = Quaternion.Euler(0f, -67.2f, 0);
            all_terrorists[13].SetActive(true);
        }
        if (CurentLevel == 13)
        {
            mainPlayerPOS.transform.position = new Vector3(26.46f, -0.031f, -27.02f);
            mainPlayerPOS.transform.rotation = Quaternion.Euler(0f, 0f, 0);

            GameObject POS = Instantiate(Resources.Load("lookAtArrowPOS"), new Vector3(141.37f, -0.031f, -38.871f), Quaternion.Euler(0f, 0f, 0f)) as GameObject;
            POS.name = POS.name.Replace("lookAtArrowPOS(Clone)", "LocationPOs");

            //all_terrorists
            all_terrorists[0].transform.position = new Vector3(141.37f, -0.031f, -38.871f);
            all_terrorists[0].transform.rotation = Quaternion.Euler(0f, -67.2f, 0);
            all_terrorists[0].SetActive(true);


            all_terrorists[1].transform.position = new Vector3(148.58f, -0.031f, -38.4f);
            all_terrorists[1].transform.rotation = Quaternion.Euler(0f, 34.3f, 0);
            all_terrorists[1].SetActive(true);


            all_terrorists[2].transform.position = new Vector3(146.35f, -0.031f, -36.32f);
            all_terrorists[2].transform.rotation = Quaternion.Euler(0f, 34.3f, 0);
            all_terrorists[2].SetActive(true);

            all_terrorists[3].transform.position = new Vector3(144.42f, -0.031f, -37.84f);
            all_terrorists[3].transform.rotation = Quaternion.Euler(0f, -67.2f, 0);
            all_terrorists[3].SetActive(true);
        }
        if (CurentLevel == 14)
        {

            // Level 14 places the marker, tank and tank companion object at one point and leaves
            // the tank objects inactive until LetGo.
            mainPlayerPOS.transform.position = new Vector3(5.8f, -0.031f, -42.4f);
            mainPlayerPOS.transform.rotation = Quaternion.Euler(0f, 255.0f, 0);
            //let's go
            GameObject POS = Instantiate(Resources.Load("lookAtArrowPOS"), new Vector3(59.01f, 0.76f, 20.14f), Quaternion.Euler(0f, 0f, 0f)) as GameObject;
            POS.name = POS.name.Replace("lookAtArrowPOS(Clone)", "LocationPOs");

            //tank
            lvl14_tankObj.transform.position = new Vector3(59.01f, 0.76f, 20.14f);
            // Both tank objects get the same position and rotation here and in levels 15 and 18,
            // so they always start together.
            lvl14_tankObj.transform.rotation = Quaternion.Euler(0.002f, -90f, 0);

            lvl14_tankmeshPOS.transform.position = new Vector3(59.01f, 0.76f, 20.14f);
            lvl14_tankmeshPOS.transform.rotation = Quaternion.Euler(0.002f, -90f, 0);

            //all_terrorists
            all_terrorists[0].transform.position = new Vector3(52.17f, -0.031f, 15.6f);
            all_terrorists[0].transform.rotation = Quaternion.Euler(0f, -67.2f, 0);
            all_terrorists[0].SetActive(true);


            all_terrorists[1].transform.position = new Vector3(60.57f, -0.031f, 23.24f);
            all_terrorists[1].transform.rotation = Quaternion.Euler(0f, 34.3f, 0);
            all_terrorists[1].SetActive(true);
        }
        if (CurentLevel == 15)
        {
            // Level 15 places the marker far from the tank's point, activates both tank objects
            // now, and removes the gate. Update has no goal check for this level.
            mainPlayerPOS.transform.position = new Vector3(61.58f, -0.031f, 23.77f);
            mainPlayerPOS.transform.rotation = Quaternion.Euler(0f, 255.0f, 0);
            //let's go
            GameObject POS = Instantiate(Resources.Load("lookAtArrowPOS"), new Vector3(45.92f, 0.76f, -40.49255f), Quaternion.Euler(0f, 0f, 0f)) as GameObject;
            POS.name = POS.name.Replace("lookAtArrowPOS(Clone)", "LocationPOs");

            lvl14_tankObj.transform.position = new Vector3(59.01f, 0.76f, 20.14f);
            lvl14_tankObj.transform.rotation = Quaternion.Euler(0.002f, -90f, 0);

            lvl14_tankmeshPOS.transform.position = new Vector3(59.01f, 0.76f, 20.14f);
            lvl14_tankmeshPOS.transform.rotation = Quaternion.Euler(0.002f, -90f, 0);

            lvl14_tankObj.SetActive(true);
            lvl14_tankmeshPOS.SetActive(true);

            // Level 15 deactivates the gate; levels other than 15 and 18 leave it as the scene has
            // it.
            lvl15_gate.SetActive(false);
        }

        if (CurentLevel == 16)
        {
            mainPlayerPOS.transform.position = new Vector3(74.43f, -0.031f, 11.76f);
            mainPlayerPOS.transform.rotation = Quaternion.Euler(0f, 255.0f, 0);

            GameObject POS = Instantiate(Resources.Load("lookAtArrowPOS"), new Vector3(141.37f, -0.031f, -38.871f), Quaternion.Euler(0f, 0f, 0f)) as GameObject;
            POS.name = POS.name.Replace("lookAtArrowPOS(Clone)", "LocationPOs");

            //all_terrorists
            all_terrorists[0].transform.position = new Vector3(141.37f, -0.031f, -38.871f);
            all_terrorists[0].transform.rotation = Quaternion.Euler(0f, -67.2f, 0);
            all_terrorists[0].SetActive(true);


            all_terrorists[1].transform.position = new Vector3(148.58f, -0.031f, -38.4f);
            all_terrorists[1].transform.rotation = Quaternion.Euler(0f, 34.3f, 0);
            all_terrorists[1].SetActive(true);


            all_terrorists[2].transform.position = new Vector3(146.35f, -0.031f, -36.32f);
            all_terrorists[2].transform.rotation = Quaternion.Euler(0f, 34.3f, 0);
            all_terrorists[2].SetActive(true);

            all_terrorists[3].transform.position = new Vector3(144.42f, -0.031f, -37.84f);
            all_terrorists[3].transform.rotation = Quaternion.Euler(0f, -67.2f, 0);
            all_terrorists[3].SetActive(true);
        }
        if (CurentLevel == 17)
        {
            // The only start point with a non-ground height; every other level starts the player
            // at y = -0.031.
            mainPlayerPOS.transform.position = new Vector3(96.55f, 4.108617f, 5.61f);
            mainPlayerPOS.transform.rotation = Quaternion.Euler(0f, 214.807f, 0);

            GameObject POS = Instantiate(Resources.Load("lookAtArrowPOS"), new Vector3(145.61f, -0.031f, -4.87f), Quaternion.Euler(0f, 0f, 0f)) as GameObject;
            POS.name = POS.name.Replace("lookAtArrowPOS(Clone)", "LocationPOs");

            //all_terrorists
            all_terrorists[2].transform.position = new Vector3(145.12f, -0.031f, 0.88f);
            all_terrorists[2].transform.rotation = Quaternion.Euler(0f, -67.2f, 0);
            all_terrorists[2].SetActive(true);

            all_terrorists[3].transform.position = new Vector3(145.61f, -0.031f, -4.87f);
            all_terrorists[3].transform.rotation = Quaternion.Euler(0f, 34.3f, 0);
            all_terrorists[3].SetActive(true);
        }
        if (CurentLevel == 18)
        {

            // Level 18 starts where level 15 does, activates the tank objects at level 14's point,
            // and removes the gate. Its goal counter is RPGbulletDestroy.car_count.
            mainPlayerPOS.transform.position = new Vector3(61.58f, -0.031f, 23.77f);
            mainPlayerPOS.transform.rotation = Quaternion.Euler(0f, 255.0f, 0);
            GameObject POS = Instantiate(Resources.Load("lookAtArrowPOS"), new Vector3(59.01f, 0.76f, 20.14f), Quaternion.Euler(0f, 0f, 0f)) as GameObject;
            POS.name = POS.name.Replace("lookAtArrowPOS(Clone)", "LocationPOs");

            //tank
            lvl14_tankObj.transform.position = new Vector3(59.01f, 0.76f, 20.14f);
            lvl14_tankObj.transform.rotation = Quaternion.Euler(0.002f, -90f, 0);

            lvl14_tankmeshPOS.transform.position = new Vector3(59.01f, 0.76f, 20.14f);
            lvl14_tankmeshPOS.transform.rotation = Quaternion.Euler(0.002f, -90f, 0);

            lvl14_tankObj.SetActive(true);
            lvl14_tankmeshPOS.SetActive(true);

            lvl15_gate.SetActive(false);
        }
        if (CurentLevel == 19)
        {

            // Level 19 starts at the far side of the map, facing yaw 130.925, but uses the same
            // eight-enemy layout and marker as levels 12 and 25.
            mainPlayerPOS.transform.position = new Vector3(161.8499f, -0.031f, 7.849121f);
            mainPlayerPOS.transform.rotation = Quaternion.Euler(0f, 130.925f, 0);
            //let's go
            GameObject POS = Instantiate(Resources.Load("lookAtArrowPOS"), new Vector3(78.57f, -0.031f, 6.0f), Quaternion.Euler(0f, 0f, 0f)) as GameObject;
            POS.name = POS.name.Replace("lookAtArrowPOS(Clone)", "LocationPOs");


            //all_terrorists
            all_terrorists[0].transform.position = new Vector3(78.57f, -0.031f, 6.0f);
            all_terrorists[0].transform.rotation = Quaternion.Euler(0f, -67.2f, 0);
            all_terrorists[0].SetActive(true);


            all_terrorists[1].transform.position = new Vector3(85.07f, -0.031f, 6.0f);
            all_terrorists[1].transform.rotation = Quaternion.Euler(0f, 34.3f, 0);
            all_terrorists[1].SetActive(true);


            all_terrorists[2].transform.position = new Vector3(80.970f, -0.031f, 6.6f);
            all_terrorists[2].transform.rotation = Quaternion.Euler(0f, 34.3f, 0);
            all_terrorists[2].SetActive(true);

            all_terrorists[3].transform.position = new Vector3(82.870f, -0.031f, 8.100f);
            all_terrorists[3].transform.rotation = Quaternion.Euler(0f, -67.2f, 0);
            all_terrorists[3].SetActive(true);

            all_terrorists[10].transform.position = new Vector3(76.980f, -0.031f, 4.74f);
            all_terrorists[10].transform.rotation = Quaternion.Euler(0f, -67.2f, 0);
            all_terrorists[10].SetActive(true);


            all_terrorists[11].transform.position = new Vector3(77.41f, -0.031f, 11.0f);
            all_terrorists[11].transform.rotation = Quaternion.Euler(0f, 34.3f, 0);
            all_terrorists[11].SetActive(true);

            all_terrorists[12].transform.position = new Vector3(75.93f, -0.031f, 8.46f);
            all_terrorists[12].transform.rotation = Quaternion.Euler(0f, 34.3f, 0);
            all_terrorists[12].SetActive(true);


            all_terrorists[13].transform.position = new Vector3(75.85f, -0.031f, 12.89f);
            all_terrorists[13].transform.rotation = Quaternion.Euler(0f, -67.2f, 0);
            all_terrorists[13].SetActive(true);
        }
        if (CurentLevel == 20)
        {
            // Level 20 uses level 3's marker and the first three of its enemies, matching the
            // target of 3.
            mainPlayerPOS.transform.position = new Vector3(174.49f, -0.031f, 64.26f);
            mainPlayerPOS.transform.rotation = Quaternion.Euler(0f, -90f, 0);

            //let's go
            GameObject POS = Instantiate(Resources.Load("lookAtArrowPOS"), new Vector3(141.37f, -0.031f, -38.871f), Quaternion.Euler(0f, 0f, 0f)) as GameObject;
            POS.name = POS.name.Replace("lookAtArrowPOS(Clone)", "LocationPOs");


            //all_terrorists
            all_terrorists[0].transform.position = new Vector3(141.37f, -0.031f, -38.871f);
            all_terrorists[0].transform.rotation = Quaternion.Euler(0f, -67.2f, 0);
            all_terrorists[0].SetActive(true);


            all_terrorists[1].transform.position = new Vector3(148.58f, -0.031f, -38.4f);
            all_terrorists[1].transform.rotation = Quaternion.Euler(0f, 34.3f, 0);
            all_terrorists[1].SetActive(true);


            all_terrorists[2].transform.position = new Vector3(146.35f, -0.031f, -36.32f);
            all_terrorists[2].transform.rotation = Quaternion.Euler(0f, 34.3f, 0);
            all_terrorists[2].SetActive(true);
        }
        if (CurentLevel == 21)
        {
            mainPlayerPOS.transform.position = new Vector3(104.80f, -0.031f, 43.97f);
            mainPlayerPOS.transform.rotation = Quaternion.Euler(0f, -90f, 0);
            //let's go
            lvl6_playercar.transform.position = new Vector3(102.78f, 0.55f, 44.97f);
            lvl6_playercar.transform.rotation = Quaternion.Euler(0f, 0f, 0);
            lvl6_playercar.SetActive(true);
            lvl21_diamondObj.SetActive(true);
        }
        if (CurentLevel == 22)
        {
            // Level 22's three-enemy group is at a marker used by no other level.
            mainPlayerPOS.transform.position = new Vector3(104.80f, -0.031f, -10.97f);
            mainPlayerPOS.transform.rotation = Quaternion.Euler(0f, -90f, 0);
            //let's go
            GameObject POS = Instantiate(Resources.Load("lookAtArrowPOS"), new Vector3(143.71f, -0.031f, 41.12f), Quaternion.Euler(0f, 0f, 0f)) as GameObject;
            POS.name = POS.name.Replace("lookAtArrowPOS(Clone)", "LocationPOs");


            //all_terrorists
            all_terrorists[0].transform.position = new Vector3(143.71f, -0.031f, 41.12f);
            all_terrorists[0].transform.rotation = Quaternion.Euler(0f, -67.2f, 0);
            all_terrorists[0].SetActive(true);


            all_terrorists[1].transform.position = new Vector3(150.91f, -0.031f, 41.62f);
            all_terrorists[1].transform.rotation = Quaternion.Euler(0f, 34.3f, 0);
            all_terrorists[1].SetActive(true);


            all_terrorists[2].transform.position = new Vector3(148.710f, -0.031f, 43.72f);
            all_terrorists[2].transform.rotation = Quaternion.Euler(0f, 34.3f, 0);
            all_terrorists[2].SetActive(true);
        }

        if (CurentLevel == 23)
        {
            // Levels 23 and 27 share this start point, facing yaw 214.840, along with the marker
            // and eight enemies.
            mainPlayerPOS.transform.position = new Vector3(87.38f, -0.031f, -43.6011f);
            mainPlayerPOS.transform.rotation = Quaternion.Euler(0f, 214.840f, 0);
            //let's go
            GameObject POS = Instantiate(Resources.Load("lookAtArrowPOS"), new Vector3(44.67f, -0.031f, -32.18f), Quaternion.Euler(0f, 0f, 0f)) as GameObject;
            POS.name = POS.name.Replace("lookAtArrowPOS(Clone)", "LocationPOs");


            //all_terrorists
            all_terrorists[0].transform.position = new Vector3(44.67f, -0.031f, -32.18f);
            all_terrorists[0].transform.rotation = Quaternion.Euler(0f, -67.2f, 0);
            all_terrorists[0].SetActive(true);


            all_terrorists[1].transform.position = new Vector3(51.170f, -0.031f, -32.180f);
            all_terrorists[1].transform.rotation = Quaternion.Euler(0f, 34.3f, 0);
            all_terrorists[1].SetActive(true);


            all_terrorists[2].transform.position = new Vector3(48.97f, -0.031f, -30.08f);
            all_terrorists[2].transform.rotation = Quaternion.Euler(0f, 34.3f, 0);
            all_terrorists[2].SetActive(true);

            all_terrorists[3].transform.position = new Vector3(47.070f, -0.031f, -31.58f);
            all_terrorists[3].transform.rotation = Quaternion.Euler(0f, -67.2f, 0);
            all_terrorists[3].SetActive(true);

            all_terrorists[10].transform.position = new Vector3(48.7f, -0.031f, -42.56f);
            all_terrorists[10].transform.rotation = Quaternion.Euler(0f, -67.2f, 0);
            all_terrorists[10].SetActive(true);


            all_terrorists[11].transform.position = new Vector3(49.1f, -0.031f, -36.26f);
            all_terrorists[11].transform.rotation = Quaternion.Euler(0f, 34.3f, 0);
            all_terrorists[11].SetActive(true);

            all_terrorists[12].transform.position = new Vector3(47.7f, -0.031f, -38.76f);
            all_terrorists[12].transform.rotation = Quaternion.Euler(0f, 34.3f, 0);
            all_terrorists[12].SetActive(true);


            all_terrorists[13].transform.position = new Vector3(47.6f, -0.031f, -34.36f);
            all_terrorists[13].transform.rotation = Quaternion.Euler(0f, -67.2f, 0);
            all_terrorists[13].SetActive(true);
        }
        if (CurentLevel == 24)
        {
            // Levels 24 and 29 share this start, marker, slots 10 to 13 and the helicopter.
            mainPlayerPOS.transform.position = new Vector3(86.38f, -0.031f, 44.13f);
            mainPlayerPOS.transform.rotation = Quaternion.Euler(0f, 270.0f, 0);

            //let's go
            GameObject POS = Instantiate(Resources.Load("lookAtArrowPOS"), new Vector3(67.73f, -0.031f, 33.71f), Quaternion.Euler(0f, 0f, 0f)) as GameObject;
            POS.name = POS.name.Replace("lookAtArrowPOS(Clone)", "LocationPOs");

            all_terrorists[10].transform.position = new Vector3(67.73f, -0.031f, 33.71f);
            all_terrorists[10].transform.rotation = Quaternion.Euler(0f, -67.2f, 0);
            all_terrorists[10].SetActive(true);


            all_terrorists[11].transform.position = new Vector3(68.19f, -0.031f, 39.23f);
            all_terrorists[11].transform.rotation = Quaternion.Euler(0f, 34.3f, 0);
            all_terrorists[11].SetActive(true);

            all_terrorists[12].transform.position = new Vector3(71.08f, -0.031f, 46.03f);
            all_terrorists[12].transform.rotation = Quaternion.Euler(0f, 34.3f, 0);
            all_terrorists[12].SetActive(true);


            all_terrorists[13].transform.position = new Vector3(70.45f, -0.031f, 37.35f);
            all_terrorists[13].transform.rotation = Quaternion.Euler(0f, -67.2f, 0);
            all_terrorists[13].SetActive(true);

            //helicopter
            lvl24_helicopter.SetActive(true);
        }
        if (CurentLevel == 25)
        {
            mainPlayerPOS.transform.position = new Vector3(47.20f, -0.031f, -28.7f);
            mainPlayerPOS.transform.rotation = Quaternion.Euler(0f, 0f, 0);

            //let's go
            GameObject POS = Instantiate(Resources.Load("lookAtArrowPOS"), new Vector3(78.57f, -0.031f, 6.0f), Quaternion.Euler(0f, 0f, 0f)) as GameObject;
            POS.name = POS.name.Replace("lookAtArrowPOS(Clone)", "LocationPOs");


            //all_terrorists
            all_terrorists[0].transform.position = new Vector3(78.57f, -0.031f, 6.0f);
            all_terrorists[0].transform.rotation = Quaternion.Euler(0f, -67.2f, 0);
            all_terrorists[0].SetActive(true);


            all_terrorists[1].transform.position = new Vector3(85.07f, -0.031f, 6.0f);
            all_terrorists[1].transform.rotation = Quaternion.Euler(0f, 34.3f, 0);
            all_terrorists[1].SetActive(true);


            all_terrorists[2].transform.position = new Vector3(80.970f, -0.031f, 6.6f);
            all_terrorists[2].transform.rotation = Quaternion.Euler(0f, 34.3f, 0);
            all_terrorists[2].SetActive(true);

            all_terrorists[3].transform.position = new Vector3(82.870f, -0.031f, 8.100f);
            all_terrorists[3].transform.rotation = Quaternion.Euler(0f, -67.2f, 0);
            all_terrorists[3].SetActive(true);

            all_terrorists[10].transform.position = new Vector3(76.980f, -0.031f, 4.74f);
            all_terrorists[10].transform.rotation = Quaternion.Euler(0f, -67.2f, 0);
            all_terrorists[10].SetActive(true);


            all_terrorists[11].transform.position = new Vector3(77.41f, -0.031f, 11.0f);
            all_terrorists[11].transform.rotation = Quaternion.Euler(0f, 34.3f, 0);
            all_terrorists[11].SetActive(true);

            all_terrorists[12].transform.position = new Vector3(75.93f, -0.031f, 8.46f);
            all_terrorists[12].transform.rotation = Quaternion.Euler(0f, 34.3f, 0);
            all_terrorists[12].SetActive(true);


            all_terrorists[13].transform.position = new Vector3(75.85f, -0.031f, 12.89f);
            all_terrorists[13].transform.rotation = Quaternion.Euler(0f, -67.2f, 0);
            all_terrorists[13].SetActive(true);
        }
        if (CurentLevel == 26)
        {
            // Level 26 is set up the same way as level 2.
            mainPlayerPOS.transform.position = new Vector3(107.98f, -0.031f, 42.40f);
            mainPlayerPOS.transform.rotation = Quaternion.Euler(0f, 90f, 0);

            //let's go
            GameObject POS = Instantiate(Resources.Load("lookAtArrowPOS"), new Vector3(160.17f, -0.031f, 6.93f), Quaternion.Euler(0f, 0f, 0f)) as GameObject;
            POS.name = POS.name.Replace("lookAtArrowPOS(Clone)", "LocationPOs");

            //all_terrorists
            all_terrorists[0].transform.position = new Vector3(158.05f, -0.031f, 6.2f);
            all_terrorists[0].transform.rotation = Quaternion.Euler(0f, -67.2f, 0);
            all_terrorists[0].SetActive(true);


            all_terrorists[1].transform.position = new Vector3(162.51f, -0.031f, 7.5f);
            all_terrorists[1].transform.rotation = Quaternion.Euler(0f, 34.3f, 0);
            all_terrorists[1].SetActive(true);


            all_terrorists[4].transform.position = new Vector3(160.17f, -0.031f, 6.93f);
            all_terrorists[4].transform.rotation = Quaternion.Euler(0f, 34.3f, 0);
            all_terrorists[4].SetActive(true);
        }
        if (CurentLevel == 27)
        {
            mainPlayerPOS.transform.position = new Vector3(87.38f, -0.031f, -43.6011f);
            mainPlayerPOS.transform.rotation = Quaternion.Euler(0f, 214.840f, 0);

            //let's go
            GameObject POS = Instantiate(Resources.Load("lookAtArrowPOS"), new Vector3(44.67f, -0.031f, -32.18f), Quaternion.Euler(0f, 0f, 0f)) as GameObject;
            POS.name = POS.name.Replace("lookAtArrowPOS(Clone)", "LocationPOs");

            //all_terrorists
            all_terrorists[0].transform.position = new Vector3(44.67f, -0.031f, -32.18f);
            all_terrorists[0].transform.rotation = Quaternion.Euler(0f, -67.2f, 0);
            all_terrorists[0].SetActive(true);


            all_terrorists[1].transform.position = new Vector3(51.170f, -0.031f, -32.180f);
            all_terrorists[1].transform.rotation = Quaternion.Euler(0f, 34.3f, 0);
            all_terrorists[1].SetActive(true);


            all_terrorists[2].transform.position = new Vector3(48.97f, -0.031f, -30.08f);
            all_terrorists[2].transform.rotation = Quaternion.Euler(0f, 34.3f, 0);
            all_terrorists[2].SetActive(true);

            all_terrorists[3].transform.position = new Vector3(47.070f, -0.031f, -31.58f);
            all_terrorists[3].transform.rotation = Quaternion.Euler(0f, -67.2f, 0);
            all_terrorists[3].SetActive(true);

            all_terrorists[10].transform.position = new Vector3(48.7f, -0.031f, -42.56f);
            all_terrorists[10].transform.rotation = Quaternion.Euler(0f, -67.2f, 0);
            all_terrorists[10].SetActive(true);


            all_terrorists[11].transform.position = new Vector3(49.1f, -0.031f, -36.26f);
            all_terrorists[11].transform.rotation = Quaternion.Euler(0f, 34.3f, 0);
            all_terrorists[11].SetActive(true);

            all_terrorists[12].transform.position = new Vector3(47.7f, -0.031f, -38.76f);
            all_terrorists[12].transform.rotation = Quaternion.Euler(0f, 34.3f, 0);
            all_terrorists[12].SetActive(true);


            all_terrorists[13].transform.position = new Vector3(47.6f, -0.031f, -34.36f);
            all_terrorists[13].transform.rotation = Quaternion.Euler(0f, -67.2f, 0);
            all_terrorists[13].SetActive(true);
        }
        if (CurentLevel == 28)
        {
            // Level 28 is set up the same way as level 7, including slot 5 with its zero yaw.
            mainPlayerPOS.transform.position = new Vector3(63.33f, -0.031f, -42.01f);
            mainPlayerPOS.transform.rotation = Quaternion.Euler(0f, 90f, 0);

            //let's go
            GameObject POS = Instantiate(Resources.Load("lookAtArrowPOS"), new Vector3(19.13f, -0.031f, -0.59f), Quaternion.Euler(0f, 0f, 0f)) as GameObject;
            POS.name = POS.name.Replace("lookAtArrowPOS(Clone)", "LocationPOs");

            //all_terrorists
            all_terrorists[0].transform.position = new Vector3(12.06f, -0.031f, -0.20f);
            all_terrorists[0].transform.rotation = Quaternion.Euler(0f, -67.2f, 0);
            all_terrorists[0].SetActive(true);


            all_terrorists[1].transform.position = new Vector3(15.22f, -0.031f, 0.49f);
            all_terrorists[1].transform.rotation = Quaternion.Euler(0f, 34.3f, 0);
            all_terrorists[1].SetActive(true);


            all_terrorists[2].transform.position = new Vector3(21.45f, -0.031f, -1.6f);
            all_terrorists[2].transform.rotation = Quaternion.Euler(0f, 34.3f, 0);
            all_terrorists[2].SetActive(true);

            all_terrorists[3].transform.position = new Vector3(21.12f, -0.031f, 2.89f);
            all_terrorists[3].transform.rotation = Quaternion.Euler(0f, -67.2f, 0);
            all_terrorists[3].SetActive(true);

            all_terrorists[4].transform.position = new Vector3(19.13f, -0.031f, -0.59f);
            all_terrorists[4].transform.rotation = Quaternion.Euler(0f, 34.3f, 0);
            all_terrorists[4].SetActive(true);


            all_terrorists[5].transform.position = new Vector3(20.708f, -0.031f, -0.358f);
            all_terrorists[5].transform.rotation = Quaternion.Euler(0, 0f, 0);
            all_terrorists[5].SetActive(true);
        }
        if (CurentLevel == 29)
        {
            mainPlayerPOS.transform.position = new Vector3(86.38f, -0.031f, 44.13f);
            mainPlayerPOS.transform.rotation = Quaternion.Euler(0f, 270.0f, 0);

            //let's go
            GameObject POS = Instantiate(Resources.Load("lookAtArrowPOS"), new Vector3(67.73f, -0.031f, 33.71f), Quaternion.Euler(0f, 0f, 0f)) as GameObject;
            POS.name = POS.name.Replace("lookAtArrowPOS(Clone)", "LocationPOs");

            // Only slots 10 to 13 are used, so slots 0 to 3 keep whatever scene state they have.
            all_terrorists[10].transform.position = new Vector3(67.73f, -0.031f, 33.71f);
            all_terrorists[10].transform.rotation = Quaternion.Euler(0f, -67.2f, 0);
            all_terrorists[10].SetActive(true);


            all_terrorists[11].transform.position = new Vector3(68.19f, -0.031f, 39.23f);
            all_terrorists[11].transform.rotation = Quaternion.Euler(0f, 34.3f, 0);
            all_terrorists[11].SetActive(true);

            all_terrorists[12].transform.position = new Vector3(71.08f, -0.031f, 46.03f);
            all_terrorists[12].transform.rotation = Quaternion.Euler(0f, 34.3f, 0);
            all_terrorists[12].SetActive(true);


            all_terrorists[13].transform.position = new Vector3(70.45f, -0.031f, 37.35f);
            all_terrorists[13].transform.rotation = Quaternion.Euler(0f, -67.2f, 0);
            all_terrorists[13].SetActive(true);

            //helicopter
            lvl24_helicopter.SetActive(true);
        }
        if (CurentLevel == 30)
        {
            // Level 30 starts the player at the point levels 24 and 29 use as their marker, places
            // a marker alone and activates the helicopter. No enemy slots are touched.
            mainPlayerPOS.transform.position = new Vector3(67.73f, -0.031f, 33.71f);
            mainPlayerPOS.transform.rotation = Quaternion.Euler(0f, 270.0f, 0);

            GameObject POS = Instantiate(Resources.Load("lookAtArrowPOS"), new Vector3(148.71f, -0.031f, 43.72f), Quaternion.Euler(0f, 0f, 0f)) as GameObject;
            POS.name = POS.name.Replace("lookAtArrowPOS(Clone)", "LocationPOs");
            //helicopter
            lvl24_helicopter.SetActive(true);
        }
    }
    /// <summary>
    /// Public so UI buttons can call it; LetGo also calls it. It looks up ForSound by name on each
    /// call and requires BGSound on it.
    /// </summary>
    public void ButtonClick()
    {
        GameObject ForSound = GameObject.Find("ForSound");
        ForSound.GetComponent<BGSound>().BTEffect();
    }
}
