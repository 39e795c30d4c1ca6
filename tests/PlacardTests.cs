using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PritaVia;
using Xunit;

namespace Tests
{
	public class PlacardTests
	{
		/// <summary>Adds a material through toolbar 0; a packing group or proper name prompt takes its first entry.</summary>
		static void Add(ZalbeRo z, string id, string lbs, bool bulk = false)
		{
			Action<Form> step = f =>
			{
				if (f is AdditionalInfo) Ui.Find<CheckBox>(f, "BulkCheckBox").Checked = bulk;
				else if (f is WeightBulk) Ui.Find<TextBox>(f, "WeightTextBox").Text = lbs;
				else f.Controls.OfType<ListBox>().First().SelectedIndex = 0;
				Ui.Press(f, "OKButton");
			};
			Ui.Toolbar(z, 0, f => { Ui.Find<TextBox>(f, "IDNumberTextBox").Text = id; Ui.Press(f, "OKButton"); }, step, step, step);
		}

		/// <summary>Clicks the middle of the n-th drawn placard; returns the covers list, one line a material.</summary>
		static string Click(ZalbeRo z, int n)
		{
			object pos = Ui.Get<ArrayList>(z, "g_PlacardPosList")[n];
			var p = (Point)pos.GetType().GetField("s_Point").GetValue(pos);
			Ui.Call(z, "ZalbeRo_MouseDown", z, new MouseEventArgs(MouseButtons.Left, 1, p.X + 50, p.Y + 50, 0));
			Assert.Equal(p, Ui.Get<Point>(z, "SelectedRect"));
			TreeNode head = Ui.Get<TreeView>(z, "PlacardTreeView").Nodes[0];
			return head.Text + string.Concat(head.Nodes.Cast<TreeNode>().Select(m => "|" + m.Text));
		}

		/// <summary>The alternates as the tree draws them: every image must still be there to draw.</summary>
		static string Alternates(ZalbeRo z)
		{
			foreach (Image image in Ui.Get<ImageList>(z, "AlternatePlacardImageList").Images)
				Assert.Equal(80, image.Width);
			return Ui.Get<Label>(z, "AlternatePlacardLabel").Text + "|" + Ui.Get<TreeView>(z, "AlternatePlacardTreeView").Nodes.Count;
		}

		/// <summary>A load of six placards; the two bulk ones carry an ID number.</summary>
		static ZalbeRo SixPlacards()
		{
			var z = Ui.Start();
			Add(z, "UN1203", "1500", true);
			Ui.Replies.Enqueue(DialogResult.Yes);	// hydrochloric acid: "Is It a Liquid"
			Add(z, "UN1789", "2500");
			Add(z, "UN1428", "200");
			Add(z, "UN2915", "100");
			Add(z, "UN3105", "1500", true);
			Add(z, "UN1075", "2500");
			Assert.Equal("6 placards required.", Ui.Get<Label>(z, "NoPlcrdngRqrdMsg").Text);
			return z;
		}

		[Fact]
		public void ClickingAPlacardShowsWhatItCoversAndItsAlternates()
		{
			var z = Ui.Start();
			Add(z, "UN1203", "1500", true);
			Add(z, "UN1072", "600");
			Ui.Replies.Enqueue(DialogResult.Yes);
			Add(z, "UN1789", "600");
			Add(z, "UN1428", "200");
			Assert.Equal("FLAMMABLE LIQUID PLACARD COVERS: |3, Flammable UN1203, 1500 Lbs, bulk", Click(z, 0));
			Assert.Equal("1 alternate placard + panel|2", Alternates(z));
			Assert.Equal("DANGEROUS WHEN WET PLACARD COVERS: |4.3, Dangerous When Wet UN1428, 200 Lbs", Click(z, 1));
			Assert.Equal("No Alternate Placard|0", Alternates(z));
			Assert.Equal("DANGEROUS PLACARD COVERS: |2.2, Nonflammable Gas UN1072, 600 Lbs|8, Corrosive UN1789, 600 Lbs", Click(z, 2));
			Assert.Equal("2 alternate placards|2", Alternates(z));
			// Selecting the oxygen container's alternate swaps the oxygen placard in for it.
			var tree = Ui.Get<TreeView>(z, "AlternatePlacardTreeView");
			tree.SelectedNode = tree.Nodes[0];
			Assert.Equal("PritaVia.OXYGEN.bmp", Ui.Get<ArrayList>(z, "MirrorAltrntImageList")[0]);
			Alternates(z);
			Ui.Stop(z);
		}

		[Fact]
		public void ScrollShowsTheNextFourPlacards()
		{
			var z = SixPlacards();
			Assert.Equal(4, Ui.Get<ArrayList>(z, "g_PlacardPosList").Count);
			Assert.Equal("ORGANIC PEROXIDE PLACARD COVERS: |5.2, Organic Peroxide UN3105, 1500 Lbs, bulk", Click(z, 1));
			Assert.Equal("1 alternate placard|7", Alternates(z));
			var bar = Ui.Get<VScrollBar>(z, "PlacardingvScrollBar");
			Assert.True(bar.Visible);
			bar.Value = 1;
			Ui.Call(z, "PlacardingvScrollBar_Scroll", bar, new ScrollEventArgs(ScrollEventType.SmallIncrement, 0, 1));
			Application.DoEvents();
			Assert.Empty(Ui.Get<TreeView>(z, "PlacardTreeView").Nodes);
			Assert.Equal(2, Ui.Get<ArrayList>(z, "g_PlacardPosList").Count);
			Assert.Equal("FLAMMABLE GAS PLACARD COVERS: |2.1, Flammable Gas UN1075, 2500 Lbs", Click(z, 0));
			Assert.Equal("CORROSIVE PLACARD COVERS: |8, Corrosive UN1789, 2500 Lbs", Click(z, 1));
			// Down to four placards: the bar goes and the four are drawn again.
			var tree = Ui.Get<TreeView>(z, "HMTreeView");
			Ui.Select(tree.Nodes[5]);
			Ui.Toolbar(z, 1);
			Ui.Select(tree.Nodes[1]);
			Ui.Toolbar(z, 1);
			Assert.Equal("4 placards required.", Ui.Get<Label>(z, "NoPlcrdngRqrdMsg").Text);
			Assert.False(bar.Visible);
			Assert.Equal(4, Ui.Get<ArrayList>(z, "g_PlacardPosList").Count);
			Ui.Stop(z);
		}

		[Fact]
		public void PrintLoadPreviewsTheWarningsThatSpillOntoASecondPage()
		{
			var z = SixPlacards();
			Add(z, "UN1428", "100");
			Add(z, "NA1993", "300");
			Assert.Equal(7, z.WarningsList.Count);
			int pages = 0;	// a preview that runs away is stopped at four pages
			Ui.Get<PrintDocument>(z, "printDocument").PrintPage += (s, e) => { if (++pages == 4) e.HasMorePages = false; };
			Assert.True(Ui.Get<ToolBar>(z, "ZalbeRoToolBar").Buttons[9].Visible);
			Ui.Toolbar(z, 9, f => { Assert.IsType<PrintPreviewDialog>(f); Application.DoEvents(); f.Close(); });
			Assert.Equal(2, pages);
			Ui.Stop(z);
		}

		/// <summary>Opens a load of that many gasoline records (1,000 lb each) through Open Load.</summary>
		static ZalbeRo Gasoline(int records)
		{
			var dir = Path.Combine(Path.GetTempPath(), "PlacardTests-" + Guid.NewGuid().ToString("N"));
			var path = Path.Combine(Directory.CreateDirectory(dir).FullName, "trip.ezh");
			File.WriteAllLines(path, Enumerable.Repeat(LoadFileTests.Gasoline, records));
			var z = Ui.Start();
			Ui.Toolbar(z, 6, LoadFileTests.Choose(path));
			Directory.Delete(dir, true);
			return z;
		}

		/// <summary>Print Load (toolbar 9) as its preview draws it (Mono's PrintPreviewControl keeps the
		/// drawn pages in page_infos): for each page, the placard images and the lines of text at the
		/// left margin (the load name, the materials, the warnings).</summary>
		static string Printed(ZalbeRo z)
		{
			var pages = new System.Collections.Generic.List<string>();
			Ui.Toolbar(z, 9, f =>
			{
				Application.DoEvents();
				var drawn = (PreviewPageInfo[])typeof(PrintPreviewControl).GetField("page_infos", BindingFlags.Instance | BindingFlags.NonPublic)
					.GetValue(((PrintPreviewDialog)f).PrintPreviewControl);
				foreach (var page in drawn)
				{
					int images = 0, lines = 0;
					bool image = false, line = false;
					var bmp = (Bitmap)page.Image;
					for (int y = 0; y < bmp.Height; y++)
					{
						// The placard images are plain light gray squares from x = 10 to 110.
						bool gray = new[] { 20, 50, 80 }.All(x => bmp.GetPixel(x, y).ToArgb() == Color.LightGray.ToArgb()), ink = false;
						for (int x = 10; x < 100 && !ink; x++)
							ink = bmp.GetPixel(x, y).A > 0 && bmp.GetPixel(x, y).R < 128;
						images += gray && !image ? 1 : 0;
						lines += ink && !line ? 1 : 0;
						image = gray;
						line = ink;
					}
					pages.Add(images + "/" + lines);
				}
				f.Close();
			});
			return string.Join(" ", pages);
		}

		[Fact]
		public void PrintLoadGoesOnWithThePlacardThatAPageBreakSplits()
		{
			// Pages hold 34 lines under a placard. 36 gasoline records fill the first page; the
			// second prints the last two, then the corrosive placard with its acid, then the warnings.
			var z = Gasoline(36);
			Ui.Replies.Enqueue(DialogResult.Yes);	// hydrochloric acid: "Is It a Liquid"
			Add(z, "UN1789", "2500");
			Assert.Equal("1/35 1/6", Printed(z));
			Ui.Stop(z);

			// Here the 4.3, 7 and 3 placards with their 23 materials leave room on the first page for
			// the corrosive placard's image and header only: its acid opens the second page.
			z = Gasoline(21);
			Add(z, "UN1428", "100");
			Add(z, "UN2915", "100");
			Ui.Replies.Enqueue(DialogResult.Yes);
			Add(z, "UN1789", "2500");
			Assert.Equal("4/24 0/5", Printed(z));
			Ui.Stop(z);
		}

		[Fact]
		public void CopyPutsTheSelectedDescriptionOnTheClipboard()
		{
			var z = Ui.Start();
			Add(z, "UN1203", "100");
			Ui.Select(Ui.Get<TreeView>(z, "HMTreeView").Nodes[0]);
			Ui.Toolbar(z, 10);
			Assert.Equal("UN1203 Gasoline 3 II", Clipboard.GetText());
			Ui.Stop(z);
		}
	}
}
