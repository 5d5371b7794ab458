using System.ComponentModel;

/// <summary>
/// 签到 (GameConfig.sign_manager)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class SignManager
{
}
