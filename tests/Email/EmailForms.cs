using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Evolution.Tests.Library;

namespace Evolution.Tests.Email
{
	/// <summary>
	/// Signs the office's Administrator in as the program does after its login, and drives the forms as a user does:
	/// filling controls, clicking buttons and items, and answering the dialogs that a click opens.
	/// </summary>
	public abstract class EmailForms : IDisposable
	{
		readonly string config = Path.GetTempFileName();
		readonly List<Form> forms = new List<Form>();

		protected EmailForms(Office office)
		{
			File.Delete(config);
			Program.ConfigFile = config;
			User.Admin = true;
			User.EmployeeType = office.AdminType;
			User.FullName = "Administrator";
			User.EmailAddress = "admin@office.example";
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
		/// The open form of the type given, as a click left it.
		/// </summary>
		protected T Opened<T>() where T : Form
		{
			foreach (Form f in Application.OpenForms)
				if (f is T && !forms.Contains(f))
				{
					forms.Add(f);
					return (T)f;
				}
			throw new InvalidOperationException(typeof(T).Name + " is not open");
		}

		/// <summary>
		/// Runs a click that shows a modal window whose type is named, and answers it.
		/// </summary>
		protected void Answer(string type, Action click, Action<Form> answer)
		{
			Exception error = null;
			Timer timer = new Timer { Interval = 50 };
			timer.Tick += delegate
			{
				foreach (Form f in Application.OpenForms)
					if (f.GetType().Name == type && f.Visible)
					{
						timer.Stop();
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
		/// Runs a click that shows a message, and closes the message.
		/// </summary>
		protected void Message(Action click)
		{
			Answer("MessageBoxForm", click, f => f.Close());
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

		protected static void Item(object frm, string item)
		{
			Get<DevComponents.DotNetBar.BaseItem>(frm, item).RaiseClick();
			Application.DoEvents();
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
		/// Runs a statement with its values as @p0, @p1...; a query gives its rows.
		/// </summary>
		protected static DataTable Sql(string sql, params object[] values)
		{
			using (SqlConnection con = SQLUtils.Connection)
			using (SqlCommand cmd = new SqlCommand(sql, con))
			using (SqlDataAdapter da = new SqlDataAdapter(cmd))
			{
				for (int i = 0; i < values.Length; i++)
					cmd.Parameters.AddWithValue("@p" + i, values[i]);
				DataTable dt = new DataTable();
				da.Fill(dt);
				return dt;
			}
		}

		protected static Guid Insert(string table, string columns, params object[] values)
		{
			Guid ID = Guid.NewGuid();
			string names = "@p0";
			for (int i = 1; i <= values.Length; i++)
				names += ", @p" + i;
			object[] all = new object[values.Length + 1];
			all[0] = ID;
			values.CopyTo(all, 1);
			Sql("INSERT INTO " + table + " (ID, " + columns + ") VALUES (" + names + ")", all);
			return ID;
		}

		public void Dispose()
		{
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
			SqlConnection.ClearAllPools();
			User.Admin = false;
			File.Delete(config);
		}
	}
}
