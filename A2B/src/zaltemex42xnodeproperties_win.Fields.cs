using System;
using System.Windows.Forms;
using A2B.NodeProperties;

namespace A2B
{
    /// <summary>
    /// The AD242x window's state that its pieces read: the IC and target link, the register-tab
    /// values, the tab to reopen, the sequence window and the messages it shows.
    /// </summary>
    public partial class zaltemex42xnodeproperties_win
    {
        /// <summary>Static, shared by every open node window like the AD241x window's flag.</summary>
        public static bool suspendTextChangedEvent;
        static internal bool bDebug = false;
        static bool bChckBxVisibilityStatus = false;
        /// <summary>The tab open when a window last closed, restored by the next one.</summary>
        static string sMainTabpageText = "";
        static string sSubTabPageText = "";
        static string usbStatus;

        public RALDAREN_A2B_TARGET_PROCESSOR_ID nProcessorID;
        private a2b_target_interface usb;
        AD2410 Ad2410IC;
        public uint nGenTabRegDataVal;
        public uint nGenTabRegAddrVal;
        bool bErrorInRegField;
        bool node_displayBanner;
        bool bOtherNodeListVisible;
        bool bApplyToAllNodes;
        string sCurrentOpenXMLFileName;
        string sDefaultA2BRegFileText;
        Communications.RegisterReadWrite window_comms;
        Communications.SequenceWnd sequence_window;
        Form Sequenc_Win_frm;

        /// <summary>Raised before a register edit is stored.</summary>
        public event EventHandler saveNode;

        /// <summary>Text of the GPIO combo item that leaves a pin unused.</summary>
        const string GPIO_UNUSED = "Not Used";

        const string strProgramTitle = "A2B Node Properties";
        /// <summary>The status the target interface reports on a working link.</summary>
        const string strSuccessfull = "IC Communication Setup (USBi) Successful.";
        const string onSelectDevice = "Please select a valid node in the A2B Network view.";
        const string connectHWBFUSBISharc = "Please connect the hardware (BF527/SHARC USBi) first.";
        const string strErrorRegUpdate = "Error while updating the registers.";
        const string strErrorEEPROMRead = "Error while reading the EEPROM.";
        const string strErrorRegWriteResponse = "The device did not respond to the register write.";
        const string strErrorRegWriteException = "Register write failed: ";
        const string strCheck242XConnection = ": check the AD242x connection.";

        /// <summary>The analyzer-node box sets whether the node is enabled for the bus analyzer.</summary>
        private void ChkBox_AnalyzerNode_CheckChanged(object sender, EventArgs e)
        {
            lclNode.bEnableAnalyzeNode = analyzerNodeCheckbox.Checked;
        }
    }
}
