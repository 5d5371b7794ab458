/// <summary>
/// 充值渠道: the channel a platform's payments go through; no (also written none) when the platform names none.
/// </summary>
public enum ChargeChannel
{
	no = 0,
	none = no,
}
