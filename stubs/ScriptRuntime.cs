// Stand-in for the script runtime ProduireCore: only the members the launcher calls.
// A script here is a compiled assembly; Run invokes its entry point.
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace Produire
{
	public class PluginManager
	{
		public static Dictionary<string, Assembly> GetResourceAssemblies(Dictionary<string, Assembly> list)
		{
			return list;
		}

		public static void LoadBaseLibrary()
		{
		}

		public void LoadAsStandard(Assembly assembly, string fileName)
		{
		}
	}

	public class ScriptEngine
	{
		public string[] ApplicationArguments { get; set; }

		public void SetDreamer()
		{
		}

		public void Run(TypeModel.ProduireFile file, PluginManager manager)
		{
			Assembly.Load(file.Code).EntryPoint.Invoke(null, new object[] { ApplicationArguments });
		}
	}
}

namespace Produire.TypeModel
{
	public class ProduireFile
	{
		internal byte[] Code;

		public static ProduireFile Load(Assembly assembly, string name, string resourceName)
		{
			using (Stream stream = assembly.GetManifestResourceStream(resourceName))
			{
				if (stream == null)
					return null;
				var memory = new MemoryStream();
				stream.CopyTo(memory);
				return new ProduireFile { Code = memory.ToArray() };
			}
		}
	}
}
