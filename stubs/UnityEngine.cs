// Stand-in for the engine's keyboard (UnityEngine): the caller fills the keys held and those released in this frame.
using System.Collections.Generic;

namespace UnityEngine
{
  public enum KeyCode { L }

  public static class Input
  {
    public static readonly HashSet<KeyCode> Held = new HashSet<KeyCode>();
    public static readonly HashSet<KeyCode> Released = new HashSet<KeyCode>();

    public static bool GetKey(KeyCode key) => Held.Contains(key);

    public static bool GetKeyUp(KeyCode key) => Released.Contains(key);
  }
}
