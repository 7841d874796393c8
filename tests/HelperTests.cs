/*
 * Checks smaller helper scripts in the menu and the play area: a minimap item and hit effect from
 * a screen click and the H key, a navigation bot that picks a new destination only when its path
 * ends, UI elements that follow their canvas size, a blinking label, a script that logs a
 * distance, and waypoint gizmos. Several tests move objects or resize canvases directly, then let
 * a frame run before checking.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using Xunit;

public class HelperTests : GameTest
{
	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void ClickOnAColliderCreatesAMinimapItemThere(bool onCollider)
	{
		ToPlayarea();
		bl_MiniMap map = Get<bl_MiniMap>();
		Transform camera = Camera.main.transform;
		GameObject target = GameObject.Find("Citizen_Man");
		target.GetComponent<CharacterWalking>().enabled = false;
		// The target goes 10 units in front of or behind the camera and 1 below its line, so a
		// click at screen centre hits it only in the first case.
		target.transform.position = camera.position + camera.forward * (onCollider ? 10f : -10f) - Vector3.up;
		Run("wait 0.02", "click " + Screen.width / 2 + " " + Screen.height / 2, "wait 0.02");
		Assert.Equal(onCollider ? 1 : 0, map.Items.Count);
		if (onCollider)
			Assert.Equal(0.5f, Vector3.Distance(Vector3.Scale(target.transform.position, new Vector3(1f, 0f, 1f)), Vector3.Scale(map.Items[0].Position, new Vector3(1f, 0f, 1f))), 3);
		// Input.GetKeyDown lowercases KeyCode.H's name, so the "h" key command matches it.
		Run("key h", "wait 0.02");
		Assert.Equal(1, map.HitEffects);
	}

	[Fact]
	public void BotPicksANewDestinationOnlyWhenItsPathEnds()
	{
		ToPlayarea();
		Run("wait 10", "tap gameHandle.LetGo");
		NavMeshAgent bot = Get<NavMeshAgent>("MiniMapBot");
		Vector3 from = bot.transform.position;
		Run("wait 0.05");
		Assert.True(bot.hasPath);
		Vector3 destination = bot.destination;
		Assert.True(Vector3.Distance(from, destination) <= 50f);
		Assert.Equal(0f, destination.y);
		// The destination must stay the same for as long as the path lasts, up to 1000 steps of
		// 0.02 s. Within 0.05 s of the path ending, a new destination within 50 units is chosen.
		for (int i = 0; i < 1000 && bot.hasPath; i++)
		{
			Assert.Equal(destination, bot.destination);
			Run("wait 0.02");
		}
		Run("wait 0.05");
		Assert.True(bot.hasPath);
		Assert.NotEqual(destination, bot.destination);
		Assert.True(Vector3.Distance(destination, bot.destination) <= 50f);
	}

	[Fact]
	public void BackgroundCopiesItsParentsSize()
	{
		RectTransform screen = (RectTransform)GameObject.Find("MenuCanvas").transform;
		screen.sizeDelta = new Vector2(800f, 450f);
		Run("wait 0.02");
		Assert.Equal(new Vector2(800f, 450f), ((RectTransform)GameObject.Find("MenuCanvas/Background").transform).sizeDelta);
	}

	[Theory]
	[InlineData(2064f, 900f, 1.5f)]
	[InlineData(1032f, 1200f, 1f)]
	public void ButtonFitsTheReferenceBySmallerRatio(float width, float height, float scale)
	{
		((RectTransform)GameObject.Find("MenuCanvas").transform).sizeDelta = new Vector2(width, height);
		Run("wait 0.02");
		BTScale button = Get<BTScale>();
		// The expected size scales the button's own realwidth and realheight by the row's factor.
		Assert.Equal(new Vector2(button.realwidth * scale, button.realheight * scale), ((RectTransform)button.transform).sizeDelta);
	}

	[Fact]
	public void TapToPlayBlinks()
	{
		RawImage blink = Get<On_Off111>().GetComponent<RawImage>();
		Run("wait 1");
		// Near 2 s, 2 × 0.7 = 1.4 ping-pongs to about 0.6, so the alpha is below 0.7.
		Assert.Equal(Mathf.PingPong(Time.time * 0.7f, 1f), blink.color.a, 4);
		Run("wait 1");
		Assert.Equal(Mathf.PingPong(Time.time * 0.7f, 1f), blink.color.a, 4);
		Assert.True(blink.color.a < 0.7f);
	}

	[Fact]
	public void DemoPlayerPrintsItsDistanceEachFrame()
	{
		ToPlayarea();
		demoplayer demo = Get<demoplayer>();
		TextWriter log = Console.Error;
		StringWriter printed = new StringWriter();
		// Debug.Log writes to standard error, so swapping Console.Error captures the lines. The
		// finally restores the old writer even if a frame throws.
		Console.SetError(printed);
		try
		{
			Run("wait 0.05");
		}
		finally
		{
			Console.SetError(log);
		}
		string distance = Vector3.Distance(demo.player.transform.position, demo.transform.position).ToString();
		// The distance is computed after the wait, so three equal lines mean it stayed the same
		// over the frames that printed it.
		Assert.Equal(3, printed.ToString().Split('\n').Count(line => line.Trim() == distance));
	}

	[Fact]
	public void WaypointsDrawTheirPathAsGizmos()
	{
		ToPlayarea();
		// Skip(1) drops the path object's own transform, which GetComponentsInChildren returns
		// first, leaving only the waypoints.
		Transform[] points = GameObject.Find("CarPath_1").GetComponentsInChildren<Transform>().Skip(1).ToArray();
		EngineHost.DrawGizmos();
		Assert.Equal(3, EngineHost.DrawnGizmos.Count(g => g.StartsWith("line")));
		Assert.Equal(3, EngineHost.DrawnGizmos.Count(g => g.StartsWith("sphere")));
		// The expected strings follow the stub Gizmos format: kind, positions, then radius or
		// colour, and colour last.
		Assert.Contains("line " + points[0].position + " " + points[1].position + " " + Color.white, EngineHost.DrawnGizmos);
		Assert.Contains("sphere " + points[3].position + " 0.1 " + Color.white, EngineHost.DrawnGizmos);
	}
}
