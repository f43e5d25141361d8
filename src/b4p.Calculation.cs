/*
 * Computes charges from pairs of readings typed into the "main" forms, asks the user to confirm
 * with a Yes/No box, and on Yes appends a row to __main_table1 and copies the current reading into
 * the previous-reading box. __main_calculation takes control-number suffixes, so one routine
 * serves several forms, while __main_button13_click handles a fixed pair of cold and hot water
 * boxes. Both methods share fields such as var__main_ask and the var__main_txt_* label strings.
 * After writing to table1 they call __main_createtab2, which rebuilds __main_table2 from every row
 * of table1. Each method sends exceptions to ShowError and returns an empty string.
 */
#region Assemblies
using System;
using System.Drawing;
using System.Windows.Forms;
using Dbasic.EnhancedControls;
#endregion
namespace Dbasic
{
public partial class b4p
{
/// <summary>
/// Each parameter from a to f is a suffix appended to "TextBox" or "CheckBox" to find a control.
/// The lookup key is "_" plus the FixRuntimeControlName result, lowercased with cul, and the
/// htControls entry is cast to IText or IChecked. a is the base rate, b the previous reading, c the
/// current reading, d the rate over the limit, e the limit and f the checkbox that enables the
/// limit. fclose and fshow are suffixes for forms.
/// </summary>
private string __main_calculation(string var__main_a, string var__main_b, string var__main_c, string var__main_d, string var__main_e, string var__main_f, string var__main_unit, string var__main_codeofcalc, string var__main_typeofcalc, string var__main_fclose, string var__main_fshow)
{
string var___main_Result = "";
string var__main_pa = "";
string var__main_pg = "";
Exception var___main_ErrorOb = new Exception();
try{
// Consumption is the current reading minus the previous one, for example 250 - 100 = 150. These
// boxes are parsed directly with Double.Parse, so an empty or non-numeric entry throws and ends in
// the catch block.
var__main_spojito = (Convert.ToString(Double.Parse(((IText)htControls["_" + Dbasic.Other.FixRuntimeControlName("TextBox" + var__main_c, "main").ToLower(cul)]).Text, cul) - Double.Parse(((IText)htControls["_" + Dbasic.Other.FixRuntimeControlName("TextBox" + var__main_b, "main").ToLower(cul)]).Text, cul), cul));
bool SwitchFlag0 = false;
// The while(true) loop stands in for a switch statement. A lowercased bool string is always "true"
// or "false" and never empty, so the test at the bottom breaks out after one pass.
string SwitchValue0 = "" + Convert.ToString(Convert.ToString(((IChecked)htControls["_" + Dbasic.Other.FixRuntimeControlName("CheckBox" + var__main_f, "main").ToLower(cul)]).Checked).ToLower(cul));
SwitchFlag0 = false;
while (true){
if (SwitchValue0 == "true")
{
var__main_lim = (((IText)htControls["_" + Dbasic.Other.FixRuntimeControlName("TextBox" + var__main_e, "main").ToLower(cul)]).Text);
// Example with the limit enabled: spojito 150 and lim 100 give giperlim 50. With rate a = 1.5 and
// rate d = 2, splatitilim is 100 * 1.5 = 150, splatitigiperlim is 50 * 2 = 100, and splatiti is
// 250.
if ((String.IsNullOrEmpty(var__main_spojito)?0:Double.Parse(var__main_spojito, cul)) > (String.IsNullOrEmpty(var__main_lim)?0:Double.Parse(var__main_lim, cul)))
{
var__main_giperlim = (Convert.ToString((String.IsNullOrEmpty(var__main_spojito)?0:Double.Parse(var__main_spojito, cul)) - (String.IsNullOrEmpty(var__main_lim)?0:Double.Parse(var__main_lim, cul)), cul));
var__main_splatitigiperlim = (Convert.ToString((String.IsNullOrEmpty(var__main_giperlim)?0:Double.Parse(var__main_giperlim, cul)) * Double.Parse(((IText)htControls["_" + Dbasic.Other.FixRuntimeControlName("TextBox" + var__main_d, "main").ToLower(cul)]).Text, cul), cul));
var__main_splatitilim = (Convert.ToString((String.IsNullOrEmpty(var__main_lim)?0:Double.Parse(var__main_lim, cul)) * Double.Parse(((IText)htControls["_" + Dbasic.Other.FixRuntimeControlName("TextBox" + var__main_a, "main").ToLower(cul)]).Text, cul), cul));
// Each part is rounded to two places before the two are added, so the total shown equals the sum
// of the two parts shown.
var__main_splatitilim = (Convert.ToString(Math.Round((String.IsNullOrEmpty(var__main_splatitilim)?0:Double.Parse(var__main_splatitilim, cul)),2), cul));
var__main_splatitigiperlim = (Convert.ToString(Math.Round((String.IsNullOrEmpty(var__main_splatitigiperlim)?0:Double.Parse(var__main_splatitigiperlim, cul)),2), cul));
var__main_splatiti = (Convert.ToString((String.IsNullOrEmpty(var__main_splatitilim)?0:Double.Parse(var__main_splatitilim, cul)) + (String.IsNullOrEmpty(var__main_splatitigiperlim)?0:Double.Parse(var__main_splatitigiperlim, cul)), cul));
// The DialogResult is cast to int and stored as text, so var__main_ask becomes "6" for Yes or "7"
// for No. The message lists consumption and payment, split into the part up to the limit, the part
// over it and the total.
var__main_ask = (Convert.ToString((int) MessageBox.Show("" + Convert.ToString(var__main_txt_consumed) + "" + Convert.ToString(":\r\n") + "" + Convert.ToString(var__main_txt_to_limit) + "" + Convert.ToString(" - ") + "" + Convert.ToString(var__main_lim) + "" + Convert.ToString(" ") + "" + Convert.ToString(var__main_unit) + "" + Convert.ToString("\r\n") + "" + Convert.ToString(var__main_txt_over_limit) + "" + Convert.ToString(" - ") + "" + Convert.ToString(var__main_giperlim) + "" + Convert.ToString(" ") + "" + Convert.ToString(var__main_unit) + "" + Convert.ToString("\r\n") + "" + Convert.ToString(var__main_txt_total) + "" + Convert.ToString(" - ") + "" + Convert.ToString(var__main_spojito) + "" + Convert.ToString(" ") + "" + Convert.ToString(var__main_unit) + "" + Convert.ToString("\r\n\r\n") + "" + Convert.ToString(var__main_txt_to_pay) + "" + Convert.ToString(":\r\n") + "" + Convert.ToString(var__main_txt_to_limit) + "" + Convert.ToString(" - ") + "" + Convert.ToString(var__main_splatitilim) + "" + Convert.ToString(" ") + "" + Convert.ToString(var__main_currency) + "" + Convert.ToString("\r\n") + "" + Convert.ToString(var__main_txt_over_limit) + "" + Convert.ToString(" - ") + "" + Convert.ToString(var__main_splatitigiperlim) + "" + Convert.ToString(" ") + "" + Convert.ToString(var__main_currency) + "" + Convert.ToString("\r\n") + "" + Convert.ToString(var__main_txt_total) + "" + Convert.ToString(" - ") + "" + Convert.ToString(var__main_splatiti) + "" + Convert.ToString(" ") + "" + Convert.ToString(var__main_currency), "" + Convert.ToString(var__main_txt_account) + "" + Convert.ToString(" ") + "" + Convert.ToString('"'.ToString(cul)) + "" + Convert.ToString(var__main_typeofcalc) + "" + Convert.ToString('"'.ToString(cul)) + "" + Convert.ToString(". ") + "" + Convert.ToString(var__main_txt_pay) + "" + Convert.ToString("?"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1), cul));
}
// The block above does not change spojito or lim, so this test is the complement of the one above.
if ((String.IsNullOrEmpty(var__main_spojito)?0:Double.Parse(var__main_spojito, cul)) <= (String.IsNullOrEmpty(var__main_lim)?0:Double.Parse(var__main_lim, cul)))
{
var__main_splatiti = (Convert.ToString(Double.Parse(((IText)htControls["_" + Dbasic.Other.FixRuntimeControlName("TextBox" + var__main_a, "main").ToLower(cul)]).Text, cul) * (String.IsNullOrEmpty(var__main_spojito)?0:Double.Parse(var__main_spojito, cul)), cul));
var__main_splatiti = (Convert.ToString(Math.Round((String.IsNullOrEmpty(var__main_splatiti)?0:Double.Parse(var__main_splatiti, cul)),2), cul));
// When consumption fits under the limit, the recorded limit becomes the consumption itself and the
// over-limit fields are "0". The saved row then shows all usage as within the limit.
var__main_lim = (var__main_spojito);
var__main_giperlim = ("0");
var__main_splatitilim = (var__main_splatiti);
var__main_splatitigiperlim = ("0");
var__main_ask = (Convert.ToString((int) MessageBox.Show("" + Convert.ToString(var__main_txt_consumed) + "" + Convert.ToString(":\r\n") + "" + Convert.ToString(var__main_txt_total) + "" + Convert.ToString(" - ") + "" + Convert.ToString(var__main_spojito) + "" + Convert.ToString(" ") + "" + Convert.ToString(var__main_unit) + "" + Convert.ToString("\r\n\r\n") + "" + Convert.ToString(var__main_txt_to_pay) + "" + Convert.ToString(":\r\n") + "" + Convert.ToString(var__main_txt_total) + "" + Convert.ToString(" - ") + "" + Convert.ToString(var__main_splatiti) + "" + Convert.ToString(" ") + "" + Convert.ToString(var__main_currency), "" + Convert.ToString(var__main_txt_account) + "" + Convert.ToString(" ") + "" + Convert.ToString('"'.ToString(cul)) + "" + Convert.ToString(var__main_typeofcalc) + "" + Convert.ToString('"'.ToString(cul)) + "" + Convert.ToString(". ") + "" + Convert.ToString(var__main_txt_pay) + "" + Convert.ToString("?"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1), cul));
}
SwitchFlag0 = true;
}
else if (SwitchValue0 == "false")
{
// With the limit checkbox cleared, all consumption is charged at rate a. The limit fields are set
// to "0" so the row gets zeros there.
var__main_splatiti = (Convert.ToString(Double.Parse(((IText)htControls["_" + Dbasic.Other.FixRuntimeControlName("TextBox" + var__main_a, "main").ToLower(cul)]).Text, cul) * (String.IsNullOrEmpty(var__main_spojito)?0:Double.Parse(var__main_spojito, cul)), cul));
var__main_splatiti = (Convert.ToString(Math.Round((String.IsNullOrEmpty(var__main_splatiti)?0:Double.Parse(var__main_splatiti, cul)),2), cul));
var__main_lim = ("0");
var__main_giperlim = ("0");
var__main_splatitilim = ("0");
var__main_splatitigiperlim = ("0");
var__main_ask = (Convert.ToString((int) MessageBox.Show("" + Convert.ToString(var__main_txt_consumed) + "" + Convert.ToString(":\r\n") + "" + Convert.ToString(var__main_txt_total) + "" + Convert.ToString(" - ") + "" + Convert.ToString(var__main_spojito) + "" + Convert.ToString(" ") + "" + Convert.ToString(var__main_unit) + "" + Convert.ToString("\r\n\r\n") + "" + Convert.ToString(var__main_txt_to_pay) + "" + Convert.ToString(":\r\n") + "" + Convert.ToString(var__main_txt_total) + "" + Convert.ToString(" - ") + "" + Convert.ToString(var__main_splatiti) + "" + Convert.ToString(" ") + "" + Convert.ToString(var__main_currency), "" + Convert.ToString(var__main_txt_account) + "" + Convert.ToString(" ") + "" + Convert.ToString('"'.ToString(cul)) + "" + Convert.ToString(var__main_typeofcalc) + "" + Convert.ToString('"'.ToString(cul)) + "" + Convert.ToString(". ") + "" + Convert.ToString(var__main_txt_pay) + "" + Convert.ToString("?"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1), cul));
SwitchFlag0 = true;
}
// This break ends the emulated switch. Reassigning "0" is reached only when the value is empty,
// and then the next pass breaks without matching a case.
if (SwitchFlag0 || SwitchValue0 != "") break;
SwitchValue0 = "0";
}
bool SwitchFlag1 = false;
// "6" and "7" are the integer values of DialogResult.Yes and DialogResult.No captured above.
string SwitchValue1 = "" + Convert.ToString(var__main_ask);
SwitchFlag1 = false;
while (true){
if (SwitchValue1 == "6")
{
// The texts of the rate box d and the limit box e go into the row, with "0" in place of empty
// text. They are read whether or not the limit checkbox was checked.
if ((((IText)htControls["_" + Dbasic.Other.FixRuntimeControlName("TextBox" + var__main_d, "main").ToLower(cul)]).Text) == (""))
{
var__main_pa = ("0");
}
else
{
var__main_pa = (((IText)htControls["_" + Dbasic.Other.FixRuntimeControlName("TextBox" + var__main_d, "main").ToLower(cul)]).Text);
}
if ((((IText)htControls["_" + Dbasic.Other.FixRuntimeControlName("TextBox" + var__main_e, "main").ToLower(cul)]).Text) == (""))
{
var__main_pg = ("0");
}
else
{
var__main_pg = (((IText)htControls["_" + Dbasic.Other.FixRuntimeControlName("TextBox" + var__main_e, "main").ToLower(cul)]).Text);
}
// Columns are the type code, today as day.month.year without zero padding, previous reading,
// current reading, limit text, rate, over-limit rate, consumption, limit used, over-limit amount,
// total pay, pay within limit and pay over limit. After the row is added, the current reading
// moves into the previous box and the current box is cleared, ready for the next period.
__main_table1.AddRow(var__main_codeofcalc, "" + Convert.ToString(System.DateTime.Now.Day) + "" + Convert.ToString(".") + "" + Convert.ToString(System.DateTime.Now.Month) + "" + Convert.ToString(".") + "" + Convert.ToString(System.DateTime.Now.Year), ((IText)htControls["_" + Dbasic.Other.FixRuntimeControlName("TextBox" + var__main_b, "main").ToLower(cul)]).Text, ((IText)htControls["_" + Dbasic.Other.FixRuntimeControlName("TextBox" + var__main_c, "main").ToLower(cul)]).Text, "" + Convert.ToString(var__main_pg), ((IText)htControls["_" + Dbasic.Other.FixRuntimeControlName("TextBox" + var__main_a, "main").ToLower(cul)]).Text, "" + Convert.ToString(var__main_pa), "" + Convert.ToString(var__main_spojito), "" + Convert.ToString(var__main_lim), "" + Convert.ToString(var__main_giperlim), "" + Convert.ToString(var__main_splatiti), "" + Convert.ToString(var__main_splatitilim), "" + Convert.ToString(var__main_splatitigiperlim));
((IText)htControls["_" + Dbasic.Other.FixRuntimeControlName("TextBox" + var__main_b, "main").ToLower(cul)]).Text = (((IText)htControls["_" + Dbasic.Other.FixRuntimeControlName("TextBox" + var__main_c, "main").ToLower(cul)]).Text);
((IText)htControls["_" + Dbasic.Other.FixRuntimeControlName("TextBox" + var__main_c, "main").ToLower(cul)]).Text = ("");
// table2 is rebuilt only after table1 has the new row, so the summary includes it. Then the fclose
// form is closed and the fshow form is shown. Choosing No only closes the fclose form.
__main_createtab2();
((Dbasic.EnhancedControls.CEnhancedForm)htControls["_" + Dbasic.Other.FixRuntimeControlName("Form" + var__main_fclose, "main").ToLower(cul)]).close();
((Dbasic.EnhancedControls.CEnhancedForm)htControls["_" + Dbasic.Other.FixRuntimeControlName("Form" + var__main_fshow, "main").ToLower(cul)]).show();
SwitchFlag1 = true;
}
else if (SwitchValue1 == "7")
{
((Dbasic.EnhancedControls.CEnhancedForm)htControls["_" + Dbasic.Other.FixRuntimeControlName("Form" + var__main_fclose, "main").ToLower(cul)]).close();
SwitchFlag1 = true;
}
if (SwitchFlag1 || SwitchValue1 != "") break;
SwitchValue1 = "0";
}
// The result is always an empty string, both here and after a caught exception.
return var___main_Result;
}
catch (Exception var___main_Err){
// The method name given to ShowError identifies where the failure happened. Any parse failure
// lands here, and then no row is written.
ShowError(var___main_Err, "_main_calculation");
var___main_ErrorOb = var___main_Err;
}
var___main_Result = "";
return var___main_Result;
}
/// <summary>
/// Handles the water pair: checkbox3 selects cold water, using textbox7 as the rate, textbox8 as
/// the previous reading and textbox9 as the current reading, and checkbox4 selects hot water, using
/// textboxes 14, 15 and 16 the same way. Each checked kind must pass __main_perevirka_water or the
/// method returns before any message appears. The text of both kinds goes into one Yes/No box, and
/// Yes writes one table1 row for each checked kind.
/// </summary>
private string __main_button13_click()
{
string var___main_Result = "";
string var__main_total_hot = "";
string var__main_total_cold = "";
string var__main_total_to_pay_cold = "";
string var__main_total_to_pay_hot = "";
string var__main_address = "";
Exception var___main_ErrorOb = new Exception();
try{
var__main_address = ("");
bool SwitchFlag0 = false;
string SwitchValue0 = "" + Convert.ToString(Convert.ToString(__main_checkbox3.Checked).ToLower(cul));
SwitchFlag0 = false;
while (true){
if (SwitchValue0 == "true")
{
// Only the exact string "true" from __main_perevirka_water lets the cold calculation go on. Any
// other value returns an empty string at once, so the hot part is not tried either.
if ((__main_perevirka_water("7", "8", "9", var__main_txt_coldwater)) == ("true"))
{
// Cold consumption is textbox9 minus textbox8, for example 42 - 30 = 12. Cost is textbox7 times
// the consumption, rounded to two places.
var__main_total_cold = (Convert.ToString(Double.Parse(((IText)__main_textbox9).Text, cul) - Double.Parse(((IText)__main_textbox8).Text, cul), cul));
var__main_total_to_pay_cold = (Convert.ToString(Double.Parse(((IText)__main_textbox7).Text, cul) * (String.IsNullOrEmpty(var__main_total_cold)?0:Double.Parse(var__main_total_cold, cul)), cul));
var__main_total_to_pay_cold = (Convert.ToString(Math.Round((String.IsNullOrEmpty(var__main_total_to_pay_cold)?0:Double.Parse(var__main_total_to_pay_cold, cul)),2), cul));
// Despite its name, var__main_address holds the text of the confirmation message. It starts empty,
// so it stays empty when cold water is unchecked.
var__main_address = ("" + Convert.ToString(var__main_txt_consumed) + "" + Convert.ToString(":\r\n") + "" + Convert.ToString(var__main_txt_cold) + "" + Convert.ToString(" - ") + "" + Convert.ToString(var__main_total_cold) + "" + Convert.ToString(" ") + "" + Convert.ToString(var__main_mkub) + "" + Convert.ToString("\r\n") + "" + Convert.ToString(var__main_txt_to_pay) + "" + Convert.ToString(":\r\n") + "" + Convert.ToString(var__main_txt_cold) + "" + Convert.ToString(" - ") + "" + Convert.ToString(var__main_total_to_pay_cold) + "" + Convert.ToString(" ") + "" + Convert.ToString(var__main_currency));
}
else
{
var___main_Result = "";
return var___main_Result;
}
SwitchFlag0 = true;
}
if (SwitchFlag0 || SwitchValue0 != "") break;
SwitchValue0 = "0";
}
bool SwitchFlag1 = false;
string SwitchValue1 = "" + Convert.ToString(Convert.ToString(__main_checkbox4.Checked).ToLower(cul));
SwitchFlag1 = false;
while (true){
if (SwitchValue1 == "true")
{
if ((__main_perevirka_water("14", "15", "16", var__main_txt_hotwater)) == ("true"))
{
var__main_total_hot = (Convert.ToString(Double.Parse(((IText)__main_textbox16).Text, cul) - Double.Parse(((IText)__main_textbox15).Text, cul), cul));
var__main_total_to_pay_hot = (Convert.ToString(Double.Parse(((IText)__main_textbox14).Text, cul) * (String.IsNullOrEmpty(var__main_total_hot)?0:Double.Parse(var__main_total_hot, cul)), cul));
var__main_total_to_pay_hot = (Convert.ToString(Math.Round((String.IsNullOrEmpty(var__main_total_to_pay_hot)?0:Double.Parse(var__main_total_to_pay_hot, cul)),2), cul));
bool SwitchFlag5 = false;
string SwitchValue5 = "" + Convert.ToString(Convert.ToString(__main_checkbox3.Checked).ToLower(cul));
SwitchFlag5 = false;
while (true){
// When cold water is also checked, the hot part is appended after a blank line. Otherwise the hot
// part alone becomes the message.
if (SwitchValue5 == "true")
{
var__main_address = ("" + Convert.ToString(var__main_address) + "" + Convert.ToString("\r\n\r\n") + "" + Convert.ToString(var__main_txt_consumed) + "" + Convert.ToString(":\r\n") + "" + Convert.ToString(var__main_txt_hot) + "" + Convert.ToString(" - ") + "" + Convert.ToString(var__main_total_hot) + "" + Convert.ToString(" ") + "" + Convert.ToString(var__main_mkub) + "" + Convert.ToString("\r\n") + "" + Convert.ToString(var__main_txt_to_pay) + "" + Convert.ToString(":\r\n") + "" + Convert.ToString(var__main_txt_hot) + "" + Convert.ToString(" - ") + "" + Convert.ToString(var__main_total_to_pay_hot) + "" + Convert.ToString(" ") + "" + Convert.ToString(var__main_currency));
SwitchFlag5 = true;
}
else if (SwitchValue5 == "false")
{
var__main_address = ("" + Convert.ToString(var__main_txt_consumed) + "" + Convert.ToString(":\r\n") + "" + Convert.ToString(var__main_txt_hot) + "" + Convert.ToString(" - ") + "" + Convert.ToString(var__main_total_hot) + "" + Convert.ToString(" ") + "" + Convert.ToString(var__main_mkub) + "" + Convert.ToString("\r\n") + "" + Convert.ToString(var__main_txt_to_pay) + "" + Convert.ToString(":\r\n") + "" + Convert.ToString(var__main_txt_hot) + "" + Convert.ToString(" - ") + "" + Convert.ToString(var__main_total_to_pay_hot) + "" + Convert.ToString(" ") + "" + Convert.ToString(var__main_currency));
SwitchFlag5 = true;
}
if (SwitchFlag5 || SwitchValue5 != "") break;
SwitchValue5 = "0";
}
}
else
{
var___main_Result = "";
return var___main_Result;
}
SwitchFlag1 = true;
}
if (SwitchFlag1 || SwitchValue1 != "") break;
SwitchValue1 = "0";
}
// When neither box is checked, no message appears and nothing is written. The method then simply
// returns an empty string.
if (Convert.ToString(__main_checkbox3.Checked).ToLower(cul) == "true" || Convert.ToString(__main_checkbox4.Checked).ToLower(cul) == "true")
{
var__main_ask = (Convert.ToString((int) MessageBox.Show(var__main_address, "" + Convert.ToString(var__main_txt_account) + "" + Convert.ToString(" ") + "" + Convert.ToString('"'.ToString(cul)) + "" + Convert.ToString(var__main_txt_water) + "" + Convert.ToString('"'.ToString(cul)) + "" + Convert.ToString(". ") + "" + Convert.ToString(var__main_txt_pay) + "" + Convert.ToString("?"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1), cul));
bool SwitchFlag2 = false;
string SwitchValue2 = "" + Convert.ToString(var__main_ask);
SwitchFlag2 = false;
while (true){
if (SwitchValue2 == "6")
{
bool SwitchFlag3 = false;
string SwitchValue3 = "" + Convert.ToString(Convert.ToString(__main_checkbox3.Checked).ToLower(cul));
SwitchFlag3 = false;
while (true){
if (SwitchValue3 == "true")
{
// Water rows follow the same column order as in __main_calculation. Limit text, over-limit rate
// and all limit-split columns are set to "0", because water has no limit here.
__main_table1.AddRow(var__main_coldwater, "" + Convert.ToString(System.DateTime.Now.Day) + "" + Convert.ToString(".") + "" + Convert.ToString(System.DateTime.Now.Month) + "" + Convert.ToString(".") + "" + Convert.ToString(System.DateTime.Now.Year), ((IText)__main_textbox8).Text, ((IText)__main_textbox9).Text, "0", ((IText)__main_textbox7).Text, "0", var__main_total_cold, "0", "0", var__main_total_to_pay_cold, "0", "0");
((IText)__main_textbox8).Text = (((IText)__main_textbox9).Text);
((IText)__main_textbox9).Text = ("");
SwitchFlag3 = true;
}
if (SwitchFlag3 || SwitchValue3 != "") break;
SwitchValue3 = "0";
}
bool SwitchFlag4 = false;
string SwitchValue4 = "" + Convert.ToString(Convert.ToString(__main_checkbox4.Checked).ToLower(cul));
SwitchFlag4 = false;
while (true){
if (SwitchValue4 == "true")
{
__main_table1.AddRow(var__main_hotwater, "" + Convert.ToString(System.DateTime.Now.Day) + "" + Convert.ToString(".") + "" + Convert.ToString(System.DateTime.Now.Month) + "" + Convert.ToString(".") + "" + Convert.ToString(System.DateTime.Now.Year), ((IText)__main_textbox15).Text, ((IText)__main_textbox16).Text, "0", ((IText)__main_textbox14).Text, "0", var__main_total_hot, "0", "0", var__main_total_to_pay_hot, "0", "0");
((IText)__main_textbox15).Text = (((IText)__main_textbox16).Text);
((IText)__main_textbox16).Text = ("");
SwitchFlag4 = true;
}
if (SwitchFlag4 || SwitchValue4 != "") break;
SwitchValue4 = "0";
}
// As in __main_calculation, table2 is rebuilt after the rows are added. Then form5 is closed and
// form4 is shown.
__main_createtab2();
__main_form5.close();
__main_form4.show();
SwitchFlag2 = true;
}
else if (SwitchValue2 == "7")
{
__main_form5.close();
SwitchFlag2 = true;
}
if (SwitchFlag2 || SwitchValue2 != "") break;
SwitchValue2 = "0";
}
}
return var___main_Result;
}
catch (Exception var___main_Err){
ShowError(var___main_Err, "_main_button13_click");
var___main_ErrorOb = var___main_Err;
}
var___main_Result = "";
return var___main_Result;
}
/// <summary>
/// Rebuilds table2 as a summary of table1, with one row for each table1 row: a readable type label,
/// the date, and the column named var__main_txt_paid + "1". The header and grid colors are set
/// again on every call.
/// </summary>
private string __main_createtab2()
{
string var___main_Result = "";
string var__main_c3 = "";
string var__main_i = "";
double var__main_last;
double var__main_n;
Exception var___main_ErrorOb = new Exception();
try{
// Color.FromArgb(-1) is opaque white and Color.FromArgb(-16777216) is opaque black, giving white
// header text on black.
__main_table2.HeaderForeColor = Color.FromArgb(- 1);
__main_table2.HeaderBackColor = Color.FromArgb(- 16777216);
__main_table2.GridLineColor = Color.FromArgb(- 16777216);
var__main_i = "0";
// AcceptChanges after Clear keeps the removed rows from staying in the table as pending deletions.
__main_table2.dataTable.Clear();
__main_table2.dataTable.AcceptChanges();
var__main_i = "0";
// The loop bound comes from the row count of the default view. An empty table1 gives last = -1, so
// the loop body never runs.
var__main_last = (double) (__main_table1.dataTable.DefaultView.Count - 1);
var__main_n = (double) ((String.IsNullOrEmpty(var__main_i)?0:Double.Parse(var__main_i, cul)));
while (var__main_n <= var__main_last){
bool SwitchFlag1 = false;
// The row index is kept both as the double n and as the string i. i is parsed again each time it
// is used as the GetCell row number.
string SwitchValue1 = "" + Convert.ToString(Convert.ToString(__main_table1.GetCell(var__main_txt_type, (int) (String.IsNullOrEmpty(var__main_i)?0:Double.Parse(var__main_i, cul)), true)));
SwitchFlag1 = false;
while (true){
// The codes "E", "G", "HW" and "CW" map to the localized labels. Any other code leaves
// var__main_c3 unchanged, so the row gets the label from the previous row, or an empty string on
// the first row.
if (SwitchValue1 == "E")
{
var__main_c3 = (var__main_txt_electrician);
SwitchFlag1 = true;
}
if (SwitchValue1 == "G")
{
var__main_c3 = (var__main_txt_gas);
SwitchFlag1 = true;
}
if (SwitchValue1 == "HW")
{
var__main_c3 = (var__main_txt_hotwater);
SwitchFlag1 = true;
}
if (SwitchValue1 == "CW")
{
var__main_c3 = (var__main_txt_coldwater);
SwitchFlag1 = true;
}
if (SwitchFlag1 || SwitchValue1 != "") break;
SwitchValue1 = "0";
}
// Each summary row holds three values: the type label, the date cell and the paid cell, read from
// the same table1 row index.
__main_table2.AddRow(var__main_c3, Convert.ToString(__main_table1.GetCell(var__main_txt_date, (int) (String.IsNullOrEmpty(var__main_i)?0:Double.Parse(var__main_i, cul)), true)), Convert.ToString(__main_table1.GetCell("" + Convert.ToString(var__main_txt_paid) + "" + Convert.ToString("1"), (int) (String.IsNullOrEmpty(var__main_i)?0:Double.Parse(var__main_i, cul)), true)));
var__main_n = var__main_n + 1;
// i is written back with cul so that the next parse with the same culture reads it correctly.
var__main_i = (string) var__main_n.ToString(cul);
}
return var___main_Result;
}
catch (Exception var___main_Err){
ShowError(var___main_Err, "_main_createtab2");
var___main_ErrorOb = var___main_Err;
}
var___main_Result = "";
return var___main_Result;
}
/// <summary>
/// Saves through __main_saveprof and then __main_savedataapp, in that order. If the first one
/// throws, the second is skipped and the error goes to ShowError.
/// </summary>
private string __main_form1_close()
{
string var___main_Result = "";
Exception var___main_ErrorOb = new Exception();
try{
__main_saveprof();
__main_savedataapp();
return var___main_Result;
}
catch (Exception var___main_Err){
ShowError(var___main_Err, "_main_form1_close");
var___main_ErrorOb = var___main_Err;
}
var___main_Result = "";
return var___main_Result;
}
}
}
