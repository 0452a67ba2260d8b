// Stands in for the game's server: HTTP/1.1 on 127.0.0.1 serving the access point, the game protocol and the resource host.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace GameServer
{
	/// <summary>
	/// GET / answers the access point, POST answers the game protocol, any other GET is the resource
	/// host: /FtbsData/&lt;platform&gt;/AssetBundle/&lt;path&gt; and /SoundData/&lt;file&gt; are read from the data
	/// folder (the asset list is its AssetBundleList.csv).
	/// </summary>
	public class Server
	{
		private TcpListener mListener;

		public string Url { get; private set; }
		public string DataFolder { get; private set; }
		public Game Game { get; private set; }

		/// <summary>Starts listening (port 0 takes a free port) and returns the base URL.</summary>
		public string Start(int port, string dataFolder)
		{
			DataFolder = Path.GetFullPath(dataFolder);
			Game = new Game(new Master(DataFolder));
			mListener = new TcpListener(IPAddress.Loopback, port);
			mListener.Start();
			Url = "http://127.0.0.1:" + ((IPEndPoint)mListener.LocalEndpoint).Port;
			Game.LoadBanners(DataFolder, Url);
			Task.Run(AcceptLoop);
			return Url;
		}

		public void Stop()
		{
			mListener?.Stop();
			mListener = null;
		}

		private async Task AcceptLoop()
		{
			TcpListener listener = mListener;
			while (true) {
				TcpClient client;
				try {
					client = await listener.AcceptTcpClientAsync();
				} catch (Exception) {
					return;
				}
				_ = Task.Run(() => Serve(client));
			}
		}

		private void Serve(TcpClient client)
		{
			using (client)
			using (NetworkStream stream = client.GetStream()) {
				try {
					string head = ReadHead(stream);
					if (head == null) {
						return;
					}
					string[] lines = head.Split("\r\n");
					string[] request = lines[0].Split(' ');
					var headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
					for (int i = 1; i < lines.Length; i++) {
						int colon = lines[i].IndexOf(':');
						if (colon > 0) {
							headers[lines[i].Substring(0, colon).Trim()] = lines[i].Substring(colon + 1).Trim();
						}
					}
					byte[] body = new byte[headers.TryGetValue("Content-Length", out string length) ? int.Parse(length) : 0];
					for (int read = 0; read < body.Length; ) {
						int n = stream.Read(body, read, body.Length - read);
						if (n <= 0) {
							return;
						}
						read += n;
					}
					Respond(stream, Answer(request[0], request[1], headers, Encoding.UTF8.GetString(body)));
				} catch (Exception e) {
					Console.Error.WriteLine("GameServer: " + e);
				}
			}
		}

		private static string ReadHead(Stream stream)
		{
			var head = new List<byte>();
			while (head.Count < 4 || head[head.Count - 4] != '\r' || head[head.Count - 3] != '\n' || head[head.Count - 2] != '\r' || head[head.Count - 1] != '\n') {
				int b = stream.ReadByte();
				if (b < 0) {
					return null;
				}
				head.Add((byte)b);
			}
			return Encoding.ASCII.GetString(head.ToArray(), 0, head.Count - 4);
		}

		private class Response
		{
			public int Status = 200;
			public string ContentType = "text/plain; charset=utf-8";
			public byte[] Body = new byte[0];
			public string SetCookie;
		}

		private Response Answer(string method, string target, Dictionary<string, string> headers, string body)
		{
			int query = target.IndexOf('?');
			string path = Uri.UnescapeDataString(query < 0 ? target : target.Substring(0, query));
			if (method == "POST") {
				headers.TryGetValue("Cookie", out string cookie);
				Game.Reply reply = Game.Handle(ParseForm(body), cookie);
				return new Response { Body = Encoding.UTF8.GetBytes(reply.Text), SetCookie = reply.SetCookie };
			}
			if (path == "/") {
				return new Response { ContentType = "application/json", Body = Encoding.UTF8.GetBytes(AccessPoint()) };
			}
			string rest = ResourcePath(path);
			string file = rest == null ? null : Path.Combine(DataFolder, rest);
			if (file != null && File.Exists(file)) {
				return new Response { ContentType = "application/octet-stream", Body = File.ReadAllBytes(file) };
			}
			// A bundle of the asset list is a folder of the data folder that the client's AssetBundle
			// views in place, and a sound file the data folder lacks arrives empty: both have no body.
			if (rest != null && (rest.StartsWith("SoundData/") || IsBundle(rest))) {
				return new Response { ContentType = "application/octet-stream" };
			}
			return new Response { Status = 404 };
		}

		/// <summary>The access point: plain JSON, every value a string, every URL pointing back here.</summary>
		private string AccessPoint()
		{
			return System.Text.Json.JsonSerializer.Serialize(new {
				app = Url,
				res = Url,
				akamaires = Url,
				android = Url + "/store/android",
				ios = Url + "/store/ios",
				invite_visible = "true",
				device_info_timeout = "30",
			});
		}

		/// <summary>The path under the data folder that a resource URL names, or null.</summary>
		private static string ResourcePath(string path)
		{
			const string bundles = "/AssetBundle/";
			string rest = null;
			if (path.StartsWith("/FtbsData/") && path.IndexOf(bundles) > 0) {
				rest = path.Substring(path.IndexOf(bundles) + bundles.Length);
				// The same files are asked for under <language>/<platform>/ too (the asset bundle check scene).
				string[] parts = rest.Split('/', 3);
				if (parts.Length == 3 && parts[1] == path.Split('/')[2]) {
					rest = parts[2];
				}
			} else if (path.StartsWith("/SoundData/")) {
				rest = path.Substring(1);
			}
			return rest == null || rest.Contains("..") ? null : rest.TrimStart('/');
		}

		/// <summary>Whether AssetBundleList.csv ("version,asset path" rows) lists the path as a bundle.</summary>
		private bool IsBundle(string rest)
		{
			string list = Path.Combine(DataFolder, "AssetBundleList.csv");
			return File.Exists(list) && Array.Exists(File.ReadAllLines(list), line => line.Split(',').Length > 1 && line.Split(',')[1].Trim() == rest);
		}

		/// <summary>An urlencoded form; Base64's '+' arrives either percent-encoded or as is, never as a space.</summary>
		private static Dictionary<string, string> ParseForm(string body)
		{
			var form = new Dictionary<string, string>();
			foreach (string pair in body.Split('&', StringSplitOptions.RemoveEmptyEntries)) {
				int eq = pair.IndexOf('=');
				if (eq > 0) {
					form[Uri.UnescapeDataString(pair.Substring(0, eq))] = Uri.UnescapeDataString(pair.Substring(eq + 1));
				}
			}
			return form;
		}

		private static void Respond(Stream stream, Response response)
		{
			var head = new StringBuilder();
			head.Append("HTTP/1.1 ").Append(response.Status).Append(response.Status == 200 ? " OK" : " Not Found").Append("\r\n");
			head.Append("Content-Type: ").Append(response.ContentType).Append("\r\n");
			head.Append("Content-Length: ").Append(response.Body.Length).Append("\r\n");
			if (response.SetCookie != null) {
				head.Append("Set-Cookie: ").Append(response.SetCookie).Append("\r\n");
			}
			head.Append("Connection: close\r\n\r\n");
			byte[] bytes = Encoding.ASCII.GetBytes(head.ToString());
			stream.Write(bytes, 0, bytes.Length);
			stream.Write(response.Body, 0, response.Body.Length);
		}
	}
}
