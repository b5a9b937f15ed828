/*
 * Each Caltanex entry control is put on a real shown form and driven through its own key,
 * validation and drop-down handlers, which are reached by reflection through Call. Show creates
 * the form and its handles; disposing the returned form at the end of each using block also
 * disposes the controls on it. Drop-downs are found among Application.OpenForms after
 * ShowDropDown, and their internal handlers are called directly with the event arguments a click
 * would produce. Tests that change the thread culture or the keyboard state put it back in a
 * finally block, so later tests run unchanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Caltanex;
using Xunit;

namespace Evolution.Tests.Controls
{
	/// <summary>
	/// The entry, validation and picker controls, used on a shown form as a user would.
	/// </summary>
	public class ControlsTests
	{
		/// <summary>
		/// Shows the form so the controls get window handles before the test uses them.
		/// </summary>
		internal static Form Show(params Control[] controls)
		{
			Form f = new Form();
			f.Controls.AddRange(controls);
			f.Show();
			return f;
		}

		/// <summary>
		/// Looks for the method from the target's runtime type up through its base types.
		/// DeclaredOnly with NonPublic lets it find protected base-class methods such as
		/// OnValidating or WndProc. Only the name and the number of arguments are matched; the
		/// first match found is invoked.
		/// </summary>
		internal static void Call(object target, string method, params object[] args)
		{
			MethodInfo mi = null;
			for (Type t = target.GetType(); mi == null && t != null; t = t.BaseType)
				mi = t.GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly)
					.FirstOrDefault(m => m.Name == method && m.GetParameters().Length == args.Length);
			mi.Invoke(target, args);
		}

		/// <summary>
		/// Returns the arguments after the control's own validation has run, so the caller can read
		/// whether Cancel was set.
		/// </summary>
		private static CancelEventArgs Validate(Control c)
		{
			CancelEventArgs e = new CancelEventArgs();
			Call(c, "OnValidating", e);
			return e;
		}

		[Fact]
		public void TextBoxEx_EmailValidationShowsAndClearsTheError()
		{
			TextBoxEx txt = new TextBoxEx();
			txt.ValidationType = ValidationTypes.EmailAddress;
			using (Show(txt))
			{
				txt.Text = "not an address";
				// Assigning an invalid address to Text is expected to leave the box empty.
				Assert.Equal(string.Empty, txt.Text);
				// Entered through SelectedText, the invalid address stays in the box, so
				// validation has something to reject.
				txt.SelectedText = "not an address";
				Assert.True(Validate(txt).Cancel);
				Assert.True(txt.HasErrors);
				// Once a valid address is set, validating again clears the error.
				txt.Text = "jane@example.com";
				Assert.False(Validate(txt).Cancel);
				Assert.False(txt.HasErrors);
			}
		}

		[Fact]
		public void TextBoxEx_PhoneIsLaidOutInTheCheckedFormat()
		{
			TextBoxEx txt = new TextBoxEx();
			txt.ValidationType = ValidationTypes.Phone;
			using (Show(txt))
			{
				txt.Text = "1-555-123-4567";
				// The digits of "1-555-123-4567" are rearranged into "+1 (555) 123-4567", and that
				// text passes validation.
				Assert.Equal("+1 (555) 123-4567", txt.Text);
				Assert.False(Validate(txt).Cancel);
			}
		}

		[Fact]
		public void TextBoxEx_MaskedDeleteAtTheEndAndBackspaceAtTheStartKeepTheText()
		{
			TextBoxEx txt = new TextBoxEx();
			txt.ValidationString = "000-0000";
			txt.ValidationType = ValidationTypes.Mask;
			using (Show(txt))
			{
				txt.Text = "555-1234";
				txt.SelectionStart = txt.Text.Length;
				// Delete with the caret at the end and backspace with the caret at 0 have nothing
				// to remove, so "555-1234" must come through unchanged.
				Call(txt, "ProcessDialogKey", Keys.Delete);
				txt.SelectionStart = 0;
				Call(txt, "OnKeyPress", new KeyPressEventArgs('\b'));
				Assert.Equal("555-1234", txt.Text);
			}
		}

		[Fact]
		public void TextBoxEx_CopyingPartOfAPhoneKeepsTheWholeNumber()
		{
			TextBoxEx txt = new TextBoxEx();
			txt.ValidationType = ValidationTypes.Phone;
			using (Show(txt))
			{
				txt.Text = "1-555-123-4567";
				// The selection covers only part of the formatted number; copying it must not
				// change the text.
				txt.Select(3, 14);
				Call(txt, "ProcessDialogKey", Keys.Control | Keys.C);
				Assert.Equal("+1 (555) 123-4567", txt.Text);
			}
		}

		[Fact]
		public void ComboBoxEx_ValueShowsItsItemAndTypingCompletes()
		{
			ComboBoxEx cbo = new ComboBoxEx();
			cbo.Items.AddRange(new ComboItem[] { new ComboItem(1, "Apples"), new ComboItem(2, "Bananas") });
			using (Show(cbo))
			{
				cbo.Value = 2;
				Assert.Equal("Bananas", cbo.Text);
				Assert.Equal(1, cbo.SelectedIndex);

				// With all the text selected, typing "a" replaces it and completes to the first
				// item that starts with it, "Apples" (value 1).
				cbo.SelectAll();
				Call(cbo, "OnKeyPress", new KeyPressEventArgs('a'));
				Assert.Equal("Apples", cbo.Text);
				Assert.Equal(1, cbo.Value);
				// Backspace clears the completed text, and the value becomes DBNull rather than
				// keeping 1.
				Call(cbo, "OnKeyPress", new KeyPressEventArgs('\b'));
				Assert.Equal(string.Empty, cbo.Text);
				Assert.Equal(DBNull.Value, cbo.Value);
			}
		}

		[Fact]
		public void ComboBoxEx_ItemPickedInTheDropDownBecomesTheValue()
		{
			ComboBoxEx cbo = new ComboBoxEx();
			cbo.Items.Add(Guid.Empty, "None");
			Guid id = Guid.NewGuid();
			cbo.Items.Add(id, "Head Office");
			using (Show(cbo))
			{
				cbo.ShowDropDown();
				Form drop = Application.OpenForms.OfType<global::Caltanex.Forms.frmDropDownList>().Single();
				Assert.True(drop.Visible);
				ListBox lst = (ListBox)drop.Controls[0];
				Assert.Equal(2, lst.Items.Count);
				// Index 1 is "Head Office". Calling the list's click handler commits it to the
				// combo and closes the drop-down.
				lst.SelectedIndex = 1;
				Call(drop, "lst_Click", lst, EventArgs.Empty);
				Assert.Equal(id, cbo.Value);
				Assert.Equal("Head Office", cbo.Text);
				Assert.False(drop.Visible);
			}
		}

		[Fact]
		public void ComboBoxEx_AltDownOpensTheList()
		{
			ComboBoxEx cbo = new ComboBoxEx();
			cbo.Items.Add(1, "Apples");
			TextBox next = new TextBox();
			using (Show(cbo, next))
			{
				cbo.Focus();
				// Alt is held, as the keyboard reports it to the key's message.
				object keyboard = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUIX11").GetField("Keyboard", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
				byte[] held = (byte[])keyboard.GetType().GetField("key_state_table", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(keyboard);
				held[(int)Keys.Menu] = 0x80;
				try
				{
					// As the message loop hands the key on: first to the form's keys, then to the combo.
					Message m = Message.Create(cbo.Handle, 0x104 /* WM_SYSKEYDOWN */, (IntPtr)Keys.Down, IntPtr.Zero);
					// When pre-processing reports the message as handled, it is not passed on to
					// WndProc; otherwise WndProc gets it, as the message loop would.
					if (cbo.PreProcessControlMessage(ref m) != PreProcessControlState.MessageProcessed)
						Call(cbo, "WndProc", m);
				}
				finally { held[(int)Keys.Menu] = 0; }
				Assert.True(cbo.DropDownVisible);
			}
		}

		[Fact]
		public void DateCombo_TypedDateIsKeptWithinItsRange()
		{
			DateCombo dt = new DateCombo();
			using (Show(dt))
			{
				dt.Value = new DateTime(2020, 5, 17);
				Assert.Equal(new DateTime(2020, 5, 17).ToString("d"), dt.Text);
				// The empty handler gives MaximumChanged a subscriber before Maximum is set.
				dt.MaximumChanged += delegate { };
				dt.Maximum = new DateTime(2020, 1, 31);
				// The maximum of 31 Jan 2020 falls before the value of 17 May 2020, so the date is
				// pulled down to 31 Jan 2020.
				Assert.Equal(new DateTime(2020, 1, 31), dt.Date);
				dt.Value = DBNull.Value;
				Assert.True(dt.IsNull);
				Assert.Equal(string.Empty, dt.Text);
			}
		}

		[Fact]
		public void DateCombo_IsMadeUnderASaudiArabianCulture()
		{
			System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
			System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("ar-SA");
			try
			{
				DateCombo dt = new DateCombo();
				// Made under ar-SA, the control's Maximum is still expected to be 31 Dec 9998.
				Assert.Equal(new DateTime(9998, 12, 31), dt.Maximum);
			}
			finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }
		}

		[Fact]
		public void DateCombo_DayPickedInTheCalendarBecomesTheValue()
		{
			DateCombo dt = new DateCombo();
			using (Show(dt))
			{
				dt.ShowDropDown();
				Form drop = Application.OpenForms.OfType<global::Caltanex.Forms.frmDateCombo>().Single();
				MonthCalendar cal = (MonthCalendar)drop.Controls[0];
				// The calendar's selection handler is called with a one-day range (4 Mar 2021), as
				// a click on that day would send.
				Call(drop, "cal_DateSelected", cal, new DateRangeEventArgs(new DateTime(2021, 3, 4), new DateTime(2021, 3, 4)));
				Assert.Equal(new DateTime(2021, 3, 4), dt.Value);
				Assert.False(drop.Visible);
			}
		}

		[Fact]
		public void DateCombo_DropDownShowsTheWholeCalendar()
		{
			DateCombo dt = new DateCombo();
			using (Form f = Show(dt))
			{
				// The combo takes its form's larger font after its drop-down was made; the calendar grows with it.
				f.Font = new Font(f.Font.FontFamily, 10f);
				dt.ShowDropDown();
				Form drop = Application.OpenForms.OfType<global::Caltanex.Forms.frmDateCombo>().Single();
				Assert.Equal(drop.Controls[0].Size, drop.ClientSize);
			}
		}

		[Fact]
		public void TreeCombo_ValueSelectsTheNodeWithThatTag()
		{
			TreeCombo tc = new TreeCombo();
			using (Show(tc))
			{
				TreeNode parent = tc.Nodes.Add("Products");
				parent.Tag = 1;
				parent.Nodes.Add("Widgets").Tag = 2;
				// Setting Value looks through the tree, including child nodes, for the node whose
				// Tag equals 2.
				tc.Value = 2;
				Assert.Equal("Widgets", tc.Text);
				Assert.Equal(2, tc.Value);
				// Validation must not change the value the node gave.
				Call(tc, "OnValidating", new CancelEventArgs());
				Assert.Equal(2, tc.Value);
			}
		}

		[Fact]
		public void ColorCombo_ColourPickedInTheDropDownIsItsValue()
		{
			ColorCombo cbo = new ColorCombo();
			cbo.ValueType = ValueColorTypes.HTML;
			using (Show(cbo))
			{
				cbo.ShowDropDown();
				Form drop = Application.OpenForms.OfType<global::Caltanex.Forms.frmColorDropDown>().Single();
				ListBox colours = drop.Controls[0].Controls.OfType<ListBox>().Single();
				// Picking a colour in the list commits it and closes the drop-down. With ValueType
				// HTML, Red is kept and shown as "Red".
				colours.SelectedItem = Color.Red;
				Assert.False(drop.Visible);
				Assert.Equal("Red", cbo.Value);
				Assert.Equal("Red", cbo.Text);
				// A colour kept as its HTML text is read back as that colour.
				cbo.Value = "#008000";
				Assert.Equal(Color.FromArgb(0, 128, 0).ToArgb(), cbo.Color.ToArgb());
			}
		}

		/// <summary>
		/// A minimal drop-down search form for SearchCombo. Value stores whatever was picked, and
		/// TranslateValue turns a value into the text the combo shows.
		/// </summary>
		private class SearchForm : Form, IDropDownSearch
		{
			public object Picked;
			public event EventHandler ValueChanged;
			public string TranslateValue(object value) { return Validation.Null(value) ? string.Empty : "Item " + value; }
			public void SendKey(char Key) { Text = Key.ToString(); }
			public object Value { get { return Picked; } set { Picked = value; } }
			/// <summary>
			/// Raises ValueChanged with no null check, so a handler must already be attached when
			/// Pick is called.
			/// </summary>
			public void Pick(object v) { Picked = v; ValueChanged(this, EventArgs.Empty); }
		}

		[Fact]
		public void SearchCombo_ValueFromItsSearchFormIsShownTranslated()
		{
			SearchCombo sc = new SearchCombo();
			using (SearchForm search = new SearchForm())
			using (Show(sc))
			{
				// The form is attached as the drop-down first, and only then is a value picked on
				// it.
				sc.DropDownControl = search;
				search.Pick(42);
				Assert.Equal(42, sc.Value);
				// The combo's text comes from the form's TranslateValue: 42 becomes "Item 42".
				Assert.Equal("Item 42", sc.Text);
			}
		}

		[Fact]
		public void NumberEditor_TextIsReadAsANumberWithinItsRange()
		{
			NumberEditor num = new NumberEditor();
			using (Show(num))
			{
				num.Maximum = 100;
				num.Text = "25";
				Call(num, "OnValidating", new CancelEventArgs());
				Assert.Equal(25m, num.Value);
				// 250 is above the maximum of 100, and the text is expected not to take it as
				// typed.
				num.Text = "250";
				Assert.NotEqual("250", num.Text);
			}
		}

		/// <summary>
		/// Clicks the calculator's buttons by reading their non-public fields by name.
		/// </summary>
		private static void Press(Caltanex.Forms.frmCalcCombo calc, params string[] buttons)
		{
			foreach (string name in buttons)
				((HiButton)typeof(Caltanex.Forms.frmCalcCombo).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(calc)).RaiseClick();
		}

		[Fact]
		public void NumberEditor_CalculatorTakesAFractionBelowOne()
		{
			using (Caltanex.Forms.frmCalcCombo calc = new Caltanex.Forms.frmCalcCombo(new NumberEditor()))
			{
				Press(calc, "btn0", "btnDecimal", "btn5");
				Assert.Equal(0.5m, decimal.Parse(calc.Controls["txtResult"].Text));
				// The keys work out as 0.5 + 0.5 + .2 = 1.2. The doubled dot after the second 0.5
				// does not change the result.
				foreach (char key in "+0.5..+.2=")
					Call(calc, "OnKeyPress", new KeyPressEventArgs(key));
				Assert.Equal(1.2m, decimal.Parse(calc.Controls["txtResult"].Text));
				// Clear, then 5, sign change and backspace, then Add; at the end the display shows
				// "0".
				Press(calc, "btnC", "btn5", "btnPlusMinus", "btnBackspace", "btnAdd");
				Assert.Equal("0", calc.Controls["txtResult"].Text);
			}
		}

		[Fact]
		public void NumberEditor_CalculatorSquareRootOfANegativeGivesZero()
		{
			using (Caltanex.Forms.frmCalcCombo calc = new Caltanex.Forms.frmCalcCombo(new NumberEditor()))
			{
				// The square root of -4 shows "0".
				Press(calc, "btn4", "btnPlusMinus", "btnSquareRoot");
				Assert.Equal("0", calc.Controls["txtResult"].Text);
			}
		}

		[Fact]
		public void NumberEditor_CalculatorOperatorPressedTwiceIsAppliedOnce()
		{
			using (Caltanex.Forms.frmCalcCombo calc = new Caltanex.Forms.frmCalcCombo(new NumberEditor()))
			{
				// The second Add is not applied again: 2 + 3 = 5.
				Press(calc, "btn2", "btnAdd", "btnAdd", "btn3", "btnEquals");
				Assert.Equal("5", calc.Controls["txtResult"].Text);
			}
		}

		[Fact]
		public void NumberEditor_CalculatorAddsAnEntryWhoseSignWasChanged()
		{
			using (Caltanex.Forms.frmCalcCombo calc = new Caltanex.Forms.frmCalcCombo(new NumberEditor()))
			{
				// The sign change makes the second entry -3, so 5 + (-3) = 2.
				Press(calc, "btn5", "btnAdd", "btn3", "btnPlusMinus", "btnEquals");
				Assert.Equal("2", calc.Controls["txtResult"].Text);
			}
		}

		[Fact]
		public void NumberEditor_CalculatorStartsANewCalculationAfterEquals()
		{
			using (Caltanex.Forms.frmCalcCombo calc = new Caltanex.Forms.frmCalcCombo(new NumberEditor()))
			{
				// After 5 + 3 = 8, typing 4 and Equals starts over and shows 4, not 8 + 4.
				Press(calc, "btn5", "btnAdd", "btn3", "btnEquals", "btn4", "btnEquals");
				Assert.Equal("4", calc.Controls["txtResult"].Text);
			}
		}

		[Fact]
		public void NumberEditor_CalculatorOpenedOnAnEmptyAmountAdds()
		{
			NumberEditor num = new NumberEditor();
			using (Show(num))
			using (Caltanex.Forms.frmCalcCombo calc = new Caltanex.Forms.frmCalcCombo(num))
			{
				// SetValue loads the empty amount, and + 3 = then gives 3.
				calc.SetValue();
				Press(calc, "btnAdd", "btn3", "btnEquals");
				Assert.Equal(3m, num.Value);
			}
		}

		[Fact]
		public void NumberEditor_CalculatorOpenedOnAnAmountKeepsItOnEquals()
		{
			NumberEditor num = new NumberEditor();
			using (Show(num))
			using (Caltanex.Forms.frmCalcCombo calc = new Caltanex.Forms.frmCalcCombo(num))
			{
				num.Value = 50m;
				// With no operator pressed, Equals keeps the loaded 50.
				calc.SetValue();
				Press(calc, "btnEquals");
				Assert.Equal(50m, num.Value);
			}
		}

		[Fact]
		public void NumberEditor_CalculatorAddsToAnAmountShownInPounds()
		{
			System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
			System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-GB");
			NumberEditor num = new NumberEditor();
			// The "c" format shows the amount as currency under en-GB, so the calculator reads it
			// from currency-formatted text.
			num.FormatString = "c";
			try
			{
				using (Show(num))
				using (Caltanex.Forms.frmCalcCombo calc = new Caltanex.Forms.frmCalcCombo(num))
				{
					num.Value = 2m;
					calc.Show();
					// 2 is loaded when shown, and + 3 = writes 5 back to the editor.
					Press(calc, "btnAdd", "btn3", "btnEquals");
					Assert.Equal(5m, num.Value);
					calc.Hide();
					calc.Show();
					// Shown again, the calculator starts from 5. Typing 4 replaces it, so Equals
					// writes 4.
					Press(calc, "btn4", "btnEquals");
					Assert.Equal(4m, num.Value);
				}
			}
			finally
			{
				System.Threading.Thread.CurrentThread.CurrentCulture = culture;
			}
		}

		[Fact]
		public void ImageGallery_DoubleClickWritesAndOpensNoFileThatCanRunCode()
		{
			// The ".exe" name is made unique per run, so the file check below sees only this
			// test's file.
			string name = Guid.NewGuid().ToString("N") + ".exe";
			System.Data.DataTable dt = new System.Data.DataTable();
			dt.Columns.Add("ID", typeof(int));
			dt.Columns.Add("Thumbnail", typeof(byte[]));
			dt.Columns.Add("Photo", typeof(byte[]));
			dt.Columns.Add("FileName");
			dt.PrimaryKey = new[] { dt.Columns["ID"] };
			// The only row has a photo and an executable file name but no thumbnail.
			dt.Rows.Add(1, DBNull.Value, new byte[] { 1, 2, 3 }, name);
			ImageGallery gallery = new ImageGallery { DataSource = dt, IDColumn = "ID", ThumbColumn = "Thumbnail", PhotoColumn = "Photo", FileNameColumn = "FileName" };
			using (Show(gallery))
			{
				gallery.RefreshGallery();
				Call(gallery.Controls.OfType<PictureBox>().Single(), "OnDoubleClick", EventArgs.Empty);
				// After the double click, no file with that name may exist in the temp folder.
				Assert.False(System.IO.File.Exists(System.IO.Path.Combine(System.IO.Path.GetTempPath(), name)));
			}
		}

		[Fact]
		public void HiButton_RaiseClickRunsTheClickHandlerAndIconSizesTheButton()
		{
			HiButton btn = new HiButton();
			int clicks = 0;
			btn.Click += delegate { clicks++; };
			using (Show(btn))
			{
				btn.RaiseClick();
				Assert.Equal(1, clicks);
				btn.AutoSize = AutoSizeTypes.Height;
				btn.Icon = SystemIcons.Information;
				// With AutoSize set to Height and an icon assigned, the width is expected to be
				// the icon's width plus 4.
				Assert.Equal(SystemIcons.Information.Width + 4, btn.Width);
			}
		}
	}
}
