/*
 * Keeps the escort-convoy settings as properties that a property grid can open through
 * ExpandableObjectConverter, with each Description giving the label shown there; the rate fields
 * follow the summary's ten-thousandths scale.
 */
using System.ComponentModel;

/// <summary>
/// 押运粮草配置 (GameConfig.provender); rates are in ten-thousandths.
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class ProvenderConfig
{
    [Description("粮车")]
    public ProvenderInfoConfig[] Info { get; set; }
    [Description("每个列表显示的粮车数")]
    public int Visible_Count { get; set; }
    [Description("刷新粮车消耗元宝")]
    public int Amount_Refresh_Cost { get; set; }
    [Description("每天免费刷新次数")]
    public int Free_Refresh_Count { get; set; }
    [Description("玩家每天拦截次数")]
    public int Player_Intercept { get; set; }
    [Description("粮车可被拦截次数")]
    public int Prov_Intercept { get; set; }
    /// <summary>
    /// On that scale, 2500 here means a one-in-four chance.
    /// </summary>
    [Description("拦截成功率")]
    public int Intercept_Success_Rate { get; set; }
    [Description("等级区间对应的拦截奖励比例")]
    public ProvenderInterceptRate[] Intercept_Rate { get; set; }
}
