// Stand-in for the vendor's Update web service, a licence server that can't be had here. Its licence checks refuse:
// Login and NodeLogin answer false and ExpiryDate answers the empty date (0001-01-01), which the clients take as an
// expired or missing registration. What it serves behind them comes from its own folder, updates/ beside the site:
// each subfolder named by a version (1.0.0.1) holds the files of that update; help.xml and errors.xml hold the help
// topics and error reports (DataSets with their schema) that GetHelpUpdates and ReturnErrorUpdates hand out by date.
// WSE's SOAP extension runs on GetFile alone, whose answer carries the file as an attachment; with no token manager
// configured it refuses any UsernameToken there (the stand-in knows no registered office).
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using Microsoft.Web.Services2;
using Microsoft.Web.Services2.Dime;

namespace VendorServices
{
	[WebService(Namespace = "http://updates.vendor.example/")]
	public class UpdateService : WebService
	{
		[WebMethod]
		public bool Login(Guid id, string KeyPhrase, DateTime UniversalTimeStamp, DateTime TimeStamp, UpdateType UpdateType)
		{
			return false;
		}

		[WebMethod]
		public bool NodeLogin(Guid id, string KeyPhrase, DateTime UniversalTimeStamp, DateTime TimeStamp, UpdateType UpdateType, string LastUpdate)
		{
			return false;
		}

		[WebMethod]
		public DateTime ExpiryDate()
		{
			return DateTime.MinValue;
		}

		/// <summary>
		/// The newest version that the folder holds.
		/// </summary>
		[WebMethod]
		public string VersionNumber()
		{
			string newest = "0.0.0.0";
			foreach (string version in Versions())
			{
				if (Compare(version, newest) > 0)
					newest = version;
			}
			return newest;
		}

		/// <summary>
		/// The updates newer than CurrentVersion (table Updates) and their files (table UpdateFiles: ID, FileName, CRC), a
		/// file that several of them hold coming from the newest.
		/// </summary>
		[WebMethod]
		public DataSet GetUpdateInformation(string CurrentVersion)
		{
			DataSet ds = new DataSet("UpdateInformation");
			DataTable updates = ds.Tables.Add("Updates");
			updates.Columns.Add("Version", typeof(string));
			DataTable files = ds.Tables.Add("UpdateFiles");
			files.Columns.Add("ID", typeof(Guid));
			files.Columns.Add("FileName", typeof(string));
			files.Columns.Add("CRC", typeof(string));
			List<string> versions = Versions().FindAll(v => Compare(v, CurrentVersion) > 0);
			versions.Sort(Compare);
			Dictionary<string, DataRow> byName = new Dictionary<string, DataRow>(StringComparer.OrdinalIgnoreCase);
			foreach (string version in versions)
			{
				updates.Rows.Add(version);
				foreach (string path in Directory.GetFiles(Path.Combine(Folder, version)))
				{
					string name = Path.GetFileName(path);
					if (byName.ContainsKey(name))
						byName[name].Delete();
					byName[name] = files.Rows.Add(IdOf(version, name), name, ComputeHash(path));
				}
			}
			ds.AcceptChanges();
			return ds;
		}

		/// <summary>
		/// Sends the file that GetUpdateInformation named FileID, zipped, as the attachment of the answer; an ID that names
		/// no file gets no attachment.
		/// </summary>
		[WebMethod, Wse]
		public void GetFile(Guid FileID)
		{
			foreach (string version in Versions())
			{
				foreach (string path in Directory.GetFiles(Path.Combine(Folder, version)))
				{
					if (IdOf(version, Path.GetFileName(path)) != FileID)
						continue;
					MemoryStream zip = new MemoryStream();
					using (ZipArchive archive = new ZipArchive(zip, ZipArchiveMode.Create, true))
					using (Stream entry = archive.CreateEntry(Path.GetFileName(path)).Open())
					using (FileStream file = File.OpenRead(path))
						file.CopyTo(entry);
					zip.Position = 0;
					ResponseSoapContext.Current.Attachments.Add(new DimeAttachment("application/x-zip-compressed", TypeFormat.MediaType, zip));
					return;
				}
			}
		}

		[WebMethod]
		public DataSet GetHelpUpdates(DateTime LastUpdate)
		{
			return Changes("help.xml", LastUpdate);
		}

		[WebMethod]
		public DataSet ReturnErrorUpdates(DateTime LastErrorCheck)
		{
			return Changes("errors.xml", LastErrorCheck);
		}

		private static string Folder
		{
			get { return Path.Combine(HttpRuntime.AppDomainAppPath, "../updates"); }
		}

		/// <summary>
		/// The names of the update folders.
		/// </summary>
		private static List<string> Versions()
		{
			List<string> versions = new List<string>();
			foreach (string path in Directory.GetDirectories(Folder))
				versions.Add(Path.GetFileName(path));
			return versions;
		}

		/// <summary>
		/// Compares two versions part by part (a client may ask from a version whose last part is -1).
		/// </summary>
		private static int Compare(string a, string b)
		{
			string[] x = a.Split('.'), y = b.Split('.');
			for (int i = 0; i < Math.Max(x.Length, y.Length); i++)
			{
				int c = (i < x.Length ? int.Parse(x[i]) : 0).CompareTo(i < y.Length ? int.Parse(y[i]) : 0);
				if (c != 0)
					return c;
			}
			return 0;
		}

		private static Guid IdOf(string version, string name)
		{
			return new Guid(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(version + "/" + name.ToLowerInvariant())));
		}

		/// <summary>
		/// The checksum of a file as the clients compute it (Evolution.Common.ComputeHash).
		/// </summary>
		private static string ComputeHash(string path)
		{
			using (FileStream file = File.OpenRead(path))
				return BitConverter.ToString(MD5.Create().ComputeHash(file));
		}

		/// <summary>
		/// The rows of a DataSet file of the folder modified after a date.
		/// </summary>
		private static DataSet Changes(string file, DateTime since)
		{
			DataSet ds = new DataSet();
			ds.ReadXml(Path.Combine(Folder, file), XmlReadMode.ReadSchema);
			foreach (DataTable table in ds.Tables)
			{
				foreach (DataRow row in table.Select("Modified <= #" + since.ToString("MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "#"))
					row.Delete();
			}
			ds.AcceptChanges();
			return ds;
		}
	}

	[XmlType(Namespace = "http://updates.vendor.example/")]
	public enum UpdateType
	{
		Client,
		Node,
		Sync,
		UpdateService,
		WebServer,
		UpdateWebService
	}

	/// <summary>
	/// Runs WSE's SOAP extension on a method, so that the attachments of ResponseSoapContext go out with its answer.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method)]
	internal sealed class WseAttribute : SoapExtensionAttribute
	{
		public override Type ExtensionType
		{
			get { return typeof(WebServicesExtension); }
		}

		public override int Priority { get; set; }
	}
}
