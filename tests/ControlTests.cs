/*
 * Tests for the small controls: the image combo, the legend item, the two drop toggles, and the
 * check-box pick list with its drop-down form. Raise reaches protected On... handlers through
 * reflection, so clicks and keys can be simulated without a user. DrawnCombo renders single items
 * into a bitmap whose pixels are then checked.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Belnelia.SupplyChain.PIMS.PimsInput.WinFormWidgets;
using Xunit;

namespace WinFormWidgets.Tests
{
	public class ControlTests
	{
		/// <summary>Raises a control's protected On... method as a user action would.</summary>
		internal static void Raise(Control control, string method, EventArgs e)
		{
			// The lookup needs the exact argument type; for OnKeyDown that is KeyEventArgs, not
			// EventArgs.
			control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null)
				.Invoke(control, new object[] { e });
		}

		class DrawnCombo : ImageTextCombo
		{
			/// <summary>
			/// Draws item index into a 120-by-16 bitmap with black text on white, as the combo
			/// would paint it. The first 16 pixels are the image area.
			/// </summary>
			public Bitmap Draw(int index)
			{
				Bitmap bmp = new Bitmap(120, 16);
				using (Graphics g = Graphics.FromImage(bmp))
				{
					g.Clear(Color.White);
					OnDrawItem(new DrawItemEventArgs(g, Font, new Rectangle(0, 0, 120, 16), index, DrawItemState.None, Color.Black, Color.White));
				}
				return bmp;
			}
		}

		/// <summary>
		/// Counts start at x = 16, so only text pixels are counted and the image square is skipped.
		/// </summary>
		static int Count(Bitmap bmp, Color color)
		{
			int n = 0;
			for (int x = 16; x < bmp.Width; x++)
				for (int y = 0; y < bmp.Height; y++)
					if (bmp.GetPixel(x, y).ToArgb() == color.ToArgb()) n++;
			return n;
		}

		[Fact]
		public void ImageComboDrawsImageColourAndBoldText()
		{
			using (DrawnCombo combo = new DrawnCombo())
			{
				Bitmap red = new Bitmap(16, 16);
				using (Graphics g = Graphics.FromImage(red)) g.Clear(Color.Red);
				combo.ImageList.Images.Add(red);
				ImageTextItem bold = new ImageTextItem("Mmmm", 0);
				bold.ForeColor = Color.Blue;
				bold.Bold = true;
				ImageTextItem plain = new ImageTextItem("Mmmm");
				plain.ForeColor = Color.Blue;
				combo.Items.Add(bold);
				combo.Items.Add(plain);
				combo.Items.Add(new ImageTextItem("Mmmm"));

				Bitmap first = combo.Draw(0), second = combo.Draw(1);
				Assert.Equal(Color.Red.ToArgb(), first.GetPixel(8, 8).ToArgb());
				// The second item has no image index, so its image area stays white.
				Assert.Equal(Color.White.ToArgb(), second.GetPixel(8, 8).ToArgb());
				Assert.True(Count(first, Color.Blue) > Count(second, Color.Blue), "bold text is heavier");
				Assert.True(Count(second, Color.Blue) > 0);
				// The third item has no colour of its own, so it takes the black passed in
				// DrawItemEventArgs.
				Assert.True(Count(combo.Draw(2), Color.Black) > 0, "no colour set draws in the combo's colour");
			}
		}

		[Fact]
		public void LegendItemClickOnBoxOrLabelRaisesClick()
		{
			using (LegendItem legend = new LegendItem())
			{
				legend.LegendText = "Inherited";
				legend.BoxColor = Color.Blue;
				int clicks = 0;
				legend.Click += delegate { clicks++; };
				// The box and the label each forward their click to the legend item, which makes
				// two clicks.
				foreach (Control part in legend.Controls)
					Raise(part, "OnClick", EventArgs.Empty);
				Assert.Equal(2, clicks);
				Label label = (Label)legend.Controls[0];
				Assert.Equal("Inherited", label.Text);
				Assert.True(label.Left >= legend.Controls[1].Right, "box left of label");
			}
		}

		[Fact]
		public void DropperOpensAndCloses()
		{
			int opened = 0, closed = 0;
			// The first delegate runs when the dropper is checked and the second when it is
			// unchecked.
			using (Dropper dropper = new Dropper(delegate { opened++; }, delegate { closed++; }))
			{
				Color normal = dropper.BackColor;
				dropper.Checked = true;
				Assert.Equal(1, opened);
				Assert.Equal(1, dropper.ImageIndex);
				dropper.Checked = false;
				Assert.Equal(1, closed);
				Assert.Equal(0, dropper.ImageIndex);

				dropper.Enabled = false;
				Assert.Equal(SystemColors.Control, dropper.BackColor);
				dropper.Enabled = true;
				Assert.Equal(normal, dropper.BackColor);
			}
		}

		[Fact]
		public void DropperXArrowFollowsCheckedAndReturnToggles()
		{
			using (DropperX dropper = new DropperX())
			{
				Assert.Equal(2, dropper.ImageList.Images.Count);
				// Return toggles Checked, and the arrow image follows it: index 1 when open, 0
				// when closed.
				Raise(dropper, "OnKeyDown", new KeyEventArgs(Keys.Return));
				Assert.True(dropper.Checked);
				Assert.Equal(1, dropper.ImageIndex);
				Raise(dropper, "OnKeyDown", new KeyEventArgs(Keys.Return));
				Assert.False(dropper.Checked);
				Assert.Equal(0, dropper.ImageIndex);

				dropper.Enabled = false;
				Assert.Equal(SystemColors.Control, dropper.BackColor);
				dropper.Enabled = true;
				Assert.Equal(SystemColors.ControlLightLight, dropper.BackColor);
			}
		}

		/// <summary>
		/// Each item's tag equals its text. The pick lists and the dropper's button text use the
		/// tag.
		/// </summary>
		static ListViewItem[] Items(params string[] tags)
		{
			ListViewItem[] items = new ListViewItem[tags.Length];
			for (int i = 0; i < tags.Length; i++)
			{
				items[i] = new ListViewItem(tags[i]);
				items[i].Tag = tags[i];
			}
			return items;
		}

		[Fact]
		public void PickListShowAllFollowsTheItems()
		{
			using (Pickem pick = new Pickem("Units"))
			{
				CheckBox showAll = (CheckBox)pick.Controls[0].Controls[0];
				Assert.Equal("Show All", showAll.Text);
				pick.ItemListView.Items.AddRange(Items("A", "B", "C"));

				pick.SelectAll();
				Assert.All(pick.ItemListView.Items.Cast<ListViewItem>(), item => Assert.True(item.Checked));
				// Unchecking one item clears Show All but leaves the other items checked.
				pick.ItemListView.Items[1].Checked = false;
				Assert.False(showAll.Checked);
				Assert.True(pick.ItemListView.Items[0].Checked);
				// Rechecking B checks every item again, and Show All follows.
				pick.SelectItem("B");
				Assert.True(showAll.Checked);

				showAll.Checked = false;
				Assert.All(pick.ItemListView.Items.Cast<ListViewItem>(), item => Assert.False(item.Checked));

				pick.Width = 192;
				pick.SetSizes();
				// For three items the height is 52 plus one row of font height + 4 per item; the
				// column is the width less 6, so 192 gives 186.
				Assert.Equal(52 + (pick.ItemListView.Font.Height + 4) * 3, pick.Height);
				Assert.Equal(186, pick.ItemListView.Columns[0].Width);

				pick.Reset();
				Assert.Empty(pick.ItemListView.Items);
				Assert.False(showAll.Checked);
			}
		}

		[Fact]
		public void PickDropperOpensBelowAndReportsTheSelection()
		{
			using (PickemDropper drop = new PickemDropper("Units", Items("A", "B", "C", "D", "E")))
			{
				CheckBox button = (CheckBox)drop.Controls[0];
				Assert.Equal("Units", button.Text);
				int changes = 0;
				drop.OnSelectionChange += delegate(object sender, PickemDropperSelectionChangeEventArgs args)
				{
					changes++;
					Assert.Same(drop.ItemListView, args.listViewItems);
				};
				int closedHeight = drop.Height;

				// Opening puts the list at index 0 under the button, which becomes index 1, and
				// grows the control by the list's height.
				button.Checked = true;
				Assert.Equal(2, drop.Controls.Count);
				Control list = drop.Controls[0];
				Assert.IsType<Pickem>(list);
				Assert.Equal(button.Height, list.Top);
				Assert.Equal(closedHeight + list.Height, drop.Height);
				drop.ItemListView.Items[0].Checked = true;
				drop.ItemListView.Items[1].Checked = true;

				// Closing removes the list, restores the height and reports one selection change.
				button.Checked = false;
				Assert.Single(drop.Controls);
				Assert.Equal(closedHeight, drop.Height);
				Assert.Equal(1, changes);
				// The text lists the checked tags, then the checked and total counts: 2 of 5.
				Assert.Equal("A, B (2 of 5)", button.Text);

				drop.AddItem(Items("F")[0]);
				drop.SelectAll();
				button.Checked = true;
				button.Checked = false;
				Assert.Equal("A, B, C, D, E, F (6 of 6)", button.Text);

				// Refilled while Show All is checked, the new items come in unchecked and SelectAll
				// still checks them.
				drop.FillPickem(Items("X", "Y"));
				drop.SelectAll();
				Assert.All(drop.ItemListView.Items.Cast<ListViewItem>(), item => Assert.True(item.Checked));

				drop.Reset();
				// With no items the tag list is empty, which leaves only " (0 of 0)".
				Assert.Equal(" (0 of 0)", button.Text);
				drop.FillPickem(Items("X"));
				Assert.Single(drop.ItemListView.Items);
			}
		}
	}
}
