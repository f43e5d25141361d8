/*
 * Runs a desktop utility-payment calculator. The constructor sets up helper objects, works out the
 * program's directory and stores shared values in named data slots on the current thread. It then
 * calls initialize(), _globals() and __main_app_start() in that order and runs the message loop on
 * shownForm. _globals fills the default file names and interface texts. __main_app_start moves old
 * data files, loads the profile, language and CSV data, and shows the first form. Button handlers
 * draw on forms, show them, and run validation and calculation helpers; every caught error goes
 * through ShowError, and CloseProgram tears down streams and controls.
 */
namespace Dbasic {
using System;
using Dbasic.EnhancedControls;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using System.Collections;
using System.Reflection;

public partial class b4p {
	/// <summary>
	/// CloseProgram closes every other form but leaves mainForm open. ShowError closes mainForm
	/// when the user stops the program. shownForm is the form handed to Application.Run and is set
	/// to null on close.
	/// </summary>
	public CEnhancedForm mainForm, shownForm;
	public Color transColor = Color.Violet;
	public SolidBrush foreBrush = new SolidBrush(Color.Violet);
	public Hashtable htSubs = new Hashtable();
	/// <summary>
	/// Maps control names to control objects: AddRuntimeEvent looks controls up by name, ShowError
	/// scans it for running timers, and CloseProgram disposes and clears it.
	/// </summary>
	public CHtControls htControls = new CHtControls();
	public CEnhancedObject CEnhancedObject;
	public System.Collections.CaseInsensitiveComparer caseNotCompare;
	public System.Collections.Comparer caseCompare;
	public CCompareNumbers numbersCompare;
	/// <summary>
	/// Once set, ShowError returns true at once without showing a dialog, and neither ShowError nor
	/// CloseProgram clears it again.
	/// </summary>
	public bool quitFlag;
	private Other Other;
	private object[] localVars;
	public ASCIIEncoding ae = new ASCIIEncoding();
	public string sender = "";
	public string dateFormat, timeFormat;
	public string b4pdir;
	public System.Globalization.CultureInfo cul = System.Globalization.CultureInfo.InvariantCulture;
	public double fixX = 1;
	public bool autoScale;
	public delegate string del0();
	public delegate string del1(string a);
	public delegate string del2(string a, string b);
	/// <summary>
	/// Holds the text "true" or "false" because the constructor passes it to Boolean.Parse, which
	/// throws on any other text.
	/// </summary>
	public static string cPPC;
	/// <summary>
	/// CloseProgram casts each value to IStream to close it, so a value of another type would throw
	/// InvalidCastException there.
	/// </summary>
	public Hashtable htStreams = new Hashtable();
	Random rnd = new Random();
	/// <summary>
	/// The thread that ran the constructor, which is also the thread whose data slots were filled.
	/// </summary>
	public System.Threading.Thread tdRunning;
	public System.Exception lastError;
	string[] var__main_args;
	CEnhancedForm __main_form3;
	CEnhancedLabel __main_label45;
	CEnhancedLabel __main_label44;
	CEnhancedLabel __main_label43;
	CEnhancedLabel __main_label14;
	CEnhancedTextBox __main_textbox13;
	CEnhancedTextBox __main_textbox10;
	CEnhancedCheckBox __main_checkbox1;
	CEnhancedButton __main_button11;
	CEnhancedButton __main_button6;
	CEnhancedTextBox __main_textbox6;
	CEnhancedTextBox __main_textbox5;
	CEnhancedLabel __main_label18;
	CEnhancedLabel __main_label17;
	CEnhancedLabel __main_label16;
	CEnhancedTextBox __main_textbox4;
	CEnhancedLabel __main_label15;
	CEnhancedForm __main_form5;
	CEnhancedTextBox __main_textbox16;
	CEnhancedTextBox __main_textbox15;
	CEnhancedLabel __main_label48;
	CEnhancedLabel __main_label47;
	CEnhancedLabel __main_label46;
	CEnhancedTextBox __main_textbox14;
	CEnhancedLabel __main_label28;
	CEnhancedCheckBox __main_checkbox4;
	CEnhancedCheckBox __main_checkbox3;
	CEnhancedButton __main_button15;
	CEnhancedButton __main_button13;
	CEnhancedTextBox __main_textbox9;
	CEnhancedTextBox __main_textbox8;
	CEnhancedLabel __main_label32;
	CEnhancedLabel __main_label31;
	CEnhancedLabel __main_label30;
	CEnhancedTextBox __main_textbox7;
	CEnhancedLabel __main_label29;
	CEnhancedForm __main_form1;
	CEnhancedLabel __main_label10;
	CEnhancedButton __main_button3;
	CEnhancedButton __main_button12;
	CEnhancedButton __main_button2;
	CEnhancedButton __main_button1;
	CEnhancedButton __main_button9;
	CEnhancedLabel __main_label2;
	CEnhancedLabel __main_label1;
	CEnhancedMenu __main_menu3;
	CEnhancedMenu __main_menu4;
	CEnhancedMenu __main_menu1;
	CEnhancedMenu __main_menu2;
	CEnhancedForm __main_form2;
	CEnhancedLabel __main_label42;
	CEnhancedLabel __main_label41;
	CEnhancedLabel __main_label39;
	CEnhancedLabel __main_label40;
	CEnhancedTextBox __main_textbox12;
	CEnhancedCheckBox __main_checkbox2;
	CEnhancedTextBox __main_textbox11;
	CEnhancedButton __main_button10;
	CEnhancedTextBox __main_textbox3;
	CEnhancedTextBox __main_textbox2;
	CEnhancedLabel __main_label7;
	CEnhancedLabel __main_label6;
	CEnhancedLabel __main_label5;
	CEnhancedTextBox __main_textbox1;
	CEnhancedLabel __main_label4;
	CEnhancedButton __main_button4;
	CEnhancedForm __main_form4;
	CEnhancedLabel __main_label9;
	CEnhancedTable __main_table2;
	CEnhancedButton __main_button8;
	CEnhancedForm __main_form6;
	CEnhancedTextBox __main_textbox18;
	CEnhancedLabel __main_label11;
	CEnhancedButton __main_button16;
	CEnhancedButton __main_button7;
	CEnhancedButton __main_button5;
	CEnhancedCombo __main_combobox2;
	CEnhancedButton __main_button14;
	CEnhancedLabel __main_label8;
	CEnhancedTextBox __main_textbox17;
	CEnhancedLabel __main_label3;
	CEnhancedCombo __main_combobox1;
	System.Collections.ArrayList __main_lngfile;
	CEnhancedTable __main_table1;
	string[] var__main_his_comp;
	string[] var__main_dataini;
	string[] var__main_names;
	/// <summary>
	/// These text fields start empty and get their working values in _globals.
	/// </summary>
	string var__main_tabcolwidth = "";
	string var__main_datafile = "";
	string var__main_inifile = "";
	string var__main_verofprg = "";
	string var__main_numprof = "";
	string var__main_txt_type = "";
	string var__main_txt_date = "";
	string var__main_txt_previous = "";
	string var__main_txt_current = "";
	string var__main_txt_limit = "";
	string var__main_txt_tariff = "";
	string var__main_txt_consumed = "";
	string var__main_txt_paid = "";
	string var__main_txt_sum = "";
	string var__main_txt_total = "";
	string var__main_txt_account = "";
	string var__main_txt_pay = "";
	string var__main_txt_water = "";
	string var__main_txt_to_pay = "";
	string var__main_txt_to_limit = "";
	string var__main_txt_over_limit = "";
	string var__main_txt_hot = "";
	string var__main_txt_cold = "";
	string var__main_txt_payment = "";
	string var__main_txt_by = "";
	string var__main_txt_in = "";
	string var__main_txt_attention = "";
	string var__main_txt_fill = "";
	string var__main_txt_free_tariffs = "";
	string var__main_txt_not_exist = "";
	string var__main_txt_smaller = "";
	string var__main_txt_counter = "";
	string var__main_txt_electrician = "";
	string var__main_txt_gas = "";
	string var__main_txt_hotwater = "";
	string var__main_txt_coldwater = "";
	string var__main_kvth = "";
	string var__main_mkub = "";
	string var__main_txt_comun_calc = "";
	string var__main_txt_payments = "";
	string var__main_txt_exit = "";
	string var__main_txt_menu = "";
	string var__main_txt_setting = "";
	string var__main_txt_about = "";
	string var__main_txt_limtotariff = "";
	string var__main_txt_calculate = "";
	string var__main_txt_close = "";
	string var__main_txt_statistics = "";
	string var__main_txt_language = "";
	string var__main_txt_currency = "";
	string var__main_txt_nameprofile = "";
	string var__main_txt_create = "";
	string var__main_txt_open = "";
	string var__main_txt_delete = "";
	string var__main_txt_profile = "";
	string var__main_txt_account_already_exists = "";
	string var__main_txt_enter_profile_name = "";
	string var__main_txt_must_stay = "";
	string var__main_currency = "";
	string var__main_electrician = "";
	string var__main_gas = "";
	string var__main_hotwater = "";
	string var__main_coldwater = "";
	string var__main_spojito = "";
	string var__main_lim = "";
	string var__main_giperlim = "";
	string var__main_splatiti = "";
	string var__main_splatitilim = "";
	string var__main_splatitigiperlim = "";
	string var__main_ask = "";
	string var__main_sum = "";
	int err_main_selectlanguage;

	
	int err_main_selectprofile;
	
		/// <summary>
		/// The constructor also runs the message loop, so Main returns only after the first shown
		/// form closes or after the load error message.
		/// </summary>
		static void Main(string[] args) {
			new b4p(args);
		}
	/// <summary>
	/// A control that implements IEnhancedControl registers the event itself. Any other object is
	/// passed with its name to CEnhancedObject.
	/// </summary>
	void AddRuntimeEvent(string name, string eventName, string subName) {
		if (htControls[name] is IEnhancedControl) 
			((IEnhancedControl)htControls[name]).AddRunTimeEvent(eventName, subName);
			else
		  CEnhancedObject.AddRunTimeEvent(htControls[name], name, eventName, subName);
		}
		
		/// <summary>
		/// Treats "" and "0" as equal in either order; all other pairs use ordinal string equality.
		/// For example, ("", "0") is true, ("0", "0") is true, and ("", "00") is false.
		/// </summary>
		public bool CompareEqual(string lSide, string rSide) {
			if  ((lSide == "" && rSide == "0") || (lSide == "0" && rSide == ""))
			  return true;
			  else
			return (lSide == rSide);
		}
		
		/// <summary>
		/// Only an empty left side matches "0" on the right, so ("", "0") is true but ("0", "") is
		/// false.
		/// </summary>
		public bool LCompareEqual(string lSide, string rSide) {
			if  ((lSide == "" && rSide == "0"))
			  return true;
			  else
			return (lSide == rSide);
		}
		
		/// <summary>
		/// Mirror of LCompareEqual: ("0", "") is true and ("", "0") is false.
		/// </summary>
		public bool RCompareEqual(string lSide, string rSide) {
			if  ((lSide == "0" && rSide == ""))
			  return true;
			  else
			return (lSide == rSide);
		}
		
		/// <summary>
		/// Returns true when the program is quitting, either already or because the user chose No.
		/// Returns false when the user chooses to go on.
		/// </summary>
		public bool ShowError(Exception ex, string subName) {
			Cursor.Current = Cursors.Default;
			if (quitFlag) return true;
			
			System.Collections.ArrayList alActiveControls = new System.Collections.ArrayList();
			object ctl;
			foreach (System.Collections.DictionaryEntry entry in htControls) {
				ctl = entry.Value;
				// Enabled timers are stopped while the message box is open so their ticks cannot
				// run during the prompt.
				if (ctl is System.Windows.Forms.Timer && ((System.Windows.Forms.Timer)ctl).Enabled == true) {
					((System.Windows.Forms.Timer)ctl).Enabled = false;
					alActiveControls.Add(ctl);
				}
			}
			
		    if (MessageBox.Show("An error occurred on sub " + subName + ".\r\n\r\n" + ex.Message + "\r\nContinue?","Basic4ppc", MessageBoxButtons.YesNo, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1) == DialogResult.No)	{
				quitFlag = true;
				// mainForm may still be null if the error happens early in startup.
				if (mainForm != null)
					mainForm.Close();
				return true;
			}
			// Restarts only the timers stopped above; timers that were already off stay off.
			foreach (System.Windows.Forms.Timer timer in alActiveControls)
				timer.Enabled = true;
			return false;
		}
		
		public void CloseProgram() {
			// Set first so that any error raised during the teardown below is dropped by ShowError
			// instead of prompting.
			quitFlag = true;
			shownForm = null;
            
            if (CEnhancedObject.htShemotAzamim != null) CEnhancedObject.htShemotAzamim.Clear();
			// Every stream is closed and the table emptied before the controls are disposed.
			foreach (System.Collections.DictionaryEntry entry in htStreams) 
				((IStream)entry.Value).Close();
			htStreams.Clear();
			object ctl;
			foreach (System.Collections.DictionaryEntry entry in htControls) {
				ctl = entry.Value;
				// Forms other than mainForm are closed and timers stopped. Then any control that
				// is IDisposable is disposed, whatever its type.
				if (ctl is CEnhancedForm && ctl != mainForm) 
					((System.Windows.Forms.Form)ctl).Close();
				else if (ctl is System.Windows.Forms.Timer)
					((System.Windows.Forms.Timer)ctl).Enabled = false;
				// A failing Dispose is ignored so the loop still reaches the remaining controls.
				try {
					if (ctl != null && ctl is System.IDisposable) ((System.IDisposable)ctl).Dispose();
				} catch {}
			}
			htControls.Clear();
			System.GC.Collect();
			Cursor.Current = Cursors.Default;
		}
		
		public b4p(string[] args) {
			try {
				CEnhancedObject = new CEnhancedObject(this);
				Other = new Other(this);
				dateFormat = "MM/dd/yyyy";
				timeFormat = "HH:mm";
				tdRunning = System.Threading.Thread.CurrentThread;
				// CodeBase is a URI, so the directory comes back with a "file:\" prefix (on Mono
				// "file:" before the "/" of the path) that has to be removed before System.IO use.
				b4pdir = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase);
				// Defaults to "true". It becomes "false" only when CodeBase began with "file:" and
				// the platform is not WinCE.
				cPPC = "true";
			
				if (b4pdir.StartsWith("file:")) {
				
					// For example, "file:\C:\Apps" loses 6 characters and becomes "C:\Apps", while
					// "file:/home/u/app" loses 5 and becomes "/home/u/app".
					b4pdir = b4pdir.Remove(0, b4pdir.StartsWith("file:\\") ? 6 : 5);
				
					if (Environment.OSVersion.Platform!= PlatformID.WinCE)
						cPPC = "false";
				}
			
				// Named data slots belong to this thread, so Thread.GetData returns these values
				// only on the same thread.
				System.Threading.Thread.SetData(System.Threading.Thread.GetNamedDataSlot("cPPC"), Boolean.Parse(cPPC));
                System.Threading.Thread.SetData(System.Threading.Thread.GetNamedDataSlot("optimized"), true);
				System.Threading.Thread.SetData(System.Threading.Thread.GetNamedDataSlot("b4p"), this);
				System.Threading.Thread.SetData(System.Threading.Thread.GetNamedDataSlot("version"), 6.9);
				var__main_args = args;
				autoScale = true;
				// initialize() runs before _globals() and __main_app_start(), and the defaults
				// from _globals are in place before the start routine reads them.
				initialize();
			
				_globals();
				__main_app_start();
				
				// If nothing set shownForm, no message loop starts and the program ends when the
				// constructor returns.
				if (shownForm != null)
					Application.Run(shownForm);
			} catch(Exception ex) {
				// Catches errors that escape startup. __main_app_start handles its own errors
				// through ShowError, so those do not reach this point.
				MessageBox.Show("Error loading program.\n" + ex.Message,"Basic4ppc", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
		}
	}
	/// <summary>
	/// Resets the three arrays to empty so they are never null, and stores numbers as strings such
	/// as "80" and "0". Always returns "".
	/// </summary>
	private string _globals() {
	var__main_his_comp = new string[0];
	var__main_dataini = new string[0];
	var__main_names = new string[0];
	var__main_tabcolwidth = "80";
	var__main_datafile = "default.csv";
	var__main_inifile = "default.ini";
	var__main_verofprg = "1.51";
	var__main_numprof = "0";
	var__main_txt_type = "Тип";
	var__main_txt_date = "Дата";
	var__main_txt_previous = "Попередні";
	var__main_txt_current = "Теперішні";
	var__main_txt_limit = "Ліміт";
	var__main_txt_tariff = "Тариф";
	var__main_txt_consumed = "Спожито";
	var__main_txt_paid = "Сплачено";
	var__main_txt_sum = "Сума";
	var__main_txt_total = "всього";
	var__main_txt_account = "Рахунок";
	var__main_txt_pay = "Сплатити";
	var__main_txt_water = "Вода";
	var__main_txt_to_pay = "До сплати";
	var__main_txt_to_limit = "по ліміту";
	var__main_txt_over_limit = "понад ліміту";
	var__main_txt_hot = "гарячої";
	var__main_txt_cold = "холодної";
	var__main_txt_payment = "сплати";
	var__main_txt_by = "за";
	var__main_txt_in = "в";
	var__main_txt_attention = "Увага";
	var__main_txt_fill = "Заповніть поле";
	var__main_txt_free_tariffs = "Безкоштовні тарифи";
	var__main_txt_not_exist = "не існують";
	var__main_txt_smaller = "менші";
	var__main_txt_counter = "Лічильник";
	var__main_txt_electrician = "Електрика";
	var__main_txt_gas = "Газ";
	var__main_txt_hotwater = "Гаряча вода";
	var__main_txt_coldwater = "Холодна вода";
	var__main_kvth = "кВт/г";
	var__main_mkub = "м³";
	var__main_txt_comun_calc = "Комунальний калькулятор";
	var__main_txt_payments = "Платежі";
	var__main_txt_exit = "Вихід";
	var__main_txt_menu = "Меню";
	var__main_txt_setting = "Налаштування";
	var__main_txt_about = "Про програму";
	var__main_txt_limtotariff = "Ліміт по тарифу";
	var__main_txt_calculate = "Розрахувати";
	var__main_txt_close = "Закрити";
	var__main_txt_statistics = "Статистика";
	var__main_txt_language = "Мова";
	var__main_txt_currency = "Грошова одиниця";
	var__main_txt_nameprofile = "Назва профілю";
	var__main_txt_create = "Створити";
	var__main_txt_open = "Відкрити";
	var__main_txt_delete = "Видалити";
	var__main_txt_profile = "профіль";
	var__main_txt_account_already_exists = "Такий профіль вже існує";
	var__main_txt_enter_profile_name = "Введіть назву профілю";
	var__main_txt_must_stay = "Має залишитись хоча б один профіль";
	var__main_currency = "грн";
	var__main_electrician = "E";
	var__main_gas = "G";
	var__main_hotwater = "HW";
	var__main_coldwater = "CW";
	var__main_spojito = "0";
	var__main_lim = "0";
	var__main_giperlim = "0";
	var__main_splatiti = "0";
	var__main_splatitilim = "0";
	var__main_splatitigiperlim = "0";
	var__main_ask = "6";
	var__main_sum = "0";
	return "";}
	
	/// <summary>
	/// Copies komunaldata.csv over default.csv and memo.ini over default.ini, deleting each source
	/// afterwards, so later loads read only the default files. It then selects and loads the
	/// profile and language, shows form1 and fills table1 from the data file.
	/// </summary>
	private string __main_app_start() {
		string functionReturnValue = null;
		try {
			// File.Exists gives True, which ToString and ToLower turn into "true" for the
			// comparison.
			if ((System.IO.File.Exists(System.IO.Path.Combine(b4pdir, "komunaldata.csv")).ToString(cul).ToLower(cul)) == "true") {
				// Copy overwrites any existing default.csv, and the delete runs only if the copy
				// succeeds.
				System.IO.File.Copy(System.IO.Path.Combine(b4pdir, "komunaldata.csv"), System.IO.Path.Combine(b4pdir, "default.csv"), true);
				System.IO.File.Delete(System.IO.Path.Combine(b4pdir, "komunaldata.csv"));
			}
			if ((System.IO.File.Exists(System.IO.Path.Combine(b4pdir, "memo.ini")).ToString(cul).ToLower(cul)) == "true") {
				System.IO.File.Copy(System.IO.Path.Combine(b4pdir, "memo.ini"), System.IO.Path.Combine(b4pdir, "default.ini"), true);
				System.IO.File.Delete(System.IO.Path.Combine(b4pdir, "memo.ini"));
			}
			// The profile is selected and loaded before the language and the data, and everything
			// is loaded before form1 is shown.
			__main_selectprofile();
			__main_loadprofile();
			__main_selectlanguage();
			__main_loaddataapp();
			__main_loadlanguage();
			__main_form1.show();
			// The tables are set up before LoadCSV fills table1.
			__main_declaration_tables();
			if ((System.IO.File.Exists(System.IO.Path.Combine(b4pdir, var__main_datafile)).ToString(cul)).ToLower(cul) == "true") {
				// Convert.ToChar(",") gives the comma separator; the two flags are true and false,
				// built from strings.
				__main_table1.LoadCSV(var__main_datafile, Convert.ToChar(","), Convert.ToBoolean("true".ToLower(cul)), Convert.ToBoolean("false".ToLower(cul)));
			}
			functionReturnValue = "";
		}
		catch (Exception exc) {
			// The error is reported, and the method returns "" whether it succeeds or fails.
			ShowError(exc, "_main_app_start");
			functionReturnValue = "";
		}
		return functionReturnValue;
	}
	
	/// <summary>
	/// Draws two lines on form2 from (5,5) to (235,105) and from (5,110) to (235,160), fills the
	/// electricity settings page, then shows the form.
	/// </summary>
	private string __main_button1_click() {
		try {
			__main_form2.line(__main_form2.graphics, 5, 5, 235, 105, Color.FromArgb(-16777216), true, false);
			__main_form2.line(__main_form2.graphics, 5, 110, 235, 160, Color.FromArgb(-16777216), true, false);
			__main_setingpageelectrician();
			__main_form2.show();
			return "";
		}
		catch (Exception exc) {
			ShowError(exc, "_main_button1_click");
			return "";
		}
	}
	
	/// <summary>
	/// Same steps as the form2 handler, applied to form3 and the gas settings page.
	/// </summary>
	private string __main_button2_click() {
		try {
			__main_form3.line(__main_form3.graphics, 5, 5, 235, 105, Color.FromArgb(-16777216), true, false);
			__main_form3.line(__main_form3.graphics, 5, 110, 235, 160, Color.FromArgb(-16777216), true, false);
			__main_setingpagegas();
			__main_form3.show();
			return "";
		}
		catch (Exception exc) {
			ShowError(exc, "_main_button2_click");
			return "";
		}
	}
	
	/// <summary>
	/// Same steps on form5 for water, except that the second line goes down to y=210 instead of
	/// 160.
	/// </summary>
	private string __main_button12_click() {
		try {
			__main_form5.line(__main_form5.graphics, 5, 5, 235, 105, Color.FromArgb(-16777216), true, false);
			__main_form5.line(__main_form5.graphics, 5, 110, 235, 210, Color.FromArgb(-16777216), true, false);
			__main_setingpagewater();
			__main_form5.show();
			return "";
		}
		catch (Exception exc) {
			ShowError(exc, "_main_button12_click");
			return "";
		}
	}
	
	private string __main_button3_click() {
		try {
			// Builds the second table before form4 is shown.
			__main_createtab2();
			__main_form4.show();
			return "";
		}
		catch (Exception exc) {
			ShowError(exc, "_main_button3_click");
			return "";
		}
	}
	
	private string __main_button4_click() {
		try {
			// __main_perevirka returns the text "true" when the check passes, and only then does
			// the electricity calculation run with the kWh unit and the electricity code and
			// label.
			if ((__main_perevirka("1", "2", "3", "2", "12", "11")) == "true" ) {
				__main_calculation("1", "2", "3", "11", "12", "2", var__main_kvth, var__main_electrician, var__main_txt_electrician, "2", "4");
			}
			return "";
		}
		catch (Exception exc) {
			ShowError(exc, "_main_button4_click");
			return "";
		}
	}
	
	private string __main_button6_click() {
		try {
			// Same check-then-calculate flow for gas, with its own set of field codes, the
			// cubic-metre unit, and the gas code and label.
			if ((__main_perevirka("4", "5", "6", "1", "10", "13")) == "true") {
				__main_calculation("4", "5", "6", "13", "10", "1", var__main_mkub, var__main_gas, var__main_txt_gas, "3", "4");
			}
			return "";
		}
		catch (Exception exc) {
			ShowError(exc, "_main_button6_click");
			return "";
		}
	}
	}
	}
