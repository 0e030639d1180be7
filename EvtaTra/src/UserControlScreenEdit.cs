using System.Windows.Forms;

namespace EvtaTra
{
	/// <summary>
	/// Base of the screen editors: a scrolling panel of field editors that Util.SetEntity fills.
	/// </summary>
	public class UserControlScreenEdit : UserControl
	{
		public UserControlScreenEdit()
		{
			AutoScroll = true;
		}
	}
}
