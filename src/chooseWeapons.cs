/*
 * Runs a weapon shop screen where the player previews eight guns, buys them with saved money and
 * can watch a reward ad for coins. The selection methods set Selected_Guns to a number from 1 to 8
 * and show only that gun's model, panel and highlight. equipBT then reads that number to charge
 * the matching price. Money, ownership and ammo live in PlayerPrefs, so CheckLOck at Start and
 * each purchase read and write the same keys. Once a gun is bought, its purchase key holds that
 * gun's own number. Sound and ads are reached through scene objects found by name.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using DG.Tweening;
using ArabicSupport;

public class chooseWeapons : MonoBehaviour {

	/// <summary>
	/// These arrays are indexed 0 to 7 in the same gun order as every other array here. Gun number
	/// Selected_Guns sits at index Selected_Guns minus 1, and each array needs at least eight
	/// entries or the selection and lock code throws.
	/// </summary>
	public GameObject[]AllGUns;
	public GameObject[] AllGUnsObj;
	public RawImage[]selectGuns;
	public RawImage[] Gun_loack;
	public RawImage [] buyBT;
	
	/// <summary>
	/// equipBT switches on each entry when the gun at that index is bought.
	/// </summary>
	public GameObject[] EQUIPEDImage;
	private int pistol_sub=0;
	
	/// <summary>
	/// Prices are in the same units as the saved Total_Money, one per gun number 1 to 8 in the
	/// order declared.
	/// </summary>
	public int pistol_price=5000,
	shotgun_price=10000,
	ak47_price=15000,machinegun_price=25000,rpg_price=35000,newGun1_price=40000,newGun2_price=45000,newGun3_price=75000;
	/// <summary>
	/// Gun number of the current preview, from 1 to 8; equipBT buys nothing when it is outside that
	/// range.
	/// </summary>
	public int Selected_Guns=1;



	//top Panel Here
	public Text total_moneyTXt;
	public Canvas Money_VideoAlert;
	public Canvas NoInternetAlert;
	public RawImage freeCoin;
	public GameObject sub_touch;
	
	// Use this for initialization
	void Start () {
		CheckLOck();
	}
	
	// Update is called once per frame
	void Update () {

		// Reads the saved balance every frame so the label follows any change made elsewhere;
		// PlayerPrefs.GetInt gives 0 when the key has never been set.
		total_moneyTXt.text = "" + PlayerPrefs.GetInt ("Total_Money");

	}
	
	public void ButtonClick()
	{
		// Looks the sound object up by name on every click, so the scene must contain an object
		// called ForSound with a BGSound component or this call throws.
		GameObject playSound =GameObject.Find("ForSound");
		playSound.GetComponent<BGSound>().BTEffect();
	}

	public void LoadGuns_Sound()
	{
		GameObject playSound =GameObject.Find("ForSound");
		playSound.GetComponent<BGSound>().gunloadPlay();
	}

	/// <summary>
	/// Both navigation buttons play the click sound first, then replace this scene with another
	/// loaded by its name.
	/// </summary>
	public void backBT()
	{
		ButtonClick ();
		Application.LoadLevel ("splash");
	}

	public void NextBT()
	{		ButtonClick ();
		Application.LoadLevel ("LoadingBar");
	}
	
	
	public void video_freeCoin()
	{
		ButtonClick ();
		
		// Both coroutines are started by name so checkInternetConnection can stop and restart the
		// cooldown by that same name. The free coin button is disabled at once, while the
		// connection check is still running.
		StartCoroutine ("EnableFreeCoinBt");
		StartCoroutine ("checkInternetConnection");
	}
	public void video_OPEnAlertBT()
	{
		ButtonClick();
		
		// The alerts are shown and hidden by toggling the Canvas component, not the GameObject.
		Money_VideoAlert.enabled = true;	
		
	}
	public void video_CloseAlertBT()
	{
		ButtonClick();
		
		Money_VideoAlert.enabled = false;	
		
	}
	
	IEnumerator checkInternetConnection()
	{
		// Makes a web request only to test connectivity: the response body is never read, and any
		// non-null error counts as no connection.
		WWW www = new WWW ("http://google.com");
		yield return www;
		if (www.error == null) {
			
			// Replaces the first cooldown with one of 10 seconds from the moment the ad opens.
			StopCoroutine ("EnableFreeCoinBt");
			StartCoroutine ("EnableFreeCoinBt");
			GameObject tmpob = GameObject.Find ("Ads");
			// Shows the reward ad through the object named Ads, which must exist in the scene with
			// a GoogleMobileAdsDemoScript component.
			tmpob.GetComponent<GoogleMobileAdsDemoScript> ().ShowRewardAds ();
		} else {
			// On failure the cooldown started by video_freeCoin keeps running, so the button comes
			// back after 10 seconds; video_freeCoin_close hides this alert.
			NoInternetAlert.enabled =true;
		}
		www.Dispose ();
	}
	
	IEnumerator EnableFreeCoinBt()
	{
		// Blocks repeat presses for 10 seconds of scaled game time, since WaitForSeconds follows
		// Time.timeScale.
		freeCoin.GetComponent<Button> ().interactable = false;
		yield return new WaitForSeconds(10);
		freeCoin.GetComponent<Button> ().interactable = true;
	}
	
	/// <summary>
	/// Only hides the no-internet alert; the button cooldown is left running.
	/// </summary>
	public void video_freeCoin_close()
	{
		NoInternetAlert.enabled =false;
	}
	
	
	//***************code Fot Lock......

public void CheckLOck()
{
		
		
		// A gun counts as owned only when its purchase key holds that gun's own number, from 1 for
		// the pistol up to 8 for NewGun3, the same values equipBT writes. A missing key reads 0
		// and leaves the lock image shown.
		if(PlayerPrefs.GetInt("PISTOL_PURCHASE")==1)
		{
			Gun_loack[0].enabled=false;
			
			// The buy button is only ever switched off here; the else branches leave its current
			// enabled state unchanged.
			buyBT[0].enabled=false;
		}
		else
		{
			Gun_loack[0].enabled=true;
		}
		
		
		if(PlayerPrefs.GetInt("SHOTGUN_PURCHASE")==2)
		{
			Gun_loack[1].enabled=false;
			buyBT[1].enabled=false;
		}
		else
		{
			Gun_loack[1].enabled=true;
		}
		
		if(PlayerPrefs.GetInt("AK47_PURCHASE")==3)
		{
			Gun_loack[2].enabled=false;	
			buyBT[2].enabled=false;
		}
		else
		{
			Gun_loack[2].enabled=true;
		}
		
		
		
		if(PlayerPrefs.GetInt("machinegun_PURCHASE")==4)
		{
			Gun_loack[3].enabled=false;	
			buyBT[3].enabled=false;
		}
		else
		{
			Gun_loack[3].enabled=true;
		}
		
		
		
		if(PlayerPrefs.GetInt("RPG_PURCHASE")==5)
		{
			Gun_loack[4].enabled=false;	
			buyBT[4].enabled=false;
		}
		else
		{
			Gun_loack[4].enabled=true;
		}
		
		
		
		
		if(PlayerPrefs.GetInt("NewGun1_PURCHASE")==6)
		{
			Gun_loack[5].enabled=false;	
			
			buyBT[5].enabled=false;
		}
		else
		{
			
			Gun_loack[5].enabled=true;
		}
		
		
		
		if(PlayerPrefs.GetInt("NewGun2_PURCHASE")==7)
		{
			Gun_loack[6].enabled=false;	
			
			buyBT[6].enabled=false;
		}
		else
		{ 
			Gun_loack[6].enabled=true;
		}
		
		
		
		if(PlayerPrefs.GetInt("NewGun3_PURCHASE")==8)
		{
			Gun_loack[7].enabled=false;	
			
			buyBT[7].enabled=false;
		}
		else
		{
			Gun_loack[7].enabled=true;
		}
		
	}//void end of checkLOck

	
	
	/// <summary>
	/// Buys the gun picked by Selected_Guns when its purchase key is 0 or less and the saved money
	/// covers its price; otherwise only the click sound plays. A purchase subtracts the price, adds
	/// a fixed ammo amount, hides the lock, stores the gun number as the purchase flag and shows
	/// the equipped image. For example, with Total_Money 20000 and Selected_Guns 3, 20000 is at
	/// least 15000, so money becomes 5000, AK47_AMO grows by 30 and AK47_PURCHASE becomes 3.
	/// </summary>
	public void equipBT()
	{
		ButtonClick();
		
		if(Selected_Guns==1)
		{
		 
		if(PlayerPrefs.GetInt("PISTOL_PURCHASE")<=0)
		{
			if(PlayerPrefs.GetInt("Total_Money")>=pistol_price)
			{
				int tmplocalmoney=PlayerPrefs.GetInt("Total_Money");
			  
				tmplocalmoney-=pistol_price;
				PlayerPrefs.SetInt("Total_Money",tmplocalmoney);
				int tmppistol_ammu=PlayerPrefs.GetInt("PISTOL_AMO");
				// Ammo granted per purchase differs by gun: 9 for the pistol, 6 for the shotgun,
				// 30 for the AK47, 100 for the machine gun, 3 for the RPG, and 80, 6 and 3 for the
				// three new guns.
				tmppistol_ammu+=9;
				PlayerPrefs.SetInt("PISTOL_AMO",tmppistol_ammu);
				
				
				
				
				Debug.Log("pistol_purchase");
				Gun_loack[0].enabled=false;
				// Once this key is 1 it fails the less-or-equal-zero test, so the pistol cannot be
				// charged for twice, and CheckLOck keeps it unlocked the next time the scene
				// starts.
				PlayerPrefs.SetInt("PISTOL_PURCHASE",1);
				
				
				EQUIPEDImage[0].SetActive(true);
				
			}
		}
		}
		else if(Selected_Guns==2)
		{
			if(PlayerPrefs.GetInt("SHOTGUN_PURCHASE")<=0)
		{
			if(PlayerPrefs.GetInt("Total_Money")>=shotgun_price)
			{
				int tmplocalmoney=PlayerPrefs.GetInt("Total_Money");
				tmplocalmoney-=shotgun_price;
				PlayerPrefs.SetInt("Total_Money",tmplocalmoney);
				int tmpshotgun_ammu=PlayerPrefs.GetInt("SHOTGUN_AMO");
				tmpshotgun_ammu+=6;
				PlayerPrefs.SetInt("SHOTGUN_AMO",tmpshotgun_ammu);
				
				Gun_loack[1].enabled=false;
				PlayerPrefs.SetInt("SHOTGUN_PURCHASE",2);
				
				EQUIPEDImage[1].SetActive(true);
				
			}
		}
		
		}
		
		
		else if(Selected_Guns==3)
		{
			if(PlayerPrefs.GetInt("AK47_PURCHASE")<=0)
		{
			if(PlayerPrefs.GetInt("Total_Money")>=ak47_price)
			{
				int tmplocalmoney=PlayerPrefs.GetInt("Total_Money");
				tmplocalmoney-=ak47_price;
				PlayerPrefs.SetInt("Total_Money",tmplocalmoney);
				
				int tmpak47Ammu=PlayerPrefs.GetInt("AK47_AMO");
				tmpak47Ammu+=30;
				PlayerPrefs.SetInt("AK47_AMO",tmpak47Ammu);
				
				Gun_loack[2].enabled=false;
				PlayerPrefs.SetInt("AK47_PURCHASE",3);
				
				EQUIPEDImage[2].SetActive(true);
				
			}
		}
		
		}
		else if(Selected_Guns==4)
		{
			if(PlayerPrefs.GetInt("machinegun_PURCHASE")<=0)
			{
				if(PlayerPrefs.GetInt("Total_Money")>=machinegun_price)
				{
					int tmplocalmoney=PlayerPrefs.GetInt("Total_Money");
					tmplocalmoney-=machinegun_price;
					PlayerPrefs.SetInt("Total_Money",tmplocalmoney);
					
					// Ammo is stored under MACHINEGUN_AMO while ownership uses
					// machinegun_PURCHASE. PlayerPrefs keys are case-sensitive, so other code must
					// use these exact spellings.
					int tmpAmmu=PlayerPrefs.GetInt("MACHINEGUN_AMO");
					tmpAmmu+=100;
					PlayerPrefs.SetInt("MACHINEGUN_AMO",tmpAmmu);
					
					Gun_loack[3].enabled=false;
					PlayerPrefs.SetInt("machinegun_PURCHASE",4);
					
					EQUIPEDImage[3].SetActive(true);
					
				}
			}
			
		}
		else if(Selected_Guns==5)
		{
			if(PlayerPrefs.GetInt("RPG_PURCHASE")<=0)
			{
				if(PlayerPrefs.GetInt("Total_Money")>=rpg_price)
				{
					int tmplocalmoney=PlayerPrefs.GetInt("Total_Money");
					
					tmplocalmoney-=rpg_price;
					PlayerPrefs.SetInt("Total_Money",tmplocalmoney);
					int tmprpg_amo=PlayerPrefs.GetInt("RPG_AMO");
					tmprpg_amo+=3;
					PlayerPrefs.SetInt("RPG_AMO",tmprpg_amo);
					
					Gun_loack[4].enabled=false;
					PlayerPrefs.SetInt("RPG_PURCHASE",5);
					
					EQUIPEDImage[4].SetActive(true);
					
				}
			}
			
		}
		else if(Selected_Guns==6)
		{
			if(PlayerPrefs.GetInt("NewGun1_PURCHASE")<=0)
			{
				if(PlayerPrefs.GetInt("Total_Money")>=newGun1_price)
				{
					int tmplocalmoney=PlayerPrefs.GetInt("Total_Money");
				
					tmplocalmoney-=newGun1_price;
					PlayerPrefs.SetInt("Total_Money",tmplocalmoney);
					
					int tmpNewgun1_amo=PlayerPrefs.GetInt("NewGun1_AMO");
					tmpNewgun1_amo+=80;
					PlayerPrefs.SetInt("NewGun1_AMO",tmpNewgun1_amo);
					
					Gun_loack[5].enabled=false;
					PlayerPrefs.SetInt("NewGun1_PURCHASE",6);
					
					EQUIPEDImage[5].SetActive(true);

				}
			}
			
		}
		else if(Selected_Guns==7)
		{
			if(PlayerPrefs.GetInt("NewGun2_PURCHASE")<=0)
			{
				if(PlayerPrefs.GetInt("Total_Money")>=newGun2_price)
				{
					int tmplocalmoney=PlayerPrefs.GetInt("Total_Money");
					
					
					tmplocalmoney-=newGun2_price;
					PlayerPrefs.SetInt("Total_Money",tmplocalmoney);
					
					
					int tmpNewgun2_amo=PlayerPrefs.GetInt("NewGun2_AMO");
					tmpNewgun2_amo+=6;
					PlayerPrefs.SetInt("NewGun2_AMO",tmpNewgun2_amo);
					
					
					Gun_loack[6].enabled=false;
					PlayerPrefs.SetInt("NewGun2_PURCHASE",7);
					
					EQUIPEDImage[6].SetActive(true);

				}
			}
			
		}
		else if(Selected_Guns==8)
		{
			if(PlayerPrefs.GetInt("NewGun3_PURCHASE")<=0)
			{
				if(PlayerPrefs.GetInt("Total_Money")>=newGun3_price)
				{
					int tmplocalmoney=PlayerPrefs.GetInt("Total_Money");
					
					tmplocalmoney-=newGun3_price;
					PlayerPrefs.SetInt("Total_Money",tmplocalmoney);
					
					int tmpNewgun3_amo=PlayerPrefs.GetInt("NewGun3_AMO");
					tmpNewgun3_amo+=3;
					PlayerPrefs.SetInt("NewGun3_AMO",tmpNewgun3_amo);
					
					
					Gun_loack[7].enabled=false;
					PlayerPrefs.SetInt("NewGun3_PURCHASE",8);
					
					EQUIPEDImage[7].SetActive(true);
					
				}
			}
			
		}
		
	}//void end equipBt
	
	/// <summary>
	/// Each of the eight selection methods plays the load sound and activates only its own index in
	/// AllGUns and AllGUnsObj. It also highlights only its own selectGuns image and stores its gun
	/// number for equipBT. Selecting checks neither ownership nor money.
	/// </summary>
	public void PistolGun()
	{
		LoadGuns_Sound ();
		AllGUns[0].SetActive(true);
		AllGUns[1].SetActive(false);
		AllGUns[2].SetActive(false);
		AllGUns[3].SetActive(false);
		AllGUns[4].SetActive(false);
		AllGUns[5].SetActive(false);
		AllGUns[6].SetActive(false);
		AllGUns[7].SetActive(false);
		
		
		AllGUnsObj[0].SetActive(true);
		AllGUnsObj[1].SetActive(false);
		AllGUnsObj[2].SetActive(false);
		AllGUnsObj[3].SetActive(false);
		AllGUnsObj[4].SetActive(false);
		AllGUnsObj[5].SetActive(false);
		AllGUnsObj[6].SetActive(false);
		AllGUnsObj[7].SetActive(false);
		
		selectGuns[0].enabled=true;
		selectGuns[1].enabled=false;
		selectGuns[2].enabled=false;
		selectGuns[3].enabled=false;
		
		selectGuns[4].enabled=false;
		selectGuns[5].enabled=false;
		selectGuns[6].enabled=false;
		selectGuns[7].enabled=false;
		
		// Gun number 1 maps to index 0; equipBT uses this number to pick the price and the
		// PlayerPrefs keys.
		Selected_Guns=1;
		
	}			
	public void shotGUn()
	{
		LoadGuns_Sound ();
		AllGUns[0].SetActive(false);
		AllGUns[1].SetActive(true);
		AllGUns[2].SetActive(false);
		AllGUns[3].SetActive(false);
		AllGUns[4].SetActive(false);
		AllGUns[5].SetActive(false);
		AllGUns[6].SetActive(false);
		AllGUns[7].SetActive(false);
		
		
		AllGUnsObj[0].SetActive(false);
		AllGUnsObj[1].SetActive(true);
		AllGUnsObj[2].SetActive(false);
		AllGUnsObj[3].SetActive(false);
		AllGUnsObj[4].SetActive(false);
		AllGUnsObj[5].SetActive(false);
		AllGUnsObj[6].SetActive(false);
		AllGUnsObj[7].SetActive(false);

		selectGuns[0].enabled=false;
		selectGuns[1].enabled=true;
		selectGuns[2].enabled=false;
		selectGuns[3].enabled=false;
		
		selectGuns[4].enabled=false;
		selectGuns[5].enabled=false;
		selectGuns[6].enabled=false;
		selectGuns[7].enabled=false;
		
		Selected_Guns=2;
		
	}
	public void ak47GUn()
	{
		LoadGuns_Sound ();
		AllGUns[0].SetActive(false);
		AllGUns[1].SetActive(false);
		AllGUns[2].SetActive(true);
		AllGUns[3].SetActive(false);
		AllGUns[4].SetActive(false);
		AllGUns[5].SetActive(false);
		AllGUns[6].SetActive(false);
		AllGUns[7].SetActive(false);
		
		
		AllGUnsObj[0].SetActive(false);
		AllGUnsObj[1].SetActive(false);
		AllGUnsObj[2].SetActive(true);
		AllGUnsObj[3].SetActive(false);
		AllGUnsObj[4].SetActive(false);
		AllGUnsObj[5].SetActive(false);
		AllGUnsObj[6].SetActive(false);
		AllGUnsObj[7].SetActive(false);
		
		selectGuns[0].enabled=false;
		selectGuns[1].enabled=false;
		selectGuns[2].enabled=true;
		selectGuns[3].enabled=false;
		
		selectGuns[4].enabled=false;
		selectGuns[5].enabled=false;
		selectGuns[6].enabled=false;
		selectGuns[7].enabled=false;
		
		Selected_Guns=3;
		
	}
	public void machinegun()
	{
		LoadGuns_Sound ();
		AllGUns[0].SetActive(false);
		AllGUns[1].SetActive(false);
		AllGUns[2].SetActive(false);
		AllGUns[3].SetActive(true);
		AllGUns[4].SetActive(false);
		AllGUns[5].SetActive(false);
		AllGUns[6].SetActive(false);
		AllGUns[7].SetActive(false);
		
		
		AllGUnsObj[0].SetActive(false);
		AllGUnsObj[1].SetActive(false);
		AllGUnsObj[2].SetActive(false);
		AllGUnsObj[3].SetActive(true);
		AllGUnsObj[4].SetActive(false);
		AllGUnsObj[5].SetActive(false);
		AllGUnsObj[6].SetActive(false);
		AllGUnsObj[7].SetActive(false);
		
		selectGuns[0].enabled=false;
		selectGuns[1].enabled=false;
		selectGuns[2].enabled=false;
		selectGuns[3].enabled=true;
		
		selectGuns[4].enabled=false;
		selectGuns[5].enabled=false;
		selectGuns[6].enabled=false;
		selectGuns[7].enabled=false;
		
		Selected_Guns=4;
		
	}
	/// <summary>
	/// Sets Selected_Guns to 5, so equipBT will charge rpg_price of 35000 and grant 3 RPG ammo.
	/// </summary>
	public void rpg()
	{

		LoadGuns_Sound ();
		AllGUns[0].SetActive(false);
		AllGUns[1].SetActive(false);
		AllGUns[2].SetActive(false);
		AllGUns[3].SetActive(false);
		AllGUns[4].SetActive(true);
		AllGUns[5].SetActive(false);
		AllGUns[6].SetActive(false);
		AllGUns[7].SetActive(false);
		
		
		AllGUnsObj[0].SetActive(false);
		AllGUnsObj[1].SetActive(false);
		AllGUnsObj[2].SetActive(false);
		AllGUnsObj[3].SetActive(false);
		AllGUnsObj[4].SetActive(true);
		AllGUnsObj[5].SetActive(false);
		AllGUnsObj[6].SetActive(false);
		AllGUnsObj[7].SetActive(false);
		
		selectGuns[0].enabled=false;
		selectGuns[1].enabled=false;
		selectGuns[2].enabled=false;
		selectGuns[3].enabled=false;
		
		selectGuns[4].enabled=true;
		selectGuns[5].enabled=false;
		selectGuns[6].enabled=false;
		selectGuns[7].enabled=false;
		
		Selected_Guns=5;
		
	}
	public void newgun1()
	{
		LoadGuns_Sound ();
		AllGUns[0].SetActive(false);
		AllGUns[1].SetActive(false);
		AllGUns[2].SetActive(false);
		AllGUns[3].SetActive(false);
		AllGUns[4].SetActive(false);
		AllGUns[5].SetActive(true);
		AllGUns[6].SetActive(false);
		AllGUns[7].SetActive(false);
		
		
		AllGUnsObj[0].SetActive(false);
		AllGUnsObj[1].SetActive(false);
		AllGUnsObj[2].SetActive(false);
		AllGUnsObj[3].SetActive(false);
		AllGUnsObj[4].SetActive(false);
		AllGUnsObj[5].SetActive(true);
		AllGUnsObj[6].SetActive(false);
		AllGUnsObj[7].SetActive(false);
		
		selectGuns[0].enabled=false;
		selectGuns[1].enabled=false;
		selectGuns[2].enabled=false;
		selectGuns[3].enabled=false;
		
		selectGuns[4].enabled=false;
		selectGuns[5].enabled=true;
		selectGuns[6].enabled=false;
		selectGuns[7].enabled=false;
		
		Selected_Guns=6;
		
	}
	public void newgun2()
	{
		LoadGuns_Sound ();
		AllGUns[0].SetActive(false);
		AllGUns[1].SetActive(false);
		AllGUns[2].SetActive(false);
		AllGUns[3].SetActive(false);
		AllGUns[4].SetActive(false);
		AllGUns[5].SetActive(false);
		AllGUns[6].SetActive(true);
		AllGUns[7].SetActive(false);
		
		
		AllGUnsObj[0].SetActive(false);
		AllGUnsObj[1].SetActive(false);
		AllGUnsObj[2].SetActive(false);
		AllGUnsObj[3].SetActive(false);
		AllGUnsObj[4].SetActive(false);
		AllGUnsObj[5].SetActive(false);
		AllGUnsObj[6].SetActive(true);
		AllGUnsObj[7].SetActive(false);
		
		selectGuns[0].enabled=false;
		selectGuns[1].enabled=false;
		selectGuns[2].enabled=false;
		selectGuns[3].enabled=false;
		
		selectGuns[4].enabled=false;
		selectGuns[5].enabled=false;
		selectGuns[6].enabled=true;
		selectGuns[7].enabled=false;
		
		Selected_Guns=7;
		
	}
	/// <summary>
	/// Last gun, number 8 at index 7; equipBT charges newGun3_price of 75000 for it.
	/// </summary>
	public void newgun3()
	{
		LoadGuns_Sound ();
		AllGUns[0].SetActive(false);
		AllGUns[1].SetActive(false);
		AllGUns[2].SetActive(false);
		AllGUns[3].SetActive(false);
		AllGUns[4].SetActive(false);
		AllGUns[5].SetActive(false);
		AllGUns[6].SetActive(false);
		AllGUns[7].SetActive(true);
		
		
		AllGUnsObj[0].SetActive(false);
		AllGUnsObj[1].SetActive(false);
		AllGUnsObj[2].SetActive(false);
		AllGUnsObj[3].SetActive(false);
		AllGUnsObj[4].SetActive(false);
		AllGUnsObj[5].SetActive(false);
		AllGUnsObj[6].SetActive(false);
		AllGUnsObj[7].SetActive(true);
		
		selectGuns[0].enabled=false;
		selectGuns[1].enabled=false;
		selectGuns[2].enabled=false;
		selectGuns[3].enabled=false;
		
		selectGuns[4].enabled=false;
		selectGuns[5].enabled=false;
		selectGuns[6].enabled=false;
		selectGuns[7].enabled=true;
		
		Selected_Guns=8;
		
	}
}
