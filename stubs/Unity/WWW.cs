// Stand-in for Unity's WWW and WWWForm: real HTTP GET/POST through HttpClient, and local files
// for "file://" or plain paths. Every web address the game names is sent to the web server set
// by the setting GAME_WEB_SERVER (default http://127.0.0.1:8080, this machine), keeping its path and query.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWWForm
	{
		internal readonly MultipartFormDataContent content = new MultipartFormDataContent();
		public void AddField(string field, string value) { content.Add(new StringContent(value ?? string.Empty), field); }
		public void AddField(string field, int value) { AddField(field, value.ToString()); }
		public void AddBinaryData(string field, byte[] data, string fileName, string mimeType)
		{
			var part = new ByteArrayContent(data ?? new byte[0]);
			part.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(mimeType);
			content.Add(part, field, fileName);
		}
	}

	public class WWW
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
		public static string server = Environment.GetEnvironmentVariable("GAME_WEB_SERVER") ?? "http://127.0.0.1:8080";

		readonly Task task;
		public string url;
		public string error;
		public byte[] bytes = new byte[0];

		public WWW(string url) : this(url, null) { }
		public WWW(string url, WWWForm form)
		{
			this.url = url;
			task = Fetch(url, form);
		}

		public bool isDone { get { return task.IsCompleted; } }
		public string text { get { task.Wait(); return System.Text.Encoding.UTF8.GetString(bytes); } }
		public Texture2D texture { get { task.Wait(); return new Texture2D { data = bytes }; } }

		/// <summary>The address the request really goes to: scheme and host replaced by the setting.</summary>
		public static string Route(string url)
		{
			Uri uri;
			if (!Uri.TryCreate(url, UriKind.Absolute, out uri) || uri.IsFile) return url;
			return server.TrimEnd('/') + uri.PathAndQuery;
		}

		async Task Fetch(string address, WWWForm form)
		{
			try
			{
				Uri uri;
				if (!Uri.TryCreate(address, UriKind.Absolute, out uri) || uri.IsFile)
				{
					bytes = await System.IO.File.ReadAllBytesAsync(uri != null ? uri.LocalPath : address);
					return;
				}
				HttpResponseMessage res = form == null ? await client.GetAsync(Route(address)) : await client.PostAsync(Route(address), form.content);
				bytes = await res.Content.ReadAsByteArrayAsync();
				if (!res.IsSuccessStatusCode) error = (int)res.StatusCode + " " + res.ReasonPhrase;
			}
			catch (Exception e) { error = e.Message; }
		}

		public static string EscapeURL(string s) { return Uri.EscapeDataString(s ?? string.Empty); }
	}
}
