using System.ComponentModel;

/// <summary>
/// 迷宫寻宝 (GameConfig.mazefindgemConfig)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class MazeFindGemArray
{
}
