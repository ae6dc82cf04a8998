/*
 * Declares two callback delegates and ListBoxData, which pairs display text with an arbitrary key;
 * ToString returns the text, so list controls holding the object show it.
 */
using System.Windows.Forms;

namespace Belnelia.SupplyChain.PIMS.PimsInput.WinFormWidgets
{
	public delegate void SetViewDirtyDelegate();
	
	public delegate bool ConfirmDeleteCallback();

	public class ListBoxData
	{
		string displayText;
		object key;
		
		public ListBoxData(string DisplayText, object Key)
		{
			displayText = DisplayText;
			key = Key;
		}

		public string DisplayText
		{
			get{return displayText;}
			set{displayText = value;}
		}

		public object Key
		{
			get{return key;}
			set{key = value;}
		}

		public override string ToString()
		{
			return displayText;
		}
	}
}
