/*
 * Keeps a running text log of a session and raises LogChanged after each entry, also writing it to
 * a file when LogFileName is set. Callers choose the prefix first (client, server, or none through
 * Tracing), then call Write or Enter. The prefix stays in force until it is changed again.
 */
namespace RalbeZo.Net.Mail
{
	using System;
	using System.IO;
	using System.Text;


	/// <summary>
	/// The session log of a client: the commands it sends ("C: "), the server's replies ("S: ")
	/// and trace lines, kept as text and written to LogFileName when one is set.
	/// </summary>
	internal sealed class MergeLogger
	{
		object owner;
		StringBuilder text = new StringBuilder();
		string lastEntry = "";
		/// <summary>
		/// Prepended to every entry; Enter and Write(entry) reuse whatever prefix the last client,
		/// server or tracing call left.
		/// </summary>
		string prefix = "";
		string fileName = null;
		bool enabled = false;
		bool overwrite = false;
		/// <summary>
		/// Set after the first file write, so later writes append even when LogOverwrite is on.
		/// </summary>
		bool written = false;

		internal event EventHandler LogChanged;


		internal MergeLogger( object owner )
		{
			this.owner = owner;
		}


		internal string LogFileName
		{
			get { return fileName != null ? fileName : ""; }
			set { fileName = value; }
		}


		internal string LastLogEntry
		{
			get { return lastEntry; }
		}


		internal string LogText
		{
			get { return text.ToString(); }
		}


		internal bool LogEnabled
		{
			get { return enabled; }
			set { enabled = value; }
		}


		internal bool LogOverwrite
		{
			get { return overwrite; }
			set { overwrite = value; }
		}


		internal void WriteClientAction()
		{
			prefix = "C: ";
		}


		internal void WriteServerAction()
		{
			prefix = "S: ";
		}


		internal void Write()
		{
			WriteClientAction();
		}


		internal void Flush()
		{
			WriteServerAction();
		}


		internal void Enter( string entry )
		{
			Write( entry );
		}


		internal void Tracing( string entry )
		{
			prefix = "";
			Write( entry );
		}


		internal void Write( string entry )
		{
			if (!enabled)
			{
				return;
			}

			lastEntry = prefix + entry;
			text.Append( lastEntry ).Append( "\r\n" );

			if (LogFileName != "")
			{
				// The second argument means append. With overwrite on, only the first entry
				// truncates the file, so entries A then B leave both lines in it.
				using (StreamWriter file = new StreamWriter( LogFileName, written || !overwrite ))
				{
					file.WriteLine( lastEntry );
				}

				written = true;
			}

			if (LogChanged != null)
			{
				LogChanged( owner, EventArgs.Empty );
			}
		}
	}
}
