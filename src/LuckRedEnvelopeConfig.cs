using System.ComponentModel;

/// <summary>
/// 福运红包 (GameConfig.luck_red_envelope)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class LuckRedEnvelopeConfig
{
}
