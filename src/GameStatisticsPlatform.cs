/*
 * Statistics reporters: the abstract base gives a no-op hook for each lifecycle event GamePL
 * passes on, and each subclass overrides only the events it reports. GameStatistics_ReYun turns
 * install, startup, login and throttled heartbeat events into JSON POSTs, while
 * GameStatistics_Ghost reports only logins, as a GET with a query string. Each event is a small
 * object built in its constructor from device, server and player data and sent once through a
 * nested Sender. StatsUri chooses the host for each request, and the completion handler only logs
 * problems.
 */
using UnityEngine;
using System;
using System.Net;
using System.Text;
using LitJson;

abstract class GameStatisticsPlatform
{
    public virtual void OnFirstOpen()
    {
    }

    public virtual void OnStart()
    {
    }

    public virtual void OnEnd()
    {
    }

    public virtual void OnClickLogin()
    {
    }

    public virtual void OnLoginSuccess()
    {
    }

    public virtual void OnSelectServer(string serverName)
    {
    }

    public virtual void OnCreateRoleUI()
    {
    }

    public virtual void OnCreateAndStartGame(string roleName, int occupation)
    {
    }

    public virtual void OnGettingGameWorld(string name, int level, int serverId, string serverName)
    {
    }

    public virtual void OnLevelUp(string name, int level)
    {
    }

    public virtual void OnHeartBeat()
    {
    }

    /// <summary>
    /// The url on the statistics host that GAME_STATS_URL names (default this machine's receiver), in place of the host the url names.
    /// </summary>
    internal static Uri StatsUri(string url)
    {
        // The base is read from the environment on every call. PathAndQuery always starts with a
        // slash, so any path in the base is dropped and only its scheme, host and port are kept; a
        // url whose path and query are /r/x?q=1 goes to /r/x?q=1 on the statistics host.
        return new Uri(new Uri(Environment.GetEnvironmentVariable("GAME_STATS_URL") ?? "http://127.0.0.1:9703"), new Uri(url).PathAndQuery);
    }
}

class GameStatistics_ReYun : GameStatisticsPlatform
{
    private const string appId = "";
    private const string appIdHL_IOS = "YOUR_REYUN_APP_ID_IOS";
    private const string appIdHL = "YOUR_REYUN_APP_ID";
    private const string appIdYYB = "YOUR_REYUN_APP_ID_YYB";

    /// <summary>
    /// Time.time in whole seconds after which the next heartbeat may be sent; starts at 0.
    /// </summary>
    private uint nextBeatTime;

    /// <summary>
    /// Called only when GamePL's first-launch check creates its marker file.
    /// </summary>
    public override void OnFirstOpen()
    {
        Install install = new Install();
        install.Send();
    }

    public override void OnStart()
    {
        Start start = new Start();
        start.Send();
    }

    public override void OnLoginSuccess()
    {
        Loggedin loggedin = new Loggedin();
        loggedin.Send();
    }

    public override void OnHeartBeat()
    {
        OnHeartBeatFiveMinute();
    }

    /// <summary>
    /// Sends at most one heartbeat per 300 seconds of game time. With Time.time at 12.7 the gate
    /// opens and nextBeatTime becomes 312, so calls before 312 do nothing. The window is used up
    /// even when no player or account is present, and no heartbeat is sent for it.
    /// </summary>
    private void OnHeartBeatFiveMinute()
    {
        if (Time.time > nextBeatTime)
        {
            nextBeatTime = (uint)Time.time + 300u;
            if (MainPlayer.Instance != null && MainPlayer.Instance.Account != null)
            {
                HeartBeat heartBeat = new HeartBeat();
                heartBeat.Send();
            }
        }
    }

    /// <summary>
    /// Install and Start carry the same fields and differ only in their endpoint path. The device
    /// and channel ids are gathered in the constructor, so the Android and platform lookups run
    /// when the event is created.
    /// </summary>
    private class Install : Sender
    {
        public string appid = string.Empty;
        public Context context = new Context();

        public Install()
        {
            url_root = "http://log.reyun.com/receive/rest/install";
            context.deviceid = GamePL.GetIMEI();
            context.channelid = GamePL.GetAdId();
        }

        public class Context
        {
            public string deviceid;
            public string channelid;
        }
    }

    private class Start : Sender
    {
        public string appid = string.Empty;
        public Context context = new Context();

        public Start()
        {
            url_root = "http://log.reyun.com/receive/rest/startup";
            context.deviceid = GamePL.GetIMEI();
            context.channelid = GamePL.GetAdId();
        }

        public class Context
        {
            public string deviceid;
            public string channelid;
        }
    }

    private class Loggedin : Sender
    {
        public string who;
        public string appid = string.Empty;
        public Context context = new Context();

        /// <summary>
        /// Reads MainPlayer.Instance directly, so a current player has to exist when the event is
        /// built.
        /// </summary>
        public Loggedin()
        {
            url_root = "http://log.reyun.com/receive/rest/loggedin";
            who = MainPlayer.Instance.GetOriginalAccount();
            context.deviceid = GamePL.GetIMEI();
            context.serverid = Global.server_id.ToString();
            context.channelid = GamePL.GetAdId();
            context.level = MainPlayer.Instance.Level.ToString();
        }

        public class Context
        {
            public string deviceid;
            public string serverid;
            public string channelid;
            public string level;
        }
    }

    private class HeartBeat : Sender
    {
        public string who;
        public string appid = string.Empty;
        public Context context = new Context();

        public HeartBeat()
        {
            url_root = "http://log.reyun.com/receive/rest/heartbeat";
            context.deviceid = GamePL.GetIMEI();
            who = MainPlayer.Instance.GetOriginalAccount();
            context.serverid = Global.server_id.ToString();
            context.channelid = GamePL.GetAdId();
            context.level = MainPlayer.Instance != null ? MainPlayer.Instance.Level.ToString() : "unknown";
        }

        public class Context
        {
            public string deviceid;
            public string serverid;
            public string channelid;
            public string level;
        }
    }

    /// <summary>
    /// Shape of the first-launch marker file written by GamePL.CheckDeviceFirstOpen, not an event
    /// that is sent.
    /// </summary>
    public class InstallFormat
    {
        public string package;
        public string time;
    }

    /// <summary>
    /// Base for the JSON events; subclasses set url_root in their constructors.
    /// </summary>
    private class Sender
    {
        protected string url_root;

        public void Send()
        {
            using (WebClient client = new WebClient())
            {
                client.Headers.Add(HttpRequestHeader.ContentEncoding, "utf-8");
                client.Headers.Add(HttpRequestHeader.KeepAlive, "False");
                client.Headers.Add(HttpRequestHeader.ContentType, "application/json");
                client.Headers["User-Agent"] = "Mozilla/4.0 (Compatible; Windows NT 5.1; MSIE 6.0) (compatible; MSIE 6.0; Windows NT 5.1; .NET CLR 1.1.4322; .NET CLR 2.0.50727)";
                // The handler is attached before the request starts, so the completion is not
                // missed.
                client.UploadStringCompleted += new UploadStringCompletedEventHandler(UploadCompleted);
                try
                {
                    // The body is the JSON of the concrete event's public fields, such as appid,
                    // context and who.
                    string body = JsonMapper.ToJson(this);
                    // Fire-and-forget: the request runs asynchronously and only UploadCompleted
                    // sees the outcome; the catch covers only a WebException raised while starting
                    // it.
                    client.UploadStringAsync(StatsUri(url_root), "POST", body);
                }
                catch (WebException ex)
                {
                    MyDebug.Log(string.Format("ProcessSend POST exception: {0}", ex.ToString()));
                }
            }
        }

        public void UploadCompleted(object sender, UploadStringCompletedEventArgs e)
        {
            // The error is checked before Result is read, because Result rethrows a recorded
            // error; every branch only logs and returns.
            if (e.Error != null && !string.IsNullOrEmpty(e.Error.Message))
            {
                MyDebug.Log(string.Format("HTTP返回数据有误, 异常：{0}", e.Error.Message));
                return;
            }
            if (e.Result == null)
            {
                MyDebug.Log("HTTP返回数据有误, Result为空");
                return;
            }
            if (e.Cancelled)
            {
                MyDebug.Log(string.Format("HTTP返回数据有误, Cancelled : {0}", e.Result));
                return;
            }
        }
    }
}

/// <summary>
/// Reports only logins; every other hook keeps the base no-op.
/// </summary>
class GameStatistics_Ghost : GameStatisticsPlatform
{
    public override void OnLoginSuccess()
    {
        Loggedin loggedin = new Loggedin();
        loggedin.Send();
    }

    private class Loggedin : Sender
    {
        /// <summary>
        /// Parameters go into the query string in this order; the passport comes from
        /// MainPlayer.Instance, so a player has to exist.
        /// </summary>
        public Loggedin()
        {
            url_root = "http://stats.partner.example/login";
            AddUrlParam("actionname", "login");
            AddUrlParam("ip", Global.user_ip);
            AddUrlParam("client_id", "YOUR_CLIENT_ID");
            AddUrlParam("client_secret", "YOUR_CLIENT_SECRET");
            AddUrlParam("game_resion", Global.server_id.ToString());
            AddUrlParam("area", GetArea());
            AddUrlParam("passport", MainPlayer.Instance.GetOriginalAccount());
        }

        /// <summary>
        /// Country string from the helper class's static getCountry.
        /// </summary>
        public string GetArea()
        {
            return GamePL.GetJavaClass("com.gartara.util.Content").CallStatic<string>("getCountry");
        }
    }

    /// <summary>
    /// Collects query parameters and sends them as a GET, unlike the JSON POST sender in
    /// GameStatistics_ReYun.
    /// </summary>
    private class Sender
    {
        protected string url_root;
        private int paramCount;
        private StringBuilder url_param = new StringBuilder();

        public void Send()
        {
            using (WebClient client = new WebClient())
            {
                client.Headers.Add(HttpRequestHeader.ContentEncoding, "utf-8");
                client.Headers.Add(HttpRequestHeader.KeepAlive, "False");
                client.Headers.Add(HttpRequestHeader.ContentType, "application/x-www-form-urlencoded;charset=utf-8");
                client.Headers["User-Agent"] = "Mozilla/4.0 (Compatible; Windows NT 5.1; MSIE 6.0) (compatible; MSIE 6.0; Windows NT 5.1; .NET CLR 1.1.4322; .NET CLR 2.0.50727)";
                client.OpenReadCompleted += new OpenReadCompletedEventHandler(UploadCompleted);
                try
                {
                    // The request url is url_root, a ?, then the collected parameters; StatsUri
                    // keeps that path and query and swaps in the statistics host.
                    client.OpenReadAsync(StatsUri(url_root + "?" + url_param.ToString()));
                }
                catch (WebException ex)
                {
                    MyDebug.Log(string.Format("ProcessSend POST exception: {0}", ex.ToString()));
                }
            }
        }

        /// <summary>
        /// Logs success once no error is recorded, then checks Result and cancellation, only
        /// logging in each case.
        /// </summary>
        public void UploadCompleted(object sender, OpenReadCompletedEventArgs e)
        {
            if (e.Error != null && !string.IsNullOrEmpty(e.Error.Message))
            {
                MyDebug.Log(string.Format("HTTP返回数据有误, 异常：{0}", e.Error.Message));
                return;
            }
            MyDebug.Log("GameStatistics_Ghost HTTP get ok");
            if (e.Result == null)
            {
                MyDebug.Log("HTTP返回数据有误, Result为空");
                return;
            }
            if (e.Cancelled)
            {
                MyDebug.Log(string.Format("HTTP返回数据有误, Cancelled : {0}", e.Result));
                return;
            }
        }

        /// <summary>
        /// Only the first parameter goes without a leading &amp;, and values are appended as given;
        /// adding a=1 then b=2 yields a=1&amp;b=2.
        /// </summary>
        public void AddUrlParam(string name, string value)
        {
            if (paramCount != 0)
            {
                url_param.Append("&").Append(name).Append("=").Append(value);
                paramCount++;
            }
            else
            {
                url_param.Append(name).Append("=").Append(value);
                paramCount++;
            }
        }
    }
}
