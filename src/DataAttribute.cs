/*
 * Packs a cell's display state into one int of bit flags and exposes it through typed properties.
 * Each setter clears its own group of bits and then sets at most one, leaving the other groups as
 * they were. Each getter tests its bits in a fixed priority order. The audit codes reuse the low
 * bits of the inheritance and read-only flags under the audit bit.
 */
using System;
using Microsoft.VisualBasic;
using System.Windows.Forms;

namespace Belnelia.SupplyChain.PIMS.PimsInput.WinFormWidgets
{
	// Summary description for DataAttribute
	public class DataAttribute
	{
        /// <summary>
        /// Holds the whole state. 0, the DefaultAttribute, reads as updateable, not inherited, with
        /// no message and no comment.
        /// </summary>
        private int Attr;
        public const int DefaultAttribute = 0;

		// For all the states
		public enum State : int
		{
			Inherited = 0x1,
			Override = 0x2,
			Readonly = 0x4,
			Updated = 0x8,
			Messages = 0x10,
			Warning = 0x20,
			Error = 0x40,
			MoreInStack = 0x80,
			Audit = 0x100,
			HasComment = 0x200,
			DontCare = 0x400,
			Original = 0x800
		}

		// Types of audit states
		public enum StateAudit : int
		{
			/// <summary>
			/// Audit codes share bits 0x1 to 0x4 with Inherited, Override and Readonly. Modified is
			/// 0x103, so InheritedState on that value reports Inherited, while UpdateableState
			/// reports Audit because its getter tests the audit bit first.
			/// </summary>
			Default = (int) State.Audit | 0x1,
			Inserted = (int) State.Audit | 0x2,
			Modified = (int) State.Audit | 0x3,
			Deleted = (int) State.Audit | 0x4,
			NewRow = (int) State.Audit | 0x5
		}

		// Types of inheritance states
		public enum StateInherited : int
		{
			Default = 0,
			Inherited = (int) State.Inherited,
			Override = (int) State.Override
		}

		// Possible states of an update
		public enum StateUpdateable : int
		{
			Updateable = 0,
			Updated = 1,
			Readonly = 2,
			Audit = (int) State.Audit
		}

		// Possible levels of message
		public enum StateMessageLevel : int
		{
			None = 0,
			Message = 1,
			Warning = 2,
			Error = 3
		}

		public DataAttribute()
		{
			Attr = DataAttribute.DefaultAttribute;
		}

		public DataAttribute(int attr)
		{
			Attr = attr;
		}

		/// <summary>
		/// Returns the same raw value as Attribute; casting a null DataAttribute throws here.
		/// </summary>
		public static explicit operator int(DataAttribute a)
		{
			return a.Attr;
		}

		public int Attribute {
			get { return Attr; }
			set { Attr = value; }
		}

		public StateInherited InheritedState {
			get {
				if (IsOn(State.Inherited)) {
					return StateInherited.Inherited;
				} else if (IsOn(State.Override)) {
					return StateInherited.Override;
				}
				return StateInherited.Default;
			}
			set {
				SetOff(State.Inherited);
				SetOff(State.Override);
				if (value == StateInherited.Inherited) {
					SetOn(State.Inherited);
				} else if (value == StateInherited.Override) {
					SetOn(State.Override);
				}
			}
		}

		public StateUpdateable UpdateableState {
			get {
				if (IsOn(State.Audit)) {
					return StateUpdateable.Audit;
				} else if (IsOn(State.Readonly)) {
					return StateUpdateable.Readonly;
				} else if (IsOn(State.Updated)) {
					return StateUpdateable.Updated;
				}
				return StateUpdateable.Updateable;
			}
			set {
				// Only Readonly and Updated are cleared. Assigning StateUpdateable.Audit therefore
				// sets nothing, and an audit bit that is already on stays on, so the getter keeps
				// reporting Audit.
				SetOff(State.Readonly);
				SetOff(State.Updated);
				if (value == StateUpdateable.Readonly) {
					SetOn(State.Readonly);
				} else if (value == StateUpdateable.Updated) {
					SetOn(State.Updated);
				}
			}
		}

		public bool IsAuditState {
			get { return IsOn(State.Audit); }
		}

		public StateMessageLevel MessageLevel {
			get {
				// When more than one message bit is set, the most severe level wins:
				// Error over Warning, and Warning over Messages.
				if (IsOn(State.Error)) {
					return StateMessageLevel.Error;
				}
				if (IsOn(State.Warning)) {
					return StateMessageLevel.Warning;
				}
				if (IsOn(State.Messages)) {
					return StateMessageLevel.Message;
				}
				return StateMessageLevel.None;
			}
			set {
				// Clearing all three bits first keeps a single level stored. For example, setting
				// Warning on 0x50 (Messages and Error) leaves 0x20.
				SetOff(State.Messages);
				SetOff(State.Warning);
				SetOff(State.Error);
				if (value == StateMessageLevel.Message) {
					SetOn(State.Messages);
				}
				if (value == StateMessageLevel.Warning) {
					SetOn(State.Warning);
				} else if (value == StateMessageLevel.Error) {
					SetOn(State.Error);
				}
			}
		}

		public bool MoreInStack {
			get { return IsOn(State.MoreInStack); }
			set {
				if (value) {
					SetOn(State.MoreInStack);
				} else {
					SetOff(State.MoreInStack);
				}
			}
		}

		public bool HasComment {
			get { return IsOn(State.HasComment); }
			set {
				if (value) {
					SetOn(State.HasComment);
				} else {
					SetOff(State.HasComment);
				}
			}
		}

		public bool Override {
			get { return IsOn(State.Override); }
		}

		private void SetOn(State s)
		{
			Attr |= (int) s;
		}

		private void SetOff(State s)
		{
			// The complement mask clears exactly the bits of s and keeps every other bit.
			Attr &= ~(int) s;
		}

		private bool IsOn(State s)
		{
			return ((Attr & (int) s) != 0);
		}
	}
}
