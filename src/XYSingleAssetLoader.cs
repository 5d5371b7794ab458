using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// 单个资源加载: one asset by its path under StreamingAssets (res/...), loaded on XYCoroutineEngine
/// and finished in a later frame. The art is not here: a texture (.tex) loads as a blank Texture2D,
/// other art (.go, bones, meshes) as a blank prefab (Resources.Load). Model data (.equip, .model:
/// the G9ZModel object as XmlSerializer writes it) is read with WWW from ResourceManager's URL of
/// its file; a file that can't be read gives no asset. Assets stay loaded by path unless the
/// caller passes cache false.
/// </summary>
public class XYSingleAssetLoader
{
	static readonly Dictionary<string, System.Type> dataTypes = new Dictionary<string, System.Type>
	{
		{ ".equip", typeof(G9ZModel.Equip) },
		{ ".model", typeof(G9ZModel.Model) },
	};
	static readonly Dictionary<string, Object> loaded_ = new Dictionary<string, Object>();

	public static AsyncLoadRequest AsyncLoad(string path, AsyncLoadRequest.AsyncLoadCallBack callback = null, object contex = null, bool cache = true)
	{
		AsyncLoadRequest request = new AsyncLoadRequest(callback, contex);
		XYCoroutineEngine.Execute(Load(path, request, cache));
		return request;
	}

	static IEnumerator Load(string path, AsyncLoadRequest request, bool cache)
	{
		LOG.Trace("load {0}", path);
		Object asset;
		if (!loaded_.TryGetValue(path, out asset) || !asset)
		{
			System.Type type;
			if (dataTypes.TryGetValue(Path.GetExtension(path), out type))
			{
				WWW www = new WWW(ResourceManager.GetResFullName(path));
				yield return www;
				asset = www.error == null ? (Object)new XmlSerializer(type).Deserialize(new MemoryStream(www.bytes)) : null;
			}
			else
			{
				yield return null;
				asset = Path.GetExtension(path) == ".tex" ? new Texture2D { name = Path.GetFileNameWithoutExtension(path) } : Resources.Load(path);
			}
			if (asset && cache)
				loaded_[path] = asset;
		}
		request.OnLoadFinish(asset);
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
