/*
 * Serves in-memory files to download tests over HttpListener on a loopback port, with a background
 * thread answering one request at a time.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SydeRelTests
{
	/// <summary>
	/// A file server on 127.0.0.1 for the download tests: serves the given paths (the query is
	/// ignored), 404 for the rest, and counts the requests per path.
	/// </summary>
	sealed class LocalHttp : IDisposable
	{
		readonly HttpListener mListener = new HttpListener();
		readonly Dictionary<string, byte[]> mFiles = new Dictionary<string, byte[]>();
		readonly Dictionary<string, int> mHits = new Dictionary<string, int>();
		public readonly string Url;

		public LocalHttp()
		{
			// Port 0 lets the OS pick a free port. The probe is stopped so that HttpListener can
			// bind that port.
			var probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			Url = "http://127.0.0.1:" + port + "/";
			mListener.Prefixes.Add(Url);
			mListener.Start();
			// A background thread does not keep the test process alive.
			new Thread(Serve) { IsBackground = true }.Start();
		}

		public void Add(string path, string text)
		{
			lock (mFiles) mFiles[path] = Encoding.UTF8.GetBytes(text);
		}

		public int Hits(string path)
		{
			// The lock on mFiles guards both dictionaries.
			lock (mFiles) { int n; return mHits.TryGetValue(path, out n) ? n : 0; }
		}

		void Serve()
		{
			while (mListener.IsListening)
			{
				HttpListenerContext ctx;
				// GetContext throws once Dispose closes the listener, which ends the thread.
				try { ctx = mListener.GetContext(); }
				catch (Exception) { return; }
				// Paths are matched without the leading slash, so Add keys look like "dir/file".
				string path = ctx.Request.Url.AbsolutePath.TrimStart('/');
				byte[] body;
				lock (mFiles)
				{
					// Calling Hits here re-enters the lock on the same thread, which Monitor
					// allows.
					mHits[path] = Hits(path) + 1;
					mFiles.TryGetValue(path, out body);
				}
				ctx.Response.StatusCode = (body != null) ? 200 : 404;
				body = body ?? Encoding.UTF8.GetBytes("not found");
				ctx.Response.OutputStream.Write(body, 0, body.Length);
				ctx.Response.Close();
			}
		}

		public void Dispose()
		{
			mListener.Close();
		}
	}
}
