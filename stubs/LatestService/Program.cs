// Stand-in for the "latest.asmx" SOAP 1.1 service that ScreenSaver.codeProject.LatestBrief calls.
// It answers the proxy's ten operations from one XML data file (latest.xml beside this file).
// Usage: LatestService <prefix> <data file>, e.g. LatestService http://127.0.0.1:8080/ latest.xml
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

static class Program
{
	static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
	static readonly XNamespace Ns = "http://codeproject.com/webservices/";

	// Each list operation: the data file's list, its max length, and the field it is sorted on, newest first.
	static readonly Dictionary<string, string[]> Lists = new Dictionary<string, string[]>
	{
		{ "GetLatestArticleBrief", new[] { "Articles", "MaxArticleListLength", "Updated" } },
		{ "GetLatestLoungeBrief", new[] { "Lounge", "MaxLoungeListLength", "Date" } },
		{ "GetLatestCommentsBrief", new[] { "Comments", "MaxCommentListLength", "Date" } },
	};

	static void Main(string[] args)
	{
		XElement data = XElement.Load(args[1]);
		HttpListener listener = new HttpListener();
		listener.Prefixes.Add(args[0]);
		listener.Start();
		Console.WriteLine("LatestService listening on " + args[0]);
		while (true)
		{
			HttpListenerContext context = listener.GetContext();
			XElement reply;
			try
			{
				XElement call = XElement.Load(context.Request.InputStream).Element(Soap + "Body").Elements().First();
				string operation = call.Name.LocalName;
				object result;
				string[] list;
				if (Lists.TryGetValue(operation, out list))
				{
					int count = Math.Min((int)call.Elements().First(), (int)data.Element(Ns + list[1]));
					result = data.Element(Ns + list[0]).Elements()
						.OrderByDescending(item => (DateTime)item.Element(Ns + list[2])).Take(count);
				}
				else
				{
					// The other operations read the element named after them: GetNewsflash reads Newsflash.
					result = data.Element(Ns + operation.Substring(3)).Value;
				}
				reply = new XElement(Ns + (operation + "Response"), new XElement(Ns + (operation + "Result"), result));
			}
			catch (Exception e)
			{
				context.Response.StatusCode = 500;
				reply = new XElement(Soap + "Fault", new XElement("faultcode", "soap:Server"), new XElement("faultstring", e.Message));
			}
			XElement envelope = new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XElement(Soap + "Body", reply));
			byte[] body = Encoding.UTF8.GetBytes(envelope.ToString());
			context.Response.ContentType = "text/xml; charset=utf-8";
			context.Response.ContentLength64 = body.Length;
			context.Response.OutputStream.Write(body, 0, body.Length);
			context.Response.Close();
		}
	}
}
