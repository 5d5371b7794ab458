using System.ComponentModel;

namespace XMLDATA
{
    /// <summary>
    /// 一个可选的BOSS: its name, description, icon, and the map and position to go to.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class BossSelectInfor
    {
        [Description("BOSS名称")]
        public string BossName { get; set; }
        [Description("BOSS描述")]
        public string BossDescript { get; set; }
        [Description("图标")]
        public string IconName { get; set; }
        [Description("地图ID")]
        public int MapID { get; set; }
        [Description("X坐标")]
        public float PositionX { get; set; }
        [Description("Y坐标")]
        public float PositionY { get; set; }
    }
}
