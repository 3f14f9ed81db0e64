// Stand-in for HarmonyX's CreateAndPatchAll over Lib.Harmony.
using System.Reflection;

namespace HarmonyLib
{
	public static class HarmonyX
	{
		extension(Harmony)
		{
			public static void CreateAndPatchAll(Assembly assembly, string harmonyInstanceId) { new Harmony(harmonyInstanceId).PatchAll(assembly); }
		}
	}
}
