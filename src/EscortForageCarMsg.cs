using System;
using P = Proto.C2SActivity.Provender;

namespace MsgPacket
{
	/// <summary>
	/// 粮车的请求: C2SActivity PROVENDER, its part's subid the number of the request's field.
	/// </summary>
	public class EscortForageCarMsg : Packet
	{
		public EscortForageCarMsg() : base(Proto.Msg.Id.C2SActivity)
		{
			Proto.C2SActivity.set_subid(record, (int)SubActivity.PROVENDER);
		}

		IntPtr Part(int subid)
		{
			IntPtr part = Proto.C2SActivity.get_provender(record);
			P.set_subid(part, subid);
			return part;
		}

		// 刷新选择粮车
		public void get_choose_req() { P.get_choose_req(Part(2)); }
		// 开始护送
		public void get_escort_req() { P.get_escort_req(Part(3)); }
		// 刷新粮车列表
		public void get_refresh_req() { P.get_refresh_req(Part(4)); }

		// 补充粮车: count more after the player sn
		public void get_append_req(int sn, int count)
		{
			IntPtr req = P.get_append_req(Part(5));
			P.AppendReq.set_sn(req, sn);
			P.AppendReq.set_count(req, count);
		}

		// 立即完成
		public void get_immediately_req() { P.get_immediately_req(Part(6)); }

		// 拦截: the cart of the player sn that set out at begin_time
		public void get_intercept_req(int sn, int begin_time)
		{
			IntPtr req = P.get_intercept_req(Part(7));
			P.InterceptReq.set_sn(req, sn);
			P.InterceptReq.set_begin_time(req, begin_time);
		}

		// 查询粮车
		public void get_query_player(int sn)
		{
			Proto.Index.set_index(P.get_query_player(Part(8)), sn);
		}
	}
}
