/*
 * Defines two EventArgs types that pass an AxfData frame to handlers; the second also carries a
 * parameter index and a double value.
 */
using System;

namespace Selsanix
{
    public class AFrameEventArgs: EventArgs {
        private AxfData frame;

        public AxfData Frame {
            get { return frame; }
        }

        public AFrameEventArgs(AxfData aFrame) {
            frame = aFrame;
        }
    }

    public class AFrameValueEventArgs: EventArgs {
        private AxfData frame;
        private int     paramIndex;
        private double  frameValue;

        public AxfData Frame {
            get { return frame; }
        }

        public int ParamIndex {
            get { return paramIndex; }
        }

        /// <summary>
        /// The only settable member in these types, so a handler can replace the number and the
        /// code raising the event can read it back.
        /// </summary>
        public double Value {
            get { return frameValue; }
            set { frameValue = value; }
        }

        public AFrameValueEventArgs(AxfData aFrame, int aParamIndex, double aValue) {
            frame = aFrame;
            paramIndex = aParamIndex;
            frameValue = aValue;
        }
    }
}
