/*
 * Defines plain argument objects for grid notifications, each filled through its constructor. Most
 * members are read-only. The validating and parse-data objects also have setters (DstValue,
 * ErrMsg, Cancel, Data), so whoever receives them can write a result back for the creator to read
 * after the call. None of the classes derives from EventArgs.
 */
using System;
using System.Windows.Forms;

namespace Selsanix
{
    public class AGridColumnChangedEventArgs
    {
        /// <summary>
        /// Returns the index exactly as passed to the constructor; no range check is made, so any
        /// int, including a negative one, comes back unchanged.
        /// </summary>
        public int ColumnIndex
        {
            get
            {
                return colIndex;
            }
        }

        private int colIndex;

        public AGridColumnChangedEventArgs(int aColumnIndex)
        {
            colIndex = aColumnIndex;
        }
    }

    /// <summary>
    /// Pairs a cell with its raw source value. The receiver may put a converted value in DstValue,
    /// set ErrMsg, or set Cancel to reject it.
    /// </summary>
    public class AGridValidatingEventArgs
    {
        public DataGridViewCell Cell
        {
            get
            {
                return cell;
            }
        }
        private DataGridViewCell cell;

        public Object SrcValue
        {
            get
            {
                return srcValue;
            }
        }
        private Object srcValue;
        private string errMsg;
        private bool cancel;

        public Object DstValue
        {
            get
            {
                return dstValue;
            }
            set { dstValue = value; }
        }
        private Object dstValue;


        public string ErrMsg
        {
            get
            {
                return errMsg;
            }
            set { errMsg = value; }
        }


        public bool Cancel
        {
            get { return cancel; }
            set { cancel = value; }
        }

        /// <summary>
        /// The output members start cleared: no converted value, no message and not cancelled. A
        /// receiver that does nothing leaves them that way.
        /// </summary>
        public AGridValidatingEventArgs(DataGridViewCell aCell, Object aSrcValue)
        {
            cell = aCell;
            srcValue = aSrcValue;
            dstValue = null;
            errMsg = null;
            cancel = false;
        }
    }

    public class AGridValidateErrorEventArgs
    {
        public string ErrMsg
        {
            get
            {
                return errMsg;
            }
        }
        private string errMsg;

        public AGridValidateErrorEventArgs(string aErrMsg)
        {
            errMsg = aErrMsg;
        }
    }

    public class AGridNewCellEventArgs
    {
        public DataGridViewCell Cell
        {
            get
            {
                return cell;
            }
        }
        public int RowIndex
        {
            get
            {
                return rowIndex;
            }
        }
        public int ColumnIndex
        {
            get
            {
                return colIndex;
            }
        }
        /// <summary>
        /// This flag is read-only and set by the creator, so a receiver cannot change it, unlike
        /// Cancel on the other argument types.
        /// </summary>
        public bool UseDefault
        {
            get { return useDefault; }
        }

        private DataGridViewCell cell;
        private int rowIndex;
        private int colIndex;
        private bool useDefault;

        public AGridNewCellEventArgs(DataGridViewCell aCell, int aRowIndex, int aColumnIndex, bool aUseDefault)
        {
            cell = aCell;
            rowIndex = aRowIndex;
            colIndex = aColumnIndex;
            useDefault = aUseDefault;
        }
    }

    /// <summary>
    /// Data is writable so a receiver can replace the text before the creator uses it. Paste
    /// records whether the creator said the text came from a paste.
    /// </summary>
    public class AGridParseDataEventArgs
    {
        public string Data
        {
            get
            {
                return data;
            }
            set { data = value; }
        }

        bool paste;
        bool cancel;

        public bool Paste
        {
            get
            {
                return paste;
            }
        }

        public bool Cancel
        {
            get { return cancel; }
            set { cancel = value; }
        }

        private string data;

        /// <summary>
        /// Cancel starts false, so the text counts as accepted unless a receiver sets it.
        /// </summary>
        public AGridParseDataEventArgs(string aData, bool aPaste)
        {
            data = aData;
            paste = aPaste;
            cancel = false;
        }
    }
}
