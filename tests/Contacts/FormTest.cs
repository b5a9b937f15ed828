using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Evolution.Tests.Library;

namespace Evolution.Tests.Contacts
{
	/// <summary>
	/// Signs the office's Administrator in as the program does after its login, and drives forms the way a user does:
	/// typing into controls, clicking buttons, and answering the dialogs that a click opens.
	/// </summary>
	public abstract class FormTest : IDisposable
	{
		protected readonly Office office;
		readonly string config = Path.GetTempFileName();
		readonly List<Form> forms = new List<Form>();
		readonly Timer watch = new Timer { Interval = 200 };
		Type answering;
		static Exception thrown;

		// An exception in a window's message handler fails the test that caused it, instead of closing every window.
		static void Caught(object sender, System.Threading.ThreadExceptionEventArgs e)
		{
			thrown = thrown ?? e.Exception;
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

		protected FormTest(Office office)
		{
			this.office = office;
			File.Delete(config);
			Program.ConfigFile = config;
			User.Admin = SQLUtils.BoolValue("UserTypes", "IsAdmin", office.AdminType);
			User.EmployeeType = office.AdminType;
			PluginManager.PluginManager.LoadPlugins();
			thrown = null;
			Application.ThreadException += Caught;
			// A message box or dialog that the test did not ask for fails it, instead of waiting for a user.
			watch.Tick += delegate
			{
				foreach (Form f in Application.OpenForms)
					if (f.Modal && !(answering != null && answering.IsInstanceOfType(f)))
					{
						FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
						thrown = thrown ?? new InvalidOperationException((text == null ? "Dialog: " + f.Text : "Message box: " + text.GetValue(f)));
						f.Close();
						return;
					}
			};
			watch.Start();
		}

		/// <summary>
		/// Shows a form and keeps it to be closed, with its connection, when the test ends.
		/// </summary>
		protected T Open<T>(T frm) where T : Form
		{
			Track(frm);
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
				if (f is T)
				{
					Track(f);
					return (T)f;
				}
			throw new InvalidOperationException(typeof(T).Name + " is not open");
		}

		/// <summary>
		/// Runs a click that shows a modal dialog of the type given, and fills and closes the dialog with Answer.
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
						Track(f);
						// Worked from the dialog's own message loop, as a user works it.
						f.BeginInvoke((MethodInvoker)delegate
						{
							try { answer((T)f); }
							catch (Exception e) { error = e; f.Close(); }
						});
						return;
					}
			};
			timer.Start();
			answering = typeof(T);
			try { click(); }
			finally { answering = null; timer.Stop(); timer.Dispose(); }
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
		/// Types text into a control as a user does: the control gets the text and the form sees a key go down.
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
			// A modal dialog's messages are its own loop's to handle: that loop ends on one of them.
			if (!((Form)frm).Modal)
				Events();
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

		/// <summary>
		/// Keeps a form to be closed when the test ends, with the search drop-downs of its boxes, which keep
		/// connections of their own.
		/// </summary>
		void Track(Form f)
		{
			forms.Add(f);
			for (Type t = f.GetType(); t != null; t = t.BaseType)
				foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly))
					if (field.GetValue(f) is Caltanex.SearchCombo && ((Caltanex.SearchCombo)field.GetValue(f)).DropDownControl != null)
						forms.Add((Form)((Caltanex.SearchCombo)field.GetValue(f)).DropDownControl);
		}

		public void Dispose()
		{
			watch.Dispose();
			Application.ThreadException -= Caught;
			foreach (Form f in forms)
			{
				if (!f.IsDisposed)
					f.Dispose();
				for (Type t = f.GetType(); t != null; t = t.BaseType)
				{
					FieldInfo c = t.GetField("con", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
					if (c != null && c.GetValue(f) != null)
						((SqlConnection)c.GetValue(f)).Close();
				}
			}
			forms.Clear();
			// Connections that a screen's reader or helper left open go back to their pool once collected.
			GC.Collect();
			GC.WaitForPendingFinalizers();
			SqlConnection.ClearAllPools();
			User.Admin = false;
			File.Delete(config);
		}
	}
}
