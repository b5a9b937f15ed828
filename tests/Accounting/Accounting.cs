using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Evolution.Tests.Library;
using Xunit;

namespace Evolution.Tests.Accounting
{
	[CollectionDefinition("Accounting")]
	public class AccountingCollection : ICollectionFixture<Office>
	{
	}

	/// <summary>
	/// Signs the office's Administrator in as the program's start and login do, opens the accounting windows as their
	/// openers do and drives them as a user does; closes them, with their connections, when the test ends.
	/// </summary>
	[Collection("Accounting")]
	public abstract class AccountingTest : IDisposable
	{
		protected readonly Office office;
		static Books books;
		static string booksOf;
		readonly string config = Path.GetTempFileName();
		readonly List<System.Windows.Forms.Form> forms = new List<System.Windows.Forms.Form>();
		readonly List<SqlConnection> connections = new List<SqlConnection>();
		readonly Timer messages = new Timer { Interval = 100 };
		static Exception thrown;

		static AccountingTest()
		{
			// An exception in a window's message handler fails the test that caused it.
			Application.ThreadException += (s, e) => thrown = thrown ?? e.Exception;
		}

		/// <summary>
		/// Lets the windows handle their messages, and rethrows what a handler threw.
		/// </summary>
		protected static void Events()
		{
			Application.DoEvents();
			Exception e = thrown;
			thrown = null;
			if (e != null)
				throw new TargetInvocationException(e);
		}

		protected AccountingTest(Office office)
		{
			this.office = office;
			File.Delete(config);
			Program.ConfigFile = config;
			PluginManager.PluginManager.LoadPlugins();
			User.UserName = "Administrator";
			User.CompanyID = (Guid)SQLUtils.Value("CompanyDivisions", "CompanyID", User.CompanyDivisionID);
			User.EmployeeType = office.AdminType;
			User.Admin = SQLUtils.BoolValue("UserTypes", "IsAdmin", office.AdminType);
			User.SecurityDetails = null;
			// A message box that a job shows where none is expected closes, and fails the test with its text.
			messages.Tick += delegate
			{
				foreach (System.Windows.Forms.Form f in Application.OpenForms)
					if (f.GetType().Name == "MessageBoxForm" && f.Visible)
					{
						FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
						thrown = thrown ?? new InvalidOperationException("Message box: " + (text == null ? f.Text : text.GetValue(f)));
						f.Close();
						return;
					}
			};
			messages.Start();
		}

		/// <summary>
		/// The office's books, set up once for the office's database.
		/// </summary>
		protected Books Books
		{
			get
			{
				if (booksOf != Program.ConnectionString)
				{
					books = new Books(office);
					booksOf = Program.ConnectionString;
				}
				return books;
			}
		}

		/// <summary>
		/// Runs a click that shows a modal dialog of the type given, and fills and closes the dialog with Answer.
		/// </summary>
		protected void Answer<T>(Action click, Action<T> answer) where T : System.Windows.Forms.Form
		{
			Exception error = null;
			Timer timer = new Timer { Interval = 50 };
			timer.Tick += delegate
			{
				foreach (System.Windows.Forms.Form f in Application.OpenForms)
					if (f is T && f.Visible)
					{
						timer.Stop();
						forms.Add(f);
						try { answer((T)f); }
						catch (Exception e) { error = e; f.Close(); }
						return;
					}
			};
			timer.Start();
			try { click(); }
			finally { timer.Stop(); timer.Dispose(); }
			if (error != null) throw new TargetInvocationException(error);
		}

		protected T Open<T>(T frm) where T : System.Windows.Forms.Form
		{
			forms.Add(frm);
			frm.Show();
			Events();
			return frm;
		}

		protected static T Get<T>(object o, string name)
		{
			for (Type t = o.GetType(); t != null; t = t.BaseType)
			{
				FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
				if (f != null)
					return (T)f.GetValue(o);
			}
			throw new MissingFieldException(o.GetType().Name, name);
		}

		protected static object Call(object o, string name, params object[] args)
		{
			for (Type t = o.GetType(); t != null; t = t.BaseType)
			{
				MethodInfo m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
				if (m != null)
					try { return m.Invoke(o, args); }
					catch (TargetInvocationException e) { throw e.InnerException; }
			}
			throw new MissingMethodException(o.GetType().Name, name);
		}

		protected static void Click(object frm, string button)
		{
			Get<Caltanex.HiButton>(frm, button).RaiseClick();
			Events();
		}

		/// <summary>
		/// Edits a cell as the user does: F2 opens the column's editor, the value is entered, the edit is finished.
		/// </summary>
		protected static void Type(C1FlexGrid fg, int row, string col, object value)
		{
			fg.Select(row, fg.Cols[col].Index);
			if (fg.Cols[col].DataType == typeof(bool))
			{
				// A check box cell: the user's F2 ticks or clears it.
				if (!Equals(fg[row, col], value))
					Call(fg, "OnKeyDown", new KeyEventArgs(Keys.F2));
				return;
			}
			Call(fg, "OnKeyDown", new KeyEventArgs(Keys.F2));
			Control editor = fg.Editor;
			Assert.NotNull(editor);
			if (editor is Caltanex.ComboBoxBaseEx)
				((Caltanex.ComboBoxBaseEx)editor).Value = value;
			else if (editor is ComboBox && ((ComboBox)editor).DropDownStyle == ComboBoxStyle.DropDownList)
			{
				// The item is picked by its text: a key's is the one that the column's DataMap shows.
				System.Collections.IDictionary map = fg.Cols[col].DataMap;
				((ComboBox)editor).SelectedIndex = ((ComboBox)editor).FindStringExact(Convert.ToString(map != null && map.Contains(value) ? map[value] : value));
			}
			else
				editor.Text = value.ToString();
			fg.FinishEditing();
		}

		/// <summary>
		/// Clicks the dialog's Save button, as the user does once an edit has shown it; false when the dialog stayed open.
		/// </summary>
		protected bool Save(System.Windows.Forms.Form frm)
		{
			Button save = Get<Button>(frm, "btnSave");
			Assert.True(save.Visible, "Save is not shown");
			Track(frm);
			Click(frm, "btnSave");
			return frm.IsDisposed || !frm.Visible;
		}

		protected static object Value(string sql, params object[] values)
		{
			using (SqlConnection con = SQLUtils.Connection)
			using (SqlCommand cmd = new SqlCommand(sql, con))
			{
				for (int i = 0; i < values.Length; i++)
					cmd.Parameters.AddWithValue("@p" + i, values[i]);
				return cmd.ExecuteScalar();
			}
		}

		/// <summary>
		/// Keeps the connections a window and its drop-down searches (of its controls and grid editors) hold open, to be
		/// closed when the test ends.
		/// </summary>
		void Track(object o)
		{
			if (o == null)
				return;
			for (Type t = o.GetType(); t != null; t = t.BaseType)
			{
				FieldInfo c = t.GetField("con", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
				if (c != null && c.GetValue(o) is SqlConnection && !connections.Contains((SqlConnection)c.GetValue(o)))
					connections.Add((SqlConnection)c.GetValue(o));
			}
			if (o is Caltanex.SearchCombo)
				Track(((Caltanex.SearchCombo)o).DropDownControl);
			if (o is C1FlexGrid)
				foreach (Column col in ((C1FlexGrid)o).Cols)
					Track(col.Editor);
			if (o is Control)
				foreach (Control child in ((Control)o).Controls)
					Track(child);
		}

		public void Dispose()
		{
			messages.Dispose();
			foreach (System.Windows.Forms.Form f in forms)
			{
				Track(f);
				if (!f.IsDisposed)
					f.Dispose();
			}
			foreach (SqlConnection c in connections)
				c.Close();
			SqlConnection.ClearAllPools();
			User.Admin = false;
			File.Delete(config);
		}
	}
}
