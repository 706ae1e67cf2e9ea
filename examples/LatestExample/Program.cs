// Example: prints what a "latest.asmx" service has. Usage: LatestExample <service address> <count>
using System;
using ScreenSaver.codeProject;

static class Program
{
	static void Main(string[] args)
	{
		// LatestBrief is a proxy whose Url must be set before any call. args[0] is the service
		// address and args[1] the list length. Fewer than two arguments throws
		// IndexOutOfRangeException, and a non-numeric count throws FormatException.
		LatestBrief latest = new LatestBrief();
		latest.Url = args[0];
		int count = int.Parse(args[1]);

		Console.WriteLine("Update periods: articles {0}, lounge {1}, comments {2}",
			latest.GetArticleLatestUpdatePeriod(), latest.GetLoungeLatestUpdatePeriod(), latest.GetCommentLatestUpdatePeriod());
		Console.WriteLine("Max lengths: articles {0}, lounge {1}, comments {2}",
			latest.GetMaxArticleListLength(), latest.GetMaxLoungeListLength(), latest.GetMaxCommentListLength());
		// The newsflash goes through the Begin/End pair. EndGetNewsflash waits for the reply and
		// returns what GetNewsflash would.
		IAsyncResult newsflash = latest.BeginGetNewsflash(null, null);
		Console.WriteLine("Newsflash: " + latest.EndGetNewsflash(newsflash));

		Console.WriteLine("Latest articles:");
		// The service returns at most min(count, its max list length) items, newest first.
		foreach (ArticleBrief article in latest.GetLatestArticleBrief(count))
			Console.WriteLine("  {0} by {1}, updated {2:yyyy-MM-dd HH:mm} [{3}]", article.Title, article.Author, article.Updated, article.Status);
		Console.WriteLine("Latest lounge messages:");
		foreach (MessageBrief message in latest.GetLatestLoungeBrief(count))
			Console.WriteLine("  {0} by {1}, {2:yyyy-MM-dd HH:mm} [{3}]", message.Subject, message.Author, message.Date, message.Type);
		Console.WriteLine("Latest comments:");
		foreach (MessageBrief message in latest.GetLatestCommentsBrief(count))
			Console.WriteLine("  {0} by {1}, {2:yyyy-MM-dd HH:mm} [{3}]", message.Subject, message.Author, message.Date, message.Type);
	}
}
