using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Evolution.Tests.Library;

namespace Evolution.Tests.Staff
{
	/// <summary>
	/// Signs the office's Administrator in as frmLogin does, and drives the forms as a user does: typing, clicking, and
	/// answering the dialog that a click opens. The forms shown are closed, with their connections, when a test ends.
	/// </summary>
	public abstract class StaffTest : IDisposable
	{
		protected readonly Office office;
		readonly string config = Path.GetTempFileName();
		readonly List<Form> forms = new List<Form>();

		// The program reads its templates from Defaults.xml beside it: here beside the test host.
		protected readonly string defaults = Common.Path(Application.ExecutablePath) + "Defaults.xml";
		readonly bool hadDefaults;
		readonly Timer messages = new Timer { Interval = 100 };
		readonly List<string> shown = new List<string>();

		protected StaffTest(Office office)
		{
			// A message box that a test does not expect would wait for a user: it is noted and closed.
			messages.Tick += delegate
			{
				foreach (Form f in Application.OpenForms)
					if (f.Visible && f.GetType().Name == "MessageBoxForm")
					{
						FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
						shown.Add(text == null ? f.Text : (string)text.GetValue(f));
						f.Close();
						return;
					}
			};
			messages.Start();
			this.office = office;
			// The program's settings file: none yet.
			File.Delete(config);
			Program.ConfigFile = config;
			PluginManager.PluginManager.LoadPlugins();
			hadDefaults = File.Exists(defaults);
			File.Copy(Source("005_Evolution/src/Defaults.xml"), defaults, true);
			SignIn(Administrator);
		}

		static Guid Administrator
		{
			get { return (Guid)Value("SELECT ID FROM Users WHERE UserName = 'Administrator'"); }
		}

		/// <summary>
		/// What frmLogin sets for a user who signs in: who it is and the security policy it works under.
		/// </summary>
		protected static void SignIn(Guid UserID)
		{
			User.UserID = UserID;
			User.EmployeeType = (Guid)Value("SELECT UserTypeID FROM Users WHERE ID = @p0", UserID);
			User.Admin = (bool)Value("SELECT isAdmin FROM UserTypes WHERE ID = @p0", User.EmployeeType);
			User.SecurityDetails = null;
		}

		/// <summary>
		/// The messages shown (and closed) since the last call.
		/// </summary>
		protected string[] Shown()
		{
			string[] s = shown.ToArray();
			shown.Clear();
			return s;
		}

		protected static string Source(string file, [CallerFilePath] string test = "")
		{
			return Path.Combine(Path.GetDirectoryName(test), "../..", file);
		}

		protected T Open<T>(T frm) where T : Form
		{
			forms.Add(frm);
			frm.Show();
			Application.DoEvents();
			return frm;
		}

		/// <summary>
		/// Runs a click that shows a modal dialog of the type given, and fills and closes the dialog with answer (whose
		/// clicks let no messages run while the dialog closes: Mono's modal loop would miss its end).
		/// </summary>
		protected void Answer<T>(Action click, Action<T> answer) where T : Form
		{
			Exception error = null;
			Timer timer = new Timer { Interval = 50 };
			timer.Tick += delegate
			{
				foreach (Form f in Application.OpenForms)
					if (f is T && f.Visible)
					{
						timer.Stop();
						try
						{
							answer((T)f);
							if (f.Visible)
								throw new InvalidOperationException(f.Name + " stayed open");
						}
						catch (Exception e) { error = e; f.DialogResult = DialogResult.Cancel; }
						return;
					}
			};
			timer.Start();
			try { click(); }
			finally { timer.Dispose(); }
			if (error != null) throw new TargetInvocationException(error);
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
			{
				MethodInfo m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
				if (m != null)
					try { return m.Invoke(o, args); }
					catch (TargetInvocationException e) { throw e.InnerException; }
			}
			throw new MissingMethodException(o.GetType().Name, name);
		}

		/// <summary>
		/// Types into a control: it gets the text and the form sees a key go down, which marks the record changed.
		/// </summary>
		protected static void Type(Form frm, string control, string text)
		{
			Control c = Get<Control>(frm, control);
			frm.ActiveControl = c;
			c.Text = text;
			Call(frm, "OnKeyDown", new KeyEventArgs(Keys.A));
			Call(c, "OnValidated", EventArgs.Empty);
		}

		protected static void Click(object frm, string button)
		{
			Get<Caltanex.HiButton>(frm, button).RaiseClick();
			Application.DoEvents();
		}

		protected static void Tab(object frm, string panel)
		{
			Get<Caltanex.XPTabControl>(frm, "tabs").SelectedTab = Get<Caltanex.Panel>(frm, panel);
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

		public void Dispose()
		{
			messages.Dispose();
			foreach (Form f in forms)
			{
				if (!f.IsDisposed)
					f.Dispose();
				FieldInfo c = typeof(Evolution.Windows.frmBaseForm).GetField("con", BindingFlags.Instance | BindingFlags.NonPublic);
				if (f is Evolution.Windows.frmBaseForm)
					((SqlConnection)c.GetValue(f)).Close();
			}
			SqlConnection.ClearAllPools();
			File.Delete(config);
			if (!hadDefaults)
				File.Delete(defaults);
			// The next test, whoever's, starts with the Administrator signed in.
			SignIn(Administrator);
		}
	}
}
