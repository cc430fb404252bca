// Stand-in for the Unity engine's WWW: downloads at once, from disk for file:// URLs and plain paths, over HTTP otherwise (POST when given post data).
using System;
using System.IO;
using System.Net.Http;
using System.Text;

namespace UnityEngine
{
	public class WWW
	{
		private static readonly HttpClient s_http = new HttpClient();

		public WWW(string url) : this(url, null)
		{
		}

		/// <summary>
		/// Finishes the whole download before returning, unlike Unity's WWW, which downloads in the
		/// background; that is why isDone and progress are fixed here.
		/// </summary>
		public WWW(string url, byte[] postData)
		{
			try
			{
				if (postData == null && !url.StartsWith("http://") && !url.StartsWith("https://"))
				{
					bytes = File.ReadAllBytes(url.StartsWith("file://") ? Uri.UnescapeDataString(url.Substring(7)) : url);
					return;
				}
				using (HttpResponseMessage response = (postData == null ? s_http.GetAsync(url) : s_http.PostAsync(url, new ByteArrayContent(postData))).GetAwaiter().GetResult())
				{
					bytes = response.Content.ReadAsByteArrayAsync().GetAwaiter().GetResult();
					if (!response.IsSuccessStatusCode)
					{
						error = (int)response.StatusCode + " " + response.ReasonPhrase;
					}
				}
			}
			catch (Exception e)
			{
				bytes = new byte[0];
				error = e.Message;
			}
		}

		public byte[] bytes { get; }
		public string text { get { return Encoding.UTF8.GetString(bytes).TrimStart('\uFEFF'); } }
		public string error { get; }
		public bool isDone { get { return true; } }
		public float progress { get { return 1f; } }
	}
}
