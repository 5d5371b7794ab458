using System.ComponentModel;

/// <summary>
/// 地图物件积分配置
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))] 
public class MapObjectScoreConfig
{
    /// <summary>
    /// 构造函数
    /// </summary>
    public MapObjectScoreConfig()
    { }

    /// <summary>
    /// 物件ID
    /// </summary>
    [Description("物件ID")]
    public int ID { get; set; }
    /// <summary>
    /// 积分
    /// </summary>
    [Description("相应积分")]
    public int Score { get; set; }
}
