// Stand-in for the licensing web service that BraravioLicensingServer calls; the real server can't be had.
// It answers every SOAP call with a Fault that refuses it, and never issues, validates or renews a licence.
using System;
using System.Net;
using System.Threading;
using System.Xml;

namespace Stubs
{
	public class LicenseServer
	{
		const string SoapNamespace = "http://schemas.xmlsoap.org/soap/envelope/";

		readonly HttpListener listener = new HttpListener();

		public LicenseServer(string prefix)
		{
			listener.Prefixes.Add(prefix);
		}

		public void Start()
		{
			listener.Start();
			new Thread(Serve) { IsBackground = true }.Start();
		}

		public void Stop()
		{
			listener.Close();
		}

		void Serve()
		{
			while (true)
			{
				HttpListenerContext context;
				try
				{
					context = listener.GetContext();
				}
				catch (Exception)
				{
					return; // the listener was stopped
				}
				using (HttpListenerResponse response = context.Response)
				{
					if (context.Request.HttpMethod != "POST")
					{
						response.StatusCode = 405;
						continue;
					}
					XmlDocument request = new XmlDocument();
					request.Load(context.Request.InputStream);
					response.StatusCode = 500;
					response.ContentType = "text/xml; charset=utf-8";
					Refuse(request, response);
				}
			}
		}

		static void Refuse(XmlDocument request, HttpListenerResponse response)
		{
			XmlNamespaceManager names = new XmlNamespaceManager(request.NameTable);
			names.AddNamespace("soap", SoapNamespace);
			XmlNode call = request.SelectSingleNode("/soap:Envelope/soap:Body/*", names);
			string operation = call == null ? "" : call.LocalName;
			XmlNode license = call == null ? null
				: call.SelectSingleNode("*[local-name()='licenseXml' or local-name()='originalLicenseXml']");
			string message = "The licence server refuses " + operation + ".";

			using (XmlWriter writer = XmlWriter.Create(response.OutputStream))
			{
				writer.WriteStartElement("soap", "Envelope", SoapNamespace);
				writer.WriteStartElement("Body", SoapNamespace);
				writer.WriteStartElement("Fault", SoapNamespace);
				writer.WriteElementString("faultcode", "soap:Server");
				writer.WriteElementString("faultstring", message);
				writer.WriteStartElement("detail");
				writer.WriteElementString("ErrorMessage", message);
				writer.WriteElementString("ErrorStack", "at Stubs.LicenseServer.Refuse");
				writer.WriteElementString("LicenseXml", license == null ? "" : license.InnerText);
				writer.WriteEndDocument();
			}
		}

		static void Main(string[] args)
		{
			new LicenseServer(args[0]).Start();
			Console.WriteLine("Licence server stand-in listening on " + args[0]);
			Thread.Sleep(Timeout.Infinite);
		}
	}
}
