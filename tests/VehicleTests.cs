/*
 * Checks vehicles in the play area: getting in and out of cars, the tank and the helicopter, Car1
 * traffic, Cardriving's buttons, the tank turret and shells, the chase and player cameras, and
 * touch control of the view. Level starts with true passed to StartLevel and caches the player and
 * the PlayAreaControllers. Car1's private waypoint index curentObj is read and set by reflection.
 * Some tests set static flags such as Car1.IsRunnable and PlayAreaControllers.PlayerINcarPOS
 * directly to force a state.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class VehicleTests : GameTest
{
	GameObject player;
	PlayAreaControllers pac;

	void Level(int level)
	{
		StartLevel(level, true);
		player = GameObject.Find("MainPlayer");
		pac = Get<PlayAreaControllers>();
	}

	static bool Playing(string sound) { return GameObject.Find("ForSound/" + sound).GetComponent<AudioSource>().isPlaying; }

	[Fact]
	public void TriggersShowTheirButtonsAndHandOverTheCar()
	{
		Level(24);
		PlayerController pc = player.GetComponent<PlayerController>();
		// Each trigger shows its button only while the player is inside. The car door also sets
		// AICAR to that car's RCC_EnterExitCar and plays the horn; leaving clears AICAR.
		Run("enter MainPlayer AI_Car_1/CarDoor");
		Assert.True(pc.CarIn.enabled);
		Assert.True(Playing("car_hornSound"));
		Assert.Same(GameObject.Find("AI_Car_1").GetComponent<RCC_EnterExitCar>(), pac.AICAR);
		Run("exit MainPlayer AI_Car_1/CarDoor");
		Assert.False(pc.CarIn.enabled);
		Assert.Null(pac.AICAR);
		Assert.False(Get<Canvas>("RccCanvas").enabled);
		Assert.False(Playing("car_hornSound"));
		Run("enter MainPlayer CarJumpRamp");
		Assert.True(pc.carjumpImg.enabled);
		Run("exit MainPlayer CarJumpRamp", "enter MainPlayer HeliTrigger");
		Assert.False(pc.carjumpImg.enabled);
		Assert.True(pc.Heli_INBT.enabled);
		Run("exit MainPlayer HeliTrigger");
		Assert.False(pc.Heli_INBT.enabled);
	}

	[Theory]
	[InlineData(2, "AI_Car_1", false, false, false)]
	[InlineData(6, "PlayerDrivenCar", false, true, false)]
	[InlineData(14, "Tank", true, false, true)]
	[InlineData(15, "Tank", true, false, true)]
	[InlineData(18, "Tank", true, false, true)]
	public void GettingInSetsTheLevelsCarHud(int level, string car, bool joystick, bool carArrow, bool tankButtons)
	{
		Level(level);
		GameObject vehicle = GameObject.Find(car);
		// The body is frozen while ORBC holds None, so the later check shows that getting in
		// applies ORBC's constraints.
		vehicle.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
		vehicle.GetComponent<bounceTriggers>().ORBC = RigidbodyConstraints.None;
		// AICAR is set directly, so only the GetINCAR path is exercised. The tank arrow shows only
		// on 15, and CarOut stays hidden on level 6.
		pac.AICAR = vehicle.GetComponent<RCC_EnterExitCar>();
		Run("tap PlayAreaControllers.GetINCAR", "wait 0.02");
		Assert.False(player.activeSelf);
		Assert.Equal(joystick, pac.joystick.activeSelf);
		Assert.Equal(carArrow, pac.carArrow.activeSelf);
		Assert.Equal(level == 15, pac.lvl15_tankArrow.activeSelf);
		Assert.Equal(tankButtons, pac.tankFire.enabled && pac.tankCamera.enabled);
		if (level == 2)
			Assert.False(vehicle.GetComponent<Car1>().enabled);
		Assert.True(PlayAreaControllers.PlayerINcarPOS);
		Assert.Equal(1, PlayerPrefs.GetInt("carInP_prefs"));
		Assert.Equal(RigidbodyConstraints.None, vehicle.GetComponent<Rigidbody>().constraints);
		Assert.Equal(level != 6, pac.CarOut.enabled);
	}

	[Fact]
	public void GettingOutRestoresTheCarAndThePlayer()
	{
		Level(2);
		// GetINCAR is tapped twice, 0.1 s apart, and the RCC canvas must be up before GetOUTCAR is
		// tapped.
		Run("enter MainPlayer AI_Car_1/CarDoor", "tap PlayAreaControllers.GetINCAR", "wait 0.1", "tap PlayAreaControllers.GetINCAR");
		Assert.True(Get<Canvas>("RccCanvas").enabled);
		Run("tap PlayAreaControllers.GetOUTCAR");
		Assert.False(Get<Canvas>("RccCanvas").enabled);
		Car1 car = GameObject.Find("AI_Car_1").GetComponent<Car1>();
		Assert.True(car.enabled);
		Assert.True(player.activeSelf);
		// The player must land within 3 m of the car, whose AI is re-enabled. The exit animation
		// gives way to idle by 1.15 s.
		Assert.True(Vector3.Distance(player.transform.position, car.transform.position) < 3f);
		Assert.True(pac.joystick.activeSelf);
		Assert.False(pac.tankFire.enabled || pac.tankCamera.enabled);
		Assert.False(PlayAreaControllers.PlayerINcarPOS);
		Assert.Equal("outofcar", player.GetComponent<Animation>().playing);
		Run("wait 1.15");
		Assert.Equal("sam_idle", player.GetComponent<Animation>().playing);
	}

	[Theory]
	[InlineData(2, 10f, true)]
	[InlineData(2, 10.5f, false)]
	[InlineData(21, 0f, false)]
	public void ExitButtonHidesAboveTenAndOnTheDiamondLevels(int level, float kmh, bool shown)
	{
		Level(level);
		GameObject car = GameObject.Find(level == 21 ? "PlayerDrivenCar" : "AI_Car_1");
		pac.AICAR = car.GetComponent<RCC_EnterExitCar>();
		// Speed is converted from km/h to m/s. 10 km/h is 2.78 m/s and keeps the exit button; 10.5
		// km/h is 2.92 m/s and hides it. On level 21 the button is hidden even at rest.
		car.GetComponent<Rigidbody>().velocity = new Vector3(0f, 0f, kmh / 3.6f);
		Run("wait 0.04");
		Assert.Equal(shown, pac.CarOut.enabled);
	}

	static int Waypoint(Car1 car)
	{
		// The field name must match exactly, or GetField returns null and the call fails.
		return (int)typeof(Car1).GetField("curentObj", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(car);
	}

	[Fact]
	public void TrafficStartsAfterASecondAndSteersTowardItsWaypoint()
	{
		// Cleared before the level starts, to show that the level sets it again.
		Car1.IsRunnable = false;
		Level(2);
		Car1 car = Get<Car1>("AI_Car_1");
		Assert.True(Car1.IsRunnable);
		Assert.Equal(80f, car.RearLeftWheel.motorTorque);
		Transform[] points = car.pathGroup.GetComponentsInChildren<Transform>();
		Vector3 toward = car.transform.InverseTransformPoint(points[1].position);
		// Expected steer is 50 times the sine of the bearing to point 1 in the car's frame; a
		// point at local (1, 0, 1) gives 50 × 0.707 ≈ 35.4 degrees. Index 1 is used because
		// GetComponentsInChildren puts pathGroup's own transform at index 0.
		Assert.Equal(50f * toward.x / toward.magnitude, car.FrontLeftWheel.steerAngle, 3);
		Assert.Equal(car.FrontLeftWheel.steerAngle, car.FrontRightWheel.steerAngle);

		// With the index at 3 and the car beside the last point, the index wraps to 0 and steering
		// turns back toward point 1.
		typeof(Car1).GetField("curentObj", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(car, 3);
		car.transform.position = points.Last().position + new Vector3(1f, 0f, 0f);
		Run("wait 0.02");
		Assert.Equal(0, Waypoint(car));
		Run("wait 0.02");
		toward = car.transform.InverseTransformPoint(points[1].position);
		Assert.Equal(50f * toward.x / toward.magnitude, car.FrontLeftWheel.steerAngle, 3);
	}

	[Theory]
	[InlineData(0f, 80f, 0f)]
	[InlineData(12f, 0f, 40f)]
	public void TrafficDrivesBelowItsTopSpeedAndBrakesAbove(float metresPerSecond, float torque, float brake)
	{
		Level(2);
		Car1 car = Get<Car1>("AI_Car_1");
		car.MyCarRB.velocity = new Vector3(0f, 0f, metresPerSecond);
		Run("wait 0.02");
		Assert.Equal(torque, car.RearRightWheel.motorTorque);
		Assert.Equal(brake, car.RearRightWheel.brakeTorque);
	}

	[Theory]
	[InlineData(false, true)]
	[InlineData(true, false)]
	public void StuckTrafficGoesBackToItsStartOnlyWhileThePlayerIsOnFoot(bool inCar, bool reset)
	{
		Level(2);
		Car1 car = Get<Car1>("AI_Car_1");
		PlayAreaControllers.PlayerINcarPOS = inCar;
		// Once moved off its start, the car returns to mycarPOs within 4.1 s, but only while the
		// player is on foot.
		car.transform.position = new Vector3(70f, 0f, 40f);
		Run("wait 4.1");
		Assert.Equal(reset, car.transform.position == car.mycarPOs);
		Assert.Equal(!reset, car.transform.position == new Vector3(70f, 0f, 40f));
	}

	[Theory]
	[InlineData("AI_Car_1", "AI_Car_2")]
	[InlineData("AI_Car_2", "MainPlayer")]
	public void SensorsStopTheTrafficWhileSomethingIsAhead(string car, string ahead)
	{
		Level(2);
		Car1 traffic = Get<Car1>(car);
		// Anything in a car's Sensor stops all traffic through the static IsRunnable and brakes
		// that car at 100. AheadPlayer is set only for the player, and leaving undoes both.
		Run("enter " + ahead + " " + car + "/Sensor", "wait 0.02");
		Assert.False(Car1.IsRunnable);
		Assert.Equal(100f, traffic.RearLeftWheel.brakeTorque);
		Assert.Equal(0f, traffic.RearLeftWheel.motorTorque);
		Assert.Equal(ahead == "MainPlayer", traffic.AheadPlayer);
		Run("exit " + ahead + " " + car + "/Sensor", "wait 0.02");
		Assert.True(Car1.IsRunnable);
		Assert.False(traffic.AheadPlayer);
	}

	[Fact]
	public void PlayerInFrontFreezesTheCarUntilItLeaves()
	{
		Level(2);
		GameObject car = GameObject.Find("AI_Car_1");
		// While the player touches the car, the car is frozen with its AI off. Player speed drops
		// to 0, is 2.5 by 1.1 s, and is 3 once the player leaves.
		Run("enter MainPlayer AI_Car_1", "wait 0.5");
		Assert.Equal(RigidbodyConstraints.FreezeAll, car.GetComponent<Rigidbody>().constraints);
		Assert.False(car.GetComponent<Car1>().enabled);
		Assert.Equal(0f, Controller3DExample.movementSpeed);
		Run("wait 0.6");
		Assert.Equal(2.5f, Controller3DExample.movementSpeed);
		Run("exit MainPlayer AI_Car_1");
		Assert.Equal(RigidbodyConstraints.None, car.GetComponent<Rigidbody>().constraints);
		Assert.True(car.GetComponent<Car1>().enabled);
		Assert.Equal(3f, Controller3DExample.movementSpeed);
	}

	[Fact]
	public void WheelFollowsItsColliderAndSteerAngle()
	{
		Level(2);
		WheelCollider wheel = Get<Car1>("AI_Car_1").FrontLeftWheel;
		Run("wait 0.02");
		Transform mesh = GameObject.Find("AI_Car_1/FrontLeftWheelMesh").transform;
		// A dot above 0.9999 means the wheel mesh matches the collider turned by its steer angle
		// to within about 1.6 degrees.
		Assert.True(Quaternion.Dot(mesh.rotation, wheel.transform.rotation * Quaternion.Euler(0f, wheel.steerAngle, 0f)) > 0.9999f);
	}

	[Fact]
	public void CarButtonsAndKeysSetTorqueBrakeAndSteer()
	{
		Level(6);
		Cardriving car = Get<Cardriving>();
		// Forward gives 50 torque on every wheel; release leaves a brake of 10, and back brakes at
		// 100. Left and right steer wheels 0 and 1 negative and positive. The down key makes wheel
		// 2's torque -50 and up restores 50, and setReset moves the car to a fixed point.
		Run("tap Cardriving.touchDownForword", "wait 0.1");
		Assert.True(car.WheelColliderArray.All(w => w.motorTorque == 50f && w.brakeTorque == 0f));
		Assert.True(car.rb.velocity.magnitude > 0f);
		Run("tap Cardriving.touchUpForword", "wait 0.02");
		Assert.True(car.WheelColliderArray.All(w => w.motorTorque == 0f && w.brakeTorque == 10f));
		Run("tap Cardriving.touchDownBack", "wait 0.02");
		Assert.True(car.WheelColliderArray.All(w => w.motorTorque == 0f && w.brakeTorque == 100f));
		Run("tap Cardriving.touchUpBack", "tap Cardriving.leftCheckDown", "wait 0.02");
		Assert.True(car.WheelColliderArray[0].steerAngle < 0f && car.WheelColliderArray[1].steerAngle < 0f);
		Run("tap Cardriving.leftCheckUp", "tap Cardriving.rightCheckDown", "wait 0.02");
		Assert.True(car.WheelColliderArray[0].steerAngle > 0f);
		Run("tap Cardriving.rightCheckUp", "wait 0.02");
		Assert.Equal(0f, car.WheelColliderArray[0].steerAngle);
		Run("key down", "wait 0.02");
		Assert.Equal(-50f, car.WheelColliderArray[2].motorTorque);
		Run("key up", "wait 0.02");
		Assert.Equal(50f, car.WheelColliderArray[2].motorTorque);
		Run("tap Cardriving.setReset");
		Assert.Equal(new Vector3(-1775f, 65f, 198f), car.transform.position);
	}

	[Fact]
	public void TurretFollowsTheStickWithinItsLimits()
	{
		Level(15);
		TankRotate tank = Get<TankRotate>();
		// Stick x 0.5 for a second turns the turret to 18 degrees, and 0.02 on both axes leaves it
		// there. Pitch stops at 320 (minus 40) going up and at 0 coming down from -3.
		Run("stick 0.5 0", "wait 1");
		Assert.Equal(18f, tank.TankFireObject.transform.localEulerAngles.y, 1);
		Run("stick 0.02 0.02", "wait 0.5");
		Assert.Equal(18f, tank.TankFireObject.transform.localEulerAngles.y, 1);
		Run("stick 0 0.5", "wait 5");
		Assert.Equal(320f, tank.FirePureObj.transform.localEulerAngles.x, 0);
		tank.FirePureObj.transform.localRotation = Quaternion.Euler(-3f, 0f, 0f);
		Run("stick 0 -0.5", "wait 1");
		Assert.Equal(0f, tank.FirePureObj.transform.localEulerAngles.x, 1);
		Run("stick 0 0");
	}

	[Fact]
	public void TankSwitchesCamerasAndFiresAShellAPress()
	{
		Level(15);
		RunBullet shells = Get<RunBullet>();
		Assert.False(shells.Fire_Mode_Camera.enabled || shells.Tank_Gun_Camera.enabled || shells.Tank_Scope.enabled);
		// The camera button first shows the gun camera alone, then the fire-mode camera with both
		// scope images. Fire_Mode turns Mode off, and on the second tap turns it on, resets the
		// barrel to identity and disables all three cameras.
		Run("tap RunBullet.Tank_Change_Camera_Pos");
		Assert.True(shells.Tank_Gun_Camera.enabled);
		Assert.False(shells.Fire_Mode_Camera.enabled || shells.Tank_Scope.enabled || shells.Small_Scope_Image.enabled);
		Run("tap RunBullet.Tank_Change_Camera_Pos");
		Assert.True(shells.Fire_Mode_Camera.enabled && shells.Tank_Scope.enabled && shells.Small_Scope_Image.enabled);
		Run("tap RunBullet.Fire_Mode");
		Assert.False(shells.Mode || shells.Small_Scope_Image.enabled);
		shells.FirePureObj.transform.localRotation = Quaternion.Euler(-20f, 0f, 0f);
		Run("tap RunBullet.Fire_Mode");
		Assert.True(shells.Mode && shells.camera && shells.Small_Scope_Image.enabled);
		Assert.False(shells.Fire_Mode_Camera.enabled || shells.Tank_Gun_Camera.enabled || shells.Tank_Scope.enabled);
		Assert.Equal(Quaternion.identity, shells.FirePureObj.transform.localRotation);

		// Holding fire for a second launches one rocket and sets the static FireZoom. After a
		// camera switch, the same press fires a bullet.
		Run("tap RunBullet.OnPointerDown", "wait 1", "tap RunBullet.OnPointerUp");
		Assert.Equal(1, EngineHost.SceneObjects().Count(go => go.name == "Rocket(Clone)"));
		Assert.True(carcamcsharp.FireZoom);
		Run("tap RunBullet.Tank_Change_Camera_Pos", "tap RunBullet.OnPointerDown", "wait 0.02");
		Assert.Equal(1, EngineHost.SceneObjects().Count(go => go.name == "PlayerBullet(Clone)"));
	}

	[Fact]
	public void ChaseCameraFollowsTheTankAndZoomsWhileFiring()
	{
		Level(15);
		Transform tank = GameObject.Find("Tank").transform;
		carcamcsharp chase = Get<carcamcsharp>();
		Run("wait 1");
		Vector3 flat = chase.transform.position - tank.position;
		flat.y = 0f;
		// The chase camera sits 4 m from the tank horizontally, looking at it, and its yaw moves
		// under 2 degrees a frame. With FireZoom it closes to 2.5 m, and at 10 m/s the field of
		// view reads 65.
		Assert.Equal(4f, flat.magnitude, 1);
		Assert.True(Vector3.Dot(chase.transform.forward, (tank.position - chase.transform.position).normalized) > 0.999f);
		float yaw = chase.transform.eulerAngles.y;
		Run("wait 0.02");
		Assert.InRange(Mathf.DeltaAngle(yaw, chase.transform.eulerAngles.y), -2f, 2f);
		carcamcsharp.FireZoom = true;
		Run("wait 1");
		flat = chase.transform.position - tank.position;
		flat.y = 0f;
		Assert.Equal(2.5f, flat.magnitude, 1);
		tank.GetComponent<Rigidbody>().velocity = new Vector3(0f, 0f, 10f);
		Run("wait 0.05");
		Assert.Equal(65f, chase.GetComponent<Camera>().fieldOfView, 3);
	}

	[Fact]
	public void HelicopterTakesThePlayerAndPutsItBackUnderneath()
	{
		Level(24);
		Run("tap PlayAreaControllers.HeliTakeClick");
		Assert.False(player.activeSelf || pac.joystick.activeSelf || pac.PlayareaCanvas.enabled);
		Assert.True(pac.FollowCamera.activeSelf && pac.HeliCanvas.enabled);
		// The engine sound is started directly so the test can show that leaving the helicopter
		// stops it. The player lands at the Cube_car1 point's x and z, at height -0.031.
		GameObject.Find("ForSound").GetComponent<BGSound>().Heli_ENGINE_Play();
		Run("wait 0.1", "tap PlayAreaControllers.HeliHeroOUT");
		Transform under = GameObject.Find("HelicopterModel/Cube_car1").transform;
		Assert.True(player.activeSelf && pac.joystick.activeSelf && pac.PlayareaCanvas.enabled);
		Assert.False(pac.FollowCamera.activeSelf || pac.HeliCanvas.enabled || pac.HeliTakeBT.enabled);
		Assert.Equal(new Vector3(under.position.x, -0.031f, under.position.z), player.transform.position);
		Assert.False(Playing("heli_engine"));
	}

	[Fact]
	public void DiamondsCountOnceEachAndAreRemoved()
	{
		Level(10);
		// The repeated Diamond_1 entry counts once, so two distinct pickups give 2, and both
		// diamonds are removed.
		Run("enter PlayerDrivenCar Diamond_1", "wait 0.05", "enter PlayerDrivenCar Diamond_1", "enter PlayerDrivenCar Diamond_2", "wait 0.05");
		Assert.Equal(2, PlayerCar.diamond_Count);
		Assert.Null(GameObject.Find("Diamond_1"));
		Assert.Null(GameObject.Find("Diamond_2"));
	}

	[Fact]
	public void CameraPosesEaseTowardAimNormalAndDeath()
	{
		Level(1);
		FireBullet fire = Get<FireBullet>();
		// After a second of firing, the aim camera has covered more than 70% of the way to this
		// local offset but has not reached it.
		Vector3 aim = new Vector3(0.849f, 0.222f, -0.329f);
		float before = Vector3.Distance(fire.CameraPOS.transform.localPosition, aim);
		Run("tap FireBullet.bulletfire", "wait 1");
		Assert.True(fire.CameraPOS.enabled && !fire.maincamera.enabled);
		float after = Vector3.Distance(fire.CameraPOS.transform.localPosition, aim);
		Assert.InRange(after, 0.01f, before * 0.3f);
		Run("tap FireBullet.joypossion", "wait 0.05");
		Assert.True(fire.maincamera.enabled);
		// With deathCamera set it covers more than half the way to the death pose in a second,
		// with pitch between 30 and 71.4 degrees.
		PlayerController.deathCamera = true;
		Vector3 death = new Vector3(0f, 2.24f, -1.37f);
		before = Vector3.Distance(fire.CameraPOS.transform.localPosition, death);
		Run("wait 1");
		Assert.True(Vector3.Distance(fire.CameraPOS.transform.localPosition, death) < before * 0.5f);
		Assert.InRange(fire.CameraPOS.transform.localEulerAngles.x, 30f, 71.4f);
	}

	[Fact]
	public void CameraComesInFrontOfWhatStandsBetweenItAndThePlayer()
	{
		Level(1);
		Transform camera = Get<cameraCollision>().transform;
		Run("wait 2");
		float free = camera.localPosition.magnitude;
		GameObject wall = GameObject.Find("Citizen_Woman");
		wall.GetComponent<CharacterWalking>().enabled = false;
		// Citizen_Woman is stopped and placed 2 m out along the camera's direction from its
		// parent, so the camera must pull in by more than 0.5 m.
		wall.transform.position = camera.parent.TransformPoint(camera.localPosition.normalized * 2f);
		Run("wait 2");
		Assert.True(camera.localPosition.magnitude < free - 0.5f);
	}

	[Fact]
	public void TouchDragsTurnTheView()
	{
		Level(1);
		Transform pivot = Get<rotateobject1>().transform;
		Quaternion start = pivot.localRotation;
		// Over half a second, a 30-unit horizontal drag adds 150 degrees of yaw and a 12-unit
		// vertical drag gives pitch 300 (minus 60): five degrees per unit, with pitch going
		// negative.
		Run("touch 30 0", "wait 0.5");
		Assert.Equal(start.eulerAngles.y + 150f, pivot.localEulerAngles.y, 0);
		Run("touch 0 12", "wait 0.5");
		Assert.Equal(300f, pivot.localEulerAngles.x, 0);
	}
}
