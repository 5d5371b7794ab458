using System.ComponentModel;

/// <summary>
/// 登录送礼 (GameConfig.logingift_config)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class LoginGiftConfig
{
}
