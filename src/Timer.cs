/*
 * Counts a shared static timer down each frame and shows it as minutes:seconds on two labels. When
 * it runs out with TimesUpCount at 0 on a listed level, it pauses the game, shows the
 * level-completed canvas, stops two sounds and, after a real-time delay, shows an interstitial ad
 * and hides the banners.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class Timer : MonoBehaviour
{
	public Text TimeTXT;

	public Text TimeCarTXT;

	public Canvas lvlcompletedCanvas;

	/// <summary>
	/// Remaining time in seconds; static, so other scripts share the same value.
	/// </summary>
	public static float timer = 50000f;

	private string minsDisplay;

	private string secsDisplay;

	/// <summary>
	/// Chooses the time-up behaviour: 0 pauses and shows the canvas, then becomes 1; 1 keeps
	/// timeScale at 1 and the canvas hidden.
	/// </summary>
	public static int TimesUpCount = 1;

	private void Start()
	{
        lvlcompletedCanvas.enabled = false;
	}

	private IEnumerator ShowIntersialGoogle_wait()
	{
		yield return new WaitForSeconds(0.2f);
	}

	private void Update()
	{
		timer -= Time.deltaTime;
		if (timer > 0f)
		{
			minsDisplay = ((int)(timer / 60f)).ToString();
			secsDisplay = ((int)timer).ToString();
			// Example: timer 125.7 gives minutes 2 and remainder 5.7, which is not over 10, so the
			// labels read 2:05.
			if (timer - int.Parse(minsDisplay) * 60 > 10f)
			{
				secsDisplay = ((int)timer - int.Parse(minsDisplay) * 60).ToString();
			}
			else
			{
				secsDisplay = "0" + ((int)timer - int.Parse(minsDisplay) * 60).ToString();
			}
		}
		// At or below zero the strings keep their last values.
		TimeTXT.text = minsDisplay + ":" + secsDisplay;
		TimeCarTXT.text = minsDisplay + ":" + secsDisplay;
		if (timer <= 0f)
		{
			if (TimesUpCount == 0)
			{
				StartCoroutine("ShowIntersialGoogle_wait");
				int level = PlayerPrefs.GetInt("game103A_LEVEL");
                if (level == 1 || level == 2 || level == 3 || level == 4 || level  == 5 || level  == 6 || level  == 7 || level ==  8 || level  == 9 || level == 10 || level  == 11 || level  == 12 || level  == 13 || level  == 14 || level  == 15 || level  == 16 || level  == 17 || level ==  18 || level  == 19 || level  == 20 || level  == 21 || level  == 22 || level  == 23 || level  == 24 || level  == 25 || level == 29)
				{
					// With timeScale 0, deltaTime is 0, so timer stays at 0.1, this branch does
					// not repeat, and the labels read 0:00.
					timer = 0.1f;
					Time.timeScale = 0f;
					TimesUpCount = 1;
					lvlcompletedCanvas.enabled = true;
					GameObject sound = GameObject.Find("ForSound");
					sound.GetComponent<BGSound>().Playarea1Stop();
					sound.GetComponent<BGSound>().car_hornSoundStop();
					StartCoroutine("wait_Ads");
				}
			}
			else if (TimesUpCount == 1)
			{
				int level = PlayerPrefs.GetInt("game103A_LEVEL");
				if (level == 1 || level == 2 || level == 3 || level == 4 || level == 5 || level == 6 || level == 7 || level == 8 || level == 9 || level == 10 || level == 11 || level == 12 || level == 13 || level == 14 || level == 15 || level == 16 || level == 17 || level == 18 || level == 19 || level == 20 || level == 21 || level == 22 || level == 23 || level == 24 || level == 25 || level == 29)
				{
					Time.timeScale = 1f;
					lvlcompletedCanvas.enabled = false;
				}
			}
		}
	}

	private IEnumerator wait_Ads()
	{
		// Started after the game is paused, so the wait counts real time; scaled time would never
		// reach 0.5 s while timeScale is 0.
		yield return new WaitForSecondsRealtime(0.5f);
		GameObject ad = GameObject.Find("Ads");
		ad.GetComponent<GoogleMobileAdsDemoScript>().ShowIntersialGoogle();
		ad.GetComponent<GoogleMobileAdsDemoScript>().HideBannerTop();
		ad.GetComponent<GoogleMobileAdsDemoScript>().HideBannerAds();
	}
}
