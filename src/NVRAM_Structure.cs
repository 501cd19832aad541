/*
 * Loads the terminal's parameter list over the serial link into an ordered list and a lookup table
 * keyed by variable name. getNewNVRAM sends the list command and strips leading "OK" echoes. It
 * then splits the reply into one record per carriage return and parses each record's
 * "::"-separated fields into an NVRAMitemStruct. Afterwards setInUse builds each setup form in
 * memory and walks its controls. Every control whose Tag names a loaded variable marks that item
 * as in use and records the form's section.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Globalization;



namespace Falcon_Profiler
{
    public enum NVRAM_DataTypes
    {
        String, Int, Int8, Int16, HEX32, Logical, Event, Phone, Other
    }

    public enum NVRAM_Section
    {
        Unknown, Power, Pots, Tracking, SMS, All
    }

    public enum NVRAMxmlStatus
    {
        Acquired, Failed
    }

    public class NVRAM_Structure
    {
        /// <summary>
        /// NVRAM keeps the items in arrival order, and hashNVRAM maps each variable name to its
        /// item. Both are cleared at the start of every getNewNVRAM call.
        /// </summary>
        public ArrayList NVRAM = new ArrayList();
        public Hashtable hashNVRAM = new Hashtable();

        /// <summary>
        /// These arrays have fixed sizes of 8, 16 and 32 entries. The constructor fills them with
        /// empty strings and false, so they never start out holding null.
        /// </summary>
        public string[] userStrings = new string[8];
        public string[] userVariables = new string[16];
        public bool[] userTriggers = new bool[32];

        public NVRAM_Structure()
        {
            for (int i = 0; i < userStrings.Length; i++) userStrings[i] = "";
            for (int i = 0; i < userVariables.Length; i++) userVariables[i] = "";
            for (int i = 0; i < userTriggers.Length; i++) userTriggers[i] = false;
        }

        public NVRAMxmlStatus getNewNVRAM(leoComms serialcomm)
        {
            NVRAM.Clear();
            hashNVRAM.Clear();

            string list = getList(serialcomm);

            // An empty reply covers both a failed send and an exception inside getList.
            if (list == "") return NVRAMxmlStatus.Failed;
            else
            {
                try
                {
                    // A reply may start with one or more "OK" echoes. Each one is removed so that
                    // the first record starts cleanly.
                    while (list.StartsWith("OK")) list = list.Remove(0, 2);

                    string[] items = list.Split('\r');

                    foreach (string singleItem in items)
                    {
                        // Fragments shorter than 10 characters are skipped, such as the empty
                        // piece left after a trailing carriage return.
                        if (singleItem.Length < 10) continue;
                        string secname = "";
                        NVRAM_DataTypes datatype = NVRAM_DataTypes.Other;
                        string defaultVal = "";
                        string currVal = "";
                        string varname = "";
                        double minval = 0;
                        double maxval = 0;
                        bool validate = false;

                        // Each record needs at least seven "::" fields. A shorter one throws, and
                        // the catch then abandons the whole list with Failed.
                        string[] attributes = singleItem.Split(new string[] { "::" }, StringSplitOptions.None);
                        secname = attributes[(int)itemStruct.Symbol];
                        currVal = attributes[(int)itemStruct.currVal];
                        varname = attributes[(int)itemStruct.TAG];
                        defaultVal = attributes[(int)itemStruct.Default];
                        // If a bound does not parse, it stays 0.
                        double.TryParse(attributes[(int)itemStruct.MinVal], NumberStyles.Number, CultureInfo.InvariantCulture, out minval);
                        double.TryParse(attributes[(int)itemStruct.MaxVal], NumberStyles.Number, CultureInfo.InvariantCulture, out maxval);

                        switch(attributes[(int)itemStruct.DataType])
                        {
                            case "STRING"  : datatype = NVRAM_DataTypes.String;  break;
                            case "INT8"    : datatype = NVRAM_DataTypes.Int;     break;
                            case "INT16"   : datatype = NVRAM_DataTypes.Int;     break;
                            case "HEX32"   : datatype = NVRAM_DataTypes.HEX32;   break;
                            case "LOGICAL" : datatype = NVRAM_DataTypes.Logical; break;
                            case "EVENT"   : datatype = NVRAM_DataTypes.Event;   break;
                            case "PHONE"   : datatype = NVRAM_DataTypes.Phone;   break;
                            default        : datatype = NVRAM_DataTypes.Other;   break;
                        }

                        // When a variable name appears twice, only its first record is kept.
                        if (!hashNVRAM.ContainsKey(varname))
                        {
                            // Arguments go in by position. The section field lands in Name and the
                            // variable name in TAG.
                            NVRAMitemStruct item = new NVRAMitemStruct(secname, currVal, varname, minval, maxval, validate, defaultVal, datatype);
                            NVRAM.Add(item);
                            hashNVRAM.Add(varname, item);
                        }
                    }
                }
                catch
                {
                    return NVRAMxmlStatus.Failed;
                }

                // Section and InUse are only assigned here, after every item has been loaded.
                setInUse();

                return NVRAMxmlStatus.Acquired;
            }
        }

        private string getList(leoComms serialcomm)
        {
            string output;
            
            try
            {
                output = "";
                // The command waits up to 8000 ms for the " OK " terminator.
                if (!serialcomm.sendCommand("LIST -g", " OK ", 8000, ref output, false, false)) return "";
                return output;
            }
            catch { return ""; }
        }

        /// <summary>
        /// Forms are walked in a fixed order, and a later form overwrites Section for any tag it
        /// shares with an earlier one. For example, a tag present on both frmGains and frmPower
        /// ends as Power. The hashNVRAM entry and its copy in NVRAM receive InUse and Section. The
        /// method returns every control that carries a non-empty Tag; the forms are disposed after
        /// the walk.
        /// </summary>
        public ArrayList setInUse()
        {
            ArrayList outputList = new ArrayList();

            setInUse(ref outputList, new frmTones(), NVRAM_Section.Pots);
            setInUse(ref outputList, new frmPhoneNumbers(), NVRAM_Section.Pots);
            setInUse(ref outputList, new frmTimeouts(), NVRAM_Section.Pots);
            setInUse(ref outputList, new frmGains(), NVRAM_Section.Pots);
            setInUse(ref outputList, new EventWizard(), NVRAM_Section.Tracking);
            setInUse(ref outputList, new frmPower(), NVRAM_Section.Power);
            setInUse(ref outputList, new frmSMS(), NVRAM_Section.SMS);

            return outputList;
        }

        private void setInUse(ref ArrayList aList, Control c, NVRAM_Section section)
        {

            if (c.HasChildren)
            {
                foreach (object o in c.Controls)
                {
                    // The walk only descends into Panels. Any other control is checked by its own
                    // Tag alone.
                    if (o is Panel) setInUse(ref aList, (Control)o, section);
                    else
                    {
                        Control c1 = (Control)o;
                        if (c1.Tag != null && c1.Tag.ToString() != "") aList.Add(c1);
                        // Two cases are skipped silently by the empty catch. One is a null Tag;
                        // the other is a tag that is not in hashNVRAM, whose null entry cannot be
                        // unboxed to the struct.
                        try
                        {
                            NVRAMitemStruct item = (NVRAMitemStruct)hashNVRAM[c1.Tag.ToString()];
                            int index = NVRAM.IndexOf(item);
                            item.InUse = true;
                            item.Section = section;
                            // The item is a struct, so the cast produced a copy. The changes only
                            // reach hashNVRAM and NVRAM when the copy is stored back.
                            hashNVRAM[c1.Tag.ToString()] = item;
                            NVRAM[index] = item;
                        }
                        catch { }
                    }
                }
            }
            if (c is Form) c.Dispose();
        }

        /// <summary>
        /// This is a value type, so each read from a collection yields an independent copy.
        /// </summary>
        public struct NVRAMitemStruct
        {
            private string name;
            private NVRAM_DataTypes dataType;
            private string value;
            private string nvramTAG;
            private double minVal;
            private double maxVal;
            private string defaultVal;
            private bool isarray;

            private bool inUse;
            private bool isModified;
            private NVRAM_Section section;


            public string Name { get { return name; } set { name = value; } }
            public NVRAM_DataTypes DataType { get { return dataType; } set { dataType = value; } }
            public string Value { get { return value; } set { this.value = value; } }
            public string TAG { get { return nvramTAG; } set { nvramTAG = value; } }
            public double MinVal { get { return minVal; } set { minVal = value; } }
            public double MaxVal { get { return maxVal; } set { maxVal = value; } }
            public string DefaultVal { get { return defaultVal; } set { defaultVal = value; } }
            public bool Isarray { get { return isarray; } set { isarray = value; } }

            public bool InUse { get { return inUse; } set { inUse = value; } }
            public bool IsModified { get { return isModified; } set { isModified = value; } }
            public NVRAM_Section Section { get { return section; } set { section = value; } }

            public NVRAMitemStruct(string _name, string _value, string _destination, double _minVal, double _maxVal, bool _validate)
            {
                name = _name;
                value = _value;
                nvramTAG = _destination;
                minVal = _minVal;
                maxVal = _maxVal;
                defaultVal = "";
                dataType = NVRAM_DataTypes.Other;
                isarray = false;
                inUse = false;
                isModified = false;
                section = NVRAM_Section.Unknown;
            }

            public NVRAMitemStruct(string _name, string _value, string _destination, double _minVal, double _maxVal, bool _validate,
                string _defaultVal, NVRAM_DataTypes _dataType)
            {
                name = _name;
                value = _value;
                nvramTAG = _destination;
                minVal = _minVal;
                maxVal = _maxVal;
                defaultVal = _defaultVal;
                dataType = _dataType;
                isarray = false;
                inUse = false;
                isModified = false;
                section = NVRAM_Section.Unknown;
            }

        }

        private enum itemStruct : int 
        {
            Symbol=0, TAG, DataType, MinVal, MaxVal, Default, currVal
        }
    }
}
