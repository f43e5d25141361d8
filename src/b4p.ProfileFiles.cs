/*
 * Manages named data profiles on the "main" form, each kept as a pair of files named after a
 * combobox2 item with ".csv" and ".ini" appended in b4pdir. Switching and deleting both clear
 * table1, point var__main_datafile and var__main_inifile at the chosen item, call
 * __main_loaddataapp, and then load the CSV if it exists. Every method catches its exceptions,
 * reports them through ShowError and returns "".
 */
using System;
using System.Windows.Forms;
using System.IO;
using Dbasic;

namespace Dbasic {
	public partial class b4p {
		/// <summary>
		/// Clears the input controls found on one page of "main": TextBoxes are emptied, CheckBoxes
		/// and RadioBtns are unchecked, and ComboBoxes lose all their items. Controls of any other
		/// type are left alone.
		/// </summary>
		string __main_clearfrompage (String var__main_page) {try { /*DIM*/
string var__main_c1;
double var__main_step1, var__main_last1, var__main_index1;
bool var__main_found1;
string var__main_type1;
var__main_names = Other.GetControls("main",var__main_page);
// The loop counter is kept as a string and re-parsed on each access. With no controls the start is
// "-1", so the loop body never runs.
var__main_c1 = (var__main_names.GetLength(0)-1d).ToString(cul);
// Walks the names from the last index down to 0 with a step of -1. For example, 3 controls give
// indexes 2, 1 and 0.
var__main_step1 = -1d;var__main_last1 = 0d;var__main_index1 = (var__main_c1 == "" ? 0 : Double.Parse(var__main_c1,cul));while (var__main_step1 > 0 ? var__main_index1 <= var__main_last1 : var__main_index1 >= var__main_last1)
{
// The inner while(true) picks one branch per control. A null type becomes "", which is replaced by
// "0" and retried once, so the loop always ends after at most two passes.
var__main_found1 = false;var__main_type1 =Other.ControlType("main",(var__main_names[(int)((var__main_c1 == "" ? 0 : Double.Parse(var__main_c1,cul)))]) ?? "");while (true)
{
if (var__main_type1 == "TextBox")
{
((IText)htControls[("_"+(Dbasic.Other.FixRuntimeControlName((var__main_names[(int)((var__main_c1 == "" ? 0 : Double.Parse(var__main_c1,cul)))]) ?? "","main")).ToLower(cul))]).Text = "";
var__main_found1 = true;
}
else if (var__main_type1 == "CheckBox")
{
((IChecked)htControls[("_"+(Dbasic.Other.FixRuntimeControlName((var__main_names[(int)((var__main_c1 == "" ? 0 : Double.Parse(var__main_c1,cul)))]) ?? "","main")).ToLower(cul))]).Checked = bool.Parse(("false").ToLower(cul));
var__main_found1 = true;
}
else if (var__main_type1 == "RadioBtn")
{
((IChecked)htControls[("_"+(Dbasic.Other.FixRuntimeControlName((var__main_names[(int)((var__main_c1 == "" ? 0 : Double.Parse(var__main_c1,cul)))]) ?? "","main")).ToLower(cul))]).Checked = bool.Parse(("false").ToLower(cul));
var__main_found1 = true;
}
else if (var__main_type1 == "ComboBox")
{
((Dbasic.EnhancedControls.CEnhancedCombo)htControls[("_"+(Dbasic.Other.FixRuntimeControlName((var__main_names[(int)((var__main_c1 == "" ? 0 : Double.Parse(var__main_c1,cul)))]) ?? "","main")).ToLower(cul))]).Items.Clear();
var__main_found1 = true;
}
if (var__main_found1 || var__main_type1 != "")
break;
var__main_type1 = "0";
}
var__main_index1 = var__main_index1 + var__main_step1;var__main_c1 = var__main_index1.ToString(cul);
}
return "";
}
catch (Exception e) {
	ShowError(e,"_main_clearfrompage");
	return "";
} }
/// <summary>
/// Writes only combobox2's SelectedIndex as one line of a UTF-8 file named "tmp" in b4pdir. The
/// stream is then closed and removed from htStreams.
/// </summary>
string __main_saveprof () {try { /*DIM*/
htStreams.Add("_main_c1",new CStreamWriter(Path.Combine(b4pdir,"tmp"),false,System.Text.Encoding.UTF8));
((System.IO.StreamWriter)htStreams["_main_c1"]).WriteLine((__main_combobox2.SelectedIndex.ToString(cul)));
if (htStreams.Contains("_main_c1"))
	     { 
 ((IStream)htStreams["_main_c1"]).Close(); 
htStreams.Remove("_main_c1"); 
System.GC.Collect();
}
return "";
}
catch (Exception e) {
	ShowError(e,"_main_saveprof");
	return "";
} }
string __main_button7_click () {try { /*DIM*/
// The current profile's data is saved before table1 is emptied. This way, the edits are not lost
// when switching profiles.
__main_savedataapp();__main_table1.dataTable.Clear();
__main_table1.dataTable.AcceptChanges();var__main_numprof = __main_combobox2.SelectedIndex.ToString(cul);
// The selected item's text gives the file names. For example, "Work" becomes "Work.csv" and
// "Work.ini". With no selection, SelectedIndex is -1 and the indexer throws into the catch.
var__main_datafile = __main_combobox2.Items[(int)((var__main_numprof == "" ? 0 : Double.Parse(var__main_numprof,cul)))].ToString() + ".csv";
var__main_inifile = __main_combobox2.Items[(int)((var__main_numprof == "" ? 0 : Double.Parse(var__main_numprof,cul)))].ToString() + ".ini";
__main_loaddataapp();
// File.Exists yields "True", which is lower-cased to "true" for the comparison.
if (File.Exists(Path.Combine(b4pdir,(var__main_datafile))).ToString(cul).ToLower(cul) == ("true"))
{
__main_table1.LoadCSV(var__main_datafile,(",")[0],bool.Parse(("true").ToLower(cul)),bool.Parse(("false").ToLower(cul)));
}
return "";
}
catch (Exception e) {
	ShowError(e,"_main_button7_click");
	return "";
} }
string __main_button16_click () {try { /*DIM*/
bool var__main_found2;
string var__main_answer2;
var__main_numprof = __main_combobox2.SelectedIndex.ToString(cul);
// The DialogResult is stored as its integer text, and Yes is 6.
var__main_ask = ((int)(MessageBox.Show((var__main_txt_delete+" "+(__main_combobox2.Items[(int)((var__main_numprof == "" ? 0 : Double.Parse(var__main_numprof,cul)))]).ToString()+" "+var__main_txt_profile+"?"),var__main_txt_attention,MessageBoxButtons.YesNo,MessageBoxIcon.Information,MessageBoxDefaultButton.Button1))).ToString(cul);
var__main_found2 = false;var__main_answer2 =var__main_ask;while (true)
{
if (var__main_answer2 == ("6"))
{
// The last remaining profile cannot be deleted. A notice is shown and the method returns without
// touching any files.
if (__main_combobox2.Items.Count.ToString(cul)==("1"))
{
((int)(MessageBox.Show(var__main_txt_must_stay,(var__main_txt_attention+"!"),MessageBoxButtons.OK,MessageBoxIcon.Information,MessageBoxDefaultButton.Button1))).ToString(cul);return "";
}
File.Delete(Path.Combine(b4pdir,__main_combobox2.Items[(int)((var__main_numprof == "" ? 0 : Double.Parse(var__main_numprof,cul)))].ToString() + ".csv"));
File.Delete(Path.Combine(b4pdir,__main_combobox2.Items[(int)((var__main_numprof == "" ? 0 : Double.Parse(var__main_numprof,cul)))].ToString() + ".ini"));
__main_combobox2.Items.RemoveAt((int)((var__main_numprof == "" ? 0 : Double.Parse(var__main_numprof,cul))));
// The next profile index is taken as SelectedIndex + 1. When the selection is -1 after the
// removal, this picks item 0.
var__main_numprof = ((__main_combobox2).SelectedIndex + 1d).ToString(cul);
var__main_datafile = __main_combobox2.Items[(int)((var__main_numprof == "" ? 0 : Double.Parse(var__main_numprof,cul)))].ToString() + ".csv";
var__main_inifile = __main_combobox2.Items[(int)((var__main_numprof == "" ? 0 : Double.Parse(var__main_numprof,cul)))].ToString() + ".ini";
__main_table1.dataTable.Clear();
__main_table1.dataTable.AcceptChanges();__main_loaddataapp();if (File.Exists(Path.Combine(b4pdir,(var__main_datafile))).ToString(cul).ToLower(cul) == ("true"))
{
__main_table1.LoadCSV(var__main_datafile,(",")[0],bool.Parse(("true").ToLower(cul)),bool.Parse(("false").ToLower(cul)));
}
var__main_found2 = true;
}
// The answer is never empty, so the loop exits after the first pass whether or not Yes was chosen.
if (var__main_found2 || var__main_answer2 != "")
break;
var__main_answer2 = "0";
}
return "";
}
catch (Exception e) {
	ShowError(e,"_main_button16_click");
	return "";
} }
	}
}
