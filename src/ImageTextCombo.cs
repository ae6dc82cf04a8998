using System;
using System.Drawing;
using System.Windows.Forms;

namespace Belnelia.SupplyChain.PIMS.PimsInput.WinFormWidgets
{   
	/// <summary>
	/// Inherited Combo allowing images and Colors through ImageTextItems.
	/// </summary>
	public class ImageTextCombo:ComboBox
	{
		private ImageList imageListColl=new ImageList();
		public ImageTextCombo()
		{
			InitialSettings();
		}

		private void InitialSettings()
		{
			// Fixed owner draw is what makes OnDrawItem below run for every item.
			DrawMode=DrawMode.OwnerDrawFixed;
		}
		
		public ImageList ImageList
		{
			get
			{
				return imageListColl;
			}
			set
			{
				imageListColl=value;
			}	
		}
		private Color getItemColor(ImageTextItem item, DrawItemEventArgs eArgs)
		{
			Color itemColor;
			// Transparent is the default color and means that no color was set, so the combo's own
			// fore color is used.
			if (item.ForeColor!=Color.FromKnownColor(KnownColor.Transparent))
				itemColor=item.ForeColor;
			else
				itemColor=eArgs.ForeColor;
			return itemColor;
		}
		private Font getFontWeight(ImageTextItem item, DrawItemEventArgs eArgs)
		{
			Font f;
			if (item.Bold || item.Italics)
				f=new Font (eArgs.Font, (item.Bold ? FontStyle.Bold : FontStyle.Regular) | (item.Italics ? FontStyle.Italic : FontStyle.Regular));
			else
				f=eArgs.Font;
			return f;
		}
		private void setAttributes(ImageTextItem item, DrawItemEventArgs eArgs, ref Font f, ref Color color)
		{
			color=getItemColor(item, eArgs);		
			f=getFontWeight(item, eArgs);
		}
		protected override void OnDrawItem(DrawItemEventArgs eArgs)
		{
			eArgs.DrawBackground();
			eArgs.DrawFocusRectangle();
			int x=eArgs.Bounds.Left;
			int y=eArgs.Bounds.Top;
			// The text starts one image width to the right whether or not the item has an image,
			// so all texts line up.
			int iTextPos=x + imageListColl.ImageSize.Width;
			ImageTextItem item;
			Font f=null;
			Color color=ImageTextItem.DefaultColor;

			try
			{
				item = (ImageTextItem)Items[eArgs.Index];
				setAttributes(item, eArgs, ref f, ref color);
				// ImagePos and ImageIndex are the same value; -1 means the item has no image.
				if (item.ImagePos!=-1)
					ImageList.Draw(eArgs.Graphics,x,y,item.ImageIndex);
				using (SolidBrush brush = new SolidBrush (color)) eArgs.Graphics.DrawString(item.Text,f,brush, iTextPos,y);
				// A bold or italic font was made for this item alone.
				if (f != eArgs.Font) f.Dispose();

			}
			catch
			{
				using (SolidBrush brush = new SolidBrush(eArgs.ForeColor))
				{
					if (eArgs.Index!=-1)
						eArgs.Graphics.DrawString( Items[eArgs.Index].ToString(),eArgs.Font, brush,iTextPos,y);		
					else 
						eArgs.Graphics.DrawString(this.Text,eArgs.Font,brush,iTextPos,y);			
				}
			}
			base.OnDrawItem (eArgs);
		}
	}

	//Item class for Image Text Combos
	public class ImageTextItem
	{
		//data member for the foreground font color
        private Color fontColor = DefaultColor;
		private object tag;

		//data member to determine the position of the image which will be drawn next to the current item on a Drawing Object
		private int imagePos=-1; 
		private bool bold;
		private bool italics;
		private int size;
		private string text;
        /// <summary>
        /// Transparent works as the value for "no color set"; OnDrawItem then uses the combo's fore
        /// color.
        /// </summary>
        public static readonly Color DefaultColor = Color.FromKnownColor(KnownColor.Transparent);

		//implements a value type enum to support the internal state of the image which is drawn on the Combo box
		public enum ImageState {Empty=-1, Filled=0};	
		
		public ImageTextItem(string Text)
		{
			text=Text;
		}
		
		public ImageTextItem(string Text, int ImagePos):this(Text)
		{
			imagePos=ImagePos;
		}
		
		//exposed for BidWise consistency for color property
		public Color ForeColor 
		{
			get
			{
				return FontColor;
			}
			set
			{
				FontColor=value;
			}
		}
		
		public Color FontColor
		{
			get
			{
				return fontColor;
			}
			set
			{
				fontColor=value;
			}
		}
		
		public bool Italics
		{
			get
			{
				return italics;
			}
			set
			{
				italics=value;
			}		
		}
		
		public bool Bold
		{
			get
			{
				return bold;
			}
			set
			{
				bold=value;
			}		
		}
		public string Text
		{
			get
			{
				return text;
			}
			set
			{
				text=value;
			}		
		}
		
		public int Size
		{
			get
			{
				return size;
			}
			set
			{
				size=value;
			}		
		}

		//Duplication for BidWise consistency
		public string this[int index]
		{
			get
			{
				// Returns Text for any index.
				return Text;
			}
		}

		//Duplication for BidWise consistency
		public int this[string text]
		{
			get
			{
				// Returns ImagePos whatever key is given.
				return ImagePos;
			}
		}

		//Duplication for BidWise consistency
		public int ImageIndex
		{
			get
			{
				return ImagePos;
			}
			set
			{
				ImagePos=value;
			}
		}
		
		public int ImagePos
		{
			get
			{
				return imagePos;
			}
			set
			{
				imagePos=value;
			}		
		}
		
		public object Tag
		{
			get
			{
				return tag;
			}
			set
			{
				tag=value;
			}
		}

		//implements a readonly property which gets information on whether the current instance has a image filled in or not
		public ImageState ImageStatus
		{
			get
			{
				// Any negative position, not only -1, counts as having no image.
				if (imagePos < 0)
					return ImageState.Empty;
				else
					return ImageState.Filled;
			}
		}

		public override string ToString()
		{
			return text;
		}
	}
}
