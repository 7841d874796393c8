 /*
  * Runs the on-foot play screen: it moves the character during jump, roll and slip moves, plays
  * attack animations, cycles weapons, switches between foot, car and helicopter control, and
  * drives the pause, restart and home buttons. Update runs every frame. It copies the level and
  * money from PlayerPrefs into four labels, recomputes the gun lock and job price, applies forward
  * motion for whichever move flag is set, and sets the car exit button. Button handlers set static
  * flags and 0/1 gate fields and start a timed coroutine. When the delay ends, the coroutine picks
  * the run or idle animation and clears the gates. The "gun" preference is rewritten on every
  * weapon change, and "game103A_LEVEL" chooses the mission text, job price and car controls.
  */
 using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class PlayAreaControllers: MonoBehaviour
{
	
	/// <summary>
	/// Car the player enters and leaves. GetINCAR, GetOUTCAR and visibleBt read it, and visibleBt
	/// does nothing while it is null.
	/// </summary>
	public  RCC_EnterExitCar AICAR;
	public  GameObject playerMesh;
	public GameObject MainPlayerOnj;
	public GameObject CarCameraObj;
	public GameObject PlayerCameraObj;
	public Canvas PlayareaCanvas;
	public Canvas RccCanvas;
	public RawImage CarIn;
	public RawImage CarOut;
	public GameObject joystick;
	public GameObject carArrow;
	public GameObject lvl15_tankArrow;

	public RawImage tankFire;
	public RawImage tankCamera;
	/// <summary>
	/// Static, so every instance and any other script reading it see the same in-car state.
	/// GetINCAR sets it true and GetOUTCAR sets it false.
	/// </summary>
	public static bool PlayerINcarPOS;
	public float rollingspeed;
	private Animation anim ;

	/// <summary>
	/// Move flags read by Update. They are static, so other scripts can see them. At most one
	/// branch moves the player per frame, checked in the order jump, then roll, then slip.
	/// </summary>
	public static bool jump1=false;
	public static bool rolling1=false;
	public static bool carslip1=false;
	
	public CharacterController controller;
	/// <summary>
	/// The four *_let_Time fields are 0/1 gates: 0 lets the matching action start, 1 blocks it.
	/// Each action sets the other gates to 1, and its coroutine sets them back to 0 after the
	/// animation delay. jump_let_Time is static, so it is shared across instances.
	/// </summary>
	public int ani_let_Time=0;
	public static int jump_let_Time=0;
	public int slip_let_Time=0;
	public int rolling_let_Time=0;
	private Vector3 moveDirection = Vector3.zero;

	public Transform JoyObject;
	public float jumpspeed = 2.0f;
	/// <summary>
	/// Slot images for weapon selection. Index 0 is the unarmed slot and indices 1 to 8 are guns.
	/// Exactly one should be enabled at a time, because the change and lock methods use the first
	/// enabled index they find.
	/// </summary>
	public RawImage[] allgunsImg;
	/// <summary>
	/// Gun models, offset by one from allgunsImg: image slot i shows allGunsObj[i-1]. The unarmed
	/// slot shows none of them.
	/// </summary>
	public GameObject[] allGunsObj;
	public GameObject GunsFires;
	public RawImage gunLock;

	public Text jobprice_levelTxt;
	public Text jobprice_Lostcanvas;
	public Canvas pausecanvas;
	public GameObject missionInfoObj;
	public GameObject missionCarInfoObj;
	public Text[] playAreaMission;
	public Text[] playAreaCarMission;
	/// <summary>
	/// 1 while mission text may be opened. missionInfoDisable sets it to 0 for 7 seconds, so
	/// repeated taps in that window are ignored.
	/// </summary>
	int mission_click=1;


	public Text PlayareaLevel;
	public Text PlayareaCarLevel;
	public Text playareaMOney;
	public Text rccCanvasMOney;


	public Canvas HeliCanvas;
	public GameObject FollowCamera;
	
	public RawImage HeliTakeBT;
	/// <summary>
	/// Static and shared with other scripts. In this class only JumpBT writes it, setting it to
	/// false when a jump starts while Player_touch1 is true.
	/// </summary>
	public static bool joyStop=true;
	
	/// <summary>
	/// Caches the Animation component and turns off the hand and foot colliders, so limbs only
	/// register hits while an attack coroutine has them enabled. Each path must match the scene
	/// hierarchy exactly. GameObject.Find returns null for a missing or inactive object, and the
	/// GetComponent call that follows would then throw.
	/// </summary>
	void Start ()
	{
		
				anim = MainPlayerOnj.GetComponent <Animation> (); //Player main
		
				GameObject rightLeg1 = GameObject.Find ("MainPlayer/Bind_Hips/Bind_RightUpLeg/Bind_RightLeg/Bind_RightFoot");
				rightLeg1.GetComponent<Collider>().enabled=false;
		
				GameObject legleft1 = GameObject.Find ("MainPlayer/Bind_Hips/Bind_LeftUpLeg/Bind_LeftLeg/Bind_LeftFoot");
				legleft1.GetComponent<Collider>().enabled=false;
		
				GameObject leftHand1 = GameObject.Find ("MainPlayer/Bind_Hips/Bind_Spine/Bind_Spine1/Bind_Spine2/Bind_LeftShoulder/Bind_LeftArm/Bind_LeftForeArm/Bind_LeftHand");
				leftHand1.GetComponent<Collider>().enabled=false;
		
				GameObject rightHand1 = GameObject.Find ("MainPlayer/Bind_Hips/Bind_Spine/Bind_Spine1/Bind_Spine2/Bind_RightShoulder/Bind_RightArm/Bind_RightForeArm/Bind_RightHand");
				rightHand1.GetComponent<Collider>().enabled=false;
				// Started by name, so StopCoroutine("joystick_wait") can cancel it. The name must
				// match the method exactly.
				StartCoroutine("joystick_wait");//joystick temporary  close then again open beacuse not work
	}
	/// <summary>
	/// Labels are rebuilt from PlayerPrefs every frame, so a change to level or money made anywhere
	/// shows up on the next frame without a refresh call.
	/// </summary>
	void Update ()
	{
		PlayareaLevel.text=""+PlayerPrefs.GetInt("game103A_LEVEL");
		PlayareaCarLevel.text=""+PlayerPrefs.GetInt("game103A_LEVEL");
		playareaMOney.text=""+PlayerPrefs.GetInt("Total_Money");
		rccCanvasMOney.text=""+PlayerPrefs.GetInt("Total_Money");
		// checkGunLock and job_price also run every frame. The lock state and price text they
		// write replace values set earlier by button handlers.
		checkGunLock();
		job_price();
		
		visibleBt ();
		
		// moveDirection.y is assigned in these branches, but only the forward Move calls change
		// the position. At 60 fps (delta about 0.0167 s), a jump moves 1.1 + 1 = 2.1 units per
		// second forward, a roll 1.7, and a slip 1.0.
		if (jump1 == true) {
			if(controller.isGrounded)
			{ 
				moveDirection.y = jumpspeed;
			}
			Vector3 forward1 = MainPlayerOnj.transform.TransformDirection (Vector3.forward);
			// A jump applies two Move calls per frame: one scaled by smoothDeltaTime and one by
			// plain deltaTime. Their sum is the jump's forward speed.
			controller.Move (forward1 * 1.1f* Time.smoothDeltaTime);
			controller.Move (forward1 * Time.deltaTime);
		} else if (rolling1 == true) {
			if (controller.isGrounded) {
				moveDirection.y = rollingspeed;
			}
			Vector3 forward1 = MainPlayerOnj.transform.TransformDirection (Vector3.forward);
			controller.Move (forward1 * 1.7f * Time.smoothDeltaTime);
			
		} else if (carslip1 == true) {
			if (controller.isGrounded) {
				moveDirection.y = rollingspeed;
			}
			Vector3 forward1 = MainPlayerOnj.transform.TransformDirection (Vector3.forward);
			controller.Move (forward1 * 1f *Time.smoothDeltaTime);
		}	
	}
	/// <summary>
	/// StartCoroutine runs this to its first yield at once. The joystick is therefore off in the
	/// same frame Start runs, and turned on again after 0.1 seconds of scaled time.
	/// </summary>
	IEnumerator joystick_wait()
	{
		 
		joystick.SetActive(false);
		yield return new WaitForSeconds (0.1f);
		joystick.SetActive(true);
	}
	/// <summary>
	/// Searches for "ForSound" on every call instead of caching it. A missing or inactive object,
	/// or one without BGSound, throws here, and every button that calls this is affected.
	/// </summary>
	public void ButtonClick()
	{
		
		GameObject sound1 = GameObject.Find ("ForSound");///backGround sound
		sound1.GetComponent <BGSound> ().BTEffect ();
	}
	/// <summary>
	/// Opens the on-foot mission panel. For a level x from 1 to 25 it enables playAreaMission[x-1],
	/// so level 7 shows element 6. Any other level enables nothing, but the panel still animates.
	/// The array needs at least 25 entries for level 25 not to throw.
	/// </summary>
	public void missionINFoBT()
	{
		if(mission_click==1)
		{
		ButtonClick ();
		missionInfoObj.GetComponent<Animation>().Play("missionImg");
		// Starts the 7-second lock and close timer. It clears mission_click before its first
		// yield, so a second tap in the same frame is already blocked.
		StartCoroutine("missionInfoDisable");
		int x=PlayerPrefs.GetInt("game103A_LEVEL");
	if(x==1)
	{
			 playAreaMission[0].enabled=true;
	}
	else if(x==2)
	{
			 playAreaMission[1].enabled=true;
	}
	else if(x==3)
	{
		 playAreaMission[2].enabled=true;
	}
	else if(x==4)
	{
		 playAreaMission[3].enabled=true;
	}
	else if(x==5)
	{
		 playAreaMission[4].enabled=true;
	}
	else if(x==6)
	{
		 playAreaMission[5].enabled=true;
	}
	else if(x==7)
	{
		 playAreaMission[6].enabled=true;
	}
	else if(x==8)
	{
		 playAreaMission[7].enabled=true;
	}
	else if(x==9)
	{
		 playAreaMission[8].enabled=true;
	}
	else if(x==10)
	{
		 playAreaMission[9].enabled=true;
	}
	else if(x==11)
	{
		 playAreaMission[10].enabled=true;
	}
	else if(x==12)
	{
		 playAreaMission[11].enabled=true;
	}
	else if(x==13)
	{
		 playAreaMission[12].enabled=true;
	}
	else if(x==14)
	{
		 playAreaMission[13].enabled=true;
	}
	else if(x==15)
	{
		 playAreaMission[14].enabled=true;
	}
	else if(x==16)
	{
		 playAreaMission[15].enabled=true;
	}
	else if(x==17)
	{
		 playAreaMission[16].enabled=true;
	}
	else if(x==18)
	{
		playAreaMission[17].enabled=true;
	}
	else if(x==19)
	{
		playAreaMission[18].enabled=true;
	}
	else if(x==20)
	{
		playAreaMission[19].enabled=true;
	}
	else if(x==21)
	{
		playAreaMission[20].enabled=true;
	}
	else if(x==22)
	{
		playAreaMission[21].enabled=true;
	}
	else if(x==23)
	{
		playAreaMission[22].enabled=true;
	}
	else if(x==24)
	{
		playAreaMission[23].enabled=true;
	}
	else if(x==25)
	{
		playAreaMission[24].enabled=true;
	}
		
	  }

	}
	/// <summary>
	/// Same as missionINFoBT but for the car panel and playAreaCarMission. Both panels share the
	/// one mission_click gate and the one close coroutine, so opening either blocks the other for 7
	/// seconds.
	/// </summary>
	public void missionCarINFoBT()
	{
		if(mission_click==1)
		{
		ButtonClick ();
		missionCarInfoObj.GetComponent<Animation>().Play("missionImg");
		StartCoroutine("missionInfoDisable");
		int x=PlayerPrefs.GetInt("game103A_LEVEL");
		if(x==1)
		{
			playAreaCarMission[0].enabled=true;
		}
		else if(x==2)
		{
			playAreaCarMission[1].enabled=true;
		}
		else if(x==3)
		{
			playAreaCarMission[2].enabled=true;
		}
		else if(x==4)
		{
			playAreaCarMission[3].enabled=true;
		}
		else if(x==5)
		{
			playAreaCarMission[4].enabled=true;
		}
		else if(x==6)
		{
			playAreaCarMission[5].enabled=true;
		}
		else if(x==7)
		{
			playAreaCarMission[6].enabled=true;
		}
		else if(x==8)
		{
			playAreaCarMission[7].enabled=true;
		}
		else if(x==9)
		{
			playAreaCarMission[8].enabled=true;
		}
		else if(x==10)
		{
			playAreaCarMission[9].enabled=true;
		}
		else if(x==11)
		{
			playAreaCarMission[10].enabled=true;
		}
		else if(x==12)
		{
			playAreaCarMission[11].enabled=true;
		}
		else if(x==13)
		{
			playAreaCarMission[12].enabled=true;
		}
		else if(x==14)
		{
			playAreaCarMission[13].enabled=true;
		}
		else if(x==15)
		{
			playAreaCarMission[14].enabled=true;
		}
		else if(x==16)
		{
			playAreaCarMission[15].enabled=true;
		}
		else if(x==17)
		{
			playAreaCarMission[16].enabled=true;
		}
		else if(x==18)
		{
			playAreaCarMission[17].enabled=true;
		}
		else if(x==19)
		{
			playAreaCarMission[18].enabled=true;
		}
		else if(x==20)
		{
			playAreaCarMission[19].enabled=true;
		}
		else if(x==21)
		{
			playAreaCarMission[20].enabled=true;
		}
		else if(x==22)
		{
			playAreaCarMission[21].enabled=true;
		}
		else if(x==23)
		{
			playAreaCarMission[22].enabled=true;
		}
		else if(x==24)
		{
			playAreaCarMission[23].enabled=true;
		}
		else if(x==25)
		{
			playAreaCarMission[24].enabled=true;
		}

		}
	}
	/// <summary>
	/// Writes the same price string to both labels for levels 1 to 25. For example, level 10 gives
	/// "3200" and level 20 gives "4750". Levels outside that range leave both labels as they were.
	/// Update calls this every frame.
	/// </summary>
	public void job_price()
	{
		int x=PlayerPrefs.GetInt("game103A_LEVEL");
		if(x==1)
		{
			jobprice_levelTxt.text="1500";
			jobprice_Lostcanvas.text="1500";
		}
		else if(x==2)
		{
			jobprice_levelTxt.text="2000";
			jobprice_Lostcanvas.text="2000";
		}
		else if(x==3)
		{
			jobprice_levelTxt.text="2100";
			jobprice_Lostcanvas.text="2100";
		}
		else if(x==4)
		{
			jobprice_levelTxt.text="2400";
			jobprice_Lostcanvas.text="2400";
		}
		else if(x==5)
		{
			jobprice_levelTxt.text="2500";
			jobprice_Lostcanvas.text="2500";
		}
		else if(x==6)
		{
			jobprice_levelTxt.text="2600";
			jobprice_Lostcanvas.text="2600";
		}
		else if(x==7)
		{
			jobprice_levelTxt.text="2700";
			jobprice_Lostcanvas.text="2700";
		}
		else if(x==8)
		{
			jobprice_levelTxt.text="3000";
			jobprice_Lostcanvas.text="3000";
		}
		else if(x==9)
		{
			jobprice_levelTxt.text="3000";
			jobprice_Lostcanvas.text="3000";
		}
		else if(x==10)
		{
			jobprice_levelTxt.text="3200";
			jobprice_Lostcanvas.text="3200";

		}
		else if(x==11)
		{
			jobprice_levelTxt.text="3500";
			jobprice_Lostcanvas.text="3500";
		}
		else if(x==12)
		{
			jobprice_levelTxt.text="3500";
			jobprice_Lostcanvas.text="3500";
		}
		else if(x==13)
		{
			jobprice_levelTxt.text="3700";
			jobprice_Lostcanvas.text="3700";
		}
		else if(x==14)
		{
			jobprice_levelTxt.text="3900";
			jobprice_Lostcanvas.text="3900";
		}
		else if(x==15)
		{
			jobprice_levelTxt.text="4000";
			jobprice_Lostcanvas.text="4000";
		}
		else if(x==16)
		{
			jobprice_levelTxt.text="4000";
			jobprice_Lostcanvas.text="4000";
		}
		else if(x==17)
		{
			jobprice_levelTxt.text="4100";
			jobprice_Lostcanvas.text="4100";
		}
		else if(x==18)
		{
			jobprice_levelTxt.text="4500";
			jobprice_Lostcanvas.text="4500";
		}
		else if(x==19)
		{
			jobprice_levelTxt.text="4600";
			jobprice_Lostcanvas.text="4600";
		}
		else if(x==20)
		{
			jobprice_levelTxt.text="4750";
			jobprice_Lostcanvas.text="4750";

		}
		else if(x==21)
		{
			jobprice_levelTxt.text="4800";
			jobprice_Lostcanvas.text="4800";
		}
		else if(x==22)
		{
			jobprice_levelTxt.text="4800";
			jobprice_Lostcanvas.text="4800";
		}
		else if(x==23)
		{
			jobprice_levelTxt.text="4900";
			jobprice_Lostcanvas.text="4900";
		}
		else if(x==24)
		{
			jobprice_levelTxt.text="5000";
			jobprice_Lostcanvas.text="5000";
		}
		else if(x==25)
		{
			jobprice_levelTxt.text="5000";
			jobprice_Lostcanvas.text="5000";
		}
	}
	/// <summary>
	/// Waits 7 seconds of scaled time, so a pause (timeScale 0) stretches the wait. It then plays
	/// "missionclose" on both panels, whichever was opened, and re-enables the buttons.
	/// </summary>
	IEnumerator missionInfoDisable()
	{
		mission_click=0;
		yield return new WaitForSeconds (7f);
		missionInfoObj.GetComponent<Animation>().Play("missionclose");
		missionCarInfoObj.GetComponent<Animation>().Play("missionclose");
		mission_click=1;

	}
	/// <summary>
	/// There are two paths. If no jump is active and Player_touch1 is true, it starts jumpwait,
	/// sets joyStop false, and leaves ani_let_Time alone. Otherwise, as long as jump_let_Time is 0,
	/// it also locks attacks and starts jumpwait1. Both paths need jump_let_Time to be 0, which the
	/// roll, slip and attack handlers set to 1 while they run.
	/// </summary>
	public void JumpBT()//	 Jump
	{
		if (jump1 == false && CNAbstractController.Player_touch1 == true) {
			if (jump_let_Time == 0) {
				jump1 = true;
				rolling_let_Time = 1;
				jump_let_Time = 1;
				slip_let_Time = 1;
				joyStop=false;
				MainPlayerOnj.GetComponent<Animation> ().CrossFade ("sam_jump");
				StartCoroutine ("jumpwait");
			}
		}
		else if (jump_let_Time == 0) 
		{
			jump1 = true;
			rolling_let_Time = 1;
			jump_let_Time = 1;
			slip_let_Time =1 ;
			ani_let_Time=1;
			MainPlayerOnj.GetComponent<Animation> ().CrossFade ("sam_jump");
			StartCoroutine ("jumpwait1");
		}
	}
	/// <summary>
	/// Clears rolling1 first so Update's jump branch is the only active move. After 1 second it
	/// returns to run or idle based on the current touch state, and reopens all four gates.
	/// </summary>
	IEnumerator jumpwait()
	{
		rolling1= false;
		yield return new WaitForSeconds (1f);
		if (CNAbstractController.Player_touch1 == true) {
			MainPlayerOnj.GetComponent<Animation> ().CrossFade ("sam_run");
		} else {
			MainPlayerOnj.GetComponent<Animation> ().CrossFade ("sam_idle");
		}
		jump1 = false;
		rolling_let_Time = 0;
		jump_let_Time = 0;
		slip_let_Time = 0;
		ani_let_Time= 0;
	}
	/// <summary>
	/// Identical in effect to jumpwait. It is started by the no-touch path of JumpBT, which also
	/// locked ani_let_Time.
	/// </summary>
	IEnumerator jumpwait1()
	{
		rolling1= false;
		yield return new WaitForSeconds(1f);
		if (CNAbstractController.Player_touch1 == true) {
			MainPlayerOnj.GetComponent<Animation> ().CrossFade ("sam_run");
		} else {
			MainPlayerOnj.GetComponent<Animation> ().CrossFade ("sam_idle");
		}
		jump1 = false;
		rolling_let_Time = 0;
		jump_let_Time = 0;
		slip_let_Time = 0;
		ani_let_Time= 0;
	}
	/// <summary>
	/// Starts a roll only when none is active and rolling_let_Time is 0. A touched start uses
	/// rollingwait1, and an untouched start also locks attacks and uses rollingwait.
	/// </summary>
	public void RollingBT()      
	{
		if (rolling1 == false && CNAbstractController.Player_touch1 == true) {
			if (rolling_let_Time == 0)
			{
				rolling1 = true;
				rolling_let_Time = 1;
				jump_let_Time = 1;
				slip_let_Time = 1;
				MainPlayerOnj.GetComponent<Animation> ().CrossFade ("sam_rolling");
				StartCoroutine ("rollingwait1");
			}
		}
		else if (rolling1 == false && rolling_let_Time==0)
		{
			rolling1 = true;
			rolling_let_Time = 1;
			jump_let_Time = 1;
			slip_let_Time = 1;
			ani_let_Time= 1;
			MainPlayerOnj.GetComponent<Animation> ().CrossFade ("sam_rolling");
			StartCoroutine ("rollingwait"); 
		}
	}
	/// <summary>
	/// After 1.3 seconds it starts rollingwait1 or rollingwait depending on touch. Each of those
	/// waits a further 1.3 seconds before resetting.
	/// </summary>
	IEnumerator rollingEndWait()
	{
		
		yield return new WaitForSeconds(1.3f);
		if(CNAbstractController.Player_touch1 == true)
		{
			StartCoroutine("rollingwait1");
		}
		else
		{
			StartCoroutine("rollingwait");
		}
	}
	/// <summary>
	/// Clears jump1 so a roll replaces any jump in Update. After 1.3 seconds of scaled time it
	/// restores run or idle and reopens all gates.
	/// </summary>
	IEnumerator rollingwait()
	{
		jump1 = false;
		yield return new WaitForSeconds(1.3f);
		if(CNAbstractController.Player_touch1 == true)
		{
			MainPlayerOnj.GetComponent<Animation> ().CrossFade ("sam_run");
		}
		else
		{
			MainPlayerOnj.GetComponent<Animation> ().CrossFade ("sam_idle");
		}
		rolling1=false;
		rolling_let_Time = 0;
		jump_let_Time = 0;
		slip_let_Time = 0;
		ani_let_Time= 0;
	}
	/// <summary>
	/// Same timing and resets as rollingwait. It is started from the touched path of RollingBT.
	/// </summary>
	IEnumerator rollingwait1()
	{
		jump1 = false;
		yield return new WaitForSeconds(1.3f);
		if(CNAbstractController.Player_touch1 == true)
		{
			MainPlayerOnj.GetComponent<Animation> ().CrossFade ("sam_run");
		}
		else
		{
			MainPlayerOnj.GetComponent<Animation> ().CrossFade ("sam_idle");
		}
		rolling1=false;
		rolling_let_Time = 0;
		jump_let_Time = 0;
		slip_let_Time = 0;
		ani_let_Time= 0;
	}
	/// <summary>
	/// Starts a slip only when slip_let_Time is 0. The touched path leaves ani_let_Time at 0, so a
	/// punch or kick can still start during that slip. The untouched path blocks attacks as well.
	/// </summary>
	public void carslip()      //Car slip
	{
		
		if (carslip1 == false && CNAbstractController.Player_touch1 == true) {
			if(slip_let_Time==0)
			{
				carslip1 = true;
				slip_let_Time = 1;
				jump_let_Time = 1;
				rolling_let_Time = 1;
				MainPlayerOnj.GetComponent<Animation>().CrossFade("slip");
				StartCoroutine("carslipwait");
			}
		}
		else if (slip_let_Time == 0) {
			carslip1 = true;
			slip_let_Time = 1;
			jump_let_Time = 1;
			rolling_let_Time = 1;
			ani_let_Time = 1;
			StartCoroutine("carslipwait1");
			MainPlayerOnj.GetComponent<Animation>().CrossFade("slip");
		}
	}
	/// <summary>
	/// After 1.5 seconds it starts carslipwait or carslipwait1 depending on touch, adding another
	/// 1.5 seconds before the gates reopen.
	/// </summary>
	IEnumerator carslipEndWait()
	{
		
		yield return new WaitForSeconds(1.5f);
		if(CNAbstractController.Player_touch1 == true)
		{
			StartCoroutine("carslipwait");
		}
		else
		{
			StartCoroutine("carslipwait1");
		}
	}
	/// <summary>
	/// Clears the roll and jump flags so only the slip branch moves the player. After 1.5 seconds
	/// it clears carslip1 and reopens every gate.
	/// </summary>
	IEnumerator carslipwait()
	{
		rolling1 = false;
		jump1 = false;
		yield return new WaitForSeconds(1.5f);
		if(CNAbstractController.Player_touch1 == true)
		{
			MainPlayerOnj.GetComponent<Animation> ().CrossFade ("sam_run");
		}
		else
		{
			MainPlayerOnj.GetComponent<Animation> ().CrossFade ("sam_idle");
		}
		carslip1 = false;
		slip_let_Time = 0;
		jump_let_Time = 0;
		rolling_let_Time = 0;
		ani_let_Time= 0;
	}
	/// <summary>
	/// Same effect as carslipwait. It is started from the untouched path of carslip.
	/// </summary>
	IEnumerator carslipwait1()
	{
		rolling1 = false;
		jump1 = false;
		yield return new WaitForSeconds(1.5f);
		if(CNAbstractController.Player_touch1 == true)
		{
			MainPlayerOnj.GetComponent<Animation> ().CrossFade ("sam_run");
		}
		else
		{
			MainPlayerOnj.GetComponent<Animation> ().CrossFade ("sam_idle");
		}
		carslip1 = false;
		slip_let_Time = 0;
		jump_let_Time = 0;
		rolling_let_Time = 0;
		ani_let_Time= 0;
	}
	/// <summary>
	/// A punch starts only when ani_let_Time is 0. It blocks rolls and jumps but not slips.
	/// wait_punch2 keeps the hand colliders live for 1.3 seconds.
	/// </summary>
	public void combo2() //   punch
	{
		{
			if (ani_let_Time == 0) {
				ani_let_Time = 1;
				rolling_let_Time = 1;
				jump_let_Time = 1;
				MainPlayerOnj.GetComponent<Animation> ().CrossFade ("sam_punch2");
				StartCoroutine ("wait_punch2");
				
			}
		}
	}
	/// <summary>
	/// A kick uses the same gate as the punch. wait_kick1 keeps the foot colliders live for 1.8
	/// seconds before reopening the gates.
	/// </summary>
	public void combo3()      // kick
	{
		{
			if (ani_let_Time == 0) {
				ani_let_Time = 1;
				rolling_let_Time = 1;
				jump_let_Time = 1;
				MainPlayerOnj.GetComponent<Animation> ().CrossFade ("sam_kick1");
				StartCoroutine ("wait_kick1");
			}
		}
	}
	public void carjump()
	{
		MainPlayerOnj.GetComponent<Animation>().CrossFade("carjump");
		StartCoroutine("wait_idle");
		
		if(ani_let_Time == 0)
		{
			MainPlayerOnj.GetComponent<Animation>().CrossFade("carjump");
			StartCoroutine("wait_idle");
			
			ani_let_Time = 1;
		}
	}
	/// <summary>
	/// Returns to idle after 1.7 seconds and clears only ani_let_Time. The jump, roll and slip
	/// gates are left as they were.
	/// </summary>
	IEnumerator wait_idle()
	{
		yield  return new WaitForSeconds(1.7f);
		MainPlayerOnj.GetComponent<Animation>().CrossFade("sam_idle");
		ani_let_Time = 0;
	}
	/// <summary>
	/// Enables the hand colliders and disables the foot colliders for 1.3 seconds. It then clears
	/// only ani_let_Time, not the roll or jump gates.
	/// </summary>
	IEnumerator wait_punch1()
	{
		GameObject rightLeg1 = GameObject.Find ("MainPlayer/Bind_Hips/Bind_RightUpLeg/Bind_RightLeg/Bind_RightFoot");
		rightLeg1.GetComponent<Collider>().enabled=false;
		
		GameObject legleft1 = GameObject.Find ("MainPlayer/Bind_Hips/Bind_LeftUpLeg/Bind_LeftLeg/Bind_LeftFoot");
		legleft1.GetComponent<Collider>().enabled=false;
		
		GameObject leftHand = GameObject.Find ("MainPlayer/Bind_Hips/Bind_Spine/Bind_Spine1/Bind_Spine2/Bind_LeftShoulder/Bind_LeftArm/Bind_LeftForeArm/Bind_LeftHand");
		leftHand.GetComponent<Collider>().enabled=true;
		
		GameObject rightHand = GameObject.Find ("MainPlayer/Bind_Hips/Bind_Spine/Bind_Spine1/Bind_Spine2/Bind_RightShoulder/Bind_RightArm/Bind_RightForeArm/Bind_RightHand");
		rightHand.GetComponent<Collider>().enabled=true;
		
		yield return new WaitForSeconds(1.3f);
		ani_let_Time = 0;
		MainPlayerOnj.GetComponent<Animation>().CrossFade("sam_idle");
		
		GameObject leftHand1 = GameObject.Find ("MainPlayer/Bind_Hips/Bind_Spine/Bind_Spine1/Bind_Spine2/Bind_LeftShoulder/Bind_LeftArm/Bind_LeftForeArm/Bind_LeftHand");
		leftHand1.GetComponent<Collider>().enabled=false;
		
		GameObject rightHand1 = GameObject.Find ("MainPlayer/Bind_Hips/Bind_Spine/Bind_Spine1/Bind_Spine2/Bind_RightShoulder/Bind_RightArm/Bind_RightForeArm/Bind_RightHand");
		rightHand1.GetComponent<Collider>().enabled=false;
	}
	/// <summary>
	/// Hand colliders are live only during the 1.3-second wait. The gates are cleared before the
	/// colliders are turned off, so a new attack started later cannot have its colliders switched
	/// off by this coroutine.
	/// </summary>
	IEnumerator wait_punch2()
	{
		GameObject rightLeg1 = GameObject.Find ("MainPlayer/Bind_Hips/Bind_RightUpLeg/Bind_RightLeg/Bind_RightFoot");
		rightLeg1.GetComponent<Collider>().enabled=false;
		
		GameObject legleft1 = GameObject.Find ("MainPlayer/Bind_Hips/Bind_LeftUpLeg/Bind_LeftLeg/Bind_LeftFoot");
		legleft1.GetComponent<Collider>().enabled=false;
		
		GameObject leftHand = GameObject.Find ("MainPlayer/Bind_Hips/Bind_Spine/Bind_Spine1/Bind_Spine2/Bind_LeftShoulder/Bind_LeftArm/Bind_LeftForeArm/Bind_LeftHand");
		leftHand.GetComponent<Collider>().enabled=true;
		
		GameObject rightHand = GameObject.Find ("MainPlayer/Bind_Hips/Bind_Spine/Bind_Spine1/Bind_Spine2/Bind_RightShoulder/Bind_RightArm/Bind_RightForeArm/Bind_RightHand");
		rightHand.GetComponent<Collider>().enabled=true;
		
		yield return new WaitForSeconds(1.3f);
		rolling_let_Time = 0;
		jump_let_Time = 0;
		ani_let_Time = 0;
		if(CNAbstractController.Player_touch1 == true)
		{
			MainPlayerOnj.GetComponent<Animation>().CrossFade("sam_run");
		}
		else
		{
			MainPlayerOnj.GetComponent<Animation>().CrossFade("sam_idle");
		}
		
		GameObject leftHand1 = GameObject.Find ("MainPlayer/Bind_Hips/Bind_Spine/Bind_Spine1/Bind_Spine2/Bind_LeftShoulder/Bind_LeftArm/Bind_LeftForeArm/Bind_LeftHand");
		leftHand1.GetComponent<Collider>().enabled=false;
		
		GameObject rightHand1 = GameObject.Find ("MainPlayer/Bind_Hips/Bind_Spine/Bind_Spine1/Bind_Spine2/Bind_RightShoulder/Bind_RightArm/Bind_RightForeArm/Bind_RightHand");
		rightHand1.GetComponent<Collider>().enabled=false;
		
	}
	/// <summary>
	/// Turns on the foot colliders and turns off the hand colliders for the 1.8-second kick, then
	/// turns the foot colliders off again.
	/// </summary>
	IEnumerator wait_kick1()
	{
		GameObject rightLeg1 = GameObject.Find ("MainPlayer/Bind_Hips/Bind_RightUpLeg/Bind_RightLeg/Bind_RightFoot");
		rightLeg1.GetComponent<Collider>().enabled=true;
		
		GameObject legleft1 = GameObject.Find ("MainPlayer/Bind_Hips/Bind_LeftUpLeg/Bind_LeftLeg/Bind_LeftFoot");
		legleft1.GetComponent<Collider>().enabled=true;
		
		GameObject leftHand = GameObject.Find ("MainPlayer/Bind_Hips/Bind_Spine/Bind_Spine1/Bind_Spine2/Bind_LeftShoulder/Bind_LeftArm/Bind_LeftForeArm/Bind_LeftHand");
		leftHand.GetComponent<Collider>().enabled=false;
		
		GameObject rightHand = GameObject.Find ("MainPlayer/Bind_Hips/Bind_Spine/Bind_Spine1/Bind_Spine2/Bind_RightShoulder/Bind_RightArm/Bind_RightForeArm/Bind_RightHand");
		rightHand.GetComponent<Collider>().enabled=false;
		
		yield return new WaitForSeconds(1.8f);
		ani_let_Time = 0;
		rolling_let_Time = 0;
		jump_let_Time = 0;
		if(CNAbstractController.Player_touch1 == true)
		{
			MainPlayerOnj.GetComponent<Animation>().CrossFade("sam_run");
		}
		else
		{
			MainPlayerOnj.GetComponent<Animation>().CrossFade("sam_idle");
		}
		
		GameObject leg2 = GameObject.Find ("MainPlayer/Bind_Hips/Bind_RightUpLeg/Bind_RightLeg/Bind_RightFoot");
		leg2.GetComponent<Collider>().enabled=false;
		
		GameObject legleft2 = GameObject.Find ("MainPlayer/Bind_Hips/Bind_LeftUpLeg/Bind_LeftLeg/Bind_LeftFoot");
		legleft2.GetComponent<Collider>().enabled=false;
		
	}
	/// <summary>
	/// Not started anywhere in this class. After 1.8 seconds it returns to idle and turns the foot
	/// colliders off.
	/// </summary>
	IEnumerator wait_kick2()
	{	
		GameObject leg2 = GameObject.Find ("MainPlayer/Bind_Hips/Bind_RightUpLeg/Bind_RightLeg/Bind_RightFoot");
		leg2.GetComponent<Collider>().enabled=true;
		
		GameObject legleft2 = GameObject.Find ("MainPlayer/Bind_Hips/Bind_LeftUpLeg/Bind_LeftLeg/Bind_LeftFoot");
		legleft2.GetComponent<Collider>().enabled=true;
		
		GameObject leftHand = GameObject.Find ("MainPlayer/Bind_Hips/Bind_Spine/Bind_Spine1/Bind_Spine2/Bind_LeftShoulder/Bind_LeftArm/Bind_LeftForeArm/Bind_LeftHand");
		leftHand.GetComponent<Collider>().enabled=false;
		
		GameObject rightHand = GameObject.Find ("MainPlayer/Bind_Hips/Bind_Spine/Bind_Spine1/Bind_Spine2/Bind_RightShoulder/Bind_RightArm/Bind_RightForeArm/Bind_RightHand");
		rightHand.GetComponent<Collider>().enabled=false;
		
		yield return new WaitForSeconds(1.8f);
		MainPlayerOnj.GetComponent<Animation>().CrossFade("sam_idle");
		
		GameObject leg2p = GameObject.Find ("MainPlayer/Bind_Hips/Bind_RightUpLeg/Bind_RightLeg/Bind_RightFoot");
		leg2p.GetComponent<Collider>().enabled=false;
		
		GameObject legleft2p = GameObject.Find ("MainPlayer/Bind_Hips/Bind_LeftUpLeg/Bind_LeftLeg/Bind_LeftFoot");
		legleft2p.GetComponent<Collider>().enabled=false;
		
	}
	
	/// <summary>
	/// Hides the lock first, then checks the first enabled gun slot from 1 to 8. If that slot's
	/// purchase key is 0, the lock is shown. Any nonzero value hides it and stores "gun" as slot
	/// minus one; for example, slot 3 with AK47_PURCHASE set stores 2. When slot 0 is selected, no
	/// branch matches, so the lock stays hidden and "gun" is left unchanged.
	/// </summary>
	void checkGunLock()
	{
		gunLock.enabled=false;
		if(allgunsImg[1].enabled)//pistol
		{
			if(PlayerPrefs.GetInt("PISTOL_PURCHASE") ==0)
			{
				gunLock.enabled=true;
			}
			else
			{
				gunLock.enabled=false;
				PlayerPrefs.SetInt("gun",0);
			}
		}
		else if(allgunsImg[2].enabled)//shotgun
		{
			if(PlayerPrefs.GetInt("SHOTGUN_PURCHASE") ==0)
			{
				
					gunLock.enabled=true;

			}
			else
			{
				gunLock.enabled=false;
				PlayerPrefs.SetInt("gun",1);
			}
		}
		else if(allgunsImg[3].enabled)//ak47
		{
			if(PlayerPrefs.GetInt("AK47_PURCHASE") ==0)
			{
				
					gunLock.enabled=true;

			}
			else
			{
				gunLock.enabled=false;
				PlayerPrefs.SetInt("gun",2);
			}
		}
		else if(allgunsImg[4].enabled)//machinegun
		{
			if(PlayerPrefs.GetInt("machinegun_PURCHASE") ==0)
			{
				
					gunLock.enabled=true;

			}
			else
			{
				gunLock.enabled=false;
				PlayerPrefs.SetInt("gun",3);
			}
		}
		else if(allgunsImg[5].enabled)//RPG
		{
			if(PlayerPrefs.GetInt("RPG_PURCHASE") ==0)
			{
				
					gunLock.enabled=true;

			}
			else
			{
				gunLock.enabled=false;
				PlayerPrefs.SetInt("gun",4);
			}
		}
		else if(allgunsImg[6].enabled)
		{
			if(PlayerPrefs.GetInt("NewGun1_PURCHASE") ==0)
			{
				
					gunLock.enabled=true;

			}
			else
			{
				gunLock.enabled=false;
				PlayerPrefs.SetInt("gun",5);
			}
		}
		else if(allgunsImg[7].enabled)
		{
			if(PlayerPrefs.GetInt("NewGun2_PURCHASE") ==0)
			{
				
					gunLock.enabled=true;

			}
			else
			{
				gunLock.enabled=false;
				PlayerPrefs.SetInt("gun",6);
			}
		}
		else if(allgunsImg[8].enabled)
		{
			if(PlayerPrefs.GetInt("NewGun3_PURCHASE") ==0)
			{
				
					gunLock.enabled=true;

			}
			else
			{
				gunLock.enabled=false;
				PlayerPrefs.SetInt("gun",7);
			}
		}
	}
	public void loadGUnSound()
	{
		GameObject sou = GameObject.Find ("ForSound");///backGround sound
		sou.GetComponent <BGSound> ().gunloadPlay ();
	}
	/// <summary>
	/// Moves the selection one slot toward slot 0 unless run_changeguns is 1. When slot 0 is
	/// already selected, no branch matches and nothing changes. Each branch enables exactly one
	/// slot image and at most one gun model, and plays that gun's animation.
	/// </summary>
	public void GunsChangeLeft()
	{
		if(CNAbstractController.run_changeguns==1)
		{
			
		}
		else{
		// Moving from slot 1 to slot 0 disables every gun model and GunsFires and plays idle. It
		// is the only left move that plays the button sound instead of the reload sound.
		if(allgunsImg[1].enabled==true)
		{
			allgunsImg[0].enabled=true;
			allgunsImg[1].enabled=false;
			allgunsImg[2].enabled=false;
			allgunsImg[3].enabled=false;
			allgunsImg[4].enabled=false;
			allgunsImg[5].enabled=false;
			allgunsImg[6].enabled=false;
			allgunsImg[7].enabled=false;
			allgunsImg[8].enabled=false;

			allGunsObj[0].SetActive(false);
			allGunsObj[1].SetActive(false);
			allGunsObj[2].SetActive(false);
			allGunsObj[3].SetActive(false);
			allGunsObj[4].SetActive(false);
			allGunsObj[5].SetActive(false);
			allGunsObj[6].SetActive(false);
			allGunsObj[7].SetActive(false);

			MainPlayerOnj.GetComponent<Animation>().Play("sam_idle");
			GunsFires.SetActive(false);

			GameObject sou = GameObject.Find ("ForSound");///backGround sound
			sou.GetComponent <BGSound> ().BTEffect ();

		}
		else if(allgunsImg[2].enabled==true)
		{
			allgunsImg[0].enabled=false;
			allgunsImg[1].enabled=true;
			allgunsImg[2].enabled=false;
			allgunsImg[3].enabled=false;
			allgunsImg[4].enabled=false;
			allgunsImg[5].enabled=false;
			allgunsImg[6].enabled=false;
			allgunsImg[7].enabled=false;
			allgunsImg[8].enabled=false;

			allGunsObj[0].SetActive(true);
			allGunsObj[1].SetActive(false);
			allGunsObj[2].SetActive(false);
			allGunsObj[3].SetActive(false);
			allGunsObj[4].SetActive(false);
			allGunsObj[5].SetActive(false);
			allGunsObj[6].SetActive(false);
			allGunsObj[7].SetActive(false);

			// In the left moves, "gun" is set to the gun index only when the purchase key equals
			// the slot number (pistol 1, shotgun 2, and so on up to 7). Any other value stores
			// 110. The lock stays hidden either way until the next checkGunLock.
			if(PlayerPrefs.GetInt("PISTOL_PURCHASE")==1)
				{
				PlayerPrefs.SetInt("gun",0);
				gunLock.enabled=false;
			}
			else
			{
				PlayerPrefs.SetInt("gun",110);
				gunLock.enabled=false;
			}

			MainPlayerOnj.GetComponent<Animation>().Play("sam_pistol_1");
			loadGUnSound();
		}
		else if(allgunsImg[3].enabled==true)
		{
			allgunsImg[0].enabled=false;
			allgunsImg[1].enabled=false;
			allgunsImg[2].enabled=true;
			allgunsImg[3].enabled=false;
			allgunsImg[4].enabled=false;
			allgunsImg[5].enabled=false;
			allgunsImg[6].enabled=false;
			allgunsImg[7].enabled=false;
			allgunsImg[8].enabled=false;

			allGunsObj[0].SetActive(false);
			allGunsObj[1].SetActive(true);
			allGunsObj[2].SetActive(false);
			allGunsObj[3].SetActive(false);
			allGunsObj[4].SetActive(false);
			allGunsObj[5].SetActive(false);
			allGunsObj[6].SetActive(false);
			allGunsObj[7].SetActive(false);

			MainPlayerOnj.GetComponent<Animation>().Play("sam_shotgun_1");
			if(PlayerPrefs.GetInt("SHOTGUN_PURCHASE")==2)
			{
				PlayerPrefs.SetInt("gun",1);
			}
			else
			{
				PlayerPrefs.SetInt("gun",110);
				gunLock.enabled=false;
			}
			loadGUnSound();
		}
		else if(allgunsImg[4].enabled==true)
		{
			allgunsImg[0].enabled=false;
			allgunsImg[1].enabled=false;
			allgunsImg[2].enabled=false;
			allgunsImg[3].enabled=true;
			allgunsImg[4].enabled=false;
			allgunsImg[5].enabled=false;
			allgunsImg[6].enabled=false;
			allgunsImg[7].enabled=false;
			allgunsImg[8].enabled=false;

			allGunsObj[0].SetActive(false);
			allGunsObj[1].SetActive(false);
			allGunsObj[2].SetActive(true);
			allGunsObj[3].SetActive(false);
			allGunsObj[4].SetActive(false);
			allGunsObj[5].SetActive(false);
			allGunsObj[6].SetActive(false);
			allGunsObj[7].SetActive(false);


			MainPlayerOnj.GetComponent<Animation>().Play("sam_ak47_1");
			if(PlayerPrefs.GetInt("AK47_PURCHASE")==3)
			{
				PlayerPrefs.SetInt("gun",2);
			}
			else
			{
				PlayerPrefs.SetInt("gun",110);
				gunLock.enabled=false;
			}
			loadGUnSound();
		}
		else if(allgunsImg[5].enabled==true)
		{
			allgunsImg[0].enabled=false;
			allgunsImg[1].enabled=false;
			allgunsImg[2].enabled=false;
			allgunsImg[3].enabled=false;
			allgunsImg[4].enabled=true;
			allgunsImg[5].enabled=false;
			allgunsImg[6].enabled=false;
			allgunsImg[7].enabled=false;
			allgunsImg[8].enabled=false;
			allGunsObj[0].SetActive(false);
			allGunsObj[1].SetActive(false);
			allGunsObj[2].SetActive(false);
			allGunsObj[3].SetActive(true);
			allGunsObj[4].SetActive(false);
			allGunsObj[5].SetActive(false);
			allGunsObj[6].SetActive(false);
			allGunsObj[7].SetActive(false);

			MainPlayerOnj.GetComponent<Animation>().Play("sam_machinegun_1");
			if(PlayerPrefs.GetInt("machinegun_PURCHASE")==4)
			{
				PlayerPrefs.SetInt("gun",3);
			}
			else
			{
				PlayerPrefs.SetInt("gun",110);
				gunLock.enabled=false;
			}
			loadGUnSound();
		}
		else if(allgunsImg[6].enabled==true)
		{
			allgunsImg[0].enabled=false;
			allgunsImg[1].enabled=false;
			allgunsImg[2].enabled=false;
			allgunsImg[3].enabled=false;
			allgunsImg[4].enabled=false;
			allgunsImg[5].enabled=true;
			allgunsImg[6].enabled=false;
			allgunsImg[7].enabled=false;
			allgunsImg[8].enabled=false;
			allGunsObj[0].SetActive(false);
			allGunsObj[1].SetActive(false);
			allGunsObj[2].SetActive(false);
			allGunsObj[3].SetActive(false);
			allGunsObj[4].SetActive(true);
			allGunsObj[5].SetActive(false);
			allGunsObj[6].SetActive(false);
			allGunsObj[7].SetActive(false);

			MainPlayerOnj.GetComponent<Animation>().Play("sam_RPG_1");
			if(PlayerPrefs.GetInt("RPG_PURCHASE")==5)
			{
				PlayerPrefs.SetInt("gun",4);
			}
			else
			{
				PlayerPrefs.SetInt("gun",110);
				gunLock.enabled=false;
			}
			loadGUnSound();
		}
		else if(allgunsImg[7].enabled==true)
		{
			allgunsImg[0].enabled=false;
			allgunsImg[1].enabled=false;
			allgunsImg[2].enabled=false;
			allgunsImg[3].enabled=false;
			allgunsImg[4].enabled=false;
			allgunsImg[5].enabled=false;
			allgunsImg[6].enabled=true;
			allgunsImg[7].enabled=false;
			allgunsImg[8].enabled=false;

			allGunsObj[0].SetActive(false);
			allGunsObj[1].SetActive(false);
			allGunsObj[2].SetActive(false);
			allGunsObj[3].SetActive(false);
			allGunsObj[4].SetActive(false);
			allGunsObj[5].SetActive(true);
			allGunsObj[6].SetActive(false);
			allGunsObj[7].SetActive(false);

			MainPlayerOnj.GetComponent<Animation>().Play("newGun1_1");
			if(PlayerPrefs.GetInt("NewGun1_PURCHASE")==6)
			{
				PlayerPrefs.SetInt("gun",5);
			}
			else
			{
				PlayerPrefs.SetInt("gun",110);
				gunLock.enabled=false;
			}

			loadGUnSound();
		}
		else if(allgunsImg[8].enabled==true)
		{
			allgunsImg[0].enabled=false;
			allgunsImg[1].enabled=false;
			allgunsImg[2].enabled=false;
			allgunsImg[3].enabled=false;
			allgunsImg[4].enabled=false;
			allgunsImg[5].enabled=false;
			allgunsImg[6].enabled=false;
			allgunsImg[7].enabled=true;
			allgunsImg[8].enabled=false;

			allGunsObj[0].SetActive(false);
			allGunsObj[1].SetActive(false);
			allGunsObj[2].SetActive(false);
			allGunsObj[3].SetActive(false);
			allGunsObj[4].SetActive(false);
			allGunsObj[5].SetActive(false);
			allGunsObj[6].SetActive(true);
			allGunsObj[7].SetActive(false);

			MainPlayerOnj.GetComponent<Animation>().Play("newGun2_1");

			if(PlayerPrefs.GetInt("NewGun2_PURCHASE")==7)
			{

				PlayerPrefs.SetInt("gun",6);
			}
			else
			{
				PlayerPrefs.SetInt("gun",110);
				gunLock.enabled=false;
			}			
			loadGUnSound();
		}
	}
	}
	/// <summary>
	/// Moves the selection one slot up unless run_changeguns is 1. GunsFires is enabled before the
	/// slot check, so it turns on even when slot 8 is already selected and no branch runs. In these
	/// branches the lock is shown whenever the purchase key differs from the slot number.
	/// </summary>
	public void GunsChangeRight()
	{
		if(CNAbstractController.run_changeguns==1)
		{
			
		}
		else
		{
		GunsFires.SetActive(true);
		if(allgunsImg[0].enabled==true)
		{
			allgunsImg[0].enabled=false;
			allgunsImg[1].enabled=true;
			allgunsImg[2].enabled=false;
			allgunsImg[3].enabled=false;
			allgunsImg[4].enabled=false;
			allgunsImg[5].enabled=false;
			allgunsImg[6].enabled=false;
			allgunsImg[7].enabled=false;
			allgunsImg[8].enabled=false;

			allGunsObj[0].SetActive(true);
			allGunsObj[1].SetActive(false);
			allGunsObj[2].SetActive(false);
			allGunsObj[3].SetActive(false);
			allGunsObj[4].SetActive(false);
			allGunsObj[5].SetActive(false);
			allGunsObj[6].SetActive(false);
			allGunsObj[7].SetActive(false);

			// The pistol counts as bought here only when PISTOL_PURCHASE is exactly 1, whereas
			// checkGunLock accepts any nonzero value. A different nonzero value stores 110 and
			// shows the lock, until the next Update runs checkGunLock.
			if(PlayerPrefs.GetInt("PISTOL_PURCHASE")==1)
			{
				gunLock.enabled=false;
				PlayerPrefs.SetInt("gun",0);
			}
			else
			{
				PlayerPrefs.SetInt("gun",110);
				gunLock.enabled=true;
			}
			loadGUnSound();
			MainPlayerOnj.GetComponent<Animation>().Play("sam_pistol_1");
		}
		else if(allgunsImg[1].enabled==true)
		{
			allgunsImg[0].enabled=false;
			allgunsImg[1].enabled=false;
			allgunsImg[2].enabled=true;
			allgunsImg[3].enabled=false;
			allgunsImg[4].enabled=false;
			allgunsImg[5].enabled=false;
			allgunsImg[6].enabled=false;
			allgunsImg[7].enabled=false;

			allgunsImg[8].enabled=false;

			allGunsObj[0].SetActive(false);
			allGunsObj[1].SetActive(true);
			allGunsObj[2].SetActive(false);
			allGunsObj[3].SetActive(false);
			allGunsObj[4].SetActive(false);
			allGunsObj[5].SetActive(false);
			allGunsObj[6].SetActive(false);
			allGunsObj[7].SetActive(false);

			MainPlayerOnj.GetComponent<Animation>().Play("sam_shotgun_1");
			if(PlayerPrefs.GetInt("SHOTGUN_PURCHASE")==2)
			{
				gunLock.enabled=false;
				PlayerPrefs.SetInt("gun",1);
			}
			else
			{
				PlayerPrefs.SetInt("gun",110);
				gunLock.enabled=true;
			}
			loadGUnSound();
		}
		else if(allgunsImg[2].enabled==true)
		{
			allgunsImg[0].enabled=false;
			allgunsImg[1].enabled=false;
			allgunsImg[2].enabled=false;
			allgunsImg[3].enabled=true;
			allgunsImg[4].enabled=false;
			allgunsImg[5].enabled=false;
			allgunsImg[6].enabled=false;
			allgunsImg[7].enabled=false;

			allgunsImg[8].enabled=false;

			allGunsObj[0].SetActive(false);
			allGunsObj[1].SetActive(false);
			allGunsObj[2].SetActive(true);
			allGunsObj[3].SetActive(false);
			allGunsObj[4].SetActive(false);
			allGunsObj[5].SetActive(false);
			allGunsObj[6].SetActive(false);
			allGunsObj[7].SetActive(false);

			MainPlayerOnj.GetComponent<Animation>().Play("sam_ak47_1");
			if(PlayerPrefs.GetInt("AK47_PURCHASE")==3)
			{
				gunLock.enabled=false;
				PlayerPrefs.SetInt("gun",2);
			}
			else
			{
				PlayerPrefs.SetInt("gun",110);
				gunLock.enabled=true;
			}
			loadGUnSound();
		}
		else if(allgunsImg[3].enabled==true)
		{
			allgunsImg[0].enabled=false;
			allgunsImg[1].enabled=false;
			allgunsImg[2].enabled=false;
			allgunsImg[3].enabled=false;
			allgunsImg[4].enabled=true;
			allgunsImg[5].enabled=false;
			allgunsImg[6].enabled=false;
			allgunsImg[7].enabled=false;
			allgunsImg[8].enabled=false;
			allGunsObj[0].SetActive(false);
			allGunsObj[1].SetActive(false);
			allGunsObj[2].SetActive(false);
			allGunsObj[3].SetActive(true);
			allGunsObj[4].SetActive(false);
			allGunsObj[5].SetActive(false);
			allGunsObj[6].SetActive(false);
			allGunsObj[7].SetActive(false);

			MainPlayerOnj.GetComponent<Animation>().Play("sam_machinegun_1");
			if(PlayerPrefs.GetInt("machinegun_PURCHASE")==4)
			{
				gunLock.enabled=false;
				PlayerPrefs.SetInt("gun",3);
			}
			else
			{
				PlayerPrefs.SetInt("gun",110);
				gunLock.enabled=true;
			}
			loadGUnSound();
		}
		else if(allgunsImg[4].enabled==true)
		{
			allgunsImg[0].enabled=false;
			allgunsImg[1].enabled=false;
			allgunsImg[2].enabled=false;
			allgunsImg[3].enabled=false;
			allgunsImg[4].enabled=false;
			allgunsImg[5].enabled=true;
			allgunsImg[6].enabled=false;
			allgunsImg[7].enabled=false;
			allgunsImg[8].enabled=false;
			allGunsObj[0].SetActive(false);
			allGunsObj[1].SetActive(false);
			allGunsObj[2].SetActive(false);
			allGunsObj[3].SetActive(false);
			allGunsObj[4].SetActive(true);
			allGunsObj[5].SetActive(false);
			allGunsObj[6].SetActive(false);
			allGunsObj[7].SetActive(false);

			MainPlayerOnj.GetComponent<Animation>().Play("sam_RPG_1");
			if(PlayerPrefs.GetInt("RPG_PURCHASE")==5)
			{
				gunLock.enabled=false;
				PlayerPrefs.SetInt("gun",4);				
			}
			else
			{
				PlayerPrefs.SetInt("gun",110);
				gunLock.enabled=true;
			}
			loadGUnSound();
		}
		else if(allgunsImg[5].enabled==true)
		{
			allgunsImg[0].enabled=false;
			allgunsImg[1].enabled=false;
			allgunsImg[2].enabled=false;
			allgunsImg[3].enabled=false;
			allgunsImg[4].enabled=false;
			allgunsImg[5].enabled=false;
			allgunsImg[6].enabled=true;
			allgunsImg[7].enabled=false;
			allgunsImg[8].enabled=false;
			allGunsObj[0].SetActive(false);
			allGunsObj[1].SetActive(false);
			allGunsObj[2].SetActive(false);
			allGunsObj[3].SetActive(false);
			allGunsObj[4].SetActive(false);
			allGunsObj[5].SetActive(true);
			allGunsObj[6].SetActive(false);
			allGunsObj[7].SetActive(false);

			MainPlayerOnj.GetComponent<Animation>().Play("newGun1_1");
			if(PlayerPrefs.GetInt("NewGun1_PURCHASE")==6)
			{
				gunLock.enabled=false;
				PlayerPrefs.SetInt("gun",5);
			}
			else
			{
				PlayerPrefs.SetInt("gun",110);
				gunLock.enabled=true;
			}
			loadGUnSound();
		}
		else if(allgunsImg[6].enabled==true)
		{
			allgunsImg[0].enabled=false;
			allgunsImg[1].enabled=false;
			allgunsImg[2].enabled=false;
			allgunsImg[3].enabled=false;
			allgunsImg[4].enabled=false;
			allgunsImg[5].enabled=false;
			allgunsImg[6].enabled=false;
			allgunsImg[7].enabled=true;
			allgunsImg[8].enabled=false;
			allGunsObj[0].SetActive(false);
			allGunsObj[1].SetActive(false);
			allGunsObj[2].SetActive(false);
			allGunsObj[3].SetActive(false);
			allGunsObj[4].SetActive(false);
			allGunsObj[5].SetActive(false);
			allGunsObj[6].SetActive(true);
			allGunsObj[7].SetActive(false);

			MainPlayerOnj.GetComponent<Animation>().Play("newGun2_1");
			if(PlayerPrefs.GetInt("NewGun2_PURCHASE")==7)
			{
				gunLock.enabled=false;
				PlayerPrefs.SetInt("gun",6);
			}
			else
			{
				PlayerPrefs.SetInt("gun",110);
				gunLock.enabled=true;
			}
			loadGUnSound();
		}
		else if(allgunsImg[7].enabled==true)
		{
			allgunsImg[0].enabled=false;
			allgunsImg[1].enabled=false;
			allgunsImg[2].enabled=false;
			allgunsImg[3].enabled=false;
			allgunsImg[4].enabled=false;
			allgunsImg[5].enabled=false;
			allgunsImg[6].enabled=false;
			allgunsImg[7].enabled=false;
			allgunsImg[8].enabled=true;
			allGunsObj[0].SetActive(false);
			allGunsObj[1].SetActive(false);
			allGunsObj[2].SetActive(false);
			allGunsObj[3].SetActive(false);
			allGunsObj[4].SetActive(false);
			allGunsObj[5].SetActive(false);
			allGunsObj[6].SetActive(false);
			allGunsObj[7].SetActive(true);

			// Slot 8 requires NewGun3_PURCHASE to equal 8 for "gun" to be set to 7.
			MainPlayerOnj.GetComponent<Animation>().Play("newGun3_1");
			if(PlayerPrefs.GetInt("NewGun3_PURCHASE")==8)
			{
				gunLock.enabled=false;
				PlayerPrefs.SetInt("gun",7);
			}
			else
			{
				PlayerPrefs.SetInt("gun",110);
				gunLock.enabled=true;
			}
			loadGUnSound();
		}
		}
	}
	/// <summary>
	/// Hands control to the car and sets the HUD per level. Levels 6, 10 and 21 hide the joystick
	/// and show the car arrow. Levels 14 and 18 show the joystick with the tank fire and camera
	/// buttons, and level 15 also shows its tank arrow. Every other level disables Car1 on the car
	/// and hides the joystick.
	/// </summary>
	public void GetINCAR()
	{
		ButtonClick ();
	
			if(AICAR != null)
			{
				AICAR.GetIn();
			}
			int x=PlayerPrefs.GetInt("game103A_LEVEL");
			if(x==6 || x==10 || x==21)
			{
				joystick.SetActive(false);
				carArrow.SetActive(true);
				tankFire.enabled=false;
				tankCamera.enabled=false;
			}
		else if(x==14)
		{
			joystick.SetActive(true);
			tankFire.enabled=true;
			tankCamera.enabled=true;
		}
		else if(x==15)
		{
			joystick.SetActive(true);
			lvl15_tankArrow.SetActive(true);
			tankFire.enabled=true;
			tankCamera.enabled=true;
		}
		else if(x==18)
		{
			joystick.SetActive(true);
			tankFire.enabled=true;
			tankCamera.enabled=true;
		}
			else
			{
				AICAR.gameObject.GetComponent<Car1>().enabled=false;
				joystick.SetActive(false);
				tankFire.enabled=false;
				tankCamera.enabled=false;
			}
			// Shared in-car state is set after the HUD is chosen. The stored "carInP_prefs" value
			// of 1 stays in PlayerPrefs after the scene ends, because nothing in this class resets
			// it.
			PlayerINcarPOS = true;
		GameObject carHorn = GameObject.Find ("ForSound");
		carHorn.GetComponent <BGSound> ().car_hornSoundStop ();
			
			PlayerPrefs.SetInt ("carInP_prefs", 1);
			AICAR.GetComponent<bounceTriggers> ().UnFreez ();
		
	}
	/// <summary>
	/// Re-enables Car1 and the joystick, hides the tank buttons, and plays "outofcar".
	/// wait_idleSnimation switches to idle 1.1 seconds later.
	/// </summary>
	public void GetOUTCAR()
	{
		ButtonClick ();
	
		if(AICAR != null)
		{
			AICAR.GetOutPlayerInCar ();
		}
		tankFire.enabled=false;
		tankCamera.enabled=false;
		AICAR.gameObject.GetComponent<Car1>().enabled=true;
		joystick.SetActive(true);
		MainPlayerOnj.GetComponent<Animation>().Play("outofcar");
		StartCoroutine("wait_idleSnimation");
		
		PlayerINcarPOS = false;
	}
	/// <summary>
	/// Runs every frame from Update. Above speed 10 the exit button is hidden. At or below 10 it is
	/// hidden on levels 6, 10 and 21 and shown elsewhere. When AICAR is null the button keeps its
	/// last state.
	/// </summary>
	public void visibleBt()
	{
		if (AICAR!= null) {
			if (AICAR.GetComponent<RCC_CarControllerV3> ().speed > 10) {
				CarOut.enabled = false;
			} else {
				int x = PlayerPrefs.GetInt ("game103A_LEVEL");
				if (x == 6 || x == 10 || x == 21) {
					CarOut.enabled = false;
				} else {
					CarOut.enabled = true;
				}
			}
		}
	}
	/// <summary>
	/// Places the player at the helicopter part's x and z with a fixed height of -0.031. It then
	/// restores the on-foot HUD and joystick, and stops the helicopter engine sound.
	/// </summary>
	public void HeliHeroOUT()
	{
		GameObject heliPos = GameObject.Find ("HelicopterModel/Cube_car1");
		MainPlayerOnj.SetActive (true);
		// Only x and z come from the helicopter. The fixed height puts the player at ground level
		// whatever the helicopter's altitude.
		Vector3 heliOutPos = new Vector3 (heliPos.transform.position.x,-0.031f,heliPos.transform.position.z);
		MainPlayerOnj.transform.position = heliOutPos;
		joystick.SetActive(true);
		FollowCamera.SetActive (false);
		HeliTakeBT.enabled = false;
		PlayareaCanvas.enabled = true;
		HeliCanvas.enabled = false;
		GameObject Heli1 = GameObject.Find ("ForSound");
		BGSound heliscript=Heli1.GetComponent<BGSound>();
		heliscript.Heli_ENGINE_Stop();
	}
	/// <summary>
	/// Hides the player and joystick and swaps to the helicopter canvas and follow camera. The
	/// player object is inactive from here until HeliHeroOUT turns it back on, so GameObject.Find
	/// lookups under "MainPlayer" fail in between.
	/// </summary>
	public void HeliTakeClick()
	{
		MainPlayerOnj.SetActive (false);
		joystick.SetActive(false);
		FollowCamera.SetActive (true);
		PlayareaCanvas.enabled = false;
		HeliCanvas.enabled = true;
		GameObject heliAerialView =GameObject.Find ("FolowCamera");
		FollowTargetCamera aerialViewScript=heliAerialView.GetComponent<FollowTargetCamera>();
		if(PlayerPrefs.GetInt("ChooseSpaceyan")==1)
		{
			HeliCanvas.enabled = true;
		}
	 	 	
	}
	/// <summary>
	/// Stops "outofcar" explicitly before playing idle. Play alone would not stop other clips on
	/// other layers.
	/// </summary>
	IEnumerator wait_idleSnimation()
	{
		yield return new WaitForSeconds(1.1f);
		MainPlayerOnj.GetComponent<Animation> ().Stop ("outofcar");
		MainPlayerOnj.GetComponent<Animation>().Play("sam_idle");
	}
	/// <summary>
	/// Setting timeScale to 0 also freezes every WaitForSeconds coroutine here, so pending jump,
	/// roll, slip, attack and mission timers hold until resumeBT restores 1.
	/// </summary>
	public void pauseCanvasOpenBt()
	{	
		ButtonClick ();
		pausecanvas.enabled = true;
		Time.timeScale = 0;
		GameObject backSound1 = GameObject.Find ("ForSound");//backGround sound
		backSound1.GetComponent <BGSound> ().Playarea1Stop();
		backSound1.GetComponent <BGSound> ().car_hornSoundStop ();
	}
	/// <summary>
	/// Restoring timeScale to 1 lets the paused coroutines continue from where they stopped, and
	/// restarts the play-area music.
	/// </summary>
	public void resumeBT()
	{	ButtonClick ();
		pausecanvas.enabled = false;
		Time.timeScale = 1;
		GameObject backSound1 = GameObject.Find ("ForSound");//backGround sound
		backSound1.GetComponent <BGSound> ().PlayareaPlay1();
	}
	/// <summary>
	/// Forwards to the "Ads" object. It throws if that object or its GoogleMobileAdsDemoScript is
	/// missing.
	/// </summary>
	public void moreGamesBT()
	{
		ButtonClick ();
		GameObject ad = GameObject.Find ("Ads");
		ad.GetComponent<GoogleMobileAdsDemoScript> ().MoreGames ();
	}
	public void rateUsBT()
	{ButtonClick ();
		GameObject ad = GameObject.Find ("Ads");
		ad.GetComponent<GoogleMobileAdsDemoScript> ().RateUs ();
	}
	/// <summary>
	/// timeScale is global and carries across scene loads. Resetting it here means a restart from
	/// the pause menu does not open the loading scene at 0.
	/// </summary>
	public void restartBT()
	{	ButtonClick ();
		Application.LoadLevel ("LoadingBar");
		Time.timeScale = 1;
	}
	/// <summary>
	/// The ad coroutine waits 0.5 seconds on the "Ads" object, which outlives the scene load.
	/// Restores timeScale as restartBT does, so the menu does not load frozen.
	/// </summary>
	public void HomeBT()
	{
		ButtonClick ();
		// The coroutine is attached to the ads component, not to this controller. Its lifetime
		// therefore follows that object rather than the play-area object.
		GameObject.Find ("Ads").GetComponent<GoogleMobileAdsDemoScript> ().StartCoroutine (ads1 ());
		Application.LoadLevel ("splash");
		Time.timeScale = 1;
	}
	/// <summary>
	/// Looks up "Ads" again after 0.5 seconds of scaled time instead of reusing the earlier
	/// reference. It then shows the interstitial and hides both banners.
	/// </summary>
	IEnumerator ads1()
	{
		yield return new WaitForSeconds(0.5f);
		GameObject ad = GameObject.Find ("Ads");
		ad.GetComponent<GoogleMobileAdsDemoScript> ().ShowIntersialGoogle();
		ad.GetComponent<GoogleMobileAdsDemoScript> ().HideBannerTop ();
		ad.GetComponent<GoogleMobileAdsDemoScript> ().HideBannerAds ();
	}
}
