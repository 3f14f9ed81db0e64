/*
 * Runs the plugin once under the stubs and prints the first registered scene.
 */
#:project ../src/Metal_Grill_Sausage.csproj
new UnityEngine.GameObject().AddComponent<Packer.Metal_Grill_Sausage.Metal_Grill_SausagePlugin>();
System.Console.WriteLine("Scene: " + Atlas.AtlasPlugin.Scenes[0]);
