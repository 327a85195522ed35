using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;

namespace DalleTia.Controls
{
	/// <summary>
	/// What a change of the watched key is noticed for.
	/// </summary>
	[Flags]
	public enum RegChangeNotifyFilter
	{
		Key = 1,
		Attribute = 2,
		RegValue = 4,
		Security = 8,
	}

	/// <summary>
	/// Raises RegistryChanged on the form's thread when the values under WatchRegistryKey change;
	/// the key is polled with a Windows Forms timer.
	/// </summary>
	public class StyleNameWatcher : Component
	{
		private readonly Timer m_timer = new Timer();
		private string m_lastValues;

		public event EventHandler RegistryChanged;

		public StyleNameWatcher(IContainer container)
		{
			container.Add(this);
			m_timer.Interval = 500;
			m_timer.Tick += (s, e) => Poll();
		}

		public RegChangeNotifyFilter RegChangeNotifyFilter { get; set; }

		/// <summary>Full key name with its hive, e.g. HKEY_CURRENT_USER\Software\...</summary>
		public string WatchRegistryKey { get; set; }

		public void Start(Form form)
		{
			m_lastValues = ReadValues();
			m_timer.Start();
		}

		private void Poll()
		{
			string values = ReadValues();
			if (values != m_lastValues)
			{
				m_lastValues = values;
				RegistryChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		private string ReadValues()
		{
			int split = WatchRegistryKey.IndexOf('\\');
			RegistryKey hive = WatchRegistryKey.StartsWith("HKEY_LOCAL_MACHINE") ? Registry.LocalMachine : Registry.CurrentUser;
			using (RegistryKey key = hive.OpenSubKey(WatchRegistryKey.Substring(split + 1)))
			{
				return key == null ? null : string.Join("\n", key.GetValueNames().Select(n => n + "=" + key.GetValue(n)));
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) m_timer.Dispose();
			base.Dispose(disposing);
		}
	}
}
