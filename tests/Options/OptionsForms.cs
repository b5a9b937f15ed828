using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Evolution.Tests.Library;

namespace Evolution.Tests.Options
{
	/// <summary>
	/// Signs the office's Administrator in as the program does after its login, and drives the forms as a user does:
	/// filling controls, clicking buttons, and answering the windows that a click opens.
	/// </summary>
	public abstract class OptionsForms : IDisposable
	{
		protected readonly Office office;
		readonly string config = Path.GetTempFileName();
		readonly List<Form> forms = new List<Form>();

		protected OptionsForms(Office office)
		{
			this.office = office;
			File.Delete(config);
			Program.ConfigFile = config;
			User.Admin = true;
			User.EmployeeType = office.AdminType;
			User.CompanyID = (Guid)Sql("SELECT CompanyID FROM CompanyDivisions WHERE ID = @p0", User.CompanyDivisionID).Rows[0][0];
		}

		protected T Open<T>(T frm) where T : Form
		{
			forms.Add(frm);
			frm.Show();
			Application.DoEvents();
			return frm;
		}

		/// <summary>
		/// Runs a click that shows a modal window of the type named, and answers it.
		/// </summary>
		protected void Answer(string type, Action click, Action<Form> answer)
		{
			Exception error = null;
			Timer timer = new Timer { Interval = 50 };
			timer.Tick += delegate
			{
				foreach (Form f in new List<Form>(Application.OpenForms.Cast<Form>()))
					if (f.GetType().Name == type && f.Visible)
					{
						timer.Stop();
						forms.Add(f);
						try { answer(f); }
						catch (Exception e) { error = e; f.Close(); }
						return;
					}
			};
			timer.Start();
			try { click(); }
			finally { timer.Stop(); timer.Dispose(); }
			if (error != null) throw new TargetInvocationException(error);
		}

		/// <summary>
		/// Runs a click, answering each message it shows with its first button (Yes or OK); gives the messages' texts.
		/// </summary>
		protected List<string> Messages(Action click)
		{
			List<string> texts = new List<string>();
			Timer timer = new Timer { Interval = 50 };
			timer.Tick += delegate
			{
				foreach (Form f in new List<Form>(Application.OpenForms.Cast<Form>()))
					if (f.GetType().Name == "MessageBoxForm" && f.Visible && f.Tag == null)
					{
						f.Tag = texts;
						texts.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f));
						foreach (Control c in f.Controls)
							if (c is Button && (c.Text.Replace("&", "") == "Yes" || c.Text == "OK"))
							{
								((Button)c).PerformClick();
								break;
							}
					}
			};
			timer.Start();
			try { click(); }
			finally { timer.Stop(); timer.Dispose(); }
			return texts;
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
		/// Calls a form's handler or method with the arguments given.
		/// </summary>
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
			Application.DoEvents();
		}

		/// <summary>
		/// Runs a statement with its values as @p0, @p1...; a query gives its rows.
		/// </summary>
		protected static DataTable Sql(string sql, params object[] values)
		{
			using (SqlConnection con = SQLUtils.Connection)
			using (SqlCommand cmd = new SqlCommand(sql, con))
			{
				for (int i = 0; i < values.Length; i++)
					cmd.Parameters.AddWithValue("@p" + i, values[i]);
				DataTable dt = new DataTable();
				new SqlDataAdapter(cmd).Fill(dt);
				return dt;
			}
		}

		public virtual void Dispose()
		{
			foreach (Form f in forms)
			{
				if (!f.IsDisposed)
				{
					f.Close();
					f.Dispose();
				}
				// The windows leave their connections open when they close.
				for (Type t = f.GetType(); t != null; t = t.BaseType)
				{
					FieldInfo c = t.GetField("con", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
					if (c != null && c.GetValue(f) != null)
						((SqlConnection)c.GetValue(f)).Close();
				}
			}
			Application.DoEvents();
			SqlConnection.ClearAllPools();
			File.Delete(config);
		}
	}
}
