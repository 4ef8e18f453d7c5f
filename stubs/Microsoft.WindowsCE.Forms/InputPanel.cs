// Stand-in for the Pocket PC soft input panel (Microsoft.WindowsCE.Forms.InputPanel), a device that
// desktop .NET does not have. It models a 240x320 screen: a 26 pixel task bar at the top, a 26 pixel
// menu bar at the bottom and, while the panel is up, an 80 pixel panel just above the menu bar.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Microsoft.WindowsCE.Forms
{
	public class InputPanel : IDisposable
	{
		// one panel per device: every instance shares its state
		private static bool enabled;
		private static readonly List<InputPanel> live = new List<InputPanel>();

		public event EventHandler EnabledChanged;

		public InputPanel()
		{
			live.Add(this);
		}

		public bool Enabled
		{
			get { return enabled; }
			set
			{
				if (enabled == value)
					return;
				enabled = value;
				foreach (InputPanel panel in live.ToArray())
				{
					if (panel.EnabledChanged != null)
						panel.EnabledChanged(panel, EventArgs.Empty);
				}
			}
		}

		public Rectangle VisibleDesktop
		{
			get { return new Rectangle(0, 26, 240, enabled ? 188 : 268); }
		}

		public void Dispose()
		{
			live.Remove(this);
		}
	}
}
