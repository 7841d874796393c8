/*
 * Each frame, scales realwidth and realheight by the smaller of parentsize's width/1032 and
 * height/600.
 */
using UnityEngine;

public class BTScale : MonoBehaviour
{
	public RectTransform parentsize;
	public float realwidth;
	public float realheight;


	void Update()
	{
		float widthcalc = parentsize.rect.width /1032;
		float heightcalc = parentsize.rect.height /600;

		float result = 0;

		// Example: a 2064×900 parent gives ratios 2 and 1.5, so 1.5 scales both.
		if (widthcalc < heightcalc)
		{
			result = widthcalc;
		}
		else 
		{
			result = heightcalc;
		}

		gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(realwidth * result, realheight*result);

	}

}
