// Stand-in for BepInEx, the game's plugin loader.
using System;

namespace BepInEx
{
	public class BaseUnityPlugin : UnityEngine.MonoBehaviour
	{
		/// <summary>
		/// Stays null here; BepInEx creates it for each plugin.
		/// </summary>
		protected Logging.ManualLogSource Logger;
	}
	public class BepInPlugin : Attribute
	{
		public BepInPlugin(string guid, string name, string version) { }
	}
	public class BepInProcess : Attribute
	{
		public BepInProcess(string name) { }
	}
	public class BepInDependency : Attribute
	{
		public BepInDependency(string guid, string version) { }
	}
}
namespace BepInEx.Logging
{
	public class ManualLogSource { }
}
namespace BepInEx.Configuration { }
namespace BepInEx.Bootstrap { }
