// Stand-in for the mod loader (BepInEx): plug-in attributes, the plug-in base and its settings, no config file.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace BepInEx
{
  public class BepInPlugin : Attribute
  {
    public BepInPlugin(string GUID, string Name, string Version) { }
  }

  public class BepInDependency : Attribute
  {
    public BepInDependency(string DependencyGUID) { }
  }

  public class BaseUnityPlugin
  {
    public Configuration.ConfigFile Config { get; } = new Configuration.ConfigFile();
  }
}

namespace BepInEx.Configuration
{
  public class ConfigFile
  {
    public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, string description)
    {
      return new ConfigEntry<T> { Value = defaultValue };
    }
  }

  public class ConfigEntry<T>
  {
    public T Value { get; set; }
  }

  public struct KeyboardShortcut
  {
    public KeyboardShortcut(KeyCode mainKey, params KeyCode[] modifiers)
    {
      MainKey = mainKey;
      Modifiers = modifiers;
    }

    public KeyCode MainKey { get; }
    public IEnumerable<KeyCode> Modifiers { get; }

    // The main key was released in this frame while every modifier is held.
    public bool IsUp() => Input.GetKeyUp(MainKey) && Modifiers.All(Input.GetKey);
  }
}
