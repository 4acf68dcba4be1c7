using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Reflection;

using System.IO;

namespace Selsanix
{
    /// <summary>
    /// Class to take care of single parameter that is going to be edited or displayed.
    /// For creation see AParamList
    /// </summary>
    public class AParam
    {
        #region Definitions

        /// <summary>
        /// Different control types that can be used for editing
        /// </summary>
        public enum DisplayTypes
        {
            TextBox,
            CheckBox,
            DropDown, LabelAndButton,
            TextBoxAndButton
        };

        /// <summary>
        /// Item states that are interpreted graphically in grid.
        /// </summary>
        public enum ParamStates
        {
            Normal, Info, Warning, Error
        }

        /// <summary>
        /// TimeTypes (Used for DateTime field only)
        /// </summary>
        public enum TimeTypes
        {
            Date, Time, DateTime
        }

        /// <summary>
        /// Internal definition class for values in lookups
        /// </summary>
        public struct LookupItem
        {
            public string Label;
            public Object Value;
            public LookupItem(string aLabel, Object aValue)
            {
                Label = aLabel;
                Value = aValue;
            }

            //this string appears in combobox in ability to select
            public override string ToString()
            {
                return Label;
            }
        };

        #endregion

        #region Members

        /// <summary>
        /// CSV file value separator
        /// </summary>
        char[] csvsep = { ';' };

        // Reference to the class member by name (may)
        private string variable;
        public string Variable
        {
            get { return variable; }
        }

        // Class that contains members
        private string className;
        public string ClassName
        {
            get { return className; }
        }

        // Reference to the class member by name (src)
        private string fieldName;
        public string FieldName
        {
            get { return fieldName; }
        }

        // Reference to the class member by name (bin)

        private ParamId id;

        public FieldInfo Field
        {
            get { return id.Field; }
            set { id.Field = value; }
        }

        public object Parent
        {
            get { return id.Parent; }
            set { id.Parent = value; }
        }
        
        public Type Type
        {
            get { return id.Field != null ? id.Field.FieldType : null; }
        }
       
        // Name of the displayed variable (text)
        private String displayLabel;
        public String DisplayLabel
        {
            get { return displayLabel; }
            set { displayLabel = value; }
        }

        //Control type to use for editing
        private DisplayTypes displayType;
        public DisplayTypes DisplayType
        {
            get { return displayType; }
            set { displayType = value; }
        }

        // (default source) value as text
        private object defVal;
        public object DefaultValue
        {
            get { return defVal; }
            set { defVal = value; }
        }

        // (default source) values by type id (-1 = any)
        private Dictionary<int, object> defVals = new Dictionary<int, object>();
        public Dictionary<int, object> DefaultValues
        {
            get { return defVals; }
            set { defVals = value; }
        }

        // Find the value from the enum class members Tag field values
        private string tag;
        public string Tag
        {
            get { return tag; }
            set { tag = value; }
        }

        // Texthelp description (text)
        private String description;
        public String Description
        {
            get { return description; }
            set { description = value; }
        }

        //category for grid
        private string category;
        public string Category
        {
            get { return category; }
            set { category = value; }
        }

        //Editing unit m,rad..
        public string Units
        {
            get { return id.Units; }
            set { id.Units = value; }
        }

        //Size of unit text field on screen (for +/- buttons)
        int unitsWidth;
        public int UnitsWidth
        {
            get { return unitsWidth; }
            set { unitsWidth = value; }
        }

        //Bias (add)
        public string Bias
        {
            get { return id.Bias; }
            set { id.Bias = value; }
        }

        //Multiplier (mul)
        public string Multiplier
        {
            get { return id.Multiplier; }
            set { id.Multiplier = value; }
        }

        //Range of valid values for value
        public string Range
        {
            get { return id.Range; }
            set { id.Range = value; }
        }

        //Expression to convert units
        public string Conversion
        {
            get { return id.Conversion; }
            set { id.Conversion = value; }
        }

        //ReadOnly
        bool readOnly;
        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; }
        }

        //Visible
        bool visible = true;
        public bool Visible
        {
            get { return visible; }
            set { visible = value; }
        }
        
        //State for grid coloring
        private ParamStates state;
        public ParamStates State
        {
            get { return state; }
            set { state = value; }
        }

        //Reference to the grid cell when grid
        DataGridViewCell cell;
        public DataGridViewCell Cell
        {
            get { return cell; }
            set { cell = value; }
        }

        //return true if value can be incremented or decremented
        bool incrementable;
        public bool IsIncrementable
        {
            get { return incrementable; }
        }

        //Row height for grid. 
        int rowHeight = -1;
        public int RowHeight
        {
            get { return rowHeight; }
            set { rowHeight = value; }
        }

        //time type to use in case of datetime values
        TimeTypes timeType = TimeTypes.DateTime;
        public TimeTypes TimeType
        {
            get { return timeType; }
            set { timeType = value; }
        }

        //TreeNode reference where this parameter belongs to
        private TreeNode section;
        public TreeNode Section
        {
            get { return section; }
            set { section = value; }
        }

        public ParamId Id
        {
            get { return id; }
        }

        //type is string
        public bool IsString
        {
            get
            {
                if (id.Field != null)
                {
                    return id.Field.FieldType == typeof(string);
                }
                else return false;
            }
        }

        //type is integer
        public bool IsInteger
        {
            get
            {   
                if (id.Field != null)
                {
                    return Tools.TypeIsInteger(id.Field.FieldType);
                }            
                else
                    return false;
            }
        }

        //type is floating point
        public bool IsFloat
        {
            get
            {
                if (id.Field != null)
                {
                   return Tools.TypeIsFloat(id.Field.FieldType);
                }
                else
                    return false;
            }
        }

        //type is either floating point or integer
        public bool IsNumber
        {
            get
            {
                return (IsFloat || IsInteger);
            }
        }

        //Number of decimals for floating point type
        public int Decimals
        {
            get { return id.Decimals; }
            set { 
                    id.Decimals = value;
                    // Any negative value becomes -1 and values above 16 are capped at 16, so
                    // Decimals is always in -1..16.
                    if (id.Decimals < 0) 
                        id.Decimals = -1;
                    if (id.Decimals > 16)
                        id.Decimals = 16;
                }
        }

        //Value to be calculated (read only)
        string calculated;
        public string Calculated
        {
            get { return calculated; }
            set
            {
                calculated = value;
                // A non-empty expression makes the parameter read-only; clearing it makes it
                // editable again.
                readOnly = !string.IsNullOrEmpty(calculated);
            }
        }

        #region Lookup
        private List<LookupItem> lookup;
        public List<LookupItem> Lookup
        {
            get { return lookup; }
            set { 
                    lookup = value;
                    // Assigning a list always switches the editor to a drop-down.
                    displayType = DisplayTypes.DropDown;
                }
        }

        #endregion

        #endregion

        #region Methods

        // Class constructor (reservs memory)
        public AParam(string aVariable)
        {
            variable = aVariable;
            tag = null; 

            description = "(no description)";

            id.Parent = null;
            id.Field = null;
            id.Decimals = -1;

            id.Units = id.Bias = id.Multiplier = id.Range = null;
        }

        // Find the type of the variable and decide how your going to display it

        /// <summary>
        /// Maps the variable to the field of the parent and decides the editing control.
        /// Returns null on success, otherwise the error message.
        /// </summary>
        public string Init()
        {
            try
            {                
                if (string.IsNullOrEmpty(variable))
                {
                    return "Variable is not defined";
                }

                if (id.Parent == null)
                {
                    return string.Format("Parent must be set for variable defined as \"{0}\"", variable);
                }

                fieldName = variable;
                // GetField without binding flags finds public instance or static fields only, so
                // private fields of the parent cannot be bound.
                id.Field = id.Parent.GetType().GetField(fieldName);
                if (id.Field == null)
                {
                    return string.Format("Field \"{0}\" not found in parent class", fieldName , variable);
                }

                if (id.Field.FieldType.IsEnum)
                {
                    GetLookupFromEnum();
                    // An enum with no members keeps the default display type rather than an empty
                    // drop-down.
                    if (lookup != null && lookup.Count > 0)
                    {
                        displayType = DisplayTypes.DropDown;
                    }
                }
                else if (id.Field.FieldType == typeof(Boolean))
                {
                    displayType = DisplayTypes.CheckBox;
                }
                else if (id.Field.FieldType.IsArray)
                {
                    displayType = DisplayTypes.LabelAndButton;
                }

                // Set from the field type, so only numeric fields can later be stepped by Inc.
                incrementable = Tools.TypeIsNumber(id.Field.FieldType);
                return null;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }    
        }

        //Get value of the field
        public Object GetValue()
        {
            return Tools.GetFieldValue(id);
        }

        //Set Value of the field
        public void SetValue(Object aValue)
        {
            Tools.SetFieldValue(id, aValue);            
        }

        //Set default value
        public void SetDefaultValue()
        {
            SetValue(DefaultValue);
        }

        //Set default value according to engine type
        public void SetDefaultValueByType(int aType)
        {
            if (defVals.Count > 0)
            {
                object res;
                        
                //first set to any value
                if (defVals.TryGetValue(-1, out res))
                {
                    SetValue(res);
                }

                //set to type specific
                if (defVals.TryGetValue(aType, out res))
                {
                    SetValue(res);
                }
            }
        }

        //Fills lookup table from enumeration items
        private void GetLookupFromEnum()
        {
            if (lookup == null)
            {
                lookup = new List<LookupItem>();
            }
            else
            {
                lookup.Clear();
            }
            
            // Public static fields of an enum type are its members; reading them gives each
            // member's value for the drop-down.
            FieldInfo[] fields = id.Field.FieldType.GetFields(BindingFlags.Public | BindingFlags.Static);
            if (fields.Length > 0)
            {
                for (int i = 0; i < fields.Length; i++)
                {
                    string tag = Tools.GetFieldDescription(fields[i]);
                    lookup.Add(new LookupItem(
                        string.IsNullOrEmpty(tag) ? fields[i].Name : tag,
                        fields[i].GetValue(id.Field)));
                }
            }
        }

        //Fills lookup table parsed from CSV format textbox
        private void CsvToLookup(string aText, out string aErrMsg)
        {
            aErrMsg = null;
            // The first non-empty line is treated as a header and skipped, so text with fewer than
            // two lines leaves the lookup and display type unchanged.
            string[] lines = aText.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            if (lines.Length < 2)
                return;

            if (lookup == null)
            {
                lookup = new List<LookupItem>();
            }
            else
            {
                lookup.Clear();
            }

            for (int i = 1; i < lines.Length; i++)
            {
                // Splits on the first ';' only, so "label;value" keeps any later ';' inside the
                // value; lines without ';' are skipped.
                string[] sofs = lines[i].Split(csvsep, 2);
                if (sofs.Length == 2)
                {
                    string val = sofs[1].Trim();
                    if (IsFloat)
                    {
                        Tools.CheckDecimalSepInText(ref val);                        
                    }
                    // The value is converted to the field's own type so it compares equal to what
                    // GetValue returns in GetLookupValueLabel.
                    lookup.Add(new LookupItem(sofs[0].Trim(),TypeDescriptor.GetConverter(id.Field.FieldType).ConvertFrom(val)));
                }
            }
            displayType = DisplayTypes.DropDown;

        }

        /// <summary>
        /// Updates List of the control with CSV formatted resource. 
        /// </summary>
        /// <param name="aRscName">Resource Name</param>
        public void GetLookupFromResource(string aRscName, out string aErrMsg)
        {
            aErrMsg = null;
            string text = Properties.Resources.ResourceManager.GetString(aRscName);
            if (text == null)
            {
                aErrMsg = string.Format("Lookup resource \"{0}\" for parameter \"{1}\" not found", aRscName, DisplayLabel);
                return;
            }
            CsvToLookup(text, out aErrMsg);
        }

        /// <summary>
        /// Updates List of the control with file path in resources
        /// </summary>
        /// <param name="aFileName">File that source is</param>
        public void GetLookupFromFile(string aFileName, out string aErrMsg)
        {
            aErrMsg = null;
            if (!File.Exists(aFileName))
            {
                aErrMsg = string.Format("Lookup file \"{0}\" for parameter \"{1}\"not found", Path.GetFileName(aFileName), DisplayLabel);
                return;
            }

            string value = string.Empty;
            using (TextReader tr = new StreamReader(aFileName))
            {
                value = tr.ReadToEnd();
            }   
            CsvToLookup(value, out aErrMsg);
        }

        //gets text of the lookup value
        public string GetLookupValueLabel()
        {
            object oValue = GetValue();
            for (int i = 0; i < lookup.Count; i++)
            {
                // A value not in the list is still shown, marked as unregistered, instead of
                // failing.
                if (lookup[i].Value.Equals(oValue))
                {
                    return lookup[i].Label;
                }
            }
            return string.Format( "{0} (unregistered)" ,Convert.ToString(oValue));
        }

        //Assigns new parent class and updates all necessary references
        public void SetParent(object aParent)
        {
            FieldInfo fld_info = aParent.GetType().GetField(fieldName);

            if (fld_info != null)
            {
                id.Parent = aParent;
                id.Field = fld_info;
            }
            else
            {
                // On a missing field the old parent and field are kept and only an error message
                // is added.
                string txt = string.Format("SetParent: Parent class does not contain field named \"{0}\"", fieldName);
                Tools.AddMsg(MsgTypes.Error, txt, "BCommon");
            }
        }

        private double GetIncVal(int aIncrement)
        {
            // One step is one display unit converted back to the stored unit: with "IN" a step of
            // 1 adds 0.0394 to the stored value (one millimetre as inches), with "RAD" it adds
            // 0.01745 (one degree as radians); other units step by the raw count.
            double dIncrement = (double)aIncrement;
            if (!string.IsNullOrEmpty(Units))
            {
                switch (Units.ToUpper())
                {
                    case "IN":
                        dIncrement *= 0.03937007874015748d;
                        break;
                    case "RAD":
                        dIncrement *= 0.017453292519943295d;
                        break;
                    default:
                        break;
                }
            }
            return dIncrement;
        }

        //Changed value by increment or decrement value
        public bool Inc(int aIncrement)
        {
            bool bRes = false;
            if (incrementable && !readOnly)
            {  
                
                double value = Convert.ToDouble(GetValue());
                value += GetIncVal(aIncrement);

                if (!string.IsNullOrEmpty(Range))
                {                    
                    // A step that would leave Range is refused as a whole and returns false,
                    // leaving the field unchanged.
                    if (!Tools.ValueInRange(value, Range))
                    {
                        return false;
                    }
                }

                Type type = id.Field.FieldType;
                if (value < 0 && (type == typeof(byte) || type == typeof(ushort) || type == typeof(uint) || type == typeof(ulong)))
                {
                    return false;
                }
                // The sum is cast back to the field's exact type so the reflected write gets a
                // matching type; integer casts drop the fraction, so a step below 1 changes
                // nothing.
                if (type == typeof(sbyte))
                {
                    SetValue((sbyte)value);
                }
                else if (type == typeof(byte))
                {
                    SetValue((byte)value);
                }
                else if (type == typeof(short))
                {
                    SetValue((short)value);
                }
                else if (type == typeof(ushort))
                {
                    SetValue((ushort)value);
                }
                else if (type == typeof(int))
                {
                    SetValue((int)value);
                }
                else if (type == typeof(uint))
                {
                    SetValue((uint)value);
                }
                else if (type == typeof(long))
                {
                    SetValue((long)value);
                }
                else if (type == typeof(ulong))
                {
                    SetValue((ulong)value);
                }
                else if (type == typeof(float))
                {
                    SetValue((float)value);
                }
                else if (type == typeof(double))
                {
                    SetValue((double)value);
                }
                bRes = true;
            }
            return bRes;
        }

        /// <summary>
        /// Returns string represention of an object.
        /// </summary>
        public override string ToString()
        {
            return Convert.ToString(GetValue());
        }
        #endregion        
    }
}
