/*
 * Checks the LatestBrief SOAP proxy end to end against a local LatestService process that serves
 * the shipped latest.xml. LatestServiceFixture is created once for the whole test class, through
 * IClassFixture. It launches that process on a free loopback port, waits for its first console
 * line and exposes the service address. Each LatestBriefTests instance then points a fresh proxy
 * at that address. The expected numbers and texts are the contents of latest.xml, so editing that
 * file means editing these assertions. The last test points the proxy at an unused port so that a
 * transport error surfaces from an End call.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using ScreenSaver.codeProject;
using Xunit;

/// <summary>
/// Starts the LatestService stand-in on a free loopback port with the shipped data file, and stops it afterwards.
/// </summary>
public class LatestServiceFixture : IDisposable
{
	/// <summary>
	/// This is the listener prefix plus latest.asmx. The service reads only the SOAP body, so the
	/// path under the prefix does not change its answers.
	/// </summary>
	public readonly string Url;
	readonly Process service;

	public LatestServiceFixture()
	{
		string prefix = "http://127.0.0.1:" + FreePort() + "/";
		string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LatestService.exe");
		string data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "latest.xml");
		// Under Mono the exe is started through the mono host, with the quoted exe path placed
		// ahead of the quoted prefix and data file.
		bool mono = Type.GetType("Mono.Runtime") != null;
		string arguments = "\"" + prefix + "\" \"" + data + "\"";
		service = Process.Start(new ProcessStartInfo(mono ? "mono" : exe, mono ? "\"" + exe + "\" " + arguments : arguments)
		{
			UseShellExecute = false,
			RedirectStandardOutput = true,
		});
		// The service prints one line right after its listener starts. Reading that line waits
		// until requests can be accepted, so the first test does not race the startup.
		service.StandardOutput.ReadLine();
		Url = prefix + "latest.asmx";
	}

	/// <summary>
	/// Binding port 0 lets the OS pick an unused loopback port. The listener is stopped at once, so
	/// the port is only likely, not certain, to stay free until it is used.
	/// </summary>
	public static int FreePort()
	{
		TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		int port = ((IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop();
		return port;
	}

	public void Dispose()
	{
		// Kill is needed because the service loops forever and never exits by itself.
		service.Kill();
		service.Dispose();
	}
}

public class LatestBriefTests : IClassFixture<LatestServiceFixture>
{
	readonly LatestBrief latest = new LatestBrief();

	public LatestBriefTests(LatestServiceFixture service)
	{
		latest.Url = service.Url;
	}

	[Fact]
	public void UpdatePeriodsAreTheServicesValues()
	{
		Assert.Equal(30, latest.GetArticleLatestUpdatePeriod());
		Assert.Equal(5, latest.GetLoungeLatestUpdatePeriod());
		Assert.Equal(10, latest.GetCommentLatestUpdatePeriod());
	}

	[Fact]
	public void MaxListLengthsAreTheServicesValues()
	{
		Assert.Equal(3, latest.GetMaxArticleListLength());
		Assert.Equal(10, latest.GetMaxLoungeListLength());
		Assert.Equal(2, latest.GetMaxCommentListLength());
	}

	[Fact]
	public void NewsflashIsTheServicesText()
	{
		Assert.Equal("Site maintenance on Saturday at 02:00 UTC", latest.GetNewsflash());
	}

	[Fact]
	public void LatestArticlesComeNewestFirstCutByCountAndMaxWithEveryField()
	{
		// The data's article max is 3. Asking for 2 takes min(2, 3) = 2 newest items, while asking
		// for 10 is cut to min(10, 3) = 3.
		ArticleBrief[] articles = latest.GetLatestArticleBrief(2);
		Assert.Equal(new[] { "Writing SOAP clients", "WinInet basics" }, articles.Select(a => a.Title));
		Assert.Equal(new[] { "Writing SOAP clients", "WinInet basics", "Fast bitmaps with GDI" },
			latest.GetLatestArticleBrief(10).Select(a => a.Title));

		ArticleBrief newest = articles[0];
		Assert.Equal("http://localhost/articles/soap-clients.asp", newest.URL);
		Assert.Equal("Bob Jones", newest.Author);
		// Only the newest article is expected to carry an unset Posted, while the second one has a
		// real Posted value.
		Assert.Equal(default(DateTime), newest.Posted);
		Assert.Equal(new DateTime(2026, 12, 10, 14, 0, 0), newest.Updated);
		Assert.Equal(StatusValues.Available | StatusValues.New, newest.Status);
		Assert.Equal("Calling web services from .NET.", newest.Description);
		Assert.Equal(new DateTime(2026, 12, 5, 16, 45, 0), articles[1].Posted);
	}

	[Fact]
	public void LatestLoungeMessagesComeNewestFirstWithTheirFlags()
	{
		MessageBrief[] messages = latest.GetLatestLoungeBrief(10);
		Assert.Equal(new[] { "Re: Coffee or tea?", "Coffee or tea?", "Friday already" }, messages.Select(m => m.Subject));
		Assert.False(messages[0].ThreadRoot);
		Assert.Equal(0, messages[0].MsgsInThread);

		MessageBrief root = messages[1];
		Assert.Equal("http://localhost/lounge/1001", root.URL);
		Assert.Equal("Ann Smith", root.Author);
		Assert.Equal(new DateTime(2026, 12, 12, 7, 15, 0), root.Date);
		Assert.True(root.ThreadRoot);
		Assert.Equal(12, root.MsgsInThread);
		Assert.Equal(ForumType.MessageBoard | ForumType.FreeForm, root.Type);
		Assert.Equal("The Lounge", root.MsgBoardName);
	}

	[Fact]
	public void LatestCommentsComeNewestFirstCutByTheMax()
	{
		// MaxCommentListLength is 2, so a request for 10 yields min(10, 2) = 2 comments.
		MessageBrief[] comments = latest.GetLatestCommentsBrief(10);
		Assert.Equal(new[] { "Re: What about WCF?", "What about WCF?" }, comments.Select(m => m.Subject));
		Assert.Equal(ForumType.Article, comments[0].Type);
		Assert.Equal(new[] { false, true }, comments.Select(m => m.ThreadRoot));
	}

	[Fact]
	public void EndGivesWhatThePlainCallGives()
	{
		// Each Begin/End pair is checked against the plain call. The list operations ask for 2
		// items and compare only the sequence of URLs.
		Assert.Equal(latest.GetArticleLatestUpdatePeriod(), latest.EndGetArticleLatestUpdatePeriod(latest.BeginGetArticleLatestUpdatePeriod(null, null)));
		Assert.Equal(latest.GetLoungeLatestUpdatePeriod(), latest.EndGetLoungeLatestUpdatePeriod(latest.BeginGetLoungeLatestUpdatePeriod(null, null)));
		Assert.Equal(latest.GetCommentLatestUpdatePeriod(), latest.EndGetCommentLatestUpdatePeriod(latest.BeginGetCommentLatestUpdatePeriod(null, null)));
		Assert.Equal(latest.GetMaxArticleListLength(), latest.EndGetMaxArticleListLength(latest.BeginGetMaxArticleListLength(null, null)));
		Assert.Equal(latest.GetMaxLoungeListLength(), latest.EndGetMaxLoungeListLength(latest.BeginGetMaxLoungeListLength(null, null)));
		Assert.Equal(latest.GetMaxCommentListLength(), latest.EndGetMaxCommentListLength(latest.BeginGetMaxCommentListLength(null, null)));
		Assert.Equal(latest.GetNewsflash(), latest.EndGetNewsflash(latest.BeginGetNewsflash(null, null)));
		Assert.Equal(latest.GetLatestArticleBrief(2).Select(a => a.URL), latest.EndGetLatestArticleBrief(latest.BeginGetLatestArticleBrief(2, null, null)).Select(a => a.URL));
		Assert.Equal(latest.GetLatestLoungeBrief(2).Select(m => m.URL), latest.EndGetLatestLoungeBrief(latest.BeginGetLatestLoungeBrief(2, null, null)).Select(m => m.URL));
		Assert.Equal(latest.GetLatestCommentsBrief(2).Select(m => m.URL), latest.EndGetLatestCommentsBrief(latest.BeginGetLatestCommentsBrief(2, null, null)).Select(m => m.URL));
	}

	[Fact]
	public void EndRethrowsATransportFailure()
	{
		// Nothing listens on a freshly found free port, so the request fails. Assert.Throws wraps
		// only EndGetNewsflash, so the WebException must come out of the End call.
		latest.Url = "http://127.0.0.1:" + LatestServiceFixture.FreePort() + "/latest.asmx";
		IAsyncResult call = latest.BeginGetNewsflash(null, null);
		Assert.Throws<WebException>(() => latest.EndGetNewsflash(call));
	}
}
