using UnityEngine;

public class TankRotate : MonoBehaviour {


	public Transform JoyObject;
	public GameObject TankFireObject;
	public GameObject FirePureObj;

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{

		// eulerAngles.x is always 0 to 360, so upward tilt is remapped to negative: 330 becomes
		// -30. Raising stops past -40 and lowering stops at 0.
		float FPOX = FirePureObj.transform.eulerAngles.x;

		if (FPOX > 290 && FPOX < 360) 
		{
			FPOX = FPOX - 360 ;
		}



		// Joystick offsets within ±0.05 are ignored as a dead zone.
		if (JoyObject.transform.localPosition.x > 0.05f) 
		{
			TankFireObject.transform.Rotate(0,0.3f,0);
		}

		else if (JoyObject.transform.localPosition.x < -0.05f) 
		{
			TankFireObject.transform.Rotate(0,-0.3f,0);
		}

		if (JoyObject.transform.localPosition.y > 0.05f) 
		{
			if (FPOX > -40) 
			{
				FirePureObj.transform.Rotate(-0.3f, 0, 0);
			}

		} 
		else if (JoyObject.transform.localPosition.y < -0.05f) 
		{
			if (FPOX < 0) 
			{
				// Lowering moves 0.3° per frame, as raising does, and stops at 0.
				FirePureObj.transform.Rotate(0.3f, 0, 0);
			}


		}
	}
}
