/*
 * Binds tagged WinForms controls to entries of an NVRAM_Structure's hashNVRAM table, sends those
 * entries to a unit over a leoComms link as "SET <TAG> <value>" commands, shows a wait panel while
 * the window's other controls are disabled, and queries WMI and boot strings to detect the device
 * and its model. Each control's Tag, as a string, is its key into hashNVRAM. loadForm and
 * applyDefaults copy Value or DefaultVal into the controls and mark the entries InUse, and
 * saveValue runs validate before copying control contents back into Value. The save routines then
 * walk the table, pick entries by section (the generic one also by InUse and IsModified), and list
 * the commands the unit does not acknowledge in one message box. A display/store Measurement pair
 * converts minutes to seconds, or between the two millisecond scales, on the way in and out; other
 * pairs leave text unchanged.
 */
#region Imports

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dotnetrix.Controls;
using System.Collections;
using System.Management;
using System.Drawing;

#endregion

namespace Falcon_Profiler
{
    /// <summary>
    /// Static helpers shared by the forms; the only state kept between calls is tempSerialcomm.
    /// </summary>
    class commonFunctions
    {
                
        /// <summary>
        /// Set by every enableWaitPanel call, including to null by the one-argument overload, and
        /// read by linkLab_Click; each call replaces the link that an earlier panel's Cancel would
        /// act on.
        /// </summary>
        private static leoComms tempSerialcomm;

        #region loadForm
        /// <summary>
        /// Loads with no unit conversion: passing general for both display and store makes them
        /// equal, so values are shown as stored.
        /// </summary>
        public static void loadForm(ArrayList coll,NVRAM_Structure potsData)
        {
            loadForm(coll, potsData, Measurement.general, Measurement.general);
        } 
        /// <summary>
        /// This Function automatically loads the controls of a given form
        /// on the basis on their tags. The function uses the data structure 
        /// provided in the argument potsData to find attributes to be loaded 
        /// in the control.
        /// </summary>
        /// <param name="coll"> The Control collection object of the form passed</param>
        /// <param name="potsData"> data object of class NVRAM_Structure</param>
        public static void loadForm(ArrayList coll, NVRAM_Structure potsData,Measurement display,Measurement store)
        {
            // Each control is tested against each type branch below, and its Tag converted to a
            // string is the key into potsData.hashNVRAM.
            foreach (Control c in coll)
            {
                if (c is Label)
                {
                    Label l = (Label)c;
                    try
                    {
                        // Any failure in this block, such as a null Tag, a key not in the table or
                        // a bad value, is swallowed by the empty catch and the label is left as it
                        // was.
                        NVRAM_Structure.NVRAMitemStruct nvram_data = (NVRAM_Structure.NVRAMitemStruct)potsData.hashNVRAM[l.Tag.ToString()];
                        // Labels have two roles: an empty label receives the item's allowed range,
                        // while a label with text names the item and marks it in use.
                        if (l.Text == "")
                        {
                            // Of the mismatched pairs, only milisecond_5th/milisecond_100th scales
                            // the range; every other pair throws into the catch, which writes the
                            // unscaled range. For MinVal 1 and MaxVal 5 the scaled label reads
                            // "100 - 500".
                            if (display != store)
                            {
                                try
                                {
                                    if (display == Measurement.milisecond_5th && store == Measurement.milisecond_100th)
                                        l.Text = (nvram_data.MinVal * 100d).ToString() + " - " + (nvram_data.MaxVal * 100d).ToString();
                                    else throw new Exception();
                                }
                                catch
                                {
                                    l.Text = nvram_data.MinVal.ToString() + " - " + nvram_data.MaxVal.ToString();
                                }
                            }
                            else
                            {
                                l.Text = nvram_data.MinVal.ToString() + " - " + nvram_data.MaxVal.ToString();
                            }
                        }
                        else
                        {
                            // The stored Name is the panel heading plus the label text, e.g.
                            // heading "Alarm" and label "Timeout" give "Alarm : Timeout"; validate
                            // and the save routines show this Name in their error messages.
                            nvram_data.Name = getHeading(l) + l.Text;
                            nvram_data.InUse = true;
                            // Writing the entry back under the same key stores the changed Name
                            // and InUse in hashNVRAM, where the save routines read them; the other
                            // branches end the same way.
                            potsData.hashNVRAM[l.Tag.ToString()]= nvram_data;
                        }
                    }
                    catch
                    {
                    }
                }
                if (c is TextBox)
                {
                    TextBox myTextBox = (TextBox)c;
                    try
                    {
                        NVRAM_Structure.NVRAMitemStruct nvram_data = (NVRAM_Structure.NVRAMitemStruct)potsData.hashNVRAM[myTextBox.Tag.ToString()];
                        // Display conversions: minutes/seconds divides the stored integer by 60
                        // and truncates (stored "90" shows "1"), and
                        // milisecond_5th/milisecond_100th multiplies by 100 (stored "3" shows
                        // "300"). Any other pair, or a stored value that Int64.Parse rejects,
                        // falls into the catch and shows the raw Value.
                        if (display != store)
                        {
                            try
                            {
                                if (display == Measurement.minutes && store == Measurement.seconds)
                                {
                                    myTextBox.Text = (Int64.Parse(nvram_data.Value) / 60).ToString();
                                }
                                else if (display == Measurement.milisecond_5th && store == Measurement.milisecond_100th)
                                    myTextBox.Text = (Int64.Parse(nvram_data.Value) * 100).ToString();
                                else throw new Exception();
                            }
                            catch
                            {
                                myTextBox.Text = nvram_data.Value;
                            }
                        }
                        else
                        {
                            // Without conversion, integer types are parsed with the invariant
                            // culture and reformatted with the current culture, so "012" shows as
                            // "12"; text that does not parse is shown unchanged.
                            if (nvram_data.DataType == NVRAM_DataTypes.Int || nvram_data.DataType == NVRAM_DataTypes.Int16 || nvram_data.DataType == NVRAM_DataTypes.Int8)
                            {
                                double res=0;
                                if (Double.TryParse(nvram_data.Value, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out res))
                                    myTextBox.Text = res.ToString();
                                else
                                    myTextBox.Text = nvram_data.Value;
                            }
                            else if (nvram_data.DataType == NVRAM_DataTypes.HEX32)
                            {
                                // HEX32 values are held as hexadecimal text and shown in decimal,
                                // so "1A" is shown as "26". saveTrackingSettings turns the decimal
                                // text back into hexadecimal before sending it.
                                int res = 0;
                                if (int.TryParse(nvram_data.Value, System.Globalization.NumberStyles.AllowHexSpecifier, System.Globalization.CultureInfo.InvariantCulture, out res))
                                    myTextBox.Text = res.ToString();
                                else
                                    myTextBox.Text = nvram_data.Value;
                            }
                            else
                                myTextBox.Text = nvram_data.Value;
                        }
                        // InUse is set whichever path filled the box, and saveGenericSettings
                        // sends only entries marked this way.
                        nvram_data.InUse = true;
                        potsData.hashNVRAM[myTextBox.Tag.ToString()] = nvram_data;
                    }
                    catch
                    {
                    }
                }
                if (c is ComboBox)
                {
                    ComboBox myComboBox = (ComboBox)c;
                    try
                    {
                        NVRAM_Structure.NVRAMitemStruct nvram_data = (NVRAM_Structure.NVRAMitemStruct)potsData.hashNVRAM[myComboBox.Tag.ToString()];
                        // A non-numeric Value leaves tmp at 0, so the search is for "0".
                        // FindString returns the first item whose text begins with the number.
                        // When none does, the first item is selected, and in an empty list that
                        // assignment throws into the catch.
                        int tmp = 0;
                        int.TryParse(nvram_data.Value,out tmp);
                        int selindex = myComboBox.FindString(tmp.ToString());
                        if (selindex != -1) myComboBox.SelectedIndex = selindex;
                        else myComboBox.SelectedIndex = 0;
                        nvram_data.InUse = true;
                        potsData.hashNVRAM[myComboBox.Tag.ToString()] = nvram_data;
                    }
                    catch
                    {
                    }
                }
                if (c is CheckBox)
                {
                    CheckBox myCheckBox = (CheckBox)c;
                    try
                    {
                        NVRAM_Structure.NVRAMitemStruct nvram_data = (NVRAM_Structure.NVRAMitemStruct)potsData.hashNVRAM[myCheckBox.Tag.ToString()];
                        // Only a value that parses to exactly 1, such as "1" or "01", checks the
                        // box; empty or non-numeric text and any other number clear it.
                        int tmp = 0;
                        int.TryParse(nvram_data.Value,out tmp);
                        if (tmp == 1)
                            myCheckBox.Checked = true;
                        else
                            myCheckBox.Checked = false;
                        nvram_data.InUse = true;
                        potsData.hashNVRAM[myCheckBox.Tag.ToString()] = nvram_data;
                    }
                    catch
                    {
                    }
                }
                if (c is Dotnetrix.Controls.TrackBar)
                {
                    Dotnetrix.Controls.TrackBar mytrackBar = (Dotnetrix.Controls.TrackBar)c;
                    try
                    {
                        NVRAM_Structure.NVRAMitemStruct nvram_data = (NVRAM_Structure.NVRAMitemStruct)potsData.hashNVRAM[mytrackBar.Tag.ToString()];
                        // The raw value goes into Text and its integer parse into Value;
                        // non-numeric text gives 0.
                        mytrackBar.Text = nvram_data.Value;
                        int tmp = 0;
                        int.TryParse(nvram_data.Value,out tmp);
                        mytrackBar.Value = tmp;
                        nvram_data.InUse = true;
                        potsData.hashNVRAM[mytrackBar.Tag.ToString()] = nvram_data;
                    }
                    catch
                    {
                    }
                }
                if (c is ListBox)
                {
                    ListBox mylistbox = (ListBox)c;
                    try
                    {
                        NVRAM_Structure.NVRAMitemStruct nvram_data = (NVRAM_Structure.NVRAMitemStruct)potsData.hashNVRAM[mylistbox.Tag.ToString()];
                        // The stored value is an index, not item text, and saveValue writes
                        // SelectedIndex back the same way. An index outside the list raises an
                        // exception that the catch swallows, leaving the selection as it was.
                        int tmp=0;
                        int.TryParse(nvram_data.Value,out tmp);
                        mylistbox.SelectedIndex = tmp ;
                        nvram_data.InUse = true;
                        potsData.hashNVRAM[mylistbox.Tag.ToString()] = nvram_data;
                    }
                    catch
                    {
                    }
                }
            }



        }
        #endregion

        #region Save Values
        /// <summary>
        /// Saves with display and store both general, so text is stored as typed.
        /// </summary>
        public static bool saveValue(ArrayList coll, NVRAM_Structure potsData)
        {
            return saveValue(coll, potsData, Measurement.general, Measurement.general);
        } 
        /// <summary>
        /// Returns false without touching any entry when validate rejects a text box. Otherwise it
        /// copies each recognised control into hashNVRAM and returns true, even if some controls
        /// failed inside their empty catches. Labels are not read back.
        /// </summary>
        public static bool saveValue(ArrayList coll, NVRAM_Structure potsData, Measurement display, Measurement store)
        {
            if (!validate(coll, potsData, display, store)) return false;
            foreach (Control c in coll)
            {
                if (c is TextBox)
                {
                    TextBox myTextBox = (TextBox)c;
                    try
                    {
                        NVRAM_Structure.NVRAMitemStruct nvram_data = (NVRAM_Structure.NVRAMitemStruct)potsData.hashNVRAM[myTextBox.Tag.ToString()];
                        // Inverse of loadForm's conversion: minutes are multiplied by 60 (shown
                        // "5" stores "300"), and milisecond_5th is divided by 100 with truncation
                        // (shown "350" stores "3"). Other pairs, or text that Int32.Parse rejects,
                        // are stored as typed.
                        if (display != store)
                        {
                            try
                            {
                                if (display == Measurement.minutes && store == Measurement.seconds)
                                    nvram_data.Value = (Int32.Parse(myTextBox.Text) * 60).ToString();
                                else if (display == Measurement.milisecond_5th && store == Measurement.milisecond_100th)
                                    nvram_data.Value = ((Int32.Parse(myTextBox.Text) )/ 100).ToString();
                                else throw new Exception();
                            }
                            catch
                            {
                                nvram_data.Value = myTextBox.Text;
                            }
                        }
                        else nvram_data.Value = myTextBox.Text;
                        potsData.hashNVRAM[myTextBox.Tag.ToString()] = nvram_data;
                    }
                    catch
                    {
                    }
                }

                if (c is ComboBox)
                {
                    ComboBox myComboBox = (ComboBox)c;
                    try
                    {
                        NVRAM_Structure.NVRAMitemStruct nvram_data = (NVRAM_Structure.NVRAMitemStruct)potsData.hashNVRAM[myComboBox.Tag.ToString()];
                        // With nothing selected, SelectedItem is null, the ToString call throws,
                        // and the entry keeps its old value.
                        nvram_data.Value = myComboBox.SelectedItem.ToString();
                        potsData.hashNVRAM[myComboBox.Tag.ToString()] = nvram_data;
                    }
                    catch
                    {
                    }
                }
                if (c is CheckBox)
                {
                    CheckBox myCheckBox = (CheckBox)c;
                    try
                    {
                        NVRAM_Structure.NVRAMitemStruct nvram_data = (NVRAM_Structure.NVRAMitemStruct)potsData.hashNVRAM[myCheckBox.Tag.ToString()];
                        // Mirrors loadForm: checked stores "1" and unchecked stores "0".
                        if (myCheckBox.Checked)
                            nvram_data.Value = "1";
                        else
                            nvram_data.Value = "0";
                        potsData.hashNVRAM[myCheckBox.Tag.ToString()] = nvram_data;
                    }
                    catch
                    {
                    }
                }
                if (c is Dotnetrix.Controls.TrackBar)
                {
                    Dotnetrix.Controls.TrackBar mytrackBar = (Dotnetrix.Controls.TrackBar)c;
                    try
                    {
                        NVRAM_Structure.NVRAMitemStruct nvram_data = (NVRAM_Structure.NVRAMitemStruct)potsData.hashNVRAM[mytrackBar.Tag.ToString()];
                        nvram_data.Value = mytrackBar.Value.ToString();
                        potsData.hashNVRAM[mytrackBar.Tag.ToString()] = nvram_data;
                    }
                    catch
                    {
                    }
                }
                if (c is ListBox)
                {
                    ListBox mylistbox = (ListBox)c;
                    try
                    {
                        NVRAM_Structure.NVRAMitemStruct nvram_data = (NVRAM_Structure.NVRAMitemStruct)potsData.hashNVRAM[mylistbox.Tag.ToString()];
                        nvram_data.Value = mylistbox.SelectedIndex.ToString();
                        potsData.hashNVRAM[mylistbox.Tag.ToString()] = nvram_data;
                    }
                    catch
                    {
                    }
                }
            }
            return true;
        }
        #endregion

        #region private functions
        /// <summary>
        /// Looks two levels up from the label, expecting a Panel, and returns the text of the first
        /// child whose Name contains "Heading_" with " : " appended. If the grandparent is missing
        /// or not a Panel, or no child matches, it returns an empty string and the Name is just the
        /// label text.
        /// </summary>
        private static string getHeading(Label l)
        {
            try
            {
                Panel frame = (Panel)l.Parent.Parent;
                foreach (Control c in frame.Controls)
                {
                    if (c.Name.Contains("Heading_")) return c.Text + " : ";
                }

            }
            catch { }
            return "";
        }
        /// <summary>
        /// Runs saveValue's display-to-store conversion on each text box, then range-checks the
        /// converted text. The first failing box shows an error naming its item and ends the check
        /// with false. Boxes whose lookup or check throws are skipped and count as valid.
        /// </summary>
        private static bool validate(ArrayList coll, NVRAM_Structure potsData, Measurement display, Measurement store)
        {
            foreach (Control c in coll)
            {
                if (c is TextBox)
                {
                    TextBox myTextBox = (TextBox)c;
                    try
                    {
                        NVRAM_Structure.NVRAMitemStruct nvram_data = (NVRAM_Structure.NVRAMitemStruct)potsData.hashNVRAM[myTextBox.Tag.ToString()];
                        if (display != store)
                        {
                            try
                            {
                                if (display == Measurement.minutes && store == Measurement.seconds)
                                    nvram_data.Value = (Int32.Parse(myTextBox.Text) * 60).ToString();
                                else if (display == Measurement.milisecond_5th && store == Measurement.milisecond_100th)
                                    nvram_data.Value = ((Int32.Parse(myTextBox.Text))/100).ToString();
                                else throw new Exception();
                            }
                            catch
                            {
                                nvram_data.Value = myTextBox.Text;
                            }
                        }
                        else nvram_data.Value = myTextBox.Text;
                        // Types other than the integer types and String are not checked and always
                        // pass.
                        bool Valid = true;
                        if (nvram_data.DataType == NVRAM_DataTypes.Int || nvram_data.DataType == NVRAM_DataTypes.Int8 || nvram_data.DataType == NVRAM_DataTypes.Int16)
                        {
                            Int64 val;
                            // Integer types must parse as a whole Int64 within MinVal..MaxVal
                            // inclusive, so "12.5" or an empty box fails, as does "256" against
                            // 0..255. The check uses the converted, stored-unit value: with
                            // minutes/seconds a box showing "5" is checked as 300.
                            if (Int64.TryParse(nvram_data.Value, out val))
                            {
                                if (val >= nvram_data.MinVal && val <= nvram_data.MaxVal) Valid = true;
                                else Valid = false;
                            }
                            else Valid = false;
                        }
                        else if(nvram_data.DataType == NVRAM_DataTypes.String)
                        {
                            // For String items, MinVal and MaxVal bound the text length,
                            // inclusive.
                            if (nvram_data.Value.Length < nvram_data.MinVal || nvram_data.Value.Length > nvram_data.MaxVal) Valid = false;
                            else Valid = true;
                        }
                        if (!Valid)
                        {
                            MessageBox.Show("Invalid value for " + nvram_data.Name, " CAUTION ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }
                    catch
                    {
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Applies defaults with no unit conversion.
        /// </summary>
        public static void applyDefaults(ArrayList coll, NVRAM_Structure potsData)
        {
            applyDefaults(coll, potsData, Measurement.general, Measurement.general);
        } 
        /// <summary>
        /// This Function automatically Loads the deafult values in controls of a given form
        /// on the basis on their tags. The function uses the data structure 
        /// provided in the argument potsData to find attributes to be loaded 
        /// in the control.
        /// </summary>
        /// <param name="coll"> The Control collection object of the form passed</param>
        /// <param name="potsData"> data object of class NVRAM_Structure</param>
        public static void applyDefaults(ArrayList coll, NVRAM_Structure potsData,Measurement display, Measurement store)
        {
            // Uses loadForm's scheme but reads DefaultVal and handles only text boxes, combo boxes
            // and check boxes. HEX32 defaults are shown as stored, without loadForm's
            // hexadecimal-to-decimal step.
            foreach (Control c in coll)
            {
                if (c is TextBox)
                {
                    TextBox myTextBox = (TextBox)c;
                    try
                    {
                        NVRAM_Structure.NVRAMitemStruct nvram_data = (NVRAM_Structure.NVRAMitemStruct)potsData.hashNVRAM[myTextBox.Tag.ToString()];
                        if (display != store)
                        {
                            try
                            {
                                // Uses loadForm's conversions: a default of "120" shows "2" for
                                // minutes, and a default of "3" shows "300" for milisecond_5th.
                                if (display == Measurement.minutes && store == Measurement.seconds)
                                {
                                    myTextBox.Text = (Int64.Parse(nvram_data.DefaultVal) / 60).ToString();
                                }
                                else if (display == Measurement.milisecond_5th && store == Measurement.milisecond_100th)
                                    myTextBox.Text = (Int64.Parse(nvram_data.DefaultVal) *100).ToString();
                                else throw new Exception();
                            }
                            catch
                            {
                                myTextBox.Text = nvram_data.DefaultVal;
                            }
                        }
                        else
                        {
                            // Integer defaults are reparsed with the invariant culture and shown
                            // in current-culture form, so "5.0" shows "5".
                            if (nvram_data.DataType == NVRAM_DataTypes.Int16 || nvram_data.DataType == NVRAM_DataTypes.Int16 || nvram_data.DataType == NVRAM_DataTypes.Int8 || nvram_data.DataType == NVRAM_DataTypes.Int)
                            {
                                double res = 0;
                                if (Double.TryParse(nvram_data.DefaultVal, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out res))
                                    myTextBox.Text = res.ToString();
                                else
                                    myTextBox.Text = nvram_data.DefaultVal;
                            }
                            else myTextBox.Text = nvram_data.DefaultVal;
                        }
                        nvram_data.InUse = true;
                        potsData.hashNVRAM[myTextBox.Tag.ToString()] = nvram_data;
                    }
                    catch
                    {
                    }
                }
                if (c is ComboBox)
                {
                    ComboBox myComboBox = (ComboBox)c;
                    try
                    {
                        NVRAM_Structure.NVRAMitemStruct nvram_data = (NVRAM_Structure.NVRAMitemStruct)potsData.hashNVRAM[myComboBox.Tag.ToString()];
                        int tmp = 0;
                        // As in loadForm, the default is matched against the start of an item's
                        // text, and the first item is the fallback.
                        int.TryParse(nvram_data.DefaultVal,out tmp);
                        int selindex = myComboBox.FindString(tmp.ToString());
                        if (selindex != -1) myComboBox.SelectedIndex = selindex;
                        else myComboBox.SelectedIndex = 0;
                        nvram_data.InUse = true;
                        potsData.hashNVRAM[myComboBox.Tag.ToString()] = nvram_data;
                    }
                    catch
                    {
                    }
                }
                if (c is CheckBox)
                {
                    CheckBox myCheckBox = (CheckBox)c;
                    try
                    {
                        NVRAM_Structure.NVRAMitemStruct nvram_data = (NVRAM_Structure.NVRAMitemStruct)potsData.hashNVRAM[myCheckBox.Tag.ToString()];
                        int tmp = 0;
                        int.TryParse(nvram_data.DefaultVal,out tmp);
                        if (tmp == 1)
                            myCheckBox.Checked = true;
                        else
                            myCheckBox.Checked = false;
                        nvram_data.InUse = true;
                        potsData.hashNVRAM[myCheckBox.Tag.ToString()] = nvram_data;
                    }
                    catch
                    {
                    }
                }
            }



        }
        #endregion

        #region POTS
        /// <summary>
        /// Sends in-use Pots entries, or only the modified ones when saveOnlyModified is set.
        /// </summary>
        public static void savePotsSettings(NVRAM_Structure nvram_data, leoComms serialcomm,Boolean saveOnlyModified)
        {
            saveGenericSettings(nvram_data, serialcomm, saveOnlyModified, NVRAM_Section.Pots);
        }
        #endregion

        #region Power
        /// <summary>
        /// Sends in-use Power entries through the same generic routine.
        /// </summary>
        public static void savePowerSettings(NVRAM_Structure nvram_data, leoComms serialcomm, Boolean saveOnlyModified)
        {
            saveGenericSettings(nvram_data, serialcomm, saveOnlyModified, NVRAM_Section.Power);
        }
        #endregion

        #region Sms
        /// <summary>
        /// Sends in-use SMS entries through the same generic routine.
        /// </summary>
        public static void saveSmsSettings(NVRAM_Structure nvram_data, leoComms serialcomm, Boolean saveOnlyModified)
        {
            saveGenericSettings(nvram_data, serialcomm, saveOnlyModified, NVRAM_Section.SMS);
        }
        #endregion

        #region Generic settings
        /// <summary>
        /// Opens the link, sends one "SET &lt;TAG&gt; &lt;Value&gt;" command per selected entry,
        /// then closes the link. If connect returns false, nothing is sent and no message appears.
        /// An exception anywhere ends the loop and disconnects without a message, and commands
        /// already sent are not undone.
        /// </summary>
        public static void saveGenericSettings(NVRAM_Structure nvram_data,leoComms serialcomm,Boolean saveOnlyModified,NVRAM_Section section)
        {
            try
            {
                string response = "";
                if (serialcomm.connect())
                {
                    bool hasFailures = false;
                    string failures = "";
                    string cmdString = "SET ";
                    // Hashtable enumeration order is not defined, so commands are not sent in any
                    // fixed order.
                    foreach (System.Collections.DictionaryEntry d in nvram_data.hashNVRAM)
                    {
                        NVRAM_Structure.NVRAMitemStruct tmpStruct = (NVRAM_Structure.NVRAMitemStruct)d.Value;
                        if (tmpStruct.InUse == false)
                        { }
                        else
                        {
                            // NVRAM_Section.All selects every section; otherwise only entries of
                            // the requested section are sent.
                            if(tmpStruct.Section !=section && section != NVRAM_Section.All)
                                continue;
                            if (saveOnlyModified && !tmpStruct.IsModified)
                                continue;
                            string tmp = cmdString + tmpStruct.TAG + " " + tmpStruct.Value;
                            // Each command waits for global.Result_OK with a timeout argument of
                            // 1000. A refused command does not stop the loop, and response holds
                            // the reply quoted in the failure line.
                            if(!serialcomm.sendCommand(tmp, global.Result_OK, 1000,ref response))
                            {
                                // A failed entry with an empty Value is not reported, though its
                                // command was still sent as "SET <TAG> " with nothing after the
                                // space.
                                if(tmpStruct.Value!="")
                                {
                                    hasFailures = true;
                                    failures += " * " + tmpStruct.Name + " value:" + tmpStruct.Value + " TAG:" + tmpStruct.TAG + " Error:" + response + " MIN:" + tmpStruct.MinVal+" MAX:"+tmpStruct.MaxVal + Environment.NewLine;
                                }
                            }
                        }
                    }
                    // All failures are shown together in one message after the loop, before the
                    // link is closed.
                    if (hasFailures)MessageBox.Show("The following settings could not be saved" + Environment.NewLine + Environment.NewLine + failures + Environment.NewLine + Environment.NewLine + "While there was a problem in saving the above setting(s), all other values have been saved.", "Errors", MessageBoxButtons.OK, MessageBoxIcon.Information);                    
                    serialcomm.disconnect();
                }
            }
            catch
            {
                serialcomm.disconnect();
            }
        }
        #endregion

        #region Tracking
        /// <summary>
        /// Overload for callers that do not need the list of commands sent.
        /// </summary>
        public static void saveTrackingSettings(NVRAM_Structure nvram_data, leoComms serialcomm, bool facDefault)
        {
            string response = "";
            saveTrackingSettings(nvram_data, serialcomm, facDefault, ref response);
        }
        /// <summary>
        /// Sends every Tracking-section entry between two E2 commands: first E2 0, then the items,
        /// then E2 set from the user's choice, or to 0 for factory defaults. summary gains one line
        /// per command sent after the first E2 0, including commands the unit refused.
        /// </summary>
        public static void saveTrackingSettings(NVRAM_Structure nvram_data, leoComms serialcomm,Boolean facDefault,ref string summary)
        {
            try
            {
                string response = "";
                if (serialcomm.connect())
                {
                    bool hasFailures = false;
                    string failures = "";
                    string cmdString = "SET ";
                    string tmpSet = "";
                    tmpSet = cmdString + "E2 0";
                    // The reply to this first E2 0 is not checked, and the command is not added to
                    // summary.
                    serialcomm.sendCommand(tmpSet, global.Result_OK, 1000, ref response);
                    foreach (System.Collections.DictionaryEntry d in nvram_data.hashNVRAM)
                    {
                        NVRAM_Structure.NVRAMitemStruct tmpStruct = (NVRAM_Structure.NVRAMitemStruct)d.Value;
                        // Only the section filters entries here; InUse and IsModified are ignored.
                        if (tmpStruct.Section != NVRAM_Section.Tracking)
                        { }
                        else
                        {
                            if (tmpStruct.DataType == NVRAM_DataTypes.HEX32)
                            {
                                int res = 0;
                                // HEX32 values held in decimal, as loadForm shows them, are sent
                                // in upper-case hexadecimal, so "26" goes out as "1A". Text that
                                // is not a decimal int, such as "1A", is sent unchanged.
                                if (int.TryParse(tmpStruct.Value, out res))
                                {
                                    tmpStruct.Value = res.ToString("X");
                                }
                            }
                            string tmp = cmdString + tmpStruct.TAG + " " + tmpStruct.Value;

                            // Items get a timeout argument of 2000, twice that of the E2 commands.
                            if (!serialcomm.sendCommand(tmp, global.Result_OK, 2000, ref response))
                            {
                                if (tmpStruct.Value != "")
                                {
                                    hasFailures = true;
                                    failures += " * " + tmpStruct.Name + " value:" + tmpStruct.Value + " TAG:" + tmpStruct.TAG + " Error:" + response + " MIN:" + tmpStruct.MinVal + " MAX:" + tmpStruct.MaxVal + Environment.NewLine;
                                }
                            }
                            // The command is added to summary whether or not the unit accepted it.
                            summary += tmp + Environment.NewLine;
                        }
                    }
                    // The user is asked only when not restoring factory defaults: Yes sends E2 1
                    // and No sends E2 0, and a refusal of either is reported as an error turning
                    // tracking on.
                    if(!facDefault)
                    {
                        DialogResult dr = MessageBox.Show("Would you like to turn ON Tracking?", "Tracking", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (dr == DialogResult.Yes)
                            tmpSet = cmdString + "E2 1";
                        else
                            tmpSet = cmdString + "E2 0";
 
                        if (!serialcomm.sendCommand(tmpSet, global.Result_OK, 1000, ref response))
                        {
                            hasFailures = true;
                            failures += "Error While turning tracking ON" + Environment.NewLine;
                        }
                    }
                    else
                    {
                        // For factory defaults, E2 is always sent as 0 and its reply is ignored.
                        tmpSet = cmdString + "E2 0";
                        serialcomm.sendCommand(tmpSet, global.Result_OK, 1000, ref response);
                    }
                    // summary ends with the final E2 command, after all item lines.
                    summary += tmpSet + Environment.NewLine;
                    // Items the unit refused are listed as saveGenericSettings lists them.
                    if (hasFailures) MessageBox.Show("The following settings could not be saved" + Environment.NewLine + Environment.NewLine + failures + Environment.NewLine + Environment.NewLine + "While there was a problem in saving the above setting(s), all other values have been saved.", "Errors", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    serialcomm.disconnect();
                }
            }
            catch
            {
                serialcomm.disconnect();
            }
        }
        #endregion
        #region Wait panel
        /// <summary>
        /// Shows the wait panel without a Cancel link, because no leoComms is given.
        /// </summary>
        public static Panel enableWaitPanel(Form window)
        {
            return enableWaitPanel(window, null);
        }
        /// <summary>
        /// Disables every existing child of the window, then adds a new panel at index 0 of
        /// window.Controls, the top of the z-order; the panel is added after the disabling, so it
        /// stays enabled. Callers keep the returned panel and pass it to addStatus, removeStatus
        /// and disableWaitPanel.
        /// </summary>
        public static Panel enableWaitPanel(Form window,leoComms serialcomm)
        {
            tempSerialcomm = serialcomm;
            foreach (Control c in window.Controls)
                c.Enabled = false;
            Panel pan = new Panel();
            pan.Name = "waitPan";
            pan.Size = new System.Drawing.Size(280, 100);
            pan.BackColor = System.Drawing.Color.White;
            pan.BringToFront();
            PictureBox pb = new PictureBox();
            Label l = new Label();
            pan.Controls.Add(pb);
            pan.Controls.Add(l);
            // Centres the 280x100 panel: in an 800x600 client area it sits at left 260, top 250.
            pan.Left = (window.ClientSize.Width - pan.Width) / 2;
            pan.Top = (window.ClientSize.Height - pan.Height)/2;
            pan.BorderStyle = BorderStyle.FixedSingle;
            pb.BackColor = System.Drawing.Color.Transparent;
            pb.SizeMode = PictureBoxSizeMode.StretchImage;
            window.Controls.Add(pan);
            window.Controls.SetChildIndex(pan, 0);
            // Any exception in this image and caption layout is swallowed, so the panel is still
            // returned.
            try
            {
                pb.Size = new Size(50, 50);
                pb.Image = Falcon_Profiler.Properties.Resources.ajax_loader;
                // With the 280x100 panel and a 50x50 image, the image sits at left 45, top 25, and
                // the caption starts 20 pixels to its right, at 115.
                pb.Left = (pan.Width - pb.Width) / 2 - 70;
                pb.Top = (pan.Height - pb.Height) / 2;
                l.Text = "Processing . . . ";
                l.Font = new System.Drawing.Font("Arial",15,FontStyle.Bold);
                l.AutoSize = true;
                l.Left = pb.Left + pb.Width + 20;
                l.Top = (pan.Height - l.Height) / 2;
            }
            catch { }
            LinkLabel linkLab = new LinkLabel();
            linkLab.AutoSize = true;
            linkLab.Text = "Cancel";
            linkLab.Font = new Font(linkLab.Font, FontStyle.Underline);
            linkLab.Click += new EventHandler(linkLab_Click);
            // Places the link at the panel's bottom-right, 40 pixels in from its right edge.
            linkLab.Top = pan.Height - linkLab.Height + 5;
            linkLab.Left = pan.Width-40;
            // The Cancel link is added only when a leoComms was given, so a panel shown without
            // one has no Cancel.
            if(serialcomm!=null)            pan.Controls.Add(linkLab);
            linkLab.Enabled = true;
            return pan;
        }

        /// <summary>
        /// Cancelling only sets the CancelRequest flag on the link stored by the most recent
        /// enableWaitPanel call; acting on the flag is left to leoComms.
        /// </summary>
        static void linkLab_Click(object sender, EventArgs e)
        {
            tempSerialcomm.CancelRequest= true;
        }

        /// <summary>
        /// Replaces any earlier status line with one centred near the panel's bottom edge: with a
        /// 280-wide panel and text measuring 100 pixels, it starts at 90. Errors are swallowed, so
        /// a status update never throws to the caller.
        /// </summary>
        public static void addStatus(Panel waitPan,string status)
        {
            try
            {
                Label l = new Label();
                l.Name = "statusLable";
                l.Text = status;
                l.AutoSize = true;
                
                SizeF sz = new SizeF();
                // The width is measured with the label's own font, so the centring matches the
                // text as drawn.
                using (Graphics g = l.CreateGraphics()) sz = g.MeasureString(status, l.Font);
                l.Left = waitPan.Width / 2 - (int)sz.Width / 2;
                l.Top = waitPan.Height - l.Height - 2;
                foreach (Control c in waitPan.Controls)
                {
                    // Status lines are found by the fixed name "statusLable", the same name
                    // removeStatus looks for.
                    if (c.Name.Equals("statusLable")) waitPan.Controls.Remove(c);
                }
                waitPan.Controls.Add(l);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Removes the status line added by addStatus and leaves the image and caption.
        /// </summary>
        public static void removeStatus(Panel waitPan)
        {
            foreach (Control c in waitPan.Controls)
            {
                if (c.Name.Equals("statusLable")) waitPan.Controls.Remove(c);
            }
        }
        void MeasureStringMin(PaintEventArgs e)
        {

        }

        /// <summary>
        /// Removes the panel only if a child of the window has the same Name. It then enables every
        /// child of the window, including any that were disabled before enableWaitPanel ran.
        /// </summary>
        public static void disableWaitPanel(Panel waitPan,Form window)
        {
            bool isPresent = false;
            foreach (Control c in window.Controls)
            {
                if (c.Name == waitPan.Name)
                {
                    isPresent = true;
                }
            }
            if(isPresent)window.Controls.Remove(waitPan); 
            foreach (Control c in window.Controls)
                c.Enabled = true;
        }
        #endregion

        #region Util functions

        /// <summary>
        /// Asks WMI for all Win32_PnPEntity instances on the local machine, with a 2-second timeout
        /// in the get options. Returns true only when an entity whose DeviceID contains the fixed
        /// USB identifier also reports the fixed ClassGuid. Entities without either property throw
        /// inside the inner catch and are skipped, and any other failure returns false.
        /// </summary>
        public static bool isDriversInstalled()
        {
            try
            {
                string device = @"USB\VID_2461&PID_0100&MI_02";
                ManagementPath path = new ManagementPath();
                path.Server = ".";
                path.NamespacePath = "root\\CIMV2";
                path.RelativePath = "Win32_PnPentity";
                using(ManagementClass procPoll = new ManagementClass(new ManagementScope(path),path, new ObjectGetOptions(null,new TimeSpan(0, 0, 0, 2), true)))
                {
                    ManagementObjectCollection moc = procPoll.GetInstances();
                    foreach (ManagementObject m in moc)
                    {
                        try
                        {
                            PropertyDataCollection pdc = m.Properties;
                            if (!pdc["DeviceID"].Value.ToString().Contains(device)) continue;
                            // The device must be present and registered under this class for a
                            // true result; the same device under another class returns false.
                            if (pdc["ClassGuid"].Value.ToString().Equals(@"{4d36e978-e325-11ce-bfc1-08002be10318}")) return true;
                        }
                        catch { }
                    }
                }
            }
            catch { }
            return false;
        }
        /// <summary>
        /// Uses the same query as isDriversInstalled but needs only the DeviceID match, so it
        /// returns true for the device whatever class it is registered under.
        /// </summary>
        public static bool isDeviceConnected()
        {
            try
            {
                string device = @"USB\VID_2461&PID_0100&MI_02";
                ManagementPath path = new ManagementPath();
                path.Server = ".";
                path.NamespacePath = "root\\CIMV2";
                path.RelativePath = "Win32_PnPentity";
                using (ManagementClass procPoll = new ManagementClass(new ManagementScope(path), path, new ObjectGetOptions(null, new TimeSpan(0, 0, 0, 2), true)))
                {
                    ManagementObjectCollection moc = procPoll.GetInstances();
                    foreach (ManagementObject m in moc)
                    {
                        try
                        {
                            PropertyDataCollection pdc = m.Properties;
                            if (pdc["DeviceID"].Value.ToString().Contains(device)) return true;
                        }
                        catch { }
                    }
                }
            }
            catch { }
            return false;
        }
        
        /// <summary>
        /// Reads a model code from a comma-separated boot string and maps it to a model through
        /// global.UnitDetails. Returns None for a null or short string, a missing or unparsable
        /// code, or a code with no matching entry.
        /// </summary>
        public static IsatDock_Model_Types getModelFromBootString(string bootString)
        {
            IsatDock_Model_Types retModel = IsatDock_Model_Types.None;
            try
            {
                string[] sections = bootString.Split(new char[]{','},StringSplitOptions.RemoveEmptyEntries);
                // Both formats need more than two non-empty fields, so "1,1A" alone returns None.
                if (sections.Length > 2)
                {
                    short hexModel = -1;
                    // When the first field is "1", the second field is the model in hexadecimal,
                    // so "1,1A,x" yields 26.
                    if(sections[0].Equals("1"))
                    {
                        if (!short.TryParse(sections[1], System.Globalization.NumberStyles.AllowHexSpecifier, System.Globalization.CultureInfo.InvariantCulture, out hexModel))
                            hexModel = -1;
                    }
                    else
                    {
                        // Otherwise the fields after the first are lower-cased and trimmed, and
                        // the first one starting with "mdl=" supplies the hex code, so "2,abc,
                        // MDL=1A" yields 26. Fields after that one are not examined.
                        for (int i = 1; i < sections.Length; i++)
                        {
                            sections[i] = sections[i].ToLower().Trim();
                            if (sections[i].StartsWith("mdl="))
                            {
                                if (!short.TryParse(sections[i].Replace("mdl=",""), System.Globalization.NumberStyles.AllowHexSpecifier, System.Globalization.CultureInfo.InvariantCulture, out hexModel))
                                    hexModel = -1;
                                break;
                            }
                        }
                    }
                    // -1 marks that no code was found, and a parse failure also sets it.
                    if (hexModel > -1)
                    {
                        // Every entry is checked without stopping, so if several entries share the
                        // code, the last one wins.
                        foreach (unitDetailsDataBase res1 in global.UnitDetails)
                        {
                            if (hexModel == res1.ModelHexNum)
                                retModel = res1.Model;
                        }
                    }
                }
            }
            catch { }
            return retModel;
        }
        #endregion
    }
}
