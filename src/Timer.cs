using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Timer : MonoBehaviour
{
	public Text TimeTXT;

	public Text TimeCarTXT;

	public Canvas lvlcompletedCanvas;

	/// <summary>
	/// Static, so the remaining time carries over across scene loads until something resets it.
	/// </summary>
	public static float timer = 50000f;

	private string minsDisplay;

	private string secsDisplay;

	public static int TimesUpCount = 1;

	private void Start()
	{
        this.lvlcompletedCanvas.enabled = false;
	}

	private System.Collections.IEnumerator ShowIntersialGoogle_wait()
	{
		yield return new WaitForSeconds(0.2f);
		GameObject GA = GameObject.Find("Ads");
	}

	private void Update()
	{
		Timer.timer -= Time.deltaTime;
		if (Timer.timer > 0f)
		{
			this.minsDisplay = ((int)(Timer.timer / 60f)).ToString();
			this.secsDisplay = ((int)Timer.timer).ToString();
			// Pads seconds under ten with a leading zero: 125.4 gives mins "2", seconds 5, shown
			// as "2:05".
			if (Timer.timer - (float)(int.Parse(this.minsDisplay) * 60) > 10f)
			{
				this.secsDisplay = ((int)Timer.timer - int.Parse(this.minsDisplay) * 60).ToString();
			}
			else
			{
				this.secsDisplay = "0" + ((int)Timer.timer - int.Parse(this.minsDisplay) * 60).ToString();
			}
		}
		// Once the timer reaches zero the labels keep the last values set above.
		this.TimeTXT.text = this.minsDisplay + ":" + this.secsDisplay;
		this.TimeCarTXT.text = this.minsDisplay + ":" + this.secsDisplay;
		if ((double)Timer.timer <= 0.0)
		{
			if (Timer.TimesUpCount == 0)
			{
				GameObject.Find("ForSound");
				base.StartCoroutine("ShowIntersialGoogle_wait");
				int i = PlayerPrefs.GetInt("game103A_LEVEL");
                // Time-up handling applies only to levels 1 to 25 and 29, read from the stored
                // level number.
                if (i == 1 || i == 2 || i == 3 || i == 4 || i  == 5 || i  == 6 || i  == 7 || i ==  8 || i  == 9 || i == 10 || i  == 11 || i  == 12 || i  == 13 || i  == 14 || i  == 15 || i  == 16 || i  == 17 || i ==  18 || i  == 19 || i  == 20 || i  == 21 || i  == 22 || i  == 23 || i  == 24 || i  == 25 || i == 29)
				{
					// Holding the timer just above zero keeps the next frames out of this time-up
					// block, since Time.deltaTime is zero once timeScale is zero.
					Timer.timer = 0.1f;
					// Pauses the game while the level-end screen is shown.
					Time.timeScale = 0f;
					Timer.TimesUpCount = 1;
					this.lvlcompletedCanvas.enabled = true;
					GameObject gameObject = GameObject.Find("ForSound");
					gameObject.GetComponent<BGSound>().Playarea1Stop();
					gameObject.GetComponent<BGSound>().car_hornSoundStop();
					base.StartCoroutine("wait_Ads");
				}
			}
			else if (Timer.TimesUpCount == 1)
			{
				int j = PlayerPrefs.GetInt("game103A_LEVEL");
				if (j == 1 || j == 2 || j == 3 || j == 4 || j == 5 || j == 6 || j == 7 || j == 8 || j == 9 || j == 10 || j == 11 || j == 12 || j == 13 || j == 14 || j == 15 || j == 16 || j == 17 || j == 18 || j == 19 || j == 20 || j == 21 || j == 22 || j == 23 || j == 24 || j == 25 || j == 29)
				{
					// Restores normal speed and hides the level-end screen for the same level set.
					Time.timeScale = 1f;
					this.lvlcompletedCanvas.enabled = false;
				}
			}
		}
	}

	private System.Collections.IEnumerator wait_Ads()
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
