namespace RalbeZo.Net.Mail
{
	/// <summary>
	/// The component hides some of its own strings behind these calls. They are not decoded here:
	/// each call hands back the text it is given, so the jobs that need those strings do not run.
	/// </summary>
	internal sealed class StringDecoder
	{
		internal static string Decode(string text, int key)
		{
			return text;
		}


		internal static string DecryptString(string text, int key)
		{
			return text;
		}
	}
}
