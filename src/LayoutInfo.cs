using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.Collections;

namespace Belnelia.SupplyChain.PIMS.PimsInput.WinFormWidgets
{
	/// <summary>
	/// A serializable class that will contain window positions.
	/// </summary>
	[XmlRoot("layout", Namespace = "", IsNullable = false)]
	public class LayoutInfo
	{
		/// <summary>
		/// Tells XmlSerializer that the untyped ArrayList holds FormPosition elements; without it
		/// the list cannot be written.
		/// </summary>
		[XmlElement(Type=typeof(FormPosition))] 
		public ArrayList formPositions;

		/// <summary>
		/// Default constructor needed for Serialization
		/// Instanciate the arrays to avoid null reference exception.
		/// </summary>
		public LayoutInfo()
		{
			// Makes sure the list is never null, even after reading a layout with no form
			// elements.
			formPositions = new ArrayList();
		}
	}

	/// <summary>
	/// A serializable class that actually represent one form position.
	/// </summary>
	[XmlRoot("forms", Namespace = "", IsNullable = true)]
	public class FormPosition
	{
		// form's name   : used to store / retreive positions.
		public string name;
		// form's size   : used to store / retreive size.
		public Size size;
		// form's location
		public Point location;
		// size of the control managed by a splitter
		public Size sizeSplitterManagedControl;

		// boolean used to signal xmlserializer to actually serialize variable sizeSplitterManagedControl or not.
		[XmlIgnore]
		public bool sizeSplitterManagedControlSpecified = false;
		// boolean used to signal xmlserializer to actually serialize variable location or not.
		[XmlIgnore]
		public bool locationSpecified  = false;

		// and form's state  (maximized, minized, normal)
		public FormWindowState state;
		// boolean used to signal xmlserializer to actually serialize variable state or not.
		[XmlIgnore]
		public bool stateSpecified     = false;

		/// <summary>
		/// XmlSerializer needs a public constructor with no parameters.
		/// </summary>
		public FormPosition()
		{
		}
	}
}
