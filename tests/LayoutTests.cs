/*
 * Checks that FormLayout saves a form's size, location, window state and splitter-managed width,
 * that these survive an XmlSerializer round trip and come back on restore. Both tests share
 * FormLayout's static layoutInfo, so each test builds a FormLayout before saving and reads the
 * result from layoutInfo.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using Belnelia.SupplyChain.PIMS.PimsInput.WinFormWidgets;
using Xunit;

namespace WinFormWidgets.Tests
{
	public class LayoutTests
	{
		static Form MakeForm(out Control left)
		{
			Form form = new Form();
			form.Name = "Main";
			form.StartPosition = FormStartPosition.Manual;
			left = new Panel();
			left.Dock = DockStyle.Left;
			left.Width = 100;
			Splitter splitter = new Splitter();
			splitter.Dock = DockStyle.Left;
			Control fill = new TextBox();
			fill.Dock = DockStyle.Fill;
			// Docking works from the end of the collection backward, so left takes the left edge
			// first, the splitter sits beside it and fill takes the rest.
			form.Controls.AddRange(new Control[] { fill, splitter, left });
			return form;
		}

		[Fact]
		public void LayoutComesBackThroughXml()
		{
			new FormLayout();
			Control left;
			using (Form form = MakeForm(out left))
			{
				form.Location = new Point(30, 40);
				form.Size = new Size(400, 300);
				// This differs from the 100 set in MakeForm, so the later check on 150 can only
				// pass if the width was restored.
				left.Width = 150;
				FormLayout.SaveFormLayout(form);
				FormLayout.SaveFormLayout(form);
			}
			// Saving the same form twice must still leave one entry, so a save for a known form
			// name replaces that form's entry.
			Assert.Single(FormLayout.layoutInfo.formPositions);

			string xml = Xml(FormLayout.layoutInfo);
			new FormLayout();
			// Restore then sees only what survived serialization, not the objects saved above.
			FormLayout.layoutInfo = (LayoutInfo)new XmlSerializer(typeof(LayoutInfo)).Deserialize(new StringReader(xml));

			using (Form form = MakeForm(out left))
			{
				FormLayout.RestoreFormLayout(form);
				Assert.Equal(new Size(400, 300), form.Size);
				Assert.Equal(new Point(30, 40), form.Location);
				Assert.Equal(FormWindowState.Normal, form.WindowState);
				Assert.Equal(150, left.Width);
			}
		}

		[Fact]
		public void OnlyManualFormsKeepTheirLocationAndOnlyMaximizableOnesTheirState()
		{
			new FormLayout();
			// A new Form keeps its default StartPosition rather than Manual, and MaximizeBox is
			// turned off, so neither location nor state should be kept.
			using (Form form = new Form())
			{
				form.Name = "Dialog";
				form.MaximizeBox = false;
				form.Location = new Point(30, 40);
				FormLayout.SaveFormLayout(form);
			}
			FormPosition saved = (FormPosition)FormLayout.layoutInfo.formPositions[0];
			Assert.False(saved.locationSpecified);
			Assert.False(saved.stateSpecified);
			Assert.False(saved.sizeSplitterManagedControlSpecified);
			// XmlSerializer leaves out a member whose Specified flag is false, so the element must
			// be absent from the text.
			Assert.DoesNotContain("<location>", Xml(FormLayout.layoutInfo));
		}

		static string Xml(LayoutInfo info)
		{
			StringWriter text = new StringWriter();
			new XmlSerializer(typeof(LayoutInfo)).Serialize(text, info);
			return text.ToString();
		}
	}
}
