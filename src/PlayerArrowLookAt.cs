using UnityEngine;

public class PlayerArrowLookAt : MonoBehaviour {
	GameObject go1,go2;
	// Use this for initialization
	void Start () {
		go1 = GameObject.Find ("LocationPOs");
		go2 = GameObject.FindWithTag ("diamond");
		
	}
	
	// Update is called once per frame
	void Update () {
		int LEVELCOMMA = PlayerPrefs.GetInt("game103A_LEVEL");
		// Levels in this list point the arrow at the object found by name; levels 6, 10 and 21
		// point it at the "diamond"-tagged object, and any other level leaves the arrow as it was.
		if (LEVELCOMMA == 1 || LEVELCOMMA == 2 || LEVELCOMMA == 3 || LEVELCOMMA == 4 || LEVELCOMMA == 5 || LEVELCOMMA == 7 || LEVELCOMMA == 8 || LEVELCOMMA == 9 || LEVELCOMMA == 11 || LEVELCOMMA == 12 || LEVELCOMMA == 13 || LEVELCOMMA == 14 || LEVELCOMMA == 15 || LEVELCOMMA == 16 || LEVELCOMMA == 17 || LEVELCOMMA == 19 || LEVELCOMMA == 20) {
			// The target keeps the arrow's own height so LookAt only turns it around the vertical
			// axis.
			Vector3 POS1 = new Vector3 (go1.transform.position.x, transform.position.y, go1.transform.position.z);
			transform.LookAt (POS1);
		} 
		else if(LEVELCOMMA == 6 || LEVELCOMMA == 10 || LEVELCOMMA == 21){
			// A collected diamond is destroyed, so the arrow turns to the next one, if any is left.
			if (!go2) {
				go2 = GameObject.FindWithTag ("diamond");
			}
			if (go2) {
				Vector3 POS2 = new Vector3 (go2.transform.position.x, transform.position.y, go2.transform.position.z);
				transform.LookAt (POS2);
			}
		}
		
		
	}
}
