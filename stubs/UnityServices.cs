// Stand-in for the Unity engine's PlayerPrefs (kept in a plain text file, path from the
// PLAYERPREFS variable), WWW and WWWForm (a form posted over HTTP in the background) and
// SystemInfo (read off this machine).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		internal static Dictionary<string, object> values;

		static string Path => Environment.GetEnvironmentVariable("PLAYERPREFS") is string p && p != "" ? p : "playerprefs.txt";
		static string Escape(string s) => s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n");
		static string Unescape(string s) => s.Replace("\\n", "\n").Replace("\\t", "\t").Replace("\\\\", "\\");

		/// <summary>Lines of key, type (i, f or s) and value, tab-separated.</summary>
		static Dictionary<string, object> Values()
		{
			if (values != null) return values;
			values = new Dictionary<string, object>();
			if (File.Exists(Path))
				foreach (var parts in File.ReadAllLines(Path).Select(l => l.Split('\t')).Where(p => p.Length == 3))
				{
					var inv = System.Globalization.CultureInfo.InvariantCulture;
					values[Unescape(parts[0])] = parts[1] == "i" ? int.Parse(parts[2], inv) : parts[1] == "f" ? float.Parse(parts[2], inv) : (object)Unescape(parts[2]);
				}
			return values;
		}

		static void Set(string key, object value)
		{
			Values()[key] = value;
			// Every set rewrites the whole file at once, while Unity keeps changes in memory until
			// PlayerPrefs.Save or the application quits.
			File.WriteAllLines(Path, values.Select(kv => Escape(kv.Key) + "\t" + (kv.Value is int ? "i" : kv.Value is float ? "f" : "s") + "\t" +
				(kv.Value is float f ? f.ToString("R", System.Globalization.CultureInfo.InvariantCulture) : Escape(kv.Value.ToString()))));
		}

		public static int GetInt(string key) => GetInt(key, 0);
		/// <summary>The value saved under key, or defaultValue when there is none.</summary>
		public static int GetInt(string key, int defaultValue) => Values().TryGetValue(key, out var v) && v is int i ? i : defaultValue;
		public static float GetFloat(string key) => GetFloat(key, 0);
		public static float GetFloat(string key, float defaultValue) => Values().TryGetValue(key, out var v) && v is float f ? f : defaultValue;
		public static string GetString(string key) => Values().TryGetValue(key, out var v) && v is string s ? s : "";
		public static void SetInt(string key, int value) => Set(key, value);
		public static void SetFloat(string key, float value) => Set(key, value);
		public static void SetString(string key, string value) => Set(key, value);
	}

	public class WWWForm
	{
		internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
		public void AddField(string fieldName, string value) => fields.Add(new KeyValuePair<string, string>(fieldName, value));
		public void AddField(string fieldName, int i) => AddField(fieldName, i.ToString());
	}

	/// <summary>Posts the form when made; done when the reply or the failure is in, which a coroutine waiting on it waits for (within the client's timeout).</summary>
	public class WWW : IDisposable
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
		readonly Task task;
		string reply, failure;

		public WWW(string url, WWWForm form)
		{
			task = Task.Run(async () =>
			{
				try
				{
					var response = await client.PostAsync(url, new FormUrlEncodedContent(form.fields.ToList()));
					reply = await response.Content.ReadAsStringAsync();
					if (!response.IsSuccessStatusCode) failure = (int)response.StatusCode + " " + response.ReasonPhrase;
				}
				catch (Exception e) { failure = e.Message; reply = ""; }
			});
		}

		internal bool isDone => task.Wait(client.Timeout);
		public string text { get { task.Wait(); return reply; } }
		public string error { get { task.Wait(); return failure; } }
		public void Dispose() { }
	}

	public static class SystemInfo
	{
		public static string operatingSystem => System.Runtime.InteropServices.RuntimeInformation.OSDescription;
		/// <summary>
		/// deviceModel gives the operating system's architecture here, not a device model name as
		/// Unity does.
		/// </summary>
		public static string deviceModel => System.Runtime.InteropServices.RuntimeInformation.OSArchitecture.ToString();
		public static string deviceName => Environment.MachineName;
		public static string processorType => Environment.ProcessorCount + " x " + System.Runtime.InteropServices.RuntimeInformation.ProcessArchitecture;
		public static int systemMemorySize => (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024 * 1024));
		public static string deviceUniqueIdentifier => File.Exists("/etc/machine-id") ? File.ReadAllText("/etc/machine-id").Trim() : Environment.MachineName;
	}
}
