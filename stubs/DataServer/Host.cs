// Replacement for the data server (TorleLioServices), written for this project.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using System.Web;
using System.Web.Hosting;

namespace DataServer
{
	// Starts the ASP.NET application (the folder of this program) and hands it every request
	// that the HttpListener receives.
	public static class Program
	{
		public static void Main(string[] args)
		{
			string address = args.Length > 0 ? args[0] : "127.0.0.1:8731";
			string data = Path.GetFullPath(args.Length > 1 ? args[1] : "DataServerData");
			string site = Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar));
			Host host = (Host)ApplicationHost.CreateApplicationHost(typeof(Host), "/", site);
			host.Open(data);
			HttpListener listener = new HttpListener();
			listener.Prefixes.Add("http://" + address + "/");
			listener.Start();
			Console.WriteLine("DataServer: http://{0}/TorleLioServices/DataAccess.asmx, data in {1}", address, data);
			while (true)
			{
				HttpListenerContext context = listener.GetContext();
				ThreadPool.QueueUserWorkItem(delegate { Serve(host, context); });
			}
		}

		private static void Serve(Host host, HttpListenerContext context)
		{
			HttpListenerRequest request = context.Request;
			HttpListenerResponse response = context.Response;
			try
			{
				Exchange e = new Exchange();
				e.Verb = request.HttpMethod;
				e.Path = request.Url.AbsolutePath;
				e.Query = request.Url.Query.TrimStart('?');
				e.Version = "HTTP/" + request.ProtocolVersion;
				e.Remote = request.RemoteEndPoint.Address.ToString();
				e.Port = request.LocalEndPoint.Port;
				foreach (string name in request.Headers.AllKeys)
					e.RequestHeaders[name] = request.Headers[name];
				MemoryStream body = new MemoryStream();
				request.InputStream.CopyTo(body);
				e.Body = body.ToArray();
				e = host.Process(e);
				response.StatusCode = e.Status;
				foreach (string[] header in e.ResponseHeaders)
				{
					if (string.Equals(header[0], "Content-Type", StringComparison.OrdinalIgnoreCase))
						response.ContentType = header[1];
					else if (!string.Equals(header[0], "Content-Length", StringComparison.OrdinalIgnoreCase) && !string.Equals(header[0], "Transfer-Encoding", StringComparison.OrdinalIgnoreCase))
						response.AppendHeader(header[0], header[1]);
				}
				response.ContentLength64 = e.Body.Length;
				response.OutputStream.Write(e.Body, 0, e.Body.Length);
			}
			catch (Exception ex)
			{
				Console.Error.WriteLine(ex);
				try { response.StatusCode = 500; } catch { }
			}
			try { response.Close(); } catch { }
		}
	}

	[Serializable]
	public class Exchange
	{
		public string Verb, Path, Query, Version, Remote;
		public int Port, Status = 200;
		public Dictionary<string, string> RequestHeaders = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
		public List<string[]> ResponseHeaders = new List<string[]>();
		public byte[] Body;
	}

	// Lives in the ASP.NET application domain.
	public class Host : MarshalByRefObject
	{
		public override object InitializeLifetimeService()
		{
			return null;
		}

		public void Open(string dataFolder)
		{
			Store.Open(dataFolder, Path.Combine(HttpRuntime.AppDomainAppPath, "seed.xml"));
		}

		public Exchange Process(Exchange e)
		{
			WorkerRequest request = new WorkerRequest(e);
			HttpRuntime.ProcessRequest(request);
			request.Done.WaitOne();
			return request.Answer();
		}
	}

	internal class WorkerRequest : SimpleWorkerRequest
	{
		public readonly ManualResetEvent Done = new ManualResetEvent(false);
		private Exchange e;
		private string filePath, pathInfo;
		private MemoryStream output = new MemoryStream();

		public WorkerRequest(Exchange e) : base(Page(e.Path), e.Query, TextWriter.Null)
		{
			this.e = e;
			int i = e.Path.IndexOf(".asmx/", StringComparison.OrdinalIgnoreCase);
			filePath = i < 0 ? e.Path : e.Path.Substring(0, i + 5);
			pathInfo = e.Path.Substring(filePath.Length);
			e.ResponseHeaders.Clear();
		}

		private static string Page(string path)
		{
			int i = path.IndexOf(".asmx/", StringComparison.OrdinalIgnoreCase);
			return (i < 0 ? path : path.Substring(0, i + 5)).TrimStart('/');
		}

		public Exchange Answer()
		{
			e.Body = output.ToArray();
			return e;
		}

		public override string GetHttpVerbName() { return e.Verb; }
		public override string GetHttpVersion() { return e.Version; }
		public override string GetFilePath() { return filePath; }
		public override string GetPathInfo() { return pathInfo; }
		public override string GetUriPath() { return e.Path; }
		public override string GetRawUrl() { return e.Query.Length > 0 ? e.Path + "?" + e.Query : e.Path; }
		public override string GetRemoteAddress() { return e.Remote; }
		public override int GetLocalPort() { return e.Port; }
		public override byte[] GetPreloadedEntityBody() { return e.Body; }
		public override bool IsEntireEntityBodyIsPreloaded() { return true; }

		public override string GetKnownRequestHeader(int index)
		{
			return GetUnknownRequestHeader(GetKnownRequestHeaderName(index));
		}

		public override string GetUnknownRequestHeader(string name)
		{
			string value;
			return e.RequestHeaders.TryGetValue(name, out value) ? value : null;
		}

		public override string[][] GetUnknownRequestHeaders()
		{
			List<string[]> headers = new List<string[]>();
			foreach (KeyValuePair<string, string> header in e.RequestHeaders)
				if (GetKnownRequestHeaderIndex(header.Key) < 0)
					headers.Add(new string[] { header.Key, header.Value });
			return headers.ToArray();
		}

		public override void SendStatus(int statusCode, string statusDescription) { e.Status = statusCode; }
		public override void SendKnownResponseHeader(int index, string value) { SendUnknownResponseHeader(GetKnownResponseHeaderName(index), value); }
		public override void SendUnknownResponseHeader(string name, string value) { e.ResponseHeaders.Add(new string[] { name, value }); }
		public override void SendResponseFromMemory(byte[] data, int length) { output.Write(data, 0, length); }

		public override void SendResponseFromFile(string filename, long offset, long length)
		{
			using (FileStream file = File.OpenRead(filename))
			{
				file.Position = offset;
				byte[] data = new byte[length < 0 ? file.Length - offset : length];
				int read = file.Read(data, 0, data.Length);
				output.Write(data, 0, read);
			}
		}

		public override void EndOfRequest() { Done.Set(); }
	}
}
