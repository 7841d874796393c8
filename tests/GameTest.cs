using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the host as the player does, in "splash" with a saved game of its own, the
/// scripts' static state as in a new process, and the web proxy on this machine where nothing
/// listens; it ends with no exception in any frame.
/// </summary>
public abstract class GameTest : IDisposable
{
	protected readonly StringWriter output = new StringWriter();
	protected readonly string prefs = Path.GetTempFileName();

	protected GameTest()
	{
		foreach (Type type in typeof(gameHandle).Assembly.GetTypes())
		{
			if (type.Namespace != null || type.Name.Contains("<") || type.IsGenericTypeDefinition)
				continue;
			foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				if (!field.IsLiteral && !field.IsInitOnly)
					field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
			if (type.TypeInitializer != null)
				type.TypeInitializer.Invoke(null, null);
		}
		HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:9");
		File.Delete(prefs);
		Player.Out = output;
		Player.Start(prefs);
		EngineHost.Frame();
	}

	protected void Run(params string[] commands)
	{
		foreach (string command in commands)
			Player.Execute(command);
	}

	/// <summary>
	/// From the menu through the shop and the loading bar into the play area.
	/// </summary>
	protected void ToPlayarea()
	{
		Run("tap mainScene.playBt", "wait 0.1", "tap chooseWeapons.NextBT");
		for (int frame = 0; frame < 200 && EngineHost.LoadedScene != "Playarea"; frame++)
			EngineHost.Frame();
		Assert.Equal("Playarea", EngineHost.LoadedScene);
	}

	/// <summary>
	/// Into the play area at that level; with brief, past the briefing too.
	/// </summary>
	protected void StartLevel(int level, bool brief)
	{
		PlayerPrefs.SetInt("game103A_LEVEL", level);
		ToPlayarea();
		if (brief)
			Run("wait 10", "tap gameHandle.LetGo");
	}

	protected static T Get<T>(string objectName = null) where T : Component
	{
		foreach (GameObject go in EngineHost.SceneObjects())
			if ((objectName == null || go.name == objectName) && go.GetComponent<T>() != null)
				return go.GetComponent<T>();
		return null;
	}

	protected static GoogleMobileAdsDemoScript Ads { get { return GameObject.Find("Ads").GetComponent<GoogleMobileAdsDemoScript>(); } }

	public void Dispose()
	{
		File.Delete(prefs);
		Assert.Empty(EngineHost.Exceptions);
	}
}
