// Stand-in for the Jotunn library: its mod id and the network compatibility attribute.
using System;

namespace Jotunn
{
  public class Main
  {
    public const string ModGuid = "Jotunn";
  }
}

namespace Jotunn.Utils
{
  public enum CompatibilityLevel { NotEnforced }

  public enum VersionStrictness { Minor }

  public class NetworkCompatibility : Attribute
  {
    public NetworkCompatibility(CompatibilityLevel enforce, VersionStrictness strictness) { }
  }
}
