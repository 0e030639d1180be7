// Replacement for the ClientSoapExtension library, written for this project.
using System;
using System.IO;
using System.IO.Compression;
using System.Web.Services.Protocols;

namespace ClientSoapExtension
{
	[AttributeUsage(AttributeTargets.Method)]
	public class ArchiveExtensionAttribute : SoapExtensionAttribute
	{
		private int priority;

		public override Type ExtensionType
		{
			get { return typeof(ArchiveExtension); }
		}

		public override int Priority
		{
			get { return priority; }
			set { priority = value; }
		}
	}

	// GZip on the wire: the client compresses its requests and expands the answers; the server
	// (registered in web.config) expands a compressed request and compresses the answer to it.
	// A body that does not start with the gzip magic bytes passes through unchanged.
	public class ArchiveExtension : SoapExtension
	{
		private Stream wireStream;
		private MemoryStream messageStream;
		private bool compressedRequest;

		public override object GetInitializer(LogicalMethodInfo methodInfo, SoapExtensionAttribute attribute)
		{
			return null;
		}

		public override object GetInitializer(Type serviceType)
		{
			return null;
		}

		public override void Initialize(object initializer)
		{
		}

		public override Stream ChainStream(Stream stream)
		{
			wireStream = stream;
			messageStream = new MemoryStream();
			return messageStream;
		}

		public override void ProcessMessage(SoapMessage message)
		{
			if (message.Stage == SoapMessageStage.AfterSerialize)
			{
				messageStream.Position = 0;
				if (message is SoapClientMessage || compressedRequest)
					using (GZipStream zip = new GZipStream(wireStream, CompressionMode.Compress, true))
						messageStream.CopyTo(zip);
				else
					messageStream.CopyTo(wireStream);
			}
			else if (message.Stage == SoapMessageStage.BeforeDeserialize)
			{
				MemoryStream received = new MemoryStream();
				wireStream.CopyTo(received);
				byte[] data = received.ToArray();
				bool zipped = data.Length > 1 && data[0] == 0x1F && data[1] == 0x8B;
				if (message is SoapServerMessage)
					compressedRequest = zipped;
				messageStream.SetLength(0);
				if (zipped)
					using (GZipStream zip = new GZipStream(new MemoryStream(data), CompressionMode.Decompress))
						zip.CopyTo(messageStream);
				else
					messageStream.Write(data, 0, data.Length);
				messageStream.Position = 0;
			}
		}
	}
}
