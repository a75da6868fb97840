/*
 * Keeps a list of feed subscriptions in memory, crawls them into a SQLite article database, and
 * reads articles back for display. Crawl runs on a BackgroundWorker: it shuffles the list, fetches
 * favicons, asks each RssElement to download and save its articles inside a transaction, and
 * reports progress. The fetch methods build a SELECT and hand it to Fetch, which fills
 * theArticles. Read-state updates either open a connection per call or share fastCon1, which must
 * be opened by SetUnreadFlagFastBegin and closed by SetUnreadFlagFastEnd. OPML import and export
 * load and save the subscription list.
 */
using System;
using System.Text;
using System.Xml;
using System.Data.SQLite;
using System.ComponentModel;
using System.Net;
using System.IO;
using System.Threading;

namespace nDigiReader
{
	class Feed
	{
		/// <summary>
		/// Shared connection for batched read-state updates; it exists only between
		/// SetUnreadFlagFastBegin and SetUnreadFlagFastEnd.
		/// </summary>
		private SQLiteConnection fastCon1;
		/// <summary>
		/// Result list of ArticleElement, cleared and refilled by each FetchArticlesFromDB call.
		/// </summary>
		public System.Collections.ArrayList theArticles = new System.Collections.ArrayList();
		/// <summary>
		/// Subscription list of RssElement; AddFeed puts new feeds at the front, and Shuffle
		/// reorders it before each crawl.
		/// </summary>
		System.Collections.ArrayList Rss = new System.Collections.ArrayList();
		/// <summary>
		/// Replaced with a new builder at the start of each Crawl, so it holds only the failures of
		/// the latest run.
		/// </summary>
		public StringBuilder logText = new StringBuilder();

		public Feed()
		{
		}

		/// <summary>
		/// Faviconを探す
		/// </summary>
		public static string GetFaviconName(string uri)
		{
			int pos;
			pos = uri.IndexOf("//");
			if (pos == -1)
				return taldeviaLib.exePath + @"\Favicons\err.ico";

			string headStr = "";
			pos = uri.IndexOf("/", pos + 2);
			if (pos == -1)
				headStr = uri;
			else
				headStr = uri.Substring(0, pos);

			//ファイル名作成
			return taldeviaLib.exePath + @"\Favicons\" + taldeviaLib.EscapeForFileName(headStr) + ".ico";			
		}

		public static void GetFavicon(string uri, bool bStrong)
		{
			string faviconName = GetFaviconName(uri);
			if (File.Exists(faviconName) && !bStrong)	//もう存在してたら処理しない
				return;
			int pos;
			pos = uri.IndexOf("//");
			if (pos == -1)
			{
				taldeviaLib.MakeZeroBytesFile(faviconName);
				return;
			}

			string targetUri = "";
			pos = uri.IndexOf("/", pos + 2);
			if (pos == -1)
				targetUri = uri + "/favicon.ico";
			else
				targetUri = uri.Substring(0, pos) + "/favicon.ico";

			//リクエスト
			HttpWebRequest webReq = (HttpWebRequest)WebRequest.Create(targetUri);
			// The timeout is 20 s for a forced attempt and 1 s otherwise, so a crawl is not held
			// up for long by a slow host.
			webReq.Timeout = bStrong ? (20 * 1000):(1 * 1000);
			HttpWebResponse webRes = null;
			bool bErr = false;
			try
			{
				webRes = (HttpWebResponse)webReq.GetResponse();	//リクエスト送信
			}
			catch
			{
				bErr = true;
			}
			if (bErr)
			{
				taldeviaLib.MakeZeroBytesFile(faviconName);
				return;
			}
			
			//結果を受け取る
			if (webRes.StatusCode == HttpStatusCode.OK)
			{
				//応答ストリームから読み込み
				BinaryReader readerBinary = new BinaryReader(webRes.GetResponseStream());
				FileStream fsTmp = new FileStream(faviconName, FileMode.Create);
				BinaryWriter bwTmp = new BinaryWriter(fsTmp);

				// Copies the body one byte at a time until ReadByte throws at the end of the
				// stream. Any read exception ends the copy, so a broken transfer leaves a partial
				// file.
				while (true)
				{
					byte readBytes = 0;
					bool bFinished = false;
					try
					{
						readBytes = readerBinary.ReadByte();
					}
					catch
					{
						bFinished = true;
					}
					if (bFinished)
						break;
					bwTmp.Write(readBytes);
				}
				bwTmp.Close();
				readerBinary.Close();
				fsTmp.Close();
				webRes.Close();
			}
			else
			{
				webRes.Close();

				//ダメだったら空ファイルを作る
				taldeviaLib.MakeZeroBytesFile(faviconName);
			}
		}

		/// <summary>
		/// RSS一式を取得する
		/// </summary>
		public bool Crawl(Object sender, DoWorkEventArgs e)
		{
			BackgroundWorker worker = (BackgroundWorker)sender;
			this.logText = new StringBuilder();

			//少しウェイト
			for (int i = 0; i < 5; i++)
			{
				Thread.Sleep(100);
				if (worker.CancellationPending == true)
				{
					e.Cancel = true;
					return false;
				}
			}

			worker.ReportProgress(0);

			// Shuffling changes which feeds are crawled first on each run.
			this.Shuffle();
			for (int i = 0; i < Rss.Count; i++)
			{
				//Favicon取得
				RssElement rssItem = (RssElement)Rss[i];
				GetFavicon(rssItem.htmlurl, false);
				GetFavicon(rssItem.xmlurl, false);


				//少しウェイト
				for (int j = 0; j < 1; j++)
				{
					if (worker.CancellationPending == true)
					{
						e.Cancel = true;
						return false;
					}
					Thread.Sleep(100);
				}

				// Progress uses the index before this feed is processed. For example, i=2 of 8
				// feeds reports 25.
				int prog = (int)(100.0 * i / Rss.Count);
				string errCode;
				if (rssItem.GetArt(out errCode) == true)
				{
					//読み込みが成功したら
					SQLiteConnection cTmp = new SQLiteConnection();
					cTmp.ConnectionString = "Data Source=" + RssElement.DbFileName;
					cTmp.Open();
					//BEGIN
					SQLiteCommand cmTmpBegin = new SQLiteCommand("begin;", cTmp);
					bool bBegun = true;
					try
					{
						cmTmpBegin.ExecuteNonQuery();
					}
					catch
					{
						bBegun = false;	//ロックされてたら進めない
					}
					cmTmpBegin.Dispose();
					int savedCount = 0;
					if (bBegun)
					{
						savedCount = rssItem.DoSaveArticlesToDB(cTmp);
						//コミット
						SQLiteCommand cmTmp2 = new SQLiteCommand("commit;", cTmp);
						try
						{
							cmTmp2.ExecuteNonQuery();
						}
						catch
						{
							// A failed commit counts as nothing saved, so no progress is reported
							// for this feed.
							savedCount = 0;	//エラーが出た場合は0とする
						}
						cmTmp2.Dispose();
					}
					cTmp.Close();
					cTmp.Dispose();

					// Clearing the fetched articles after every save attempt keeps them from
					// building up across crawls.
					rssItem.articles.Clear();
					if (savedCount >= 1)
					{
						//Crawl成功しました
						worker.ReportProgress(prog);
						//少しウェイト
						for (int j = 0; j < 3; j++)
						{
							if (worker.CancellationPending == true)
							{
								e.Cancel = true;
								return false;
							}
							Thread.Sleep(100);
						}
					}
				}
				else
				{
					//エラーログ追加
					// Failures are logged and the loop moves on, so one bad feed does not stop the
					// others.
					logText.Append(rssItem.title + ": " + rssItem.xmlurl + "\n" + errCode);
				}
			}
			return true;
		}

		/// <summary>
		/// データベースから記事を読み出す
		/// </summary>
		/// <param name="bDisplayPast">過去も読みこむ場合はtrue</param>
		/// <param name="bSortNewer">新着順に並び替える場合true, 古順の場合はfalse</param>
		/// <param name="feedQueryText">表示フィードが指定されている場合は指定すること、全て表示の場合は空文字列を与えること</param>
		public bool FetchArticlesFromDB(bool bDisplayPast, bool bSortNewer, string feedQueryText)
		{
			theArticles.Clear();

			string cmd;
			if (feedQueryText == "")
			{
				cmd = "select * from article ";
				if (bDisplayPast == false)
					cmd += "WHERE unread<>'0' ";
				if (bSortNewer)
					cmd += "ORDER BY modified DESC;";
				else
					cmd += "ORDER BY modified ASC;";
			}
			else
			{
				cmd = "select * from article WHERE ";
				if (bDisplayPast == false)
					cmd += "unread<>'0' AND ";
				cmd += "( mtitle LIKE '%' || @query || '%' OR title LIKE '%' || @query || '%' ) ";
				if (bSortNewer)
					cmd += "ORDER BY modified DESC;";
				else
					cmd += "ORDER BY modified ASC;";
			}

			// The @query parameter is passed only when the SQL text contains it.
			return Fetch(cmd, null, feedQueryText == "" ? null : feedQueryText);
		}
		public bool FetchArticlesFromDB(bool bDisplayPast, bool bSortNewer, string feedQueryText, string mtitle)
		{
			theArticles.Clear();

			string cmd;
			if (feedQueryText == "")
			{
				cmd = "select * from article WHERE mtitle = @mtitle ";
				if (bDisplayPast == false)
					cmd += "AND unread<>'0' ";
				if (bSortNewer)
					cmd += "ORDER BY modified DESC;";
				else
					cmd += "ORDER BY modified ASC;";
			}
			else
			{
				cmd = "select * from article WHERE mtitle = @mtitle AND ";
				if (bDisplayPast == false)
					cmd += "unread<>'0' AND ";
				cmd += "( mtitle LIKE '%' || @query || '%' OR title LIKE '%' || @query || '%' ) ";
				if (bSortNewer)
					cmd += "ORDER BY modified DESC;";
				else
					cmd += "ORDER BY modified ASC;";
			}

			return Fetch(cmd, mtitle ?? "", feedQueryText == "" ? null : feedQueryText);
		}
		/// <summary>
		/// 汎用Fetch関数
		/// </summary>
		private bool Fetch(string cmd, string mtitle, string feedQueryText)
		{
			SQLiteConnection cTmp = new SQLiteConnection();
			cTmp.ConnectionString = "Data Source=" + RssElement.DbFileName;
			cTmp.Open();

			SQLiteCommand cmTmp = new SQLiteCommand(cmd, cTmp);
			if (mtitle != null)
				cmTmp.Parameters.AddWithValue("@mtitle", mtitle);
			if (feedQueryText != null)
				cmTmp.Parameters.AddWithValue("@query", feedQueryText);
			SQLiteDataReader reader = null;
			bool bErr = false;
			try
			{
				reader = cmTmp.ExecuteReader();
			}
			catch
			{
				bErr = true;
			}

			if (bErr == false)
			{
				DateTime datetimeNow = DateTime.Now;

				if (reader.HasRows)
				{
					while (reader.Read())
					{
						string dateTmp = reader.GetValue(5).ToString();
						DateTime conv = taldeviaLib.Text2DateTime(dateTmp);
						// Rows dated after the current time, or whose date converts to
						// DateTime.MinValue, are skipped.
						if (conv > datetimeNow || conv == DateTime.MinValue)	//現在時刻を超えた記事は追加しない
							continue;

						ArticleElement ae = new ArticleElement();
						ae.link = reader.GetValue(1).ToString();
						ae.mtitle = reader.GetValue(2).ToString();
						ae.title = reader.GetValue(3).ToString();
						ae.description = reader.GetValue(4).ToString();
						ae.date = conv;
						ae.Flags = (int)reader.GetValue(6);
						ae.unreadMode = (ArticleElement.UnreadMode)(reader.GetValue(7));
						ae.Flags2 = (int)reader.GetValue(8);
						ae.uniqueId = reader.GetInt64(0);
						ae.touchDate = taldeviaLib.Text2DateTime(reader.GetValue(11).ToString());
						theArticles.Add(ae);
					}
				}
			}
			cmTmp.Dispose();
			if (reader != null)
			{
				reader.Close();
				reader.Dispose();
				reader = null;
			}

			cTmp.Close();
			cTmp.Dispose();
			return bErr;
		}

		/// <summary>
		/// あらかじめ記事既読状態を書き換える時にBegin
		/// </summary>
		public void SetUnreadFlagFastBegin()
		{
			fastCon1 = new SQLiteConnection();
			fastCon1.ConnectionString = "Data Source=" + RssElement.DbFileName;
			fastCon1.Open();

			SQLiteCommand cmTmpBegin = new SQLiteCommand("begin;", fastCon1);
			cmTmpBegin.ExecuteNonQuery();
			cmTmpBegin.Dispose();
		}
		/// <summary>
		/// あらかじめ記事既読状態を書き換える時にEnd
		/// </summary>
		public void SetUnreadFlagFastEnd()
		{
			SQLiteCommand cmTmp2 = new SQLiteCommand("commit;", fastCon1);
			cmTmp2.ExecuteNonQuery();
			cmTmp2.Dispose();
			fastCon1.Close();
			fastCon1.Dispose();
		}

		/// <summary>
		/// Maps modes to the stored unread text: Kidoku "0", Midoku "1", Star "2". Any other value
		/// is stored as "0". The queries above treat '0' as read and '2' as starred.
		/// </summary>
		private string UnreadmodeToText(ArticleElement.UnreadMode mode)
		{
			switch (mode)
			{
				case ArticleElement.UnreadMode.Kidoku:
					return "0";
				case ArticleElement.UnreadMode.Midoku:
					return "1";
				case ArticleElement.UnreadMode.Star:
					return "2";
				default:
					return "0";	//既読
			}
		}
		

		/// <summary>
		/// 記事未読既読状態を変更
		/// </summary>
		/// <param name="url"></param>
		/// <param name="mode"></param>
		public void SetUnreadFlagFast(string url, ArticleElement.UnreadMode mode)
		{
			string cmdText = "UPDATE article SET unread='" + UnreadmodeToText(mode) + "' WHERE link=@link;";
			SQLiteCommand cmTmp = new SQLiteCommand(cmdText, fastCon1);
			cmTmp.Parameters.AddWithValue("@link", url);
			try
			{
				cmTmp.ExecuteNonQuery();
			}
			catch
			{
			}
			cmTmp.Dispose();
		}
		/// <summary>
		/// 記事未読既読状態を変更
		/// </summary>
		/// <param name="url"></param>
		/// <param name="mode"></param>
		public void SetUnreadFlag(string url, ArticleElement.UnreadMode mode)
		{
			SQLiteConnection cTmp = new SQLiteConnection();
			cTmp.ConnectionString = "Data Source=" + RssElement.DbFileName;
			cTmp.Open();

			string cmdText = "UPDATE article SET unread='" + UnreadmodeToText(mode) + "' WHERE link=@link;";
			SQLiteCommand cmTmp = new SQLiteCommand(cmdText, cTmp);
			cmTmp.Parameters.AddWithValue("@link", url);
			try
			{
				cmTmp.ExecuteNonQuery();
			}
			catch
			{
			}
			cmTmp.Dispose();

			cTmp.Close();
			cTmp.Dispose();
		}

		/// <summary>
		/// すべての記事を既読にする
		/// </summary>
		/// <param name="mode"></param>
		public void MakeReadAllArticles(ArticleElement.UnreadMode mode)
		{
			//少し時間がかるかも
			SQLiteConnection cTmp = new SQLiteConnection();
			cTmp.ConnectionString = "Data Source=" + RssElement.DbFileName;
			cTmp.Open();

			string cmdText = "UPDATE article SET unread='" + UnreadmodeToText(mode) + "' WHERE unread<>'2';";
			SQLiteCommand cmTmp = new SQLiteCommand(cmdText, cTmp);
			try
			{
				cmTmp.ExecuteNonQuery();
			}
			catch
			{
			}
			cmTmp.Dispose();

			cTmp.Close();
			cTmp.Dispose();
		}
		

		/// <summary>
		/// OPMLをインポートする
		/// </summary>
		/// <param name="path"></param>
		public bool DoImportOPML(string path)
		{
			XmlDocument opml = new XmlDocument();
			XmlTextReader reader = new XmlTextReader(path);
			// With no resolver, external DTDs and entities referenced by the file are not fetched.
			reader.XmlResolver = null;
			try
			{
				opml.Load(reader);
			}
			finally
			{
				reader.Close();
			}

			// Import replaces the current subscriptions rather than merging; a file that does
			// not load leaves them as they are.
			Rss.Clear();

			//# list of rss urls in xpath
			XmlNodeList items = opml.SelectNodes("/opml/body/outline/outline");
			for (int i = 0; i < items.Count; i++)
			{
				XmlNode it = items[i];
				RssElement re = new RssElement();
				// An outline missing any of title, htmlUrl, xmlUrl or type throws on the null
				// attribute and is skipped without being added.
				try
				{
					re.title = it.Attributes["title"].Value;
					re.htmlurl = it.Attributes["htmlUrl"].Value;
					re.xmlurl = it.Attributes["xmlUrl"].Value;
					re.type = it.Attributes["type"].Value;
					Rss.Add(re);
					
				}
				catch
				{
				}
			}
			
			return true;
		}
		/// <summary>
		/// Overwrites the file in UTF-8 and nests every feed in one "Subscriptions" outline, which
		/// matches the XPath DoImportOPML reads. Each entry is written with type "rss" whatever its
		/// stored type is.
		/// </summary>
		public bool SaveOPMLFile(string path)
		{
			System.IO.StreamWriter sr = new System.IO.StreamWriter(path, false, Encoding.UTF8);
			sr.WriteLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
			sr.WriteLine("<opml version=\"1.0\">");
			sr.WriteLine("<head>");
			sr.WriteLine("<title>nDigiReader Subscriptions</title>");
			// The "s" format writes the UTC time as a sortable yyyy-MM-ddTHH:mm:ss string.
			sr.WriteLine("<dateCreated>" + DateTime.Now.ToUniversalTime().ToString("s") + "</dateCreated>");
			sr.WriteLine("</head>");
			sr.WriteLine("<body>");
			sr.WriteLine("<outline title=\"Subscriptions\">");

			for (int i = 0; i < Rss.Count; i++)
			{
				RssElement re = (RssElement)Rss[i];
				string strTmp = "<outline title=\"" + taldeviaLib.xmlEscape(re.title) + "\" htmlUrl=\"" + taldeviaLib.xmlEscape(re.htmlurl) + "\" type=\"rss\" xmlUrl=\"" + taldeviaLib.xmlEscape(re.xmlurl) + "\" />";
				sr.WriteLine(strTmp);
			}

			sr.WriteLine("</outline>");
			sr.WriteLine("</body></opml>");
			sr.Close();
			
			return true;
		}


		/// <summary>
		/// フィードをシャッフルする
		/// </summary>
		public void Shuffle()
		{
			System.Random rnd = new System.Random();
			for (int i = 1; i < Rss.Count; i++)
			{
				int targ = rnd.Next(Rss.Count - 1) + 1;	//繰り返し回数は0以外のもの
				if (i != targ)
				{
					RssElement temp = (RssElement)Rss[i];
					Rss[i] = Rss[targ];
					Rss[targ] = temp;
				}
			}
		}

		/// <summary>
		/// すべてのRSS列挙（メニュー出力向け）
		/// </summary>
		public void AddAllRssTitle(ref System.Collections.ArrayList a)
		{
			for (int i = 0; i < this.Rss.Count; i++)
			{
				RssElement re = (RssElement)(Rss[i]);
				a.Add(re.title);
			}
		}
		/// <summary>
		/// フィードが存在するかチェック
		/// </summary>
		public bool isExistsFeedUri(string xmluri)
		{
			for (int i = 0; i < this.Rss.Count; i++)
			{
				RssElement re = (RssElement)(Rss[i]);
				if (re.xmlurl == xmluri)
					return true;
			}
			return false;
		}
		/// <summary>
		/// Returns the index of the first feed whose title matches exactly, or -1.
		/// </summary>
		private int searchTitle(string mtitle)
		{
			for (int i = 0; i < this.Rss.Count; i++)
			{
				RssElement re = (RssElement)(Rss[i]);
				if (re.title == mtitle)
				{
					return i;
				}
			}
			return -1;
		}
		/// <summary>
		/// Refuses a feed URL already in the list and shows a message box. This ties the method to
		/// the UI thread context it is called from.
		/// </summary>
		public bool AddFeed(string xmluri, string htmluri, string title)
		{
			if (isExistsFeedUri(xmluri))
			{
				System.Windows.Forms.MessageBox.Show("既に登録されているフィードです:\n" + title);
				return false;
			}
			RssElement addTarg = new RssElement();
			addTarg.title = title;
			addTarg.htmlurl = htmluri;
			addTarg.xmlurl = xmluri;
			addTarg.type = "rss";
			this.Rss.Insert(0, addTarg);
			return true;
		}
		/// <summary>
		/// Removes every feed with this title, then deletes its stored articles except starred
		/// ones; false when the articles could not be deleted.
		/// </summary>
		public bool DeleteFeed(string mtitle)
		{
			// Repeats the search until no match remains, so every feed sharing the title is
			// removed.
			while (true)
			{
				int i = searchTitle(mtitle);
				if (i == -1)
					break;
				Rss.RemoveAt(i);
			}

			//未読状態の、該当フィード記事を削除します
			bool val = true;
			SQLiteConnection cTmp = new SQLiteConnection();
			cTmp.ConnectionString = "Data Source=" + RssElement.DbFileName;
			cTmp.Open();

			string cmdText = "DELETE FROM article WHERE unread<>'2' AND mtitle=@mtitle;";
			SQLiteCommand cmTmp = new SQLiteCommand(cmdText, cTmp);
			cmTmp.Parameters.AddWithValue("@mtitle", mtitle);
			try
			{
				cmTmp.ExecuteNonQuery();
			}
			catch
			{
				val = false;
			}
			cmTmp.Dispose();

			cTmp.Close();
			cTmp.Dispose();

			return val;
		}

		/// <summary>
		/// Only empties the in-memory list; stored articles stay in the database.
		/// </summary>
		public bool DeleteFeedAll()
		{
			Rss.Clear();
			return true;
		}

		/// <summary>
		/// Titleを検索してHTMLへのリンクを返す
		/// </summary>
		public bool SearchHtmlLink(string title, ref string htmlLink)
		{
			for (int i = 0; i < this.Rss.Count; i++)
			{
				RssElement re = (RssElement)(Rss[i]);
				if (re.title == title)
				{
					htmlLink = re.htmlurl;
					return true;
				}
			}
			return false;
		}
	}
}
