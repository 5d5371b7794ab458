/*
 * Registers handlers by message id and connects, then checks traffic in both directions. A packet
 * built on MsgPacket.Packet reaches the server. Records the server sends, or raw frames written to
 * the test stream, reach their handlers only when the engine ticks, on the test's own thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using UnityEngine;
using Xunit;

// The game connection: packets to the game-server stand-in, its scenario's records to the handlers.
public class NetTests : ServerTest
{
	// A packet as the packet classes are written: its message id, and setters over its record.
	class ArrowRequest : MsgPacket.Packet
	{
		/// <summary>
		/// The outer subid is always BORROW_ARROW; the parameter sets the subid of the nested
		/// boat_arrow record that get_boat_arrow returns.
		/// </summary>
		public ArrowRequest(int subid) : base(Proto.Msg.Id.C2SActivity)
		{
			Proto.C2SActivity.set_subid(record, (int)SubActivity.BORROW_ARROW);
			Proto.C2SActivity.BoatArrow.set_subid(Proto.C2SActivity.get_boat_arrow(record), subid);
		}
	}

	static void WaitFor(Func<bool> done)
	{
		// Polls up to 3000 times at 10 ms, about 30 seconds, without ticking, so queued records
		// are not yet dispatched.
		for (int i = 0; i < 3000 && !done(); i++)
			Thread.Sleep(10);
	}

	[Fact]
	public void PacketReachesTheServerAndItsScenarioReachesTheHandlersPastAnUnknownId()
	{
		string scenario = Path.Combine(data, "net.txt");
		// The unknown record sits between two known ones, so the test shows it is skipped and the
		// later record still arrives.
		File.WriteAllText(scenario, "C2SActivity { subid: 9 }\n# an id the client doesn't know\n4242 { }\nC2SActivity {\n  subid: 14\n  boat_arrow { subid: 3 }\n}\n");
		GameServer("-scenario " + scenario + " -login C2SActivity");
		string key = null;
		var subids = new List<int>();
		int thread = 0;
		GameConnection.Register(Proto.Msg.Id.RandomKey, r => key = Proto.RandomKey.get_key(r));
		GameConnection.Register(Proto.Msg.Id.C2SActivity, r =>
		{
			subids.Add(Proto.C2SActivity.get_subid(r));
			thread = Environment.CurrentManagedThreadId;
		});
		Assert.True(GameConnection.Connect());
		TickUntil(() => key != null);
		Assert.Matches("^[0-9a-f]{16}$", key);

		using (var packet = new ArrowRequest(5))
			packet.Send();
		WaitFor(() => Printed.Contains("sent C2SActivity {\n  subid: 14"));
		Assert.Contains("recv C2SActivity {\n  subid: 14\n  boat_arrow {\n    subid: 5\n  }\n}", Printed);
		// Records wait for a tick: after 100 ms with no tick, no handler has run.
		Thread.Sleep(100);
		Assert.Empty(subids);
		TickUntil(() => subids.Count == 2);
		Assert.Equal(new[] { 9, 14 }, subids);
		// The handlers ran on the thread that ticks, not on the network thread.
		Assert.Equal(Environment.CurrentManagedThreadId, thread);
		Assert.True(GameConnection.IsConnected);
	}

	// C2SActivity { subid: n } in a frame: big-endian length of the record's bytes, id, the bytes.
	static byte[] Frame(int subid)
	{
		// The length 2 covers the two record bytes, and 8 is protobuf's tag for field 1 as a
		// varint. The subid takes one byte, so it must stay under 128, and the id must fit one
		// byte.
		return new byte[] { 0, 0, 0, 2, 0, (byte)Proto.Msg.Id.C2SActivity, 8, (byte)subid };
	}

	[Fact]
	public void FramesSharingOneReadOrSplitAcrossReadsAreEachDispatchedOnce()
	{
		var subids = new List<int>();
		GameConnection.Register(Proto.Msg.Id.C2SActivity, r => subids.Add(Proto.C2SActivity.get_subid(r)));
		Connect();
		stream.Write(Frame(1).Concat(Frame(2)).ToArray());
		TickUntil(() => subids.Count == 2);
		byte[] third = Frame(3);
		// The third frame arrives in pieces of 3, 4 and 1 bytes, splitting inside the header and
		// then one byte short of the end; nothing is dispatched until the last byte comes.
		stream.Write(third, 0, 3);
		Thread.Sleep(50);
		Engine.Tick();
		stream.Write(third, 3, 4);
		Thread.Sleep(50);
		Engine.Tick();
		Assert.Equal(2, subids.Count);
		stream.Write(third, 7, 1);
		TickUntil(() => subids.Count == 3);
		Assert.Equal(new[] { 1, 2, 3 }, subids);
	}
}
