/*
 * Builds and recognizes the names of the columns that hold another column's attribute value, by
 * appending or testing a fixed suffix, so "Price" becomes "Price__Attrib".
 */
using System;
using Microsoft.VisualBasic;
using System.Data;

namespace Belnelia.SupplyChain.PIMS.PimsInput.WinFormWidgets
{
	// Summary description for AttributeColumns
	public class AttributeColumns
	{
		private const string AttribColumnNameSuffix = "__Attrib";

		public AttributeColumns()
		{
		}

		public static string AttribColumnName(string ColumnName)
		{
			return ColumnName + AttribColumnNameSuffix;
		}

		public static string AttribColumnName(System.Data.DataColumn dc)
		{
			return AttribColumnName(dc.ColumnName);
		}

		public static bool IsAttribColumnName(string ColumnName)
		{
			// Any name ending in the suffix counts, and a null name throws.
			return ColumnName.EndsWith(AttribColumnNameSuffix);
		}

		public static bool IsAttribColumnName(System.Data.DataColumn dc)
		{
			return IsAttribColumnName(dc.ColumnName);
		}
	}
}
