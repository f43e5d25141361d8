/*
 * Checks the rules the jobs rest on, in short runs. Each failing electricity field gives exactly
 * one warning and writes no row. The limit split rounds each part. The water form checks each
 * ticked kind and confirms once. default.ini holds one line per form, and saved indexes past a
 * list fall back. Each test starts from a folder that App.Clean emptied in the constructor.
 */
using System.IO;
using System.Windows.Forms;
using Dbasic.EnhancedControls;
using Xunit;

namespace Komunal.Tests {
	/// <summary>
	/// The rules the jobs rest on: the field checks, the limit split, the water confirmation, the
	/// settings lines and the profile index.
	/// </summary>
	public class RuleTests {
		public RuleTests() { App.Clean(); }

		/// <summary>
		/// Each row leaves one field wrong. A 0 limit counts as a missing limit, while a 0
		/// over-limit tariff counts as free.
		/// </summary>
		[Theory]
		[InlineData("", "1", "2", false, "", "", "Заповніть поле \"Тариф\"")]
		[InlineData("0", "1", "2", false, "", "", "Безкоштовні тарифи не існують")]
		[InlineData("1", "", "2", false, "", "", "Заповніть поле \"Попередні\"")]
		[InlineData("1", "1", "", false, "", "", "Заповніть поле \"Теперішні\"")]
		[InlineData("1", "3", "2", false, "", "", "\"Теперішні\" менші за \"Попередні\"")]
		[InlineData("1", "1", "2", true, "0", "2", "Заповніть поле \"Ліміт\"")]
		[InlineData("1", "1", "2", true, "", "2", "Заповніть поле \"Ліміт\"")]
		[InlineData("1", "1", "2", true, "5", "0", "Безкоштовні тарифи не існують")]
		[InlineData("1", "1", "2", true, "5", "", "Заповніть поле \"Тариф понад ліміту\"")]
		public void ElectricityChecks_SayWhatIsWrongAndRecordNothing(string tariff, string previous, string current, bool limitOn, string limit, string overTariff, string message) {
			App app = App.Run(a => {
				a.Click("button1");
				a.Check("checkbox2", limitOn);
				a.Set("textbox1", tariff);
				a.Set("textbox2", previous);
				a.Set("textbox3", current);
				a.Set("textbox12", limit);
				a.Set("textbox11", overTariff);
				a.Click("button4");
				Assert.True(a.Control<Form>("form2").Visible);
				// The current reading stays and default.csv keeps only its header, so a failed
				// check stops before any confirmation or write.
				Assert.Equal(current, a.Text("textbox3"));
			});
			Assert.Equal(new[] { "Увага!|" + message }, app.Boxes);
			Assert.Single(App.Lines("default.csv"));
		}

		[Fact]
		public void Limit_SplitsAtTheLimitRoundingEachPart() {
			// First bill: 0 to 150.5 with limit 100 gives 100 × 1.234 = 123.4 and 50.5 × 2.345 =
			// 118.4225, shown as 118.42, for 241.82 in all. Second bill: 150.5 to 200.5 is 50, all
			// within the limit, so 50 × 1.234 = 61.7 and the box shows only the total.
			App app = App.Run(a => {
				a.Click("button2");
				a.Check("checkbox1", true);
				a.Set("textbox4", "1.234");
				a.Set("textbox13", "2.345");
				a.Set("textbox10", "100");
				a.Set("textbox5", "0");
				a.Set("textbox6", "150.5");
				a.Answer("Yes");
				a.Click("button6");
				a.Click("button2");
				a.Set("textbox6", "200.5");
				a.Answer("Yes");
				a.Click("button6");
			});
			Assert.Equal("Рахунок \"Газ\". Сплатити?|Спожито:\r\nпо ліміту - 100 м³\r\nпонад ліміту - 50.5 м³\r\nвсього - 150.5 м³\r\n\r\n"
				+ "До сплати:\r\nпо ліміту - 123.4 грн\r\nпонад ліміту - 118.42 грн\r\nвсього - 241.82 грн", app.Boxes[0]);
			Assert.Equal("Рахунок \"Газ\". Сплатити?|Спожито:\r\nвсього - 50 м³\r\n\r\nДо сплати:\r\nвсього - 61.7 грн", app.Boxes[1]);
			string[] csv = App.Lines("default.csv");
			Assert.EndsWith(",0,150.5,100,1.234,2.345,150.5,100,50.5,241.82,123.4,118.42", csv[1]);
			Assert.EndsWith(",150.5,200.5,100,1.234,2.345,50,50,0,61.7,61.7,0", csv[2]);
		}

		[Fact]
		public void LimitCheckBoxes_GasGreysAndEmptiesToo() {
			App.Run(a => {
				a.Click("button2");
				a.Check("checkbox1", true);
				a.Set("textbox10", "100");
				Assert.True(a.Control<Label>("label45").Enabled);
				// The gas limit box behaves like the electricity one: unticking greys label45 and
				// textbox13 and empties textbox10.
				a.Check("checkbox1", false);
				Assert.False(a.Control<Label>("label45").Enabled);
				Assert.False(a.Control<TextBox>("textbox13").Enabled);
				Assert.Equal("", a.Text("textbox10"));
			});
		}

		[Fact]
		public void Water_OneServiceAFailingCheckAndNo() {
			App app = App.Run(a => {
				a.Click("button12");
				a.Check("checkbox4", true);
				a.Set("textbox14", "4");
				a.Set("textbox15", "20");
				a.Set("textbox16", "22");
				// With hot water only and the answer No, the box lists only hot water and the form
				// closes with nothing recorded.
				a.Answer("No");
				a.Click("button13");
				Assert.False(a.Control<Form>("form5").Visible);
				a.Click("button12");
				a.Check("checkbox3", true);
				a.Set("textbox7", "2");
				a.Set("textbox8", "10");
				a.Set("textbox9", "15");
				// Hot water is still ticked but its tariff is emptied, so its check fails with the
				// warning even though cold is filled, and no confirmation follows.
				a.Set("textbox14", "");
				a.Click("button13");
				a.Check("checkbox3", false);
				a.Check("checkbox4", false);
				// With neither kind ticked, button13 shows no box and records nothing, so textbox8
				// still holds 10.
				a.Click("button13");
				Assert.Equal("10", a.Text("textbox8"));
			});
			Assert.Equal(new[] { "Рахунок \"Вода\". Сплатити?|Спожито:\r\nгарячої - 2 м³\r\nДо сплати:\r\nгарячої - 8 грн",
				"Увага!|Заповніть поле \"Тариф\" в \"Гаряча вода\"" }, app.Boxes);
			Assert.Single(App.Lines("default.csv"));
		}

		[Fact]
		public void SettingsLines_OnePerPageLastControlFirstAndBack() {
			App.Run(a => {
				a.Click("button1");
				a.Check("checkbox2", true);
				// Each field gets its own number as its value, so the ini lines show which control
				// each field comes from.
				foreach (string box in new[] { "1", "2", "3", "11", "12" }) a.Set("textbox" + box, box);
				a.Click("button2");
				foreach (string box in new[] { "4", "5", "6" }) a.Set("textbox" + box, box);
				a.Click("button12");
				a.Check("checkbox3", true);
				foreach (string box in new[] { "7", "8", "9", "14", "15", "16" }) a.Set("textbox" + box, box);
				a.Click("menu4");
				a.Set("textbox18", "x");
			});
			// Electricity's line holds textbox1, 2, 3, 11, checkbox2 and textbox12. Water's holds
			// textbox7 to 9, checkbox3, checkbox4 and textbox14 to 16. The last line begins with
			// the language index and the currency and ends with textbox18.
			Assert.Equal(new[] { "1,2,3,11,true,12,", "4,5,6,false,,,", "7,8,9,true,false,14,15,16,", "-1,грн,0,x," }, App.Lines("default.ini"));
			App.Run(a => {
				Assert.Equal("11", a.Text("textbox11"));
				Assert.True(a.Control<CheckBox>("checkbox3").Checked);
				Assert.Equal("16", a.Text("textbox16"));
				Assert.Equal("x", a.Text("textbox18"));
			});
		}

		[Fact]
		public void SavedIndexes_PastTheListFallBack() {
			// tmp 1 opens the second profile, b. Its first field fills textbox1 and its language
			// index 0 gives English.
			File.WriteAllLines(Path.Combine(App.Dir, "a.ini"), new[] { ",,,,false,,", ",,,false,,,", ",,,false,false,,,,", "5,usd,0,," });
			File.WriteAllLines(Path.Combine(App.Dir, "b.ini"), new[] { "7,,,,false,,", ",,,false,,,", ",,,false,false,,,,", "0,eur,1,," });
			File.WriteAllText(Path.Combine(App.Dir, "tmp"), "1");
			App.Run(a => {
				Assert.Equal("7", a.Text("textbox1"));
				Assert.Equal("Utility calculator", a.Program.mainForm.Text);
			});
			// 5 points past both profiles, so the first one, a, opens. Its language index 5 is
			// past the list too, which leaves combobox1 with no selection, while its currency usd
			// still applies.
			File.WriteAllText(Path.Combine(App.Dir, "tmp"), "5");
			App.Run(a => {
				Assert.Equal("a", a.Control<ComboBox>("combobox2").Text);
				Assert.Equal(-1, a.Control<ComboBox>("combobox1").SelectedIndex);
				Assert.Equal("usd за м³", a.Text("label16"));
			});
		}
	}
}
