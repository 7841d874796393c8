using UnityEngine;
using Xunit;

public class CombatTests : GameTest
{
	void Punch(string target)
	{
		Run("enter Bind_LeftHand " + target, "exit Bind_LeftHand " + target, "wait 0.1");
	}

	[Fact]
	public void TerroristDiesOnlyBelowZeroAndIsCountedAndPaidOnce()
	{
		ToPlayarea();
		terrorists_controller terrorist = Get<terrorists_controller>("Terrorist_0");
		terrorist.policeHealth = 80f;
		int money = PlayerPrefs.GetInt("Total_Money");
		Run("tap PlayAreaControllers.combo2");
		Punch("Terrorist_0");
		Punch("Terrorist_0");
		Assert.Equal(0f, terrorist.policeHealth);
		Assert.Equal(0, terrorists_controller.terrorists_Counts);
		Punch("Terrorist_0");
		Punch("Terrorist_0");
		Assert.Equal(1, terrorists_controller.terrorists_Counts);
		Assert.Equal(money + 200, PlayerPrefs.GetInt("Total_Money"));
		Assert.Equal("sam_death", terrorist.GetComponent<Animation>().playing);
		Run("wait 8.1");
		Assert.False(terrorist);
	}
}
