#if UNITY_IPHONE && !UNITY_EDITOR
using UnCommonPlugin;
#endif
using UnityEngine;

public static class UCConfig
{
    public static bool debugMode;
    public static bool enablePayHistory;
    public static bool enableLogout;
    public static bool inited = false;
    public static int initRetryTimes = 0;
    public static bool logined;
    
    //以下是游戏开发需进行的配置
    //工作室给的合作签名专用的标识(合作签名)
    public static int cpid = 0;
    //工作室给的游戏编号(合作签名)
    public static int gameid = 0;
    //服务器的id
    public static int serverid = 2711;
    //服务器的名字
    public static string servername = "三国战神";
    //日志级别配置
    public static int logLevel = 2;
    public static int orientation = 1;	//1：竖版游戏， 0：横版游戏
    //登录界面开关
    public static int loginUISwitch = 1;	//1：打开SDK登录界面，0：关闭，使用游戏自己的登录界面
}
