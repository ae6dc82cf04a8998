/*
 * Chooses the brushes and corner markers for a data cell from its DataAttribute flags, using the
 * palette colors from AttributeColors. SetBrushes picks a background and a foreground brush in a
 * fixed precedence: updated, audit, don't-care, original, then inheritance state. Read-only cells
 * get a diagonal hatch whose lines come from AltColor. PaintAttributes then draws small triangles
 * over the cell for the message level and for a comment. All state is static: the palette lives in
 * the base class, and the three hide flags here switch message markers off.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace Belnelia.SupplyChain.PIMS.PimsInput.WinFormWidgets
{
	// Summary description for AttributeBrushes
	public class AttributeBrushes : AttributeColors
	{

        // value to reduce the attribute colors by...
        public const int aConst = 25;

        // specific colors
        public static int aSpecR;
        /// <summary>
        /// AltColor writes its result channels into these shared static fields before it builds the
        /// Color, so each call overwrites the values from the previous call.
        /// </summary>
        public static int aSpecG;
        public static int aSpecB;

        // reduction applied to the custom palette colors
        public static int CustomReduction = 25;

        /// <summary>
        /// Only PaintAttributes reads these flags. They start false, so every marker is drawn until
        /// a flag is set through the setter-only properties below.
        /// </summary>
        private static bool hideErrors = false;
        private static bool hideWarnings = false;
        private static bool hideMessages = false;

        /// <summary>
        /// Private, so the class is used only through its static members; it chains to the empty
        /// protected AttributeColors constructor, which leaves the Custom palette as it is.
        /// </summary>
        private AttributeBrushes()
        {
        }

		public static bool HideErrors {
			set {
				hideErrors = value;
			}
		}

		public static bool HideWarnings {
			set {
				hideWarnings = value;
			}
		}

		public static bool HideMessages {
			set {
				hideMessages = value;
			}
		}

        /// <summary>
        /// Subtracts the active palette's read-only intensity from each channel and clamps at 0.
        /// Example with the Default palette and ReadOnlyIntensity 25: the Inherited color (232,
        /// 248, 255) becomes (207, 223, 230), and a channel of 10 becomes 0.
        /// </summary>
        public static Color AltColor(Color c)
        {
            // Color Set

            if (ColorSchemeIndex == 4) // Custom
            {

                // Max/Min functions prevent colors from reaching 256 or being less than 0
                if ((c.R - ReadOnlyIntensityCustom > 225)) { aSpecR = 225; } else if ((c.R - ReadOnlyIntensityCustom < 0)) { aSpecR = 0; } else { aSpecR = c.R - ReadOnlyIntensityCustom; }
                // In the Custom palette the result is also capped at 225, so a negative
                // ReadOnlyIntensityCustom can lighten a channel but never past 225.
                if ((c.G - ReadOnlyIntensityCustom > 225)) { aSpecG = 225; } else if ((c.G - ReadOnlyIntensityCustom < 0)) { aSpecG = 0; } else { aSpecG = c.G - ReadOnlyIntensityCustom; }
                if ((c.B - ReadOnlyIntensityCustom > 225)) { aSpecB = 225; } else if ((c.B - ReadOnlyIntensityCustom < 0)) { aSpecB = 0; } else { aSpecB = c.B - ReadOnlyIntensityCustom; }
            }
            else if (ColorSchemeIndex == 3) // HighContrast
            {
                // High Contrast subtracts ReadOnlyIntensityHighContrast, 80 at start, so (102,
                // 204, 255) becomes (22, 124, 175). Outside the Custom branch only the lower bound
                // is clamped, so these intensities must stay non-negative for every channel to
                // remain within 255 for Color.FromArgb.
                if ((c.R - ReadOnlyIntensityHighContrast < 0)) { aSpecR = 0; } else { aSpecR = c.R - ReadOnlyIntensityHighContrast; }
                if ((c.G - ReadOnlyIntensityHighContrast < 0)) { aSpecG = 0; } else { aSpecG = c.G - ReadOnlyIntensityHighContrast; }
                if ((c.B - ReadOnlyIntensityHighContrast < 0)) { aSpecB = 0; } else { aSpecB = c.B - ReadOnlyIntensityHighContrast; }

            }
            else if (ColorSchemeIndex == 2) // Projector
            {
                if ((c.R - ReadOnlyIntensityProjector < 0)) { aSpecR = 0; } else { aSpecR = c.R - ReadOnlyIntensityProjector; }
                if ((c.G - ReadOnlyIntensityProjector < 0)) { aSpecG = 0; } else { aSpecG = c.G - ReadOnlyIntensityProjector; }
                if ((c.B - ReadOnlyIntensityProjector < 0)) { aSpecB = 0; } else { aSpecB = c.B - ReadOnlyIntensityProjector; }

            }
            else if (ColorSchemeIndex == 1) // Laptop
            {
                if ((c.R - ReadOnlyIntensityLaptop < 0)) { aSpecR = 0; } else { aSpecR = c.R - ReadOnlyIntensityLaptop; }
                if ((c.G - ReadOnlyIntensityLaptop < 0)) { aSpecG = 0; } else { aSpecG = c.G - ReadOnlyIntensityLaptop; }
                if ((c.B - ReadOnlyIntensityLaptop < 0)) { aSpecB = 0; } else { aSpecB = c.B - ReadOnlyIntensityLaptop; }

            }
            else // Default
            {
                if ((c.R - ReadOnlyIntensity < 0)) { aSpecR = 0; } else { aSpecR = c.R - ReadOnlyIntensity; }
                if ((c.G - ReadOnlyIntensity < 0)) { aSpecG = 0; } else { aSpecG = c.G - ReadOnlyIntensity; }
                if ((c.B - ReadOnlyIntensity < 0)) { aSpecB = 0; } else { aSpecB = c.B - ReadOnlyIntensity; }

            }
            // The three-argument FromArgb makes the result fully opaque, so any alpha in c is not
            // carried over.
            return (Color.FromArgb(System.Math.Max(aSpecR, 0), System.Math.Max(aSpecG, 0), System.Math.Max(aSpecB, 0)));
        }
		/// <summary>
		/// The first matching rule assigns the ref brushes and returns, so the order of the checks
		/// below sets the precedence. Each call allocates new brushes that the caller has to
		/// dispose.
		/// </summary>
		public static void SetBrushes(ref Brush backBrush, ref Brush foreBrush, DataAttribute attr)
		{
			// Determine background and foreground brushes according to
			// data attribute.

			// Updated beats all others
			if (attr.UpdateableState == DataAttribute.StateUpdateable.Updated) {
				// UpdateableState reports Audit before Updated, so an attribute with the audit bit
				// set never takes this branch.
				backBrush = new SolidBrush(ColorChooser("Update"));
				foreBrush = new SolidBrush(ColorUpdatedFore);
				return;
			}

			// Audit next
			if (attr.IsAuditState) {
				// The whole attribute value is cast, so it matches a case only when no other bit
				// is set. For example, 0x102 gives Inserted, but 0x302, which also has HasComment
				// set, falls to the default case. foreBrush is not assigned in this branch and
				// keeps the caller's value.
				switch ((DataAttribute.StateAudit)(attr.Attribute)) {
					case DataAttribute.StateAudit.Default:
						backBrush = new SolidBrush(ColorChooser("AuditDefault"));
						break;
					case DataAttribute.StateAudit.Inserted:
						backBrush = new SolidBrush(ColorChooser("AuditInserted"));
						break;
					case DataAttribute.StateAudit.Modified:
						backBrush = new SolidBrush(ColorChooser("AuditModified"));
						break;
					case DataAttribute.StateAudit.Deleted:
						backBrush = new SolidBrush(ColorChooser("AuditDeleted"));
						break;
					case DataAttribute.StateAudit.NewRow:
						backBrush = new SolidBrush(ColorChooser("AuditNewRow"));
						break;
					default:
						backBrush = new SolidBrush(ColorChooser("AuditDefault"));
						break;
				}
				return;
			}

			// Dontcare next
			if (attr.Attribute == (int) DataAttribute.State.DontCare) {
				// DontCare matches only when 0x400 is the sole bit set. foreBrush is the same
				// object as backBrush, so text drawn with it takes the background color.
				backBrush = new SolidBrush(ColorDefault);
				foreBrush = backBrush;
				return;
			}

			// Original next
			if (attr.Attribute == (int) DataAttribute.State.Original) {
				backBrush = new SolidBrush(ColorDefault);
				foreBrush = new SolidBrush(ColorDefaultFore);
				return;
			}

			// Then any other combination
			if (attr.InheritedState == DataAttribute.StateInherited.Inherited) {
				if (attr.UpdateableState == DataAttribute.StateUpdateable.Readonly) {
					// HatchBrush takes the line color first and the fill second, so read-only
					// cells show darker AltColor lines over the normal state color.
					backBrush = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.BackwardDiagonal,
							AltColor(ColorChooser("Inherited")), ColorChooser("Inherited"));
				} else {
					backBrush = new SolidBrush(ColorChooser("Inherited"));
				}
				foreBrush = new SolidBrush(ColorInheritedFore);
			} else if (attr.InheritedState == DataAttribute.StateInherited.Override) {
				if (attr.UpdateableState == DataAttribute.StateUpdateable.Readonly) {
					backBrush = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.BackwardDiagonal,
							AltColor(ColorChooser("Overridden")), ColorChooser("Overridden"));
				} else {
					backBrush = new SolidBrush(ColorChooser("Overridden"));
				}
				foreBrush = new SolidBrush(ColorOverriddenFore);
			} else {
				if (attr.UpdateableState == DataAttribute.StateUpdateable.Readonly) {
					// With no inheritance bit the Base color is used, and Base is white in every
					// palette at start. In the Default palette, a read-only base cell therefore
					// shows (230, 230, 230) lines on white.
					backBrush = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.BackwardDiagonal, AltColor(ColorChooser("Base")), ColorChooser("Base"));
				} else {
					backBrush = new SolidBrush(ColorChooser("Base"));
				}
				foreBrush = new SolidBrush(ColorDefaultFore);
			}
		}

		public static void PaintAttributes(Graphics g, Rectangle bounds, DataAttribute attr)
		{
			// paint the small error/warning/message triangle in the upper
			// left corner of the field if there is any
			Point[] triangleCoords = new Point[]{new Point(bounds.Left, bounds.Top), new Point(bounds.Left + 5, bounds.Top), new Point(bounds.Left, bounds.Top + 5)};
			// The triangle spans 5 pixels along the top and left edges. The else-if chain draws at
			// most one triangle, and MessageLevel reports only one level. Setting HideErrors
			// therefore leaves an error cell with no triangle instead of showing a lower level.
			if (! hideErrors && attr.MessageLevel == DataAttribute.StateMessageLevel.Error) {
				using (SolidBrush brush = new SolidBrush(ColorChooser("Error"))) g.FillPolygon(brush, triangleCoords);
			} else if (! hideWarnings && attr.MessageLevel == DataAttribute.StateMessageLevel.Warning) {
				using (SolidBrush brush = new SolidBrush(ColorChooser("Warning"))) g.FillPolygon(brush, triangleCoords);
			} else if (! hideMessages && attr.MessageLevel == DataAttribute.StateMessageLevel.Message) {
				using (SolidBrush brush = new SolidBrush(Color.Gray)) g.FillPolygon(brush, triangleCoords);
			}

			// paint small triangle in right corner if there is a comment
			if (attr.HasComment) {
				// Drawn after, and so over, any message marker at the top-right corner. The hide
				// flags do not affect it, and it always uses the fixed magenta ColorComment.
				Point[] triCmt = new Point[]{new Point(bounds.Right, bounds.Top), new Point(bounds.Right - 5, bounds.Top), new Point(bounds.Right, bounds.Top + 5)};
				using (SolidBrush brush = new SolidBrush(ColorComment)) g.FillPolygon(brush, triCmt);
			}
		}
	}
}
