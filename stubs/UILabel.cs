// Stand-in for NGUI's label: only the text that the banner sets.
public class UILabel
{
	public string text;
}
