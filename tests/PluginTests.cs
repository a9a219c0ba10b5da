/*
 * Tests the plug-in under xUnit, each test with a fresh instance started through its non-public
 * Awake in the constructor and stopped through OnDestroy in Dispose. Tests drive characters
 * directly and check where a displaced shield ends up, whether the L hotkey toggles the feature
 * for the local player, and how config keys are spelled.
 */
using System;
using System.IO;
using System.Reflection;
using ShieldAlwaysVisible;
using UnityEngine;
using Xunit;
using static ItemDrop.ItemData.ItemType;

public class PluginTests : IDisposable
{
  readonly object plugin = new ShieldAlwaysVisible.ShieldAlwaysVisible();

  public PluginTests() => Call(plugin, "Awake");

  public void Dispose() => Call(plugin, "OnDestroy");

  /// <summary>
  /// Awake, OnDestroy and Update are private instance methods, so they are reached by reflection.
  /// </summary>
  static void Call(object target, string name) =>
    target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, null);

  static ItemDrop.ItemData Item(ItemDrop.ItemData.ItemType type) => new ItemDrop.ItemData { m_shared = { m_itemType = type } };

  static void ReleaseL(Player player)
  {
    // Input.Released is static and shared, so it is cleared after the frame to keep the L release
    // out of later frames and tests.
    Input.Released.Add(KeyCode.L);
    Call(player, "Update");
    Input.Released.Clear();
  }

  /// <summary>
  /// A two-handed weapon empties the left hand; true when the displaced shield moved to the back
  /// slot.
  /// </summary>
  static bool KeepsDisplacedShield(Humanoid humanoid)
  {
    var shield = Item(Shield);
    humanoid.EquipItem(shield);
    humanoid.EquipItem(Item(TwoHandedWeapon));
    return humanoid.m_hiddenLeftItem == shield;
  }

  [Fact]
  public void Equip()
  {
    var player = new Player();
    Assert.True(KeepsDisplacedShield(player));
    var shield = player.m_hiddenLeftItem;
    player.EquipItem(Item(Torch));
    Assert.Same(shield, player.m_hiddenLeftItem);
    Assert.False(KeepsDisplacedShield(new Humanoid()));
  }

  [Fact]
  public void Hide()
  {
    var shield = Item(Shield);
    var player = new Player { m_hiddenLeftItem = shield, m_rightItem = Item(TwoHandedWeapon) };
    player.HideHandItems();
    Assert.Same(shield, player.m_hiddenLeftItem);
  }

  [Fact]
  public void Hotkey()
  {
    var output = new StringWriter();
    Console.SetOut(output);
    var local = Player.m_localPlayer = new Player();
    // This player isn't Player.m_localPlayer; only the following release on local is expected to
    // produce the off message.
    ReleaseL(new Player());
    ReleaseL(local);
    Assert.Contains("Shield always visible = off.", output.ToString());
    Assert.False(KeepsDisplacedShield(new Player()));
    ReleaseL(local);
    Assert.Contains("Shield always visible = on.", output.ToString());
  }

  [Fact]
  public void Unload()
  {
    // OnDestroy runs here and again in Dispose, so a second unload must not throw.
    Call(plugin, "OnDestroy");
    Assert.False(KeepsDisplacedShield(new Player()));
  }

  [Fact]
  public void ConfigKey()
  {
    const string name = "EnableAndDisableHotkey", key = "Enable And Disable Hotkey";
    Assert.Equal(key, Configs.GenerateConfigKey(name));
    Assert.Equal(key + " (s)", Configs.GenerateConfigKey(name, "s"));
    // An empty section adds no suffix, the same as omitting it.
    Assert.Equal(key, Configs.GenerateConfigKey(name, ""));
  }
}
