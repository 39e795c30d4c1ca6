using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PritaVia;
using Xunit;

namespace Tests
{
	/// <summary>Save, open and delete loads (.ezh), the load named on the command line, save on close.</summary>
	public class LoadFileTests : IDisposable
	{
		// Records as WriteSaveFile writes them: 26 fields, field 24 is Acid.
		internal const string Gasoline = "|Gasoline|3|UN1203|II|3|B33, IB2, T4, TP1|Flammable|false|false|false|false|false|1000||false|false|false|true|false|false|false|false|false|false|false";
		const string Acid = "|Hydrochloric acid|8|UN1789|II|8|A3, B3, B15, IB2, N41, T8, TP2, TP12|Corrosive|false|false|false|false|false|500||false|false|false|true|false|false|false|false|false|true|false";

		readonly string dir = Path.Combine(Path.GetTempPath(), "LoadFileTests-" + Guid.NewGuid().ToString("N"));

		public LoadFileTests() { Directory.CreateDirectory(dir); }
		public void Dispose() { Directory.Delete(dir, true); }

		string Write(string name, params string[] lines)
		{
			var path = Path.Combine(dir, name);
			File.WriteAllLines(path, lines);
			return path;
		}

		/// <summary>Answers Mono's Save As / Open dialog as a user does: types the path into
		/// "File name:" and clicks Save or Open. (SaveFile sets the dialog's FileName to the load
		/// name just before ShowDialog, so the path can only be given in the dialog.)</summary>
		internal static Action<Form> Choose(string path)
		{
			return f =>
			{
				var all = f.Controls.Cast<Control>();
				all.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
				all.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
			};
		}

		static void Cancel(Form f)
		{
			f.Controls.OfType<Button>().First(b => b.Text == "Cancel").PerformClick();
		}

		static string[] IDs(ZalbeRo z)
		{
			return Ui.Get<ArrayList>(z, "SelectedHMList").Cast<SelectedHM>().Select(h => h.Hm.ID).ToArray();
		}

		static string Placards(ZalbeRo z)
		{
			return Ui.Get<Label>(z, "NoPlcrdngRqrdMsg").Text + ":" +
				string.Join(",", Ui.Get<ArrayList>(z, "g_PlacardList").Cast<object>().Select(p => Ui.Get<string>(p, "s_ClassName")));
		}

		[Fact]
		public void SavesALoadAndOpensItInAFreshStart()
		{
			var path = Path.Combine(dir, "trip1.ezh");
			var z = Ui.Start();
			Ui.Toolbar(z, 7, f => { Ui.Find<TextBox>(f, "TrailerNumberTextBox").Text = "T100"; Ui.Press(f, "OKButton"); });
			Ui.Add(z, "UN1789", "500", Ui.Pick("PGListBox", "II"), Ui.Ok);   // asks "Is It a Liquid": Yes
			Ui.Add(z, "UN1203", "1000");
			string placards = Placards(z), warnings = Ui.Get<TextBox>(z, "WarningsTextBox").Text;
			Ui.Toolbar(z, 5, Choose(path));
			var lines = File.ReadAllLines(path);
			Assert.Equal(new[] { "UN1789", "UN1203" }, lines.Select(l => l.Split('|')[3]));
			Assert.All(lines, l => Assert.Equal(26, l.Split('|').Length));
			Assert.Equal("trip1", Ui.Get<Label>(z, "LoadName").Text);
			Ui.Stop(z);

			z = Ui.Start();
			Ui.Toolbar(z, 6, Choose(path));
			Assert.Equal(new[] { "UN1789", "UN1203" }, IDs(z));
			Assert.Equal("trip1", Ui.Get<Label>(z, "LoadName").Text);
			Assert.Equal(placards, Placards(z));
			Assert.Equal(warnings, Ui.Get<TextBox>(z, "WarningsTextBox").Text);
			// The reopened acid still meets a cyanide with the 177.848(c) incompatibility.
			Ui.Toolbar(z, 0, f => { Ui.Find<TextBox>(f, "IDNumberTextBox").Text = "UN1689"; Ui.Press(f, "OKButton"); });
			Assert.Contains(Ui.Messages, m => m.StartsWith("INCOMPATIBILITY") && m.Contains("177.848(c)"));
			Assert.Equal(2, IDs(z).Length);
			Ui.Stop(z);
		}

		[Fact]
		public void AutoSaveWritesTheLoadUnderItsNameEachTime()
		{
			var z = Ui.Start();
			Ui.Toolbar(z, 7, Ui.Type("TrailerNumberTextBox", "T100"));
			Ui.Add(z, "UN1203", "1000");
			var saved = new ArrayList();
			var cwd = Environment.CurrentDirectory;
			Environment.CurrentDirectory = dir;   // AutoSaveFile writes to a path relative to it
			try
			{
				Ui.Answer(() => saved.Add(Ui.Call(z, "AutoSaveFile")));
				Ui.Answer(() => saved.Add(Ui.Call(z, "AutoSaveFile")));
			}
			finally { Environment.CurrentDirectory = cwd; }
			Assert.Equal(new object[] { true, true }, saved.ToArray());
			Assert.Equal("T100", Ui.Get<Label>(z, "LoadName").Text);
			Assert.Equal(new[] { "T100.ezh" }, Directory.GetFiles(dir).Select(Path.GetFileName));
			Assert.Equal(new[] { Gasoline }, File.ReadAllLines(Path.Combine(dir, "T100.ezh")));
			Ui.Stop(z);
		}

		[Fact]
		public void OpensTheLoadNamedOnTheCommandLine()
		{
			// The program itself, started as run.sh starts it with the load's full path; the runtime's
			// trace shows what the load file code was handed and what it did.
			Directory.CreateDirectory(Path.Combine(dir, "loads"));
			Write(Path.Combine("loads", "trip1.ezh"), Acid, Gasoline);
			var start = new ProcessStartInfo("mono",
				"--trace=M:PritaVia.ZalbeRo:OpenLoadFileArgument,M:PritaVia.ZalbeRo:AddToHMTreeView,M:System.Windows.Forms.Label:set_Text \""
				+ Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PritaVia.exe") + "\" \"" + Path.Combine(dir, "loads", "trip1.ezh") + "\"")
				{ WorkingDirectory = dir, UseShellExecute = false, RedirectStandardOutput = true };
			start.EnvironmentVariables["MONO_IOMAP"] = "all";
			var trace = new System.Collections.Generic.List<string>();
			using (var p = Process.Start(start))
			{
				p.OutputDataReceived += (s, e) => { if (e.Data != null) lock (trace) trace.Add(e.Data); };
				p.BeginOutputReadLine();
				for (int i = 0; i < 300 && !Opened(trace); i++)
					System.Threading.Thread.Sleep(100);
				if (!p.HasExited)
					p.Kill();
				p.WaitForExit();
			}
			lock (trace)
			{
				Assert.Contains(trace, l => l.Contains("ENTER: PritaVia.ZalbeRo:OpenLoadFileArgument") && l.EndsWith("/loads/trip1.ezh])"));
				Assert.Contains(trace, l => l.Contains("LEAVE: PritaVia.ZalbeRo:OpenLoadFileArgument") && l.EndsWith("result=1"));
				Assert.Equal(2, trace.Count(l => l.Contains("ENTER: PritaVia.ZalbeRo:AddToHMTreeView")));
				var after = trace.SkipWhile(l => !l.Contains("LEAVE: PritaVia.ZalbeRo:AddToHMTreeView")).ToList();
				Assert.Contains(after, l => l.Contains("Label:set_Text") && l.Contains(":trip1]"));
			}
		}

		static bool Opened(System.Collections.Generic.List<string> trace)
		{
			lock (trace) return trace.Any(l => l.Contains("LEAVE: PritaVia.ZalbeRo:OpenLoadFileArgument"));
		}

		[Fact]
		public void DeleteLoadAsksThenDeletesTheFileAndClearsTheLoad()
		{
			var path = Write("trip1.ezh", Gasoline);
			var z = Ui.Start();
			Ui.Toolbar(z, 6, Choose(path));
			Assert.Single(IDs(z));
			Ui.Toolbar(z, 8);
			Assert.Equal(new[] { "Are you sure you want to permanently delete this load?" }, Ui.Messages);
			Assert.False(File.Exists(path));
			Assert.Empty(IDs(z));
			Assert.Equal(0, Ui.Get<TreeView>(z, "HMTreeView").Nodes.Count);
			Assert.Equal("", Ui.Get<Label>(z, "LoadName").Text);

			// A load opened as the command line opens it is named, so it can be deleted too.
			path = Write("trip2.ezh", Gasoline);
			Ui.Call(z, "OpenLoadFileArgument", path);
			Ui.Toolbar(z, 8);
			Assert.False(File.Exists(path));

			// A new load has no file yet: deleting it leaves the load saved before it alone.
			Ui.Toolbar(z, 6, Choose(Write("trip3.ezh", Gasoline)));
			path = Path.Combine(dir, "saved.ezh");
			Ui.Toolbar(z, 7, Choose(path), Ui.Type("TrailerNumberTextBox", "T2"));
			Ui.Add(z, "UN1203", "100");
			Ui.Toolbar(z, 8);
			Assert.True(File.Exists(path));
			Ui.Stop(z);
		}

		[Fact]
		public void OpenOrNewLoadInPlaceOfAnUnnamedLoadRecomputesThePlacards()
		{
			var z = Ui.Start();
			Ui.Add(z, "UN1203", "1500");
			Assert.Equal("1 placard required.:Flammable Liquid", Placards(z));
			Ui.Replies.Enqueue(DialogResult.No);
			Ui.Toolbar(z, 6, Choose(Write("trip1.ezh", Acid)));
			Assert.Equal(new[] { "UN1789" }, IDs(z));
			Assert.Equal("No Placarding Required:", Placards(z));
			Ui.Stop(z);

			// New Load also asks for the new trailer number, and the buttons of the selected
			// material go with it.
			z = Ui.Start();
			Ui.Add(z, "UN1203", "1500");
			Ui.Select(Ui.Get<TreeView>(z, "HMTreeView").Nodes[0]);
			Ui.Replies.Enqueue(DialogResult.No);
			Ui.Toolbar(z, 7, Ui.Type("TrailerNumberTextBox", "T2"));
			Assert.Empty(IDs(z));
			Assert.Equal("No Placarding Required:", Placards(z));
			Assert.Equal("", Ui.Get<TextBox>(z, "WarningsTextBox").Text);
			Assert.Equal("T2", Ui.Get<Label>(z, "LoadName").Text);
			var buttons = Ui.Get<ToolBar>(z, "ZalbeRoToolBar").Buttons;
			Assert.Equal(new[] { 0, 4, 5, 6, 7, 8, 9 }, Enumerable.Range(0, 11).Where(b => buttons[b].Visible));
			Ui.Stop(z);
		}

		[Fact]
		public void ClosingWithALoadAsksToSaveIt()
		{
			var z = Ui.Start();
			Ui.Toolbar(z, 6, Choose(Write("trip1.ezh", Gasoline)));
			var saved = Path.Combine(dir, "closed.ezh");
			Ui.Answer(z.Close, Choose(saved));
			Assert.Equal(new[] { "Do you want to save your current load?" }, Ui.Messages);
			Assert.Equal(new[] { Gasoline }, File.ReadAllLines(saved));
			Assert.True(z.IsDisposed);
		}

		[Fact]
		public void OpenWithANamedLoadSavesItFirst()
		{
			var z = Ui.Start();
			Ui.Toolbar(z, 6, Choose(Write("trip1.ezh", Gasoline)));
			var saved = Path.Combine(dir, "first.ezh");
			Ui.Toolbar(z, 6, Choose(saved), Choose(Write("trip2.ezh", Acid)));
			Assert.Equal(new[] { Gasoline }, File.ReadAllLines(saved));
			Assert.Equal(new[] { "UN1789" }, IDs(z));
			Assert.Equal("trip2", Ui.Get<Label>(z, "LoadName").Text);

			// A cancelled save keeps the load, but the open dialog still comes; a record without
			// 26 fields refuses the whole file and leaves an empty load.
			Ui.Toolbar(z, 6, Cancel, Choose(Write("bad.ezh", Gasoline, "UN1203|Gasoline")));
			Assert.Equal(new[] { "CANNOT OPEN FILE" }, Ui.Messages);
			Assert.Empty(IDs(z));
			Assert.Equal(0, Ui.Get<TreeView>(z, "HMTreeView").Nodes.Count);
			Ui.Stop(z);
		}

		[Fact]
		public void EveryFieldWrittenIsReadBackInItsPlace()
		{
			// One record per flag with only that flag set, and every other field distinct; the first
			// has no PIH.
			var flags = typeof(SelectedHM).GetFields().Where(f => f.FieldType == typeof(bool)).ToArray();
			var written = new ArrayList();
			foreach (var flag in flags)
			{
				object hm = new SelectedHM(new HM("G", "Hydrochloric acid", "8", "UN1789", "II", "8, 6.1", "A3, B3"), "Corrosive",
					false, false, false, false, false, 1234.5, "2", false, false, false, new ArrayList(),
					false, false, false, false, false, false, false, false);
				flag.SetValue(hm, true);
				if (written.Count == 0)
					typeof(SelectedHM).GetField("PIH").SetValue(hm, null);
				written.Add(hm);
			}
			var path = Path.Combine(dir, "all.ezh");
			var z = Ui.Start();
			Ui.Set(z, "SelectedHMList", written.Clone());
			var writer = new StreamWriter(path, false);
			Ui.Call(z, "WriteSaveFile", writer);
			writer.Close();

			Ui.Call(z, "OpenLoadFileArgument", path);
			var byArgument = (ArrayList)Ui.Get<ArrayList>(z, "SelectedHMList").Clone();
			Ui.Answer(() => Ui.Call(z, "OpenFile"), Choose(path));
			var byDialog = Ui.Get<ArrayList>(z, "SelectedHMList");
			foreach (var read in new[] { byArgument, byDialog })
			{
				Assert.Equal(written.Count, read.Count);
				for (int i = 0; i < written.Count; i++)
					foreach (var field in typeof(SelectedHM).GetFields().Where(f => f.Name != "ListOfSubs"))
						Assert.True(Equals(field.GetValue(written[i]), field.GetValue(read[i])), field.Name + " of record " + i);
			}
			Ui.Stop(z);
		}
	}
}
