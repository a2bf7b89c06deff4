/*
 * Builds an A2B schematic through the scripting interface of the application's first open form. It
 * inserts, removes and connects cells by name. FormPinLUT must run for the slave's cell type
 * before any pin-name based connect, because those methods read its shared static table. The
 * Connect methods mostly return false instead of wiring when the pin index is -1 or linkCnt is
 * above zero.
 */
using System.Windows.Forms;
using Analog.SStudioScripting;
using Analog.BaseLib.Cell;
using System.Collections.Generic;

namespace A2B.utility
{
    /// <summary>
    /// The static constructor runs on first use, so the first open form must already exist and
    /// implement IScripted; otherwise the type initializer throws and the class cannot be used.
    /// </summary>
    static class ToolBoxReflection
    {
        static IScripted ss;
        static Dictionary<string, int> SlvPinIdxByName;

        static ToolBoxReflection()
        {
            ss = (IScripted)Application.OpenForms[0];
        }



        /// <summary>
        /// Generic and source devices are always placed at the fixed point (500, 850). The cast
        /// throws InvalidCastException if the inserted object is not the expected cell type.
        /// </summary>
        public static a2b_pd_i2c_cell AddGenericDevice()
        {
           return (a2b_pd_i2c_cell)ss.ObjectInsert("a2b_generic_device", 500, 850);
        }

        public static a2b_pd_src_cell AddSourceDevice()
        {
            return (a2b_pd_src_cell)ss.ObjectInsert("a2b_source_device", 500, 850);
        }

        public static a2b_pd_base_cell AddPeriDevice(string type, int x, int y)
        {
            return (a2b_pd_base_cell)ss.ObjectInsert(type, x, y);
        }

        public static a2b_master_cell AddMasterDevice(string type, int x, int y)
        {
            return (a2b_master_cell)ss.ObjectInsert(type, x, y);
        }

        public static a2b_slave_cell AddSlaveDevice(string type, int x, int y)
        {
            return (a2b_slave_cell)ss.ObjectInsert(type, x, y);
        }

        /// <summary>
        /// Returns true only for S_OK; any other HResult counts as failure.
        /// </summary>
        public static bool RemoveItem(string name)
        {
            if (ss.ObjectRemove(name) != Analog.SStudioScripting.HResult.S_OK)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Replaces the table on each call, so it reflects only the last cell passed in. The ad243x
        /// check comes first, so its numbering wins if a cell also matches the later tests. Any
        /// other cell type leaves the table empty, with no TX/RX aliases. Example for ad243x: TX1
        /// maps via P1R to 3, and RX0 maps via P2L to 6.
        /// </summary>
        public static void FormPinLUT(BaseCell cell)
        {
            SlvPinIdxByName = new Dictionary<string, int>();
            SlvPinIdxByName.Clear();
            if (cell is ad243x_slave_cell)
            {
                SlvPinIdxByName.Add("P1L", 2);
                SlvPinIdxByName.Add("P1R", 3);
                SlvPinIdxByName.Add("P2L", 6);
                SlvPinIdxByName.Add("P2R", 5);
                SlvPinIdxByName.Add("PHONE", 7);
            }
            else if (cell is ad242x_slave_cell || cell is a2b_slave_cell)
            {
                SlvPinIdxByName.Add("P1L", 1);
                SlvPinIdxByName.Add("P1R", 2);
                SlvPinIdxByName.Add("P2L", 3);
                SlvPinIdxByName.Add("P2R", 4);
                SlvPinIdxByName.Add("PHONE", 5);
            }
            // The connect methods look the pair up by the peripheral's pin: its transmit pins feed
            // the slave's receive pins (P1), its receive pins take the slave's transmit pins (P2).
            if (SlvPinIdxByName.Count > 0)
            {
                SlvPinIdxByName.Add("TX0", SlvPinIdxByName["P1L"]);
                SlvPinIdxByName.Add("TX1", SlvPinIdxByName["P1R"]);
                SlvPinIdxByName.Add("RX0", SlvPinIdxByName["P2L"]);
                SlvPinIdxByName.Add("RX1", SlvPinIdxByName["P2R"]);
            }


        }

        /// <summary>
        /// "I2C" (exact, case-sensitive) uses slave control pin 0; any other interface uses pin 1.
        /// The peripheral side is always pin 0. periPinIdx only gates the call.
        /// </summary>
        public static bool ConnectPeriCtrlToSlave(string slaveName, string periName, string prgInterface, int periPinIdx, int linkCnt)
        {

            if ((periPinIdx == -1) || (linkCnt > 0))
            {
                return false;
            }
            else
            {
                if (prgInterface == "I2C")
                {
                    ss.ObjectConnect(slaveName, 0, periName, 0);
                }
                else
                {
                    ss.ObjectConnect(slaveName, 1, periName, 0);
                }

            }
            return true;
        }

        /// <summary>
        /// Does no gating and always returns true. An unknown pin name throws KeyNotFoundException,
        /// and so does any name when FormPinLUT built an empty table.
        /// </summary>
        public static bool ConnectPeriToSlave(string slaveName, string periName, string slavePinName, int periPinIdx, int linkCnt)
        {

            ss.ObjectConnect(slaveName, SlvPinIdxByName[slavePinName], periName, periPinIdx);

            return true;
        }

        /// <summary>
        /// The key is "RX" plus pinNum, so only 0 and 1 exist. For example, pinNum 1 on an ad242x
        /// slave gives RX1, then P2R, then pin 4.
        /// </summary>
        public static bool ConnectPeriRxToSlave(string slaveName, string periName, int pinNum, int periPinIdx, int linkCnt)
        {

            if ((periPinIdx == -1) || (linkCnt > 0))
            {
                return false;
            }
            else
            {
                ss.ObjectConnect(slaveName, SlvPinIdxByName["RX" + pinNum], periName, periPinIdx);
            }
            return true;
        }

        /// <summary>
        /// For example, pinNum 0 on an ad243x slave gives TX0, then P1L, then pin 2.
        /// </summary>
        public static bool ConnectPeriTxToSlave(string slaveName, string periName, int pinNum, int periPinIdx, int linkCnt)
        {

            if ((periPinIdx == -1) || (linkCnt > 0))
            {
                return false;
            }
            else
            {
                if (SlvPinIdxByName.ContainsKey("TX" + pinNum))
                {
                    ss.ObjectConnect(slaveName, SlvPinIdxByName["TX" + pinNum], periName, periPinIdx);
                }
                else
                {
                    ss.ObjectConnect(slaveName, SlvPinIdxByName["TX2TX" + pinNum], periName, periPinIdx);                    
                }
            }
            return true;
        }


        /// <summary>
        /// Links pin 0 of the upstream node to pin 0 of the downstream node.
        /// </summary>
        public static bool ConnectA2BTrxMstrtoSlv(string upstrNodename, string dwnstrNodeName, int linkCnt)
        {
            if ((linkCnt > 0))
            {
                return false;
            }

            ss.ObjectConnect(upstrNodename, 0, dwnstrNodeName, 0);

            return true;
        }
        /// <summary>
        /// Uses the upstream slave's PHONE pin (7 on ad243x, 5 otherwise), so the table must have
        /// been built for the upstream slave's type.
        /// </summary>
        public static bool ConnectA2BTrxSlvtoSlv(string upstrNodename, string dwnstrNodeName, int linkCnt)
        {
            if ((linkCnt > 0))
            {
                return false;
            }

            ss.ObjectConnect(upstrNodename, SlvPinIdxByName["PHONE"], dwnstrNodeName, 0);

            return true;
        }


        /// <summary>
        /// Same interface rule as ConnectPeriCtrlToSlave: "I2C" uses pin 0 of the first cell, and
        /// anything else uses pin 1.
        /// </summary>
        public static bool ConnectTPToCell(string tpName, string cellName, string prgInterface, int linkCnt)
        {
            if (linkCnt > 0)
            {
                return false;
            }

            if (prgInterface == "I2C")
            {
                ss.ObjectConnect(tpName, 0, cellName, 0);
            }
            else
            {
                ss.ObjectConnect(tpName, 1, cellName, 0);
            }
            return true;
        }



        /// <summary>
        /// Both pin indices come from the caller; only the first one is checked against -1.
        /// </summary>
        public static bool ConnectAhtoMstr(string ahName, string mstrName, int ahPinIdx, int mstrPinIdx, int linkCnt)
        {
            if ((ahPinIdx == -1) || (linkCnt > 0))
            {
                return false;
            }

            ss.ObjectConnect(ahName, ahPinIdx, mstrName, mstrPinIdx);
            return true;
        }

    }
}
