/*
 * Drives one enemy's chase and punch while the player stays inside this trigger. Start picks a
 * target cube on the player. OnTriggerStay then finds the enemy by its parent's name under
 * All_terrories_Obj and walks it toward that cube while the static check flag is set, punching on
 * a timer when it gets close. The static check and wallPro flags are shared by every instance and
 * are also written by terrorists_controller, so stopping one enemy stops all of them.
 */
using UnityEngine;
using System.Collections;

public class PoliceShootTrigger: MonoBehaviour {

	public static bool check;
	public static bool wallPro =false;
	Vector3  temppolice;
	int FireTime;

	GameObject c1,c2,c3,c4;

	Transform chaseTarget;

	public int Who;

	public string[] punchKicks;
	

	void Start () 
	{

		c1 = GameObject.Find ("/MainPlayer/Cube_1");
		c2 = GameObject.Find ("/MainPlayer/Cube_2");
		c3 = GameObject.Find ("/MainPlayer/Cube_3");
		c4 = GameObject.Find ("/MainPlayer/Cube_4");

		int randomWho = UnityEngine.Random.Range (1, 5);

		// Who values 1 to 3 pick Cube_1 to Cube_3; any other value, such as 0 or 7, falls through
		// to Cube_4.
		if(Who==1)
		{
			chaseTarget = c1.transform;
		}
		else if(Who==2)
		{
			chaseTarget = c2.transform;
		}
		else if(Who==3)
		{
			chaseTarget = c3.transform;
		}
		else
		{
			chaseTarget = c4.transform;
		}

	}
	void Update () 
	{
		
	}

	public void OnTriggerEnter(Collider col)
	{

		if(col.gameObject.tag=="mainPlayer")
		{

			check = true;

			UnityEngine.Debug.Log(check);

		} 


	}
	

	
	public void OnTriggerStay(Collider col)
	{
		

		
		if(col.gameObject.tag=="mainPlayer")
		{

			

			temppolice = chaseTarget.position;

			string name = "All_terrories_Obj/"+this.transform.parent.gameObject.name;

			GameObject police = GameObject.Find(name);

			if(check)
			{
				
				police.transform.Translate(Vector3.forward * 1.5f * Time.deltaTime);
				
				Vector3 targetPos = temppolice;
				// Flattens the target to the enemy's own height so LookAt turns it only about the
				// vertical axis.
				targetPos.y = police.transform.position.y;
				
				police.transform.LookAt (targetPos);
				
				police.GetComponent<Animation>().CrossFade("sam_run");
				
			}

			float dis2 = Vector3.Distance(col.transform.position, police.transform.position);
			
			// Two thresholds: under 0.6 stops the chase and over 1.0 resumes it, while between
			// them check keeps its last value so the enemy does not flicker between states.
			if (dis2 < 0.6f)
			{
				check = false;

				// FireTime stays 1 for the punch's 3 seconds, so this per-frame callback starts
				// only one wait_punch at a time.
				if(FireTime==0)
				{

					StartCoroutine("wait_punch");

					police.GetComponent<Animation>().Stop("sam_run");
					
					police.transform.LookAt(col.transform);

				}

		
			}
			else if (dis2 > 1.0f)
			{
				check = true;

			}


		}
			

	}
	

		public void OnTriggerExit(Collider col)
		{

		if(col.gameObject.tag =="mainPlayer")
		{

			string name = "All_terrories_Obj/"+this.transform.parent.gameObject.name;

			GameObject police = GameObject.Find(name);
			
			police.gameObject.GetComponent<Animation>().Stop("sam_run");
			
			police.gameObject.GetComponent<Animation>().Play("sam_idle");

			check = false;

		}

		}

	IEnumerator wait_punch()
	{

		FireTime = 1;

		string policechar = "All_terrories_Obj/" + this.transform.parent.gameObject.name;
		GameObject police_Animation = GameObject.Find(policechar);
		police_Animation.gameObject.GetComponent<Animation>().Play("sam_punch");
		police_Animation.gameObject.GetComponent<Animation>()["sam_punch"].speed = 0.8f;

	
		yield return new WaitForSeconds (3);

		police_Animation.gameObject.GetComponent<Animation>().Stop("sam_punch");

		FireTime = 0;
	}

		

}
