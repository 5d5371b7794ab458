/*
 * Gates game startup on the Android expansion (OBB) file, then reads the edition setting and
 * starts the game. On Android, Start wires the HttpFileDownloader events, and
 * FetchOBBFromAssetServer then takes one of two paths. It downloads the main OBB from the server
 * named in obbUrl, or, when an OBB is present and its marker file exists in persistent data, it
 * goes on to LoadEditionType; off Android it goes there directly. The download callbacks and the
 * ShowHttpProgress coroutine share three fields: the percentage, a completed flag and a failed
 * flag. Success writes the marker and failure removes it, each showing its own prompt.
 * LoadEditionType always finishes by calling OnStart, which starts the game's loaders.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Security.Cryptography;
using LitJson;
using UnityEngine;


public class LevelSelect : MonoBehaviour
{
    public GameObject loadParent_;
    public GameObject texZhanShen;
    public GameObject texWuShen;
    /// <summary>
    /// Base address for the OBB download; the main OBB's name is appended after a slash.
    /// </summary>
    public UILabel obbUrl;
    /// <summary>
    /// Shows the download percentage; it is made visible only when a download is started.
    /// </summary>
    public UILabel obbProgress;
    /// <summary>
    /// Shown when a download ends; panelObbPromptMsg is the child shown on success and
    /// panelObbPromptFMsg the one shown on failure.
    /// </summary>
    public GameObject panelObbPrompt;
    public UILabel obbPromptTitle;
    public UILabel obbPromptSureLabel;
    public UILabel panelObbPromptMsg;
    public UILabel panelObbPromptFMsg;
    /// <summary>
    /// These three fields are written by the HttpFileDownloader callbacks and read by
    /// ShowHttpProgress and RestartApp; the percentage refers to the first and only file queued.
    /// </summary>
    int httpProgressValue = 0;
    bool httpIsCompleted = false;
    bool httpDownloadFailed = false;
    private string obbPath;
    /// <summary>
    /// The event handlers are attached before FetchOBBFromAssetServer runs, because that call may
    /// start the download at once.
    /// </summary>
    void Start()
    {
        LOG.OpenConsole("ClientDebug");
        LOG.TraceRed("ClientDebug Console started.");
        // -1 is Unity's SleepTimeout.NeverSleep, so the screen stays on during a long download.
        Screen.sleepTimeout = -1;
        http.ProgressChanged += new EventHandler(HttpProgressChanged);
        http.Completed += new EventHandler(HttpCompleted);
        http.FileDownloadFailed += OnFileDownloadFailed;
        http.UnstableTolerate = 30;
        XYDirectory.Init();
        FetchOBBFromAssetServer();
    }
    /// <summary>
    /// Each new EventHandler compares equal to the one added in Start, since delegate equality
    /// checks target and method, so these lines do remove the subscriptions.
    /// </summary>
    void OnDestroy()
    {
        http.ProgressChanged -= new EventHandler(HttpProgressChanged);
        http.Completed -= new EventHandler(HttpCompleted);
        http.FileDownloadFailed -= OnFileDownloadFailed;
    }

    /// <summary>
    /// Writes the marker file that CheckObbValid looks for, as pretty-printed JSON holding the
    /// single entry obbCheck = true; only the file's existence is ever checked, never its contents.
    /// </summary>
    void WriteObbCheckFile()
    {
        obbCheck.Add("obbCheck", true);
        StreamWriter writer = File.CreateText(Application.persistentDataPath + "/obb_check.txt");
        writer.AutoFlush = true;
        JsonWriter jWriter = new JsonWriter(writer);
        jWriter.IndentValue = 2;
        jWriter.PrettyPrint = true;
        JsonMapper.ToJson(obbCheck, jWriter);
        writer.Close();
    }

    /// <summary>
    /// The marker is written only after a completed download, so an OBB on disk without it is
    /// treated as incomplete.
    /// </summary>
    bool CheckObbValid()
    {
        return File.Exists(Application.persistentDataPath + "/obb_check.txt");
    }
   
    /// <summary>
    /// A missing marker is not an error; the delete is skipped.
    /// </summary>
    void DeleteInValidObbFile()
    {
        if (File.Exists(Application.persistentDataPath + "/obb_check.txt"))
        {
            File.Delete(Application.persistentDataPath + "/obb_check.txt");
        }
           
    }
    Dictionary<string, bool> obbCheck = new Dictionary<string, bool>();
    /// <summary>
    /// A null expansion path only logs, and no coroutine starts, so the game does not proceed from
    /// here. A null main path means no OBB is on disk, so it is downloaded. An OBB that is present
    /// is kept only if the marker exists; otherwise it is deleted and downloaded again.
    /// </summary>
    void FetchOBBFromAssetServer()
    {
        if (GooglePlayDownloader.RunningOnAndroid())
        {
            string expPath = GooglePlayDownloader.GetExpansionFilePath();
            if (expPath == null)
            {
                MyDebug.Log("External storage is not available!");
            }
            else
            {
                string mainPath = GooglePlayDownloader.GetMainOBBPath(expPath);
                MyDebug.Log("expPath=" + expPath);
                MyDebug.Log("mainPath=" + mainPath);
                if (mainPath == null)
                {
                    // With base text B and a name N from GetMainOBBName, the URL is "B/N".
                    string obb_url = string.Format("{0}/{1}", obbUrl.text, GooglePlayDownloader.GetMainOBBName());
                    MyDebug.Log("obb_url=" + obb_url);
                    // The file is saved under expPath, the same directory passed to
                    // GetMainOBBPath.
                    http.AddFile(obb_url, expPath);
                    http.Start();
                    StartCoroutine(ShowHttpProgress());
                    obbProgress.gameObject.SetActive(true);
                }
                else
                {
                    if (CheckObbValid())
                    {
                        StartCoroutine(LoadEditionType());
                    }
                    else
                    {
                        MyDebug.Log("obb file invalid do delete invalid obbfile!!");
                        // The leftover OBB is removed, then the same download steps as for a
                        // missing file run.
                        File.Delete(mainPath);
                        string obb_url = string.Format("{0}/{1}", obbUrl.text, GooglePlayDownloader.GetMainOBBName());
                        MyDebug.Log("obb_url=" + obb_url);
                        http.AddFile(obb_url, expPath);
                        http.Start();
                        StartCoroutine(ShowHttpProgress());
                        obbProgress.gameObject.SetActive(true);
                    }

                }
            }     
        }
        else
        {
            // No expansion file off Android: the game starts at once.
            StartCoroutine(LoadEditionType());
        }
    }

    HttpFileDownloader http = new HttpFileDownloader(true);

    /// <summary>
    /// Stops the downloader and removes any marker, so the next launch deletes the OBB and
    /// downloads it again. It sets httpDownloadFailed, which ends ShowHttpProgress and makes
    /// RestartApp quit instead of restarting, then shows the failure message.
    /// </summary>
    public void OnFileDownloadFailed(object sender, HttpFileDownloader.FileInfo fi)
    {
        MyDebug.Log("+++++++++++++++++++Download failed url = " + obbUrl.text);
        http.Stop();
        DeleteInValidObbFile();
        httpDownloadFailed = true;
        panelObbPromptMsg.gameObject.SetActive(false);
        panelObbPromptFMsg.gameObject.SetActive(true);
        panelObbPrompt.SetActive(true);
       


    }

    /// <summary>
    /// Stores the percentage of file index 0, the only file queued by FetchOBBFromAssetServer.
    /// </summary>
    void HttpProgressChanged(object sender, EventArgs e)
    {
        HttpFileDownloader hhtp = (HttpFileDownloader)sender;
        httpProgressValue = hhtp.CurrentFilePercentage(0);
    }
    /// <summary>
    /// The marker is written before httpIsCompleted is set, so it exists by the time the progress
    /// loop stops and the success prompt appears.
    /// </summary>
    void HttpCompleted(object sender, EventArgs e)
    {
        MyDebug.Log("+++++++++++++++++++Download successed" + obbUrl.text);
        WriteObbCheckFile();
        httpIsCompleted = true;
        panelObbPromptMsg.gameObject.SetActive(true);
        panelObbPromptFMsg.gameObject.SetActive(false);
        panelObbPrompt.SetActive(true);
       
    }

    /// <summary>
    /// Refreshes the progress label every 0.1 seconds. The do-while writes the label at least once;
    /// on failure the loop leaves before writing, and on completion it leaves after its last write.
    /// </summary>
    IEnumerator ShowHttpProgress()
    {
        do
        {
            if (httpDownloadFailed)
            {
                break;
            }
            obbProgress.text = ErrorCodes.GetTextFormat(ErrorCodes.COMMON_OBB_DOWN_LOAD_PROGRESS_TIPS, httpProgressValue);
            yield return new WaitForSeconds(0.1f);
        }
        while (!httpIsCompleted);
    }

    /// <summary>
    /// After a failed download the application quits; otherwise GlobalFun.RestartApp runs.
    /// </summary>
    void RestartApp()
    {
        if (httpDownloadFailed)
        {
            Application.Quit();
            return;
        }
        GlobalFun.RestartApp();
    }

    /// <summary>
    /// Alternative path that asks GooglePlayDownloader.FetchOBB for the file and polls every 0.5
    /// seconds, with no limit, until GetMainOBBPath returns a path; it then loads the file through
    /// LoadOBBFromSCard. Off Android, or without external storage, it ends without starting the
    /// game.
    /// </summary>
    IEnumerator FetchOBBFromGooglePlay()
    {
        if (GooglePlayDownloader.RunningOnAndroid())
        {
            string expPath = GooglePlayDownloader.GetExpansionFilePath();
            if (expPath == null)
            {
                Debug.LogError("External storage is not available!");
            }
            else
            {
                string mainPath = GooglePlayDownloader.GetMainOBBPath(expPath);
                MyDebug.Log("expPath=" + expPath);
                MyDebug.Log("mainPath=" + mainPath);
                if (mainPath == null)
                {
                    GooglePlayDownloader.FetchOBB();
                    do
                    {
                        yield return new WaitForSeconds(0.5f);
                        mainPath = GooglePlayDownloader.GetMainOBBPath(expPath);
                    } while (mainPath == null);
                    StartCoroutine(LoadOBBFromSCard());
                }
                else
                    StartCoroutine(LoadEditionType());
            }
        }
    }
    
    IEnumerator LoadOBBFromSCard()
    {
        MyDebug.Log("LoadOBBFromSCard()");
        yield return null;
        
        string expPath = GooglePlayDownloader.GetExpansionFilePath();
        string mainPath = GooglePlayDownloader.GetMainOBBPath(expPath);
        
        string uri = "file://" + mainPath;
        MyDebug.Log("Load OBB: uri=" + uri);

        WWW www = WWW.LoadFromCacheOrDownload(uri, 0);
        yield return www;
        
        if (www.error != null)
        {
            MyDebug.Log("Load OBB failed : " + www.error);
        }
        else
        {
            StartCoroutine(LoadEditionType());
        }
    }

    /// <summary>
    /// Runs once the edition is known. A start movie plays only for editions other than 2, 3 and 4
    /// and only when Global.IsSoutheastAsia is false; canUpdate then decides whether loadParent_ is
    /// shown.
    /// </summary>
    void OnStart()
    {
        bool canUpdate = true;
        texWuShen.SetActive(false);
        texZhanShen.SetActive(true);
        if (Global.edition_type != 2
            && Global.edition_type != 3
            && Global.edition_type != 4
            && !Global.IsSoutheastAsia)
        {
            if (Application.platform == RuntimePlatform.Android)
            {
                // On Android the movie call's return value becomes canUpdate.
                canUpdate = Handheld.PlayFullScreenMovie("res/AVI/Game.mp4", Color.black,
                    FullScreenMovieControlMode.Hidden);
            }
            else if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                // On iPhone canUpdate is always false, so loadParent_ stays hidden.
                canUpdate = false;
                iPhoneUtils.PlayMovieURL("res/AVI/Game.mp4", Color.black, iPhoneMovieControlMode.Hidden,
                    iPhoneMovieScalingMode.AspectFill);
            }
        }
        // These set-up calls run on every path, before AsyncLevelLoader.BeginGameInitialization.
        SettargetFrameRate();
        XYCoroutineEngine.Load();
        XYSingleAssetLoader.Init();
        ResourceManager.PreloadAudio();
        Setting.LoadSetting();
        GamePL.SetStatisticsPlatform();
        if (canUpdate)
        {
            loadParent_.SetActive(true);
        }
        AsyncLevelLoader.BeginGameInitialization();
    }
    /// <summary>
    /// Caps mobile builds at 30 frames per second; other platforms keep their current target.
    /// </summary>
    public static void SettargetFrameRate()
    {
        if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
        {
            Application.targetFrameRate = 30;
        }
    }

    /// <summary>
    /// Reads edition_type from EditionType.txt into Global.edition_type, then always calls OnStart.
    /// The first yield waits one frame.
    /// </summary>
    private IEnumerator LoadEditionType()
    {
        yield return null;

        string path = ResourceManager.GetResFullName("res/TXT/EditionType.txt");
        Debug.Log(path);
        WWW www = new WWW(path);
        yield return www;
        if (www == null)
        {
            LOG.Trace("WWW download: www=null  path :  {0}", path);
        }
        else if (!string.IsNullOrEmpty(www.error))
        {
            LOG.Trace("WWW download: {0} path : {1}", www.error, path);
        }
        else
        {
            if (!string.IsNullOrEmpty(www.text))
            {
                // The file text is decrypted with GlobalFun.Decrypto, and any byte order mark is
                // trimmed before JSON parsing.
                string content = GlobalFun.Decrypto(www.text);
                try
                {
                    content = GlobalFun.TrimBOM(content);
                    JsonData json = JsonMapper.ToObject(content);
                    JsonData edition_type = json["edition_type"];
                    // An integer is stored as it is. A string names a static field of EditionType
                    // and is upper-cased first, so "abc" reads the field ABC through reflection.
                    if (edition_type.IsInt)
                    {
                        Global.edition_type = (int)edition_type;
                        LOG.TraceGreen("Load EditionType: {0}", Global.edition_type);
                    }
                    else if (edition_type.IsString)
                    {
                        string field_name = (string)edition_type;
                        field_name = field_name.ToUpper();
                        Type type = typeof(EditionType);
                        FieldInfo fi = type.GetField(field_name);
                        // An unknown name leaves fi null, so GetValue throws; that and any parse
                        // error are caught below, leaving Global.edition_type unchanged.
                        int value = (int)fi.GetValue(null);
                        Global.edition_type = value;
                        LOG.TraceGreen("Load EditionType: {0}", field_name);
                    }

                }
                catch (JsonException jex)
                {
                    LOG.Trace("{0}", jex.StackTrace);
                }
                catch (Exception ex)
                {
                    LOG.Trace("{0}", ex.StackTrace);
                }
            }

        }
        // Every outcome, including a failed load or a bad file, reaches OnStart, so startup goes
        // on with whatever Global.edition_type held.
        www.Dispose();
        OnStart();        
    }
}
