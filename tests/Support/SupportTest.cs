using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Evolution.Tests.Library;

namespace Evolution.Tests.Support
{
	/// <summary>
	/// The set-up office, signed in as its Administrator, with the forms a test opens closed when it ends; the forms are
	/// driven as a user drives them (controls filled, buttons clicked, the dialogs that a click opens answered).
	/// </summary>
	public abstract class SupportTest : IDisposable
	{
		protected readonly Office office;
		readonly string config = Path.GetTempFileName();
		readonly List<Form> forms = new List<Form>();
		readonly Timer watch = new Timer { Interval = 100 };
		/// <summary>
		/// The message boxes that the code showed, which the test closed (a message box would wait for a user).
		/// </summary>
		protected readonly List<string> messages = new List<string>();

		protected SupportTest(Office office)
		{
			this.office = office;
			File.Delete(config);
			Program.ConfigFile = config;
			User.Admin = true;
			// As the main window does when it loads.
			PluginManager.PluginManager.LoadPlugins();
			watch.Tick += delegate
			{
				foreach (Form f in Application.OpenForms)
					if (f.GetType().Name.Contains("MessageBox") && f.Visible)
					{
						string text = f.Text;
						// The box draws its message itself: it is the string the box holds.
						foreach (FieldInfo fi in f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
							if (fi.FieldType == typeof(string))
								text += ": " + fi.GetValue(f);
						messages.Add(text);
						f.Close();
						return;
					}
			};
			watch.Start();
		}

		/// <summary>
		/// Keeps a form to be closed when the test ends; the connections it holds are closed when it closes (a closed
		/// dialog disposes itself, and drops the search lists that keep connections of their own).
		/// </summary>
		void Track(Form frm)
		{
			forms.Add(frm);
			frm.Closed += delegate { CloseConnections(frm, new HashSet<object>()); };
		}

		protected T Open<T>(T frm) where T : Form
		{
			Track(frm);
			frm.Show();
			Application.DoEvents();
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
					Track(f);
					return (T)f;
				}
			throw new InvalidOperationException(typeof(T).Name + " is not open");
		}

		/// <summary>
		/// Runs a click that shows a modal dialog of the type given, and answers the dialog (fills it and clicks one of
		/// its buttons).
		/// </summary>
		protected void Answer<T>(Action click, Action<T> answer) where T : Form
		{
			Exception error = null;
			bool answered = false;
			Timer timer = new Timer { Interval = 50 };
			timer.Tick += delegate
			{
				foreach (Form f in Application.OpenForms)
					if (f is T && f.Visible && !forms.Contains(f))
					{
						timer.Stop();
						Track(f);
						answered = true;
						try { answer((T)f); }
						catch (Exception e) { error = e; }
						// A dialog that its answer left open would wait for a user.
						if (f.Visible)
						{
							error = error ?? new InvalidOperationException(typeof(T).Name + " stayed open " + string.Join("; ", messages));
							f.Close();
						}
						return;
					}
			};
			timer.Start();
			try { click(); }
			finally { timer.Stop(); timer.Dispose(); }
			if (error != null) throw new TargetInvocationException(error);
			if (!answered) throw new InvalidOperationException(typeof(T).Name + " was not shown");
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
		/// Types into a control as a user does: the control gets the text and the form sees a key go down.
		/// </summary>
		protected static void Type(Form frm, string control, string text)
		{
			Control c = Get<Control>(frm, control);
			frm.ActiveControl = c;
			c.Text = text;
			Call(frm, "OnKeyDown", new KeyEventArgs(Keys.A));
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

		protected static void Click(Form frm, string button)
		{
			Get<Caltanex.HiButton>(frm, button).RaiseClick();
			// A dialog that the click closed ends its own message loop; pumping the messages here would keep it open.
			if (((Form)frm).Visible)
				Application.DoEvents();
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
			Application.DoEvents();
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
		/// Adds a row to a table of the office, with the columns and values given in pairs, and gives its ID; the row goes
		/// when the test ends, so that it does not show in the other tests that share the office.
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
			restore.Insert(0, () => office.Execute("DELETE FROM " + table + " WHERE ID = @p0", id));
			return id;
		}

		/// <summary>
		/// Closes the connections that a form, its controls and the search lists and grid editors it holds keep open:
		/// disposing them leaves those open, which keeps the office's database in use.
		/// </summary>
		static void CloseConnections(object o, HashSet<object> seen)
		{
			if (o == null || !seen.Add(o))
				return;
			if (o is C1.Win.C1FlexGrid.C1FlexGrid)
				foreach (C1.Win.C1FlexGrid.Column c in ((C1.Win.C1FlexGrid.C1FlexGrid)o).Cols)
					CloseConnections(c.Editor, seen);
			for (Type t = o.GetType(); t != null && t.Namespace != null && !t.Namespace.StartsWith("System"); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly))
				{
					object v = f.GetValue(o);
					if (v is SqlConnection)
						((SqlConnection)v).Close();
					else if (v is Control)
						CloseConnections(v, seen);
				}
		}

		readonly List<Action> restore = new List<Action>();

		/// <summary>
		/// Sets a column of a row that the set-up office shares with the other tests, and puts it back when the test ends.
		/// </summary>
		protected void Set(string table, Guid id, string column, object value)
		{
			object old = Value("SELECT " + column + " FROM " + table + " WHERE ID = @p0", id) ?? DBNull.Value;
			office.Execute("UPDATE " + table + " SET " + column + " = @p1 WHERE ID = @p0", id, value);
			restore.Insert(0, () => office.Execute("UPDATE " + table + " SET " + column + " = @p1 WHERE ID = @p0", id, old));
		}

		public void Dispose()
		{
			watch.Dispose();
			foreach (Form f in forms)
			{
				CloseConnections(f, new HashSet<object>());
				if (!f.IsDisposed)
					f.Dispose();
			}
			foreach (Action a in restore)
				a();
			SqlConnection.ClearAllPools();
			User.Admin = false;
			File.Delete(config);
		}
	}
}
