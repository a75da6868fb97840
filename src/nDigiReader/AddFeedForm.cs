using System;
using System.Windows.Forms;

namespace nDigiReader
{
	public partial class AddFeedForm : Form
	{
		Feed feed;

		internal AddFeedForm(Feed feed)
		{
			InitializeComponent();
			this.feed = feed;
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			// AddFeed says itself when the feed is there already; the dialog then stays open.
			if (feed.AddFeed(xmlUrlBox.Text, htmlUrlBox.Text, titleBox.Text))
				DialogResult = DialogResult.OK;
		}

		private void testButton_Click(object sender, EventArgs e)
		{
			RssElement re = new RssElement();
			re.xmlurl = xmlUrlBox.Text;
			string errorText;
			try
			{
				if (re.GetArt(out errorText))
					re.Test_article();
				else
					MessageBox.Show(errorText, "テスト");
			}
			catch (Exception ex)
			{
				// A text that is no http address fails before GetArt's own error handling.
				MessageBox.Show(ex.Message, "テスト");
			}
			re.ClearArticles();
		}
	}
}
