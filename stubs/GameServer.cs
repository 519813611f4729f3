// Stand-in for the game's server (the four PHP addresses of test, getBetter, submitPlay and
// notify): a small HTTP server on 127.0.0.1. welcome.php and getBetter.php register the device,
// submitPlay.php keeps the play and prints it back, getNotifs.php answers line id of the file named
// by NOTIFICATIONS (title|desc|action|instruction) or nothing.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

public class GameServer : IDisposable
{
	readonly HttpListener listener = new HttpListener();
	/// <summary>The address that ends in '/', before the page name.</summary>
	public readonly string Address;
	public readonly List<List<KeyValuePair<string, string>>> Registered = new List<List<KeyValuePair<string, string>>>(), Plays = new List<List<KeyValuePair<string, string>>>();

	public GameServer()
	{
		var probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		Address = $"http://127.0.0.1:{port}/";
		listener.Prefixes.Add(Address);
		listener.Start();
		new Thread(Serve) { IsBackground = true }.Start();
	}

	void Serve()
	{
		while (listener.IsListening)
		{
			HttpListenerContext ctx;
			try { ctx = listener.GetContext(); } catch (Exception) { return; }
			string body = new StreamReader(ctx.Request.InputStream).ReadToEnd();
			var form = body.Split('&', StringSplitOptions.RemoveEmptyEntries).Select(p => p.Split('=', 2))
				.Select(p => new KeyValuePair<string, string>(Decode(p[0]), p.Length > 1 ? Decode(p[1]) : "")).ToList();
			string reply = null;
			lock (this)
				switch (ctx.Request.Url.AbsolutePath)
				{
					case "/welcome.php":
					case "/getBetter.php":
						Registered.Add(form);
						reply = "registered " + Field(form, "uid");
						break;
					case "/submitPlay.php":
						Plays.Add(form);
						reply = string.Join("\n", form.Select(f => f.Key + ": " + f.Value));
						break;
					case "/getNotifs.php":
						var file = Environment.GetEnvironmentVariable("NOTIFICATIONS");
						var lines = string.IsNullOrEmpty(file) || !File.Exists(file) ? new string[0] : File.ReadAllLines(file);
						reply = int.TryParse(Field(form, "id"), out int id) && id >= 0 && id < lines.Length ? lines[id] : "";
						break;
				}
			ctx.Response.StatusCode = reply == null ? 404 : 200;
			var bytes = Encoding.UTF8.GetBytes(reply ?? "not found");
			ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
			ctx.Response.Close();
		}
	}

	static string Decode(string s) => Uri.UnescapeDataString(s.Replace('+', ' '));

	/// <summary>The last field of that name, as PHP reads a repeated field.</summary>
	static string Field(List<KeyValuePair<string, string>> form, string name) => form.LastOrDefault(f => f.Key == name).Value;

	public void Dispose() => listener.Close();
}
