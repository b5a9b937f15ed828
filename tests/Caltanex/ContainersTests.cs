/*
 * Puts Caltanex's container controls on a shown form and drives them through their public members.
 * Wizard is tested for pages and buttons, XPTabControl for selection, removal and validation, and
 * HTMLEditor for loading, rewriting, navigation and edit mode. Page builds the panels, and
 * ControlsTests.Show hosts each control, with its form disposed at the end of each using block.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Caltanex;
using Xunit;

namespace Evolution.Tests.Controls
{
	/// <summary>
	/// Wizard, XPTabControl and HTMLEditor as forms lay them out and drive them.
	/// </summary>
	public class ContainersTests
	{
		/// <summary>
		/// Name and Text both take the given string, so a page can be found by it.
		/// </summary>
		private static global::Caltanex.Panel Page(string name)
		{
			global::Caltanex.Panel p = new global::Caltanex.Panel();
			p.Name = name;
			p.Text = name;
			return p;
		}

		[Fact]
		public void Wizard_ShowsOnePageAndRaisesItsButtons()
		{
			Wizard wizard = new Wizard();
			wizard.Size = new System.Drawing.Size(497, 346);
			wizard.Pages.AddRange(new global::Caltanex.Panel[] { Page("pnlStart"), Page("pnlEnd") });
			int next = 0, changes = 0;
			wizard.NextClick += delegate { next++; };
			wizard.SelectedIndexChanged += new PageChange(delegate { changes++; });
			using (ControlsTests.Show(wizard))
			{
				Assert.True(wizard.Pages["pnlStart"].Visible);
				// In a wizard 346 pixels high, each page is laid out 304 high.
				Assert.Equal(304, wizard.Pages[0].Height);
				// Single fails unless exactly one HiButton reads Next.
				Button btnNext = wizard.Controls.OfType<HiButton>().Single(b => b.Text == "Next");
				btnNext.PerformClick();
				Assert.Equal(1, next);
				// Next only raised NextClick; the page changes here, which is the single
				// SelectedIndexChanged counted.
				wizard.SelectedPage = wizard.Pages["pnlEnd"];
				Assert.Equal(1, wizard.SelectedPageIndex);
				Assert.False(wizard.Pages["pnlStart"].Visible);
				Assert.True(wizard.Pages["pnlEnd"].Visible);
				Assert.Equal(1, changes);
			}
		}

		[Fact]
		public void XPTabControl_SwitchesPagesAndKeepsOneShownWhenTheSelectedIsRemoved()
		{
			XPTabControl tabs = new XPTabControl();
			tabs.Size = new System.Drawing.Size(300, 200);
			global::Caltanex.Panel general = Page("General"), notes = Page("Notes"), extra = Page("Extra");
			tabs.TabPages.AddRange(new global::Caltanex.Panel[] { general, notes, extra });
			using (ControlsTests.Show(tabs))
			{
				Assert.Same(general, tabs.SelectedTab);
				Assert.True(general.Visible && !notes.Visible);
				// The selected page sits below the control's top edge, not at 0.
				Assert.True(general.Top > 0);
				tabs.SelectedIndex = 1;
				Assert.True(notes.Visible && !general.Visible);
				// Removing the shown tab at index 1 passes the selection to extra, which moves
				// into that index, and keeps extra visible.
				tabs.TabPages.Remove(notes);
				Assert.Same(extra, tabs.SelectedTab);
				Assert.True(extra.Visible);
				Assert.Equal(2, tabs.TabPages.Count);
			}
		}

		[Fact]
		public void XPTabControl_APageWithAnErrorCannotBeLeft()
		{
			XPTabControl tabs = new XPTabControl();
			global::Caltanex.Panel general = Page("General"), notes = Page("Notes");
			TextBoxEx email = new TextBoxEx();
			email.ValidationType = ValidationTypes.Email;
			general.Controls.Add(email);
			tabs.TabPages.AddRange(new global::Caltanex.Panel[] { general, notes });
			using (ControlsTests.Show(tabs))
			{
				email.Focus();
				// SelectedText enters text as typing would; "jane@" is an incomplete address, so
				// the switch is refused and index 0 stays selected.
				email.SelectedText = "jane@";
				tabs.SelectedIndex = 1;
				Assert.True(email.HasErrors);
				Assert.Equal(0, tabs.SelectedIndex);
				email.SelectedText = "example.com";
				tabs.SelectedIndex = 1;
				Assert.Equal(1, tabs.SelectedIndex);
			}
		}

		[Fact]
		public void HTMLEditor_LoadsADocumentThatItsPageCanRewriteAndNavigate()
		{
			HTMLEditor html = new HTMLEditor();
			string target = null;
			// Once loading completes, each DATE element is replaced by a link whose ID is that
			// element's Format attribute.
			html.ReadyStateChanged += delegate(object s, ReadyStateEventArgs e)
			{
				if (e.ReadyState != ReadyStates.Complete) return;
				global::Caltanex.DOM.ElementCollection all = html.Document.Body.All;
				for (int i = 0; i < all.Count; i++)
					if (all[i].TagName == "DATE")
						all[i].TagHTML = "<a href=\"task://Localhost/Page.aspx?ID=" + all[i].GetAttribute("Format") + "\">Today</a>";
			};
			// Every navigation is cancelled and its target recorded, so clicking the link stays on
			// the page.
			html.BeforeNavigate += delegate(object s, BeforeNavigateEventArgs e) { target = (string)e.Target; e.Cancel = true; };
			using (ControlsTests.Show(html))
			{
				html.HTML = "<HTML><BODY>Hello <DATE Format=\"7\"></DATE></BODY></HTML>";
				Assert.Equal(ReadyStates.Complete, html.ReadyState);
				Assert.Contains("Page.aspx?ID=7\">Today</a>", html.Body);
				// Text holds only the visible words: "Hello " plus the link's "Today".
				Assert.Equal("Hello Today", html.Text);
				html.Document.Links[0].Click();
				Assert.Equal("task://Localhost/Page.aspx?ID=7", target);
			}
		}

		[Fact]
		public void HTMLEditor_TypingInEditModeBecomesTheBody()
		{
			HTMLEditor html = new HTMLEditor();
			int changes = 0;
			html.UserChanged += delegate { changes++; };
			using (ControlsTests.Show(html))
			{
				html.EditMode = true;
				html.Body = "<b>old</b>";
				TextBox view = html.Controls.OfType<TextBox>().Single();
				// Text typed in edit mode is escaped into the body, so < and > become &lt; and
				// &gt;.
				view.Text = "Dear <Jo>";
				Assert.Equal("Dear &lt;Jo&gt;", html.Body);
				Assert.True(changes > 0);
				html.SelectedHTML = "<i>sig</i>";
				Assert.Contains("<i>sig</i>", html.Body);
			}
		}
	}
}
