using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Evolution.PluginManager {
	public sealed class PluginManager : MarshalByRefObject {
		static Assembly[] Plugins;

		//makes users unable to create new instances of this class
		private PluginManager() {
		}

		public static void LoadPlugins() {
			//create an array list to store discovered 
			//plug-ins
			ArrayList plugins = new ArrayList();

			//check to see if the plug-in sub-directory exists, 
			//if it doesn't create it!
			if (Directory.Exists(Common.Path(Application.ExecutablePath) + "Plugins\\") == false) {
				Directory.CreateDirectory(Common.Path(Application.ExecutablePath) + "Plugins\\");
			}

			//discover all the files in the plugin directory and 
			//return a string array of them all
			AppDomain.CurrentDomain.AppendPrivatePath(Common.Path(Application.ExecutablePath) + "Plugins\\");
			string[] fileEntries = Directory.GetFiles(Common.Path(Application.ExecutablePath) + "Plugins\\", "*.dll");
			Assembly assembly;

			//for each file found in the directory attempt to 
			//load it into the AppDoamin
			foreach (string fileName in fileEntries) {
				assembly = System.Reflection.Assembly.LoadFrom(fileName);
				plugins.Add(assembly);
				AppDomain.CurrentDomain.Load(assembly.FullName);
			}
			//create the array of discovered plug-ins
			Plugins = (Assembly[])plugins.ToArray(typeof(Assembly));
		}

		public static Type[] GetPlugins(Type PluginType) {
			ArrayList plugins = new ArrayList();
			foreach (Assembly assembly in PluginManager.Plugins) {
				foreach (Type t in assembly.GetTypes()) {
					if (t == PluginType || PluginType.IsAssignableFrom(t)) {
						plugins.Add(t);
					}
				}
			}
			return (Type[])plugins.ToArray(typeof(Type));
		}

		public static object CreateInstance(Type type, object[] args) {
			//simple wrapper function around the create instance method
			//incase you want to create plug-ins more than once in 
			//your code

			try {
				return Activator.CreateInstance(type, args);
			} catch (TargetInvocationException tie) {
				throw tie.InnerException;
			}
		}
		public static object CreateInstance(Type type) {
			//simple wrapper function around the create instance method
			//incase you want to create plug-ins more than once in 
			//your code

			return CreateInstance(type, null);
		}
	}
}
