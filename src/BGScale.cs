/*
 * Each frame, sets this RectTransform's size to the width and height of parentsize.
 */
using UnityEngine;

public class BGScale : MonoBehaviour
{

	public RectTransform parentsize;


	void Update()
	{
		gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(parentsize.rect.width, parentsize.rect.height);
	}

}
