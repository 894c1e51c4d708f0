// Stand-in for the namespaces that the game's scripts only name in a "using" (HOTween, the A* JsonFx serializer, UnityScript and Boo runtime libraries); no type from them is used, so each holds one empty marker.
namespace Holoville.HOTween { internal static class Marker { } }
namespace Pathfinding.Serialization.JsonFx { internal static class Marker { } }
namespace UnityScript.Lang { internal static class Marker { } }
namespace Boo.Lang { internal static class Marker { } }
