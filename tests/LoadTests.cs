using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PritaVia;
using Xunit;
using static Tests.Ui;

namespace Tests
{
	/// <summary>
	/// The load jobs of the main form (new load, load a material by ID, delete, edit weight, the
	/// haz mat table) and the placarding and segregation rules they rest on, all through the
	/// toolbar and the real table in cfr.dat.
	/// </summary>
	public class LoadTests
	{
		static readonly Action<Form> Bulk = f => { Ui.Find<CheckBox>(f, "BulkCheckBox").Checked = true; Ui.Press(f, "OKButton"); };

		static ZalbeRo NewLoad(string trailer)
		{
			var z = Ui.Start();
			Ui.Toolbar(z, 7, Type("TrailerNumberTextBox", trailer));
			return z;
		}

		static string Count(ZalbeRo z) { return Ui.Get<Label>(z, "NoPlcrdngRqrdMsg").Text; }
		static int Drawn(ZalbeRo z) { return Ui.Get<ArrayList>(z, "g_PlacardPosList").Count; }
		static string Warnings(ZalbeRo z) { return Ui.Get<TextBox>(z, "WarningsTextBox").Text; }
		static TreeNodeCollection Tree(ZalbeRo z) { return Ui.Get<TreeView>(z, "HMTreeView").Nodes; }
		static SelectedHM Hm(ZalbeRo z, int i) { return (SelectedHM)Ui.Get<ArrayList>(z, "SelectedHMList")[i]; }
		static bool Shown(ZalbeRo z, int button) { return Ui.Get<ToolBar>(z, "ZalbeRoToolBar").Buttons[button].Visible; }

		/// <summary>Each placard as "class", then " ID" when it carries the ID, " PIHn" for a PIH.</summary>
		static string Placards(ZalbeRo z)
		{
			return string.Join("; ", Ui.Get<ArrayList>(z, "g_PlacardList").Cast<object>().Select(p =>
			{
				Func<string, object> f = n => p.GetType().GetField(n).GetValue(p);
				return f("s_ClassID") + ((bool)f("b_Marked") ? " " + f("s_ID") : "") + (f("s_PIH") != null ? " PIH" + f("s_PIH") : "");
			}));
		}

		[Fact]
		public void NewLoadTakesTheTrailerNumberAndCancelKeepsTheLoad()
		{
			var z = Ui.Start();
			Ui.Toolbar(z, 7, f => Ui.Press(f, "CancelBtn"));
			Assert.Equal("", Ui.Get<Label>(z, "LoadName").Text);
			Assert.False(Shown(z, 0));

			Ui.Toolbar(z, 7, Type("TrailerNumberTextBox", "T100"));
			Assert.Equal("T100", Ui.Get<Label>(z, "LoadName").Text);
			Assert.True(Shown(z, 0) && Shown(z, 6) && Shown(z, 8));

			Ui.Toolbar(z, 7, f => { Ui.Find<TextBox>(f, "TrailerNumberTextBox").Text = "T200"; Ui.Press(f, "CancelBtn"); });
			Assert.Equal("T100", Ui.Get<Label>(z, "LoadName").Text);
			Assert.Empty(Ui.Messages);
			Ui.Stop(z);
		}

		[Fact]
		public void LoadHMByIDShowsTheMaterialItsPlacardAndTheWarnings()
		{
			var z = NewLoad("T1");
			// A weight that is not a number is refused and the dialog stays open for the next try.
			Ui.Toolbar(z, 0, Type("IDNumberTextBox", "UN1203"), Ok,
				f => { Ui.Find<TextBox>(f, "WeightTextBox").Text = "lots"; f.BeginInvoke(new Action(() => Ui.Press(f, "OKButton"))); },
				Type("WeightTextBox", "1500"));

			Assert.Equal(new[] { "Please enter the weight in pounds as a number" }, Ui.Messages);
			var root = Tree(z).Cast<TreeNode>().Single();
			Assert.Equal("UN1203 Gasoline 3 II", root.Text);
			var details = root.Nodes.Cast<TreeNode>().Select(n => n.Text + ": " + n.Nodes[0].Text).ToArray();
			Assert.Equal(new[] { "Weight: 1500 Lbs", "Shipping Name: Gasoline", "Class: 3, Flammable", "ID: UN1203",
				"Label: 3", "Packaging Group: II", "Special Provisions: B33, IB2, T4, TP1" }, details);
			Assert.Equal("1 placard required.", Count(z));
			Assert.Equal("3", Placards(z));
			Assert.Equal(1, Drawn(z));
			Assert.Contains("DID YOU LOCK YOUR TRAILER(S)?", Warnings(z));
			Assert.Contains("STOP AT RAIL ROAD CROSSINGS", Warnings(z));

			// An empty ID, an ID not in the table and a cancelled weight add nothing.
			Ui.Messages.Clear();
			Ui.Toolbar(z, 0, Type("IDNumberTextBox", ""));
			Ui.Toolbar(z, 0, Type("IDNumberTextBox", "UN9999"));
			Ui.Toolbar(z, 0, Type("IDNumberTextBox", "UN1203"), Ok, f => Ui.Press(f, "CancelBtn"));
			Assert.Equal(new[] { " You did not select an ID", "Invalid ID number" }, Ui.Messages);
			Assert.Single(Tree(z));
			Ui.Stop(z);
		}

		[Fact]
		public void AnIDWithTwoRowsAsksForThePackingGroup()
		{
			var z = NewLoad("T1");
			string[] offered = null;
			Add(z, "UN1789", "300", f =>
			{
				offered = Ui.Find<ListBox>(f, "PGListBox").Items.Cast<string>().ToArray();
				Pick("PGListBox", "III")(f);
			}, Ok);

			Assert.Equal(new[] { "II", "III" }, offered);
			Assert.Equal("III", Hm(z, 0).Hm.PG);
			Assert.Equal("IB3, T4, TP1, TP12", Hm(z, 0).Hm.Provisions);
			Assert.Equal("UN1789 Hydrochloric acid 8 III", Tree(z)[0].Text);
			Ui.Stop(z);
		}

		[Fact]
		public void SegregationRefusesIncompatibleMaterialsAndFlammableGasCoversNonflammable()
		{
			var z = NewLoad("T1");
			Add(z, "UN1203", "1500");
			Add(z, "UN0081", "10");
			Assert.Equal("INCOMPATIBILITY. CANNOT LOAD Explosive, blasting, type A 1.1D Explosives UN0081 with Gasoline 3 Flammable UN1203",
				Ui.Messages.Single());
			Add(z, "UN1789", "300", Pick("PGListBox", "II"), Ok);
			Ui.Messages.Clear();
			Add(z, "UN1689", "100");
			Assert.Contains(Ui.Messages, m => m.StartsWith("INCOMPATIBILITY. CANNOT LOAD Sodium cyanide, solid 6.1 Poison UN1689 with Hydrochloric acid 8") && m.Contains("177.848(c)"));
			Ui.Messages.Clear();
			Add(z, "UN3077", "100");
			Assert.Empty(Ui.Messages);
			Assert.Equal(new[] { "UN1203", "UN1789", "UN3077" }, Enumerable.Range(0, 3).Select(i => Hm(z, i).Hm.ID));
			Ui.Stop(z);

			// 2,500 lb each of a 2.1 and a 2.2: the FLAMMABLE GAS placard alone, counted and drawn.
			z = NewLoad("T2");
			Add(z, "UN1978", "2500");
			Add(z, "UN1066", "2500");
			Assert.Equal("2.1", Placards(z));
			Assert.Equal("1 placard required.", Count(z));
			Assert.Equal(1, Drawn(z));
			Assert.Contains("172.504(f)(3)", Warnings(z));
			Ui.Stop(z);

			// 2,500 lb of a 2.1 and 500 lb of a 2.2: the 2.2 left under DANGEROUS goes onto the
			// FLAMMABLE GAS placard too.
			z = NewLoad("T3");
			Add(z, "UN1978", "2500");
			Add(z, "UN1066", "500");
			Assert.Equal("2.1", Placards(z));
			Assert.Equal("1 placard required.", Count(z));
			Assert.Equal(1, Drawn(z));
			Ui.Stop(z);

			// Ammonium nitrate may ride with a 1.1 explosive (177.848(e)(5)); the gasoline beside it may not.
			z = NewLoad("T4");
			Add(z, "UN1942", "100");
			Add(z, "UN1203", "100");
			Add(z, "UN0081", "10");
			Assert.Contains("INCOMPATIBILITY. CANNOT LOAD Explosive, blasting, type A 1.1D Explosives UN0081 with Gasoline 3 Flammable UN1203", Ui.Messages);
			Assert.Equal(2, Tree(z).Count);
			Ui.Stop(z);
		}

		[Fact]
		public void DeleteAndEditWeightRecomputeThePlacards()
		{
			var z = NewLoad("T1");
			Add(z, "UN1203", "1500");
			Add(z, "UN1428", "10");
			Assert.Equal("4.3; 3", Placards(z));

			var tree = Ui.Get<TreeView>(z, "HMTreeView");
			Ui.Select(tree.Nodes[1]);
			Ui.Toolbar(z, 1);
			Assert.Single(tree.Nodes);
			Assert.Equal("UN1203", Hm(z, 0).Hm.ID);
			Assert.Equal("1 placard required.", Count(z));
			Assert.Equal("3", Placards(z));

			tree.SelectedNode = tree.Nodes[0].Nodes[0].Nodes[0];
			Ui.Toolbar(z, 2, Type("WeightTextBox", "800"));
			Assert.Equal(800, Hm(z, 0).Weight);
			Assert.Equal("800", tree.Nodes[0].Nodes[0].Nodes[0].Text);
			Assert.Equal("No Placarding Required", Count(z));
			Assert.Equal("", Placards(z));
			Ui.Stop(z);
		}

		[Fact]
		public void HazMatTableAddsTheChosenRowToTheLoad()
		{
			int rowsShown = 0;
			Action<Form> gasoline = f =>
			{
				var rows = Ui.Find<ListView>(f, "HMListView");
				rowsShown = rows.Items.Count;
				rows.Items.Cast<ListViewItem>().Single(r => r.SubItems[3].Text == "UN1203").Selected = true;
				Ui.Press(f, "OKButton");
			};
			var z = Ui.Start();
			Ui.Toolbar(z, 4, f => Ui.Press(f, "CancelBtn"));
			Ui.Toolbar(z, 4, gasoline, f => Ui.Press(f, "CancelBtn"));
			Assert.Empty(Ui.Messages);
			Assert.Equal(35, rowsShown);
			Assert.Equal("", Ui.Get<Label>(z, "LoadName").Text);
			Assert.Empty(Tree(z));

			Ui.Toolbar(z, 4, gasoline, Type("TrailerNumberTextBox", "T9"), Ok, Type("WeightTextBox", "1500"));
			Assert.Equal("T9", Ui.Get<Label>(z, "LoadName").Text);
			Assert.Equal("UN1203 Gasoline 3 II", Tree(z)[0].Text);
			Assert.Equal("3", Placards(z));
			Assert.Equal(1, Drawn(z));
			Assert.Contains("STOP AT RAIL ROAD CROSSINGS", Warnings(z));
			Assert.True(Shown(z, 0) && Shown(z, 6) && Shown(z, 8));

			// A row without an ID is refused before anything is added.
			Ui.Get<ArrayList>(z, "HMTableList").Add(new HM("", "Test row", "3", "", "", "3", ""));
			Ui.Toolbar(z, 4, f => { Ui.Find<ListView>(f, "HMListView").Items[35].Selected = true; Ui.Press(f, "OKButton"); });
			Assert.Equal(new[] { "Invalid identification number" }, Ui.Messages);
			Assert.Single(Tree(z));
			Ui.Stop(z);
		}

		[Fact]
		public void PlacardsFollowThe1001PoundRuleTableIAndBulk()
		{
			var z = NewLoad("T1");
			Add(z, "UN1203", "1000");
			Assert.Equal("No Placarding Required", Count(z));
			// Table I: any quantity.
			Add(z, "UN1428", "10");
			Assert.Equal("4.3", Placards(z));
			// Table II: 1,001 lb in all.
			Add(z, "UN1203", "1");
			Assert.Equal("4.3; 3", Placards(z));
			// Bulk: the placard carries the ID.
			Add(z, "UN1203", "5000", Bulk);
			Assert.Equal("3 UN1203; 4.3", Placards(z));
			Assert.Equal(2, Drawn(z));
			Ui.Stop(z);

			// Class 1 is never bulk: ticking and unticking Limited Quantity leaves the Bulk box off.
			z = NewLoad("T2");
			bool bulkOpen = true;
			Add(z, "UN0081", "10", f =>
			{
				Ui.Find<CheckBox>(f, "LTDCheckBox").Checked = true;
				Ui.Find<CheckBox>(f, "LTDCheckBox").Checked = false;
				bulkOpen = Ui.Find<CheckBox>(f, "BulkCheckBox").Enabled;
				Ui.Press(f, "OKButton");
			});
			Assert.False(bulkOpen);
			Ui.Stop(z);
		}

		[Fact]
		public void PIHZonesGiveTheirPlacardsAndSeparation()
		{
			// Zone A: a PIH placard at any quantity.
			var z = NewLoad("T1");
			Add(z, "UN1092", "10");
			Assert.Equal("6.1 PIH1", Placards(z));
			Assert.EndsWith("Poison Inhalation Hazard Zone A", Tree(z)[0].Text);
			Ui.Stop(z);

			// Zone B at 2,205 lb or more loaded at one facility: the placard carries the ID; a class 3
			// beside it must be kept 4 feet away.
			z = NewLoad("T2");
			Add(z, "UN1017", "2300");
			Assert.Contains("There is 2,205 Lbs or over of PIH in zone B, was it loaded at one facility?", Ui.Messages);
			Assert.Equal("2.3 UN1017 PIH2", Placards(z));
			Add(z, "UN1203", "100");
			Assert.Contains("Gasoline 3 Flammable UN1203 must be separated at least 4 feet from Chlorine 2.3 Poison Gas UN1017", Warnings(z));
			Ui.Stop(z);
		}

		[Fact]
		public void TableLookupsAskForTheClassOrTheProperName()
		{
			var z = NewLoad("T1");
			Add(z, "UN1005", "100", Pick("ClassIDListBox", "2.3"), Ok);
			Assert.Equal("2.3", Hm(z, 0).Hm.ClassID);
			Assert.Equal("2.3, 8", Hm(z, 0).Hm.Label);
			Add(z, "NA1993", "100", Pick("ProperNameListBox", "Fuel oil (No. 1, 2, 4, 5, or 6)"), Ok);
			Assert.Equal("Fuel oil (No. 1, 2, 4, 5, or 6)", Hm(z, 1).Hm.ShippingName);
			Assert.Equal("2.3 PIH4", Placards(z));
			Ui.Stop(z);
		}
	}
}
