// Stand-in for UnityEngine.WWW: a request over file:// or http:// that a coroutine can wait for.
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWW : IDisposable
	{
		static readonly HttpClient http = new HttpClient();
		readonly Task<byte[]> task;
		public string url { get; private set; }

		public WWW(string url)
		{
			this.url = url;
			task = url.StartsWith("file://") ? Task.Run(() => File.ReadAllBytes(new Uri(url).LocalPath)) : http.GetByteArrayAsync(url);
		}

		/// <summary>
		/// The version is ignored and nothing is cached, unlike Unity.
		/// </summary>
		public static WWW LoadFromCacheOrDownload(string url, int version) { return new WWW(url); }

		public bool isDone { get { return task.IsCompleted; } }
		public float progress { get { return isDone ? 1f : 0f; } }
		public string error
		{
			get
			{
				if (!task.IsFaulted)
					return null;
				return task.Exception.GetBaseException().Message;
			}
		}
		public byte[] bytes { get { task.Wait(); return task.Result; } }
		public string text { get { return isDone && error == null ? System.Text.Encoding.UTF8.GetString(bytes) : ""; } }
		public void Dispose() { }
	}
}
