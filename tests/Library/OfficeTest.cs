using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Evolution.Tests.Library
{
	/// <summary>
	/// A test on the set-up office, signed in as its Administrator as frmLogin leaves it, that drives the program's forms as
	/// a user does: typing into controls, clicking buttons, and answering the dialogs and message boxes that a click shows.
	/// When it ends, the forms it opened are closed with the connections they keep, and the office is put back as it was
	/// loaded, so that the next test sees none of its rows.
	/// </summary>
	public abstract class OfficeTest : IDisposable
	{
		protected readonly Office office;
		/// <summary>
		/// The program's settings file, of the test's own.
		/// </summary>
		protected readonly string config = Path.GetTempFileName();
		readonly string configFile = Program.ConfigFile;
		/// <summary>
		/// The texts of the message boxes that the code showed, which were answered (a message box would wait for a user).
		/// </summary>
		protected readonly List<string> messages = new List<string>();
		readonly List<Form> forms = new List<Form>();
		readonly HashSet<Form> answered = new HashSet<Form>();
		readonly Timer watch = new Timer { Interval = 50 };
		readonly List<Type> answering = new List<Type>();
		bool yes;
		static Exception thrown;

		protected OfficeTest(Office office)
		{
			this.office = office;
			Program.ConnectionString = office.ConnectionString;
			office.SignIn(Office.Administrator);
			File.Delete(config);
			Program.ConfigFile = config;
			// As the main window does when it loads.
			PluginManager.PluginManager.LoadPlugins();
			thrown = null;
			Application.ThreadException += Caught;
			watch.Tick += Watch;
			watch.Start();
		}

		// An exception in a window's message handler fails the test that caused it, instead of closing every window.
		static void Caught(object sender, System.Threading.ThreadExceptionEventArgs e)
		{
			thrown = thrown ?? e.Exception;
		}

		/// <summary>
		/// Answers each message box: closes it, or within Messages clicks its Yes or OK. A modal dialog that the test did
		/// not ask for, and that is not closing already, fails it, and is closed.
		/// </summary>
		void Watch(object sender, EventArgs e)
		{
			foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
			{
				FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
				if (!f.Visible || answered.Contains(f))
					continue;
				if (text != null)
				{
					answered.Add(f);
					messages.Add((string)text.GetValue(f));
					Button button = f.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Yes" || b.Text == "OK");
					if (yes && button != null)
						button.PerformClick();
					else
						f.Close();
				}
				else if (f.Modal && f.DialogResult == DialogResult.None && !answering.Any(t => t.IsInstanceOfType(f)))
				{
					thrown = thrown ?? new InvalidOperationException("Dialog: " + f.Text);
					f.Close();
				}
			}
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

		/// <summary>
		/// Shows a form and keeps it to be closed when the test ends.
		/// </summary>
		protected T Open<T>(T frm) where T : Form
		{
			Keep(frm);
			frm.Show();
			Events();
			return frm;
		}

		/// <summary>
		/// The open form of the type given, as a click left it.
		/// </summary>
		protected T Opened<T>() where T : Form
		{
			foreach (Form f in Application.OpenForms)
				if (f is T && !forms.Contains(f))
				{
					Keep(f);
					return (T)f;
				}
			throw new InvalidOperationException(typeof(T).Name + " is not open");
		}

		/// <summary>
		/// Runs a click that shows a modal dialog of the type given, and answers the dialog (fills it and clicks one of its
		/// buttons) from the dialog's own message loop; a dialog that the answer's click shows is answered inside it.
		/// </summary>
		protected void Answer<T>(Action click, Action<T> answer) where T : Form
		{
			Exception error = null;
			bool shown = false;
			Timer timer = new Timer { Interval = 50 };
			timer.Tick += delegate
			{
				foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
					if (f is T && f.Visible && !forms.Contains(f))
					{
						timer.Stop();
						Keep(f);
						shown = true;
						try { answer((T)f); }
						catch (Exception e) { error = e; }
						// A dialog that its answer left open would wait for a user.
						if (f.Visible && f.DialogResult == DialogResult.None)
						{
							error = error ?? new InvalidOperationException(typeof(T).Name + " stayed open " + string.Join("; ", messages));
							f.Close();
						}
						return;
					}
			};
			answering.Add(typeof(T));
			timer.Start();
			try { click(); }
			finally { answering.Remove(typeof(T)); timer.Stop(); timer.Dispose(); }
			if (error != null) throw new TargetInvocationException(error);
			if (!shown) throw new InvalidOperationException(typeof(T).Name + " was not shown");
		}

		/// <summary>
		/// Runs a click, answering each message box it shows with Yes or OK; gives the boxes' texts.
		/// </summary>
		protected List<string> Messages(Action click)
		{
			int from = messages.Count;
			yes = true;
			try { click(); }
			finally { yes = false; }
			return messages.GetRange(from, messages.Count - from);
		}

		protected static T Get<T>(object o, string name)
		{
			for (Type t = o.GetType(); t != null; t = t.BaseType)
			{
				FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
				if (f != null) return (T)f.GetValue(o);
			}
			throw new MissingFieldException(o.GetType().Name, name);
		}

		/// <summary>
		/// Calls a form's handler or method with the arguments given; a ref argument comes back in the array.
		/// </summary>
		protected static object Call(object o, string name, params object[] args)
		{
			for (Type t = o.GetType(); t != null; t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters().Length == args.Length)
						try { return m.Invoke(o, args); }
						catch (TargetInvocationException e) { throw e.InnerException; }
			throw new MissingMethodException(o.GetType().Name, name);
		}

		/// <summary>
		/// Types into a control as a user does: the control gets the text and the form sees a key go down, which marks the
		/// record changed.
		/// </summary>
		protected static void Type(Form frm, string control, string text)
		{
			Control c = Get<Control>(frm, control);
			frm.ActiveControl = c;
			c.Text = text;
			Call(frm, "OnKeyDown", new KeyEventArgs(Keys.A));
			Call(c, "OnValidated", EventArgs.Empty);
		}

		/// <summary>
		/// Picks a value in a combo as a user does: the value is chosen and the list closes.
		/// </summary>
		protected static void Pick(Form frm, string combo, object value)
		{
			Caltanex.ComboBoxBaseEx c = Get<Caltanex.ComboBoxBaseEx>(frm, combo);
			c.Value = value;
			Call(c, "OnCloseUp");
		}

		protected static void Click(Control owner, string button)
		{
			Get<Caltanex.HiButton>(owner, button).RaiseClick();
			// A dialog that the click closed ends its own message loop; letting the messages run here would keep it open.
			if (owner.Visible)
				Events();
		}

		/// <summary>
		/// Clicks a toolbar or menu item.
		/// </summary>
		protected static void Item(object frm, string item)
		{
			Get<DevComponents.DotNetBar.BaseItem>(frm, item).RaiseClick();
			Events();
		}

		/// <summary>
		/// Checks the item of a checked list whose key is given.
		/// </summary>
		protected static void Check(object frm, string list, object key)
		{
			CheckedListBox clb = Get<CheckedListBox>(frm, list);
			for (int i = 0; i < clb.Items.Count; i++)
				if (key.Equals(((Caltanex.ComboItem)clb.Items[i]).Key))
					clb.SetItemChecked(i, true);
		}

		/// <summary>
		/// Edits a grid's cell as a user does: F2 opens its editor, the value goes in and the edit ends.
		/// </summary>
		protected static void Edit(C1.Win.C1FlexGrid.C1FlexGrid fg, int row, string col, object value)
		{
			fg.Select(row, fg.Cols[col].Index);
			Call(fg, "OnKeyDown", new KeyEventArgs(Keys.F2));
			if (fg.Editor is Caltanex.ComboBoxBaseEx)
				((Caltanex.ComboBoxBaseEx)fg.Editor).Value = value;
			else
				fg.Editor.Text = Convert.ToString(value);
			fg.FinishEditing();
		}

		protected static void Tab(object frm, string panel)
		{
			Get<Caltanex.XPTabControl>(frm, "tabs").SelectedTab = Get<Caltanex.Panel>(frm, panel);
			Events();
		}

		protected object Value(string sql, params object[] values)
		{
			return office.Value(sql, values);
		}

		protected DataTable Sql(string sql, params object[] values)
		{
			return office.Table(sql, values);
		}

		/// <summary>
		/// Adds a row to a table of the office, with the columns and values given in pairs, and gives its ID.
		/// </summary>
		protected Guid Add(string table, params object[] fields)
		{
			Guid id = Guid.NewGuid();
			string columns = "ID, ModifiedByID", values = "@p0, @p1";
			object[] args = new object[fields.Length / 2 + 2];
			args[0] = id;
			args[1] = User.UserID;
			for (int i = 0; i < fields.Length; i += 2)
			{
				columns += ", " + fields[i];
				values += ", @p" + (i / 2 + 2);
				args[i / 2 + 2] = fields[i + 1];
			}
			office.Execute("INSERT INTO " + table + " (" + columns + ") VALUES (" + values + ")", args);
			return id;
		}

		protected void Set(string table, Guid id, string column, object value)
		{
			office.Execute("UPDATE " + table + " SET " + column + " = @p1 WHERE ID = @p0", id, value);
		}

		/// <summary>
		/// Keeps a form to be closed when the test ends; the connections it holds are closed when it closes (a closed
		/// dialog disposes itself, and drops the search lists that keep connections of their own).
		/// </summary>
		protected T Keep<T>(T frm) where T : Form
		{
			forms.Add(frm);
			frm.Closed += delegate { CloseConnections(frm, new HashSet<object>()); };
			return frm;
		}

		/// <summary>
		/// Closes the connections that a form, its controls, and the search lists, grid editors and reports it holds keep
		/// open: disposing them leaves those open, which keeps the office's database in use.
		/// </summary>
		static void CloseConnections(object o, HashSet<object> seen)
		{
			if (o == null || o.GetType().Namespace == null || o.GetType().Namespace.StartsWith("System") || !seen.Add(o))
				return;
			if (o is C1.Win.C1FlexGrid.C1FlexGrid)
				foreach (C1.Win.C1FlexGrid.Column c in ((C1.Win.C1FlexGrid.C1FlexGrid)o).Cols)
					CloseConnections(c.Editor, seen);
			if (o is Form)
				foreach (Form child in ((Form)o).MdiChildren)
					CloseConnections(child, seen);
			for (Type t = o.GetType(); t != null && t.Namespace != null && !t.Namespace.StartsWith("System"); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly))
				{
					object v = f.GetValue(o);
					if (v is SqlConnection)
						((SqlConnection)v).Close();
					else if (v != null && !v.GetType().IsValueType)
						CloseConnections(v, seen);
				}
		}

		public virtual void Dispose()
		{
			watch.Dispose();
			Application.ThreadException -= Caught;
			// The forms that the test opened, and those that its clicks left open.
			foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
				if (!forms.Contains(f))
					forms.Add(f);
			HashSet<object> seen = new HashSet<object>();
			foreach (Form f in forms)
			{
				CloseConnections(f, seen);
				if (!f.IsDisposed)
					f.Dispose();
			}
			forms.Clear();
			File.Delete(config);
			Program.ConfigFile = configFile;
			office.Reset();
			Exception e = thrown;
			thrown = null;
			if (e != null)
				throw new TargetInvocationException(e);
		}
	}
}
