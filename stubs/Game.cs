// Stand-in for the game: items, HUD message types, and characters moving items between hands and back (hidden slots).
using System;

public class ItemDrop
{
  public class ItemData
  {
    public enum ItemType { OneHandedWeapon, Shield, TwoHandedWeapon, Torch }

    public class SharedData
    {
      public ItemType m_itemType;
    }

    public SharedData m_shared = new SharedData();
  }
}

public class MessageHud
{
  public enum MessageType { TopLeft }
}

public class Humanoid
{
  public ItemDrop.ItemData m_leftItem, m_rightItem, m_hiddenLeftItem, m_hiddenRightItem;

  public bool EquipItem(ItemDrop.ItemData item)
  {
    switch (item.m_shared.m_itemType)
    {
      case ItemDrop.ItemData.ItemType.TwoHandedWeapon: m_rightItem = item; m_leftItem = null; break;
      case ItemDrop.ItemData.ItemType.OneHandedWeapon: m_rightItem = item; break;
      default: m_leftItem = item; break;
    }
    m_hiddenLeftItem = m_hiddenRightItem = null;
    SetupEquipment();
    return true;
  }

  public void HideHandItems()
  {
    if (m_leftItem == null && m_rightItem == null) return;
    m_hiddenLeftItem = m_leftItem;
    m_hiddenRightItem = m_rightItem;
    m_leftItem = m_rightItem = null;
    SetupEquipment();
  }

  // The game's drawing: the hands and the back in one line.
  public void SetupEquipment()
  {
    Console.WriteLine($"left: {Name(m_leftItem)}, right: {Name(m_rightItem)}, back: {Name(m_hiddenLeftItem)} {Name(m_hiddenRightItem)}");
  }

  static string Name(ItemDrop.ItemData item) => item?.m_shared.m_itemType.ToString() ?? "-";
}

public class Player : Humanoid
{
  public static Player m_localPlayer;

  // The engine calls it every frame.
  private void Update() { }

  public void Message(MessageHud.MessageType type, string msg)
  {
    Console.WriteLine(msg);
  }
}
