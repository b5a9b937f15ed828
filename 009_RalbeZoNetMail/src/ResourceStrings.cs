using System;
using System.Resources;
using System.Reflection;

namespace RalbeZo.Net.Mail
{
  /// <summary>
  /// Returns a resource from the current assembly when given a resource key.
  /// </summary>
  internal class ResourceStrings
  {
    private static ResourceStrings _resourceManager;
    private System.Resources.ResourceManager _manager;

    static ResourceStrings()
    {
      _resourceManager = new ResourceStrings();
    }

    public ResourceStrings()
    {
      Type ownerType = typeof(ResourceStrings);
      _manager = new System.Resources.ResourceManager(ownerType.Namespace + ".Strings", ownerType.Module.Assembly);
    }

    /// <summary>
    /// Gets a resource with the resource key provided.
    /// </summary>
    /// <param name="key">The key the applies to the requested resource.</param>
    /// <returns>The resource denoted by the key provided.</returns>
    internal string GetString(string key)
    {
      string s = this._manager.GetObject(key) as string;
      if (s == null)
        throw new Exception("No resource contained at key '" + key + "'");

      return s;
    }

    /// <summary>
    /// Gets a resource with the resource key provided.
    /// </summary>
    /// <param name="key">The key the applies to the requested resource.</param>
    /// <returns>The resource denoted by the key provided.</returns>
    internal string GetString(string key, params object[] args)
    {
      string s = String.Format(GetString(key), args);
      if (s == null || s == "")
        return key;

      return s;
    }

    internal static string Get(string key)
    {
      string s = _resourceManager.GetString(key);
      return s;
    }

    internal static string Get(string key, params object[] args)
    {
      return _resourceManager.GetString(key, args);
    }
  }
}
