/*
 * Fades the RawImage alpha from 0 to 1 and back, one full cycle about every 2.86 seconds.
 */
using UnityEngine;
using UnityEngine.UI;
 

public class On_Off111 : MonoBehaviour 
{

    void Start () 
	{
	

	}
	
	void Update () 
	{
		float t = Mathf.PingPong(Time.time * 0.7f, 1.0f);
		GetComponent<RawImage>().color = new Color(1f, 1f, 1f, t);
	}


}
