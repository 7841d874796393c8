// Stand-in for the RCC library's enter/exit component: GetIn takes the player (tag mainPlayer)
// into this car and hides it; GetOutPlayerInCar puts it back beside the car and shows it.
using UnityEngine;

public class RCC_EnterExitCar : MonoBehaviour
{
	GameObject player;

	public void GetIn()
	{
		player = GameObject.FindWithTag("mainPlayer");
		if (player != null)
			player.SetActive(false);
	}

	public void GetOutPlayerInCar()
	{
		if (player == null)
			return;
		player.transform.position = transform.position - transform.right * 2f;
		player.SetActive(true);
		player = null;
	}
}
