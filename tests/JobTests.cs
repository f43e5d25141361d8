using System.IO;
using System.Windows.Forms;
using Dbasic.EnhancedControls;
using Xunit;

namespace Komunal.Tests {
	public class JobTests {
		public JobTests() { App.Clean(); }

		[Fact]
		public void Start_ShowsTheMainWindow() {
			App.Run(app => {
				Assert.Equal("Комунальний калькулятор", app.Program.mainForm.Text);
				Assert.True(app.Program.mainForm.Visible);
				Assert.Equal("Електрика", app.Text("button1"));
				Assert.Equal("1.51", app.Text("label10"));
				Assert.Equal("Меню", app.Program.mainForm.Menu.MenuItems[0].Text);
			});
		}

		[Fact]
		public void Electricity_PaysAndRecordsARow() {
			App app = App.Run(a => {
				a.Click("button1");
				a.Set("textbox1", "1.5");
				a.Set("textbox2", "100");
				a.Set("textbox3", "250");
				a.Answer("Yes");
				a.Click("button4");
				Assert.Equal("250", a.Text("textbox2"));
				Assert.Equal("", a.Text("textbox3"));
				Assert.True(a.Control<Form>("form4").Visible);
				Assert.False(a.Control<Form>("form2").Visible);
			});
			Assert.Contains("225", app.Boxes[0]);
			string[] csv = File.ReadAllLines(Path.Combine(App.Dir, "default.csv"));
			Assert.Equal(2, csv.Length);
			Assert.StartsWith("E,", csv[1]);
		}
	}
}
