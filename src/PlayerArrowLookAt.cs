using UnityEngine;

public class PlayerArrowLookAt : MonoBehaviour {
	GameObject locationPos,diamond;
	// Use this for initialization
	void Start () {
		locationPos = GameObject.Find ("LocationPOs");
		diamond = GameObject.FindWithTag ("diamond");
		
	}
	
	// Update is called once per frame
	void Update () {
		int level = PlayerPrefs.GetInt("game103A_LEVEL");
		// Levels in this list point the arrow at the object found by name; levels 6, 10 and 21
		// point it at the "diamond"-tagged object, and any other level leaves the arrow as it was.
		if (level == 1 || level == 2 || level == 3 || level == 4 || level == 5 || level == 7 || level == 8 || level == 9 || level == 11 || level == 12 || level == 13 || level == 14 || level == 15 || level == 16 || level == 17 || level == 19 || level == 20) {
			// The target keeps the arrow's own height so LookAt only turns it around the vertical
			// axis.
			Vector3 POS1 = new Vector3 (locationPos.transform.position.x, transform.position.y, locationPos.transform.position.z);
			transform.LookAt (POS1);
		} 
		else if(level == 6 || level == 10 || level == 21){
			// A collected diamond is destroyed, so the arrow turns to the next one, if any is left.
			if (!diamond) {
				diamond = GameObject.FindWithTag ("diamond");
			}
			if (diamond) {
				Vector3 POS2 = new Vector3 (diamond.transform.position.x, transform.position.y, diamond.transform.position.z);
				transform.LookAt (POS2);
			}
		}
		
		
	}
}
