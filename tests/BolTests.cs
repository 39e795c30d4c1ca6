using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using PritaVia;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The bill of lading (toolbar 12). Under Mono the Yes and OK buttons of a message box carry no
	/// DialogResult, so those answers are queued in Ui.Replies. A form that showed a message box is
	/// disposed after it closes: Mono leaves the message box owned by it, and finalizing the two
	/// later throws on the finalizer thread, which ends the run. A step whose presses open another
	/// dialog or message box runs them through a nested Ui.Answer: the timer that runs a step does
	/// not fire again until the step returns.
	/// </summary>
	public class BolTests : IDisposable
	{
		const string Key = "Software\\zalbero_bol_shipper_info";
		readonly object savedShipper;
		readonly string ezt = Path.Combine(Path.GetTempPath(), "bol" + Guid.NewGuid().ToString("N") + ".ezt");
		readonly string ezc = Path.Combine(Path.GetTempPath(), "bol" + Guid.NewGuid().ToString("N") + ".ezc");

		public BolTests()
		{
			using (var k = Registry.LocalMachine.OpenSubKey(Key))
				savedShipper = k == null ? null : k.GetValue("key");
			Registry.LocalMachine.DeleteSubKeyTree(Key, false);
		}

		public void Dispose()
		{
			Registry.LocalMachine.DeleteSubKeyTree(Key, false);
			if (savedShipper != null)
				using (var k = Registry.LocalMachine.CreateSubKey(Key))
					k.SetValue("key", savedShipper);
			File.Delete(ezt);
			File.Delete(ezc);
		}

		static Action<Form> Line(string qty, string weight = null, string desc = null, bool? hm = null)
		{
			return f =>
			{
				Ui.Find<TextBox>(f, "QuantityTextBox").Text = qty;
				if (weight != null) Ui.Find<TextBox>(f, "WeightTextBox").Text = weight;
				if (desc != null) Ui.Find<TextBox>(f, "DescriptionTextBox").Text = desc;
				if (hm != null) Ui.Find<CheckBox>(f, "HMCheckBox").Checked = hm.Value;
				Ui.Press(f, "OKButton");
			};
		}

		/// <summary>Answers Mono's file dialog (a form of its own) with path.</summary>
		static Action<Form> FileName(Form bol, string dialog, string path)
		{
			return f =>
			{
				var d = Ui.Get<FileDialog>(bol, dialog);
				const BindingFlags All = BindingFlags.Instance | BindingFlags.NonPublic;
				((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", All).GetValue(d)).Text = path;
				((Button)typeof(FileDialog).GetField("openSaveButton", All).GetValue(d)).PerformClick();
			};
		}

		/// <summary>Runs step, which the form answers with a message box.</summary>
		static void Refused(Action<Form> step, Form f)
		{
			Ui.Replies.Enqueue(DialogResult.OK);
			Ui.Answer(() => step(f));
		}

		static ArrayList Lines(Form bol)
		{
			return Ui.Get<ArrayList>(bol, "ListOfCommodities");
		}

		static void Close(Form bol)
		{
			Ui.Replies.Enqueue(DialogResult.Yes);
			Ui.Answer(bol.Close);
		}

		/// <summary>Presses toolbar 12 and runs job on the bol form once the given dialogs are answered.</summary>
		static void Bol(ZalbeRo z, Action<Form> job, params Action<Form>[] dialogs)
		{
			Form bol = null;
			var steps = new List<Action<Form>>(dialogs);
			steps.Add(b => { bol = b; job(b); });
			Ui.Toolbar(z, 12, steps.ToArray());
			Assert.NotNull(bol);
			Assert.False(bol.Visible);
			bol.Dispose();
		}

		[Fact]
		public void ImportsTheLoadAddsAndDeletesLinesAndAsksBeforeClosing()
		{
			var z = Ui.Start();
			foreach (var id in new[] { "UN1203", "UN3077" })
				Ui.Add(z, id, id == "UN1203" ? "1500" : "200");
			// Forms still owned by the technical name and commodity forms after their refusals: a
			// closed refusal box left owned makes the form's finalizer abort the program.
			int owned = -1;
			Ui.Replies.Enqueue(DialogResult.Yes);
			Bol(z, b =>
			{
				var grid = Ui.Find<DataGrid>(b, "bolDataGrid");
				Assert.Equal(2, grid.BindingContext[grid.DataSource].Count);
				var imported = (BolCommodity)Lines(b)[1];
				Assert.Equal(new object[] { 2, 200f, true }, new object[] { imported.NumOfPackage, imported.WeightOfPackage, imported.Hazmat });
				Assert.Contains("n.o.s. (zinc oxide) 9 III", imported.Description);
				// Add Commodity: a quantity that is not whole and a weight that is not a number are refused.
				Form add = null;
				Ui.Answer(() => Ui.Press(b, "AddCommodityButton"),
					f => Refused(Line("1.5", "20", "Labels"), add = f), f => Refused(Line("1", "x"), f), Line("1", "20"));
				owned += add.OwnedForms.Length;
				add.Dispose();
				Assert.Equal(3, Lines(b).Count);
				var added = (BolCommodity)Lines(b)[2];
				Assert.False(added.Hazmat);
				Assert.Equal("Labels", added.Description);
				Assert.Equal(3, grid.BindingContext[grid.DataSource].Count);
				// Delete Commodity removes the selected line.
				grid.CurrentCell = new DataGridCell(0, 0);
				Ui.Replies.Enqueue(DialogResult.OK);
				Ui.Answer(() => Ui.Press(b, "DeleteCommodity"));
				Assert.Equal(2, Lines(b).Count);
				Assert.StartsWith("UN3077", ((BolCommodity)Lines(b)[0]).Description);
				// Close asks first; No keeps the form.
				Ui.Replies.Enqueue(DialogResult.No);
				Ui.Answer(b.Close);
				Assert.True(b.Visible);
				Close(b);
			},
				f =>
				{
					Assert.Equal("Commodity 1 of  2", Ui.Find<Label>(f, "NumberOfHMLabel").Text);
					Assert.Equal("UN1203 Gasoline 3 II", Ui.Find<TextBox>(f, "DescriptionTextBox").Text);
					Assert.Equal("1500", Ui.Find<TextBox>(f, "WeightTextBox").Text);
					Line("3")(f);
				},
				f =>
				{
					Refused(t => Ui.Press(t, "button1"), f);
					owned = f.OwnedForms.Length;
					Ui.Find<TextBox>(f, "textBox1").Text = "zinc oxide";
					Ui.Press(f, "button1");
				},
				f =>
				{
					Assert.Equal("Commodity 2 of  2", Ui.Find<Label>(f, "NumberOfHMLabel").Text);
					Assert.Contains("Technical name", Ui.Find<Label>(f, "ReminderLabel").Text);
					Line("2")(f);
				});
			Assert.Equal(0, owned);
			var lines = Ui.Messages.FindAll(m => m.StartsWith("Please enter"));
			Assert.Equal(new[] { "Please enter the number of packages as a whole number", "Please enter the weight in lbs as a number" }, lines);
			Assert.Equal(2, Ui.Messages.FindAll(m => m.Contains("are you sure you want to quit")).Count);
			Assert.DoesNotContain(Ui.Messages, m => m.StartsWith("unexpected"));
			Ui.Stop(z);
		}

		[Fact]
		public void ABillIsMadeByHandWhenTheImportIsCancelledAndTheFormKept()
		{
			var z = Ui.Start();
			Ui.Add(z, "UN1203", "1500");
			Ui.Replies.Enqueue(DialogResult.Cancel);
			Ui.Replies.Enqueue(DialogResult.No);
			Bol(z, b =>
			{
				Ui.Find<TextBox>(b, "ConsNameTextBox").Focus();
				Ui.Answer(() => Ui.Press(b, "AddCommodityButton"), Line("1", "20", "Labels"));
				Assert.Single(Lines(b));
				Ui.Replies.Enqueue(DialogResult.OK);
				Ui.Answer(() => Ui.Press(b, "DeleteCommodity"));
				Assert.Empty(Lines(b));
				Close(b);
			});
			Assert.Equal(2, Ui.Messages.FindAll(m => m.Contains("are you sure you want to quit")).Count);
			Ui.Stop(z);
		}

		[Fact]
		public void TemplateAndConsigneeRoundTrip()
		{
			var z = Ui.Start();
			var fields = new[] { "ShipNameTextBox", "ShipAddressTextBox", "ShipCityStateZipTextBox", "ConsNameTextBox", "ConsAddressTextBox",
				"ConsCityStateZipTextBox", "ThirdPartyBillingNameTextBox", "ThirdPartyBillingAddressTextBox", "ThirdPartyBillingCityTextBox",
				"SpecialInstructionsTextBox", "ERNumberTextBox" };
			Bol(z, b =>
			{
				foreach (var name in fields)
					Ui.Find<TextBox>(b, name).Text = name.Replace("TextBox", " 1");
				Ui.Answer(() => Ui.Press(b, "AddCommodityButton"), Line("2", "110.5", "UN1203 Gasoline 3 II", true));
				Ui.Answer(() => Ui.Press(b, "AddCommodityButton"), Line("1", "20", "Labels"));
				Ui.Answer(() => Ui.Press(b, "SaveTemplateButton"), FileName(b, "SaveConsngAddrssDialog", ezt));
				Ui.Answer(() => Ui.Press(b, "SaveConsButton"), FileName(b, "SaveConsngAddrssDialog", ezc));
				Close(b);
			});
			Assert.True(File.Exists(ezt));
			Bol(z, b =>
			{
				Ui.Answer(() => Ui.Press(b, "OpenTemplateButton"), FileName(b, "OpenConsngAddrssDialog", ezt),
					f =>
					{
						Assert.Equal("Commodity 1 of  2", Ui.Find<Label>(f, "NumberOfHMLabel").Text);
						Assert.Equal("2", Ui.Find<TextBox>(f, "QuantityTextBox").Text);
						Assert.True(Ui.Find<CheckBox>(f, "HMCheckBox").Checked);
						Ui.Press(f, "OKButton");
					},
					f => { Assert.False(Ui.Find<CheckBox>(f, "HMCheckBox").Checked); Ui.Press(f, "OKButton"); });
				foreach (var name in fields)
					Assert.Equal(name.Replace("TextBox", " 1"), Ui.Find<TextBox>(b, name).Text);
				var first = (BolCommodity)Lines(b)[0];
				Assert.Equal(new object[] { 2, 110.5f, true, "UN1203 Gasoline 3 II" }, new object[] { first.NumOfPackage, first.WeightOfPackage, first.Hazmat, first.Description });
				Assert.Equal("Labels", ((BolCommodity)Lines(b)[1]).Description);
				var grid = Ui.Find<DataGrid>(b, "bolDataGrid");
				Assert.Equal(2, grid.BindingContext[grid.DataSource].Count);

				Ui.Find<TextBox>(b, "ConsNameTextBox").Text = "";
				Ui.Find<TextBox>(b, "ConsCityStateZipTextBox").Text = "";
				Ui.Answer(() => Ui.Press(b, "ConsAddressesButton"), FileName(b, "OpenConsngAddrssDialog", ezc));
				Assert.Equal("ConsName 1", Ui.Find<TextBox>(b, "ConsNameTextBox").Text);
				Assert.Equal("ConsCityStateZip 1", Ui.Find<TextBox>(b, "ConsCityStateZipTextBox").Text);
				Close(b);
			});
			Assert.DoesNotContain(Ui.Messages, m => m.StartsWith("unexpected"));
			Ui.Stop(z);
		}

		[Fact]
		public void PreviewShowsTheBillAndTheShipperComesBack()
		{
			var z = Ui.Start();
			int pages = 0, pieces = 0;
			float weight = 0;
			Bol(z, b =>
			{
				// A click in a box takes the focus from the grid, which has it when the form opens.
				Ui.Find<TextBox>(b, "ShipNameTextBox").Focus();
				Ui.Find<TextBox>(b, "ShipNameTextBox").Text = "Acme Chemicals";
				Ui.Find<TextBox>(b, "ShipCityStateZipTextBox").Text = "Reno NV 89501";
				Ui.Find<TextBox>(b, "ERNumberTextBox").Text = "800-555-0100";
				Ui.Get<PrintDocument>(b, "printBOL").PrintPage += (s, e) =>
				{
					pieces = Ui.Get<int>(b, "PcTotal");
					weight = Ui.Get<float>(b, "WeightTotal");
				};
				Ui.Answer(() => Ui.Press(b, "AddCommodityButton"), Line("3", "1500", "UN1203 Gasoline 3 II", true));
				// Eight lines take a supplement page; the totals come on the last one.
				for (int i = 0; i < 7; i++)
					Lines(b).Add(new BolCommodity(1, "Box", 10, false, "Labels"));
				Ui.Answer(() => Ui.Press(b, "PreviewPrintBOL"), f =>
				{
					// The preview renders its pages on its first paint.
					var control = Ui.Get<PrintPreviewControl>(f, "print_preview");
					var info = typeof(PrintPreviewControl).GetField("page_infos", BindingFlags.Instance | BindingFlags.NonPublic);
					for (int i = 0; i < 200 && info.GetValue(control) == null; i++)
					{
						Application.DoEvents();
						System.Threading.Thread.Sleep(20);
					}
					pages = ((Array)info.GetValue(control)).Length;
					// Close() here under Mono sometimes reaches the bol form instead.
					f.DialogResult = DialogResult.Cancel;
				});
				Assert.Equal(new object[] { 2, 2, 10, 1570f }, new object[] { pages, Ui.Get<int>(b, "numOfPage"), pieces, weight });
				Close(b);
			});
			Bol(z, b =>
			{
				Assert.Equal("Acme Chemicals", Ui.Find<TextBox>(b, "ShipNameTextBox").Text);
				Assert.Equal("Reno NV 89501", Ui.Find<TextBox>(b, "ShipCityStateZipTextBox").Text);
				Assert.Equal("800-555-0100", Ui.Find<TextBox>(b, "ERNumberTextBox").Text);
				Close(b);
			});
			Assert.DoesNotContain(Ui.Messages, m => m.StartsWith("unexpected"));
			Ui.Stop(z);
		}
	}
}
