/*
 * Runs a small HTTP server on a free loopback port for the tests. The constructor starts a
 * background thread that answers each request from a path-to-text table. Add and AddRss2 fill that
 * table at any time under a lock, and Dispose closes the listener, which ends the serving loop.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace nDigiReader.Tests
{
	/// <summary>
	/// Serves fixed texts by path on 127.0.0.1; any other path answers 404.
	/// </summary>
	class FeedServer : IDisposable
	{
		readonly HttpListener listener = new HttpListener();
		readonly Dictionary<string, string> pages = new Dictionary<string, string>();
		public readonly string Root;

		public FeedServer()
		{
			// Port 0 makes the system choose a free port, which is read and then released so the
			// HttpListener can bind to it.
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			Root = "http://127.0.0.1:" + port;
			listener.Prefixes.Add(Root + "/");
			listener.Start();
			new Thread(Serve) { IsBackground = true }.Start();
		}

		public string Add(string path, string text)
		{
			lock (pages)
				pages[path] = text;
			return Root + path;
		}

		public string AddRss2(string path, params string[] titles)
		{
			string items = "";
			// Item i links to Root+path+"/"+i and is dated i+1 hours ago, so the first title is
			// the newest; path "/f" with two titles gives links ending /f/0 and /f/1.
			for (int i = 0; i < titles.Length; i++)
				items += "<item><title>" + titles[i] + "</title><link>" + Root + path + "/" + i + "</link><description>d" + i + "</description><pubDate>" + FeedTests.Ago(i + 1) + "</pubDate></item>";
			return Add(path, "<?xml version=\"1.0\"?><rss version=\"2.0\"><channel><title>c</title>" + items + "</channel></rss>");
		}

		void Serve()
		{
			while (listener.IsListening)
			{
				HttpListenerContext ctx;
				// GetContext throws once Dispose closes the listener, and the thread then returns.
				try { ctx = listener.GetContext(); }
				catch { return; }
				string text;
				lock (pages)
					pages.TryGetValue(ctx.Request.Url.AbsolutePath, out text);
				if (text == null)
					ctx.Response.StatusCode = 404;
				else
				{
					byte[] body = Encoding.UTF8.GetBytes(text);
					ctx.Response.ContentType = "application/xml";
					ctx.Response.OutputStream.Write(body, 0, body.Length);
				}
				ctx.Response.Close();
			}
		}

		public void Dispose()
		{
			listener.Close();
		}
	}
}
