using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	/// <summary>
	/// Drives the program's forms as a user would: starts the main form as Main does, presses
	/// toolbar buttons and answers each modal dialog that a handler opens, from a timer that runs
	/// inside the dialog's own message loop.
	/// </summary>
	static class Ui
	{
		const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		/// <summary>Texts of the message boxes shown, in order.</summary>
		public static List<string> Messages = new List<string>();
		/// <summary>Answers for the next message boxes; when empty the first button is pressed.</summary>
		public static Queue<DialogResult> Replies = new Queue<DialogResult>();

		public static object Call(object o, string method, params object[] args)
		{
			try { return o.GetType().GetMethod(method, All).Invoke(o, args); }
			catch (TargetInvocationException e) { throw e.InnerException; }
		}

		public static T Get<T>(object o, string field)
		{
			return (T)o.GetType().GetField(field, All).GetValue(o);
		}

		public static void Set(object o, string field, object value)
		{
			o.GetType().GetField(field, All).SetValue(o, value);
		}

		public static T Find<T>(Control form, string name) where T : Control
		{
			return (T)form.Controls.Find(name, true)[0];
		}

		public static void Press(Control form, string button)
		{
			Find<Button>(form, button).PerformClick();
		}

		/// <summary>Selects node as a click on it does, which also gives its tree the focus.</summary>
		public static void Select(TreeNode node)
		{
			node.TreeView.Focus();
			node.TreeView.SelectedNode = node;
		}

		/// <summary>Shows the main form as Application.Run does, which runs its Load handler.</summary>
		public static PritaVia.ZalbeRo Start()
		{
			Messages.Clear();
			Replies.Clear();
			var z = new PritaVia.ZalbeRo();
			z.Show();
			Application.DoEvents();
			return z;
		}

		public static readonly Action<Form> Ok = f => Ui.Press(f, "OKButton");

		public static Action<Form> Type(string box, string text)
		{
			return f => { Ui.Find<TextBox>(f, box).Text = text; Ui.Press(f, "OKButton"); };
		}

		public static Action<Form> Pick(string list, string item)
		{
			return f => { Ui.Find<ListBox>(f, list).SelectedItem = item; Ui.Press(f, "OKButton"); };
		}

		/// <summary>Load HM (button 0): the ID, any table question, AdditionalInfo, the weight.</summary>
		public static void Add(PritaVia.ZalbeRo z, string id, string pounds, params Action<Form>[] between)
		{
			var steps = new List<Action<Form>> { Type("IDNumberTextBox", id) };
			steps.AddRange(between.Length > 0 ? between : new[] { Ok });
			steps.Add(Type("WeightTextBox", pounds));
			Toolbar(z, 0, steps.ToArray());
		}

		/// <summary>Closes the main form, answering No when it offers to save the load.</summary>
		public static void Stop(PritaVia.ZalbeRo z)
		{
			Replies.Clear();
			Replies.Enqueue(DialogResult.No);
			Answer(z.Close);
		}

		/// <summary>
		/// Presses the toolbar button at index, as ZalbeRoToolBar_ButtonClick receives it. As a click
		/// on Mono does, the press first gives the toolbar the focus; the release then lands on the
		/// button that is under the pointer after the toolbar has laid itself out again.
		/// </summary>
		public static void Toolbar(PritaVia.ZalbeRo z, int index, params Action<Form>[] dialogs)
		{
			var bar = Get<ToolBar>(z, "ZalbeRoToolBar");
			var pressed = bar.Buttons[index];
			if (pressed.Visible)
			{
				var at = pressed.Rectangle.Location + new System.Drawing.Size(2, 2);
				bar.Focus();
				Application.DoEvents();
				pressed = null;
				foreach (ToolBarButton b in bar.Buttons)
					if (b.Visible && b.Rectangle.Contains(at))
						pressed = b;
			}
			Answer(() => Call(z, "ZalbeRoToolBar_ButtonClick", bar, new ToolBarButtonClickEventArgs(pressed)), dialogs);
		}

		/// <summary>
		/// Runs act; each modal form it opens, other than a message box, is handed to the next of
		/// dialogs. A form left without a step is cancelled and noted in Messages.
		/// </summary>
		public static void Answer(Action act, params Action<Form>[] dialogs)
		{
			var steps = new Queue<Action<Form>>(dialogs);
			var shown = new List<Form>();
			var timer = new Timer { Interval = 50 };
			timer.Tick += delegate
			{
				Form top = null;
				foreach (Form f in Application.OpenForms)
					if (f.Modal && f.Visible && f.DialogResult == DialogResult.None)
						top = f;
				if (top == null)
					return;
				if (top.GetType().Assembly == typeof(PritaVia.ZalbeRo).Assembly && !shown.Contains(top))
					shown.Add(top);
				top.VisibleChanged -= Reshown;
				top.VisibleChanged += Reshown;
				var text = top.GetType().GetField("msgbox_text", All);
				if (text != null)
				{
					Messages.Add((string)text.GetValue(top));
					var buttons = (Button[])top.GetType().GetField("buttons", All).GetValue(top);
					// Mono's Yes button has no DialogResult of its own: its click sets the answer.
					if (Replies.Count > 0)
						top.DialogResult = Replies.Dequeue();
					else
						buttons[0].PerformClick();
				}
				else if (steps.Count > 0)
					steps.Dequeue()(top);
				else
				{
					Messages.Add("unexpected " + top.GetType().Name);
					top.DialogResult = DialogResult.Cancel;
				}
			};
			timer.Start();
			try { act(); }
			finally { timer.Dispose(); }
			// The program never disposes these dialogs. Mono's finalizer of one that owned a
			// message box lays it out again with fonts already finalized, and the run aborts.
			foreach (var f in shown)
				f.Dispose();
		}

		/// <summary>Mono keeps a form's last DialogResult when it is shown again (a file dialog's
		/// form is reused); .NET's ShowDialog starts it from None.</summary>
		static void Reshown(object sender, EventArgs e)
		{
			var f = (Form)sender;
			if (f.Visible)
				f.DialogResult = DialogResult.None;
		}
	}
}
