using System;
using System.IO;
using System.Xml;
using Caltanex;

namespace Evolution.Windows
{
	/// <summary>
	/// The desktop program's settings, encrypted or not. This computer's (Application, Local, Machine) are kept at the
	/// root of the XML file Program.ConfigFile, the signed-in user's (User, Registry) under that user's node in it, and
	/// the office's (Database, System) in the Settings table. A setting never saved gives the default.
	/// </summary>
	public class Config
	{
		public static string ReturnSetting(ConfigLocation Location, string Key)
		{
			return ReturnSetting(Location, Key, false, null);
		}

		public static string ReturnSetting(ConfigLocation Location, string Key, string DefaultValue)
		{
			return ReturnSetting(Location, Key, false, DefaultValue);
		}

		public static string ReturnSetting(ConfigLocation Location, string Key, bool Encrypted, string DefaultValue)
		{
			string Value = null;
			if (Location == ConfigLocation.Database)
			{
				object o = Common.Scalar("SELECT Value FROM Settings WHERE Name = @p0", Key);
				if (!Validation.Null(o))
					Value = o.ToString();
			}
			else
			{
				XmlElement xe = Section(Load(), Location)[XmlConvert.EncodeLocalName(Key)];
				if (xe != null)
					Value = xe.InnerText;
			}
			if (Value == null)
				return DefaultValue;
			return Encrypted ? Common.DecryptString(Value) : Value;
		}

		public static void SaveSetting(ConfigLocation Location, string Key, object Value)
		{
			SaveSetting(Location, Key, Value, false);
		}

		public static void SaveSetting(ConfigLocation Location, string Key, object Value, bool Encrypt)
		{
			string Text = Encrypt ? Common.EncryptString(ConvertEx.ToString(Value)) : ConvertEx.ToString(Value);
			if (Location == ConfigLocation.Database)
			{
				if (Common.Execute("UPDATE Settings SET Value = @p1, ModifiedByID = @p2 WHERE Name = @p0", Key, Text, User.UserID) == 0)
					Common.Execute("INSERT INTO Settings (Name, Value, ModifiedByID) VALUES (@p0, @p1, @p2)", Key, Text, User.UserID);
				return;
			}
			XmlDocument x = Load();
			XmlElement xs = Section(x, Location), xe = xs[XmlConvert.EncodeLocalName(Key)];
			if (xe == null)
				xe = (XmlElement)xs.AppendChild(x.CreateElement(XmlConvert.EncodeLocalName(Key)));
			xe.InnerText = Text;
			x.Save(Program.ConfigFile);
		}

		private static XmlDocument Load()
		{
			XmlDocument x = new XmlDocument();
			if (File.Exists(Program.ConfigFile))
				x.Load(Program.ConfigFile);
			else
				x.LoadXml("<configuration />");
			return x;
		}

		// The node that holds a location's settings: the user's node for User, else the root.
		private static XmlElement Section(XmlDocument x, ConfigLocation Location)
		{
			if (Location != ConfigLocation.User)
				return x.DocumentElement;
			string Name = "User" + User.UserID.ToString("N");
			return x.DocumentElement[Name] ?? (XmlElement)x.DocumentElement.AppendChild(x.CreateElement(Name));
		}
	}
}

namespace Evolution
{
	/// <summary>
	/// The name that the Manual Updater gives the desktop settings.
	/// </summary>
	public class Config : Windows.Config
	{
	}
}
