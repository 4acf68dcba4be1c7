/*
 * Builds and holds the list of editable parameters described by a text definition, read from a
 * resource or from a file. FillFromResource and FillFromFile clear the list and the error list,
 * then ParseParams walks the text line by line. A "[name]" header creates an AParam bound to a
 * public field of the parent object and adds it. Following "key = value" or bare-flag lines
 * configure that item, and lines under "[Collapsed Categories]" are passed to the collapsed list.
 * Problems are collected in the caller's error list as "[source]: message" and parsing carries on.
 * The loaded items can then be found by field name, selected, shown or hidden, and made read-only.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;

namespace Selsanix
{
    /// <summary>
    /// List of editable parameters
    /// </summary>
    public class AParamList : CollectionBase
    {
        #region Members

        // Definition file source directory must be remembered for resolving path to lookup files
        private string definitionsDir;

        /// <summary>
        /// TreeNode where this list belongs to
        /// </summary>
        TreeNode section;
        public TreeNode Section
        {
            get { return section; }
            set
            {
                // The assignment is pushed to every item only when the node actually changes.
                // Items added later through Add keep whatever Section they already had.
                if (section != value)
                {
                    section = value;
                    foreach (AParam prm in base.InnerList)
                    {
                        prm.Section = section;
                    }
                }
            }
        }

        public AParam this[int index]
        {
            // The indexer casts directly, so an index outside the list raises the ArrayList
            // out-of-range exception.
            get { return ((AParam)base.InnerList[index]); }
        }

        public AParam this[string name]
        {
            // The name lookup goes through FindField, so an unknown name gives null rather than an
            // exception.
            get { return FindField(name); }
        }

        /// <summary>
        /// Set only by SelectField. It becomes null after a failed selection.
        /// </summary>
        private AParam selected;
        public AParam Selected
        {
            get { return selected; }
        }

        /// <summary>
        /// When true, a single "Value" attribute is written into the parent's field as soon as it
        /// is parsed. Per-type defaults are never written here either way.
        /// </summary>
        bool useDefaults;
        public bool UseDefaults
        {
            get { return useDefaults; }
            set { useDefaults = value; }
        }

        /// <summary>
        /// Passed to every AParam created in ParseParams, so the definition's field names must
        /// match public fields of this object.
        /// </summary>
        object parent;
        public object Parent
        {
            get { return parent; }
            set { parent = value; }
        }

        /// <summary>
        /// May be null. In that case, lines in the "Collapsed Categories" section are read but
        /// ignored.
        /// </summary>
        ArrayList collapsedList;
        public ArrayList CollapsedList
        {
            get { return collapsedList; }
            set { collapsedList = value; }
        }

        /// <summary>
        /// Separators used by ParseParams: "-&gt;" splits a Units conversion, ',' separates
        /// per-type defaults, and ':' separates a type id from its value.
        /// </summary>
        string[] sepUnits = new string[] { "->" };
        char[] sepDefs = new char[] { ',' };
        char[] sepVals = new char[] { ':' };

        #endregion

        #region Methods

        /// <summary>
        /// This constructor leaves collapsedList null, so collapsed-category lines are ignored for
        /// lists created this way.
        /// </summary>
        public AParamList()
        {
            useDefaults = true;
            parent = null;
        }

        /// <summary>
        /// Creates parameter list. The definitions is now taken separately from resources or files. 
        /// </summary>
        /// <param name="aUseDefaults">Set defaults values for new parameters</param>
        /// <param name="aParent">Values parent class which param list is mapped to</param>
        public AParamList(bool aUseDefaults, object aParent)
        {
            useDefaults = aUseDefaults;
            parent = aParent;
            collapsedList = null;
        }

        /// <summary>
        /// Creates parameter list. The definitions is now taken separately from resources or files. 
        /// </summary>
        /// <param name="aUseDefaults">Set defaults values for new parameters</param>
        /// <param name="aParent">Values parent class which param list is mapped to</param>
        /// <param name="aCollapsedList">ArrayList containing collapsed/expanded member categories</param>
        public AParamList(bool aUseDefaults, object aParent, ArrayList aCollapsedList)
        {
            useDefaults = aUseDefaults;
            parent = aParent;
            collapsedList = aCollapsedList;
        }

        /// <summary>
        /// Adds new AParam instance to the End of the collection
        /// </summary>
        /// <param name="aParam">AParam instance</param>
        public void Add(AParam aParam)
        {
            // Add does not set the item's Parent or Section; ParseParams sets Parent before
            // adding.
            base.InnerList.Add(aParam);
        }

        /// <summary>
        /// Removes an AParam from the index
        /// </summary>
        /// <param name="aIndex"></param>
        public void Remove(int aIndex)
        {
            base.InnerList.RemoveAt(aIndex);
        }

        /// <summary>
        /// Returns index of the aParam instance
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public int IndexOf(Object value)
        {
            return base.InnerList.IndexOf(value);
        }      

        //Returns index of the variable in list
        public int IndexOf(string aFieldName)
        {
            // Returns the first item whose FieldName matches using string.Compare, which is
            // case-sensitive, or -1 if none does. Items that were never initialised have a null
            // FieldName and never match.
            int intRes = -1;
            for (int i=0; i < base.InnerList.Count; i++)
            {
                AParam prm = (AParam)base.InnerList[i];
                if (string.Compare(prm.FieldName,aFieldName)== 0)
                {
                    intRes = i;
                    break;
                }
            }
            return intRes;
        }

        //Finds matching param by given name
        public AParam FindField(string aName)
        {
            int idx = IndexOf(aName);

            if (idx == -1)
                return null;
            else
                return (AParam)base.InnerList[idx];
        }

        public bool SelectField(string aName)
        {
            // selected is overwritten even when the name is not found, so a failed call also
            // clears the previous selection.
            selected = FindField(aName);
            return (selected != null);
        }

        //Converts string to specific type
        private Object ValueFromString(AParam aParam, string aValue, ref string aErrMsg)
        {
            // Returns whatever Tools.ValidateValue put into aVal, even when validation failed.
            // aErrMsg is only written for InvalidFormat and OutOfRange, so callers reset it to
            // null before each call.
            Object aVal = null;
            if (aParam.IsFloat)
            {
                // Only float parameters get their decimal separator adjusted before validation.
                Tools.CheckDecimalSepInText(ref aValue);
            }


            // The parameter's Range string is handed to the validator, so out-of-range defaults
            // are reported here rather than stored silently.
            ValidateResults chk_res = Tools.ValidateValue(aValue, aParam.Type, aParam.Id.Range, ref aVal);

            switch (chk_res)
            {
                case ValidateResults.InvalidFormat:
                    aErrMsg = string.Format("Value \"{0}\" is not valid for parameter \"{1}\" of type [{2}]", aValue, aParam.DisplayLabel, aParam.Type.Name);
                    break;
                case ValidateResults.OutOfRange:  
                    aErrMsg = string.Format("Value \"{0}\" of parameter \"{1}\" is out of allowed range [{2}]", aValue, aParam.DisplayLabel, Tools.RangeToText(aParam.Id.Range));                    
                    break;
                default:
                    break;
            }
            
            return aVal;
        }

        /// <summary>
        /// Parse param list texx
        /// </summary>
        /// <param name="aText"></param>
        /// <param name="aFromResource"></param>
        /// <param name="aErrList"></param>
        private void ParseParams(string aSrcName, string aText, bool aFromResource, object aParent, ref ArrayList aErrList)
        {            
            string varName, chkRes, raw;
            // The text is split on Environment.NewLine only, so line breaks that differ from it
            // are not split.
            string[] lines = aText.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            bool parsingFields = false;
            AParam item = null;
            // For example, a failed Init in source "motor.txt" is reported as "[motor.txt]: Field
            // "X" not found in parent class".
            string mask = "[{0}]: {1}";


            foreach (string s in lines)
            {
                raw = s.Trim();
                // Empty lines are already removed by the split; trimmed lines starting with ';'
                // are treated as comments.
                if (raw.Length == 0 || raw.StartsWith(";"))
                {
                    continue;
                }
                else
                {
                    if (raw.StartsWith("[") && raw.EndsWith("]"))
                    {
                        //Create new field and parse it. Add to list if succesful
                        item = null;
                        // item is reset on every header so that attribute lines after a failed or
                        // special header are not applied to the previous parameter.
                        parsingFields = false;

                        // The brackets are stripped and the name is trimmed, so "[ Speed ]" gives
                        // "Speed".
                        varName = (raw.Substring(1, raw.Length - 2)).Trim();

                        if (varName == "Collapsed Categories")
                        {
                            parsingFields = true;                            
                        }
                        else
                        {
                            item = new AParam(varName);
                            item.Parent = aParent;
                            // Init looks up the field on aParent and picks the control type. On
                            // failure, the message is logged and item stays null, so the whole
                            // section's attributes are skipped.
                            chkRes = item.Init();
                            if (!string.IsNullOrEmpty(chkRes))
                            {
                                aErrList.Add(string.Format(mask, aSrcName,chkRes));
                                item = null;
                            }
                            else
                            {
                                Add(item);
                            }
                        }

                    } 
                    else //The attributes
                    {
                        //Collapsed attribute is only line we handle here
                        if (parsingFields)
                        {
                            if (collapsedList != null)
                            {
                                Tools.CollapsedListUpdate(collapsedList, aParent, raw, false);                            
                            }
                        }
                        else
                        {
                            if (item != null)
                            {                        
                                
                                // The line is split on the first '=' only, so "Description = a=b"
                                // yields key "Description" and value "a=b".
                                string[] definition = raw.Split(new char[]{'='},2);
                                string attrKey = definition[0].Trim();
                                // Lines without '=' are treated as flags and handled in the else
                                // branch below.
                                if (definition.Length > 1)
                                {                                    
                                    string attrValue = definition[1].Trim();
                                    try
                                    {
                                        switch (attrKey)
                                        {
                                            case "Category":
                                                item.Category = attrValue;
                                                break;
                                            case "Label":
                                                item.DisplayLabel = attrValue;
                                                break;
                                            case "Value":
                                                // A ':' marks per-type defaults. For example, "Value
                                                // = *:10, 2:20" stores {-1: 10, 2: 20} in
                                                // DefaultValues, and AParam.SetDefaultValueByType
                                                // later applies -1 first and then the matching type.
                                                if(attrValue.Contains(":"))
                                                {
                                                    string[] mdefs = attrValue.Split(sepDefs, StringSplitOptions.RemoveEmptyEntries);
                                                    foreach (string mdef in mdefs)
                                                    {
                                                        // With empty entries removed, an entry like "2:"
                                                        // yields one part and is skipped without a message.
                                                        string[] sdef = mdef.Split(sepVals, 2, StringSplitOptions.RemoveEmptyEntries);
                                                        if (sdef.Length == 2)
                                                        {
                                                            string id = sdef[0].Trim();
                                                            string value = sdef[1].Trim();
                                                            // "*" maps to -1, the any-type key. A non-numeric id
                                                            // throws, which the catch below reports, and the
                                                            // remaining entries on the line are skipped.
                                                            int ival = id == "*" ? -1 : Convert.ToInt32(id);
                                                            
                                                            chkRes = null;
                                                            object oval = ValueFromString(item, value, ref chkRes);
                                                            if (!string.IsNullOrEmpty(chkRes))
                                                            {
                                                                aErrList.Add(string.Format(mask, aSrcName + "->" + item.DisplayLabel, chkRes));
                                                            }
                                                            else
                                                            {
                                                                // Dictionary.Add throws on a repeated type id. The
                                                                // catch below reports it, and later entries on that
                                                                // line are lost.
                                                                item.DefaultValues.Add(ival, oval);
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                   chkRes = null;
                                                   // DefaultValue is assigned before the error check,
                                                   // so it holds the unvalidated conversion result even
                                                   // when an error is logged.
                                                   item.DefaultValue = ValueFromString(item, attrValue, ref chkRes);
                                                   if (!string.IsNullOrEmpty(chkRes))
                                                   {                                                        
                                                       aErrList.Add(string.Format(mask, aSrcName + "->" + item.DisplayLabel, chkRes));
                                                   }
                                                   else if (useDefaults)
                                                   {
                                                       // The field is written only if validation succeeded
                                                       // and the list was created with defaults enabled.
                                                       item.SetValue(item.DefaultValue);
                                                   }
                                                }
                                                break;
                                            case "Tag":
                                                item.Tag = attrValue;                                                
                                                break;
                                            case "Description":
                                                item.Description = attrValue;
                                                break;
                                            case "Units":
                                                // "mm->in" stores the whole text as Conversion and
                                                // "in" as Units. If either side of the arrow is
                                                // empty, cdef has one element and the index
                                                // exception is reported by the catch below.
                                                if(attrValue.Contains(sepUnits[0]))
                                                {
                                                    item.Conversion = attrValue;
                                                    string[] cdef = attrValue.Split(sepUnits, 2, StringSplitOptions.RemoveEmptyEntries);
                                                    item.Units = cdef[1].Trim();
                                                }
                                                else
                                                {
                                                    item.Units = attrValue;
                                                }
                                                break;
                                            case "Decimals":
                                                // The AParam setter clamps the value to the range
                                                // -1..16, so "Decimals = 20" stores 16. Non-numeric
                                                // text throws and is reported.
                                                item.Decimals = Convert.ToInt32(attrValue);
                                                break;
                                            case "Bias":
                                                item.Bias = attrValue;
                                                break;
                                            case "Multiplier":
                                                item.Multiplier = attrValue;
                                                break;
                                            case "Range":
                                                item.Range = attrValue;
                                                break;

                                            case "Calculated":
                                                // The Calculated setter recomputes ReadOnly from the
                                                // value. An empty "Calculated =" therefore leaves
                                                // the item editable despite the line before.
                                                item.ReadOnly = true;
                                                item.Calculated = attrValue;
                                                break;
                                            case "DateTime":
                                                // This compares the trimmed attrValue, so
                                                // "DateTime = Date" also selects Date; anything
                                                // else falls to the DateTime default.
                                                switch (attrValue)
                                                {
                                                    case "Date":
                                                        item.TimeType = AParam.TimeTypes.Date;
                                                        break;
                                                    case "Time":
                                                        item.TimeType = AParam.TimeTypes.Time;
                                                        break;
                                                    default:
                                                        item.TimeType = AParam.TimeTypes.DateTime;
                                                        break;
                                                }                                                
                                                break;
                                            case "Lookup":
                                                // Uses the trimmed attrValue as well, so
                                                // "Lookup = Editable" picks the editable text
                                                // box; anything else gives label and button.
                                                if (attrValue == "Editable")
                                                {
                                                    item.DisplayType = AParam.DisplayTypes.TextBoxAndButton;
                                                }
                                                else
                                                {
                                                    item.DisplayType = AParam.DisplayTypes.LabelAndButton;
                                                }
                                                break;

                                            case "LookupFile":
                                                if (aFromResource)
                                                {
                                                    // Resources are looked up by the bare file name with
                                                    // a "csv_" prefix, so "tables/gear.csv" becomes
                                                    // "csv_gear".
                                                    string rscName = string.Format("csv_{0}", Path.GetFileNameWithoutExtension(attrValue));
                                                    item.GetLookupFromResource(rscName,out chkRes);
                                                }
                                                else
                                                {
                                                    // definitionsDir is set by FillFromFile, the only
                                                    // caller that passes aFromResource false. Files are
                                                    // resolved under its "Lookups" subfolder.
                                                    string fileName = Path.Combine(Path.Combine(definitionsDir, "Lookups"), attrValue);
                                                    item.GetLookupFromFile(fileName, out chkRes);
                                                }
                                                if (!string.IsNullOrEmpty(chkRes))
                                                {
                                                    aErrList.Add(string.Format(mask, aSrcName, chkRes));
                                                }
                                                break;
                                            // Unknown keys are ignored silently.
                                            default:
                                                break;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // Any exception from one attribute is logged with the
                                        // attribute value appended to the source name, and parsing
                                        // moves on to the next line.
                                        aErrList.Add(string.Format(mask, aSrcName + "->" + attrValue,ex.Message));
                                    }
                                }
                                else
                                {
                                    // Only "ReadOnly" and "Invisible" are recognised as flags;
                                    // other bare words are ignored. This branch is outside the try
                                    // block.
                                    switch (attrKey)
                                    {
                                        case "ReadOnly":
                                            item.ReadOnly = true; break;
                                        case "Invisible":
                                            item.Visible = false; break;
                                        default:
                                            break;
                                    }                        
                                }
                            }
                        }

                    }
                
                }
            }
        }

        /// <summary>
        /// Loads parameters from resources. 
        /// </summary>
        /// <param name="aRscName">Resource Name</param>
        public bool FillFromResource(string aRscName, ref ArrayList aErrList)
        {
            // Both the list and the caller's error list are emptied first, so the result reflects
            // only this load.
            Clear();
            aErrList.Clear();
            try
            {
                // ResourceManager.GetString returns null for an unknown name. The split in
                // ParseParams then throws, which lands in the catch below and returns false.
                string txt = Properties.Resources.ResourceManager.GetString(aRscName);
                ParseParams(aRscName, txt, true, parent, ref aErrList);
                // True only means no exception escaped. Per-line problems are left in aErrList,
                // and the caller has to check it.
                return true;
            }
            catch (Exception ex)
            {
                aErrList.Add(ex.Message);
                return false;
            }        
        }

        /// <summary>
        /// Loads parameters from file. 
        /// </summary>
        public bool FillFromFile(string aFileName,ref ArrayList aErrList)
        {
            Clear();
            aErrList.Clear();
            
            try
            {             
                // Stored before reading so that LookupFile attributes in this file resolve
                // relative to its folder.
                definitionsDir = Path.GetDirectoryName(aFileName);
                using (StreamReader sr = new StreamReader(aFileName))
                {
                    string txt = sr.ReadToEnd();
                    // Error messages use the file name without its directory as the source.
                    ParseParams(Path.GetFileName(aFileName), txt, false, parent, ref aErrList);
                }                
                return true;
            }
            catch (Exception ex)
            {
                aErrList.Add(ex.Message);
                return false;
            }  
        }

        public void ShowParams(string aParamNames, bool aShow)
        {
            // Names are comma-separated and trimmed. Every item with a matching FieldName is
            // changed, and each name that matches nothing logs an error.
            string[] names = aParamNames.Split(',');
            foreach(string n in names)
            {
                string name = n.Trim();
                int found = 0;
                foreach (AParam parameter in InnerList)
                {
                    if (parameter.FieldName == name)
                    {
                        parameter.Visible = aShow;
                        found++;
                    }
                }
                if (found == 0)
                {
                    Tools.AddMsg(MsgTypes.Error, string.Format("ShowParams: Parameter named \"{0}\" not found in list",name));
                }
            }
        }

        /// <summary>
        /// This works like ShowParams but sets ReadOnly to the opposite of aEnable. Unmatched names
        /// are reported only when aShowErrors is true.
        /// </summary>
        public void EnableParams(string aParamNames, bool aEnable, bool aShowErrors)
        {
            string[] names = aParamNames.Split(',');
            foreach (string n in names)
            {
                string name = n.Trim();
                int found = 0;
                foreach (AParam parameter in InnerList)
                {
                    if (parameter.FieldName == name)
                    {
                        parameter.ReadOnly = !aEnable;
                        found++;
                    }
                }
                if (found == 0)
                {
                    if (aShowErrors)
                    {
                        Tools.AddMsg(MsgTypes.Error, string.Format("EnableParams: Parameter named \"{0}\" not found in list", name));
                    }
                }
            }
        }
        #endregion  
    }
}
