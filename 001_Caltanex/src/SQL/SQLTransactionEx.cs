using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace Caltanex.SQL
{
	/// <summary>
	/// Collects commands and runs them together in one transaction on Commit. A failing command
	/// rolls back all of them; disposing without Commit runs none.
	/// </summary>
	public class SQLTransactionEx : IDisposable
	{
		private SqlConnection con;
		private SqlTransaction tran;
		private ArrayList commands = new ArrayList();

		public SQLTransactionEx(SqlConnection con)
		{
			this.con = con;
		}

		public void AddCommand(string SqlCmd)
		{
			commands.Add(new SqlCommand(SqlCmd));
		}

		public void AddCommand(SqlCommand cmd)
		{
			commands.Add(cmd);
		}

		/// <summary>
		/// Runs the commands added so far and marks a save point, leaving the transaction open
		/// for a later Commit.
		/// </summary>
		public void Save(string SavePoint)
		{
			Run();
			tran.Save(SavePoint);
		}

		public void Commit()
		{
			Run();
			tran.Commit();
			tran = null;
		}

		private void Run()
		{
			if (con.State == ConnectionState.Closed)
			{
				con.Open();
			}
			if (tran == null)
			{
				tran = con.BeginTransaction();
			}
			try
			{
				foreach (SqlCommand cmd in commands)
				{
					cmd.Connection = con;
					cmd.Transaction = tran;
					cmd.ExecuteNonQuery();
				}
			}
			catch
			{
				tran.Rollback();
				tran = null;
				throw;
			}
			finally
			{
				Clear();
			}
		}

		private void Clear()
		{
			foreach (SqlCommand cmd in commands)
			{
				cmd.Dispose();
			}
			commands.Clear();
		}

		public void Dispose()
		{
			if (tran != null)
			{
				tran.Rollback();
				tran = null;
			}
			Clear();
		}
	}
}
