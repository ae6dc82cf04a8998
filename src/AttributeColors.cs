/*
 * Holds five color palettes as static fields and picks a color from the active one by name.
 * ColorSchemeIndex selects the palette, and ColorChooser maps a state key such as "Inherited" or
 * "AuditDeleted" to that palette's color. AltColor in the derived AttributeBrushes reads the
 * read-only intensity for the same index. The Custom palette is changed through properties and
 * through the public constructor, and both write shared static fields, not per-instance state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace Belnelia.SupplyChain.PIMS.PimsInput.WinFormWidgets
{
	// Summary description for AttributeColors
	public class AttributeColors
	{
        protected static Color baseColor;
        protected static int intensity;
        protected static Color inheritedColor;
        protected static Color overriddenColor;
        protected static Color errorColor;
        protected static Color warningColor;
        protected static Color pendingColor;

        // {Default} values for Custom colors
        protected static Color colorDefaultCustom = Color.White;
        /// <summary>
        /// This is the Custom palette's read-only intensity, by which AltColor darkens the hatch.
        /// </summary>
        protected static int readOnlyIntensityCustom = 25;
        /// <summary>
        /// These fields back the Custom properties below. The public constructor overwrites this
        /// set and readOnlyIntensityCustom, but not the Custom audit colors.
        /// </summary>
        protected static Color colorInheritedCustom = Color.FromArgb(232, 248, 255);
        protected static Color colorOverriddenCustom = Color.FromArgb(185, 234, 255);
        protected static Color colorErrorCustom = Color.Red;
        protected static Color colorWarningCustom = Color.Orange;
        protected static Color colorUpdatedCustom = Color.Yellow;
        /// <summary>
        /// Color is a struct, so this copies White once when the type is initialized. Changing
        /// ColorDefaultCustom later does not change the Custom audit default color.
        /// </summary>
        protected static Color ColorAuditDefaultCustom = colorDefaultCustom;
        /// <summary>
        /// The Custom audit colors have no property or constructor parameter, so only this class or
        /// derived classes can change them.
        /// </summary>
        protected static Color ColorAuditInsertedCustom = Color.FromArgb(153, 255, 153);
        protected static Color ColorAuditModifiedCustom = Color.FromArgb(189, 235, 255);
        protected static Color ColorAuditDeletedCustom = Color.FromArgb(255, 174, 174);
        protected static Color ColorAuditNewRowCustom = Color.FromArgb(255, 200, 34);

        // Index of the active color palette
        protected static int colorSchemeIndex;
        // 0: Default
        // 1: Laptop
        // 2: Projector
        // 3: High Contrast
        // 4: Custom

        // Colors for the default palett
        public static Color ColorDefault = Color.White;
        /// <summary>
        /// AltColor uses this value for any index other than 1 to 4; 25 darkens white to (230, 230,
        /// 230).
        /// </summary>
        public static int ReadOnlyIntensity = 25;
        public static Color ColorInherited = Color.FromArgb(232, 248, 255);
        public static Color ColorOverridden = Color.FromArgb(185, 234, 255);
        public static Color ColorError = Color.Red;
        public static Color ColorWarning = Color.Orange;
        public static Color ColorUpdated = Color.Yellow;
        public static Color ColorAuditDefault = ColorDefault;
        /// <summary>
        /// Static initializers run in text order, so these fields copy the Custom audit colors
        /// declared above, once, at type initialization. All five palettes therefore start with the
        /// same audit colors.
        /// </summary>
        public static Color ColorAuditInserted = ColorAuditInsertedCustom;
        public static Color ColorAuditModified = ColorAuditModifiedCustom;
        public static Color ColorAuditDeleted = ColorAuditDeletedCustom;
        public static Color ColorAuditNewRow = ColorAuditNewRowCustom;

        // Colors for the Laptop palette
        public static Color ColorDefaultLaptop = Color.White;
        /// <summary>
        /// With 80, AltColor turns the Laptop Inherited color (106, 255, 255) into (26, 175, 175).
        /// </summary>
        public static int ReadOnlyIntensityLaptop = 80;
        public static Color ColorInheritedLaptop = Color.FromArgb(106, 255, 255);
        public static Color ColorOverriddenLaptop = Color.FromArgb(0, 185, 185);
        public static Color ColorErrorLaptop = Color.Red;
        public static Color ColorWarningLaptop = Color.Orange;
        public static Color ColorUpdatedLaptop = Color.Yellow;
        /// <summary>
        /// Takes the Default palette's ColorDefault, which is white at initialization, and not
        /// ColorDefaultLaptop.
        /// </summary>
        protected static Color ColorAuditDefaultLaptop = ColorDefault;
        protected static Color ColorAuditInsertedLaptop = ColorAuditInsertedCustom;
        protected static Color ColorAuditModifiedLaptop = ColorAuditModifiedCustom;
        protected static Color ColorAuditDeletedLaptop = ColorAuditDeletedCustom;
        protected static Color ColorAuditNewRowLaptop = ColorAuditNewRowCustom;


        // Colors for the projector palette
        public static Color ColorDefaultProjector = Color.White;
        /// <summary>
        /// Projector darkens read-only hatch lines the most: white becomes (160, 160, 160).
        /// </summary>
        public static int ReadOnlyIntensityProjector = 95;
        public static Color ColorInheritedProjector = Color.FromArgb(106, 225, 255);
        public static Color ColorOverriddenProjector = Color.FromArgb(0, 185, 185);
        public static Color ColorErrorProjector = Color.Red;
        public static Color ColorWarningProjector = Color.Orange;
        public static Color ColorUpdatedProjector = Color.Yellow;
        protected static Color ColorAuditDefaultProjector = ColorDefault;
        protected static Color ColorAuditInsertedProjector = ColorAuditInsertedCustom;
        protected static Color ColorAuditModifiedProjector = ColorAuditModifiedCustom;
        protected static Color ColorAuditDeletedProjector = ColorAuditDeletedCustom;
        protected static Color ColorAuditNewRowProjector = ColorAuditNewRowCustom;

        // Colors for the High Contrast color palette
        // These are public but also dynamically updatable
        public static Color ColorDefaultHighContrast = Color.White;
        /// <summary>
        /// The same step as Laptop: the High Contrast Overridden color (102, 0, 204) becomes (22,
        /// 0, 124).
        /// </summary>
        public static int ReadOnlyIntensityHighContrast = 80;
        public static Color ColorInheritedHighContrast = Color.FromArgb(102, 204, 255);
        public static Color ColorOverriddenHighContrast = Color.FromArgb(102, 0, 204);
        /// <summary>
        /// With Black here, the error triangle that PaintAttributes draws is black in this palette
        /// instead of red.
        /// </summary>
        public static Color ColorErrorHighContrast = Color.Black;
        public static Color ColorWarningHighContrast = Color.FromArgb(0, 102, 102);
        public static Color ColorUpdatedHighContrast = Color.FromArgb(255, 255, 10);
        protected static Color ColorAuditDefaultHighContrast = ColorDefault;
        protected static Color ColorAuditInsertedHighContrast = ColorAuditInsertedCustom;
        protected static Color ColorAuditModifiedHighContrast = ColorAuditModifiedCustom;
        protected static Color ColorAuditDeletedHighContrast = ColorAuditDeletedCustom;
        protected static Color ColorAuditNewRowHighContrast = ColorAuditNewRowCustom;

        // the foreground colors are always black, no matter the color scheme or state
        public static Color ColorDefaultFore = Color.Black;
        public static Color ColorReadOnlyFore = Color.Black;
        public static Color ColorInheritedFore = Color.Black;
        public static Color ColorOverriddenFore = Color.Black;
        public static Color ColorErrorFore = Color.Black;
        public static Color ColorWarningFore = Color.Black;
        public static Color ColorUpdatedFore = Color.Black;

        // Colors of the user-customizable palette
        public static Color ColorDefaultCustom
        {
            // Each Custom property reads and writes its backing field directly, with no
            // validation. ColorChooser reads these properties only when ColorSchemeIndex is 4.
            get
            {
                return colorDefaultCustom;
            }
            set
            {
                colorDefaultCustom = value;
            }
        }
        public static Color ColorInheritedCustom
        {
            get
            {
                return colorInheritedCustom;
            }
            set
            {
                colorInheritedCustom = value;
            }
        }
        public static Color ColorOverriddenCustom
        {
            get
            {
                return colorOverriddenCustom;
            }
            set
            {
                colorOverriddenCustom = value;
            }
        }
        public static Color ColorErrorCustom
        {
            get
            {
                return colorErrorCustom;
            }
            set
            {
                colorErrorCustom = value;
            }
        }
        public static Color ColorWarningCustom
        {
            get
            {
                return colorWarningCustom;
            }
            set
            {
                colorWarningCustom = value;
            }
        }
        public static Color ColorUpdatedCustom
        {
            get
            {
                return colorUpdatedCustom;
            }
            set
            {
                colorUpdatedCustom = value;
            }
        }
        /// <summary>
        /// Read by AltColor's Custom branch, which clamps results to 0..225. For example, 40 turns
        /// (185, 234, 255) into (145, 194, 215).
        /// </summary>
        public static int ReadOnlyIntensityCustom
        {
            get
            {
                return readOnlyIntensityCustom;
            }
            set
            {
                readOnlyIntensityCustom = value;
            }
        }

        // Magenta for comments on data cells
        public static Color ColorComment
        {
            // No setter and no palette lookup, so every palette shows the same comment color.
            get
            {
                return Color.Magenta;
            }
        }

        // Value between 0-4
        public static int ColorSchemeIndex
        {
            get
            {
                return colorSchemeIndex;
            }
            // No range check: any value other than 1 to 4, including negative ones, makes
            // ColorChooser and AltColor fall back to the Default palette.
            set
            {
                colorSchemeIndex = value;
            }
        }

        // This is the central switchboard function that chooses the right color for the active palette
        public static Color ColorChooser(string color)
        {
            // Custom
            if (ColorSchemeIndex == 4)
            {
                // Keys match exactly and case-sensitively, and the update key is "Update", not
                // "Updated". A key that matches no case, or a null key, skips the switch and
                // returns White.
                switch (color)
                {
                    case ("Base"):
                        return ColorDefaultCustom;
                    case ("Inherited"):
                        return ColorInheritedCustom;
                    case ("Overridden"):
                        return ColorOverriddenCustom;
                    case ("Error"):
                        return ColorErrorCustom;
                    case ("Warning"):
                        return ColorWarningCustom;
                    case ("Update"):
                        return ColorUpdatedCustom;
                    case ("AuditDefault"):
                        return ColorAuditDefaultCustom;
                    case ("AuditInserted"):
                        return ColorAuditInsertedCustom;
                    case ("AuditModified"):
                        return ColorAuditModifiedCustom;
                    case ("AuditDeleted"):
                        return ColorAuditDeletedCustom;
                    case ("AuditNewRow"):
                        return ColorAuditNewRowCustom;
                }
                // Each palette branch falls back to White in the same way when a key is not
                // listed.
                return Color.White;
            }
            // HighContrast
            else if (ColorSchemeIndex == 3)
            {
                // High Contrast returns Black for "Error" and (0, 102, 102) for "Warning", which
                // PaintAttributes uses for the corner triangles.
                switch (color)
                {
                    case ("Base"):
                        return ColorDefaultHighContrast;
                    case ("Inherited"):
                        return ColorInheritedHighContrast;
                    case ("Overridden"):
                        return ColorOverriddenHighContrast;
                    case ("Error"):
                        return ColorErrorHighContrast;
                    case ("Warning"):
                        return ColorWarningHighContrast;
                    case ("Update"):
                        return ColorUpdatedHighContrast;
                    case ("AuditDefault"):
                        return ColorAuditDefaultHighContrast;
                    case ("AuditInserted"):
                        return ColorAuditInsertedHighContrast;
                    case ("AuditModified"):
                        return ColorAuditModifiedHighContrast;
                    case ("AuditDeleted"):
                        return ColorAuditDeletedHighContrast;
                    case ("AuditNewRow"):
                        return ColorAuditNewRowHighContrast;
                }
                return Color.White;
            }
            // Projector
            else if (ColorSchemeIndex == 2)
            {
                switch (color)
                {
                    case ("Base"):
                        return ColorDefaultProjector;
                    case ("Inherited"):
                        return ColorInheritedProjector;
                    case ("Overridden"):
                        return ColorOverriddenProjector;
                    case ("Error"):
                        return ColorErrorProjector;
                    case ("Warning"):
                        return ColorWarningProjector;
                    case ("Update"):
                        return ColorUpdatedProjector;
                    case ("AuditDefault"):
                        return ColorAuditDefaultProjector;
                    case ("AuditInserted"):
                        return ColorAuditInsertedProjector;
                    case ("AuditModified"):
                        return ColorAuditModifiedProjector;
                    case ("AuditDeleted"):
                        return ColorAuditDeletedProjector;
                    case ("AuditNewRow"):
                        return ColorAuditNewRowProjector;
                }
                return Color.White;
            }
            // Laptop
            else if (ColorSchemeIndex == 1)
            {
                // For example, ColorChooser("Overridden") with index 1 returns (0, 185, 185).
                switch (color)
                {
                    case ("Base"):
                        return ColorDefaultLaptop;
                    case ("Inherited"):
                        return ColorInheritedLaptop;
                    case ("Overridden"):
                        return ColorOverriddenLaptop;
                    case ("Error"):
                        return ColorErrorLaptop;
                    case ("Warning"):
                        return ColorWarningLaptop;
                    case ("Update"):
                        return ColorUpdatedLaptop;
                    case ("AuditDefault"):
                        return ColorAuditDefaultLaptop;
                    case ("AuditInserted"):
                        return ColorAuditInsertedLaptop;
                    case ("AuditModified"):
                        return ColorAuditModifiedLaptop;
                    case ("AuditDeleted"):
                        return ColorAuditDeletedLaptop;
                    case ("AuditNewRow"):
                        return ColorAuditNewRowLaptop;
                }
                return Color.White;
            }
            // Default
            else
            {
                // Reached for index 0 and for any index outside 1 to 4.
                switch (color)
                {
                    case ("Base"):
                        return ColorDefault;
                    case ("Inherited"):
                        return ColorInherited;
                    case ("Overridden"):
                        return ColorOverridden;
                    case ("Error"):
                        return ColorError;
                    case ("Warning"):
                        return ColorWarning;
                    case ("Update"):
                        return ColorUpdated;
                    case ("AuditDefault"):
                        return ColorAuditDefault;
                    case ("AuditInserted"):
                        return ColorAuditInserted;
                    case ("AuditModified"):
                        return ColorAuditModified;
                    case ("AuditDeleted"):
                        return ColorAuditDeleted;
                    case ("AuditNewRow"):
                        return ColorAuditNewRow;
                }
                return Color.White;
            }
        }

        /// <summary>
        /// Leaves every static color unchanged, so derived types can be constructed without
        /// touching the Custom palette.
        /// </summary>
        protected AttributeColors()
        {
        }

        /// <summary>
        /// Although it is an instance constructor, it writes only the static Custom palette, so
        /// each construction replaces Custom colors that every user of the class shares. The audit
        /// colors and ColorSchemeIndex stay unchanged, and the new colors take effect only while
        /// ColorSchemeIndex is 4.
        /// </summary>
        public AttributeColors(Color Base, Color Inherited, Color Overridden, Color Error, Color Warning,
            Color Pending, int Intensity)
        {
            ColorDefaultCustom = Base;
            ColorInheritedCustom = Inherited;
            ColorOverriddenCustom = Overridden;
            ColorErrorCustom = Error;
            ColorWarningCustom = Warning;
            ColorUpdatedCustom = Pending;
            // Intensity becomes the amount AltColor subtracts from each channel for read-only
            // hatch lines in the Custom palette.
            ReadOnlyIntensityCustom = Intensity;
        }

    }
}
