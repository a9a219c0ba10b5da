/*
 * Keeps a player's shield in the hidden left-hand slot when another item or a hand-hiding call
 * would otherwise drop it, and a hotkey toggles this. Awake binds the config and applies every
 * Harmony patch in the assembly, and OnDestroy removes them. Each hand patch records a shield in
 * its Prefix. Its Postfix then puts that shield back into the hidden slot and calls
 * SetupEquipment. All patches read the shared static modEnabled flag.
 */
using System;
using System.Reflection;
using BepInEx;
using BepInEx.Configuration;
using HarmonyLib;
using static ItemDrop;
using Jotunn.Utils;
using UnityEngine;
using System.Linq;

namespace ShieldAlwaysVisible
{

  [BepInPlugin(ShieldAlwaysVisible.PluginGUID, ShieldAlwaysVisible.PluginName, ShieldAlwaysVisible.PluginVersion)]
  [BepInDependency(Jotunn.Main.ModGuid)]
  [NetworkCompatibility(CompatibilityLevel.NotEnforced, VersionStrictness.Minor)]
  public class ShieldAlwaysVisible : BaseUnityPlugin
  {
    public const string PluginGUID = "ShieldAlwaysVisible";
    public const string PluginName = "ShieldAlwaysVisible";
    public const string PluginVersion = "1.0.0";

    static private Harmony harmony;

    private void Awake()
    {
      Configs.SetupConfigs(Config);
      harmony = new Harmony(PluginGUID);
      harmony.PatchAll(Assembly.GetExecutingAssembly());
    }

    private void OnDestroy()
    {
      harmony?.UnpatchAll(PluginGUID);
    }

    /// <summary>
    /// Starts enabled and only changes through the hotkey during play, so it is not saved between
    /// sessions.
    /// </summary>
    static bool modEnabled = true;

    [HarmonyPatch(typeof(Player), "Update")]
    public class Player_Update_Patch
    {
      public static void Postfix(Player __instance)
      {
        // Update runs for every Player, so only the local player's instance reads the hotkey.
        if (__instance != Player.m_localPlayer) return;

        // A shortcut with no modifiers is checked with plain GetKeyUp on its main key, and any
        // shortcut is also checked with IsUp. Either way the flag flips on key release.
        if (Configs.EnableAndDisableHotkey.Value.Modifiers.Count() == 0 && Input.GetKeyUp(Configs.EnableAndDisableHotkey.Value.MainKey)
            || Configs.EnableAndDisableHotkey.Value.IsUp())
        {
          modEnabled = !modEnabled;
          __instance.Message(MessageHud.MessageType.TopLeft, $"Shield always visible = {(modEnabled ? "on" : "off")}.");
        }
      }
    }

    [HarmonyPatch(typeof(Humanoid), "EquipItem")]
    public static class Humanoid_EquipItem_Patch
    {
      /// <summary>
      /// Carries the shield from Prefix to Postfix within one EquipItem call.
      /// </summary>
      private static ItemData shield;

      public static void Prefix(Humanoid __instance, ItemData item, bool __result)
      {
        if (!(__instance is Player) || !modEnabled)
          return;

        // A shield in the active left hand takes precedence over one already in the hidden slot.
        if (__instance.m_leftItem != null && __instance.m_leftItem.m_shared.m_itemType == ItemData.ItemType.Shield)
        {
          shield = __instance.m_leftItem;
        }
        else if (__instance.m_hiddenLeftItem != null && __instance.m_hiddenLeftItem.m_shared.m_itemType == ItemData.ItemType.Shield)
        {
          shield = __instance.m_hiddenLeftItem;
        }
      }

      public static void Postfix(Humanoid __instance)
      {
        if (!(__instance is Player) || !modEnabled)
          return;

        // Show shield if not equiped or hidden.
        if (shield != null && __instance.m_hiddenLeftItem == null && (__instance.m_leftItem == null || __instance.m_leftItem.m_shared.m_itemType != ItemData.ItemType.Shield))
        {
          // Runs only when the hidden slot ended up empty and the left hand holds no shield, for
          // example after a non-shield item was equipped there.
          __instance.m_hiddenLeftItem = shield;
          __instance.SetupEquipment();
        }

        // Cleared after each handled call so the next equip starts with no recorded shield.
        shield = null;
      }
    }

    [HarmonyPatch(typeof(Humanoid), "HideHandItems")]
    public static class Humanoid_HideHandItems_Patch
    {
      private static ItemData shield;

      public static void Prefix(Humanoid __instance)
      {
        if (!(__instance is Player) || !modEnabled)
          return;

        // Records the hidden shield only when the left hand does not already hold a shield.
        if (__instance.m_hiddenLeftItem != null && __instance.m_hiddenLeftItem.m_shared.m_itemType == ItemData.ItemType.Shield && (__instance.m_leftItem == null || __instance.m_leftItem.m_shared.m_itemType != ItemData.ItemType.Shield))
        {
          shield = __instance.m_hiddenLeftItem;
        }
      }

      public static void Postfix(Humanoid __instance)
      {
        if (!(__instance is Player) || !modEnabled)
          return;

        // Show shield if not equiped or hidden.
        if (shield != null && __instance.m_hiddenLeftItem == null)
        {
          // Puts the recorded shield back only if the hide call left the hidden slot empty.
          __instance.m_hiddenLeftItem = shield;
          __instance.SetupEquipment();
        }

        shield = null;
      }
    }
  }
}
