using System.ComponentModel;

/// <summary>
/// 选国限制
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class ChooseCampLimitConfig
{
    /// <summary>
    /// 构造函数
    /// </summary>
    public ChooseCampLimitConfig()
    { }

    /// <summary>
    /// 多少人选国产生一个档位(如: 100 表示服务器每新增100人产生一个新的选国档位)
    /// </summary>
    [Description("人数对应档位")]
    public int[] chooseCampGear { get; set; }
    /// <summary>
    /// 每档位选国人数限制(如: 10 表示每个档位新增10名小于选国档位上限的玩家允许选择该选国档位)
    /// </summary>
    [Description("每个档位人数限制")]
    public int[] chooseCampRoleCount { get; set; }
    
}
