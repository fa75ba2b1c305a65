// Stand-in for the provider's servers, which these machines lack (the README maps news.example
// and www.isp-portal.example to 127.0.0.1). Port 80 serves the news files and the account page
// from the data folder given as the first argument; port 4444 streams bytes to each request for
// about 25 s, paced to a provider's rate. Each request is written to standard output.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;

namespace Server
{
	static class Program
	{
		const int BytesPerSecond = 4 * 1024 * 1024;
		static string dataDir;

		static void Main(string[] args)
		{
			dataDir = args.Length > 0 ? args[0] : "data";
			new Thread(() => Listen("http://+:4444/", Stream)).Start();
			Listen("http://+:80/", Serve);
		}

		static void Listen(string prefix, Action<HttpListenerContext> handler)
		{
			var listener = new HttpListener();
			listener.Prefixes.Add(prefix);
			listener.Start();
			Console.WriteLine("Listening on " + prefix);
			while (true)
			{
				var context = listener.GetContext();
				Console.WriteLine("{0} {1}", DateTime.Now, context.Request.Url);
				ThreadPool.QueueUserWorkItem(o =>
				{
					try { handler(context); }
					catch (Exception e) { Console.WriteLine(e.Message); }
					finally { context.Response.Close(); }
				});
			}
		}

		/// <summary>
		/// /monitor/info.xml?login=..&amp;password=.. answers the account's root element from
		/// accounts.xml, or 403 to a wrong pair; any other /monitor/ path is a file of the data
		/// folder (news/..., test/news/...).
		/// </summary>
		static void Serve(HttpListenerContext context)
		{
			var path = context.Request.Url.AbsolutePath;
			byte[] body = null;
			if (path == "/monitor/info.xml")
			{
				var accounts = new XmlDocument();
				accounts.Load(Path.Combine(dataDir, "accounts.xml"));
				foreach (XmlElement account in accounts.DocumentElement.ChildNodes)
					if (account.GetAttribute("login") == context.Request.QueryString["login"]
					    && account.GetAttribute("password") == context.Request.QueryString["password"])
						body = Encoding.UTF8.GetBytes(account.InnerXml);
				if (body == null)
				{
					context.Response.StatusCode = 403;
					return;
				}
			}
			else
			{
				var file = Path.Combine(dataDir, path.Substring(1).Replace("monitor/", ""));
				if (!path.StartsWith("/monitor/") || !File.Exists(file))
				{
					context.Response.StatusCode = 404;
					return;
				}
				body = File.ReadAllBytes(file);
			}
			context.Response.ContentType = "text/xml";
			context.Response.OutputStream.Write(body, 0, body.Length);
		}

		static void Stream(HttpListenerContext context)
		{
			var chunk = new byte[64 * 1024];
			var start = DateTime.Now;
			long sent = 0;
			context.Response.ContentType = "application/octet-stream";
			context.Response.SendChunked = true;
			while (DateTime.Now.Subtract(start).TotalSeconds < 25)
			{
				context.Response.OutputStream.Write(chunk, 0, chunk.Length);
				sent += chunk.Length;
				var ahead = sent * 1000 / BytesPerSecond - DateTime.Now.Subtract(start).TotalMilliseconds;
				if (ahead > 0) Thread.Sleep((int)ahead);
			}
		}
	}
}
