/*
 * Runs the whole program once per test through App.Run, drives it by control names such as
 * "button1", and checks what its message boxes said, which controls show, and what it wrote into
 * default.csv, default.ini, tmp and the profile files in App.Dir. App.Clean runs in the
 * constructor, and xUnit builds a new instance for each test, so every test starts from an emptied
 * folder unless it writes its own files first. Answers must be queued with Answer before the click
 * that raises a box; a box with no queued answer gets OK or No.
 */
using System.IO;
using System.Windows.Forms;
using Dbasic.EnhancedControls;
using Xunit;

namespace Komunal.Tests {
	/// <summary>
	/// One test for each job of the program, started as its users start it.
	/// </summary>
	public class JobTests {
		public JobTests() { App.Clean(); }

		[Fact]
		public void Start_ShowsTheMainWindowAndMovesTheOldFiles() {
			// The old files are written before the run. After the run they must be gone, and the
			// gas row must reappear as the second line of default.csv, after its header, so the
			// program took their data into the default profile.
			File.WriteAllLines(Path.Combine(App.Dir, "komunaldata.csv"), new[] { "h", "G,1.2.2020,5,10,0,2,0,5,0,0,10,0,0" });
			File.WriteAllLines(Path.Combine(App.Dir, "memo.ini"), new[] { "1.5,300,,,false,,", ",,,false,,,", ",,,false,false,,,,", "-1,usd,0,," });
			App.Run(app => {
				Assert.Equal("Комунальний калькулятор", app.Program.mainForm.Text);
				Assert.True(app.Program.mainForm.Visible);
				foreach (string button in new[] { "button1", "button2", "button12", "button3", "button9" })
					Assert.True(app.Control<Button>(button).Visible);
				Assert.Equal("Вода", app.Text("button12"));
				Assert.Equal("1.51", app.Text("label10"));
				MenuItem menu = app.Program.mainForm.Menu.MenuItems[0];
				Assert.Equal("Меню", menu.Text);
				Assert.Equal(new[] { "Налаштування", "Про програму", "Вихід" }, new[] { menu.MenuItems[0].Text, menu.MenuItems[1].Text, menu.MenuItems[2].Text });
				// 300 is the second field of the first memo.ini line, and usd in label5 comes from
				// its fourth line, so both were read before the files were removed.
				Assert.Equal("300", app.Text("textbox2"));
				Assert.Equal("usd за кВт/г", app.Text("label5"));
				Assert.Equal(1, app.Control<CEnhancedTable>("table1").dataTable.Rows.Count);
			});
			Assert.False(File.Exists(Path.Combine(App.Dir, "komunaldata.csv")));
			Assert.False(File.Exists(Path.Combine(App.Dir, "memo.ini")));
			Assert.Equal("G,1.2.2020,5,10,0,2,0,5,0,0,10,0,0", App.Lines("default.csv")[1]);
		}

		[Fact]
		public void Electricity_PaysWithTheLimitAndRecordsARow() {
			// Readings 100 to 250 give 150 kWh. The first 100 fall within the limit at 1.5 (150)
			// and the other 50 are above it at 2 (100), so 250 is due in all, as the confirmation
			// text below states.
			App app = App.Run(a => {
				a.Click("button1");
				a.Check("checkbox2", true);
				Assert.True(a.Control<TextBox>("textbox12").Enabled);
				a.Set("textbox1", "1.5");
				a.Set("textbox11", "2");
				a.Set("textbox12", "100");
				a.Set("textbox2", "100");
				a.Set("textbox3", "250");
				// The Yes is queued before the click because the box opens inside the click and
				// the timer answers it from the queue.
				a.Answer("Yes");
				a.Click("button4");
				// After paying, the current reading becomes the next previous reading and the
				// current field is emptied.
				Assert.Equal("250", a.Text("textbox2"));
				Assert.Equal("", a.Text("textbox3"));
				Assert.False(a.Control<Form>("form2").Visible);
				Assert.True(a.Control<Form>("form4").Visible);
			});
			Assert.Equal("Рахунок \"Електрика\". Сплатити?|Спожито:\r\nпо ліміту - 100 кВт/г\r\nпонад ліміту - 50 кВт/г\r\nвсього - 150 кВт/г\r\n\r\n"
				+ "До сплати:\r\nпо ліміту - 150 грн\r\nпонад ліміту - 100 грн\r\nвсього - 250 грн", app.Boxes[0]);
			// Traced with these numbers, the row after the kind letter and date reads: previous,
			// current, limit, tariff, over-limit tariff, consumed, consumed within, consumed over,
			// paid, paid within, paid over.
			Assert.EndsWith(",100,250,100,1.5,2,150,100,50,250,150,100", App.Lines("default.csv")[1]);
			Assert.StartsWith("E,", App.Lines("default.csv")[1]);
		}

		[Fact]
		public void Electricity_LimitCheckBoxGreysAndEmptiesTheLimitFieldsAndTheFormOpensAgain() {
			App.Run(a => {
				a.Click("button1");
				Assert.False(a.Control<Label>("label39").Enabled);
				a.Check("checkbox2", true);
				a.Set("textbox11", "2");
				a.Set("textbox12", "100");
				Assert.True(a.Control<Label>("label39").Enabled);
				// Unticking the limit box greys the limit labels and fields and also empties the
				// limit values typed above.
				a.Check("checkbox2", false);
				Assert.False(a.Control<Label>("label42").Enabled);
				Assert.False(a.Control<TextBox>("textbox11").Enabled);
				Assert.Equal("", a.Text("textbox11"));
				Assert.Equal("", a.Text("textbox12"));
				// Closing a form other than the main one only hides it, so button1 can show it
				// again.
				a.Control<Form>("form2").Close();
				Assert.False(a.Control<Form>("form2").Visible);
				a.Click("button1");
				Assert.True(a.Control<Form>("form2").Visible);
			});
		}

		[Fact]
		public void Gas_NoClosesTheFormWithoutARow() {
			// Readings 10 to 12.5 at tariff 3 give 2.5 m³ and 7.5 to pay. No closes the form
			// without moving the reading or writing a row, and the Yes after reopening moves 12.5
			// into the previous field.
			App app = App.Run(a => {
				a.Click("button2");
				a.Set("textbox4", "3");
				a.Set("textbox5", "10");
				a.Set("textbox6", "12.5");
				a.Answer("No");
				a.Click("button6");
				Assert.False(a.Control<Form>("form3").Visible);
				Assert.Equal("12.5", a.Text("textbox6"));
				a.Click("button2");
				a.Answer("Yes");
				a.Click("button6");
				Assert.Equal("12.5", a.Text("textbox5"));
			});
			Assert.Equal("Рахунок \"Газ\". Сплатити?|Спожито:\r\nвсього - 2.5 м³\r\n\r\nДо сплати:\r\nвсього - 7.5 грн", app.Boxes[0]);
			// The file holds the header plus the one row from the Yes, so the No wrote nothing.
			Assert.Equal(2, App.Lines("default.csv").Length);
			Assert.StartsWith("G,", App.Lines("default.csv")[1]);
		}

		[Fact]
		public void Water_OneConfirmationForBothServices() {
			// Cold water 10 to 15 at 2 gives 5 m³ and 10; hot water 20 to 22 at 4 gives 2 m³ and
			// 8. A single box covers both, and each kind gets its own row, cold first.
			App app = App.Run(a => {
				a.Click("button12");
				a.Check("checkbox3", true);
				a.Check("checkbox4", true);
				a.Set("textbox7", "2");
				a.Set("textbox8", "10");
				a.Set("textbox9", "15");
				a.Set("textbox14", "4");
				a.Set("textbox15", "20");
				a.Set("textbox16", "22");
				a.Answer("Yes");
				a.Click("button13");
				Assert.Equal("15", a.Text("textbox8"));
				Assert.Equal("22", a.Text("textbox15"));
				Assert.Equal("", a.Text("textbox16"));
				Assert.True(a.Control<Form>("form4").Visible);
			});
			Assert.Single(app.Boxes);
			Assert.Equal("Рахунок \"Вода\". Сплатити?|Спожито:\r\nхолодної - 5 м³\r\nДо сплати:\r\nхолодної - 10 грн\r\n\r\n"
				+ "Спожито:\r\nгарячої - 2 м³\r\nДо сплати:\r\nгарячої - 8 грн", app.Boxes[0]);
			string[] csv = App.Lines("default.csv");
			Assert.StartsWith("CW,", csv[1]);
			// Without a limit, the limit and the within and over parts are written as 0.
			Assert.EndsWith(",10,15,0,2,0,5,0,0,10,0,0", csv[1]);
			Assert.StartsWith("HW,", csv[2]);
		}

		[Fact]
		public void Statistics_ListsRowsAddsSumsAndShowsDetails() {
			File.WriteAllLines(Path.Combine(App.Dir, "default.csv"), new[] { "h",
				"E,1.2.2020,100,250,100,1.5,2,150,100,50,250,150,100", "HW,3.4.2020,20,22,0,4,0,2,0,0,8,0,0" });
			App app = App.Run(a => {
				a.Click("button3");
				CEnhancedTable table = a.Control<CEnhancedTable>("table2");
				// The statistics table shows each row as its kind name, date and paid sum, read as
				// a double.
				Assert.Equal(new object[] { "Електрика", "1.2.2020", 250d }, table.dataTable.Rows[0].ItemArray);
				Assert.Equal("Гаряча вода", table.dataTable.Rows[1][0]);
				// DataGridCell takes the row first. Column 2 of rows 1 and 0 sums 8 + 250 = 258.
				// Row 2 is the grid's empty new-row line, which the handler skips because its
				// number is not below Rows.Count.
				table.CurrentCell = new DataGridCell(1, 2);
				table.CurrentCell = new DataGridCell(0, 2);
				table.CurrentCell = new DataGridCell(2, 2);
				Assert.Equal("Сума = 258 грн", a.Text("label9"));
				// A cell in column 1 shows that row's details in a box, hot water first and then
				// electricity, which is why exactly two boxes are recorded.
				table.CurrentCell = new DataGridCell(1, 1);
				table.CurrentCell = new DataGridCell(0, 1);
				// button8 clears the sum. After reopening, the sum starts again, so one hot water
				// cell gives 8.
				a.Click("button8");
				Assert.Equal("", a.Text("label9"));
				a.Click("button3");
				table.CurrentCell = new DataGridCell(1, 2);
				Assert.Equal("Сума = 8 грн", a.Text("label9"));
			});
			Assert.Equal(2, app.Boxes.Count);
			Assert.Equal("Рахунок за Гаряча вода|Дата сплати 3.4.2020\r\nТариф - 4 грн\r\nЛічильник:\r\nПопередні - 20\r\nТеперішні - 22\r\n"
				+ "Спожито - 2 м³\r\nСплачено - 8 грн", app.Boxes[0]);
			Assert.Equal("Рахунок за Електрика|Дата сплати 1.2.2020\r\nЛіміт - 100 кВт/г\r\nТариф:\r\nпо ліміту - 1.5 грн\r\nпонад ліміту - 2 грн\r\n"
				+ "Лічильник:\r\nПопередні - 100\r\nТеперішні - 250\r\nСпожито:\r\nвсього - 150 кВт/г\r\nпо ліміту - 100 кВт/г\r\nпонад ліміту - 50 кВт/г\r\n"
				+ "Сплачено:\r\nвсього - 250 грн\r\nпо ліміту - 150 грн\r\nпонад ліміту - 100 грн", app.Boxes[1]);
		}

		[Fact]
		public void DecimalComma_LeavingATariffFieldTurnsCommasIntoDots() {
			App.Run(a => {
				a.Click("button1");
				a.Type("textbox1", "1,5", "textbox2");
				Assert.Equal("1.5", a.Text("textbox1"));
				a.Type("textbox2", "1,5", "textbox1");
				Assert.Equal("1,5", a.Text("textbox2"));
				a.Click("button12");
				a.Check("checkbox4", true);
				a.Type("textbox14", "0,25", "textbox15");
				Assert.Equal("0.25", a.Text("textbox14"));
			});
		}

		[Fact]
		public void Settings_CurrencyAndLanguage() {
			App.Run(a => {
				a.Click("menu4");
				ComboBox languages = a.Control<ComboBox>("combobox1");
				Assert.Equal(new object[] { "english", "ukrainian" }, new object[] { languages.Items[0], languages.Items[1] });
				// "EURO" comes out as "eur", and the new currency shows at once in the unit labels
				// of the other forms.
				a.Type("textbox17", "EURO", "textbox18");
				Assert.Equal("eur", a.Text("textbox17"));
				Assert.Equal("eur за кВт/г", a.Text("label39"));
				Assert.Equal("eur за м³", a.Text("label46"));
				// Choosing english does not retitle the running window; the second run shows that
				// the choice was saved and applied at the next start.
				languages.SelectedIndex = 0;
				Assert.Equal("Комунальний калькулятор", a.Program.mainForm.Text);
			});
			App.Run(a => {
				Assert.Equal("Utility calculator", a.Program.mainForm.Text);
				Assert.Equal("Electricity", a.Text("button1"));
				Assert.Equal("Settings", a.Program.mainForm.Menu.MenuItems[0].MenuItems[0].Text);
				Assert.Equal("eur for m³", a.Text("label30"));
				a.Click("button1");
				a.Click("button4");
				// An empty tariff now gives the English form of the check message.
				Assert.Equal("Attention!|Fill in the field \"Tariff\"", a.Boxes[0]);
			});
		}

		[Fact]
		public void Profiles_CreateOpenAndDelete() {
			File.WriteAllLines(Path.Combine(App.Dir, "default.csv"), new[] { "h", "G,1.2.2026,1200,1275,0,8,0,75,0,0,600,0,0" });
			App app = App.Run(a => {
				a.Click("menu4");
				ComboBox profiles = a.Control<ComboBox>("combobox2");
				a.Type("textbox17", "usd", "textbox18");
				a.Set("textbox18", "home");
				// button5 makes a profile named from textbox18 and switches to it, which empties
				// the currency field. Repeating the name or leaving it empty only warns, so two
				// profiles remain.
				a.Click("button5");
				Assert.Equal("home", profiles.Text);
				Assert.Equal("", a.Text("textbox17"));
				a.Set("textbox18", "home");
				a.Click("button5");
				a.Set("textbox18", "");
				a.Click("button5");
				Assert.Equal(2, profiles.Items.Count);
				profiles.SelectedIndex = 0;
				// button7 opens the chosen profile, and default brings back its currency and its
				// one CSV row.
				a.Click("button7");
				Assert.Equal("usd", a.Text("textbox17"));
				Assert.Equal(1, a.Control<CEnhancedTable>("table1").dataTable.Rows.Count);
				// No keeps default and Yes deletes it, leaving home at index 0 with no rows. The
				// third Yes answers the question about home, but the delete is refused because one
				// profile must remain; that last box gets OK by default.
				a.Answer("No", "Yes", "Yes");
				a.Click("button16");
				Assert.Equal(2, profiles.Items.Count);
				a.Click("button16");
				Assert.Equal("home", profiles.Items[0]);
				Assert.Equal(0, a.Control<CEnhancedTable>("table1").dataTable.Rows.Count);
				a.Click("button16");
				Assert.Single(profiles.Items);
			});
			Assert.Equal(new[] { "Увага!|Такий профіль вже існує", "Увага!|Введіть назву профілю", "Увага!|Введіть назву профілю",
				"Увага|Видалити default профіль?", "Увага|Видалити default профіль?", "Увага|Видалити home профіль?",
				"Увага!|Має залишитись хоча б один профіль" }, app.Boxes);
			// Deleting a profile removes its ini file, and home.csv holds only its header.
			Assert.False(File.Exists(Path.Combine(App.Dir, "default.ini")));
			Assert.True(File.Exists(Path.Combine(App.Dir, "home.ini")));
			Assert.Single(App.Lines("home.csv"));
		}

		[Fact]
		public void SaveOnExit_TheNextStartRestores() {
			App.Run(a => {
				a.Click("button2");
				a.Set("textbox4", "3");
				a.Set("textbox5", "10");
				a.Set("textbox6", "12");
				a.Answer("Yes");
				a.Click("button6");
				// button9 ends the program, which leaves 0 in tmp and one line per form in
				// default.ini.
				a.Click("button9");
				Assert.False(a.Program.mainForm.Visible);
			});
			Assert.Equal("0", App.Lines("tmp")[0]);
			Assert.Equal(4, App.Lines("default.ini").Length);
			// At the next start the current reading 12 has become the previous one, and the table
			// holds the gas payment 3 × (12 − 10) = 6.
			App.Run(a => {
				Assert.Equal("3", a.Text("textbox4"));
				Assert.Equal("12", a.Text("textbox5"));
				Assert.Equal(6d, a.Control<CEnhancedTable>("table1").GetCell("Сплачено1", 0, false));
				a.Click("menu2");
			});
			Assert.Equal(2, App.Lines("default.csv").Length);
			// An empty tmp makes the start raise two boxes. The answers passed to Run cover them,
			// since those boxes come before the script runs. Afterwards tmp holds 0 again and
			// default.ini has four lines.
			File.WriteAllText(Path.Combine(App.Dir, "tmp"), "");
			App app = App.Run(a => {
				Assert.Equal("3", a.Text("textbox4"));
				a.Click("menu2");
			}, "Yes", "Yes");
			Assert.Equal(2, app.Boxes.Count);
			Assert.Equal(4, App.Lines("default.ini").Length);
			Assert.Equal("0", App.Lines("tmp")[0]);
		}

		[Fact]
		public void About_ShowsNameAndVersion() {
			App app = App.Run(a => a.Click("menu1"));
			Assert.StartsWith("Про програму|Програма: \"Комунальний калькулятор\"\r\nВерсія: 1.51\r\n", app.Boxes[0]);
		}

		[Fact]
		public void ErrorBox_YesGoesOnAndNoEndsTheProgramSavingFirst() {
			// A non-number in textbox2 raises the runtime error box, which names the sub. Yes goes
			// on with form2 open and No ends the program. default.ini already holds the typed 1,
			// abc and 5, so the settings were saved before the end.
			App app = App.Run(a => {
				a.Click("button1");
				a.Set("textbox1", "1");
				a.Set("textbox2", "abc");
				a.Set("textbox3", "5");
				a.Answer("Yes");
				a.Click("button4");
				Assert.True(a.Control<Form>("form2").Visible);
				a.Answer("No");
				a.Click("button4");
				Assert.False(a.Program.mainForm.Visible);
			});
			Assert.Equal(2, app.Boxes.Count);
			Assert.Contains("|An error occurred on sub _main_perevirka.", app.Boxes[1]);
			Assert.StartsWith("1,abc,5,", App.Lines("default.ini")[0]);
		}
	}
}
