using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// 单个资源加载
/// </summary>
public class XYSingleAssetLoader
{
	public static AsyncLoadRequest AsyncLoad(string path, AsyncLoadRequest.AsyncLoadCallBack callback = null, object contex = null, bool cache = true)
	{
		AsyncLoadRequest request = new AsyncLoadRequest(callback, contex);
		XYCoroutineEngine.Execute(Load(path, request));
		return request;
	}
	static System.Collections.IEnumerator Load(string path, AsyncLoadRequest request)
	{
		yield return null;
		request.OnLoadFinish(new Texture2D { name = System.IO.Path.GetFileNameWithoutExtension(path) });
	}

	/// <summary>
	/// Called once at the start, after XYCoroutineEngine.Load: loads run as that engine's coroutines, so
	/// there is nothing more to prepare.
	/// </summary>
	public static void Init()
	{
	}

	/// <summary>
	/// Re-finds the shaders of a loaded asset's materials by name (assets built for another
	/// platform keep broken shader references). Nothing is rendered here, so no asset carries
	/// materials and there is nothing to replace.
	/// </summary>
	public static void ReplaceShader(Object asset, string shaderName)
	{
	}
}
