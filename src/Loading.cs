/*
 * Shows a loading screen for the Playarea scene. The scene loads in the background with activation
 * held back, while StartCounter adds 1 to COUNTER after each 0.01 s wait and fills LevelSCR. At
 * 100 it lets the scene switch in.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Loading : MonoBehaviour 
{

	public Image LevelSCR;
	public Text countertxt;
	AsyncOperation ASY;
	float COUNTER;

	void Start () 
	{
		Time.timeScale = 1;
		ASY = Application.LoadLevelAsync ("Playarea");
		ASY.allowSceneActivation = false;
		StartCoroutine ("StartCounter");
		StartCoroutine ("ads");

		
	}
	IEnumerator ads()
	{
		yield return new WaitForSeconds (0.01f);
		GameObject ad = GameObject.Find("Ads");
		ad.GetComponent<GoogleMobileAdsDemoScript>().HideBannerAds();
		ad.GetComponent<GoogleMobileAdsDemoScript>().HideBannerTop();

	}

	IEnumerator StartCounter()
	{
		for(;;)
		{
			yield return new WaitForSeconds(.01f);
			COUNTER++;
			LevelSCR.fillAmount = COUNTER / 100 ;
			countertxt.text = "" + COUNTER + "%";
			if(COUNTER >= 100)
			{
				StopCoroutine ("StartCounter");
				ASY.allowSceneActivation = true;
			}
		}
	}
	
	
}
