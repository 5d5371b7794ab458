// Stand-in for the game's own Java helpers (package com.gartara.util): the notification service and
// the device helpers the C# side calls statically.
using System;
using System.Globalization;
using System.IO;
using UnityEngine;

namespace com.gartara.util
{
	public class GartaraNotifyService
	{
		public static bool started;

		public static void startService()
		{
			started = true;
			Debug.Log("GartaraNotifyService started");
		}
	}

	public class Content
	{
		/// <summary>This device's id: a UUID made from /etc/machine-id; "" where the machine has none.</summary>
		public static string deviceUUID = MachineUUID();

		public static string _getDeviceUUID() { return deviceUUID; }

		/// <summary>The device's country (ISO 3166 two letters).</summary>
		public static string getCountry() { return RegionInfo.CurrentRegion.TwoLetterISORegionName; }

		static string MachineUUID()
		{
			string id = File.Exists("/etc/machine-id") ? File.ReadAllText("/etc/machine-id").Trim() : "";
			return id.Length == 32 ? Guid.ParseExact(id, "N").ToString() : "";
		}
	}
}
