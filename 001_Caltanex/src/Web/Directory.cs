using System;
using System.DirectoryServices;
using System.Windows.Forms;

namespace Caltanex.Web
{
	/// <summary>
	/// Creates a new instance of the <see cref="Directory" /> class.
	/// </summary>
	public class Directory : IDisposable
	{
		protected DirectoryCollection pDC = null;
		protected DirectoryEntry pdeD = null;

		protected Directory()
		{
		}

		private Directory(Directory ParentDirectory, string Name)
		{ }

		/// <summary>
		/// Initializes a new instance of the <see cref="Directory"/> class.
		/// </summary>
		/// <param name="ParentDirectory">The parent directory.</param>
		/// <param name="Name">The name.</param>
		/// <param name="PhysicalPath">The physical path.</param>
		internal Directory(Directory ParentDirectory, string Name, string PhysicalPath)
		{
			// The entry must be committed before its parent, so the new child exists when the
			// parent is saved.
			pdeD = ParentDirectory.pdeD.Children.Add(Name, "IIsWebVirtualDir");
			// Read access is set before the path and the commits.
			ExecutePermissions = ExecutePermissionTypes.AccessRead;
			this.PhysicalPath = PhysicalPath;
			pdeD.CommitChanges();
			ParentDirectory.pdeD.CommitChanges();
		} // internal Directory(Directory ParentDirectory, string Name, string PhysicalPath)

		/// <summary>
		/// Initializes a new instance of the <see cref="Directory"/> class.
		/// </summary>
		/// <param name="ParentDirectory">The parent directory.</param>
		/// <param name="Name">The name.</param>
		/// <param name="PhysicalPath">The physical path.</param>
		/// <param name="ApplicationName">Name of the application.</param>
		internal Directory(Directory ParentDirectory, string Name, string PhysicalPath, string ApplicationName)
		{
			pdeD = ParentDirectory.pdeD.Children.Add(Name, "IIsWebVirtualDir");
			// Committed before the path is set and the application is created, because AppCreate
			// is invoked on an entry that must already exist.
			pdeD.CommitChanges();
			ParentDirectory.pdeD.CommitChanges();
			this.PhysicalPath = PhysicalPath;
			CreateApplication(ApplicationName);
		} // internal Directory(Directory ParentDirectory, string Name, string PhysicalPath, string ApplicationName)

		// Used for retrieving sub directories
		internal Directory(DirectoryEntry Vd)
		{
			pdeD = Vd;
		} // internal Directory(DirectoryEntry Vd)

		/// <summary>
		/// Fills the directories.
		/// </summary>
		private void FillDirectories()
		{
			// Only virtual and physical web directories are taken; other child classes are
			// skipped.
			foreach (DirectoryEntry child in pdeD.Children)
			{
				if (child.SchemaClassName == "IIsWebVirtualDir"
					|| child.SchemaClassName == "IIsWebDirectory")
				{
					pDC.Add(new Directory(child));
				}
			}
		}

		/// <summary>
		/// Gets a collection of Directories that exist within the specified Directory
		/// </summary>
		public DirectoryCollection Directories
		{
			get
			{
				// Children are loaded on first access and cached, so any later change in the
				// metabase is not seen through this property.
				if (pDC == null)
				{
					pDC = new DirectoryCollection();
					FillDirectories();
				}
				return pDC;
			}
		}

		/// <summary>
		/// Gets or sets the physical path of the current virtual directory.
		/// </summary>
		/// <remarks>This value is read/write.</remarks>
		/// <example>The following example changes the <c>PhysicalPath</c> of the current virtual directory.
		/// <code lang="C#">Dir.PhysicalPath = @"c:\inetpub\newwwwroot";</code>
		/// </example>
		public string PhysicalPath
		{
			get
			{
				// Throws if Path is not set.
				return pdeD.Properties["Path"].Value.ToString();
				// Sample: "D:\\InetPub\\wwwroot"
			}
			set
			{
				if (pdeD.Properties.Contains("Path"))
				{
					pdeD.Properties["Path"].Value = value;
				}
				else
				{
					pdeD.Properties["Path"].Add(value);
				}
				pdeD.CommitChanges();
			}
		}

		/// <summary>
		/// Gets the directory type
		/// </summary>
		public DirectoryTypes DirectoryType
		{
			get
			{
				switch (pdeD.SchemaClassName)
				{
					case "IIsWebVirtualDir":
						return DirectoryTypes.Virtual;
					case "IIsWebDirectory":
						return DirectoryTypes.Web;
					default:
						return DirectoryTypes.Web;
				}
			}
		}

		/// <summary>
		/// Gets or sets the default documents
		/// </summary>
		public string[] DefaultDocuments
		{
			set
			{
				// Stored comma-separated; the getter splits on both comma and space and drops the
				// empty entries that a pair ", " would leave between names.
				pdeD.Properties["DefaultDoc"].Value = string.Join(", ", value);
				pdeD.CommitChanges();
			}
			get
			{
				return pdeD.Properties["DefaultDoc"].Value.ToString().Split(", ".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
			}
		}

		/// <summary>
		/// Gets or sets the name of the application.
		/// </summary>
		/// <value>The name of the application.</value>
		/// <remarks>Used to set the application friendly name in IIS</remarks>
		public string ApplicationName
		{
			get
			{
				if (pdeD.Properties["AppFriendlyName"].Value == null)
				{
					return null;
				}
				else
				{
					return pdeD.Properties["AppFriendlyName"].Value.ToString();
				}
			}
			set
			{
				if (pdeD.Properties.Contains("AppFriendlyName"))
				{
					pdeD.Properties["AppFriendlyName"].Value = value;
				}
				else
				{
					pdeD.Properties["AppFriendlyName"].Add(value);
				}
				pdeD.CommitChanges();
			}
		}

		/// <summary>
		/// Gets or sets the file and/or content execute permissions
		/// </summary>
		public ExecutePermissionTypes ExecutePermissions
		{
			get
			{
				// Unboxed directly, so this throws when AccessFlags is not set.
				return (ExecutePermissionTypes)pdeD.Properties["AccessFlags"].Value;
			}
			set
			{
				if (pdeD.Properties.Contains("AccessFlags"))
					pdeD.Properties["AccessFlags"].Value = (int)value;
				else
					pdeD.Properties["AccessFlags"].Add((int)value);
				pdeD.CommitChanges();
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether [allow client debugging].
		/// </summary>
		/// <value>
		/// 	<c>true</c> if [allow client debugging]; otherwise, <c>false</c>.
		/// </value>
		public bool AllowClientDebugging
		{
			get
			{
				return Convert.ToBoolean(pdeD.Properties["AppAllowClientDebug"].Value);
			}
			set
			{
				if (pdeD.Properties.Contains("AppAllowClientDebug"))
				{
					pdeD.Properties["AppAllowClientDebug"].Value = value;
				}
				else
				{
					pdeD.Properties["AppAllowClientDebug"].Add(value);
				}
				pdeD.CommitChanges();
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether [allow server debugging].
		/// </summary>
		/// <value>
		/// 	<c>true</c> if [allow server debugging]; otherwise, <c>false</c>.
		/// </value>
		public bool AllowServerDebugging
		{
			get
			{
				return Convert.ToBoolean(pdeD.Properties["AppAllowDebugging"].Value);
			}
			set
			{
				if (pdeD.Properties.Contains("AppAllowDebugging"))
				{
					pdeD.Properties["AppAllowDebugging"].Value = value;
				}
				else
				{
					pdeD.Properties["AppAllowDebugging"].Add(value);
				}
				pdeD.CommitChanges();
			}
		}

		/// <summary>
		/// Gets or sets the ASP buffering.
		/// </summary>
		/// <value>The ASP buffering.</value>
		public bool ASPBuffering
		{
			get
			{
				return Convert.ToBoolean(pdeD.Properties["AspBufferingOn"].Value);
			}
			set
			{
				if (pdeD.Properties.Contains("AspBufferingOn"))
				{
					pdeD.Properties["AspBufferingOn"].Value = value;
				}
				else
				{
					pdeD.Properties["AspBufferingOn"].Add(value);
				}
				pdeD.CommitChanges();
			}
		}
		/// <summary>
		/// Directories from web path.
		/// </summary>
		/// <param name="Path">The path.</param>
		/// <returns></returns>
		public Directory DirectoryFromWebPath(string Path)
		{
			// The entry is not bound until it is first used, so a path that does not exist fails
			// later, not here; the null check never fails.
			DirectoryEntry drNew = new DirectoryEntry(pdeD.Path + "/" + Path);
			if (drNew != null)
			{
				return new Caltanex.Web.Directory(drNew);
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Creates a new virtual subdirectory, using the supplied parameters
		/// </summary>
		/// <param name="Name">Name of the subdirectory to create</param>
		/// <param name="PhysicalPath">The physical path of the subdirectory</param>
		/// <returns>
		/// The created subdirectory object.
		/// </returns>
		public Directory CreateVirtualSubDirectory(string Name, string PhysicalPath)
		{
			return new Directory(this, Name, PhysicalPath);
		}

		/// <summary>
		/// Creates a new virtual subdirectory with an application, using the supplied parameters
		/// </summary>
		/// <param name="Name">Name of the subdirectory to create</param>
		/// <param name="PhysicalPath">The physical path of the subdirectory</param>
		/// <param name="ApplicationName">Name of the application to create</param>
		/// <returns>
		/// The created subdirectory object.
		/// </returns>
		public Directory CreateVirtualSubDirectory(string Name, string PhysicalPath, string ApplicationName)
		{
			return new Directory(this, Name, PhysicalPath, ApplicationName);
		}

		/// <summary>
		/// Creates the application.
		/// </summary>
		/// <param name="Name">The name.</param>
		public void CreateApplication(string Name)
		{
			// Script access is the default for new applications.
			CreateApplication(Name, ExecutePermissionTypes.AccessScript);
		}

		/// <summary>
		/// Creates the application.
		/// </summary>
		/// <param name="Name">The name.</param>
		/// <param name="ExecutePermissions">The execute permissions.</param>
		public void CreateApplication(string Name, ExecutePermissionTypes ExecutePermissions)
		{
			// Passing true creates the application in its own process; the name and permissions
			// are set after the commit.
			pdeD.Invoke("AppCreate", new object[] { true });
			pdeD.CommitChanges();
			ApplicationName = Name;
			this.ExecutePermissions = ExecutePermissions;
		}

		/// <summary>
		/// Releases unmanaged and - optionally - managed resources
		/// </summary>
		public virtual void Dispose()
		{
			if (pdeD != null)
			{
				pdeD.Dispose();
			}
		}
	} // public class Directory
}
