#region Using Directives

using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

#endregion

[assembly: AssemblyCopyright("Copyright ©2010-2014 Example Software")]
[assembly: Guid("ef696f0d-4da8-45f6-bff3-0f31ceb84fc2")]


[assembly: AssemblyDescription("Evolution Main Application")]
[assembly: AssemblyCompany("Example Software")]
[assembly: AssemblyProduct("Evolution")]
[assembly: AssemblyTitle("Evolution")]

// Version information for an assembly consists of the following four values:
//
//      Major Version
//      Minor Version 
//      Build Number
//      Revision
//
[assembly: AssemblyVersion("1.0.2014.19947")]
[assembly: AssemblyFileVersion("1.0.2014.19947")]

[assembly: System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.RequestMinimum, Execution = true)]
[assembly: System.Security.Permissions.UIPermission(System.Security.Permissions.SecurityAction.RequestMinimum, Window = System.Security.Permissions.UIPermissionWindow.AllWindows)]
[assembly: System.Security.Permissions.FileIOPermission(System.Security.Permissions.SecurityAction.RequestMinimum, Unrestricted = true)]
[assembly: System.Security.Permissions.EnvironmentPermission(System.Security.Permissions.SecurityAction.RequestMinimum, Unrestricted = true)]
[assembly: System.Security.Permissions.ReflectionPermission(System.Security.Permissions.SecurityAction.RequestMinimum, Flags = System.Security.Permissions.ReflectionPermissionFlag.RestrictedMemberAccess)]
[assembly: System.Security.Permissions.RegistryPermission(System.Security.Permissions.SecurityAction.RequestMinimum, Unrestricted = true)]
[assembly: CLSCompliant(true)]
