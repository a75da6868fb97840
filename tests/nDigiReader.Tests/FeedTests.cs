/*
 * Tests the feed reader against a real SQLite database file and the local FeedServer. xUnit builds
 * a new FeedTests for each test, and its constructor deletes and recreates the database and index,
 * so every test starts with no rows; Dispose stops the server. Save writes articles straight
 * through RssElement.DoSaveArticlesToDB. Crawl runs Feed.Crawl on a BackgroundWorker and waits for
 * it, and Listed flattens the fetched articles into one string with their read marks.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace nDigiReader.Tests
{
	/// <summary>
	/// The tests share the database file nDigiReader006.dat in the working directory, so none runs
	/// in parallel.
	/// </summary>
	public class FeedTests : IDisposable
	{
		readonly FeedServer server = new FeedServer();

		public FeedTests()
		{
			// The favicon tests expect icons under this folder, so it is created before any fetch.
			Directory.CreateDirectory(taldeviaLib.exePath + @"\Favicons");
			// Rebuilding the database here means no rows from an earlier test remain.
			RssElement.DeleteDB();
			RssElement.CreateDB();
			RssElement.CreateIndex();
		}

		public void Dispose()
		{
			server.Dispose();
		}

		internal static string Ago(double hours)
		{
			// The "r" format gives RFC 1123 text ending in GMT, which Text2DateTime maps to +0000;
			// Ago(2) is two hours before now.
			return DateTime.UtcNow.AddHours(-hours).ToString("r");
		}

		internal static string Opml(params string[] titleAndUrl)
		{
			string path = Path.GetTempFileName();
			string body = "";
			// Arguments come in title and url pairs, and each url serves as both htmlUrl and
			// xmlUrl; for example, Opml("A", u) gives one rss outline inside a Subscriptions
			// folder.
			for (int i = 0; i < titleAndUrl.Length; i += 2)
				body += "<outline title=\"" + titleAndUrl[i] + "\" htmlUrl=\"" + titleAndUrl[i + 1] + "\" type=\"rss\" xmlUrl=\"" + titleAndUrl[i + 1] + "\" />";
			File.WriteAllText(path, "<opml version=\"1.0\"><head/><body><outline title=\"Subscriptions\">" + body + "</outline></body></opml>");
			return path;
		}

		/// <summary>
		/// Saves articles as a crawl does: feed title, then link and hours ago pairs.
		/// </summary>
		static void Save(string mtitle, params object[] linkAndHoursAgo)
		{
			RssElement re = new RssElement();
			re.title = mtitle;
			// The hours must be boxed ints, because the cast below fails on any other type. A
			// negative count dates the article in the future.
			for (int i = 0; i < linkAndHoursAgo.Length; i += 2)
			{
				ArticleElement ae = new ArticleElement();
				// The link doubles as the title, so Listed output can be matched against the link
				// names passed in.
				ae.link = ae.title = (string)linkAndHoursAgo[i];
				ae.date = DateTime.Now.AddHours(-(int)linkAndHoursAgo[i + 1]);
				re.articles.Add(ae);
			}
			// A separate connection to the same file by name puts the rows where any Feed created
			// afterwards reads them.
			using (SQLiteConnection con = new SQLiteConnection("Data Source=" + RssElement.DbFileName))
			{
				con.Open();
				re.DoSaveArticlesToDB(con);
			}
		}

		static string Listed(Feed feed)
		{
			string text = "";
			// Star appends "*", Kidoku appends "-", and any other mode appends nothing; a starred
			// a1 followed by a plain a3 gives "a1* a3".
			foreach (ArticleElement ae in feed.theArticles)
				text += ae.link + (ae.unreadMode == ArticleElement.UnreadMode.Star ? "*" : ae.unreadMode == ArticleElement.UnreadMode.Kidoku ? "-" : "") + " ";
			return text.Trim();
		}

		static void Crawl(Feed feed)
		{
			// Feed.Crawl takes the worker's sender and DoWork arguments, so it runs on a real
			// BackgroundWorker with progress and cancellation enabled.
			BackgroundWorker worker = new BackgroundWorker();
			worker.WorkerReportsProgress = true;
			worker.WorkerSupportsCancellation = true;
			worker.DoWork += (s, e) => feed.Crawl(s, e);
			Exception error = null;
			// No message loop runs here, so completion is signalled through this event. Any
			// exception from Crawl is captured, and the test waits up to 60 seconds and then
			// requires that none occurred.
			ManualResetEvent done = new ManualResetEvent(false);
			worker.RunWorkerCompleted += (s, e) => { error = e.Error; done.Set(); };
			worker.RunWorkerAsync();
			Assert.True(done.WaitOne(60000));
			Assert.Null(error);
		}

		[Fact]
		public void CrawlStoresRss2Rss1AndAtomAndLogsTheFailure()
		{
			// One feed of each format is served. The RSS 1.0 date is local time with an offset and
			// the Atom date is UTC with Z, so both zone forms must be read.
			string rss2 = server.AddRss2("/rss2", "Rss2 first", "Rss2 second");
			string rss1 = server.Add("/rss1", "<?xml version=\"1.0\"?><rdf:RDF xmlns:rdf=\"http://www.w3.org/1999/02/22-rdf-syntax-ns#\" xmlns=\"http://purl.org/rss/1.0/\" xmlns:dc=\"http://purl.org/dc/elements/1.1/\">"
				+ "<channel rdf:about=\"x\"><title>c</title></channel>"
				+ "<item rdf:about=\"" + server.Root + "/r1\"><title>Rss1 item</title><link>" + server.Root + "/r1</link><description>one</description><dc:date>" + DateTime.Now.AddHours(-3).ToString("yyyy-MM-ddTHH:mm:sszzz") + "</dc:date></item></rdf:RDF>");
			string atom = server.Add("/atom", "<?xml version=\"1.0\"?><feed xmlns=\"http://www.w3.org/2005/Atom\"><title>c</title>"
				+ "<entry><title>Atom entry</title><link rel=\"alternate\" href=\"" + server.Root + "/a1\"/><summary>s</summary><published>" + DateTime.UtcNow.AddHours(-4).ToString("yyyy-MM-ddTHH:mm:ssZ") + "</published></entry></feed>");
			Feed feed = new Feed();
			// Three subscriptions work and the fourth points at a path the server answers with
			// 404.
			feed.DoImportOPML(Opml("R2", rss2, "R1", rss1, "At", atom, "Broken", server.Root + "/missing"));

			Crawl(feed);

			// Newest first: the RSS 2.0 items are 1 and 2 hours old, the RSS 1.0 item 3 hours old,
			// and the Atom entry 4 hours old.
			Assert.False(feed.FetchArticlesFromDB(false, true, ""));
			string[] titles = new string[feed.theArticles.Count];
			for (int i = 0; i < titles.Length; i++)
				titles[i] = ((ArticleElement)feed.theArticles[i]).title;
			Assert.Equal(new[] { "Rss2 first", "Rss2 second", "Rss1 item", "Atom entry" }, titles);
			// mtitle holds the subscription title from the OPML, not the channel title "c" inside
			// the feed.
			Assert.Equal("At", ((ArticleElement)feed.theArticles[3]).mtitle);
			// Only the failing subscription is logged, as its title and URL; a working one such as
			// R2 must not appear.
			Assert.Contains("Broken: " + server.Root + "/missing", feed.logText.ToString());
			Assert.DoesNotContain("R2", feed.logText.ToString());
		}
	
		[Fact]
		public void ReadStateKeepsStarsAndHidesReadArticles()
		{
			Save("A", "a1", 1, "a2", 2, "a3", 3);
			Save("B", "b1", 4);
			Feed feed = new Feed();

			// The read a2 drops out of this listing, while the starred a1 stays with its mark.
			feed.SetUnreadFlag("a1", ArticleElement.UnreadMode.Star);
			feed.SetUnreadFlag("a2", ArticleElement.UnreadMode.Kidoku);
			feed.FetchArticlesFromDB(false, true, "");
			Assert.Equal("a1* a3 b1", Listed(feed));

			// Marking everything read leaves stars alone, so only a1 is still listed.
			feed.MakeReadAllArticles(ArticleElement.UnreadMode.Kidoku);
			feed.FetchArticlesFromDB(false, true, "");
			Assert.Equal("a1*", Listed(feed));

			// The Fast calls between Begin and End set several flags in one batch. With arguments
			// true and false, the listing includes the read a2 and runs oldest first: b1 is 4
			// hours old and a1 is 1 hour old.
			feed.SetUnreadFlagFastBegin();
			feed.SetUnreadFlagFast("b1", ArticleElement.UnreadMode.Midoku);
			feed.SetUnreadFlagFast("a3", ArticleElement.UnreadMode.Midoku);
			feed.SetUnreadFlagFastEnd();
			feed.FetchArticlesFromDB(true, false, "");
			Assert.Equal("b1 a3 a2- a1*", Listed(feed));
		}

		[Fact]
		public void FetchFiltersByFeedQueryAndTime()
		{
			Save("Alpha", "x1", 1, "x2", 2, "future", -5);
			Save("Beta", "y1", 3);
			Feed feed = new Feed();

			// The fourth argument limits the listing to one feed, and the article dated 5 hours
			// ahead is left out.
			feed.FetchArticlesFromDB(false, true, "", "Alpha");
			Assert.Equal("x1 x2", Listed(feed));
			// The third argument narrows the listing by text, and "2" matches only x2.
			feed.FetchArticlesFromDB(false, true, "2", "Alpha");
			Assert.Equal("x2", Listed(feed));
			// With no feed filter, "Bet" still finds y1, whose only tie to that text is its feed
			// title Beta.
			feed.FetchArticlesFromDB(false, true, "Bet");
			Assert.Equal("y1", Listed(feed));
		}

		[Fact]
		public void DeletingFeedsOldArticlesAndTheDatabaseKeepsWhatItShould()
		{
			Feed feed = new Feed();
			feed.AddFeed("http://127.0.0.1/a.xml", "http://127.0.0.1/", "A");
			feed.AddFeed("http://127.0.0.1/b.xml", "http://127.0.0.1/", "B");
			Save("A", "a1", 1, "a2", 2);
			Save("B", "b1", 1, "old", 24 * 20, "oldStar", 24 * 20);
			feed.SetUnreadFlag("a2", ArticleElement.UnreadMode.Star);
			feed.SetUnreadFlag("oldStar", ArticleElement.UnreadMode.Star);

			// Deleting feed A removes the unstarred a1 but keeps the starred a2. DeleteOldArticles
			// then drops the 20-day-old article unless it is starred, so old goes and oldStar
			// stays.
			feed.DeleteFeed("A");
			RssElement.DeleteOldArticles();
			feed.FetchArticlesFromDB(true, true, "");
			Assert.Equal("b1 a2* oldStar*", Listed(feed));
			ArrayList titles = new ArrayList();
			// The subscription list loses A as well.
			feed.AddAllRssTitle(ref titles);
			Assert.Equal(new[] { "B" }, titles.ToArray());

			RssElement.DeleteDB();
			RssElement.CreateDB();
			RssElement.CreateIndex();
			// After the rebuild nothing is listed, starred articles included.
			feed.FetchArticlesFromDB(true, true, "");
			Assert.Empty(feed.theArticles);
		}

		[Fact]
		public void OpmlExportReadsBackAndABadFileKeepsTheFeeds()
		{
			Feed feed = new Feed();
			// The title holds quotes, an ampersand and angle brackets, and the URL holds a query
			// with "&". Saving has to escape all of them for the file to read back as XML.
			feed.AddFeed("http://127.0.0.1/a.xml?x=1&y=2", "http://127.0.0.1/a", "\"Tom\" & <Jerry>");
			feed.AddFeed("http://127.0.0.1/b.xml", "http://127.0.0.1/b", "B");
			string path = Path.GetTempFileName();
			feed.SaveOPMLFile(path);

			Feed read = new Feed();
			read.DoImportOPML(path);
			ArrayList titles = new ArrayList();
			read.AddAllRssTitle(ref titles);
			// B comes first here even though it was added second.
			Assert.Equal(new[] { "B", "\"Tom\" & <Jerry>" }, titles.ToArray());
			Assert.True(read.isExistsFeedUri("http://127.0.0.1/a.xml?x=1&y=2"));
			string link = "";
			Assert.True(read.SearchHtmlLink("B", ref link));
			Assert.Equal("http://127.0.0.1/b", link);

			File.WriteAllText(path, "not xml");
			// A file that is not XML makes the import throw, and the feeds already loaded stay
			// unchanged.
			Assert.Throws<System.Xml.XmlException>(() => read.DoImportOPML(path));
			titles.Clear();
			read.AddAllRssTitle(ref titles);
			Assert.Equal(new[] { "B", "\"Tom\" & <Jerry>" }, titles.ToArray());
			// Opening with no sharing succeeds only if the failed import closed its handle on the
			// file.
			new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();
		}

		[Fact]
		public void FaviconIsFetchedOnceUnlessForced()
		{
			server.Add("/favicon.ico", "first");
			// The name depends on scheme, host and port escaped for the file system, so /blog/
			// maps to the same file as the bare root.
			string name = Feed.GetFaviconName(server.Root + "/blog/");
			Assert.Equal(taldeviaLib.exePath + @"\Favicons\" + taldeviaLib.EscapeForFileName(server.Root) + ".ico", name);
			// Deleting the file forces the first fetch below to actually download.
			File.Delete(name);

			Feed.GetFavicon(server.Root + "/blog/", false);
			Assert.Equal("first", File.ReadAllText(name));
			server.Add("/favicon.ico", "second");
			// Without force, an existing icon is not fetched again, so the "second" body is
			// ignored until force is true.
			Feed.GetFavicon(server.Root + "/blog/", false);
			Assert.Equal("first", File.ReadAllText(name));
			Feed.GetFavicon(server.Root, true);
			Assert.Equal("second", File.ReadAllText(name));

			// A URL with no scheme still leaves an empty icon file behind.
			Feed.GetFavicon("no-scheme", false);
			Assert.Equal(0, new FileInfo(Feed.GetFaviconName("no-scheme")).Length);
		}

		[Fact]
		public void GetArtReadsZonedDatesAndSkipsAdsOldUndatedAndScriptedText()
		{
			DateTime utc = DateTime.UtcNow.AddHours(-1);
			// Ticks are cut to whole seconds because the feed dates carry no fractions and the
			// comparisons below are exact.
			utc = utc.AddTicks(-(utc.Ticks % TimeSpan.TicksPerSecond));
			// Tokyo (+0900) and Pacific (PST, one-digit day) name the same instant. The ad, the
			// 15-day-old item and the undated item should be skipped, and the last three carry
			// script in their descriptions.
			string url = server.Add("/mixed", "<rss version=\"2.0\"><channel>"
				+ "<item><title>Tokyo</title><link>k</link><description><![CDATA[<b>bold</b>]]></description><pubDate>" + utc.AddHours(9).ToString("ddd, dd MMM yyyy HH:mm:ss", CultureInfo.InvariantCulture) + " +0900</pubDate></item>"
				+ "<item><title>Pacific</title><link>p</link><pubDate>" + utc.AddHours(-8).ToString("ddd, d MMM yyyy HH:mm:ss", CultureInfo.InvariantCulture) + " PST</pubDate></item>"
				+ "<item><title>AD: buy</title><link>ad</link><pubDate>" + Ago(1) + "</pubDate></item>"
				+ "<item><title>Old</title><link>o</link><pubDate>" + Ago(24 * 15) + "</pubDate></item>"
				+ "<item><title>Undated</title><link>u</link><pubDate>someday</pubDate></item>"
				+ "<item><title>Script</title><link>s</link><description>&lt;script&gt;x()&lt;/script&gt;</description></item>"
				+ "<item><title>Event</title><link>e</link><description>&lt;p onclick=\"go()\"&gt;x&lt;/p&gt;</description></item>"
				+ "<item><title>Link</title><link>j</link><description>&lt;a href=\"javascript:go()\"&gt;x&lt;/a&gt;</description></item>"
				+ "</channel></rss>");
			RssElement re = new RssElement();
			re.xmlurl = url;
			string errorText;

			Assert.True(re.GetArt(out errorText));
			// Five of the eight items remain, in feed order.
			Assert.Equal(5, re.articles.Count);
			ArticleElement tokyo = (ArticleElement)re.articles[0];
			// CDATA text is kept as raw HTML, and plain bold markup does not count as script.
			Assert.Equal("<b>bold</b>", tokyo.description);
			Assert.Equal(utc.ToLocalTime(), tokyo.date);
			Assert.Equal(utc.ToLocalTime(), ((ArticleElement)re.articles[1]).date);
			// A script tag, an on-event attribute and a javascript: link each replace the
			// description with their own error text.
			Assert.Equal("ERR#1 script", ((ArticleElement)re.articles[2]).description);
			Assert.Equal("ERR#12 event", ((ArticleElement)re.articles[3]).description);
			Assert.Equal("ERR#13 script link", ((ArticleElement)re.articles[4]).description);

			// A page that parses but is not a feed fails with this fixed text.
			re.xmlurl = server.Add("/html", "<html><body>no feed</body></html>");
			Assert.False(re.GetArt(out errorText));
			Assert.Equal("UNKNOWN ERROR: \n\n", errorText);
		}
	}
}
