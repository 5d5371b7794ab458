using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Every test starts on an empty scene (the engine stand-in is one static world) and a new player.</summary>
public abstract class SceneTest
{
	static readonly MethodInfo dispatch = typeof(GameConnection).GetMethod("Dispatch", BindingFlags.NonPublic | BindingFlags.Static);
	static readonly Dictionary<Proto.Msg.Id, Action<IntPtr>> handlers = (Dictionary<Proto.Msg.Id, Action<IntPtr>>)typeof(GameConnection).GetField("handlers", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
	static readonly Dictionary<Proto.Msg.Id, Action<IntPtr>> gameHandlers = new Dictionary<Proto.Msg.Id, Action<IntPtr>>(handlers);

	protected SceneTest()
	{
		Engine.Reset();
		MainPlayer.Instance = new MainPlayer();
		// the connection's handlers as the game registers them first: none of an earlier test's windows
		handlers.Clear();
		foreach (var h in gameHandlers)
			handlers.Add(h.Key, h.Value);
	}

	/// <summary>Runs frames until done, for at most 15 s of wall clock; done must hold then.</summary>
	protected static void TickUntil(Func<bool> done)
	{
		for (var clock = Stopwatch.StartNew(); !done() && clock.ElapsedMilliseconds < 15000; Thread.Sleep(5))
			Engine.Tick();
		Assert.True(done());
	}

	protected static string Prompt()
	{
		return GameObject.Find("GameMessgeUI").GetComponent<GameMessgeUI>().promptLabel.text;
	}

	/// <summary>The bytes of a record of the message id, filled by fill.</summary>
	protected static byte[] Record(Proto.Msg.Id id, Action<IntPtr> fill)
	{
		IntPtr r = Proto.Msg.Create(id);
		fill(r);
		return Bytes(r);
	}

	/// <summary>The record's bytes; the record is freed.</summary>
	protected static byte[] Bytes(IntPtr r)
	{
		byte[] payload = new byte[Proto.Msg.ByteSize(r)];
		Proto.Msg.Serialize(r, payload, payload.Length);
		Proto.Msg.Free(r);
		return payload;
	}

	/// <summary>A record of the message id, filled by fill, as the server's bytes through the registered handler.</summary>
	protected static void Deliver(Proto.Msg.Id id, Action<IntPtr> fill)
	{
		dispatch.Invoke(null, new object[] { id, Record(id, fill) });
	}

	/// <summary>The login answer filled by fill, through the login window the game makes, whose login registers its
	/// handler (on port 0, where no server answers, so a test names its server and connects after its first login).</summary>
	protected static void Login(Action<IntPtr> fill)
	{
		if (GameLoginUI.instance_ == null)
		{
			Global.server_item = new ServerItem { Address = "127.0.0.1" };
			new GameObject("GameLoginUI").AddComponent<GameLoginUI>().LoginToServer();
		}
		Deliver(Proto.Msg.Id.LoginResult, fill);
	}

	/// <summary>The server's change of the player's property (BaseProperty) of type.</summary>
	protected static void Property(int type, long value)
	{
		Deliver(Proto.Msg.Id.BaseProperty, r => { Records.BaseProperty.set_type(r, type); Records.BaseProperty.set_value(r, value); });
	}

	/// <summary>C2SActivity of subid with its part (part(record)) filled by fill.</summary>
	protected static void Act(SubActivity subid, Func<IntPtr, IntPtr> part, Action<IntPtr> fill)
	{
		Deliver(Proto.Msg.Id.C2SActivity, r => { Proto.C2SActivity.set_subid(r, (int)subid); fill(part(r)); });
	}
}

/// <summary>A test that plays the game server on the loopback connection the game opens (Connect).</summary>
public abstract class LoopbackTest : SceneTest, IDisposable
{
	readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
	protected TcpClient server;
	protected NetworkStream stream;

	protected void Connect()
	{
		listener.Start();
		Global.server_item = new ServerItem { Address = "127.0.0.1", Port = (ushort)((IPEndPoint)listener.LocalEndpoint).Port };
		Assert.True(GameConnection.Connect());
		server = listener.AcceptTcpClient();
		stream = server.GetStream();
		stream.ReadTimeout = 5000;
	}

	public virtual void Dispose()
	{
		server?.Close();
		listener.Stop();
	}

	/// <summary>A record of id filled by fill, in a frame to the game.</summary>
	protected void Send(Proto.Msg.Id id, Action<IntPtr> fill)
	{
		Write(id, Record(id, fill));
	}

	/// <summary>The record in a frame to the game (freed).</summary>
	protected void Send(Proto.Msg.Id id, IntPtr record)
	{
		Write(id, Bytes(record));
	}

	void Write(Proto.Msg.Id id, byte[] payload)
	{
		byte[] head = new byte[6];
		BinaryPrimitives.WriteUInt32BigEndian(head, (uint)payload.Length);
		BinaryPrimitives.WriteUInt16BigEndian(head.AsSpan(4), (ushort)id);
		stream.Write(head.Concat(payload).ToArray());
	}

	/// <summary>The next frame the game sent: its id and record bytes.</summary>
	protected (Proto.Msg.Id id, byte[] payload) Frame()
	{
		byte[] head = new byte[6];
		stream.ReadExactly(head);
		byte[] payload = new byte[BinaryPrimitives.ReadUInt32BigEndian(head)];
		stream.ReadExactly(payload);
		return ((Proto.Msg.Id)BinaryPrimitives.ReadUInt16BigEndian(head.AsSpan(4)), payload);
	}

	/// <summary>The next request the game sent, of id, as its record (freed by the caller).</summary>
	protected IntPtr Received(Proto.Msg.Id id)
	{
		var f = Frame();
		Assert.Equal(id, f.id);
		IntPtr r = Proto.Msg.Create(id);
		Assert.Equal(1, Proto.Msg.Parse(r, f.payload, f.payload.Length));
		return r;
	}

	/// <summary>The next request the game sent is this record.</summary>
	protected void Received(Proto.Msg.Id id, Action<IntPtr> fill)
	{
		var f = Frame();
		Assert.Equal(id, f.id);
		Assert.Equal(Record(id, fill), f.payload);
	}

	protected bool NothingSent()
	{
		Thread.Sleep(50);
		return server.Available == 0;
	}
}

/// <summary>A platform whose launch parameters a test sets and which notes each pay call
/// ("order amount yuanbao server [tokens]"); it has no login strategy of its own.</summary>
class TestPlatform : GamePlatform
{
	public readonly List<string> pays = new List<string>();
	public override AccountType GetAccountType() { return AccountType.zw; }
	public override string GetAppKey() { return "key"; }
	public override void Setup() { }
	public override void ShowLoginWindow() { }
	public override void Exit() { }
	public override LoginStrategy CreateLoginStrategy(string IP, ushort port, string account, string pwd) { return null; }
	public override void PayAsyn(string order_id, int amount, int yuanbao, string server_id) { pays.Add(order_id + " " + amount + " " + yuanbao + " " + server_id); }
	public override void PayAsyn(string order_id, int amount, int yuanbao, string server_id, string[] tokens) { pays.Add(order_id + " " + amount + " " + yuanbao + " " + server_id + " " + string.Join(",", tokens)); }
	public void Init(string s) { InitParamDic(s); }
	public void Add(string name, string value) { AddParamString(name, value); }
	public void Add(string name, int value) { AddParamInt(name, value); }

	/// <summary>A new one as the game's platform.</summary>
	public static TestPlatform Use()
	{
		TestPlatform p = new GameObject("platform").AddComponent<TestPlatform>();
		typeof(GamePL).GetField("platform", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, p);
		return p;
	}
}
