/*
 * Loads the interface strings for the selected language from a positional .lng file and applies
 * them to the captions of the forms and their controls. It also builds the column layouts of the
 * two tables from those strings and manages profiles, each a name in combobox2 tied to a .csv and
 * an .ini file name. __main_selectprofile fills combobox2 from the .ini files in b4pdir,
 * __main_loadprofile then picks the saved index from the tmp file, and __main_button5_click adds a
 * new profile and rebuilds the list. Language and profile reading share the stream key "_main_c1"
 * in htStreams and release it after each read. Every method returns "" and handles its own
 * exceptions, most through ShowError.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
namespace Dbasic
{
        public partial class b4p
        {
/// <summary>
/// Reads the language chosen in combobox1 into the var__main_txt_* fields, then writes those fields
/// into the captions of forms, buttons, menus, labels and checkboxes. The captions are set even
/// when nothing is selected or the .lng file is absent; the fields then keep the values they
/// already held, so the previous language stays on screen.
/// </summary>
private string __main_loadlanguage()
{
    string var__main_langval, var__main_isread, var__main_t;
    try{
// An empty textbox17 leaves var__main_currency unchanged, so only non-empty input replaces the
// currency shown in the rate labels below.
if (((Control)__main_textbox17).Text != "") {
var__main_currency = ((Control)__main_textbox17).Text;}
var__main_langval = __main_combobox1.SelectedIndex.ToString(cul);
// SelectedIndex is -1 when no language is selected; in that case no file is read.
if ( LCompareEqual(var__main_langval, (-1).ToString(cul)) == false){
// The text of the selected item becomes the file name: for an item "English" the path is
// b4pdir\lang\English.lng.
var__main_isread = (b4pdir + "\\" + "lang" + "\\" + Convert.ToString(__main_combobox1.Items[(int)Double.Parse((var__main_langval=="")?"0":var__main_langval,cul)]) + ".lng");
// The built path already begins with b4pdir; when b4pdir is rooted, Path.Combine returns its
// second argument unchanged, so the check and the open below use the same file.
if (File.Exists(Path.Combine(b4pdir, var__main_isread))) {
// The reader is stored under "_main_c1", the same key __main_loadprofile uses, so the two reads
// must not overlap.
htStreams.Add("_main_c1", new CStreamReader(Path.Combine(b4pdir, var__main_isread),System.Text.Encoding.UTF8));
// The .lng file is positional: one string per line in exactly this order, 53 lines, from this type
// header down to the must-stay message. A file that ends early gives "@eof@" to that field and
// every later one, and the text then appears literally in captions; adding or removing a line in
// the file shifts each later string into the wrong field.
var__main_txt_type = (var__main_t=((StreamReader)htStreams["_main_c1"]).ReadLine())==null ? "@eof@" : var__main_t;
var__main_txt_date = (var__main_t=((StreamReader)htStreams["_main_c1"]).ReadLine())==null ? "@eof@" : var__main_t;
var__main_txt_previous = (var__main_t=((StreamReader)htStreams["_main_c1"]).ReadLine())==null ? "@eof@" : var__main_t;
var__main_txt_current = (var__main_t=((StreamReader)htStreams["_main_c1"]).ReadLine())==null ? "@eof@" : var__main_t;
var__main_txt_limit = (var__main_t=((StreamReader)htStreams["_main_c1"]).ReadLine())==null ? "@eof@" : var__main_t;
var__main_txt_tariff = (var__main_t=((StreamReader)htStreams["_main_c1"]).ReadLine())==null ? "@eof@" : var__main_t;
var__main_txt_consumed = (var__main_t=((StreamReader)htStreams["_main_c1"]).ReadLine())==null ? "@eof@" : var__main_t;
var__main_txt_paid = (var__main_t=((StreamReader)htStreams["_main_c1"]).ReadLine())==null ? "@eof@" : var__main_t;
var__main_txt_sum = (var__main_t=((StreamReader)htStreams["_main_c1"]).ReadLine())==null ? "@eof@" : var__main_t;
var__main_txt_total = (var__main_t=((StreamReader)htStreams["_main_c1"]).ReadLine())==null ? "@eof@" : var__main_t;
var__main_txt_account = (var__main_t=((StreamReader)htStreams["_main_c1"]).ReadLine())==null ? "@eof@" : var__main_t;
var__main_txt_pay = (var__main_t=((StreamReader)htStreams["_main_c1"]).ReadLine())==null ? "@eof@" : var__main_t;
var__main_txt_water = (var__main_t=((StreamReader)htStreams["_main_c1"]).ReadLine())==null ? "@eof@" : var__main_t;
var__main_txt_to_pay = (var__main_t=((StreamReader)htStreams["_main_c1"]).ReadLine())==null ? "@eof@" : var__main_t;
var__main_txt_to_limit = (var__main_t=((StreamReader)htStreams["_main_c1"]).ReadLine())==null ? "@eof@" : var__main_t;
var__main_txt_over_limit = (var__main_t=((StreamReader)htStreams["_main_c1"]).ReadLine())==null ? "@eof@" : var__main_t;
var__main_txt_hot = (var__main_t=((StreamReader)htStreams["_main_c1"]).ReadLine())==null ? "@eof@" : var__main_t;
var__main_txt_cold = (var__main_t=((StreamReader)htStreams["_main_c1"]).ReadLine())==null ? "@eof@" : var__main_t;
var__main_txt_payment = (var__main_t=((StreamReader)htStreams["_main_c1"]).ReadLine())==null ? "@eof@" : var__main_t;
var__main_txt_by = (var__main_t=((StreamReader)htStreams["_main_c1"]).ReadLine())==null ? "@eof@" : var__main_t;
var__main_txt_in = (var__main_t=((StreamReader)htStreams["_main_c1"]).ReadLine())==null ? "@eof@" : var__main_t;
var__main_txt_attention = (var__main_t=((StreamReader)htStreams["_main_c1"]).ReadLine())==null ? "@eof@" : var__main_t;
var__main_txt_fill = (var__main_t=((StreamReader)htStreams["_main_c1"]).ReadLine())==null ? "@eof@" : var__main_t;
var__main_txt_free_tariffs = (var__main_t=((StreamReader)htStreams["_main_c1"]).ReadLine())==null ? "@eof@" : var__main_t;
var__main_txt_not_exist = (var__main_t=((StreamReader)htStreams["_main_c1"]).ReadLine())==null ? "@eof@" : var__main_t;
var__main_txt_smaller = (var__main_t=((StreamReader)htStreams["_main_c1"]).ReadLine())==null ? "@eof@" : var__main_t;
var__main_txt_counter = (var__main_t=((StreamReader)htStreams["_main_c1"]).ReadLine())==null ? "@eof@" : var__main_t;
var__main_txt_electrician = (var__main_t=((StreamReader)htStreams["_main_c1"]).ReadLine())==null ? "@eof@" : var__main_t;
var__main_txt_gas = (var__main_t=((StreamReader)htStreams["_main_c1"]).ReadLine())==null ? "@eof@" : var__main_t;
var__main_txt_hotwater = (var__main_t=((StreamReader)htStreams["_main_c1"]).ReadLine())==null ? "@eof@" : var__main_t;
var__main_txt_coldwater = (var__main_t=((StreamReader)htStreams["_main_c1"]).ReadLine())==null ? "@eof@" : var__main_t;
// The two unit strings sit between the cold-water text and the calculator title; the rate labels
// below join them with the currency.
var__main_kvth = (var__main_t=((StreamReader)htStreams["_main_c1"]).ReadLine())==null ? "@eof@" : var__main_t;
var__main_mkub = (var__main_t=((StreamReader)htStreams["_main_c1"]).ReadLine())==null ? "@eof@" : var__main_t;
var__main_txt_comun_calc = (var__main_t=((StreamReader)htStreams["_main_c1"]).ReadLine())==null ? "@eof@" : var__main_t;
var__main_txt_payments = (var__main_t=((StreamReader)htStreams["_main_c1"]).ReadLine())==null ? "@eof@" : var__main_t;
var__main_txt_exit = (var__main_t=((StreamReader)htStreams["_main_c1"]).ReadLine())==null ? "@eof@" : var__main_t;
var__main_txt_menu = (var__main_t=((StreamReader)htStreams["_main_c1"]).ReadLine())==null ? "@eof@" : var__main_t;
var__main_txt_setting = (var__main_t=((StreamReader)htStreams["_main_c1"]).ReadLine())==null ? "@eof@" : var__main_t;
var__main_txt_about = (var__main_t=((StreamReader)htStreams["_main_c1"]).ReadLine())==null ? "@eof@" : var__main_t;
var__main_txt_limtotariff = (var__main_t=((StreamReader)htStreams["_main_c1"]).ReadLine())==null ? "@eof@" : var__main_t;
var__main_txt_calculate = (var__main_t=((StreamReader)htStreams["_main_c1"]).ReadLine())==null ? "@eof@" : var__main_t;
var__main_txt_close = (var__main_t=((StreamReader)htStreams["_main_c1"]).ReadLine())==null ? "@eof@" : var__main_t;
var__main_txt_statistics = (var__main_t=((StreamReader)htStreams["_main_c1"]).ReadLine())==null ? "@eof@" : var__main_t;
var__main_txt_language = (var__main_t=((StreamReader)htStreams["_main_c1"]).ReadLine())==null ? "@eof@" : var__main_t;
var__main_txt_currency = (var__main_t=((StreamReader)htStreams["_main_c1"]).ReadLine())==null ? "@eof@" : var__main_t;
var__main_txt_nameprofile = (var__main_t=((StreamReader)htStreams["_main_c1"]).ReadLine())==null ? "@eof@" : var__main_t;
var__main_txt_create = (var__main_t=((StreamReader)htStreams["_main_c1"]).ReadLine())==null ? "@eof@" : var__main_t;
var__main_txt_open = (var__main_t=((StreamReader)htStreams["_main_c1"]).ReadLine())==null ? "@eof@" : var__main_t;
var__main_txt_delete = (var__main_t=((StreamReader)htStreams["_main_c1"]).ReadLine())==null ? "@eof@" : var__main_t;
var__main_txt_profile = (var__main_t=((StreamReader)htStreams["_main_c1"]).ReadLine())==null ? "@eof@" : var__main_t;
var__main_txt_account_already_exists = (var__main_t=((StreamReader)htStreams["_main_c1"]).ReadLine())==null ? "@eof@" : var__main_t;
var__main_txt_enter_profile_name = (var__main_t=((StreamReader)htStreams["_main_c1"]).ReadLine())==null ? "@eof@" : var__main_t;
var__main_txt_must_stay = (var__main_t=((StreamReader)htStreams["_main_c1"]).ReadLine())==null ? "@eof@" : var__main_t;
// Closing the reader releases the file, and removing the key frees "_main_c1" for the next reader.
if ( htStreams.Contains("_main_c1")) {
((IStream)htStreams["_main_c1"]).Close();
htStreams.Remove("_main_c1");
System.GC.Collect();}}}
((Control)__main_form1).Text = var__main_txt_comun_calc;
__main_label1.Text = var__main_txt_comun_calc;
((Control)__main_button1).Text = var__main_txt_electrician;
((Control)__main_button2).Text = var__main_txt_gas;
((Control)__main_button12).Text = var__main_txt_water;
((Control)__main_button3).Text = var__main_txt_payments;
((Control)__main_button9).Text = var__main_txt_exit;
__main_menu3.Text = var__main_txt_menu;
__main_menu4.Text = var__main_txt_setting;
__main_menu1.Text = var__main_txt_about;
__main_menu2.Text = var__main_txt_exit;
__main_label4.Text = var__main_txt_tariff;
__main_label15.Text = var__main_txt_tariff;
__main_label29.Text = var__main_txt_tariff;
__main_label28.Text = var__main_txt_tariff;
__main_label42.Text = var__main_txt_limtotariff;
__main_label14.Text = var__main_txt_limtotariff;
// Rate labels join the currency, the "by" word and a unit with single spaces: with currency "USD",
// by "per" and kvth "kWh" the text is "USD per kWh". Labels 5 and 39 take var__main_kvth; the four
// below take var__main_mkub.
__main_label5.Text = var__main_currency + " " + var__main_txt_by + " " + var__main_kvth;
__main_label39.Text = var__main_currency + " " + var__main_txt_by + " " + var__main_kvth;
__main_label16.Text = var__main_currency + " " + var__main_txt_by + " " + var__main_mkub;
__main_label30.Text = var__main_currency + " " + var__main_txt_by + " " + var__main_mkub;
__main_label46.Text = var__main_currency + " " + var__main_txt_by + " " + var__main_mkub;
__main_label44.Text = var__main_currency + " " + var__main_txt_by + " " + var__main_mkub;
__main_label41.Text = var__main_kvth;
// Over-limit captions join the tariff word and the over-limit word with one space.
__main_label40.Text = var__main_txt_tariff + " " + var__main_txt_over_limit;
__main_label45.Text = var__main_txt_tariff + " " + var__main_txt_over_limit;
__main_label6.Text = var__main_txt_previous;
__main_label17.Text = var__main_txt_previous;
__main_label31.Text = var__main_txt_previous;
__main_label47.Text = var__main_txt_previous;
__main_label7.Text = var__main_txt_current;
__main_label18.Text = var__main_txt_current;
__main_label32.Text = var__main_txt_current;
__main_label48.Text = var__main_txt_current;
((Control)__main_button4).Text = var__main_txt_calculate;
((Control)__main_button6).Text = var__main_txt_calculate;
((Control)__main_button13).Text = var__main_txt_calculate;
((Control)__main_button10).Text = var__main_txt_close;
((Control)__main_button11).Text = var__main_txt_close;
((Control)__main_button8).Text = var__main_txt_close;
((Control)__main_button15).Text = var__main_txt_close;
((Control)__main_button14).Text = var__main_txt_close;
__main_label43.Text = var__main_mkub;
((Control)__main_form4).Text = var__main_txt_statistics;
((Control)__main_form3).Text = var__main_txt_gas;
((Control)__main_form2).Text = var__main_txt_electrician;
((Control)__main_form5).Text = var__main_txt_water;
((Control)__main_form6).Text = var__main_txt_setting;
((Control)__main_checkbox3).Text = var__main_txt_coldwater;
((Control)__main_checkbox4).Text = var__main_txt_hotwater;
// The version text comes from var__main_verofprg, not from the language file, so it does not
// change with the language.
__main_label10.Text = var__main_verofprg;
__main_label3.Text = var__main_txt_language;
__main_label8.Text = var__main_txt_currency;
__main_label11.Text = var__main_txt_nameprofile;
((Control)__main_button5).Text = var__main_txt_create;
((Control)__main_button7).Text = var__main_txt_open;
((Control)__main_button16).Text = var__main_txt_delete;
// Any exception is reported through ShowError with the method name, and the method still returns
// "".
return "";}catch(Exception e){
ShowError(e,"_main_loadlanguage");return "";}}
/// <summary>
/// Draws two shapes on form6 in opaque black (ARGB -16777216), then shows the form. The regions run
/// from 5,5 to 235,80 and from 5,85 to 235,205, stacked with a 5-unit gap, and are drawn again on
/// each menu click before the form is shown.
/// </summary>
private string __main_menu4_click()
{
    try{
__main_form6.line(__main_form6.graphics, 5, 5, 235, 80, System.Drawing.Color.FromArgb(-16777216),true, false);
__main_form6.line(__main_form6.graphics, 5, 85, 235, 205, System.Drawing.Color.FromArgb(-16777216),true, false);
__main_form6.show();
return "";}catch(Exception e){
ShowError(e,"_main_menu4_click");return "";}}
/// <summary>
/// Closes form6, the form that __main_menu4_click draws on and shows.
/// </summary>
private string __main_button14_click()
{
try{
__main_form6.close();
return "";}catch(Exception e){
ShowError(e,"_main_button14_click");return "";}}
/// <summary>
/// Builds table1 with 13 columns and table2 with 3. Header texts come from the var__main_txt_*
/// fields, so __main_loadlanguage must run first for the headers to be in the chosen language.
/// </summary>
private string __main_declaration_tables()
{
try{
// Each table1 width is var__main_tabcolwidth parsed with cul (empty counts as 0) times fixX,
// truncated by the int cast; the first column gets 10 extra before scaling. With tabcolwidth "50"
// and fixX 1.5, the first column is (50+10)*1.5 = 90 and each other column is 75.
__main_table1.AddCol(typeof(string), var__main_txt_type, (int)((Double.Parse((var__main_tabcolwidth==""?"0":var__main_tabcolwidth),cul) + 10) * fixX), false);
__main_table1.AddCol(typeof(string), var__main_txt_date, (int)(Double.Parse((var__main_tabcolwidth==""?"0":var__main_tabcolwidth),cul) * fixX), false);
__main_table1.AddCol(typeof(double), var__main_txt_previous, (int)(Double.Parse((var__main_tabcolwidth==""?"0":var__main_tabcolwidth),cul) * fixX), false);
__main_table1.AddCol(typeof(double), var__main_txt_current, (int)(Double.Parse((var__main_tabcolwidth==""?"0":var__main_tabcolwidth),cul) * fixX), false);
__main_table1.AddCol(typeof(double), var__main_txt_limit, (int)(Double.Parse((var__main_tabcolwidth==""?"0":var__main_tabcolwidth),cul) * fixX), false);
// The suffixes 1, 2 and 3 give the repeated tariff, consumed and paid headers distinct texts; the
// order of these calls is the column order of table1.
__main_table1.AddCol(typeof(double), var__main_txt_tariff + "1", (int)(Double.Parse((var__main_tabcolwidth==""?"0":var__main_tabcolwidth),cul) * fixX), false);
__main_table1.AddCol(typeof(double), var__main_txt_tariff + "2", (int)(Double.Parse((var__main_tabcolwidth==""?"0":var__main_tabcolwidth),cul) * fixX), false);
__main_table1.AddCol(typeof(double), var__main_txt_consumed + "1", (int)(Double.Parse((var__main_tabcolwidth==""?"0":var__main_tabcolwidth),cul) * fixX), false);
__main_table1.AddCol(typeof(double), var__main_txt_consumed + "2", (int)(Double.Parse((var__main_tabcolwidth==""?"0":var__main_tabcolwidth),cul) * fixX), false);
__main_table1.AddCol(typeof(double), var__main_txt_consumed + "3", (int)(Double.Parse((var__main_tabcolwidth==""?"0":var__main_tabcolwidth),cul) * fixX), false);
__main_table1.AddCol(typeof(double), var__main_txt_paid + "1", (int)(Double.Parse((var__main_tabcolwidth==""?"0":var__main_tabcolwidth),cul) * fixX), false);
__main_table1.AddCol(typeof(double), var__main_txt_paid + "2", (int)(Double.Parse((var__main_tabcolwidth==""?"0":var__main_tabcolwidth),cul) * fixX), false);
__main_table1.AddCol(typeof(double), var__main_txt_paid + "3", (int)(Double.Parse((var__main_tabcolwidth==""?"0":var__main_tabcolwidth),cul) * fixX), false);
// table2 widths are fixed at 105, 70 and 60 before scaling by fixX, independent of
// var__main_tabcolwidth.
__main_table2.AddCol(typeof(string), var__main_txt_type, (int)(105 * fixX), false);
__main_table2.AddCol(typeof(string), var__main_txt_date, (int)(70 * fixX), false);
__main_table2.AddCol(typeof(double), var__main_txt_sum, (int)(60 * fixX), false);
return "";}catch(Exception e){
ShowError(e,"_main_declaration_tables");return "";}}
/// <summary>
/// Appends one combobox2 item for each .ini file in b4pdir. It does not clear the list first, so a
/// caller must empty combobox2 to avoid duplicates. When no .ini file is found, it falls back to a
/// single "default" item with default.csv and default.ini.
/// </summary>
private string __main_selectprofile()
{
    double var__main_var_loopsize, var__main_var_loopshelindex;
    string var__main_var_loopstart = "", var__main_item = "";
    int _ev2=0;
    // Re-entry path: after an exception, the catch stores the locals in localVars, sets
    // err_main_selectprofile to 1 and calls this method again. That call restores the locals,
    // resets the flag to 0 and returns "" at once, so a failure ends the method quietly with
    // lastError holding the exception and no ShowError.
    try {if (err_main_selectprofile>0) {var__main_item=(string)localVars[1];
var__main_var_loopstart=(string)localVars[0];
if (err_main_selectprofile == 1) {
err_main_selectprofile=0;return "";}}
_ev2=1;
// FileSearch fills __main_lngfile with the full paths of the *.ini files found in b4pdir.
this.Other.FileSearch("__main_lngfile", b4pdir + "\\" , "*.ini");
var__main_var_loopstart = "0";
var__main_var_loopsize = (double)(__main_lngfile.Count - 1);
// var__main_var_loopstart is the index actually used to read the list; it advances with the double
// counter at the end of each pass, so both walk from 0 to Count-1. With no file found the bound is
// -1 and the body never runs.
for(var__main_var_loopshelindex = Double.Parse((var__main_var_loopstart=="")?"0":var__main_var_loopstart,cul); var__main_var_loopshelindex <= var__main_var_loopsize ; var__main_var_loopshelindex = var__main_var_loopshelindex + 1) {
// The directory prefix and ".ini" are stripped to leave the profile name: with b4pdir "C:\App",
// "C:\App\home.ini" becomes "home". Replace removes every ".ini" in the text, not only the
// extension.
var__main_item = __main_lngfile[(int)Double.Parse((var__main_var_loopstart=="")?"0":var__main_var_loopstart,cul)].ToString().Replace(b4pdir + "\\", "");
var__main_item = var__main_item.Replace(".ini", "");
__main_combobox2.Items.Add(var__main_item);
var__main_var_loopstart=(var__main_var_loopshelindex + 1).ToString(cul);}
// The search list is emptied once its names are copied into combobox2.
__main_lngfile.Clear();
// The count is compared as text; "0" means no profile file was found.
if ( (__main_combobox2.Items.Count).ToString(cul) == "0") {
var__main_datafile = "default.csv";
var__main_inifile = "default.ini";
__main_combobox2.Items.Add("default");
__main_combobox2.SelectedIndex = 0;}
return "";
}catch(Exception e){
// Only errors after _ev2 becomes 1 take the re-entry path; an error while restoring locals goes to
// ShowError.
if (_ev2>0){lastError = e;err_main_selectprofile=_ev2;localVars = new Object[]{var__main_var_loopstart,var__main_item};
return __main_selectprofile();}ShowError(e,"_main_selectprofile");return "";}}
/// <summary>
/// Restores the last used profile, whose combobox2 index is the first line of b4pdir\tmp. The index
/// is checked and selected, and the item name gives var__main_datafile and var__main_inifile, so
/// __main_selectprofile must have filled combobox2 first.
/// </summary>
private string __main_loadprofile()
{
    string var__main_tmp;
    try{
if (File.Exists(Path.Combine(b4pdir, "tmp")) == true) {
htStreams.Add("_main_c1", new CStreamReader(Path.Combine(b4pdir, "tmp"),System.Text.Encoding.UTF8));
var__main_numprof = (var__main_tmp=((StreamReader)htStreams["_main_c1"]).ReadLine())==null ? "@eof@" : var__main_tmp;
// "-1" and any index past the last item are both replaced by 0: with "3" saved and two items, 3 >
// 1, so the first profile is chosen.
if ( LCompareEqual(var__main_numprof, (-1).ToString(cul))) {
var__main_numprof = "0";}else{
if ( (Double.Parse((var__main_numprof==""?"0":var__main_numprof),cul) > __main_combobox2.Items.Count - 1)) {
var__main_numprof = "0";}}
__main_combobox2.SelectedIndex = (int)(Double.Parse((var__main_numprof==""?"0":var__main_numprof),cul));}else{
// Without a tmp file, the first profile is selected.
var__main_numprof = "0";
__main_combobox2.SelectedIndex = (int)(Double.Parse((var__main_numprof==""?"0":var__main_numprof),cul));}
// If no item ends up selected, the default file names are used and the first item is selected.
if ( __main_combobox2.SelectedIndex.ToString(cul) == (-1).ToString(cul)) {
var__main_datafile = "default.csv";
var__main_inifile = "default.ini";
__main_combobox2.SelectedIndex = 0;}else{
// For an item "home" the files are home.csv and home.ini.
var__main_datafile = Convert.ToString(__main_combobox2.Items[(int)Double.Parse((var__main_numprof==""?"0":var__main_numprof),cul)]) + ".csv";
var__main_inifile = Convert.ToString(__main_combobox2.Items[(int)Double.Parse((var__main_numprof==""?"0":var__main_numprof),cul)]) + ".ini";}
if ( htStreams.Contains("_main_c1")) {
((IStream)htStreams["_main_c1"]).Close();
htStreams.Remove("_main_c1");
System.GC.Collect();}
return "";}catch(Exception e){
// A tmp file that is empty or not a number throws above; the reader is closed here as well, so
// the later opens of "_main_c1" do not fail and the tmp file can be written again.
if ( htStreams.Contains("_main_c1")) {
((IStream)htStreams["_main_c1"]).Close();
htStreams.Remove("_main_c1");}
ShowError(e,"_main_loadprofile");return "";}}
/// <summary>
/// Creates a profile from the name in textbox18 and clears the textbox. If the name already exists,
/// two messages follow: first already-exists, then enter-a-name, because the name has been blanked.
/// Otherwise the current data is saved, the file names switch to the new name, and the new profile
/// is saved empty before the lists are rebuilt.
/// </summary>
private string __main_button5_click()
{
    string var__main_newname, var__main_var_loopstart;
    bool var__main_found1;
    double var__main_var_loopsize, var__main_var_loopshelindex;
    string var__main_temp1;
    try{
var__main_newname = ((Control)__main_textbox18).Text;
((Control)__main_textbox18).Text = "";
var__main_var_loopstart = "0";
var__main_var_loopsize = (double)(__main_combobox2.Items.Count - 1);
for(var__main_var_loopshelindex = Double.Parse((var__main_var_loopstart==""?"0":var__main_var_loopstart),cul); var__main_var_loopshelindex <= var__main_var_loopsize ; var__main_var_loopshelindex = var__main_var_loopshelindex + 1) {
// The duplicate check compares each item with RCompareEqual. A match blanks var__main_newname,
// which leads to the enter-name message below; it does not stop the loop.
if (RCompareEqual(Convert.ToString(__main_combobox2.Items[(int)Double.Parse((var__main_var_loopstart==""?"0":var__main_var_loopstart),cul)]), var__main_newname)) {
((int)MessageBox.Show(var__main_txt_account_already_exists, var__main_txt_attention + "!", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1)).ToString(cul);
var__main_newname = "";}
var__main_var_loopstart=(var__main_var_loopshelindex + 1).ToString(cul);}
if ( LCompareEqual(var__main_newname, "")) {
((int)MessageBox.Show(var__main_txt_enter_profile_name, var__main_txt_attention + "!", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1)).ToString(cul);}else{
// This first save runs while var__main_datafile and var__main_inifile still name the current
// profile. The second save below runs after they switch to the new name, with cleared pages and an
// empty table1.
__main_savedataapp();
var__main_datafile = var__main_newname + ".csv";
var__main_inifile = var__main_newname + ".ini";
__main_combobox2.Items.Add(var__main_newname);
__main_cleardataapp();
// AcceptChanges after Clear leaves table1 with no rows and no pending changes before the second
// save.
__main_table1.dataTable.Clear();
__main_table1.dataTable.AcceptChanges();
__main_savedataapp();
__main_selectlanguage();
// combobox2 was emptied by __main_cleardataapp, so this lists each .ini file once, the new one
// among them; the loop below selects the item equal to the new name.
__main_selectprofile();
var__main_var_loopstart = "0";
var__main_var_loopsize = (double)(__main_combobox2.Items.Count - 1);
// Selects the item whose text equals the new name exactly, using ordinal == rather than the
// RCompareEqual check above. The inner while runs its body at most twice: Convert.ToString of a
// string item is never null, and the loop breaks once a match is found or the text is non-empty.
for(var__main_var_loopshelindex = Double.Parse((var__main_var_loopstart==""?"0":var__main_var_loopstart),cul); var__main_var_loopshelindex <= var__main_var_loopsize ; var__main_var_loopshelindex = var__main_var_loopshelindex + 1) {
var__main_found1 = false;
var__main_temp1 = Convert.ToString(__main_combobox2.Items[(int)Double.Parse((var__main_var_loopstart==""?"0":var__main_var_loopstart),cul)]);
while (var__main_temp1 != null) {
if ( var__main_temp1 == var__main_newname) {
__main_combobox2.SelectedIndex = (int)(Double.Parse((var__main_var_loopstart==""?"0":var__main_var_loopstart),cul));
var__main_found1 = true;}
if (var__main_found1 || var__main_temp1 != "") {break;}
var__main_temp1 = "0";}
var__main_var_loopstart=(var__main_var_loopshelindex + 1).ToString(cul);}
__main_saveprof();}
return "";}catch(Exception e){
ShowError(e,"_main_button5_click");return "";}}
/// <summary>
/// Clears the pages Form2, Form3, Form5 and Form6, in that order, through __main_clearfrompage;
/// __main_button5_click calls it before saving the empty new profile.
/// </summary>
private string __main_cleardataapp()
{
try{
__main_clearfrompage("Form2");
__main_clearfrompage("Form3");
__main_clearfrompage("Form5");
__main_clearfrompage("Form6");
return "";}catch(Exception e){
ShowError(e,"_main_cleardataapp");return "";}}
        }
}
