// The text viewer script: shows a file's text read-only, asking for the file when none is given.
using System.IO;
using System.Windows.Forms;

class TextViewer
{
	public static void Main(string[] args)
	{
		string path;
		if (args.Length > 0)
			path = args[0];
		else
		{
			var dialog = new OpenFileDialog();
			if (dialog.ShowDialog() != DialogResult.OK)
				return;
			path = dialog.FileName;
		}
		var form = new Form { Text = Path.GetFileName(path) };
		form.Controls.Add(new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, Text = File.ReadAllText(path) });
		Application.Run(form);
	}
}
