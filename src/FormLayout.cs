/*
 * Keeps one position record per form name in the shared layoutInfo list, so a form's size, and
 * where allowed its location, window state and the size of one splitter-managed control, can be
 * stored on save and applied on restore. SaveFormLayout updates the record whose name matches the
 * form, or appends a new one. RestoreFormLayout applies the first matching record. Both find the
 * splitter-managed control with the same search, so restore resizes the control that save measured
 * as long as the form's controls are arranged the same way. Both static methods dereference
 * layoutInfo, which is null until a FormLayout is constructed or the public field is set.
 */
using System;
using System.Windows.Forms;

namespace Belnelia.SupplyChain.PIMS.PimsInput.WinFormWidgets
{
    /// <summary>
    /// Provides helper save / restore functionality for storing window layout information
    /// to a properties table.
    /// </summary>
    public class FormLayout
    {
        /// <summary>
        /// Layout info structure for all data entry pages.
        /// </summary>
        public static LayoutInfo layoutInfo;


        /// <summary>
        /// Forms class constructor.
        /// </summary>
        public FormLayout()
        {
            // Initialize forms layout structure.
            layoutInfo = new LayoutInfo();
        }


        /// <summary>
        /// Saves form layout within forms structure.
        /// </summary>
        public static void SaveFormLayout(System.Windows.Forms.Form form)
        {
            bool found = false;
            FormPosition formPosition = null;

            // Linear search by name. On a match, formPosition keeps that record after the break.
            // Otherwise it is left holding the last record, which the !found branch then replaces
            // with a new one.
            for (int i = 0; i < layoutInfo.formPositions.Count; i++)
            {
                formPosition = (FormPosition)layoutInfo.formPositions[i];
                if (formPosition.name == form.Name)
                {
                    found = true;
                    break;
                }
            }

            if (!found)
            {
                formPosition = new FormPosition();
                layoutInfo.formPositions.Add(formPosition);
            }

            formPosition.name = form.Name;
            formPosition.size = form.Size;

            // Location is kept only for manually placed forms. With any other start position,
            // restore leaves placement to the framework.
            if (form.StartPosition == System.Windows.Forms.FormStartPosition.Manual)
            {
                formPosition.location = form.Location;
                formPosition.locationSpecified = true;
            }
            else
            {
                formPosition.locationSpecified = false;               
            }

            // Window state is recorded only for forms that can be maximized.
            if (form.MaximizeBox)
            {
                formPosition.state = form.WindowState;
                formPosition.stateSpecified = true;
            }
            else
            {
                formPosition.stateSpecified = false;
            }
            // save the size of the first splitter-managed control, if found
            Control targetControl = GetFirstSplitterManagedControl(form);
            if (targetControl != null)
            {
                formPosition.sizeSplitterManagedControl = targetControl.Size;
                formPosition.sizeSplitterManagedControlSpecified = true;
            }
            else
            {
                formPosition.sizeSplitterManagedControlSpecified = false;
            }
        }

        /// <summary>
        /// Depth-first search in collection order. At a Splitter it returns the first sibling
        /// (child.Parent is c) that is neither the splitter nor Fill-docked. Panels are searched
        /// recursively, and other containers are not entered. Example: a panel holding a
        /// Left-docked tree, a Splitter and a Fill-docked list yields the tree. A splitter whose
        /// siblings are all Fill-docked yields nothing, and the search moves on.
        /// </summary>
        private static Control GetFirstSplitterManagedControl(Control c)
        {
            foreach (Control child in c.Controls)
            {
                if (child is Splitter)
                {
                    foreach (Control peer in child.Parent.Controls)
                    {
                        if (!child.Equals(peer) && peer.Dock != DockStyle.Fill)
                        {
                            return peer;
                        }
                    }
                }
                if (child is Panel)
                {
                    Panel p = (Panel)child;
                    Control targetControl = GetFirstSplitterManagedControl(p);
                    if (targetControl != null)
                    {
                        return targetControl;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Restores form layout from within form structure.
        /// </summary>
        public static void RestoreFormLayout(System.Windows.Forms.Form form)
        {
            if (layoutInfo.formPositions == null)
            {
                return;
            }

            for (int i = 0; i < layoutInfo.formPositions.Count; i++)
            {
                FormPosition position = (FormPosition)layoutInfo.formPositions[i];

                if (position.name == form.Name)
                {
                    // Size is always applied, even when location and state were not recorded.
                    form.Size = position.size;

                    if (position.locationSpecified)
                    {
                        form.Location = position.location;
                    }

                    if (position.stateSpecified)
                    {
                        form.WindowState = position.state;
                    }

                    // The control is looked up again on the live form. If the form's controls have
                    // changed since the save, a different control may receive the stored size.
                    if (position.sizeSplitterManagedControlSpecified)
                    {
                        Control targetControl = GetFirstSplitterManagedControl(form);
                        if (targetControl != null)
                        {
                            targetControl.Size = position.sizeSplitterManagedControl;
                        }
                    }
                    // Only the first matching record is used. Save never adds a second record with
                    // the same name.
                    break;
                }
            }
        }
    }
}
