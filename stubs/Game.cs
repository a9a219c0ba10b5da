// Stand-in for the game: items, HUD message types, and characters moving items between hands and back (hidden slots).
using System;

public class ItemDrop
{
  public class ItemData
  {
    public enum ItemType { Shield, TwoHandedWeapon, Torch }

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
  public ItemDrop.ItemData m_leftItem, m_rightItem, m_hiddenLeftItem;

  public bool EquipItem(ItemDrop.ItemData item)
  {
    if (item.m_shared.m_itemType == ItemDrop.ItemData.ItemType.TwoHandedWeapon) { m_rightItem = item; m_leftItem = null; }
    else m_leftItem = item;
    m_hiddenLeftItem = null;
    SetupEquipment();
    return true;
  }

  public void HideHandItems()
  {
    m_hiddenLeftItem = m_leftItem;
    m_leftItem = m_rightItem = null;
    SetupEquipment();
  }

  // The game's drawing: the hands and the back in one line.
  public void SetupEquipment()
  {
    Console.WriteLine($"left: {Name(m_leftItem)}, right: {Name(m_rightItem)}, back: {Name(m_hiddenLeftItem)}");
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
