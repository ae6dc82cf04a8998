/*
 * Tests for the attribute flags and for how they become colours, brushes and corner markers.
 * DataAttribute packs groups of state bits into one int; AttributeColors and AttributeBrushes turn
 * that int into palette colours, fill brushes and markers. The palette index, the custom intensity
 * and the hide flags are static and shared. Each test that changes them restores them in finally,
 * and the assembly attribute makes the tests run one at a time.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using Belnelia.SupplyChain.PIMS.PimsInput.WinFormWidgets;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WinFormWidgets.Tests
{
	public class AttributeTests
	{
		[Fact]
		public void StateBitsReadAndWrite()
		{
			DataAttribute a = new DataAttribute();
			a.InheritedState = DataAttribute.StateInherited.Override;
			a.UpdateableState = DataAttribute.StateUpdateable.Readonly;
			a.MessageLevel = DataAttribute.StateMessageLevel.Warning;
			a.HasComment = true;
			a.MoreInStack = true;
			// Each of the five setters adds its own distinct bit, so the packed value is the OR of
			// five bits.
			Assert.Equal(0x2 | 0x4 | 0x20 | 0x200 | 0x80, a.Attribute);
			Assert.True(a.Override);
			Assert.False(a.IsAuditState);

			// Each setter replaces its own group of bits and leaves the others alone.
			a.MessageLevel = DataAttribute.StateMessageLevel.Error;
			a.InheritedState = DataAttribute.StateInherited.Inherited;
			a.UpdateableState = DataAttribute.StateUpdateable.Updated;
			a.HasComment = false;
			// 0x80 is the only bit left from before, and MoreInStack is the only flag nothing in
			// between touched.
			Assert.Equal(0x1 | 0x8 | 0x40 | 0x80, a.Attribute);
			Assert.Equal(DataAttribute.StateMessageLevel.Error, a.MessageLevel);
			Assert.Equal(DataAttribute.StateUpdateable.Updated, a.UpdateableState);

			// The read-only bit is present too, yet UpdateableState reports Audit. The audit bits
			// win over it.
			a.Attribute = (int)DataAttribute.StateAudit.Inserted | (int)DataAttribute.State.Readonly;
			Assert.True(a.IsAuditState);
			Assert.Equal(DataAttribute.StateUpdateable.Audit, a.UpdateableState);

			// With more than one message bit set, the most severe level is reported.
			a.Attribute = (int)(DataAttribute.State.Error | DataAttribute.State.Messages);
			Assert.Equal(DataAttribute.StateMessageLevel.Error, a.MessageLevel);
			a.Attribute = (int)(DataAttribute.State.Warning | DataAttribute.State.Messages);
			Assert.Equal(DataAttribute.StateMessageLevel.Warning, a.MessageLevel);
		}

		[Fact]
		public void AttributeColumnNames()
		{
			Assert.Equal("Qty__Attrib", AttributeColumns.AttribColumnName("Qty"));
			Assert.True(AttributeColumns.IsAttribColumnName("Qty__Attrib"));
			Assert.False(AttributeColumns.IsAttribColumnName("Qty"));
		}

		[Fact]
		public void EachPaletteAnswersItsColours()
		{
			// Each row lists one palette in the order Default, Inherited, Overridden, Error,
			// Warning, Updated, matching the names below. Row 4 is the Custom palette, filled by
			// the constructor call.
			Color[][] palettes = {
				new[] { AttributeColors.ColorDefault, AttributeColors.ColorInherited, AttributeColors.ColorOverridden, AttributeColors.ColorError, AttributeColors.ColorWarning, AttributeColors.ColorUpdated },
				new[] { AttributeColors.ColorDefaultLaptop, AttributeColors.ColorInheritedLaptop, AttributeColors.ColorOverriddenLaptop, AttributeColors.ColorErrorLaptop, AttributeColors.ColorWarningLaptop, AttributeColors.ColorUpdatedLaptop },
				new[] { AttributeColors.ColorDefaultProjector, AttributeColors.ColorInheritedProjector, AttributeColors.ColorOverriddenProjector, AttributeColors.ColorErrorProjector, AttributeColors.ColorWarningProjector, AttributeColors.ColorUpdatedProjector },
				new[] { AttributeColors.ColorDefaultHighContrast, AttributeColors.ColorInheritedHighContrast, AttributeColors.ColorOverriddenHighContrast, AttributeColors.ColorErrorHighContrast, AttributeColors.ColorWarningHighContrast, AttributeColors.ColorUpdatedHighContrast },
				new[] { Color.Gray, Color.Green, Color.Blue, Color.Purple, Color.Brown, Color.Pink },
			};
			Color[] custom = palettes[4];
			// The constructor fills the Custom palette with these six colours and sets its
			// read-only intensity to 25.
			new AttributeColors(custom[0], custom[1], custom[2], custom[3], custom[4], custom[5], 25);
			string[] names = { "Base", "Inherited", "Overridden", "Error", "Warning", "Update" };
			try
			{
				for (int p = 0; p < palettes.Length; p++)
				{
					AttributeColors.ColorSchemeIndex = p;
					for (int n = 0; n < names.Length; n++)
						Assert.Equal(palettes[p][n], AttributeColors.ColorChooser(names[n]));
					// The audit colour and the white fallback for an unknown name are the same in
					// every palette.
					Assert.Equal(AttributeColors.ColorAuditInserted, AttributeColors.ColorChooser("AuditInserted"));
					Assert.Equal(Color.White, AttributeColors.ColorChooser("NoSuchState"));
				}
			}
			finally
			{
				AttributeColors.ColorSchemeIndex = 0;
			}
		}

		[Fact]
		public void AltColorDarkensByThePaletteIntensity()
		{
			try
			{
				AttributeColors.ColorSchemeIndex = 1;
				// Laptop palette: each channel drops by 80, so 106, 255, 255 becomes 26, 175, 175.
				Assert.Equal(Color.FromArgb(26, 175, 175), AttributeBrushes.AltColor(Color.FromArgb(106, 255, 255)));
				AttributeColors.ColorSchemeIndex = 0;
				// Default palette: each channel drops by 25 and stops at 0, so 10, 25, 255 becomes
				// 0, 0, 230.
				Assert.Equal(Color.FromArgb(0, 0, 230), AttributeBrushes.AltColor(Color.FromArgb(10, 25, 255)));

				// The Custom palette uses the intensity its constructor was given, clamped to 0..225.
				new AttributeColors(Color.White, Color.White, Color.White, Color.Red, Color.Orange, Color.Yellow, -40);
				AttributeColors.ColorSchemeIndex = 4;
				// With intensity -40 each channel rises by 40. That gives 200 to 240, held at 225;
				// 100 to 140; and 0 to 40.
				Assert.Equal(Color.FromArgb(225, 140, 40), AttributeBrushes.AltColor(Color.FromArgb(200, 100, 0)));
				new AttributeColors(Color.White, Color.White, Color.White, Color.Red, Color.Orange, Color.Yellow, 60);
				// With intensity 60 the channels become 200-60=140, 50-60 held at 0, and
				// 255-60=195.
				Assert.Equal(Color.FromArgb(140, 0, 195), AttributeBrushes.AltColor(Color.FromArgb(200, 50, 255)));
			}
			finally
			{
				AttributeColors.ColorSchemeIndex = 0;
				// Restores the intensity the palette test gives the Custom palette, since the
				// constructor calls above changed this shared value.
				AttributeColors.ReadOnlyIntensityCustom = 25;
			}
		}

		/// <summary>
		/// SetBrushes replaces both brushes through ref, so starting from null shows the brushes
		/// are its own.
		/// </summary>
		static Brush Set(int attribute, out Brush fore)
		{
			Brush back = null;
			fore = null;
			AttributeBrushes.SetBrushes(ref back, ref fore, new DataAttribute(attribute));
			return back;
		}

		/// <summary>
		/// The cast holds only for attributes that get a solid fill. Read-only cells get a
		/// HatchBrush instead.
		/// </summary>
		static Color BackOf(int attribute)
		{
			Brush fore;
			return ((SolidBrush)Set(attribute, out fore)).Color;
		}

		[Fact]
		public void SetBrushesFollowsThePriorityOrder()
		{
			Brush fore;
			int inherited = (int)DataAttribute.State.Inherited, readOnly = (int)DataAttribute.State.Readonly;
			// Updated beats inheritance.
			Assert.Equal(AttributeColors.ColorUpdated, ((SolidBrush)Set((int)DataAttribute.State.Override | (int)DataAttribute.State.Updated, out fore)).Color);
			Assert.Equal(AttributeColors.ColorUpdatedFore, ((SolidBrush)fore).Color);
			// Each audit kind has its colour; an extra bit falls back to the audit default.
			Assert.Equal(AttributeColors.ColorAuditInserted, BackOf((int)DataAttribute.StateAudit.Inserted));
			Assert.Equal(AttributeColors.ColorAuditDeleted, BackOf((int)DataAttribute.StateAudit.Deleted));
			Assert.Equal(AttributeColors.ColorAuditNewRow, BackOf((int)DataAttribute.StateAudit.NewRow));
			Assert.Equal(AttributeColors.ColorAuditDefault, BackOf((int)DataAttribute.StateAudit.Inserted | (int)DataAttribute.State.HasComment));
			// DontCare hides the text in the background colour; Original is plain.
			Assert.Same(Set((int)DataAttribute.State.DontCare, out fore), fore);
			Set((int)DataAttribute.State.Original, out fore);
			Assert.Equal(AttributeColors.ColorDefaultFore, ((SolidBrush)fore).Color);
			// Inherited, overridden and base cells, hatched in the darker shade when read-only.
			Assert.Equal(AttributeColors.ColorInherited, BackOf(inherited));
			Assert.Equal(AttributeColors.ColorOverridden, BackOf((int)DataAttribute.State.Override));
			Assert.Equal(AttributeColors.ColorDefault, BackOf(0));
			// Inherited and read-only together give a hatch: the normal colour as background and
			// AltColor's darker shade as foreground.
			HatchBrush hatch = Assert.IsType<HatchBrush>(Set(inherited | readOnly, out fore));
			// The colours are compared through ToArgb because Color equality also compares names,
			// and a named colour never equals its FromArgb twin.
			Assert.Equal(AttributeColors.ColorInherited.ToArgb(), hatch.BackgroundColor.ToArgb());
			Assert.Equal(AttributeBrushes.AltColor(AttributeColors.ColorInherited).ToArgb(), hatch.ForegroundColor.ToArgb());
		}

		/// <summary>
		/// The rectangle 0 to 19 covers the 20-pixel bitmap, so (1,1) and (17,1) fall in the top
		/// corners and (10,10) in the middle.
		/// </summary>
		static Bitmap Paint(DataAttribute attr)
		{
			Bitmap bmp = new Bitmap(20, 20);
			using (Graphics g = Graphics.FromImage(bmp))
			{
				g.Clear(Color.White);
				AttributeBrushes.PaintAttributes(g, new Rectangle(0, 0, 19, 19), attr);
			}
			return bmp;
		}

		[Fact]
		public void MarkersShowAndHide()
		{
			DataAttribute attr = new DataAttribute();
			attr.MessageLevel = DataAttribute.StateMessageLevel.Error;
			attr.HasComment = true;
			Bitmap bmp = Paint(attr);
			// The message marker is drawn in the top-left corner, the comment marker in the
			// top-right, and the middle is left unpainted.
			Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(1, 1).ToArgb());
			Assert.Equal(Color.Magenta.ToArgb(), bmp.GetPixel(17, 1).ToArgb());
			Assert.Equal(Color.White.ToArgb(), bmp.GetPixel(10, 10).ToArgb());

			attr.MessageLevel = DataAttribute.StateMessageLevel.Warning;
			Assert.Equal(Color.Orange.ToArgb(), Paint(attr).GetPixel(1, 1).ToArgb());
			attr.MessageLevel = DataAttribute.StateMessageLevel.Message;
			Assert.Equal(Color.Gray.ToArgb(), Paint(attr).GetPixel(1, 1).ToArgb());
			try
			{
				AttributeBrushes.HideMessages = true;
				// With HideMessages set, the message marker is no longer drawn.
				Assert.Equal(Color.White.ToArgb(), Paint(attr).GetPixel(1, 1).ToArgb());
				attr.MessageLevel = DataAttribute.StateMessageLevel.Error;
				AttributeBrushes.HideErrors = true;
				// HideErrors hides the error marker in the same way.
				Assert.Equal(Color.White.ToArgb(), Paint(attr).GetPixel(1, 1).ToArgb());
			}
			finally
			{
				AttributeBrushes.HideMessages = false;
				AttributeBrushes.HideErrors = false;
			}
		}
	}
}
