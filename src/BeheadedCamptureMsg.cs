/*
 * Builds the beheaded-capture-flag request in two steps. The constructor marks the outer
 * C2SActivity record as SLAY_OCCUPY, and then one Req method chooses the inner request. Each Req
 * goes through Part, which returns the inner beheaded_captureflag part with its own subid already
 * set, and then fetches that request's field from it.
 */
using System;

namespace MsgPacket
{
	/// <summary>
	/// 斩首占旗的请求: C2SActivity SLAY_OCCUPY, its part's subid the request's (SubBeheadedCamuflag).
	/// </summary>
	public class BeheadedCamptureMsg : Packet
	{
		public BeheadedCamptureMsg() : base(Proto.Msg.Id.C2SActivity)
		{
			Proto.C2SActivity.set_subid(record, (int)SubActivity.SLAY_OCCUPY);
		}

		/// <summary>
		/// Each call stamps the inner subid again, so when two Req methods run on one message, the
		/// last call decides the subid.
		/// </summary>
		IntPtr Part(SubBeheadedCamuflag subid)
		{
			IntPtr part = Proto.C2SActivity.get_beheaded_captureflag(record);
			Proto.C2SActivity.BeheadedCaptureFlag.set_subid(part, (int)subid);
			return part;
		}

		public void ReqEnter()
		{
			Proto.C2SActivity.BeheadedCaptureFlag.get_enter_req(Part(SubBeheadedCamuflag.ENTER));
		}

		public void ReqQualifyingRank()
		{
			Proto.C2SActivity.BeheadedCaptureFlag.get_qualifying_rank_req(Part(SubBeheadedCamuflag.QUALIFYING_RANK_REQ));
		}

		public void ReqOccupationTotal()
		{
			Proto.C2SActivity.BeheadedCaptureFlag.get_occupation_req(Part(SubBeheadedCamuflag.OCCUPATION_REQ));
		}

		public void ReqSelfOccupation()
		{
			Proto.C2SActivity.BeheadedCaptureFlag.get_self_occupation_req(Part(SubBeheadedCamuflag.SELF_OCCUPATION_REQ));
		}

		public void ReqWeekRank()
		{
			Proto.C2SActivity.BeheadedCaptureFlag.get_week_req(Part(SubBeheadedCamuflag.WEEK_REQ));
		}
	}
}
