// Stand-in for UnityEngine.Time, Input, Debug, Screen, SystemInfo, RenderSettings and the device calls.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static int frameCount { get; internal set; }
	}

	public enum KeyCode { None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32 }

	/// <summary>Keys pressed or released through PressKey/ReleaseKey count for the next frame.</summary>
	public static class Input
	{
		static readonly HashSet<KeyCode> pendingDown = new HashSet<KeyCode>(), pendingUp = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();

		public static void PressKey(KeyCode key) { pendingDown.Add(key); }
		public static void ReleaseKey(KeyCode key) { pendingUp.Add(key); }
		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return up.Contains(key); }

		internal static void BeginFrame()
		{
			down.UnionWith(pendingDown);
			up.UnionWith(pendingUp);
			pendingDown.Clear(); pendingUp.Clear();
		}
		internal static void EndFrame() { down.Clear(); up.Clear(); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.Error.WriteLine("Error: " + message); }
		public static void LogException(Exception e) { Console.Error.WriteLine("Exception: " + e); }
	}

	public static class Screen
	{
		/// <summary>
		/// These are fixed, writable fields in this stub; in Unity, width and height are read-only
		/// properties giving the current screen's size.
		/// </summary>
		public static int width = 1280;
		public static int height = 720;
		public static int sleepTimeout;
	}

	/// <summary>This machine's facts.</summary>
	public static class SystemInfo
	{
		/// <summary>
		/// Gives the OS architecture in this stub, unlike Unity, where deviceModel is the device's
		/// model name.
		/// </summary>
		public static string deviceModel { get { return System.Runtime.InteropServices.RuntimeInformation.OSArchitecture.ToString(); } }
		public static string deviceName { get { return Environment.MachineName; } }
		public static string operatingSystem { get { return System.Runtime.InteropServices.RuntimeInformation.OSDescription; } }
		public static int processorCount { get { return Environment.ProcessorCount; } }
		public static string processorType { get { return System.Runtime.InteropServices.RuntimeInformation.ProcessArchitecture.ToString(); } }
		public static int systemMemorySize { get { return (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes >> 20); } }
	}

	public static class RenderSettings { public static bool fog; }

	public enum FullScreenMovieControlMode { Full, Minimal, CancelOnInput, Hidden }
	public enum iPhoneMovieControlMode { Full, Minimal, CancelOnTouch, Hidden }
	public enum iPhoneMovieScalingMode { None, AspectFit, AspectFill, Fill }

	/// <summary>A device's movie player: there is no screen, so the movie ends at once.</summary>
	public static class Handheld
	{
		public static bool PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode mode) { Debug.Log("movie " + path); return true; }
	}
	public static class iPhoneUtils
	{
		public static void PlayMovieURL(string url, Color bgColor, iPhoneMovieControlMode mode, iPhoneMovieScalingMode scaling) { Debug.Log("movie " + url); }
	}
}
