// Stand-in for HarmonyX's CreateAndPatchAll over Lib.Harmony.
using System.Reflection;

namespace HarmonyLib
{
	public static class HarmonyX
	{
		extension(Harmony)
		{
			public static Harmony CreateAndPatchAll(Assembly assembly, string harmonyInstanceId)
			{
				Harmony harmony = new Harmony(harmonyInstanceId);
				harmony.PatchAll(assembly);
				return harmony;
			}
		}
	}
}
