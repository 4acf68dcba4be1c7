using System;

namespace Selsanix
{
    /// <summary>
    /// Carries the parameter whose value or cell changed; null when no parameter is current.
    /// </summary>
    public class AParamEventArgs : EventArgs
    {
        public AParam Param
        {
            get
            {
                return param;
            }
        }

        private AParam param;

        public AParamEventArgs(AParam aParam)
        {
            param = aParam;
        }
    }

    /// <summary>
    /// An empty message clears the shown error. A handler sets Cancel to drop the edit.
    /// </summary>
    public class AParamValidateErrorEventArgs : EventArgs
    {
        public string ErrorMessage
        {
            get
            {
                return errorMessage;
            }
        }

        public bool Cancel
        {
            get { return cancel; }
            set { cancel = value; }
        }

        private string errorMessage;
        private bool cancel;

        public AParamValidateErrorEventArgs(string aErrorMessage)
        {
            errorMessage = aErrorMessage;
            cancel = false;
        }
    }

    /// <summary>
    /// Asks whether lookup item Index of Param is left out of the drop-down; a handler sets
    /// Cancel to hide it.
    /// </summary>
    public class AParamFilterLookupEventArgs : EventArgs
    {
        public AParam Param
        {
            get
            {
                return param;
            }
        }

        public int Index
        {
            get
            {
                return index;
            }
        }

        public bool Cancel
        {
            get { return cancel; }
            set { cancel = value; }
        }

        private AParam param;
        private int index;
        private bool cancel;

        public AParamFilterLookupEventArgs(AParam aParam, int aIndex)
        {
            param = aParam;
            index = aIndex;
            cancel = false;
        }
    }

    /// <summary>
    /// Label and description of the current grid row; both null when no row is current.
    /// </summary>
    public class AParamDescEventArgs : EventArgs
    {
        public string Label
        {
            get
            {
                return label;
            }
        }

        public string Description
        {
            get
            {
                return description;
            }
        }

        private string label;
        private string description;

        public AParamDescEventArgs(string aLabel, string aDescription)
        {
            label = aLabel;
            description = aDescription;
        }
    }
}
