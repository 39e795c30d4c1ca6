/*
 * Exercises the main form's update check, registration key entry and purchase dialog against a
 * local Python service script. Each test instance makes its own temporary data folder holding a
 * version file, starts the script on port 8765 with that folder, and waits until the port accepts
 * connections. Tests rewrite files in the folder to steer what the service answers, queue message
 * box answers in Ui.Replies before acting, and kill the process partway through to reach the
 * connection-failure path. Dispose kills the process and deletes the folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Update check, registration key and purchase against the stand-in in stubs/, started on the
	/// port App.config names with a data folder of the test's own.
	/// </summary>
	public class ValidationTests : IDisposable
	{
		readonly string data = Path.Combine(Path.GetTempPath(), "validation-" + Guid.NewGuid());
		Process stub;

		public ValidationTests()
		{
			Directory.CreateDirectory(data);
			File.WriteAllText(Path.Combine(data, "zalberoversion2008.txt"), "1.0.0");
			var script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/validation_service.py");
			stub = Process.Start(new ProcessStartInfo("python3", "\"" + script + "\" 8765 \"" + data + "\"") { UseShellExecute = false, RedirectStandardError = true });
			// Reading stderr asynchronously keeps the redirected pipe drained, so the script
			// cannot stall writing to it.
			stub.BeginErrorReadLine();
			// Tries up to 100 times, sleeping 50 ms after each refused connection (about 5
			// seconds); if the port never opens, the constructor still returns and the tests run
			// anyway.
			for (int i = 0; i < 100; i++, Thread.Sleep(50))
				try { new TcpClient("127.0.0.1", 8765).Close(); return; }
				catch (SocketException) { }
		}

		public void Dispose()
		{
			StopStub();
			Directory.Delete(data, true);
		}

		void StopStub()
		{
			// The HasExited check lets a test stop the service early and Dispose call this again
			// without failing.
			if (!stub.HasExited) { stub.Kill(); stub.WaitForExit(); }
		}

		// Mono's message box buttons carry no DialogResult, so every box gets an answer here.
		static void Reply(params DialogResult[] answers)
		{
			foreach (var a in answers)
				Ui.Replies.Enqueue(a);
		}

		[Fact]
		public void CheckForUpdatesAsksTheService()
		{
			var z = Ui.Start();
			File.WriteAllText(Path.Combine(data, "zalberoversion2008.txt"), "1.0.1");
			File.WriteAllText(Path.Combine(data, "Version2008Message.txt"), "Stand-in news.");
			// Cancel answers the new-version box and No answers the news prompt that follows it.
			Reply(DialogResult.Cancel, DialogResult.No);
			Ui.Toolbar(z, 13);
			Assert.StartsWith("New version available", Ui.Messages[0]);
			Assert.StartsWith("Stand-in news. Would you like", Ui.Messages[1]);

			// Same version and no message file: no news and no message prompt.
			File.WriteAllText(Path.Combine(data, "zalberoversion2008.txt"), "1.0.0");
			File.Delete(Path.Combine(data, "Version2008Message.txt"));
			Ui.Messages.Clear();
			Reply(DialogResult.OK);
			Ui.Toolbar(z, 13);
			Assert.Equal(new[] { "No new version available" }, Ui.Messages);

			StopStub();
			Ui.Messages.Clear();
			Reply(DialogResult.OK);
			Ui.Toolbar(z, 13);
			Assert.Equal(new[] { "Check your internet connection, could not open the web" }, Ui.Messages);
			Ui.Stop(z);
		}

		[Fact]
		public void RegistrationKeyIsRefusedAndNothingIsRecorded()
		{
			var z = Ui.Start();
			// One OK for each of the three boxes listed in the assertion below, in that order.
			Reply(DialogResult.OK, DialogResult.OK, DialogResult.OK);
			// OK is pressed after the step returns, so the timer can answer the message box it shows.
			Func<string, Action<Form>> key = k => f =>
			{
				Ui.Find<TextBox>(f, "KeyTextBox").Text = k;
				f.BeginInvoke(new Action(() => Ui.Press(f, "OKButton")));
			};
			// The key dialog is shown four times: a refused key, a key sent after the service is
			// stopped, a blank key, then Cancel to end the loop.
			Ui.Answer(() => Ui.Call(z, "menuItem1_Click", z, EventArgs.Empty),
				key("ABCD-1234-EFGH"),
				f => { StopStub(); key("ABCD-1234-EFGH")(f); },
				key(" "),
				f => Ui.Press(f, "CancelKeyButton"));
			Assert.Equal(new[] { "The registration key was not accepted",
				"Check your internet connection, could not open the web", "Please enter your registration key" }, Ui.Messages);
			Assert.EndsWith("(locked)", z.Text);
			Assert.True(Ui.Get<ToolBar>(z, "ZalbeRoToolBar").Buttons[15].Visible);
			Assert.Null(Registry.LocalMachine.OpenSubKey("Software\\H4Z3DDHGSDA"));
			Ui.Stop(z);
		}

		[Fact]
		public void BuyButtonShowsThePurchaseDialog()
		{
			var z = Ui.Start();
			string text = null;
			// The step runs inside the dialog's message loop, so the label text is captured there
			// and checked after the dialog closes.
			Ui.Toolbar(z, 15, f =>
			{
				Assert.IsType<PritaVia.BuyForm>(f);
				text = Ui.Find<Label>(f, "BuyLabel").Text;
				Ui.Press(f, "OKButton");
			});
			Assert.Contains("www.zalbero.example", text);
			Assert.Empty(Ui.Messages);
			Ui.Stop(z);
		}
	}
}
