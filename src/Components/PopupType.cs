namespace Sybenex.Components
{
	public enum PopupType
	{
		Exclamation,
		New
	}
}
