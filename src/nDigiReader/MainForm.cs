/*
 * MainForm is the reader's main window, built around one Feed instance that holds the
 * subscriptions and the last fetched article set. On load it prepares the article database through
 * RssElement's static calls, imports the saved OPML list and fills the feed list. On closing it
 * writes that list back. The feed selection, the two view menu checks and the search text all lead
 * to RefreshArticles, which refetches articles into feed.theArticles and rebuilds the article list
 * and the word list. Crawling runs Feed.Crawl on a BackgroundWorker, and its completion rebuilds
 * the feed list.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace nDigiReader
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// 購読リストの保存先（作業フォルダ）
		/// </summary>
		const string OpmlFileName = "nDigiReader.opml";

		/// <summary>
		/// Shared by the UI handlers, the crawl worker thread (through Feed.Crawl) and AddFeedForm,
		/// which adds feeds to this same instance.
		/// </summary>
		Feed feed = new Feed();

		public MainForm()
		{
			InitializeComponent();
			// Mono sizes a ToolStripTextBox by its text alone, so an empty one would have no width.
			searchBox.TextBox.MinimumSize = new Size(200, 0);
		}

		private void MainForm_Load(object sender, EventArgs e)
		{
			// Database setup comes before RefreshFeeds, because RefreshFeeds selects an item and
			// that selection fetches articles from the database.
			RssElement.CreateDB();
			RssElement.CreateIndex();
			RssElement.DeleteOldArticles();
			// Directory.CreateDirectory does nothing when the folder already exists, so this is
			// safe on every start.
			Directory.CreateDirectory(taldeviaLib.exePath + @"\Favicons");
			// OpmlFileName is relative, so it resolves against the working directory; without the
			// file the app starts with no subscriptions loaded from disk.
			if (File.Exists(OpmlFileName))
				feed.DoImportOPML(OpmlFileName);
			RefreshFeeds();
		}

		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Runs on every close, so edits made during the session are written back to the same
			// file that MainForm_Load imports.
			feed.SaveOPMLFile(OpmlFileName);
		}

		/// <summary>
		/// 選択中のフィード名。すべてのフィードの時はnull
		/// </summary>
		string SelectedFeedTitle()
		{
			if (feedList.SelectedItems.Count == 0)
				return null;
			// The "すべてのフィード" item added in RefreshFeeds has no Tag, so selecting it returns null
			// as well.
			return (string)feedList.SelectedItems[0].Tag;
		}

		ArticleElement SelectedArticle()
		{
			if (articleList.SelectedItems.Count == 0)
				return null;
			return (ArticleElement)articleList.SelectedItems[0].Tag;
		}

		/// <summary>
		/// フィード一覧を作り直す。選択していたフィードが残っていれば選び直し、記事一覧も読み直す
		/// </summary>
		void RefreshFeeds()
		{
			// Read before Items.Clear, which drops the selection.
			string selected = SelectedFeedTitle();
			ArrayList titles = new ArrayList();
			feed.AddAllRssTitle(ref titles);

			feedList.BeginUpdate();
			feedList.Items.Clear();
			// Image index 0 is the default icon used by the all-feeds item; each feed's icon is
			// appended right before its item, so Images.Count - 1 is that feed's index.
			feedIcons.Images.Clear();
			feedIcons.Images.Add(Properties.Resources.feed);
			ListViewItem select = feedList.Items.Add("すべてのフィード", 0);
			foreach (string title in titles)
			{
				string htmlLink = "";
				feed.SearchHtmlLink(title, ref htmlLink);
				feedIcons.Images.Add(LoadFavicon(Feed.GetFaviconName(htmlLink)));
				ListViewItem item = feedList.Items.Add(title, feedIcons.Images.Count - 1);
				item.Tag = title;
				if (title == selected)
					select = item;
			}
			feedList.EndUpdate();
			// Selecting fires feedList_SelectedIndexChanged, which reloads the articles; if the
			// previous feed is gone (for example after deletion), the all-feeds item is chosen.
			select.Selected = true;
		}

		/// <summary>
		/// Faviconを読む。無い・空・画像でない時はResources.feed
		/// </summary>
		static Image LoadFavicon(string fileName)
		{
			try
			{
				// Read through a stream: under Mono, Image.FromFile does not follow MONO_IOMAP.
				using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
				{
					// An empty file skips straight to the default icon.
					if (fs.Length > 0)
					{
						// The image is copied into a new 16x16 Bitmap because an image from
						// Image.FromStream needs its stream open, and both are disposed here.
						using (Image icon = Image.FromStream(fs))
							return new Bitmap(icon, 16, 16);
					}
				}
			}
			catch
			{
			}
			// Reached for a missing, empty or unreadable file, since the catch swallows every
			// exception.
			return Properties.Resources.feed;
		}

		/// <summary>
		/// 記事一覧と頻出単語を読み直す
		/// </summary>
		void RefreshArticles()
		{
			string title = SelectedFeedTitle();
			// A null title means all feeds, or no selection at all.
			if (title == null)
				feed.FetchArticlesFromDB(displayPastMenuItem.Checked, sortNewerMenuItem.Checked, searchBox.Text);
			else
				feed.FetchArticlesFromDB(displayPastMenuItem.Checked, sortNewerMenuItem.Checked, searchBox.Text, title);

			WordBank words = new WordBank();
			articleList.BeginUpdate();
			articleList.Items.Clear();
			foreach (ArticleElement ae in feed.theArticles)
			{
				// Column order matches the designer's title, feed, date and state columns; the
				// state text at index 3 is updated in articleList_SelectedIndexChanged.
				ListViewItem item = new ListViewItem(new string[] { ae.title, ae.mtitle, ae.date.ToString("yyyy/MM/dd HH:mm"), StateText(ae.unreadMode) });
				item.Tag = ae;
				articleList.Items.Add(item);
				words.AddText(ae.title);
			}
			articleList.EndUpdate();

			words.CleanUp(30);
			wordList.Items.Clear();
			for (int i = 0; i < words.GetWordsCount(); i++)
				wordList.Items.Add(words.GetWord(i));
		}

		static string StateText(ArticleElement.UnreadMode mode)
		{
			switch (mode)
			{
				case ArticleElement.UnreadMode.Midoku:
					return "未読";
				case ArticleElement.UnreadMode.Star:
					return "スター";
				default:
					return "既読";
			}
		}

		private void feedList_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Ignores the zero-selection event raised while RefreshFeeds clears the list.
			if (feedList.SelectedItems.Count == 1)
				RefreshArticles();
		}

		private void optionMenuItem_Click(object sender, EventArgs e)
		{
			RefreshArticles();
		}

		private void searchBox_TextChanged(object sender, EventArgs e)
		{
			RefreshArticles();
		}

		private void wordList_Click(object sender, EventArgs e)
		{
			// Setting the text fires searchBox_TextChanged, so clicking a word filters the
			// articles by it.
			if (wordList.SelectedItem != null)
				searchBox.Text = (string)wordList.SelectedItem;
		}

		private void articleList_SelectedIndexChanged(object sender, EventArgs e)
		{
			ArticleElement ae = SelectedArticle();
			if (ae == null)
				return;
			webBrowser.DocumentText = ae.description;
			// Only unread articles become read on viewing, so starred ones keep their state; the
			// database, the element and the cell are updated in place without a refetch, so the
			// list and its selection stay as they are.
			if (ae.unreadMode == ArticleElement.UnreadMode.Midoku)
			{
				feed.SetUnreadFlag(ae.link, ArticleElement.UnreadMode.Kidoku);
				ae.unreadMode = ArticleElement.UnreadMode.Kidoku;
				articleList.SelectedItems[0].SubItems[3].Text = StateText(ae.unreadMode);
			}
		}

		private void articleList_DoubleClick(object sender, EventArgs e)
		{
			ArticleElement ae = SelectedArticle();
			if (ae != null)
				Process.Start(ae.link);
		}

		void SetSelectedArticle(ArticleElement.UnreadMode mode)
		{
			ArticleElement ae = SelectedArticle();
			if (ae == null)
				return;
			feed.SetUnreadFlag(ae.link, mode);
			// Unlike viewing, this rebuilds the whole list, so the selection is lost.
			RefreshArticles();
		}

		private void starMenuItem_Click(object sender, EventArgs e)
		{
			SetSelectedArticle(ArticleElement.UnreadMode.Star);
		}

		private void midokuMenuItem_Click(object sender, EventArgs e)
		{
			SetSelectedArticle(ArticleElement.UnreadMode.Midoku);
		}

		private void readAllMenuItem_Click(object sender, EventArgs e)
		{
			feed.MakeReadAllArticles(ArticleElement.UnreadMode.Kidoku);
			RefreshArticles();
		}

		private void readListedMenuItem_Click(object sender, EventArgs e)
		{
			// The fast updates are bracketed by SetUnreadFlagFastBegin and SetUnreadFlagFastEnd;
			// keep that pairing.
			feed.SetUnreadFlagFastBegin();
			foreach (ArticleElement ae in feed.theArticles)
			{
				// Starred articles keep their state, as in MakeReadAllArticles.
				if (ae.unreadMode == ArticleElement.UnreadMode.Midoku)
					feed.SetUnreadFlagFast(ae.link, ArticleElement.UnreadMode.Kidoku);
			}
			feed.SetUnreadFlagFastEnd();
			RefreshArticles();
		}

		private void crawlMenuItem_Click(object sender, EventArgs e)
		{
			// RunWorkerAsync throws if the worker is already running.
			if (crawlWorker.IsBusy)
				return;
			crawlProgressBar.Value = 0;
			crawlWorker.RunWorkerAsync();
		}

		private void cancelCrawlMenuItem_Click(object sender, EventArgs e)
		{
			crawlWorker.CancelAsync();
		}

		private void crawlWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			feed.Crawl(sender, e);
		}

		private void crawlWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// The bar keeps its default 0 to 100 range, so Crawl must report percentages within
			// it.
			crawlProgressBar.Value = e.ProgressPercentage;
		}

		private void crawlWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Completion with an error still shows 100; only cancellation resets the bar.
			crawlProgressBar.Value = e.Cancelled ? 0 : 100;
			RefreshFeeds();
			if (e.Error != null)
				MessageBox.Show(e.Error.Message, "巡回エラー");
			else if (feed.logText.Length > 0)
				MessageBox.Show(feed.logText.ToString(), "巡回エラー");
		}

		private void openSiteMenuItem_Click(object sender, EventArgs e)
		{
			string htmlLink = "";
			if (feed.SearchHtmlLink(SelectedFeedTitle(), ref htmlLink))
				Process.Start(htmlLink);
		}

		private void importMenuItem_Click(object sender, EventArgs e)
		{
			if (openOpmlDialog.ShowDialog(this) != DialogResult.OK)
				return;
			try
			{
				// Only XmlException is caught here; RefreshFeeds runs after success or that
				// failure.
				feed.DoImportOPML(openOpmlDialog.FileName);
			}
			catch (System.Xml.XmlException ex)
			{
				MessageBox.Show(ex.Message, "OPMLのインポート");
			}
			RefreshFeeds();
		}

		private void exportMenuItem_Click(object sender, EventArgs e)
		{
			if (saveOpmlDialog.ShowDialog(this) == DialogResult.OK)
				feed.SaveOPMLFile(saveOpmlDialog.FileName);
		}

		private void addFeedMenuItem_Click(object sender, EventArgs e)
		{
			AddFeedForm dlg = new AddFeedForm(feed);
			// OK is set only when AddFeed returned true, so the list is rebuilt only after an
			// actual addition.
			if (dlg.ShowDialog(this) == DialogResult.OK)
				RefreshFeeds();
			// A form shown with ShowDialog is not disposed on close, so it is disposed here.
			dlg.Dispose();
		}

		private void deleteFeedMenuItem_Click(object sender, EventArgs e)
		{
			string title = SelectedFeedTitle();
			// With all feeds selected, nothing is deleted and no question is asked.
			if (title == null || MessageBox.Show("フィードを削除しますか？\n" + title, "フィードの削除", MessageBoxButtons.YesNo) != DialogResult.Yes)
				return;
			feed.DeleteFeed(title);
			RefreshFeeds();
		}

		private void deleteAllFeedsMenuItem_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("すべてのフィードを削除しますか？", "フィードの削除", MessageBoxButtons.YesNo) != DialogResult.Yes)
				return;
			feed.DeleteFeedAll();
			RefreshFeeds();
		}

		private void refetchFaviconMenuItem_Click(object sender, EventArgs e)
		{
			string htmlLink = "";
			if (!feed.SearchHtmlLink(SelectedFeedTitle(), ref htmlLink))
				return;
			Feed.GetFavicon(htmlLink, true);
			// RefreshFeeds reloads every favicon from disk, so the refetched icon appears.
			RefreshFeeds();
		}

		private void deleteDBMenuItem_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("記事データベースを削除しますか？", "記事データベースの削除", MessageBoxButtons.YesNo) != DialogResult.Yes)
				return;
			// Same create-then-index order as MainForm_Load, and it completes before
			// RefreshArticles reads the new database.
			RssElement.DeleteDB();
			RssElement.CreateDB();
			RssElement.CreateIndex();
			RefreshArticles();
		}

		private void exitMenuItem_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
