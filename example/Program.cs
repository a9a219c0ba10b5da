// Does the loader's and the engine's part: loads the plug-in, plays each argument as a frame, unloads it.
using System;
using System.Reflection;
using UnityEngine;
using static ItemDrop.ItemData;

Player.m_localPlayer = new Player();
var plugin = new ShieldAlwaysVisible.ShieldAlwaysVisible();
Call(plugin, "Awake");
foreach (var arg in args)
{
  Console.WriteLine($"> {arg}");
  if (Enum.TryParse(arg, out ItemType type))
    Player.m_localPlayer.EquipItem(new ItemDrop.ItemData { m_shared = { m_itemType = type } });
  else if (arg == "hide")
    Player.m_localPlayer.HideHandItems();
  else
    Input.Released.Add(Enum.Parse<KeyCode>(arg));
  Call(Player.m_localPlayer, "Update");
  Input.Released.Clear();
}
Call(plugin, "OnDestroy");

static void Call(object target, string name) =>
  target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, null);
