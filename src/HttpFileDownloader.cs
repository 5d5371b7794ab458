using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using UnityEngine;

/// <summary>
/// HTTP下载: downloads the added files one after another on a thread, each into its folder under the
/// name it has in its URL. A try that breaks off is resumed where it stopped; after UnstableTolerate
/// tries in a row that got nothing more, the file fails (FileDownloadFailed) and the rest are not
/// fetched. Completed follows the last file. Made for Unity (true), the events are raised on the main
/// thread, in the frame loop; otherwise on the download thread.
/// </summary>
public class HttpFileDownloader
{
	public class FileInfo
	{
		public string url;
		public string path;
		public long size = -1;	// -1 until the server tells
		public long downloaded;
	}

	public event EventHandler ProgressChanged;
	public event EventHandler Completed;
	public event Action<object, FileInfo> FileDownloadFailed;
	public int UnstableTolerate = 3;

	static readonly HttpClient client = new HttpClient();
	readonly List<FileInfo> files = new List<FileInfo>();
	readonly ConcurrentQueue<Action> events = new ConcurrentQueue<Action>();
	readonly bool inUnity;
	volatile bool stopped;

	public HttpFileDownloader(bool inUnity)
	{
		this.inUnity = inUnity;
	}

	public void AddFile(string url, string dir)
	{
		files.Add(new FileInfo { url = url, path = Path.Combine(dir, Path.GetFileName(new Uri(url).LocalPath)) });
	}

	public void Start()
	{
		stopped = false;
		if (inUnity)
			new GameObject("HttpFileDownloader").AddComponent<EventPump>().owner = this;
		new Thread(Run) { IsBackground = true }.Start();
	}

	public void Stop()
	{
		stopped = true;
	}

	/// <summary>How much of the file at index is here, in percent.</summary>
	public int CurrentFilePercentage(int index)
	{
		FileInfo f = files[index];
		if (f.size <= 0)
			return f.size == 0 ? 100 : 0;
		return (int)(f.downloaded * 100 / f.size);
	}

	void Run()
	{
		foreach (FileInfo f in files.ToArray())
		{
			for (int tries = 0; ; Thread.Sleep(100))
			{
				long before = f.downloaded;
				if (Download(f))
					break;
				if (stopped)
					return;
				if (f.downloaded > before)
					tries = 0;
				if (++tries > UnstableTolerate)
				{
					Raise(() => { if (FileDownloadFailed != null) FileDownloadFailed(this, f); });
					return;
				}
			}
		}
		Raise(() => { if (Completed != null) Completed(this, EventArgs.Empty); });
	}

	/// <summary>One try: fetches the rest of the file; true when the file is whole.</summary>
	bool Download(FileInfo f)
	{
		long start = f.downloaded;
		try
		{
			Directory.CreateDirectory(Path.GetDirectoryName(f.path));
			HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Get, f.url);
			if (f.downloaded > 0)
				request.Headers.Range = new RangeHeaderValue(f.downloaded, null);
			using (HttpResponseMessage response = client.Send(request, HttpCompletionOption.ResponseHeadersRead))
			{
				response.EnsureSuccessStatusCode();
				if (response.StatusCode != HttpStatusCode.PartialContent)
					f.downloaded = 0;
				long? length = response.Content.Headers.ContentLength;
				f.size = length.HasValue ? f.downloaded + length.Value : -1;
				using (Stream body = response.Content.ReadAsStream())
				using (FileStream file = new FileStream(f.path, f.downloaded > 0 ? FileMode.Append : FileMode.Create))
				{
					byte[] buffer = new byte[64 * 1024];
					int n;
					while ((n = body.Read(buffer, 0, buffer.Length)) > 0)
					{
						if (stopped)
							return false;
						file.Write(buffer, 0, n);
						f.downloaded += n;
						Raise(() => { if (ProgressChanged != null) ProgressChanged(this, EventArgs.Empty); });
					}
				}
			}
			f.size = f.downloaded;
			return true;
		}
		catch (Exception e) when (e is HttpRequestException || e is IOException)
		{
			LOG.Trace("download {0} ({1} bytes on): {2}", f.url, start, e.Message);
			return false;
		}
	}

	void Raise(Action e)
	{
		if (inUnity)
			events.Enqueue(e);
		else
			e();
	}

	/// <summary>Raises the downloader's events in the frame loop.</summary>
	class EventPump : MonoBehaviour
	{
		public HttpFileDownloader owner;

		void Update()
		{
			Action e;
			while (owner.events.TryDequeue(out e))
				e();
		}
	}
}
