/*
 * Runs the main menu. On first launch it seeds default money, level and audio flags in
 * PlayerPrefs, restores the saved controller and audio choices, and shows a banner ad after half a
 * second. The public handlers, wired to buttons, write the same PlayerPrefs keys, toggle canvases
 * and panels, and call ad or store helpers. Each handler plays a click through BGSound on the
 * scene object named ForSound, and ad calls go through GoogleMobileAdsDemoScript on the object
 * named Ads, so both objects must exist in the scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using DG.Tweening;
using Facebook.Unity;
using System.Collections.Generic;


public class mainScene : MonoBehaviour
{
	public Canvas Settingcanvas, ExitCanvas,changeLanluageCanvas;

	int sharingShown			=0;

	public RawImage M_smallImg, M_BigImg;
	public RawImage s_smallImg, S_BigImg;

	/// <summary>
	/// Index 0 is steering, 1 is arrows and 2 is tilt; the three controller methods need at least
	/// three entries and each enables exactly one.
	/// </summary>
	public RawImage[] allControllerBT      =null;

	public GameObject FBSharingObj 			= null;


	void Start ()
	{

		// An unset key reads 0, so the defaults are written once and the marker is then set to a
		// non-zero value, which skips this block on later launches.
		if (PlayerPrefs.GetInt ("123456") == 0) {

			PlayerPrefs.SetInt ("Total_Money", 4000);

			PlayerPrefs.SetInt ("game103A_LEVEL", 1);

			PlayerPrefs.SetInt ("123456", 100);

			//for music and sound on and off
			PlayerPrefs.SetInt ("gang_Music", 1);
			PlayerPrefs.SetInt ("gang_Sound", 1);
		
		}
		
		// The banner appears only after wait_Ads' 0.5-second wait.
		StartCoroutine("wait_Ads");

		//call play music 
		
		GameObject look_For = GameObject.Find("ForSound");
		
		// Starts background music right away; SoundCheck below stops it again if the saved music
		// flag is 0.
		look_For.GetComponent<BGSound>().StartBKPlay();
		
		look_For.GetComponent<BGSound>().Playarea1Stop();

		// Lights the saved controller choice; steering (0) when none is saved.
		int controller = PlayerPrefs.GetInt("SetCarController");
		if (controller == 1) {
			ArrowControllerBT();
		} else if (controller == 2) {
			tiltControllerBT();
		} else {
			steeringControllerBT();
		}

		// Shows the music and sound images from the saved flags.
		SoundCheck();

	}


	void Update ()
	{
	
	}

	/// <summary>
	/// Each controller method saves its code (0 steering, 1 arrow, 2 tilt) under SetCarController
	/// and enables only its own image.
	/// </summary>
	public void steeringControllerBT()
	{
		PlayerPrefs.SetInt("SetCarController",0);

		allControllerBT[0].enabled = true;
		allControllerBT[1].enabled = false;
		allControllerBT[2].enabled = false; 

	}

	public void ArrowControllerBT()
	{
		PlayerPrefs.SetInt("SetCarController",1);

		allControllerBT[0].enabled = false;
		allControllerBT[1].enabled = true;
		allControllerBT[2].enabled = false; 

	}

	public void tiltControllerBT()
	{
		PlayerPrefs.SetInt("SetCarController",2);

		allControllerBT[0].enabled = false;
		allControllerBT[1].enabled = false;
		allControllerBT[2].enabled = true;  

	}



	IEnumerator wait_Ads()
	{
		yield return new WaitForSeconds(0.5f);

		GameObject ad = GameObject.Find("Ads");

		ad.GetComponent<GoogleMobileAdsDemoScript>().ShowBannerAds();
		ad.GetComponent<GoogleMobileAdsDemoScript>().HideBannerTop();
		
	}

		
	public void PolicyLink()
	{
		Application.OpenURL("http://privacy.example/policy.php");
	}


	/// <summary>
	/// A music flag of 0 means off: it shows the big image and stops background music, while any
	/// other value shows the small image and plays it. The sound flag follows the same rule but
	/// only swaps images.
	/// </summary>
	void SoundCheck()
	{

		if(PlayerPrefs.GetInt ("gang_Music")==0)
		{
			M_smallImg.enabled = false;
			M_BigImg.enabled =true ;


			
			GameObject look_For = GameObject.Find("ForSound");
			
			BGSound newScript = look_For.GetComponent<BGSound>();
			
			newScript.StartBKStop();
			
			newScript.Playarea1Stop();

		}
		else
		{
			M_smallImg.enabled = true;
			M_BigImg.enabled = false;


			GameObject look_For = GameObject.Find("ForSound");
			
			BGSound newScript = look_For.GetComponent<BGSound>();
			
			newScript.StartBKPlay();
			
			newScript.Playarea1Stop();

		}

		
		//check  Sound
		
		if(PlayerPrefs.GetInt ("gang_Sound")==0)
		{
			s_smallImg.enabled = false;
			S_BigImg.enabled =true ;

		}
		
		else
		{
			s_smallImg.enabled = true;
			S_BigImg.enabled = false;

		}

	
	}

	/// <summary>
	/// Saves music as on and restarts background play; unlike MusicOffClick, it makes no
	/// Playarea1Stop call.
	/// </summary>
	public void MusicOnClick()
	{
			ButtonClick ();
			M_smallImg.enabled = true;
			M_BigImg.enabled = false;

            PlayerPrefs.SetInt ("gang_Music", 1);
			//Sound
			GameObject look_For = GameObject.Find("ForSound");
			
			BGSound newScript = look_For.GetComponent<BGSound>();
			newScript.StartBKPlay();
			
	}
	
	public void MusicOffClick()
	{
			ButtonClick ();
			M_smallImg.enabled = false;
			M_BigImg.enabled = true;
			PlayerPrefs.SetInt ("gang_Music", 0);


			
			GameObject look_For = GameObject.Find("ForSound");
			
			BGSound newScript = look_For.GetComponent<BGSound>();
			
			newScript.StartBKStop();
			
			newScript.Playarea1Stop();

	}

	//sound for EFFECT

	public void SoundOnClick()
	{
		ButtonClick ();
	
			// Writes only when sound is currently off (0), so a repeated click changes nothing;
			// SoundOffClick mirrors this for the value 1.
			if (PlayerPrefs.GetInt ("gang_Sound") == 0) {
				s_smallImg.enabled = true;
				S_BigImg.enabled = false;
				
				
				PlayerPrefs.SetInt ("gang_Sound", 1);
				
	
		}
		
		
	}

	public void SoundOffClick()
	{

		ButtonClick ();
	
			if (PlayerPrefs.GetInt ("gang_Sound") == 1) {
				s_smallImg.enabled = false;
				S_BigImg.enabled = true;
				
				
				PlayerPrefs.SetInt ("gang_Sound", 0);
				

		}
	
	}

	

	//BUTTON CLICK ON SETTING CANVAS Close 

	public void settingCanvas_close()
	{
 		ButtonClick();

		Settingcanvas.enabled = false;
		
	}
	
	//BUTTON CLICK ON SETTING CANVAS OPEN

	public void settingCanvas_Open()
	{
 		ButtonClick();

		Settingcanvas.enabled = true;
	} 


	
	//PLAY BUTTON  

	public void playBt()
	{
 		ButtonClick();
		// Loads the scene named choose_weapon, replacing this menu.
		Application.LoadLevel ("choose_weapon");
	}


	
	public void ExitCanvasBT()
	{	
		
		ExitCanvas.enabled = true;

		// Half a second after the exit dialog opens, the coroutine shows an interstitial and hides
		// both banners.
		StartCoroutine("wait_Ads_intersialgoogle");

		ButtonClick();
	}


	public void exitCanvas_YesBT()
	{

		ButtonClick();

		Application.Quit();
		
		ExitCanvas.enabled = false;

	}
	
	public void exitCanvas_NoBT()
	{
		ButtonClick();

		ExitCanvas.enabled = false;

	}


	//for rate us 

	public void RateUsBT()
	{

		ButtonClick();
		
		GameObject ad = GameObject.Find("Ads");

		ad.GetComponent<GoogleMobileAdsDemoScript>().RateUs();
	}

	//more game 

	public void MoreGameBT()
	{
		
		ButtonClick();

		GameObject ad = GameObject.Find("Ads");
		
		ad.GetComponent<GoogleMobileAdsDemoScript>().MoreGames();
	}

	public void Open_lanluagecanvas()
	{
	  ButtonClick();	
      changeLanluageCanvas.enabled = true;		

	}

	public void Close_Arbic_lanluage()
	{
	   ButtonClick();
       changeLanluageCanvas.enabled = false;		
	}

	public void Close_chaina_lanluage()
	{
	   ButtonClick();
       changeLanluageCanvas.enabled = false;		
	}

	public void Close_japan_lanluage()
	{
	   ButtonClick();
       changeLanluageCanvas.enabled = false;		
	}

	public void Close_Korean_lanluage()
	{
	   ButtonClick();
       changeLanluageCanvas.enabled = false;	
       // Korean saves 4 and Spanish saves 5 under select_lanluage; the other close handlers here
       // only hide the canvas.
       PlayerPrefs.SetInt("select_lanluage",4);	
	}

	public void Close_spanish_lanluage()
	{
	   ButtonClick();
       changeLanluageCanvas.enabled = false;	
       PlayerPrefs.SetInt("select_lanluage",5);	
	}

	public void Close_english_lanluage()
	{
	   ButtonClick();
       changeLanluageCanvas.enabled = false;		
	}

	//for my facebook button sharing link

	public void FacebooksharingBT()
	{
		ButtonClick ();

		// sharingShown flips between 0 and 1 on each click, showing then hiding the share panel. It
		// starts at 0 whatever the panel's initial state.
		if(sharingShown==0)
		{
			FBSharingObj.SetActive(true);

			sharingShown = 1;

			Debug.Log("enter if");
		}
		else
		{
			Debug.Log("enter else");

			FBSharingObj.SetActive(false);

			sharingShown = 0;

		}
	}

	//button Effect

	public void ButtonClick()
	{
		// Needs a ForSound object carrying a BGSound, and the lookup runs again on every click.
		GameObject look_For = GameObject.Find("ForSound");
		look_For.GetComponent<BGSound>().BTEffect();
	}


	IEnumerator wait_Ads_intersialgoogle()
	{
		yield return new WaitForSeconds(0.5f);
		
		GameObject ad = GameObject.Find("Ads");
		
		ad.GetComponent<GoogleMobileAdsDemoScript>().ShowIntersialGoogle();
		ad.GetComponent<GoogleMobileAdsDemoScript>().HideBannerTop();
		ad.GetComponent<GoogleMobileAdsDemoScript>().HideBannerAds();
		
		
	}

}
