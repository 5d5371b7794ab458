/*
 * Holds the result of one asynchronous load, either a Unity object or a text, and passes the
 * object to an optional callback together with the caller's context. A GameObject result is cloned
 * and run through XYSingleAssetLoader.ReplaceShader on the first read of asset after each finish,
 * so the callback and later reads get the same clone.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

public class AsyncLoadRequest
{
    public delegate void AsyncLoadCallBack(object context, Object res);

    public AsyncLoadCallBack callback { get; private set; }
    public object contex { get; private set; }
    public bool isDone { get; set; }

    public AsyncLoadRequest(AsyncLoadCallBack vCB, object vContex)
    {
        callback = vCB;
        contex = vContex;
    }

    private Object asset_;

    public Object asset
    {
        get
        {
            if (asset_ is GameObject && !initialized)
            {
                asset_ = Object.Instantiate(asset_);
                XYSingleAssetLoader.ReplaceShader(asset_, string.Empty);
                initialized = true;
            }

            return asset_;
        }
    }
    
    private string text_;
    private bool initialized;
    
    public string text
    {
        // Removes every U+FEFF character, such as a leading byte order mark.
        get { return text_.Replace("\uFEFF", string.Empty); }
    }

    public void OnLoadFinish(Object asset)
    {
        isDone = true;
        initialized = false;
        asset_ = asset;
        if (callback != null)
        {
            callback(contex, this.asset);
        }
    }

    public void OnLoadFinish(string text)
    {
        isDone = true;
        text_ = text;
    }
}
