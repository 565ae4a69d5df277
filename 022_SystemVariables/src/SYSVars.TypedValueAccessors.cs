/*
 * Declares part of SYSVars: one getter that reads a trace's store-to-memory configuration, an
 * empty method, and a family of delegate types for reading and writing values. Every delegate
 * addresses its value by the same five integers, channel, trace, marker, port and reg; getters
 * return one typed value or a collection, and setters take the new value as a sixth argument. Any
 * method with a matching signature can be held in one of these delegates and called without the
 * caller knowing which member it reads or writes.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using CenterSpace.NMath.Core;

using BrireZo;
using AC_SerialIO;
using managedbitmap;
using AC_MiddleTierPublic;


namespace SystemVariables
{
    // ******************************************************
    // svs_XX functions below this line
    // ******************************************************

    public partial class SYSVars
    {
        /// <summary>
        /// Resolves the trace through svs_traceptr and returns the underlying number of its
        /// StoreToMemoryConfigType. Taking only channel and trace, it does not fit the
        /// five-argument SVS_Getintegervalue shape.
        /// </summary>
        int svs_get_MemoryTraceConfig(int channel, int trace)
        {
            ITrace t = svs_traceptr(channel, trace);
            MTEnum.StoreToMemorySelectionHandling configType = t.MemoryConfiguration.StoreToMemoryConfigType;
            return (int)configType;
        }

        /// <summary>
        /// Has no body; its parameters and void return match SVS_Setcontrol, so it can be bound to
        /// that delegate.
        /// </summary>
        void svs_testwhatever(int channel, int trace, int marker, int port, int reg)
        {
        }

        // type declarations, pointers to set/get functions
        public delegate bool SVS_Getbooleanvalue(int channel,
                                int trace, int marker, int port, int reg);
        /// <summary>
        /// Getter delegates: each returns one value of its type for the slot named by the five
        /// integers.
        /// </summary>
        public delegate Color SVS_Getcolorvalue(int channel,
                              int trace, int marker, int port, int reg);
        /// <summary>
        /// The ptr variants return a whole List, or for SVS_Getofdptr an IFinalData, instead of a
        /// single scalar.
        /// </summary>
        public delegate List<double> SVS_Getdoubleptr(int channel,
                              int trace, int marker, int port, int reg);
        public delegate double SVS_Getdoublevalue(int channel,
                              int trace, int marker, int port, int reg);
        public delegate List<float> SVS_Getfloatptr(int channel,
                              int trace, int marker, int port, int reg);
        public delegate float SVS_Getfloatvalue(int channel, int trace,
                                                int marker, int port, int reg);
        public delegate int SVS_Getintegervalue(int channel, int trace,
                                                int marker, int port, int reg);
        public delegate List<FloatComplex> SVS_Getnmathptr(int channel,
                              int trace, int marker, int port, int reg);
        public delegate IFinalData SVS_Getofdptr(int channel,
                              int trace, int marker, int port, int reg);
        public delegate string SVS_Getstringvalue(int channel, int trace,
                                                  int marker, int port, int reg);
        /// <summary>
        /// Setter delegates mirror the getters, taking the new value after reg.
        /// </summary>
        public delegate void SVS_Setbooleanvalue(int channel, int trace,
                                                int marker, int port, int reg, bool value);
        public delegate void SVS_Setcolorvalue(int channel, int trace, int marker,
                                                int port, int reg, System.Drawing.Color color);
        /// <summary>
        /// Takes no value at all; only the five address integers are passed.
        /// </summary>
        public delegate void SVS_Setcontrol(int channel, int trace, int marker,
                                            int port, int reg);
        public delegate void SVS_Setdoublevalue(int channel, int trace,
                                                int marker, int port, int reg, double value);
        public delegate void SVS_Setfloatvalue(int channel, int trace,
                                                int marker, int port, int reg, float value);
        public delegate void SVS_Setintegervalue(int channel, int trace,
                                                int marker, int port, int reg, int value);
        public delegate void SVS_Setstringvalue(int channel, int trace,
                                                int marker, int port, int reg, string value);
    }
}
