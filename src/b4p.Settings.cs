/*
 * Handles the settings pages: enabling and disabling the gas and water input groups from their
 * checkboxes, saving and restoring page controls through a comma-separated ini file, tidying typed
 * input on focus loss, and filling the language list. Saving opens a writer under the htStreams
 * key "_main_c1" and writes one line per page in the order Form2, Form3, Form5, Form6. Loading
 * opens a reader under the same key and reads one line per page in that same order. Both per-page
 * helpers walk a page's controls from last to first, so each field lines up with the same control
 * on reload. Each method returns an empty string and reports errors through ShowError with its own
 * name, except that selectlanguage stores the exception and re-enters itself once its file search
 * has started.
 */
namespace Dbasic
{
    using System;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;
    using System.Drawing;
	
    public partial class b4p
    {

        /// <summary>
        /// Syncs the gas input group with checkbox1: four labels and two text boxes are enabled or
        /// disabled together.
        /// </summary>
        private string __main_setingpagegas()
        {
            try
            {
                // Checked is compared as lower-case "true"/"false" text, so this branch runs exactly
                // when checkbox1 is checked and the else-if when it is not.
                if (this.__main_checkbox1.Checked.ToString(cul).ToLower(cul) == "true")
                {
                    // Each MyEnabled change is followed by Refresh, so the label is repainted at
                    // once rather than on the next paint.
                    this.__main_label14.MyEnabled = Convert.ToBoolean("true");
                    this.__main_label14.Refresh();
                    this.__main_label43.MyEnabled = Convert.ToBoolean("true");
                    this.__main_label43.Refresh();
                    this.__main_label44.MyEnabled = Convert.ToBoolean("true");
                    this.__main_label44.Refresh();
                    this.__main_label45.MyEnabled = Convert.ToBoolean("true");
                    this.__main_label45.Refresh();
                    this.__main_textbox10.Enabled = Convert.ToBoolean("true");
                    // White background marks an editable box; the disabled branch uses light grey
                    // (220, 220, 220) for the same boxes.
                    this.__main_textbox10.BackColor = Color.FromArgb(0xff, 0xff, 0xff);
                    this.__main_textbox13.Enabled = Convert.ToBoolean("true");
                    this.__main_textbox13.BackColor = Color.FromArgb(0xff, 0xff, 0xff);
                }
                else if (this.__main_checkbox1.Checked.ToString(cul).ToLower(cul) == "false")
                {
                    this.__main_label14.MyEnabled = Convert.ToBoolean("false");
                    this.__main_label14.Refresh();
                    this.__main_label43.MyEnabled = Convert.ToBoolean("false");
                    this.__main_label43.Refresh();
                    this.__main_label44.MyEnabled = Convert.ToBoolean("false");
                    this.__main_label44.Refresh();
                    this.__main_label45.MyEnabled = Convert.ToBoolean("false");
                    this.__main_label45.Refresh();
                    // In this group the disabled text boxes are also emptied, so their previous
                    // values are discarded, not just greyed out.
                    this.__main_textbox10.Text = "";
                    this.__main_textbox10.Enabled = Convert.ToBoolean("false");
                    this.__main_textbox10.BackColor = Color.FromArgb(220, 220, 220);
                    this.__main_textbox13.Text = "";
                    this.__main_textbox13.Enabled = Convert.ToBoolean("false");
                    this.__main_textbox13.BackColor = Color.FromArgb(220, 220, 220);
                }
                return "";
            }
            catch (Exception exception)
            {
                // On any exception the error is shown, and the controls keep whatever state the
                // earlier lines had already set.
                this.ShowError(exception, "_main_setingpagegas");
                return "";
            }
        }

        /// <summary>
        /// Syncs two independent water input groups: checkbox3 drives labels 29–32 and text boxes
        /// 7–9, and checkbox4 drives labels 28 and 46–48 and text boxes 14–16.
        /// </summary>
        private string __main_setingpagewater()
        {
            try
            {
                if (this.__main_checkbox3.Checked.ToString(cul).ToLower(cul) == "true")
                {
                    this.__main_label29.MyEnabled = Convert.ToBoolean("true");
                    this.__main_label29.Refresh();
                    this.__main_label30.MyEnabled = Convert.ToBoolean("true");
                    this.__main_label30.Refresh();
                    this.__main_label31.MyEnabled = Convert.ToBoolean("true");
                    this.__main_label31.Refresh();
                    this.__main_label32.MyEnabled = Convert.ToBoolean("true");
                    this.__main_label32.Refresh();
                    this.__main_textbox7.Enabled = Convert.ToBoolean("true");
                    this.__main_textbox7.BackColor = Color.FromArgb(0xff, 0xff, 0xff);
                    this.__main_textbox8.Enabled = Convert.ToBoolean("true");
                    this.__main_textbox8.BackColor = Color.FromArgb(0xff, 0xff, 0xff);
                    this.__main_textbox9.Enabled = Convert.ToBoolean("true");
                    this.__main_textbox9.BackColor = Color.FromArgb(0xff, 0xff, 0xff);
                }
                else if (this.__main_checkbox3.Checked.ToString(cul).ToLower(cul) == "false")
                {
                    this.__main_label29.MyEnabled = Convert.ToBoolean("false");
                    this.__main_label29.Refresh();
                    this.__main_label30.MyEnabled = Convert.ToBoolean("false");
                    this.__main_label30.Refresh();
                    this.__main_label31.MyEnabled = Convert.ToBoolean("false");
                    this.__main_label31.Refresh();
                    this.__main_label32.MyEnabled = Convert.ToBoolean("false");
                    this.__main_label32.Refresh();
                    // Unlike the gas group, disabling here only greys the boxes and keeps their
                    // text, so re-checking the box brings the old values back into use.
                    this.__main_textbox7.Enabled = Convert.ToBoolean("false");
                    this.__main_textbox7.BackColor = Color.FromArgb(220, 220, 220);
                    this.__main_textbox8.Enabled = Convert.ToBoolean("false");
                    this.__main_textbox8.BackColor = Color.FromArgb(220, 220, 220);
                    this.__main_textbox9.Enabled = Convert.ToBoolean("false");
                    this.__main_textbox9.BackColor = Color.FromArgb(220, 220, 220);
                }
                // Checked on its own, not in an else, so both groups are updated on every call
                // whatever the first checkbox's state.
                if (this.__main_checkbox4.Checked.ToString(cul).ToLower(cul) == "true")
                {
                    this.__main_label28.MyEnabled = Convert.ToBoolean("true");
                    this.__main_label28.Refresh();
                    this.__main_label46.MyEnabled = Convert.ToBoolean("true");
                    this.__main_label46.Refresh();
                    this.__main_label47.MyEnabled = Convert.ToBoolean("true");
                    this.__main_label47.Refresh();
                    this.__main_label48.MyEnabled = Convert.ToBoolean("true");
                    this.__main_label48.Refresh();
                    this.__main_textbox14.Enabled = Convert.ToBoolean("true");
                    this.__main_textbox14.BackColor = Color.FromArgb(0xff, 0xff, 0xff);
                    this.__main_textbox15.Enabled = Convert.ToBoolean("true");
                    this.__main_textbox15.BackColor = Color.FromArgb(0xff, 0xff, 0xff);
                    this.__main_textbox16.Enabled = Convert.ToBoolean("true");
                    this.__main_textbox16.BackColor = Color.FromArgb(0xff, 0xff, 0xff);
                }
                else if (this.__main_checkbox4.Checked.ToString(cul).ToLower(cul) == "false")
                {
                    this.__main_label28.MyEnabled = Convert.ToBoolean("false");
                    this.__main_label28.Refresh();
                    this.__main_label46.MyEnabled = Convert.ToBoolean("false");
                    this.__main_label46.Refresh();
                    this.__main_label47.MyEnabled = Convert.ToBoolean("false");
                    this.__main_label47.Refresh();
                    this.__main_label48.MyEnabled = Convert.ToBoolean("false");
                    this.__main_label48.Refresh();
                    this.__main_textbox14.Enabled = Convert.ToBoolean("false");
                    this.__main_textbox14.BackColor = Color.FromArgb(220, 220, 220);
                    this.__main_textbox15.Enabled = Convert.ToBoolean("false");
                    this.__main_textbox15.BackColor = Color.FromArgb(220, 220, 220);
                    this.__main_textbox16.Enabled = Convert.ToBoolean("false");
                    this.__main_textbox16.BackColor = Color.FromArgb(220, 220, 220);
                }
                return "";
            }
            catch (Exception exception)
            {
                this.ShowError(exception, "_main_setingpagewater");
                return "";
            }
        }

        /// <summary>
        /// Restores the saved settings from the ini file in b4pdir, then selects the profile entry
        /// in combobox2.
        /// </summary>
        private string __main_loaddataapp()
        {
            try
            {
                // With no ini file, the controls keep their current values and only the combobox2
                // selection below is applied.
                if (File.Exists(Path.Combine(this.b4pdir, this.var__main_inifile)).ToString(cul).ToLower(cul) == "true")
                {
                    // The reader is stored under "_main_c1" because loadfrompage fetches the
                    // stream from htStreams by that key instead of taking it as a parameter.
                    this.htStreams.Add("_main_c1", new CStreamReader(Path.Combine(this.b4pdir, this.var__main_inifile), Encoding.UTF8));
                    // Each call consumes exactly one line, so this order must match the order in
                    // __main_savedataapp. An exception inside one page is caught there, and the
                    // next page still reads its own line.
                    this.__main_loadfrompage("Form2");
                    this.__main_loadfrompage("Form3");
                    this.__main_loadfrompage("Form5");
                    this.__main_loadfrompage("Form6");
                    // Closing and removing the entry releases the file and frees the "_main_c1"
                    // key that the next load or save adds again.
                    if (this.htStreams.Contains("_main_c1"))
                    {
                        ((IStream)this.htStreams["_main_c1"]).Close();
                        this.htStreams.Remove("_main_c1");
                        GC.Collect();
                    }
                }
                ((ListControl)this.__main_combobox2).SelectedIndex = (int)((var__main_numprof == "") ? 0d : double.Parse(var__main_numprof, cul));
                return "";
            }
            catch (Exception exception)
            {
                this.ShowError(exception, "_main_loaddataapp");
                return "";
            }
        }

        /// <summary>
        /// Reads the next ini line and spreads its comma-separated values over the named page's
        /// controls, one value per TextBox, CheckBox, RadioBtn or ComboBox.
        /// </summary>
        private string __main_loadfrompage(string var__main_page)
        {
            string line = "";
            string readLine = "";
            string valueIndex = "";
            string controlIndex = "";
            string itemCount = "";
            string savedIndex = "";

            try
            {
                double step;
                double last;
                double current;

                bool controlFound = false;
                string controlType = "";

                // A null from ReadLine, which happens past the end of the file, becomes the
                // "@eof@" sentinel, and the page's controls are then left unchanged.
                readLine = ((StreamReader)this.htStreams["_main_c1"]).ReadLine();
                line = (readLine == null) ? "@eof@" : readLine;
                if (!this.LCompareEqual(line, "@eof@"))
                {
                    // Values must not themselves contain commas, since every comma starts a new
                    // field. The trailing comma written by the save leaves an empty last field
                    // that nothing reads.
                    this.var__main_dataini = line.Split(",".ToCharArray());
                    this.var__main_names = this.Other.GetControls("main", var__main_page);
                    valueIndex = "0";
                    // Iteration starts at the last control index. With three controls,
                    // controlIndex is "2" and the loop visits 2, 1, 0, which is the same order
                    // savefrompage writes them in.
                    controlIndex = (this.var__main_names.GetLength(0) - 1d).ToString(cul);
                    step = -1;
                    last = 0;
                    current = (controlIndex == "") ? 0d : double.Parse(controlIndex, cul);
                    // With step fixed at -1 and last at 0, this reduces to current >= 0. An empty
                    // control list gives current -1 and the body never runs.
                    while ((step > 0 ? current <= last : current >= last))
                    {
                        controlFound = false;
                        // controlIndex and valueIndex are separate counters: controlIndex walks
                        // every control, while valueIndex advances only when a control actually
                        // takes a value.
                        string controlName = this.var__main_names[(int)((controlIndex == "") ? 0d : double.Parse(controlIndex, cul))] ?? "";
                        controlType = this.Other.ControlType("main", controlName);
                        while (true)
                        {
                            if (controlType == "TextBox")
                            {
                                string value = this.var__main_dataini[(int)((valueIndex == "") ? 0d : double.Parse(valueIndex, cul))];
                                ((IText)this.htControls["_" + Dbasic.Other.FixRuntimeControlName(controlName, "main").ToLower(cul)]).Text = value ?? "";
                                valueIndex = (((valueIndex == "") ? 0d : double.Parse(valueIndex, cul)) + 1).ToString(cul);
                                controlFound = true;
                            }
                            else if (controlType == "CheckBox")
                            {
                                string value = this.var__main_dataini[(int)((valueIndex == "") ? 0d : double.Parse(valueIndex, cul))];
                                ((IChecked)this.htControls["_" + Dbasic.Other.FixRuntimeControlName(controlName, "main").ToLower(cul)]).Checked = bool.Parse((value ?? "").ToLower(cul));
                                valueIndex = (((valueIndex == "") ? 0d : double.Parse(valueIndex, cul)) + 1).ToString(cul);
                                controlFound = true;
                            }
                            else if (controlType == "RadioBtn")
                            {
                                string value = this.var__main_dataini[(int)((valueIndex == "") ? 0d : double.Parse(valueIndex, cul))];
                                ((IChecked)this.htControls["_" + Dbasic.Other.FixRuntimeControlName(controlName, "main").ToLower(cul)]).Checked = bool.Parse((value ?? "").ToLower(cul));
                                valueIndex = (((valueIndex == "") ? 0d : double.Parse(valueIndex, cul)) + 1).ToString(cul);
                                controlFound = true;
                            }
                            else if (controlType == "ComboBox")
                            {
                                // Before selecting, the saved index is checked against the combo's
                                // current item count, so a list that has shrunk cannot receive an
                                // index it no longer has.
                                itemCount = ((Dbasic.EnhancedControls.CEnhancedCombo)this.htControls["_" + Dbasic.Other.FixRuntimeControlName(controlName, "main").ToLower(cul)]).Items.Count.ToString(cul);
                                savedIndex = this.var__main_dataini[(int)((valueIndex == "") ? 0d : double.Parse(valueIndex, cul))] ?? "";
                                // Example: with 5 items, a saved "5" gives 5 <= 5, so the field
                                // becomes "-1" and nothing is selected; a saved "2" is kept and
                                // selects the third item. An empty combo always gets "-1".
                                if (this.LCompareEqual(itemCount, "0"))
                                {
                                    this.var__main_dataini[(int)((valueIndex == "") ? 0d : double.Parse(valueIndex, cul))] = ((double)-1).ToString(cul);
                                }
                                else if (((itemCount == "") ? 0d : double.Parse(itemCount, cul)) <= ((savedIndex == "") ? 0d : double.Parse(savedIndex, cul)))
                                {
                                    this.var__main_dataini[(int)((valueIndex == "") ? 0d : double.Parse(valueIndex, cul))] = ((double)-1).ToString(cul);
                                }
                                string selected = this.var__main_dataini[(int)((valueIndex == "") ? 0d : double.Parse(valueIndex, cul))];
                                ((ListControl)((Dbasic.EnhancedControls.CEnhancedCombo)this.htControls["_" + Dbasic.Other.FixRuntimeControlName(controlName, "main").ToLower(cul)])).SelectedIndex = (int)((selected == null) ? 0d : double.Parse((selected == "") ? "0" : selected, cul));
                                valueIndex = (((valueIndex == "") ? 0d : double.Parse(valueIndex, cul)) + 1).ToString(cul);
                                controlFound = true;
                            }
                            // Any known type sets controlFound, and any non-empty type ends the
                            // loop as well. Only an empty type runs a second pass as "0", which
                            // then breaks, so an unknown control consumes no value.
                            if (controlFound || !(controlType == ""))
                            {
                                break;
                            }
                            controlType = "0";
                        }
                        // Moves to the previous control and keeps the string index in step with
                        // the numeric counter used by the loop test.
                        current = current + step;
                        controlIndex = current.ToString(cul);
                    }
                }
                return "";
            }
            catch (Exception exception)
            {
                // A short line, where the value index runs past the split array, also lands here,
                // and the controls filled so far keep their new values.
                this.ShowError(exception, "_main_loadfrompage");
                return "";
            }
        }

        /// <summary>
        /// Writes the table to the data file, then rewrites the ini file with one line per settings
        /// page.
        /// </summary>
        private string __main_savedataapp()
        {
            try
            {
                // The table is stored separately from the control values, in var__main_datafile,
                // using a comma separator.
                this.__main_table1.SaveCSV(this.var__main_datafile, ',', Convert.ToBoolean("true"));
                // The writer takes the same "_main_c1" key, which savefrompage casts back to
                // StreamWriter, so no load may hold that key at the same time.
                this.htStreams.Add("_main_c1", new CStreamWriter(Path.Combine(this.b4pdir, this.var__main_inifile), false, Encoding.UTF8));
                // The page order must stay identical to __main_loaddataapp, because the reader
                // maps lines to pages purely by position.
                this.__main_savefrompage("Form2");
                this.__main_savefrompage("Form3");
                this.__main_savefrompage("Form5");
                this.__main_savefrompage("Form6");
                if (this.htStreams.Contains("_main_c1"))
                {
                    ((IStream)this.htStreams["_main_c1"]).Close();
                    this.htStreams.Remove("_main_c1");
                    GC.Collect();
                }
                return "";
            }
            catch (Exception exception)
            {
                this.ShowError(exception, "_main_savedataapp");
                return "";
            }
        }

        /// <summary>
        /// Builds one line from a page's controls and writes it to the "_main_c1" stream.
        /// </summary>
        private string __main_savefrompage(string var__main_page)
        {
            string line = "";
            string controlIndex = "";
            try
            {
                double step;
                double last;
                double current;

                bool controlFound = false;
                string controlType = "";

                this.var__main_names = this.Other.GetControls("main", var__main_page);
                line = "";
                // A page with no controls gives "-1", the loop is skipped, and an empty line is
                // still written. This keeps the line count and the following pages in step for the
                // reader.
                controlIndex = (this.var__main_names.GetLength(0) - 1d).ToString(cul);
                step = -1;
                last = 0;
                current = (controlIndex == "") ? 0d : double.Parse(controlIndex, cul);
                while ((step > 0 ? current <= last : current >= last))
                {
                    controlFound = false;
                    string controlName = this.var__main_names[(int)((controlIndex == "") ? 0d : double.Parse(controlIndex, cul))] ?? "";
                    controlType = this.Other.ControlType("main", controlName);
                    while (true)
                    {
                        if (controlType == "TextBox")
                        {
                            // Every value, including the last, is followed by a comma. For
                            // example, a text box, a checked box and a combo at index 2 give
                            // "12.5,true,2,".
                            line = line.Insert(line.Length, ((IText)this.htControls["_" + Dbasic.Other.FixRuntimeControlName(controlName, "main").ToLower(cul)]).Text + ",");
                            controlFound = true;
                        }
                        else if (controlType == "CheckBox")
                        {
                            // Check states are stored as lower-case "true"/"false", the same text
                            // the load side parses back with bool.Parse.
                            line = line.Insert(line.Length, ((IChecked)this.htControls["_" + Dbasic.Other.FixRuntimeControlName(controlName, "main").ToLower(cul)]).Checked.ToString(cul).ToLower(cul) + ",");
                            controlFound = true;
                        }
                        else if (controlType == "RadioBtn")
                        {
                            line = line.Insert(line.Length, ((IChecked)this.htControls["_" + Dbasic.Other.FixRuntimeControlName(controlName, "main").ToLower(cul)]).Checked.ToString(cul).ToLower(cul) + ",");
                            controlFound = true;
                        }
                        else if (controlType == "ComboBox")
                        {
                            // The index, not the item text, is saved, so -1 is written when
                            // nothing is selected and restores as no selection.
                            line = line.Insert(line.Length, ((ListControl)((Dbasic.EnhancedControls.CEnhancedCombo)this.htControls["_" + Dbasic.Other.FixRuntimeControlName(controlName, "main").ToLower(cul)])).SelectedIndex.ToString(cul) + ",");
                            controlFound = true;
                        }
                        if (controlFound || !(controlType == ""))
                        {
                            break;
                        }
                        controlType = "0";
                    }
                    current = current + step;
                    controlIndex = current.ToString(cul);
                }
                ((StreamWriter)this.htStreams["_main_c1"]).WriteLine(line);
                return "";
            }
            catch (Exception exception)
            {
                this.ShowError(exception, "_main_savefrompage");
                return "";
            }
        }

        /// <summary>
        /// Swaps every comma for a dot, e.g. "12,5" becomes "12.5", so the text carries no comma
        /// when values are joined or split on commas.
        /// </summary>
        private string __main_textbox1_lostfocus()
        {
            try
            {
                this.__main_textbox1.Text = this.__main_textbox1.Text.Replace(",", ".");
                return "";
            }
            catch (Exception exception)
            {
                this.ShowError(exception, "_main_textbox1_lostfocus");
                return "";
            }
        }

        private string __main_textbox11_lostfocus()
        {
            try
            {
                this.__main_textbox11.Text = this.__main_textbox11.Text.Replace(",", ".");
                return "";
            }
            catch (Exception exception)
            {
                this.ShowError(exception, "_main_textbox11_lostfocus");
                return "";
            }
        }

        private string __main_textbox4_lostfocus()
        {
            try
            {
                this.__main_textbox4.Text = this.__main_textbox4.Text.Replace(",", ".");
                return "";
            }
            catch (Exception exception)
            {
                this.ShowError(exception, "_main_textbox4_lostfocus");
                return "";
            }
        }

        /// <summary>
        /// textbox13 belongs to the checkbox1 gas group, which also empties it when that group is
        /// disabled.
        /// </summary>
        private string __main_textbox13_lostfocus()
        {
            try
            {
                this.__main_textbox13.Text = this.__main_textbox13.Text.Replace(",", ".");
                return "";
            }
            catch (Exception exception)
            {
                this.ShowError(exception, "_main_textbox13_lostfocus");
                return "";
            }
        }

        /// <summary>
        /// textbox7 belongs to the checkbox3 water group.
        /// </summary>
        private string __main_textbox7_lostfocus()
        {
            try
            {
                this.__main_textbox7.Text = this.__main_textbox7.Text.Replace(",", ".");
                return "";
            }
            catch (Exception exception)
            {
                this.ShowError(exception, "_main_textbox7_lostfocus");
                return "";
            }
        }

        /// <summary>
        /// textbox14 belongs to the checkbox4 water group.
        /// </summary>
        private string __main_textbox14_lostfocus()
        {
            try
            {
                this.__main_textbox14.Text = this.__main_textbox14.Text.Replace(",", ".");
                return "";
            }
            catch (Exception exception)
            {
                this.ShowError(exception, "_main_textbox14_lostfocus");
                return "";
            }
        }

        /// <summary>
        /// Normalises the currency code and rewrites the unit captions that show it.
        /// </summary>
        private string __main_textbox17_lostfocus()
        {
            try
            {
                // Keeps only the first three characters and lowercases them, e.g. "EURO" becomes
                // "eur".
                if (this.__main_textbox17.Text.Length > 3)
                {
                    this.__main_textbox17.Text = this.__main_textbox17.Text.Remove(3, this.__main_textbox17.Text.Length - 3);
                }
                this.__main_textbox17.Text = this.__main_textbox17.Text.ToLower(cul);
                this.var__main_currency = this.__main_textbox17.Text;

                // Labels 5 and 39 pair the currency with var__main_kvth, and the other four with
                // var__main_mkub. All six follow the pattern "currency txt_by unit".
                this.__main_label5.Text = string.Concat(new object[] { this.var__main_currency, " ", this.var__main_txt_by, " ", this.var__main_kvth });
                this.__main_label39.Text = string.Concat(new object[] { this.var__main_currency, " ", this.var__main_txt_by, " ", this.var__main_kvth });
                this.__main_label16.Text = string.Concat(new object[] { this.var__main_currency, " ", this.var__main_txt_by, " ", this.var__main_mkub });
                this.__main_label30.Text = string.Concat(new object[] { this.var__main_currency, " ", this.var__main_txt_by, " ", this.var__main_mkub });
                this.__main_label46.Text = string.Concat(new object[] { this.var__main_currency, " ", this.var__main_txt_by, " ", this.var__main_mkub });
                this.__main_label44.Text = string.Concat(new object[] { this.var__main_currency, " ", this.var__main_txt_by, " ", this.var__main_mkub });
                return "";
            }
            catch (Exception exception)
            {
                this.ShowError(exception, "_main_textbox17_lostfocus");
                return "";
            }
        }

        /// <summary>
        /// Lists the .lng files in b4pdir's lang folder and adds their bare names to combobox1.
        /// </summary>
        private string __main_selectlanguage()
        {
            string index = "";
            string path = "";
            int resumePoint = 0;

            try
            {
                double last;
                double current;

                // A positive err_main_selectlanguage means this is a re-entry from the catch
                // below. The saved index and path are restored from localVars.
                if (this.err_main_selectlanguage > 0)
                {
                    path = (string)this.localVars[1];
                    index = (string)this.localVars[0];
                    // Resume point 1 leads straight out: the flag is reset to 0 and the call
                    // returns, leaving the exception only in lastError.
                    if (this.err_main_selectlanguage == 1)
                    {
                        this.err_main_selectlanguage = 0;
                        return "";
                    }
                }
                // From here on, any exception is handled by the resume path below instead of
                // ShowError.
                resumePoint = 1;
                // FileSearch fills __main_lngfile with the matching paths, which the loop below
                // reads by position.
                this.Other.FileSearch("__main_lngfile", this.b4pdir + "\\lang\\", "*.lng");
                index = "0";

                last = this.__main_lngfile.Count - 1d;
                current = (index == "") ? 0d : double.Parse(index, cul);
                while (current <= last)
                {
                    // Strips the folder prefix and every ".lng", e.g. b4pdir "C:\app" turns
                    // "C:\app\lang\en.lng" into "en".
                    path = this.__main_lngfile[(int)((index == "") ? 0d : double.Parse(index, cul))].ToString().Replace(this.b4pdir + "\\lang\\", "");
                    path = path.Replace(".lng", "");
                    // combobox1 is not cleared here, so calling the method again appends the names
                    // a second time.
                    this.__main_combobox1.Items.Add(path);
                    current = current + 1;
                    index = current.ToString(cul);
                }
                // The found paths are only needed to fill the combo, so the list is emptied
                // afterwards.
                this.__main_lngfile.Clear();
                return "";
            }
            catch (Exception exception)
            {
                // After resumePoint is set, the exception is kept in lastError and the index and
                // path are saved in localVars for the re-entry. No error is shown.
                if (resumePoint > 0)
                {
                    this.lastError = exception;
                    this.err_main_selectlanguage = resumePoint;
                    this.localVars = new object[] { index, path };
                    // The recursive call sees the flag set to 1, resets it, and returns an empty
                    // string, so the recursion is one level deep.
                    return this.__main_selectlanguage();
                }
                this.ShowError(exception, "_main_selectlanguage");
                return "";
            }
        }
    }
}
