using UnityEngine;

/// <summary>
/// 查看玩家: the player whose details the client asked the server for.
/// </summary>
public class QueryPlayer
{
	static QueryPlayer instance_ = new QueryPlayer();

	public static QueryPlayer GetInstance()
	{
		return instance_;
	}

	public static void SendQuery(int sn)
	{
		using (var packet = new MsgPacket.QueryPlayerInfo(sn))
			packet.Send();
	}

	// 战魂: the companions by slot (null where none) and the main one's slot (-1: none)
	Soul[] souls_ = new Soul[7];
	int mainSoul_ = -1;

	public Soul MainSoul
	{
		get { return mainSoul_ >= 0 ? souls_[mainSoul_] : null; }
	}

	public Soul GetSoul(int index)
	{
		return souls_[index];
	}

	/// <summary>
	/// The queried player's companions, from the SoulArray record of the server's answer.
	/// </summary>
	public void ReadSouls(System.IntPtr obj)
	{
		mainSoul_ = Soul.ReadArray(obj, souls_);
	}

	public float GetTotalSoulFightValue()
	{
		float total = 0;
		foreach (Soul soul in souls_)
			if (soul != null)
				total += soul.FightValue;
		return total;
	}

	// 战魂转盘 (the carousel that shows the companions)
	SoulBaseUI soulBaseUI_;

	/// <summary>
	/// The server's answer to SendQuery: the player's companions, shown in the carousel.
	/// </summary>
	public void OnQueryPlayerInfoResult(System.IntPtr obj)
	{
		ReadSouls(Proto.QueryPlayerInfoResult.get_souls(obj));
		if (soulBaseUI_ == null)
		{
			soulBaseUI_ = ((GameObject)Object.Instantiate(Resources.Load("UI/SoulBaseUI"))).GetComponent<SoulBaseUI>();
			soulBaseUI_.gameObject.name = "SoulBaseUI";
		}
		soulBaseUI_.OpenSoulBaseUI();
	}
}
