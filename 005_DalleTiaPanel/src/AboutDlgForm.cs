using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace DalleTia.AboutDialog
{
	/// <summary>
	/// The about box: the product key name, the assembly's name and version, and OK.
	/// </summary>
	public class AboutDlgForm : Form
	{
		public AboutDlgForm(string productKeyName, object owner, Assembly assembly)
		{
			AssemblyName name = assembly.GetName();
			Text = "バージョン情報";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ClientSize = new Size(300, 110);
			Controls.Add(new Label { Text = productKeyName + "\n" + name.Name + " " + name.Version, Location = new Point(12, 12), Size = new Size(276, 50) });
			Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(213, 75) };
			Controls.Add(ok);
			AcceptButton = ok;
		}
	}
}
