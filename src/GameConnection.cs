using System;
using System.Buffers.Binary;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;

/// <summary>
/// 游戏连接: the connection to the game server Global.server_item. A frame is a uint32 length, a
/// uint16 message id (Proto.Msg.Id), then the record's bytes; both numbers big-endian, the length
/// counting the record's bytes only. A thread reads the frames; Update hands each to the handler
/// registered for its id, on the main thread, and frees the record after it. A frame of an id that
/// has no handler or no record is skipped.
/// </summary>
public class GameConnection : MonoBehaviour
{
	static readonly Dictionary<Proto.Msg.Id, Action<IntPtr>> handlers = new Dictionary<Proto.Msg.Id, Action<IntPtr>>();
	static GameConnection instance_;

	// The game's handlers, before any other registers or connects.
	static GameConnection()
	{
		MainPlayer.RegisterActivity();
		MainPlayer.RegisterAssetsHandlers();
		MainPlayer.RegisterEquip();
		MainPlayer.RegisterPay();
		MainPlayer.RegisterSpiritual();
		MainPlayer.RegisterFriends();
		Announce.Register();
		MainPlayer.RegisterToys();
		MainPlayer.RegisterSouls();
		Register(Proto.Msg.Id.FuncOpen, FuncOpenDefine.OnFuncOpen);
	}

	TcpClient client;
	NetworkStream stream;
	volatile bool closed;
	readonly ConcurrentQueue<KeyValuePair<int, byte[]>> frames = new ConcurrentQueue<KeyValuePair<int, byte[]>>();

	/// <summary>The handler is called with each record of this id that arrives; the record is freed after it.</summary>
	public static void Register(Proto.Msg.Id id, Action<IntPtr> handler)
	{
		handlers[id] = handler;
	}

	public static bool IsConnected
	{
		get { return instance_ != null && !instance_.closed; }
	}

	/// <summary>Opens the connection to Global.server_item; false when the server can't be reached.</summary>
	public static bool Connect()
	{
		if (instance_ != null)
			Destroy(instance_.gameObject);
		ServerItem server = Global.server_item;
		TcpClient client = new TcpClient();
		try
		{
			client.Connect(server.Address, server.Port);
		}
		catch (SocketException e)
		{
			LOG.Trace("connect {0}:{1}: {2}", server.Address, server.Port, e.Message);
			client.Close();
			return false;
		}
		GameObject go = new GameObject("GameConnection");
		DontDestroyOnLoad(go);
		instance_ = go.AddComponent<GameConnection>();
		instance_.client = client;
		instance_.stream = client.GetStream();
		new Thread(instance_.Read) { IsBackground = true }.Start();
		return true;
	}

	/// <summary>Writes one frame; without a connection the message is dropped.</summary>
	public static void Send(Proto.Msg.Id id, byte[] payload)
	{
		if (!IsConnected)
		{
			LOG.Trace("not connected: {0} dropped", id);
			return;
		}
		byte[] frame = new byte[6 + payload.Length];
		BinaryPrimitives.WriteUInt32BigEndian(frame, (uint)payload.Length);
		BinaryPrimitives.WriteUInt16BigEndian(frame.AsSpan(4), (ushort)id);
		payload.CopyTo(frame, 6);
		try
		{
			instance_.stream.Write(frame, 0, frame.Length);
		}
		catch (IOException e)
		{
			LOG.Trace("send {0}: {1}", id, e.Message);
		}
	}

	void Read()
	{
		byte[] head = new byte[6];
		try
		{
			while (stream.ReadAtLeast(head, 6, false) == 6)
			{
				byte[] payload = new byte[BinaryPrimitives.ReadUInt32BigEndian(head)];
				if (stream.ReadAtLeast(payload, payload.Length, false) < payload.Length)
					break;
				frames.Enqueue(new KeyValuePair<int, byte[]>(BinaryPrimitives.ReadUInt16BigEndian(head.AsSpan(4)), payload));
			}
		}
		catch (Exception e) when (e is IOException || e is ObjectDisposedException)
		{
		}
		closed = true;
		LOG.Trace("game connection closed");
	}

	void Update()
	{
		KeyValuePair<int, byte[]> frame;
		while (frames.TryDequeue(out frame))
			Dispatch((Proto.Msg.Id)frame.Key, frame.Value);
	}

	static void Dispatch(Proto.Msg.Id id, byte[] payload)
	{
		Action<IntPtr> handler;
		IntPtr record;
		if (!handlers.TryGetValue(id, out handler) || (record = Proto.Msg.Create(id)) == IntPtr.Zero)
		{
			LOG.Trace("message {0} ({1} bytes) skipped: no handler", id, payload.Length);
			return;
		}
		try
		{
			if (Proto.Msg.Parse(record, payload, payload.Length) == 1)
				handler(record);
			else
				LOG.Trace("message {0} ({1} bytes) skipped: not a record", id, payload.Length);
		}
		finally
		{
			Proto.Msg.Free(record);
		}
	}

	void OnDestroy()
	{
		closed = true;
		client.Close();
	}
}
