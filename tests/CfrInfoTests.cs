/*
 * Tests for the CFR information form opened by toolbar 3, the glossary on toolbar 14, the 49 CFR
 * search menu item and the how-to on toolbar 11. Most tests start the program with Ui.Start, add a
 * material by ID and quantity, select its tree node and open the form through Ui.Toolbar, whose
 * callback drives the open form and closes it before Ui.Stop. The helpers read the form's private
 * drawing state through Ui.Get: HighlightsArray holds one PartStruct per drawn part with the
 * rectangles of its words, and HighlightIndex is the part the >> cursor is on. Click and CloseTip
 * must alternate, because Click expects at most one live tip.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PritaVia;
using Xunit;

namespace Tests
{
	public class CfrInfoTests
	{
		/// <summary>
		/// Single throws unless exactly one direct child has this text, so a missing heading fails
		/// the test here rather than selecting the wrong node.
		/// </summary>
		static TreeNode Child(TreeNode root, string text)
		{
			return root.Nodes.Cast<TreeNode>().Single(n => n.Text == text).Nodes[0];
		}

		/// <summary>
		/// Unboxes the entry at HighlightIndex; an index past the list throws, which is how a stale
		/// &gt;&gt; shows up.
		/// </summary>
		static PartStruct Current(Form f)
		{
			return (PartStruct)Ui.Get<ArrayList>(f, "HighlightsArray")[Ui.Get<int>(f, "HighlightIndex")];
		}

		/// <summary>Clicks the first word of the part named name and returns the tip that opens.</summary>
		static PritaVia.ToolTip Click(Form f, string name)
		{
			var part = Ui.Get<ArrayList>(f, "HighlightsArray").Cast<PartStruct>().Single(p => p.PartName == name);
			var r = (Rectangle)part.RecArray[0];
			// The point is 2 px inside the top-left corner of the part's first word, so the hit
			// test lands on that word. The handler is called directly rather than through an input
			// event.
			Ui.Call(f, "CFRInfoForm_MouseDown_1", f, new MouseEventArgs(MouseButtons.Left, 1, r.X + 2, r.Y + 2, 0));
			// SingleOrDefault gives null when no tip opened and throws when two live tips exist,
			// so the tip from an earlier Click must be closed first.
			return Application.OpenForms.OfType<PritaVia.ToolTip>().SingleOrDefault(t => !t.IsDisposed);
		}

		/// <summary>A click elsewhere takes the focus from the tip, which closes it.</summary>
		static void CloseTip(Form f, PritaVia.ToolTip tip)
		{
			Ui.Find<Button>(f, "NextHighlightButton").Focus();
			// DoEvents lets the focus change reach the tip before its disposal is checked.
			Application.DoEvents();
			Assert.True(tip.IsDisposed);
		}

		static string[] Lines(string resource)
		{
			// Resources carry the "PritaVia." prefix. Lines are split on LF, with any trailing CR
			// trimmed and blank lines dropped, so "a\r\n\r\nb" gives ["a", "b"].
			using (var r = new StreamReader(typeof(ZalbeRo).Assembly.GetManifestResourceStream("PritaVia." + resource)))
				return r.ReadToEnd().Split('\n').Select(l => l.TrimEnd('\r')).Where(l => l != "").ToArray();
		}

		[Fact]
		public void CfrInfoDrawsChlorinePartByPartStepsViewsAndTips()
		{
			var z = Ui.Start();
			Ui.Add(z, "UN1017", "1000");
			Ui.Select(Ui.Get<TreeView>(z, "HMTreeView").Nodes[0]);
			Ui.Toolbar(z, 3, f =>
			{
				var text = Ui.Find<TextBox>(f, "CFRTextBox");
				var pages = Ui.Find<Label>(f, "xOfyLabel");
				// Painting fills HighlightsArray; before the first paint Current has no part to
				// read.
				f.Refresh();
				Assert.Equal("Number", Current(f).PartName);
				Assert.Equal("1 of 2", pages.Text);
				Ui.Press(f, "NextButton");
				Assert.Equal("2 of 2", pages.Text);

				// >> steps through every part back to the first; each shows its CFR text.
				var names = new List<string>();
				// Stops once the cursor wraps back to "Number", or after 20 presses, so a cursor
				// that never wraps fails the list comparison instead of looping forever.
				do
				{
					Ui.Press(f, "NextHighlightButton");
					f.Update();
					names.Add(Current(f).PartName);
					Assert.StartsWith("1", text.Text);
				} while (names.Count < 20 && Current(f).PartName != "Number");
				Assert.Equal(new[] { "Type", "ID", "Shipping Name", "Division Name", "Hazard Class", "Sub Numeric",
					"Poison Inhalation", "Zone", "Sub Name", "Additional Info", "MassVolume", "Number" }, names);

				// Changing the view redraws the parts; Refresh and Update force that paint so the
				// cursor is back on the view's first part, "ID".
				Ui.Find<RadioButton>(f, "MarkingRadioButton").Checked = true;
				f.Refresh();
				f.Update();
				Assert.Equal("ID", Current(f).PartName);
				Assert.StartsWith("172.301", text.Text);
				Ui.Find<RadioButton>(f, "LabelingRadioButton").Checked = true;
				f.Refresh();
				Assert.StartsWith("172.312(a)", text.Text);
				Ui.Find<RadioButton>(f, "ShippingPaperRadioButton").Checked = true;
				f.Refresh();
				f.Update();
				Assert.Equal("ID", Current(f).PartName);
				Assert.StartsWith("172.202(a)(1)", text.Text);

				var tip = Click(f, "Sub Numeric");
				Assert.Equal("Subsidiary: 5.1,8", Ui.Get<string>(tip, "tipText"));
				CloseTip(f, tip);
				f.Close();
			});
			Ui.Stop(z);
		}

		[Fact]
		public void LabelingViewDrawsAnExplosiveLabelWithOrWithoutItsLetter()
		{
			var z = Ui.Start();
			Ui.Add(z, "UN0081", "10");
			var list = Ui.Get<ArrayList>(z, "SelectedHMList");
			// Each pass sets the first material's label, writes the entry back into SelectedHMList
			// and reselects its node, so the form opened next draws the label with its letter
			// (1.1D) and without it (1.4).
			foreach (var label in new[] { "1.1D", "1.4" })
			{
				var hm = (SelectedHM)list[0];
				hm.Hm.Label = label;
				list[0] = hm;
				Ui.Select(Ui.Get<TreeView>(z, "HMTreeView").Nodes[0]);
				Ui.Toolbar(z, 3, f =>
				{
					Ui.Find<RadioButton>(f, "LabelingRadioButton").Checked = true;
					// The paint handler is called here, so that a throw fails the test (Mono's
					// WmPaint would report it and paint again, without end).
					using (var g = f.CreateGraphics())
						Ui.Call(f, "CFRInfoForm_Paint", f, new PaintEventArgs(g, f.ClientRectangle));
					// Drawing runs to its end, which fills the pager (no texts here).
					Assert.Equal("1 of 0", Ui.Find<Label>(f, "xOfyLabel").Text);
					f.Close();
				});
			}
			Assert.Empty(Ui.Messages);
			Ui.Stop(z);
		}

		[Fact]
		public void PackingGroupPartsOpenTheirTipsAndEveryPartHasTextsInBothViews()
		{
			var z = Ui.Start();
			Ui.Add(z, "UN3082", "1000");
			Ui.Select(Ui.Get<TreeView>(z, "HMTreeView").Nodes[0]);
			Ui.Toolbar(z, 3, f =>
			{
				// The highlight rectangles exist only after a paint, and Click needs them.
				f.Refresh();
				var tip = Click(f, "PG Name");
				Assert.Equal("The word PG is optional", Ui.Get<string>(tip, "tipText"));
				CloseTip(f, tip);
				tip = Click(f, "PG Number");
				Assert.Equal("Packaging Group: III", Ui.Get<string>(tip, "tipText"));
				CloseTip(f, tip);

				// The names DrawHMDescription gives its parts: one without a text in either view
				// leaves a stale >> that runs past the end of the pages.
				var cfr = Ui.Get<ArrayList>(f, "CFRArray");
				foreach (var file in new[] { "PritaVia.CFRPartShippingPapers.dat", "PritaVia.CFRPartContainer.dat" })
				{
					// Each data file is set as the form's CFRFileName and then queried for every
					// part name. The list is cleared before each call so the count reflects that
					// one name, and the message names the file and part that gave no text.
					Ui.Set(f, "CFRFileName", file);
					foreach (var name in new[] { "Number", "Type", "Last Contained", "ID", "Shipping Name", "Division Name",
						"Class Name", "Hazard Class", "Sub Numeric", "PG Name", "PG Number", "Poison", "Inhalation Hazard",
						"Poison Inhalation", "Zone", "RQ", "Contains", "Percentage", "Technical Name", "Sec Technical Name",
						"Concentration", "Marine Pollutant", "Limited Quantity", "Sub Name", "MassVolume", "Additional Info",
						"Flash Point", "Water", "Radioactive" })
					{
						cfr.Clear();
						Ui.Call(f, "GetCFRPart", name);
						Assert.True(cfr.Count > 0, file + ": " + name);
					}
				}
				f.Close();
			});
			Ui.Stop(z);
		}

		[Fact]
		public void TipsOpenBelowTheirWordAndInsideTheFormsRightEdge()
		{
			var z = Ui.Start();
			Ui.Add(z, "UN0081", "10");
			Ui.Select(Ui.Get<TreeView>(z, "HMTreeView").Nodes[0]);
			Ui.Toolbar(z, 3, f =>
			{
				f.Refresh();
				// The client area in screen coordinates, the same space as the tip's Top and Left.
				var client = f.RectangleToScreen(f.ClientRectangle);
				// The ID opens its tip at the click; PG II ends the first line, so its tip is
				// moved left of the form's right edge.
				foreach (var name in new[] { "ID", "PG Number" })
				{
					var part = Ui.Get<ArrayList>(f, "HighlightsArray").Cast<PartStruct>().Single(p => p.PartName == name);
					var word = f.RectangleToScreen((Rectangle)part.RecArray[0]);
					var tip = Click(f, name);
					Assert.Equal(word.Bottom + 25, tip.Top);
					// ID opens at the click point, word.X + 2, the same offset Click uses. The PG
					// Number tip is pulled left so its right edge sits 5 px inside the client
					// edge: with Right 800 and a width of 200, Left is 595.
					Assert.Equal(name == "ID" ? word.X + 2 : client.Right - 5 - tip.Width, tip.Left);
					CloseTip(f, tip);
				}
				f.Close();
			});
			Ui.Stop(z);
		}

		[Fact]
		public void ShippingNameTipPaintsAndLeavesThePaintGraphicsUsable()
		{
			var z = Ui.Start();
			Ui.Add(z, "UN1170", "100");
			Ui.Select(Ui.Get<TreeView>(z, "HMTreeView").Nodes[0]);
			Ui.Toolbar(z, 3, f =>
			{
				f.Refresh();
				var tip = Click(f, "Shipping Name");
				Assert.Equal(4, Ui.Get<ArrayList>(tip, "ListOfShippingNames").Count);
				// The Graphics a paint handler is given belongs to the caller, which uses it after.
				using (var image = new Bitmap(tip.Width, tip.Height))
				using (var g = Graphics.FromImage(image))
				{
					// The handler draws on a Graphics the test owns; the FillRectangle that
					// follows would throw if the handler had disposed it.
					Ui.Call(tip, "ToolTip_Paint", tip, new PaintEventArgs(g, tip.ClientRectangle));
					g.FillRectangle(Brushes.White, 0, 0, 1, 1);
				}
				CloseTip(f, tip);
				f.Close();
			});
			Ui.Stop(z);
		}

		[Fact]
		public void SpecialProvisionsAndSymbolsShowTheirTexts()
		{
			var z = Ui.Start();
			Ui.Add(z, "UN3082", "1000");
			var root = Ui.Get<TreeView>(z, "HMTreeView").Nodes[0];
			Ui.Select(Child(root, "Special Provisions"));
			Ui.Toolbar(z, 3, f =>
			{
				// Splitting on CR and LF with empties removed leaves one line per provision, whose
				// first word is its code.
				var lines = Ui.Find<RichTextBox>(f, "richTextSP").Text.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
				Assert.Equal(new[] { "8", "IB3", "T4", "TP1", "TP29" }, lines.Select(l => l.Split()[0]));
				f.Close();
			});
			Ui.Select(Child(root, "Symbols"));
			Ui.Toolbar(z, 3, f =>
			{
				Assert.Equal("Symbols", f.Text);
				Assert.StartsWith("172.101(b)(4) The letter “G”", Ui.Find<RichTextBox>(f, "richTextSP").Text);
				f.Close();
			});

			// Every code the table gives a material has its text.
			var codes = Lines("CFRSpecialProvisions.dat").Select(l => l.Split()[0]).ToList();
			// Each comma-separated code in a material's Provisions, trimmed and with blanks
			// skipped, must head a line of the file: "B33, IB2" checks "B33" and "IB2".
			foreach (HM hm in Ui.Get<ArrayList>(z, "HMTableList"))
				foreach (var code in hm.Provisions.Split(',').Where(c => c.Trim() != ""))
					Assert.True(codes.Contains(code.Trim()), hm.ID + ": " + code);
			Ui.Stop(z);
		}

		[Fact]
		public void GlossaryListsTheHeadingsAndShowsTheChosenText()
		{
			var z = Ui.Start();
			Ui.Toolbar(z, 14, f =>
			{
				var combo = Ui.Find<ComboBox>(f, "HelpComboBox");
				var lines = Lines("Help.dat");
				// Help.dat lines are "heading|text"; the combo must list the headings in file
				// order, and the chosen heading's text is shown after "...".
				Assert.Equal(lines.Select(l => l.Split('|')[0]), combo.Items.Cast<string>());
				combo.SelectedItem = "Placard";
				Assert.Equal("..." + lines.Single(l => l.StartsWith("Placard|")).Split('|')[1],
					Ui.Find<RichTextBox>(f, "richTextBox").Text);
				f.Close();
			});
			Ui.Stop(z);
		}

		[Fact]
		public void CfrSearchFromTheMenuShowsEachParagraphUnderItsSection()
		{
			var z = Ui.Start();
			var item = z.Menu.MenuItems.Cast<MenuItem>().Single(m => m.Text == "49 CFR search");
			Ui.Answer(item.PerformClick, f =>
			{
				var query = Ui.Find<TextBox>(f, "textBox");
				var results = Ui.Find<RichTextBox>(f, "richTextBox");
				query.Text = "placard";
				Ui.Press(f, "search");
				// Every CR becomes LF before the split at "\n\n". Each block must start with "§"
				// and contain the query as a whitespace-separated word, compared upper-cased.
				var blocks = results.Text.Replace("\r", "\n").Split(new[] { "\n\n" }, StringSplitOptions.RemoveEmptyEntries);
				Assert.Contains(blocks, b => b.StartsWith("§172.504\n"));
				Assert.All(blocks, b =>
				{
					Assert.StartsWith("§", b);
					Assert.Contains("PLACARD", b.ToUpper().Split());
				});
				// An empty query leaves no results.
				query.Text = "";
				Ui.Press(f, "search");
				Assert.Equal("", results.Text);
				f.Close();
			});
			Ui.Stop(z);
		}

		[Fact]
		public void HowToShowsTheStepsWhenNoBrowserIsRegistered()
		{
			var z = Ui.Start();
			Ui.Toolbar(z, 11, f =>
			{
				Assert.IsType<howto>(f);
				Assert.Contains("Bill of lading", Ui.Find<TextBox>(f, "HowToTextBox").Text);
				Ui.Press(f, "OKButton");
			});
			// No message box appeared, so the steps were shown in the form alone.
			Assert.Empty(Ui.Messages);
			Ui.Stop(z);
		}
	}
}
