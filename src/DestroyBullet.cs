/*
 * Handles a player bullet's first collision by branching on the tag of the object it hit. Citizens
 * take 50 damage and terrorists 30, each through their own components, and a hit sound plays from
 * the object named ForSound. Citizens also get a blood effect and have CharacterWalking disabled,
 * so they stop moving. The bullet is removed in every branch.
 */
using UnityEngine;

public class DestroyBullet : MonoBehaviour {


	private  string MyName;
	private string girlname;
	private string policename;
	private string zombie;
	private string mafiacanvas;
	private string policecanvas;
	private string girlcanvas;
	private string zombiecanvas;
	public static int ply_rotation;
	private GameObject tempgirl;
	private GameObject tempmale;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void OnCollisionEnter(Collision col)
    {
		if (col.gameObject.CompareTag("cityzens")) {
			Instantiate (Resources.Load ("blood_Dust"), transform.position, transform.rotation);
			col.gameObject.GetComponent<CityzenDeath>().CityzensDamage(50);
			col.gameObject.GetComponent<CharacterWalking> ().enabled = false;
			GameObject go = GameObject.Find ("ForSound");
			go.GetComponent<BGSound> ().ManHitPlay ();
			Destroy (gameObject);
		}else if(col.gameObject.CompareTag("cityzens_woman")){
			Instantiate (Resources.Load ("blood_Dust"), transform.position, transform.rotation);
			col.gameObject.GetComponent<CityzenDeath>().CityzensDamage(50);
			col.gameObject.GetComponent<CharacterWalking> ().enabled = false;
			GameObject go = GameObject.Find ("ForSound");
			go.GetComponent<BGSound> ().GirlHitPlay ();
			Destroy (gameObject);
		}else if(col.gameObject.CompareTag("terrorists")){
			col.gameObject.GetComponent<terrorists_controller> ().terroristTakeDamage (30f);
			GameObject go = GameObject.Find ("ForSound");
			go.GetComponent<BGSound> ().ManHitPlay ();
			Destroy (gameObject);
		} else if (col.gameObject.CompareTag ("terrorists_firing")) {
			col.gameObject.GetComponent<terroristsFightControl> ().TerroristTakeDamage (30f);
			GameObject go = GameObject.Find ("ForSound");
			go.GetComponent<BGSound> ().ManHitPlay ();
			Destroy (gameObject);
		} else if (col.gameObject.tag == ("dust")){
			Destroy (gameObject);
		}else {
			Destroy (gameObject);
		}
    }
}
