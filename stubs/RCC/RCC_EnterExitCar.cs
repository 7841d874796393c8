// Stand-in for the RCC library's enter/exit component: GetIn takes the player (tag mainPlayer)
// into this car, hides it and shows the scene's driving canvas, "RccCanvas"; GetOutPlayerInCar
// puts the player back beside the car, shows it and hides that canvas again.
using UnityEngine;

public class RCC_EnterExitCar : MonoBehaviour
{
	GameObject player;

	public void GetIn()
	{
		if (player != null)
			return;
		player = GameObject.FindWithTag("mainPlayer");
		if (player == null)
			return;
		player.SetActive(false);
		ShowCanvas(true);
	}

	public void GetOutPlayerInCar()
	{
		if (player == null)
			return;
		player.transform.position = transform.position - transform.right * 2f;
		player.SetActive(true);
		player = null;
		ShowCanvas(false);
	}

	static void ShowCanvas(bool shown)
	{
		GameObject canvas = GameObject.Find("RccCanvas");
		if (canvas != null)
			canvas.GetComponent<Canvas>().enabled = shown;
	}
}
