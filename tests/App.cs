using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Dbasic;
using Xunit;

namespace Komunal.Tests {
	/// <summary>
	/// Starts the program as Main does, on a thread of its own, and runs a script in its message
	/// loop. Message boxes are answered from a queue and recorded as "caption|text".
	/// </summary>
	public class App {
		public static readonly string Dir = Path.GetDirectoryName(typeof(b4p).Assembly.Location);
		public b4p Program;
		public readonly List<string> Boxes = new List<string>();
		readonly Queue<string> answers = new Queue<string>();

		/// <summary>
		/// Empties the program folder of what earlier runs left.
		/// </summary>
		public static void Clean() {
			foreach (string file in Directory.GetFiles(Dir).Where(f => f.EndsWith(".ini") || f.EndsWith(".csv") || Path.GetFileName(f) == "tmp"))
				File.Delete(file);
		}

		/// <summary>
		/// Runs the program until its main window closes; the script closes it when it has not.
		/// The answers are given to the boxes that come up while the program starts.
		/// </summary>
		public static App Run(Action<App> script, params string[] answers) {
			App app = new App();
			app.Answer(answers);
			Exception failure = null;
			Thread thread = new Thread(() => {
				var timer = new System.Windows.Forms.Timer { Interval = 30 };
				timer.Tick += (s, e) => app.AnswerBox();
				timer.Start();
				EventHandler start = null;
				start = (s, e) => {
					b4p program = (b4p)Thread.GetData(Thread.GetNamedDataSlot("b4p"));
					if (program == null || program.mainForm == null || !program.mainForm.Visible) return;
					Application.Idle -= start;
					app.Program = program;
					try { script(app); } catch (Exception ex) { failure = ex; }
					if (app.Program.mainForm != null && app.Program.mainForm.Visible) app.Program.mainForm.Close();
				};
				Application.Idle += start;
				new b4p(new string[0]);
				timer.Dispose();
			});
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
			Assert.True(thread.Join(30000), "the program did not end");
			Assert.True(app.Program != null, "the program did not start: " + string.Join(" ", app.Boxes));
			if (failure != null) throw new Exception("script failed", failure);
			return app;
		}

		public T Control<T>(string name) { return (T)Program.htControls["__main_" + name]; }
		public void Click(string name) {
			object control = Program.htControls["__main_" + name];
			if (control is MenuItem) ((MenuItem)control).PerformClick(); else ((Button)control).PerformClick();
		}
		public void Set(string name, string text) { Control<TextBox>(name).Text = text; }
		public string Text(string name) { return Control<System.Windows.Forms.Control>(name).Text; }
		public static string[] Lines(string file) { return File.ReadAllLines(Path.Combine(Dir, file)); }

		/// <summary>
		/// Puts the focus in the text box, types the text and moves the focus on, as a user does.
		/// </summary>
		public void Type(string name, string text, string next) {
			Control<TextBox>(name).Focus();
			Set(name, text);
			Control<TextBox>(next).Focus();
		}

		/// <summary>
		/// The next message box gets this answer ("Yes", "No", "OK"); without one, OK or No.
		/// </summary>
		public void Answer(params string[] buttons) { foreach (string b in buttons) answers.Enqueue(b); }

		/// <summary>
		/// Sets a check box as a click on it does, with its click handler.
		/// </summary>
		public void Check(string name, bool value) {
			CheckBox box = Control<CheckBox>(name);
			if (box.Checked != value) box.AccessibilityObject.DoDefaultAction();
		}

		void AnswerBox() {
			Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible);
			if (box == null) return;
			string text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
			Boxes.Add(box.Text + "|" + text);
			Button[] buttons = box.Controls.OfType<Button>().ToArray();
			string answer = answers.Count > 0 ? answers.Dequeue() : buttons.Any(b => b.Text == "OK") ? "OK" : "No";
			buttons.First(b => b.Text == answer).PerformClick();
		}
	}
}
