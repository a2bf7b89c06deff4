using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using A2B.NodeProperties;
using A2B.prop_win;

namespace A2B
{
    /// <summary>
    /// The AD243x window's state that its pieces read: the node, the IC and target link, the
    /// register view, the pin-mux and PWM tables, the crossbar, the tab to reopen and the
    /// sequence window.
    /// </summary>
    public partial class zaltemex43xnodeproperties_win
    {
        public const string ENABLED = "Enabled";
        public const string DISABLED = "Disabled";
        /// <summary>Name of the GPIOD tab page of the general view.</summary>
        public const string GPIOD_GENERAL_VIEW_TAB = "tbGPIOD";

        public static bool suspendTextChangedEvent;
        static internal bool bDebug = false;
        /// <summary>The tab open when a window last closed, restored by the next one; the first
        /// window opens on the General View's first page.</summary>
        static string sMainTabpageText = "General View";
        static string sSubTabPageText = "tbConfigAndControl";
        static string usbStatus;

        /// <summary>Backing fields of CalcBandwidth_Event and RegisterView_Event.</summary>
        EventHandler gq;
        EventHandler gr;

        ADI_A2B_NODE lclNode;
        public RALDAREN_A2B_TARGET_PROCESSOR_ID nProcessorID;
        private a2b_target_interface usb;
        AD2410 Ad2410IC;
        RegViewWinCtrls RegsCntrl;
        public uint nGenTabRegDataVal;
        public uint nGenTabRegAddrVal;
        bool bErrorInRegField;
        bool bReadyToUpdate;
        bool node_displayBanner = true;
        bool bOtherNodeListVisible;
        bool bApplyToAllNodes;
        string sCurrentOpenXMLFileName = "";
        string sDefaultA2BRegFileText = "<Click Add... button to add A2B Program File>";
        Communications.RegisterReadWrite window_comms;
        Communications.SequenceWnd sequence_window;
        Form Sequenc_Win_frm;
        Dictionary<string, uint> RegNameAddrMap;
        bool[] NodePropRegViewChkBoxAllGrpRegSelect = new bool[32];
        bool[] NodePropRegViewChkBoxOneGrpRegSelect = new bool[32];

        public CheckBox[,] ChkBoxGPIODMask;
        public CheckBox[] ChkBoxGPIODEnable;
        public Button[] btGPIODSignalInvet;
        public Label[] txtGPIOPinCfg;

        List<FuncAssign> ad243xPinAssign = new List<FuncAssign>();
        List<PwmInfo> ad243xPwmInfo;
        /// <summary>Function-assign entries that drive a pin low or high.</summary>
        const string GPIO_LOW = "GPIO Low";
        const string GPIO_HIGH = "GPIO High";
        /// <summary>Names of the GPIO output rows: label prefix and combo box, followed by the pin number.</summary>
        string PinConfigComboPrefix = "lblPinConfig";
        string PinConfigCombo = "cmbPinConfig";
        /// <summary>PINCFG bits 7:6 for each GPIO-mode combo index.</summary>
        readonly int[] GpioModeToField = { 0, 2, 3 };
        /// <summary>PWM resolution in bits for each item of the Resolution column; the last item is None.</summary>
        readonly int[] PwmResolution = { 8, 10, 12, 14, 16, 0 };

        CrossbarView crossbarView;
        ArrayList crossbarTxData;
        CrossbarTxData crossbarData;
    }
}
