namespace EvtaTra
{
	/// <summary>
	/// The workspace's rounded caption panels (hierarchy and search). Header, footer, images,
	/// collapse and style properties the designer sets all come from the caption panel.
	/// </summary>
	public class RoundPanel : ObriRex.NicePanel.NicePanel
	{
	}
}
