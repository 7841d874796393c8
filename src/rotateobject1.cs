/*
 * Turns this object by touch drag while IsHeroRotate is set: vertical drag pitches and horizontal
 * drag yaws. When FireBullet.firetimetouch is set, any first-finger drag rotates. Otherwise, drags
 * over the lower-left and lower-right screen corners are ignored, and a second finger may rotate
 * while the first holds or moves.
 */
using UnityEngine;

public class rotateobject1 : MonoBehaviour {
    float speed = 10;
	float speed1 = 10;
    float x, y;
	public Camera maincamera;
	public static bool IsHeroRotate = true;
	Rect myRect;
	Rect myRect1;
	Event e;
	public static bool firetimetouch=true;

	void Start () {
		IsHeroRotate = true;

	}

	// Event.current holds the touch's screen position only inside OnGUI.
	void OnGUI()
	{
		e = Event.current;
	}
    void Update()
    {
		

        if (IsHeroRotate)
        {
			float w  = Screen.width/3.5f;
			float h  = Screen.height/1.9f;
			// GUI coordinates count y down from the top, so these rects sit at the bottom corners.
			// On a 1920×1080 screen the left one spans x 0–549 and y 512–1080, and the right one x
			// 1234–1920 and y 540–1080.
			myRect = new Rect(0,Screen.height-h,w,h);
			float wt1  = Screen.width/2.8f;
			float ht1  = Screen.height/2f;
			myRect1 = new Rect(Screen.width-wt1,Screen.height-ht1,wt1,ht1);
			if (FireBullet.firetimetouch) {
				if (Input.touchCount > 0) {
					if (Input.GetTouch (0).phase == TouchPhase.Moved) {
						Vector2 move2 = Input.GetTouch (0).deltaPosition;
						if (maincamera.fieldOfView == 30 || maincamera.fieldOfView == 15) {
							speed = 10;
							speed1 = 10;
						} else {
							speed = 10;
							speed1 = 10;
						}
						move2.y = move2.y * Time.deltaTime;
						move2.x = move2.x * Time.deltaTime;
						// Drag is scaled by frame time and 10: dragging 30 pixels right in a
						// 0.02-second frame yaws 6 degrees.
						transform.Rotate (-move2.y * speed1, move2.x * speed, 0);
					
					}
				}
			} else if(!FireBullet.firetimetouch)
			{
				if (Input.touchCount > 0) {
					if (Input.GetTouch (0).phase == TouchPhase.Moved && !((myRect.Contains (e.mousePosition)) || (myRect1.Contains (e.mousePosition)) ))  {
						Vector2 move2 = Input.GetTouch (0).deltaPosition;
						if (maincamera.fieldOfView == 30 || maincamera.fieldOfView == 15) {
							speed = 10;
							speed1 = 10;
						} else {
							speed = 10;
							speed1 = 10;
						}
						move2.y = move2.y * Time.deltaTime;
						move2.x = move2.x * Time.deltaTime;
						transform.Rotate (-move2.y * speed1, move2.x * speed, 0);
					
					}
				}

				if (Input.touchCount > 1) {
					if (Input.GetTouch (0).phase == TouchPhase.Stationary || Input.GetTouch (0).phase == TouchPhase.Moved) {
						if (Input.GetTouch (1).phase == TouchPhase.Moved) {
							// The second finger's drag is used, so the first finger can stay on a
							// corner control.
							Vector2 move2 = Input.GetTouch (1).deltaPosition;
							if (maincamera.fieldOfView == 30 || maincamera.fieldOfView == 15) {
								speed = 10;
								speed1 = 10;
							} else {
								speed = 10;
								speed1 = 10;
							}
							move2.y = move2.y * Time.deltaTime;
							move2.x = move2.x * Time.deltaTime;
							transform.Rotate (-move2.y * speed1, move2.x * speed, 0);

						}
					}
				}
			}
        }
    }
}
