/*
 * Handles events for the main screen. Selecting a cell in table2 either adds that cell to a
 * running sum shown in label9, or shows a message box with the matching row of table1, labelled by
 * its type code E, G, CW or HW. Two check methods validate groups of text boxes looked up by name
 * in htControls, and return "true" only when every check passes. The sum kept in var__main_sum is
 * shared state: each selection in the sum column adds to it, and button8 resets it to "0". Each
 * method returns a string, "" unless noted, and passes any exception to ShowError under its own
 * name.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Dbasic;
using Dbasic.EnhancedControls;

namespace Dbasic{
	public partial class b4p{
	/// <summary>
	/// The row index arrives as a string and is parsed with cul, with "" treated as row 0. The same
	/// index is used to read table1, so the method relies on the two tables having matching row
	/// order.
	/// </summary>
	private string __main_table2_selectionchanged(string var__main_colname,string var__main_row){
try{

		// These are filled from the type code and hold the unit text and the account text shown in
		// the message box. They stay "" for a code outside the four handled ones.
		string var__main_mod1="";
		string var__main_mod2="";
		// The branch is chosen by the mapping name of the current column's style, not by
		// var__main_colname. Only the column whose name equals var__main_txt_sum adds to the
		// total.
		if(RCompareEqual(__main_table2.TableStyles[0].GridColumnStyles[(int)__main_table2.CurrentCell.ColumnNumber].MappingName,var__main_txt_sum)){
			// An empty sum counts as 0, and the cell value is cast to double before adding. For
			// example, a sum of "12.5" plus a cell holding 7.5 is stored back as "20". A cell that
			// does not hold a double throws here, and the catch block handles it.
			var__main_sum = ((double)((var__main_sum=="")?0d:double.Parse(var__main_sum,cul)) + (double)__main_table2.GetCell((string)var__main_colname, (int)((var__main_row=="")?0d:double.Parse(var__main_row,cul)), false)).ToString(cul);

			__main_label9.Text = var__main_txt_sum + " = " + var__main_sum + " " + var__main_currency;
		}else{
			bool __main_select_test_res=false;
			// The final true argument to GetCell differs from the false used for table2 above. The
			// cell's contents are used here as a string type code.
			string __main_select_test= (string)__main_table1.GetCell((string)var__main_txt_type, (int)((var__main_row=="")?0d:double.Parse(var__main_row,cul)), true);
			
			// The loop runs at most twice. Any non-empty code breaks after the first pass, even if
			// it matches none of the four branches. An empty code is replaced by "0", which is
			// non-empty and so breaks on the second pass.
			while(true){
				if(__main_select_test=="E"){
					var__main_mod1 = var__main_kvth;
					var__main_mod2 = var__main_txt_electrician;
					__main_select_test_res=true;
				}else if(__main_select_test=="G"){
					var__main_mod1 = var__main_mkub;
					var__main_mod2 = var__main_txt_gas;
					__main_select_test_res=true;
				}else if(__main_select_test=="CW"){
					var__main_mod1 = var__main_mkub;
					var__main_mod2 = var__main_txt_coldwater;
					__main_select_test_res=true;
				}else if(__main_select_test=="HW"){
					var__main_mod1 = var__main_mkub;
					var__main_mod2 = var__main_txt_hotwater;
					__main_select_test_res=true;
				}
				// The loop exits on a match or on any non-empty value, so an unknown code leaves
				// mod1 and mod2 empty.
				if(__main_select_test_res || __main_select_test!=""){
					break;
				}
				__main_select_test="0";
			}
	
			// The bool is compared through its lowercased string form. This amounts to checking
			// that the limit cell is anything other than "0". For example, "150" shows the
			// detailed view with amounts up to the limit and over it, while "0" falls to the
			// single-tariff view below.
			if(((string)__main_table1.GetCell((string)var__main_txt_limit, (int)((var__main_row=="")?0d:double.Parse(var__main_row,cul)), true)!="0").ToString(cul).ToLower(cul)=="true"){
				// The detailed view reads columns whose names are the label text plus a suffix,
				// such as the tariff text plus "1" or "2", or the consumed text plus "1" to "3".
				// It reads the paid columns the same way. Table1's columns must therefore be named
				// from these same label strings.
				MessageBox.Show(var__main_txt_date+" "+var__main_txt_payment+" "+(string)__main_table1.GetCell((string)var__main_txt_date, (int)((var__main_row=="")?0d:double.Parse(var__main_row,cul)), true)+"\r\n"+var__main_txt_limit+" - "+(string)__main_table1.GetCell((string)var__main_txt_limit, (int)((var__main_row=="")?0d:double.Parse(var__main_row,cul)), true)+" "+var__main_mod1+"\r\n"+var__main_txt_tariff+":\r\n"+var__main_txt_to_limit+" - "+(string)__main_table1.GetCell(var__main_txt_tariff+"1", (int)((var__main_row=="")?0d:double.Parse(var__main_row,cul)), true)+" "+var__main_currency+"\r\n"+var__main_txt_over_limit+" - "+(string)__main_table1.GetCell(var__main_txt_tariff+"2", (int)((var__main_row=="")?0d:double.Parse(var__main_row,cul)), true)+" "+var__main_currency+"\r\n"+var__main_txt_counter+":\r\n"+var__main_txt_previous+" - "+(string)__main_table1.GetCell((string)var__main_txt_previous, (int)((var__main_row=="")?0d:double.Parse(var__main_row,cul)), true)+"\r\n"+var__main_txt_current+" - "+(string)__main_table1.GetCell((string)var__main_txt_current, (int)((var__main_row=="")?0d:double.Parse(var__main_row,cul)), true)+"\r\n"+var__main_txt_consumed+":\r\n"+var__main_txt_total+" - "+(string)__main_table1.GetCell((string)var__main_txt_consumed+"1", (int)((var__main_row=="")?0d:double.Parse(var__main_row,cul)), true)+" "+var__main_mod1+"\r\n"+var__main_txt_to_limit+" - "+(string)__main_table1.GetCell((string)var__main_txt_consumed+"2", (int)((var__main_row=="")?0d:double.Parse(var__main_row,cul)), true)+" "+var__main_mod1+"\r\n"+var__main_txt_over_limit+" - "+(string)__main_table1.GetCell((string)var__main_txt_consumed+"3", (int)((var__main_row=="")?0d:double.Parse(var__main_row,cul)), true)+" "+var__main_mod1+"\r\n"+var__main_txt_paid+":\r\n"+var__main_txt_total+" - "+(string)__main_table1.GetCell((string)var__main_txt_paid+"1", (int)((var__main_row=="")?0d:double.Parse(var__main_row,cul)), true)+" "+var__main_currency+"\r\n"+var__main_txt_to_limit+" - "+(string)__main_table1.GetCell((string)var__main_txt_paid+"2", (int)((var__main_row=="")?0d:double.Parse(var__main_row,cul)), true)+" "+var__main_currency+"\r\n"+var__main_txt_over_limit+" - "+(string)__main_table1.GetCell((string)var__main_txt_paid+"3", (int)((var__main_row=="")?0d:double.Parse(var__main_row,cul)), true)+" "+var__main_currency,var__main_txt_account+" "+var__main_txt_by+" "+var__main_mod2).ToString(cul);
			}else{
				// The single-tariff view reads only the suffix "1" columns for tariff, consumed
				// and paid.
				MessageBox.Show(var__main_txt_date+" "+var__main_txt_payment+" "+(string)__main_table1.GetCell((string)var__main_txt_date, (int)((var__main_row=="")?0d:double.Parse(var__main_row,cul)), true)+"\r\n"+var__main_txt_tariff+" - "+(string)__main_table1.GetCell((string)var__main_txt_tariff+"1", (int)((var__main_row=="")?0d:double.Parse(var__main_row,cul)), true)+" "+var__main_currency+"\r\n"+var__main_txt_counter+":\r\n"+var__main_txt_previous+" - "+(string)__main_table1.GetCell((string)var__main_txt_previous, (int)((var__main_row=="")?0d:double.Parse(var__main_row,cul)), true)+"\r\n"+var__main_txt_current+" - "+(string)__main_table1.GetCell((string)var__main_txt_current, (int)((var__main_row=="")?0d:double.Parse(var__main_row,cul)), true)+"\r\n"+var__main_txt_consumed+" - "+(string)__main_table1.GetCell((string)var__main_txt_consumed+"1", (int)((var__main_row=="")?0d:double.Parse(var__main_row,cul)), true)+" "+var__main_mod1+"\r\n"+var__main_txt_paid+" - "+(string)__main_table1.GetCell((string)var__main_txt_paid+"1", (int)((var__main_row=="")?0d:double.Parse(var__main_row,cul)), true)+" "+var__main_currency,var__main_txt_account+" "+var__main_txt_by+" "+var__main_mod2).ToString(cul);
			}
		}
		return "";
}catch(Exception ex){
	ShowError(ex,"_main_table2_selectionchanged");
	return "";
}
	}


	/// <summary>
	/// Parameters a to f are suffixes for control names: tariff in a, previous reading in b,
	/// current reading in c, limit checkbox in d, limit in e and over-limit tariff in f. The first
	/// failing check shows a message and returns "". The result is "true" only if nothing failed.
	/// </summary>
	private string __main_perevirka(string var__main_a,string var__main_b,string var__main_c,string var__main_d,string var__main_e,string var__main_f){
try{

		// Controls are found in htControls under "_" plus the name returned by
		// Other.FixRuntimeControlName, lowercased. If no control is stored under that key, the
		// cast or access throws, and the catch block returns "".
		if(((IText)htControls["_"+Other.FixRuntimeControlName("TextBox"+var__main_a,"main").ToLower(cul)]).Text==""){
			MessageBox.Show(var__main_txt_fill + " " + '"'.ToString(cul) + var__main_txt_tariff + '"'.ToString(cul),var__main_txt_attention+"!",MessageBoxButtons.OK,MessageBoxIcon.Information).ToString(cul);
		}else if(((IText)htControls["_"+Other.FixRuntimeControlName("TextBox"+var__main_a,"main").ToLower(cul)]).Text=="0"){
			MessageBox.Show(var__main_txt_free_tariffs+" "+var__main_txt_not_exist,var__main_txt_attention+"!",MessageBoxButtons.OK,MessageBoxIcon.Information).ToString(cul);
		}else if(((IText)htControls["_"+Other.FixRuntimeControlName("TextBox"+var__main_b,"main").ToLower(cul)]).Text==""){
			MessageBox.Show(var__main_txt_fill + " " + '"'.ToString(cul) + var__main_txt_previous + '"'.ToString(cul),var__main_txt_attention+"!",MessageBoxButtons.OK,MessageBoxIcon.Information).ToString(cul);
		}else if(((IText)htControls["_"+Other.FixRuntimeControlName("TextBox"+var__main_c,"main").ToLower(cul)]).Text==""){
			MessageBox.Show(var__main_txt_fill + " " + '"'.ToString(cul) + var__main_txt_current + '"'.ToString(cul),var__main_txt_attention+"!",MessageBoxButtons.OK,MessageBoxIcon.Information).ToString(cul);
		}else if(double.Parse(((IText)htControls["_"+Other.FixRuntimeControlName("TextBox"+var__main_c,"main").ToLower(cul)]).Text,cul)<double.Parse(((IText)htControls["_"+Other.FixRuntimeControlName("TextBox"+var__main_b,"main").ToLower(cul)]).Text,cul)){
			MessageBox.Show('"'.ToString(cul) + var__main_txt_current + '"'.ToString(cul) + " " + var__main_txt_smaller + " " + var__main_txt_by + " " + '"'.ToString(cul) + var__main_txt_previous + '"'.ToString(cul),var__main_txt_attention+"!",MessageBoxButtons.OK,MessageBoxIcon.Information).ToString(cul);
		}else if(((IChecked)htControls["_"+Other.FixRuntimeControlName("CheckBox"+var__main_d,"main").ToLower(cul)]).Checked.ToString(cul).ToLower(cul)=="true"){
			// A limit of "0" and an empty limit show the same prompt.
			if(((IText)htControls["_"+Other.FixRuntimeControlName("TextBox"+var__main_e,"main").ToLower(cul)]).Text=="0"){
				MessageBox.Show(var__main_txt_fill + " " + '"'.ToString(cul) + var__main_txt_limit + '"'.ToString(cul),var__main_txt_attention+"!",MessageBoxButtons.OK,MessageBoxIcon.Information).ToString(cul);
			}else if(((IText)htControls["_"+Other.FixRuntimeControlName("TextBox"+var__main_e,"main").ToLower(cul)]).Text==""){
				MessageBox.Show(var__main_txt_fill + " " + '"'.ToString(cul) + var__main_txt_limit + '"'.ToString(cul),var__main_txt_attention+"!",MessageBoxButtons.OK,MessageBoxIcon.Information).ToString(cul);
			}else if(((IText)htControls["_"+Other.FixRuntimeControlName("TextBox"+var__main_f,"main").ToLower(cul)]).Text=="0"){
				MessageBox.Show(var__main_txt_free_tariffs+" "+var__main_txt_not_exist,var__main_txt_attention+"!",MessageBoxButtons.OK,MessageBoxIcon.Information).ToString(cul);
			}else if(((IText)htControls["_"+Other.FixRuntimeControlName("TextBox"+var__main_f,"main").ToLower(cul)]).Text==""){
				MessageBox.Show(var__main_txt_fill + " " + '"'.ToString(cul) + var__main_txt_tariff + " " + var__main_txt_over_limit + '"'.ToString(cul),var__main_txt_attention+"!",MessageBoxButtons.OK,MessageBoxIcon.Information).ToString(cul);
			}else{
				// This is reached only when all six inputs passed, including the limit and the
				// over-limit tariff.
				return "true";
			}
		}else{
				return "true";
		}
		return "";
}catch(Exception ex){
	ShowError(ex,"_main_perevirka");
	return "";
}
	}


	/// <summary>
	/// This works like __main_perevirka without the limit checks. The typewater text is added to
	/// each message to name which water input failed.
	/// </summary>
	private string __main_perevirka_water(string var__main_a,string var__main_b,string var__main_c,string var__main_typewater){
try{

		if(((IText)htControls["_"+Other.FixRuntimeControlName("TextBox"+var__main_a,"main").ToLower(cul)]).Text==""){
			MessageBox.Show(var__main_txt_fill + " " + '"'.ToString(cul) + var__main_txt_tariff + '"'.ToString(cul) + " " + var__main_txt_in + " " + '"'.ToString(cul) + var__main_typewater + '"'.ToString(cul),var__main_txt_attention+"!",MessageBoxButtons.OK,MessageBoxIcon.Information).ToString(cul);
		}else if(((IText)htControls["_"+Other.FixRuntimeControlName("TextBox"+var__main_a,"main").ToLower(cul)]).Text=="0"){
			MessageBox.Show(var__main_txt_free_tariffs + " " + '"'.ToString(cul) + var__main_typewater + '"'.ToString(cul) + " " + var__main_txt_not_exist,var__main_txt_attention+"!",MessageBoxButtons.OK,MessageBoxIcon.Information).ToString(cul);
		}else if(((IText)htControls["_"+Other.FixRuntimeControlName("TextBox"+var__main_b,"main").ToLower(cul)]).Text==""){
			MessageBox.Show(var__main_txt_fill + " " + '"'.ToString(cul) + var__main_txt_previous + '"'.ToString(cul) + " " + var__main_txt_in + " " + '"'.ToString(cul) + var__main_typewater + '"'.ToString(cul),var__main_txt_attention+"!",MessageBoxButtons.OK,MessageBoxIcon.Information).ToString(cul);
		}else if(((IText)htControls["_"+Other.FixRuntimeControlName("TextBox"+var__main_c,"main").ToLower(cul)]).Text==""){
			MessageBox.Show(var__main_txt_fill + " " + '"'.ToString(cul) + var__main_txt_current + '"'.ToString(cul) + " " + var__main_txt_in + " " + '"'.ToString(cul) + var__main_typewater + '"'.ToString(cul),var__main_txt_attention+"!",MessageBoxButtons.OK,MessageBoxIcon.Information).ToString(cul);
		}else if(double.Parse(((IText)htControls["_"+Other.FixRuntimeControlName("TextBox"+var__main_c,"main").ToLower(cul)]).Text,cul)<double.Parse(((IText)htControls["_"+Other.FixRuntimeControlName("TextBox"+var__main_b,"main").ToLower(cul)]).Text,cul)){
			MessageBox.Show('"'.ToString(cul) + var__main_txt_current + '"'.ToString(cul) + " " + var__main_txt_in + " " + '"'.ToString(cul) + var__main_typewater + '"'.ToString(cul) + " " + var__main_txt_smaller + " " + var__main_txt_by + " " + '"'.ToString(cul) + var__main_txt_previous + '"'.ToString(cul),var__main_txt_attention+"!",MessageBoxButtons.OK,MessageBoxIcon.Information).ToString(cul);
		}else{
				return "true";
		}
		return "";
}catch(Exception ex){
	ShowError(ex,"_main_perevirka_water");
	return "";
}
	}


	/// <summary>
	/// If mainForm is set, this closes that form. If it is null, it calls CloseProgram directly.
	/// menu2 does the same.
	/// </summary>
	private string __main_button9_click(){
try{

			if(mainForm!=null){
					mainForm.Close();
			}else{
				CloseProgram();
			}
		return "";
}catch(Exception ex){
	ShowError(ex,"_main_button9_click");
	return "";
}
	}


	private string __main_button10_click(){
try{

			// This closes the secondary form. The main program keeps running.
			__main_form2.close();
		return "";
}catch(Exception ex){
	ShowError(ex,"_main_button10_click");
	return "";
}
	}


	private string __main_button11_click(){
try{

			__main_form3.close();
		return "";
}catch(Exception ex){
	ShowError(ex,"_main_button11_click");
	return "";
}
	}


	private string __main_button8_click(){
try{

			// This resets the total that cell selection in table2 adds to. The next selection then
			// starts from zero rather than from the previous total.
			var__main_sum = "0";
			__main_label9.Text = "";
			__main_form4.close();
		return "";
}catch(Exception ex){
	ShowError(ex,"_main_button8_click");
	return "";
}
	}


	private string __main_button15_click(){
try{

			__main_form5.close();
		return "";
}catch(Exception ex){
	ShowError(ex,"_main_button15_click");
	return "";
}
	}


	private string __main_menu1_click(){
try{

			// The about box is built from the program name text and var__main_verofprg.
			MessageBox.Show("Програма: " + '"'.ToString(cul) + var__main_txt_comun_calc + '"'.ToString(cul) + "\r\nВерсія: " + var__main_verofprg + "\r\nАвтор: Іван Петренко\r\ne-mail: author@mail.example",var__main_txt_about,MessageBoxButtons.OK,MessageBoxIcon.None).ToString(cul);
		return "";
}catch(Exception ex){
	ShowError(ex,"_main_menu1_click");
	return "";
}
	}


	private string __main_menu2_click(){
try{

			if(mainForm!=null){
					mainForm.Close();
			}else{
				CloseProgram();
			}
		return "";
}catch(Exception ex){
	ShowError(ex,"_main_menu2_click");
	return "";
}
	}


	private string __main_checkbox2_click(){
try{

			// Each checkbox click calls the matching page-setup routine, which reads the
			// checkbox's current state.
			__main_setingpageelectrician();
		return "";
}catch(Exception ex){
	ShowError(ex,"_main_checkbox2_click");
	return "";
}
	}


	private string __main_checkbox1_click(){
try{

			__main_setingpagegas();
		return "";
}catch(Exception ex){
	ShowError(ex,"_main_checkbox1_click");
	return "";
}
	}


	private string __main_checkbox3_click(){
try{

			__main_setingpagewater();
		return "";
}catch(Exception ex){
	ShowError(ex,"_main_checkbox3_click");
	return "";
}
	}


	private string __main_checkbox4_click(){
try{

			// checkbox3 and checkbox4 both call the same water routine, so it has to read both
			// boxes' states itself.
			__main_setingpagewater();
		return "";
}catch(Exception ex){
	ShowError(ex,"_main_checkbox4_click");
	return "";
}
	}


	/// <summary>
	/// This toggles the electricity inputs to follow checkbox2. Labels 39 to 42 get MyEnabled, and
	/// textboxes 11 and 12 get Enabled plus a white or grey background.
	/// </summary>
	private string __main_setingpageelectrician(){
try{

			// The state is compared through its lowercased string form, which is either "true" or
			// "false". Exactly one of the two branches runs.
			if(__main_checkbox2.Checked.ToString(cul).ToLower(cul)=="true"){
				__main_label39.MyEnabled=bool.Parse(@"true".ToLower(cul));
				// Refresh is called after each MyEnabled change so that every label is redrawn at
				// once in its new state.
				__main_label39.Refresh();
				__main_label40.MyEnabled=bool.Parse(@"true".ToLower(cul));
				__main_label40.Refresh();
				__main_label41.MyEnabled=bool.Parse(@"true".ToLower(cul));
				__main_label41.Refresh();
				__main_label42.MyEnabled=bool.Parse(@"true".ToLower(cul));
				__main_label42.Refresh();
				((System.Windows.Forms.Control)__main_textbox11).Enabled=bool.Parse(@"true".ToLower(cul));
				((System.Windows.Forms.Control)__main_textbox11).BackColor=System.Drawing.Color.FromArgb(255,255,255);
				((System.Windows.Forms.Control)__main_textbox12).Enabled=bool.Parse(@"true".ToLower(cul));
				((System.Windows.Forms.Control)__main_textbox12).BackColor=System.Drawing.Color.FromArgb(255,255,255);
			}else if(__main_checkbox2.Checked.ToString(cul).ToLower(cul)=="false"){
				// When disabling, the two text boxes are also cleared, so previously entered
				// values do not remain.
				__main_label39.MyEnabled=bool.Parse(@"false".ToLower(cul));
				__main_label39.Refresh();
				__main_label40.MyEnabled=bool.Parse(@"false".ToLower(cul));
				__main_label40.Refresh();
				__main_label41.MyEnabled=bool.Parse(@"false".ToLower(cul));
				__main_label41.Refresh();
				__main_label42.MyEnabled=bool.Parse(@"false".ToLower(cul));
				__main_label42.Refresh();
				((System.Windows.Forms.Control)__main_textbox11).Text="";
				((System.Windows.Forms.Control)__main_textbox11).Enabled=bool.Parse(@"false".ToLower(cul));
				((System.Windows.Forms.Control)__main_textbox11).BackColor=System.Drawing.Color.FromArgb(220,220,220);
				((System.Windows.Forms.Control)__main_textbox12).Text="";
				((System.Windows.Forms.Control)__main_textbox12).Enabled=bool.Parse(@"false".ToLower(cul));
				((System.Windows.Forms.Control)__main_textbox12).BackColor=System.Drawing.Color.FromArgb(220,220,220);
			}
		return "";
}catch(Exception ex){
	ShowError(ex,"_main_setingpageelectrician");
	return "";
}
	}
	}
}
