/*
 * Binds the plugin's only setting, a toggle hotkey that defaults to L, in the General section. Its
 * display key is built from a camel-case name.
 */
using BepInEx.Configuration;
using UnityEngine;
using System.Linq;

namespace ShieldAlwaysVisible
{
  public static class Configs
  {
    public static ConfigEntry<KeyboardShortcut> EnableAndDisableHotkey;

    public static void SetupConfigs(ConfigFile config)
    {
      EnableAndDisableHotkey = config.Bind("General", GenerateConfigKey("EnableAndDisableHotkey"), new KeyboardShortcut(KeyCode.L), "Hotkey for enabling and disabling the functionality for the shield to always be visible. Examples: Mouse 0, Mouse 1, Q, C, Shift + Q, Shift + C");
    }

    public static string GenerateConfigKey(string key)
    {
      return GenerateConfigKey(key, null);
    }

    /// <summary>
    /// Puts a space before each uppercase letter and trims the leading space, so
    /// EnableAndDisableHotkey becomes Enable And Disable Hotkey. A non-empty unit such as s is
    /// appended as " (s)".
    /// </summary>
    public static string GenerateConfigKey(string key, string unit)
    {
      // split key string before uppercase characters and join with space.
      key = string.Concat(key.Select(x => char.IsUpper(x) ? " " + x : x.ToString()))
                 .TrimStart(' ');

      if (!string.IsNullOrEmpty(unit))
      {
        key += string.Format(" ({0})", unit);
      }

      return key;
    }
  }
}
