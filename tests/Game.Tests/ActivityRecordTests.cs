using System;
using System.Runtime.InteropServices;
using Xunit;
using static Proto;
using A = Proto.C2SActivity;

// The activity record's wire form: each part goes with the field of its subid's number.
public class ActivityRecordTests
{
	[Fact]
	public void SubidGoesWithTheFieldOfTheSameNumberBothWays()
	{
		// From the server: subid 9 and world_boss (field 9), itself subid 3 and myscore (field 3).
		byte[] wire = { 0x08, 9, 0x4A, 6, 0x08, 3, 0x1A, 2, 0x08, 120 };
		IntPtr buf = Marshal.AllocHGlobal(64), msg = Records.C2SActivity.Create();
		Marshal.Copy(wire, 0, buf, wire.Length);
		Assert.Equal(1, Records.C2SActivity.Parse(msg, buf, wire.Length));
		Assert.Equal(9, A.get_subid(msg));
		IntPtr boss = A.get_world_boss(msg);
		Assert.Equal(3, A.WorldBoss.get_subid(boss));
		Assert.True(A.WorldBoss.MyScore.has_score(A.WorldBoss.get_myscore(boss)));
		Assert.Equal(120, A.WorldBoss.MyScore.get_score(A.WorldBoss.get_myscore(boss)));

		// To the server: subid 68 and beheaded_captureflag (field 68), itself subid 2 and enter_req.
		Records.C2SActivity.Clear(msg);
		A.set_subid(msg, 68);
		IntPtr flag = A.get_beheaded_captureflag(msg);
		A.BeheadedCaptureFlag.set_subid(flag, 2);
		A.BeheadedCaptureFlag.get_enter_req(flag);
		byte[] sent = new byte[Records.C2SActivity.Serialize(msg, buf, 64)];
		Marshal.Copy(buf, sent, 0, sent.Length);
		Assert.Equal(new byte[] { 0x08, 68, 0xA2, 0x04, 4, 0x08, 2, 0x12, 0 }, sent);
		Marshal.FreeHGlobal(buf);
		Records.C2SActivity.Free(msg);
	}
}
