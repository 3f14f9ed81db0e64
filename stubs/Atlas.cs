// Stand-in for Atlas, the scene loader: keeps each scene path registered.
using System.Collections.Generic;

namespace Atlas
{
	public static class AtlasPlugin
	{
		public static List<string> Scenes = new List<string>();
		public static void RegisterScene(string path) { Scenes.Add(path); }
	}
}
