/*
 * Loads assemblies stored as byte arrays in the embedded resource set into a dictionary keyed by
 * full name, and serves them through the AssemblyResolve event. The static constructor fills the
 * dictionary before Main runs. RunCode then passes the dictionary to PluginManager, detaches the
 * resolver, registers two libraries as standard plugins, and runs the bundled script through
 * ScriptEngine.
 */
using System;
using System.Reflection;
using System.Resources;
using System.Collections.Generic;
using Produire;
using Produire.TypeModel;

class MainClass
{
	/// <summary>
	/// Lookups match only when the requested name equals an assembly's exact FullName string.
	/// </summary>
	public static Dictionary<string, Assembly> list = new Dictionary<string, Assembly>();
	static ResourceManager rm;

	static MainClass()
	{
		rm = new ResourceManager("easy-textviewer.PApplication", typeof(MainClass).Assembly);
		// The handler is attached before loading, so references between embedded assemblies
		// resolve from the dictionary as it fills.
		AppDomain.CurrentDomain.AssemblyResolve += Resolve;

		//Embed Assembly
		Assembly asm = Assembly.Load((byte[])rm.GetObject("utopiatHost"));
		list[asm.FullName] = asm;
		asm = Assembly.Load((byte[])rm.GetObject("utopiatControl"));
		list[asm.FullName] = asm;
		asm = Assembly.Load((byte[])rm.GetObject("ProduireCore"));
		list[asm.FullName] = asm;
		asm = Assembly.Load((byte[])rm.GetObject("Produire.File, Version=1.0.0.0, Culture=neutral, PublicKeyToken=cdfd51753ea89a11"));
		list[asm.FullName] = asm;
		asm = Assembly.Load((byte[])rm.GetObject("Produire.WinControl, Version=1.0.0.0, Culture=neutral, PublicKeyToken=cdfd51753ea89a11"));
		list[asm.FullName] = asm;
	}

	static Assembly Resolve(object sender, ResolveEventArgs args)
	{
		string name = args.Name;
		if(list.ContainsKey(name) == false)
		{
			try{
				//Only when load resource
				Assembly req = Assembly.Load((byte[])rm.GetObject(name));
				list[req.FullName] = req;
			}
			catch
			{
				// Error
			}
		}
		Assembly result;
		// The result stays null if the name is still absent, including when the loaded assembly's
		// FullName differs from the requested name.
		list.TryGetValue(name, out result);
		return result;
	}

	[STAThread]
	public static void Main (string[] a)
	{
		System.Windows.Forms.Application.EnableVisualStyles();
		System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
		MainClass application = new MainClass();
		application.RunCode(a);
	}

	internal void RunCode(string[] args)
	{
		// The dictionary is replaced by whatever PluginManager returns before the resolver is
		// detached.
		list = PluginManager.GetResourceAssemblies(list);
		AppDomain.CurrentDomain.AssemblyResolve -= Resolve;

		PluginManager.LoadBaseLibrary();
		var manager = new PluginManager();
		manager.LoadAsStandard(MainClass.list["Produire.File, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null"], "Produire.File.dll");
		manager.LoadAsStandard(MainClass.list["Produire.WinControl, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null"], "Produire.WinControl.dll");
		var thisAssembly = Assembly.GetEntryAssembly();
		var se = new ScriptEngine();
		se.ApplicationArguments = args;
		se.SetDreamer();
		var file = ProduireFile.Load(thisAssembly, "easy-textviewer", "easy-textviewer.rdrx");
		// If the script file doesn't load, RunCode returns without running anything.
		if (file != null)
			se.Run(file, manager);
	}
}
