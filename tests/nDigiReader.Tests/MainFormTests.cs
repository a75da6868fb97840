/*
 * Drives the main window end to end against a local FeedServer. An OPML file in the working
 * directory supplies the subscription, the crawl menu fills the article list, and selecting an
 * article marks it read. Closing the form writes the OPML file again.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace nDigiReader.Tests
{
	/// <summary>
	/// Drives the main window as a user does; it needs a display (xvfb-run gives one).
	/// </summary>
	public class MainFormTests
	{
		// Mono's ToolStripItemCollection.Find does not look into drop-downs.
		static ToolStripItem MenuItem(MenuStrip menu, string name)
		{
			// Only one level below each top menu is searched, which is where these items sit; an
			// unknown name gives null.
			foreach (ToolStripMenuItem top in menu.Items)
			{
				if (top.DropDownItems.ContainsKey(name))
					return top.DropDownItems[name];
			}
			return null;
		}

		[Fact]
		public void WindowLoadsSubscriptionsCrawlsListsAndMarksTheReadArticle()
		{
			using (FeedServer server = new FeedServer())
			{
				// Deleting the database first keeps articles from earlier runs out of the list.
				RssElement.DeleteDB();
				string url = server.AddRss2("/feed", "Mono Debian", "Mono WinForms");
				File.Copy(FeedTests.Opml("Site", url), "nDigiReader.opml", true);

				MainForm form = new MainForm();
				form.Show();
				ListView feeds = (ListView)form.Controls.Find("feedList", true)[0];
				ListView articles = (ListView)form.Controls.Find("articleList", true)[0];
				ListBox words = (ListBox)form.Controls.Find("wordList", true)[0];
				MenuStrip menu = (MenuStrip)form.Controls.Find("menuStrip1", true)[0];
				Assert.Equal("Site", feeds.Items[1].Text);

				MenuItem(menu, "crawlMenuItem").PerformClick();
				Stopwatch wait = Stopwatch.StartNew();
				// The crawl runs in the background, so messages are pumped until both rows appear
				// or 30 seconds pass.
				while (articles.Items.Count < 2 && wait.ElapsedMilliseconds < 30000)
					Application.DoEvents();
				Assert.Equal("Mono Debian", articles.Items[0].Text);
				Assert.Equal("未読", articles.Items[0].SubItems[3].Text);
				// The word shared by both titles heads the word list.
				Assert.Equal("Mono", words.Items[0]);

				articles.Items[0].Selected = true;
				Assert.Equal("既読", articles.Items[0].SubItems[3].Text);
				MenuItem(menu, "displayPastMenuItem").PerformClick();
				Assert.Equal("Mono Debian", articles.Items[0].Text);
				Assert.Equal("既読", articles.Items[0].SubItems[3].Text);

				// Deleting the file first shows that closing the form writes it anew.
				File.Delete("nDigiReader.opml");
				form.Close();
				Assert.Contains("xmlUrl=\"" + url + "\"", File.ReadAllText("nDigiReader.opml"));
			}
		}
	}
}
