// The start: Unity's part and nothing more. Creates the first scene's object (the launcher
// LevelSelect), runs frames (30 a second) until Application.Quit or "quit", and delivers each stdin
// line "ObjectName Method [argument]" as SendMessage, the way the phone and the UI deliver messages.
using System;
using System.Collections.Concurrent;
using System.Threading;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		var lines = new BlockingCollection<string>();
		var reader = new Thread(() =>
		{
			string line;
			while ((line = Console.ReadLine()) != null)
				lines.Add(line);
			lines.CompleteAdding();
		}) { IsBackground = true };
		reader.Start();

		Application.levels = new Action[] { FirstScene };
		FirstScene();
		while (!Application.quitRequested)
		{
			Engine.Tick();
			while (lines.TryTake(out string line))
				if (!Deliver(line.Trim()))
					return 0;
			if (lines.IsCompleted)
				break;
			Thread.Sleep(33);
		}
		return 0;
	}

	/// <summary>
	/// The first scene: the launcher's object, its panels hidden until the launcher shows them, and its
	/// label obbUrl holding the asset server's URL: $GAME_ASSET_URL, else http://127.0.0.1:9702; and
	/// the main camera.
	/// </summary>
	public static void FirstScene()
	{
		LevelSelect launcher = new GameObject("LevelSelect").AddComponent<LevelSelect>();
		launcher.obbUrl.text = Environment.GetEnvironmentVariable("GAME_ASSET_URL") ?? "http://127.0.0.1:9702";
		launcher.obbProgress.gameObject.SetActive(false);
		launcher.panelObbPrompt.SetActive(false);
		launcher.loadParent_.SetActive(false);
		new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
	}

	/// <summary>Delivers one line; false when it asks the host to stop.</summary>
	public static bool Deliver(string line)
	{
		if (line.Length == 0)
			return true;
		if (line == "quit")
			return false;
		string[] parts = line.Split(new[] { ' ' }, 3);
		if (parts.Length < 2)
		{
			Console.WriteLine("usage: ObjectName Method [argument]");
			return true;
		}
		GameObject go = GameObject.Find(parts[0]);
		if (go == null)
			Console.WriteLine("No GameObject named '" + parts[0] + "'");
		else
			go.SendMessage(parts[1], parts.Length > 2 ? parts[2] : null, SendMessageOptions.RequireReceiver);
		return true;
	}
}
