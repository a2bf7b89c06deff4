// Plain layout of the window's controls: the part the designer kept, written from the fields the
// code reads and the handlers it defines.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace A2B
{
    public partial class zaltemex43xnodeproperties_win
    {
        private System.ComponentModel.IContainer components;
        private TabControl MainTab;
        private TabControl tabCntrl_GeneralView;
        private adi_a2b_nodelevel_streaminfo_page node_stream_info;
        private GroupBox gpGenericRegReadWrite;
        private Button btnRefresh;
        private Panel panelI2caddresses;
        private TextBox textBoxAdiA2bMasterI2C;
        private TextBox textBoxAdiA2bBusI2C;
        private ComboBox MasterAddrBox;
        private NumericUpDown nup_CableLen;
        private Label lbCableLength;
        private CheckBox ChkBxLoadMaxValueForAllReg;
        private Button BtnWrite;
        private Button BtnRead;
        private GroupBox tbSPIConfig;
        private TabPage MainTab_RegisterView;
        private TabControl tabControl2;
        private TabPage tbPg_GenReg;
        private RichTextBox rchtextBxA2BRegFile;
        private System.Windows.Forms.CheckBox chkbxPrgmDuringDscvry;
        private GroupBox grpBox_TransAuthentication;
        private CheckBox chkBxLclPwrd;
        private CheckBox chkBoxOneGrpRegSelect;
        private CheckBox chkBxAllGrpRegSelect;
        private Label lblDumpRegisters;
        private Button btnDownloadRegisters;
        private Button btnUploadRegisters;
        private System.Windows.Forms.Button btnBlockRegProgram;
        private GroupBox gp_Id;
        private ComboBox cmBx_Version;
        private TabPage tbPg_Status;
        private GroupBox grpBox_SpreadSpectrum;
        private GroupBox gpStatusRegs;
        private ComboBox cmboBox_SsMode;
        private TabPage tbInterrupConfig;
        private GroupBox gp_I2S;
        private GroupBox gp_Config;
        private ComboBox cmBx_PDMRate;
        private ComboBox cmBx_PDM0Slots;
        private Button bt_PDM0Polarity;
        private PictureBox ptBx_PDM0Polarity_rising;
        private PictureBox ptBx_PDM0Polarity_falling;
        private ComboBox cmBx_PDM1Slots;
        private Button bt_PDM1Polarity;
        private PictureBox ptBx_PDM1Polarity_rising;
        private PictureBox ptBx_PDM1Polarity_falling;
        private Label lb_PDMDataOut;
        private ComboBox cmbBox_PdmDest;
        private GroupBox gp_PINCFG;
        private CheckBox chkBxInvPdmClock;
        private GroupBox gp_PDM;
        private GroupBox gpAnalogTuningRegs;
        private Label lb_RegisterAddrHeader_AnalogTuning;
        private Label lb_RegisterHeader_AnalogTuning;
        private Label lb_RegisterValueHeader_AnalogTuning;
        private CheckBox chkBxAnalogTuninggp;
        private CheckBox chkBxTxbctl;
        private TextBox textBoxRegTxbctl;
        private Label lblTxbctlAddr;
        private CheckBox chkBxTxactl;
        private TextBox textBoxRegTxactl;
        private Label lblTxactlAddr;
        private CheckBox chkBxDisableSlotAutoCalc;
        private TabPage tbPg_PRBS;
        private GroupBox gpBxDownSlotEnhance;
        private GroupBox gpBxUpSlotEnhance;
        private TextBox tb_GviewSlotEnhance;
        private CheckBox chkBxApplyToAllNodes;
        private Button btnApplyToOtherNodes;
        private TabPage MainTab_GeneralView;
        private CheckedListBox cklBxApplyToOtherNodes;
        private ToolTip NodeProp_tooltip;
        private Button bt_HeaderCountError;
        private Button bt_BitErrorCountOverflowError;
        private Button bt_SRFMiss;
        private Button bt_SRFCRCError;
        private Button bt_I2CError;
        private Button bt_InterruptFrameCRCError;
        private Button bt_DiscoveryCompletion;
        private Button bt_SlaveInterrupt;
        private Button bt_IO0;
        private Button bt_IO1;
        private Button bt_IO2;
        private Button bt_IO3;
        private Button bt_IO4;
        private Button bt_IO5;
        private Button bt_IO6;
        private Button bt_IO7;
        private ComboBox cmbBxI2SInterface;
        private TrackBar trackBar_TxOffset;
        private TextBox txtBx_TxOffsetValue;
        private TrackBar trackBar_RxOffset;
        private TextBox txtBx_RxOffsetValue;
        private TrackBar trackBar_SyncOffset;
        private TextBox txtBx_SyncOffsetValue;
        private ComboBox cmBx_TDMMode;
        private ComboBox cmBx_TDMSlotSize;
        private Button btnSyncDisable;
        private ComboBox cmBx_I2SRate;
        private CheckBox ChkBox_RRValidExtraBit;
        private CheckBox chkBox_RRValidLSB;
        private Button Btn_GPIO1_polarity;
        private PictureBox ptbx_GPIO1_rising;
        private PictureBox ptbx_GPIO1_falling;
        private Button Btn_GPIO2_polarity;
        private PictureBox ptbx_GPIO2_rising;
        private PictureBox ptbx_GPIO2_falling;
        private Button Btn_GPIO3_polarity;
        private PictureBox ptbx_GPIO3_rising;
        private PictureBox ptbx_GPIO3_falling;
        private Button Btn_GPIO4_polarity;
        private PictureBox ptbx_GPIO4_rising;
        private PictureBox ptbx_GPIO4_falling;
        private Button Btn_GPIO5_polarity;
        private PictureBox ptbx_GPIO5_rising;
        private PictureBox ptbx_GPIO5_falling;
        private Button Btn_GPIO6_polarity;
        private PictureBox ptbx_GPIO6_rising;
        private PictureBox ptbx_GPIO6_falling;
        private Button Btn_GPIO7_polarity;
        private PictureBox ptbx_GPIO7_rising;
        private PictureBox ptbx_GPIO7_falling;
        private CheckBox chkBxSustainPLLonGPIO;
        private ComboBox CmbxSustainPLLonGPIO;
        private Button bt_IRQEdge;
        private Button bt_IRQTriState;
        private Button btn_DigitalPinDriverStrength;
        private Button Btn_GPIO0_output;
        private Button Btn_GPIO1_output;
        private Button Btn_GPIO2_output;
        private Button Btn_GPIO3_output;
        private Button Btn_GPIO4_output;
        private Button Btn_GPIO5_output;
        private Button Btn_GPIO6_output;
        private Button Btn_GPIO7_output;
        private Button bt_CRCError;
        private Button bt_DataDecodingError;
        private Button bt_PowerError;
        private Button bt_DataParityError;
        private System.Windows.Forms.Panel gp_GPIODMask;
        private System.Windows.Forms.Label label56;
        private Panel pl_GPIODEN;
        private TabPage tbPg_PinIOandInterrupt;
        private GroupBox gp_GPIO_Output;
        private NumericUpDown nupDataTunnelDwnSlots;
        private NumericUpDown nupDataTunnelDwnOffset;
        private NumericUpDown nupDataTunnelUpOffset;
        private NumericUpDown nupDataTunnelUpSlots;
        private CheckedListBox chklbxUpslotsToConsume;
        private TextBox txtBxUpSlotsMax;
        private TextBox txtBxUpSlotsCount;
        private CheckedListBox chklbxDownslotsToConsume;
        private TextBox txtBxDownSlotsMax;
        private TextBox txtBxDownSlotsCount;
        private NumericUpDown nudUpSlotsOffset;
        private NumericUpDown nudDnSlotsOffset;
        private NumericUpDown nudPassUp;
        private NumericUpDown nudPassDn;
        private NumericUpDown nudUpSlotContribute;
        private NumericUpDown nudDnSlotContribute;
        private CheckBox chkBxDnConsumeViaMask;
        private Label lblDwnSlotsContributeORConsume;
        private NumericUpDown nup_BroadcastDowstreamSlots;
        private TextBox txtBxUpSlotsTxAtA;
        private TextBox txtBxDownSlotsTxAtB;
        private TextBox txtBxUpSlotsRxAtB;
        private TextBox txtBxDownSlotsRxAtA;
        private CheckBox chkbx_prgbyslvAud;
        private CheckBox chkbx_prgbyslv2;
        private CheckBox chkbx_prgbyslv3;
        private CheckBox chkbx_prgbyslv4;
        private TextBox txtBx_Product;
        private TextBox txtBx_Capability;
        private CheckBox chkBox_IgnoreTranscvrAuth;
        private ComboBox cmbBoxExpHpSwCfg;
        private Button bt_I2CEarlyAck;
        private Button bt_EnableDataSniff;
        private Button bt_downstreamEnable;
        private Button bt_upstreamEnable;
        private ComboBox cb_upstreamslotSize;
        private ComboBox cb_downstreamslotSize;
        private Button bt_upstreamCompression;
        private Button bt_downstreamCompression;
        private ComboBox cb_I2CInterfaceFrequency;
        private ComboBox cb_SuperframeRate;
        private TextBox txtBxMasterRespCycs;
        private Button btnSwitchOverride;
        private Button bt_TXTristateBefore;
        private Button bt_TXTristateAfter;
        private Button bt_ClockSustain;
        private Button bt_ReduceRetransmit;
        private Button btEarlySync;
        private Button bt_RXInterleave;
        private Button bt_SyncMode;
        private Button bt_TXInterleave;
        private Button bt_INVSyncPolarity;
        private Button bt_RXBCLKPolarity;
        private Button bt_TXBCLKPolarity;
        private CheckBox ChkBxHighPassFilter;
        private ComboBox cmbBxCornerFreq;
        private ComboBox cmboBox_SsFreq;
        private CheckBox rdioBtn_SsDepthLow;
        private CheckBox rdioBtn_SsDepthHigh;
        private Button Btn_GPIO0_interrupt;
        private Button Btn_GPIO1_interrupt;
        private Button Btn_GPIO2_interrupt;
        private Button Btn_GPIO3_interrupt;
        private Button Btn_GPIO4_interrupt;
        private Button Btn_GPIO5_interrupt;
        private Button Btn_GPIO6_interrupt;
        private Button Btn_GPIO7_interrupt;
        private Button Btn_GPIO0_polarity;
        private ComboBox CmbBx_GPIO0;
        private ComboBox CmbBx_GPIO1;
        private ComboBox CmbBx_GPIO2;
        private ComboBox CmbBx_GPIO3;
        private ComboBox CmbBx_GPIO4;
        private ComboBox CmbBx_GPIO5;
        private ComboBox CmbBx_GPIO6;
        private ComboBox CmbBx_GPIO7;
        private Button bt_ShareBusSlot;
        private ComboBox Cb_RRSyncOffset;
        private ComboBox cb_StrobeDirection;
        private ComboBox cb_RRDIV;
        private Button bt_RROnBus;
        private ComboBox cb_PreDivFactor1;
        private ComboBox cb_PostDivFactor1;
        private ComboBox cb_PreDivFactor2;
        private ComboBox cb_PostDivFactor2;
        private Button bt_Clk1Invert;
        private Button bt_Clk2Invert;
        private Label lb_EnableDataSniff;
        private Label lb_I2CEarlyAck;
        private GroupBox gp_ConfigNode;
        private Label lb_I2CInterfaceFrequency;
        private Label lb_SuperframeRate;
        private Label lblMasterRespcycs;
        private GroupBox gpRespCycs;
        private TabPage tbConfigAndControl;
        private GroupBox gp_ConfigCommon;
        private GroupBox gp_SlotRate;
        private PictureBox picBxRRStrobeIO7;
        private PictureBox picBxClkout1;
        private TextBox txtBxClk1Out;
        private PictureBox picBxClkout2;
        private TextBox txtBxClk2Out;
        private TabPage tbAudioConfig;
        private Label lblTDMInterface;
        private PictureBox ptBx_INVSyncPolarity_rising;
        private PictureBox ptBx_INVSyncPolarity_falling;
        private PictureBox ptBx_RXBCLKPolarity_rising;
        private PictureBox ptBx_RXBCLKPolarity_falling;
        private PictureBox ptBx_TXBCLKPolarity_rising;
        private PictureBox ptBx_TXBCLKPolarity_falling;
        private PictureBox picBxPdm0;
        private PictureBox picBxPdm1;
        private PictureBox picBxPdmClkIO7;
        private PictureBox picBxRx0;
        private PictureBox picBxRx1;
        private PictureBox picBxRx2;
        private PictureBox picBxRx3;
        private PictureBox picBxTx0;
        private PictureBox picBxTx1;
        private PictureBox picBxTx2;
        private PictureBox picBxTx3;
        private TabPage taPg_SlotEnhance;
        private Panel panel_RRSlaveOnly;
        private Label lb_RRSyncOffset;
        private GroupBox gp_RRCTL;
        private CheckBox chkBxAutoConfigNode;
        private Label lb_SRFCRCError;
        private Label lb_I2CError;
        private Label lb_InterruptFrameCRCError;
        private Label lb_DiscoveryCompletion;
        private Label lb_SlaveInterrupt;
        private Label lb_I2SRate;
        private Label lb_SyncOffset;
        private Label lb_ReduceRetransmit;
        private Panel panel_AudioConfig;
        private Label lb_TXTristateBefore;
        private Label lb_TXTristateAfter;
        private Label lb_TxOffset;
        private Label lb_RxOffset;
        private Label lb_ClockSustain;
        private Label lb_SRFMiss;
        private TabPage tbPinConfig;
        private PictureBox ptbx_GPIO0_rising;
        private PictureBox ptbx_GPIO0_falling;
        private CheckBox chkBox_CutmNodeId;
        private RadioButton radioBtn_Memory;
        private RadioButton radioBtn_GpioPins;
        private ComboBox cmbBox_RdMemAddrWidth;
        private adi_a2b_peripheralproperties_win.HexNumericUpDown numUpDwn_RdMemAddr;
        private adi_a2b_peripheralproperties_win.HexNumericUpDown numUpDwn_RdMemDevAddr;
        private ComboBox cmbBox_Gpio0;
        private ComboBox cmbBox_Gpio1;
        private ComboBox cmbBox_Gpio2;
        private ComboBox cmbBox_Gpio3;
        private ComboBox cmbBox_Gpio4;
        private ComboBox cmbBox_Gpio5;
        private ComboBox cmbBox_Gpio6;
        private ComboBox cmbBox_Gpio7;
        private RadioButton rdNodeIdString;
        private RadioButton rdNodeIdNumber;
        private NumericUpDown nup_CustAuthRetryCnt;
        private GroupBox grpBox_NodeIdFrmMem;
        private Label label68;
        private Label label69;
        private Label label74;
        private Label label71;
        private GroupBox grpBox_NodeIdFrmGPIO;
        private Label lblRqMailbxTimeout;
        private NumericUpDown nup_MailBxTimeOut;
        private Label lblQmarkTip;
        private TextBox txtBox_NodeId;
        private RadioButton radioBtn_Mailbox;
        private GroupBox grpBox_CustomNodeId;
        private Label lblReadFrm;
        private RichTextBox rchBoxNodeProgResults;
        private ComboBox comboBxRegisterName;
        private TextBox textBoxGenRegData;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Button btnBlockRegEdit;
        private Label lblBlockRegQmark;
        private NumericUpDown nupRegAddrGeneric;
        private PictureBox picBxUsbConnection;
        private NumericUpDown nupPdmPins;
        private NumericUpDown nupTxPins;
        private NumericUpDown nupRxPins;
        private CheckBox chkBxSSonSio2;
        private TabPage tbXbarTx;
        private TabPage tbXBarRx;
        private TabPage tbID;
        private RadioButton rdbConservative;
        private RadioButton rdbOptimized;
        private TabPage tbFuncAssign;
        private DataGridView DataGridPinAssign;
        private RadioButton rdbPdm0;
        private RadioButton rdbPdm1;
        private ComboBox cmbBxGPIOModeSel;
        private PictureBox picBxValidSIO;
        private Label lblValidAssign;
        private DataGridView DataGridPwm;
        private DataGridView DataGridXbarTx;
        private DataGridView DataGridXbarTx1;
        private DataGridView DataGridRxMask;
        private Button btnSpiCfgSpiCpol;
        private Button btnSpiCfgSpiCpha;
        private Button btnSpiPinCfgSpiGpioEn;
        private ComboBox cmbBxSpiPinCfgSpiGpioSel;
        private Label lblVia;
        private TextBox txtBxSpiFreq;
        private NumericUpDown nupSpiDivCkDiv;
        private NumericUpDown numUpDwnSpiFdSizeFdSize;
        private ComboBox cmbBxSpiFdTargNode;
        private ComboBox cmbBxSpiFdTargSsel;
        private ComboBox cmbBxSpiCfgSpiFdSs;
        private Panel panRegFD;
        private ComboBox cmbBxSpiCfgTnlOwner;
        private ComboBox cmbBxDtCfg;
        private CheckedListBox chkLstBxSpiInt;
        private Button btnSpiCfgEnFdCs;
        private Button btnDtCgfDtEn;
        private TextBox txtBxSpiCfgSpiMode;
        private GroupBox gpSpiCfg;
        private PictureBox picBxSS0;
        private PictureBox picBxSS1;
        private PictureBox picBxSS2;
        private Button btnGenRegRead;
        private Button btnGenRegWrite;
        private GroupBox gpPinIOandIntReg;
        private CheckBox chkbx_prgbyslv1;
        private System.Windows.Forms.ToolStripMenuItem clearAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private PictureBox pbTDMChMap;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            FlowLayoutPanel flowOther = new FlowLayoutPanel();
            FlowLayoutPanel flowRegView = new FlowLayoutPanel();
            this.MainTab = new TabControl();
            this.tabCntrl_GeneralView = new TabControl();
            this.gpGenericRegReadWrite = new GroupBox();
            this.btnRefresh = new Button();
            this.panelI2caddresses = new Panel();
            this.textBoxAdiA2bMasterI2C = new TextBox();
            this.textBoxAdiA2bBusI2C = new TextBox();
            this.MasterAddrBox = new ComboBox();
            this.nup_CableLen = new NumericUpDown();
            this.lbCableLength = new Label();
            this.ChkBxLoadMaxValueForAllReg = new CheckBox();
            this.BtnWrite = new Button();
            this.BtnRead = new Button();
            this.tbSPIConfig = new GroupBox();
            this.MainTab_RegisterView = new TabPage();
            this.tabControl2 = new TabControl();
            this.tbPg_GenReg = new TabPage();
            this.rchtextBxA2BRegFile = new RichTextBox();
            this.chkbxPrgmDuringDscvry = new System.Windows.Forms.CheckBox();
            this.grpBox_TransAuthentication = new GroupBox();
            this.chkBxLclPwrd = new CheckBox();
            this.chkBoxOneGrpRegSelect = new CheckBox();
            this.chkBxAllGrpRegSelect = new CheckBox();
            this.lblDumpRegisters = new Label();
            this.btnDownloadRegisters = new Button();
            this.btnUploadRegisters = new Button();
            this.btnBlockRegProgram = new System.Windows.Forms.Button();
            this.gp_Id = new GroupBox();
            this.cmBx_Version = new ComboBox();
            this.tbPg_Status = new TabPage();
            this.grpBox_SpreadSpectrum = new GroupBox();
            this.gpStatusRegs = new GroupBox();
            this.cmboBox_SsMode = new ComboBox();
            this.tbInterrupConfig = new TabPage();
            this.gp_I2S = new GroupBox();
            this.gp_Config = new GroupBox();
            this.cmBx_PDMRate = new ComboBox();
            this.cmBx_PDM0Slots = new ComboBox();
            this.bt_PDM0Polarity = new Button();
            this.ptBx_PDM0Polarity_rising = new PictureBox();
            this.ptBx_PDM0Polarity_falling = new PictureBox();
            this.cmBx_PDM1Slots = new ComboBox();
            this.bt_PDM1Polarity = new Button();
            this.ptBx_PDM1Polarity_rising = new PictureBox();
            this.ptBx_PDM1Polarity_falling = new PictureBox();
            this.lb_PDMDataOut = new Label();
            this.cmbBox_PdmDest = new ComboBox();
            this.gp_PINCFG = new GroupBox();
            this.chkBxInvPdmClock = new CheckBox();
            this.gp_PDM = new GroupBox();
            this.gpAnalogTuningRegs = new GroupBox();
            this.lb_RegisterAddrHeader_AnalogTuning = new Label();
            this.lb_RegisterHeader_AnalogTuning = new Label();
            this.lb_RegisterValueHeader_AnalogTuning = new Label();
            this.chkBxAnalogTuninggp = new CheckBox();
            this.chkBxTxbctl = new CheckBox();
            this.textBoxRegTxbctl = new TextBox();
            this.lblTxbctlAddr = new Label();
            this.chkBxTxactl = new CheckBox();
            this.textBoxRegTxactl = new TextBox();
            this.lblTxactlAddr = new Label();
            this.chkBxDisableSlotAutoCalc = new CheckBox();
            this.tbPg_PRBS = new TabPage();
            this.gpBxDownSlotEnhance = new GroupBox();
            this.gpBxUpSlotEnhance = new GroupBox();
            this.tb_GviewSlotEnhance = new TextBox();
            this.chkBxApplyToAllNodes = new CheckBox();
            this.btnApplyToOtherNodes = new Button();
            this.MainTab_GeneralView = new TabPage();
            this.cklBxApplyToOtherNodes = new CheckedListBox();
            this.NodeProp_tooltip = new ToolTip(this.components);
            this.bt_HeaderCountError = new Button();
            this.bt_BitErrorCountOverflowError = new Button();
            this.bt_SRFMiss = new Button();
            this.bt_SRFCRCError = new Button();
            this.bt_I2CError = new Button();
            this.bt_InterruptFrameCRCError = new Button();
            this.bt_DiscoveryCompletion = new Button();
            this.bt_SlaveInterrupt = new Button();
            this.bt_IO0 = new Button();
            this.bt_IO1 = new Button();
            this.bt_IO2 = new Button();
            this.bt_IO3 = new Button();
            this.bt_IO4 = new Button();
            this.bt_IO5 = new Button();
            this.bt_IO6 = new Button();
            this.bt_IO7 = new Button();
            this.cmbBxI2SInterface = new ComboBox();
            this.trackBar_TxOffset = new TrackBar();
            this.txtBx_TxOffsetValue = new TextBox();
            this.trackBar_RxOffset = new TrackBar();
            this.txtBx_RxOffsetValue = new TextBox();
            this.trackBar_SyncOffset = new TrackBar();
            this.txtBx_SyncOffsetValue = new TextBox();
            this.cmBx_TDMMode = new ComboBox();
            this.cmBx_TDMSlotSize = new ComboBox();
            this.btnSyncDisable = new Button();
            this.cmBx_I2SRate = new ComboBox();
            this.ChkBox_RRValidExtraBit = new CheckBox();
            this.chkBox_RRValidLSB = new CheckBox();
            this.Btn_GPIO1_polarity = new Button();
            this.ptbx_GPIO1_rising = new PictureBox();
            this.ptbx_GPIO1_falling = new PictureBox();
            this.Btn_GPIO2_polarity = new Button();
            this.ptbx_GPIO2_rising = new PictureBox();
            this.ptbx_GPIO2_falling = new PictureBox();
            this.Btn_GPIO3_polarity = new Button();
            this.ptbx_GPIO3_rising = new PictureBox();
            this.ptbx_GPIO3_falling = new PictureBox();
            this.Btn_GPIO4_polarity = new Button();
            this.ptbx_GPIO4_rising = new PictureBox();
            this.ptbx_GPIO4_falling = new PictureBox();
            this.Btn_GPIO5_polarity = new Button();
            this.ptbx_GPIO5_rising = new PictureBox();
            this.ptbx_GPIO5_falling = new PictureBox();
            this.Btn_GPIO6_polarity = new Button();
            this.ptbx_GPIO6_rising = new PictureBox();
            this.ptbx_GPIO6_falling = new PictureBox();
            this.Btn_GPIO7_polarity = new Button();
            this.ptbx_GPIO7_rising = new PictureBox();
            this.ptbx_GPIO7_falling = new PictureBox();
            this.chkBxSustainPLLonGPIO = new CheckBox();
            this.CmbxSustainPLLonGPIO = new ComboBox();
            this.bt_IRQEdge = new Button();
            this.bt_IRQTriState = new Button();
            this.btn_DigitalPinDriverStrength = new Button();
            this.Btn_GPIO0_output = new Button();
            this.Btn_GPIO1_output = new Button();
            this.Btn_GPIO2_output = new Button();
            this.Btn_GPIO3_output = new Button();
            this.Btn_GPIO4_output = new Button();
            this.Btn_GPIO5_output = new Button();
            this.Btn_GPIO6_output = new Button();
            this.Btn_GPIO7_output = new Button();
            this.bt_CRCError = new Button();
            this.bt_DataDecodingError = new Button();
            this.bt_PowerError = new Button();
            this.bt_DataParityError = new Button();
            this.gp_GPIODMask = new System.Windows.Forms.Panel();
            this.label56 = new System.Windows.Forms.Label();
            this.pl_GPIODEN = new Panel();
            this.tbPg_PinIOandInterrupt = new TabPage();
            this.gp_GPIO_Output = new GroupBox();
            this.nupDataTunnelDwnSlots = new NumericUpDown();
            this.nupDataTunnelDwnOffset = new NumericUpDown();
            this.nupDataTunnelUpOffset = new NumericUpDown();
            this.nupDataTunnelUpSlots = new NumericUpDown();
            this.chklbxUpslotsToConsume = new CheckedListBox();
            this.txtBxUpSlotsMax = new TextBox();
            this.txtBxUpSlotsCount = new TextBox();
            this.chklbxDownslotsToConsume = new CheckedListBox();
            this.txtBxDownSlotsMax = new TextBox();
            this.txtBxDownSlotsCount = new TextBox();
            this.nudUpSlotsOffset = new NumericUpDown();
            this.nudDnSlotsOffset = new NumericUpDown();
            this.nudPassUp = new NumericUpDown();
            this.nudPassDn = new NumericUpDown();
            this.nudUpSlotContribute = new NumericUpDown();
            this.nudDnSlotContribute = new NumericUpDown();
            this.chkBxDnConsumeViaMask = new CheckBox();
            this.lblDwnSlotsContributeORConsume = new Label();
            this.nup_BroadcastDowstreamSlots = new NumericUpDown();
            this.txtBxUpSlotsTxAtA = new TextBox();
            this.txtBxDownSlotsTxAtB = new TextBox();
            this.txtBxUpSlotsRxAtB = new TextBox();
            this.txtBxDownSlotsRxAtA = new TextBox();
            this.chkbx_prgbyslvAud = new CheckBox();
            this.chkbx_prgbyslv2 = new CheckBox();
            this.chkbx_prgbyslv3 = new CheckBox();
            this.chkbx_prgbyslv4 = new CheckBox();
            this.txtBx_Product = new TextBox();
            this.txtBx_Capability = new TextBox();
            this.chkBox_IgnoreTranscvrAuth = new CheckBox();
            this.cmbBoxExpHpSwCfg = new ComboBox();
            this.bt_I2CEarlyAck = new Button();
            this.bt_EnableDataSniff = new Button();
            this.bt_downstreamEnable = new Button();
            this.bt_upstreamEnable = new Button();
            this.cb_upstreamslotSize = new ComboBox();
            this.cb_downstreamslotSize = new ComboBox();
            this.bt_upstreamCompression = new Button();
            this.bt_downstreamCompression = new Button();
            this.cb_I2CInterfaceFrequency = new ComboBox();
            this.cb_SuperframeRate = new ComboBox();
            this.txtBxMasterRespCycs = new TextBox();
            this.btnSwitchOverride = new Button();
            this.bt_TXTristateBefore = new Button();
            this.bt_TXTristateAfter = new Button();
            this.bt_ClockSustain = new Button();
            this.bt_ReduceRetransmit = new Button();
            this.btEarlySync = new Button();
            this.bt_RXInterleave = new Button();
            this.bt_SyncMode = new Button();
            this.bt_TXInterleave = new Button();
            this.bt_INVSyncPolarity = new Button();
            this.bt_RXBCLKPolarity = new Button();
            this.bt_TXBCLKPolarity = new Button();
            this.ChkBxHighPassFilter = new CheckBox();
            this.cmbBxCornerFreq = new ComboBox();
            this.cmboBox_SsFreq = new ComboBox();
            this.rdioBtn_SsDepthLow = new CheckBox();
            this.rdioBtn_SsDepthHigh = new CheckBox();
            this.Btn_GPIO0_interrupt = new Button();
            this.Btn_GPIO1_interrupt = new Button();
            this.Btn_GPIO2_interrupt = new Button();
            this.Btn_GPIO3_interrupt = new Button();
            this.Btn_GPIO4_interrupt = new Button();
            this.Btn_GPIO5_interrupt = new Button();
            this.Btn_GPIO6_interrupt = new Button();
            this.Btn_GPIO7_interrupt = new Button();
            this.Btn_GPIO0_polarity = new Button();
            this.CmbBx_GPIO0 = new ComboBox();
            this.CmbBx_GPIO1 = new ComboBox();
            this.CmbBx_GPIO2 = new ComboBox();
            this.CmbBx_GPIO3 = new ComboBox();
            this.CmbBx_GPIO4 = new ComboBox();
            this.CmbBx_GPIO5 = new ComboBox();
            this.CmbBx_GPIO6 = new ComboBox();
            this.CmbBx_GPIO7 = new ComboBox();
            this.bt_ShareBusSlot = new Button();
            this.Cb_RRSyncOffset = new ComboBox();
            this.cb_StrobeDirection = new ComboBox();
            this.cb_RRDIV = new ComboBox();
            this.bt_RROnBus = new Button();
            this.cb_PreDivFactor1 = new ComboBox();
            this.cb_PostDivFactor1 = new ComboBox();
            this.cb_PreDivFactor2 = new ComboBox();
            this.cb_PostDivFactor2 = new ComboBox();
            this.bt_Clk1Invert = new Button();
            this.bt_Clk2Invert = new Button();
            this.lb_EnableDataSniff = new Label();
            this.lb_I2CEarlyAck = new Label();
            this.gp_ConfigNode = new GroupBox();
            this.lb_I2CInterfaceFrequency = new Label();
            this.lb_SuperframeRate = new Label();
            this.lblMasterRespcycs = new Label();
            this.gpRespCycs = new GroupBox();
            this.tbConfigAndControl = new TabPage();
            this.gp_ConfigCommon = new GroupBox();
            this.gp_SlotRate = new GroupBox();
            this.picBxRRStrobeIO7 = new PictureBox();
            this.picBxClkout1 = new PictureBox();
            this.txtBxClk1Out = new TextBox();
            this.picBxClkout2 = new PictureBox();
            this.txtBxClk2Out = new TextBox();
            this.tbAudioConfig = new TabPage();
            this.lblTDMInterface = new Label();
            this.ptBx_INVSyncPolarity_rising = new PictureBox();
            this.ptBx_INVSyncPolarity_falling = new PictureBox();
            this.ptBx_RXBCLKPolarity_rising = new PictureBox();
            this.ptBx_RXBCLKPolarity_falling = new PictureBox();
            this.ptBx_TXBCLKPolarity_rising = new PictureBox();
            this.ptBx_TXBCLKPolarity_falling = new PictureBox();
            this.picBxPdm0 = new PictureBox();
            this.picBxPdm1 = new PictureBox();
            this.picBxPdmClkIO7 = new PictureBox();
            this.picBxRx0 = new PictureBox();
            this.picBxRx1 = new PictureBox();
            this.picBxRx2 = new PictureBox();
            this.picBxRx3 = new PictureBox();
            this.picBxTx0 = new PictureBox();
            this.picBxTx1 = new PictureBox();
            this.picBxTx2 = new PictureBox();
            this.picBxTx3 = new PictureBox();
            this.taPg_SlotEnhance = new TabPage();
            this.panel_RRSlaveOnly = new Panel();
            this.lb_RRSyncOffset = new Label();
            this.gp_RRCTL = new GroupBox();
            this.chkBxAutoConfigNode = new CheckBox();
            this.lb_SRFCRCError = new Label();
            this.lb_I2CError = new Label();
            this.lb_InterruptFrameCRCError = new Label();
            this.lb_DiscoveryCompletion = new Label();
            this.lb_SlaveInterrupt = new Label();
            this.lb_I2SRate = new Label();
            this.lb_SyncOffset = new Label();
            this.lb_ReduceRetransmit = new Label();
            this.panel_AudioConfig = new Panel();
            this.lb_TXTristateBefore = new Label();
            this.lb_TXTristateAfter = new Label();
            this.lb_TxOffset = new Label();
            this.lb_RxOffset = new Label();
            this.lb_ClockSustain = new Label();
            this.lb_SRFMiss = new Label();
            this.tbPinConfig = new TabPage();
            this.ptbx_GPIO0_rising = new PictureBox();
            this.ptbx_GPIO0_falling = new PictureBox();
            this.chkBox_CutmNodeId = new CheckBox();
            this.radioBtn_Memory = new RadioButton();
            this.radioBtn_GpioPins = new RadioButton();
            this.cmbBox_RdMemAddrWidth = new ComboBox();
            this.numUpDwn_RdMemAddr = new adi_a2b_peripheralproperties_win.HexNumericUpDown();
            this.numUpDwn_RdMemDevAddr = new adi_a2b_peripheralproperties_win.HexNumericUpDown();
            this.cmbBox_Gpio0 = new ComboBox();
            this.cmbBox_Gpio1 = new ComboBox();
            this.cmbBox_Gpio2 = new ComboBox();
            this.cmbBox_Gpio3 = new ComboBox();
            this.cmbBox_Gpio4 = new ComboBox();
            this.cmbBox_Gpio5 = new ComboBox();
            this.cmbBox_Gpio6 = new ComboBox();
            this.cmbBox_Gpio7 = new ComboBox();
            this.rdNodeIdString = new RadioButton();
            this.rdNodeIdNumber = new RadioButton();
            this.nup_CustAuthRetryCnt = new NumericUpDown();
            this.grpBox_NodeIdFrmMem = new GroupBox();
            this.label68 = new Label();
            this.label69 = new Label();
            this.label74 = new Label();
            this.label71 = new Label();
            this.grpBox_NodeIdFrmGPIO = new GroupBox();
            this.lblRqMailbxTimeout = new Label();
            this.nup_MailBxTimeOut = new NumericUpDown();
            this.lblQmarkTip = new Label();
            this.txtBox_NodeId = new TextBox();
            this.radioBtn_Mailbox = new RadioButton();
            this.grpBox_CustomNodeId = new GroupBox();
            this.lblReadFrm = new Label();
            this.rchBoxNodeProgResults = new RichTextBox();
            this.comboBxRegisterName = new ComboBox();
            this.textBoxGenRegData = new TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.btnBlockRegEdit = new System.Windows.Forms.Button();
            this.lblBlockRegQmark = new Label();
            this.nupRegAddrGeneric = new NumericUpDown();
            this.picBxUsbConnection = new PictureBox();
            this.nupPdmPins = new NumericUpDown();
            this.nupTxPins = new NumericUpDown();
            this.nupRxPins = new NumericUpDown();
            this.chkBxSSonSio2 = new CheckBox();
            this.tbXbarTx = new TabPage();
            this.tbXBarRx = new TabPage();
            this.tbID = new TabPage();
            this.rdbConservative = new RadioButton();
            this.rdbOptimized = new RadioButton();
            this.tbFuncAssign = new TabPage();
            this.DataGridPinAssign = new DataGridView();
            this.rdbPdm0 = new RadioButton();
            this.rdbPdm1 = new RadioButton();
            this.cmbBxGPIOModeSel = new ComboBox();
            this.picBxValidSIO = new PictureBox();
            this.lblValidAssign = new Label();
            this.DataGridPwm = new DataGridView();
            this.DataGridXbarTx = new DataGridView();
            this.DataGridXbarTx1 = new DataGridView();
            this.DataGridRxMask = new DataGridView();
            this.btnSpiCfgSpiCpol = new Button();
            this.btnSpiCfgSpiCpha = new Button();
            this.btnSpiPinCfgSpiGpioEn = new Button();
            this.cmbBxSpiPinCfgSpiGpioSel = new ComboBox();
            this.lblVia = new Label();
            this.txtBxSpiFreq = new TextBox();
            this.nupSpiDivCkDiv = new NumericUpDown();
            this.numUpDwnSpiFdSizeFdSize = new NumericUpDown();
            this.cmbBxSpiFdTargNode = new ComboBox();
            this.cmbBxSpiFdTargSsel = new ComboBox();
            this.cmbBxSpiCfgSpiFdSs = new ComboBox();
            this.panRegFD = new Panel();
            this.cmbBxSpiCfgTnlOwner = new ComboBox();
            this.cmbBxDtCfg = new ComboBox();
            this.chkLstBxSpiInt = new CheckedListBox();
            this.btnSpiCfgEnFdCs = new Button();
            this.btnDtCgfDtEn = new Button();
            this.txtBxSpiCfgSpiMode = new TextBox();
            this.gpSpiCfg = new GroupBox();
            this.picBxSS0 = new PictureBox();
            this.picBxSS1 = new PictureBox();
            this.picBxSS2 = new PictureBox();
            this.btnGenRegRead = new Button();
            this.btnGenRegWrite = new Button();
            this.gpPinIOandIntReg = new GroupBox();
            this.chkbx_prgbyslv1 = new CheckBox();
            this.clearAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pbTDMChMap = new PictureBox();
            this.SuspendLayout();
            // MainTab
            this.MainTab.Name = "MainTab";
            this.MainTab.Dock = DockStyle.Fill;
            this.Controls.Add(this.MainTab);
            // tabCntrl_GeneralView
            this.tabCntrl_GeneralView.Name = "tabCntrl_GeneralView";
            this.tabCntrl_GeneralView.Dock = DockStyle.Fill;
            this.MainTab_GeneralView.Controls.Add(this.tabCntrl_GeneralView);
            // gpGenericRegReadWrite
            this.gpGenericRegReadWrite.Name = "gpGenericRegReadWrite";
            this.gpGenericRegReadWrite.Text = "Generic Reg Read Write";
            this.gpGenericRegReadWrite.Size = new Size(520, 436);
            this.gpGenericRegReadWrite.Location = new Point(6, 6);
            this.tbPg_GenReg.Controls.Add(this.gpGenericRegReadWrite);
            // btnRefresh
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.Size = new Size(100, 23);
            this.btnRefresh.Location = new Point(6, 20);
            this.gpGenericRegReadWrite.Controls.Add(this.btnRefresh);
            // panelI2caddresses
            this.panelI2caddresses.Name = "panelI2caddresses";
            this.panelI2caddresses.Size = new Size(520, 592);
            this.panelI2caddresses.AutoScroll = true;
            flowOther.Controls.Add(this.panelI2caddresses);
            // textBoxAdiA2bMasterI2C
            this.textBoxAdiA2bMasterI2C.Name = "textBoxAdiA2bMasterI2C";
            this.textBoxAdiA2bMasterI2C.Location = new Point(6, 6);
            this.panelI2caddresses.Controls.Add(this.textBoxAdiA2bMasterI2C);
            // textBoxAdiA2bBusI2C
            this.textBoxAdiA2bBusI2C.Name = "textBoxAdiA2bBusI2C";
            this.textBoxAdiA2bBusI2C.Location = new Point(6, 32);
            this.panelI2caddresses.Controls.Add(this.textBoxAdiA2bBusI2C);
            // MasterAddrBox
            this.MasterAddrBox.Name = "MasterAddrBox";
            this.MasterAddrBox.Items.AddRange(new object[] { "0x", "0x20", "0x14", "0x18", "0x1C" });
            this.MasterAddrBox.Location = new Point(6, 46);
            this.gpGenericRegReadWrite.Controls.Add(this.MasterAddrBox);
            // nup_CableLen
            this.nup_CableLen.Name = "nup_CableLen";
            this.nup_CableLen.Location = new Point(6, 72);
            this.gpGenericRegReadWrite.Controls.Add(this.nup_CableLen);
            // lbCableLength
            this.lbCableLength.Name = "lbCableLength";
            this.lbCableLength.Text = "Cable Length";
            this.lbCableLength.AutoSize = true;
            this.lbCableLength.Location = new Point(6, 98);
            this.gpGenericRegReadWrite.Controls.Add(this.lbCableLength);
            // ChkBxLoadMaxValueForAllReg
            this.ChkBxLoadMaxValueForAllReg.Name = "ChkBxLoadMaxValueForAllReg";
            this.ChkBxLoadMaxValueForAllReg.Text = "Chk Bx Load Max Value For All Reg";
            this.ChkBxLoadMaxValueForAllReg.AutoSize = true;
            this.ChkBxLoadMaxValueForAllReg.Location = new Point(6, 58);
            this.panelI2caddresses.Controls.Add(this.ChkBxLoadMaxValueForAllReg);
            // BtnWrite
            this.BtnWrite.Name = "BtnWrite";
            this.BtnWrite.Text = "Btn Write";
            this.BtnWrite.Size = new Size(100, 23);
            flowRegView.Controls.Add(this.BtnWrite);
            // BtnRead
            this.BtnRead.Name = "BtnRead";
            this.BtnRead.Text = "Btn Read";
            this.BtnRead.Size = new Size(100, 23);
            flowRegView.Controls.Add(this.BtnRead);
            // tbSPIConfig
            this.tbSPIConfig.Name = "tbSPIConfig";
            this.tbSPIConfig.Text = "SPIConfig";
            this.tbSPIConfig.Size = new Size(520, 40);
            flowOther.Controls.Add(this.tbSPIConfig);
            // MainTab_RegisterView
            this.MainTab_RegisterView.Name = "MainTab_RegisterView";
            this.MainTab_RegisterView.Text = "Register View";
            this.MainTab_RegisterView.AutoScroll = true;
            flowRegView.Dock = DockStyle.Bottom;
            flowRegView.Height = 30;
            this.MainTab_RegisterView.Controls.Add(flowRegView);
            // tabControl2
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.Dock = DockStyle.Fill;
            // tbPg_GenReg
            this.tbPg_GenReg.Name = "tbPg_GenReg";
            this.tbPg_GenReg.Text = "Gen Reg";
            this.tbPg_GenReg.AutoScroll = true;
            // rchtextBxA2BRegFile
            this.rchtextBxA2BRegFile.Name = "rchtextBxA2BRegFile";
            this.rchtextBxA2BRegFile.Size = new Size(500, 150);
            flowOther.Controls.Add(this.rchtextBxA2BRegFile);
            // chkbxPrgmDuringDscvry
            this.chkbxPrgmDuringDscvry.Name = "chkbxPrgmDuringDscvry";
            this.chkbxPrgmDuringDscvry.Text = "Prgm During Dscvry";
            this.chkbxPrgmDuringDscvry.AutoSize = true;
            flowOther.Controls.Add(this.chkbxPrgmDuringDscvry);
            flowOther.Controls.AddRange(new Control[] { this.btnBrowse, this.btnBlockRegEdit, this.btnBlockRegProgram, this.lblBlockRegQmark });
            // grpBox_TransAuthentication
            this.grpBox_TransAuthentication.Name = "grpBox_TransAuthentication";
            this.grpBox_TransAuthentication.Text = "Box Trans Authentication";
            this.grpBox_TransAuthentication.Size = new Size(520, 124);
            this.grpBox_TransAuthentication.Location = new Point(6, 445);
            this.tbPg_GenReg.Controls.Add(this.grpBox_TransAuthentication);
            // chkBxLclPwrd
            this.chkBxLclPwrd.Name = "chkBxLclPwrd";
            this.chkBxLclPwrd.Text = "Lcl Pwrd";
            this.chkBxLclPwrd.AutoSize = true;
            this.chkBxLclPwrd.Location = new Point(6, 20);
            this.grpBox_TransAuthentication.Controls.Add(this.chkBxLclPwrd);
            // chkBoxOneGrpRegSelect
            this.chkBoxOneGrpRegSelect.Name = "chkBoxOneGrpRegSelect";
            this.chkBoxOneGrpRegSelect.Text = "Box One Grp Reg Select";
            this.chkBoxOneGrpRegSelect.AutoSize = true;
            this.chkBoxOneGrpRegSelect.Location = new Point(6, 46);
            this.grpBox_TransAuthentication.Controls.Add(this.chkBoxOneGrpRegSelect);
            // chkBxAllGrpRegSelect
            this.chkBxAllGrpRegSelect.Name = "chkBxAllGrpRegSelect";
            this.chkBxAllGrpRegSelect.Text = "All Grp Reg Select";
            this.chkBxAllGrpRegSelect.AutoSize = true;
            this.chkBxAllGrpRegSelect.Location = new Point(6, 72);
            this.grpBox_TransAuthentication.Controls.Add(this.chkBxAllGrpRegSelect);
            // lblDumpRegisters
            this.lblDumpRegisters.Name = "lblDumpRegisters";
            this.lblDumpRegisters.Text = "Dump Registers";
            this.lblDumpRegisters.AutoSize = true;
            this.lblDumpRegisters.Location = new Point(6, 124);
            this.gpGenericRegReadWrite.Controls.Add(this.lblDumpRegisters);
            // btnDownloadRegisters
            this.btnDownloadRegisters.Name = "btnDownloadRegisters";
            this.btnDownloadRegisters.Text = "Download Registers";
            this.btnDownloadRegisters.Size = new Size(100, 23);
            this.btnDownloadRegisters.Location = new Point(6, 150);
            this.gpGenericRegReadWrite.Controls.Add(this.btnDownloadRegisters);
            // btnUploadRegisters
            this.btnUploadRegisters.Name = "btnUploadRegisters";
            this.btnUploadRegisters.Text = "Upload Registers";
            this.btnUploadRegisters.Size = new Size(100, 23);
            this.btnUploadRegisters.Location = new Point(6, 176);
            this.gpGenericRegReadWrite.Controls.Add(this.btnUploadRegisters);
            // btnBlockRegProgram
            this.btnBlockRegProgram.Name = "btnBlockRegProgram";
            this.btnBlockRegProgram.Text = "Block Reg Program";
            this.btnBlockRegProgram.Size = new Size(120, 23);
            this.btnBlockRegProgram.Location = new Point(6, 20);
            // gp_Id
            this.gp_Id.Name = "gp_Id";
            this.gp_Id.Text = "Id";
            this.gp_Id.Size = new Size(520, 150);
            this.gp_Id.Location = new Point(6, 6);
            this.tbID.Controls.Add(this.gp_Id);
            // cmBx_Version
            this.cmBx_Version.Name = "cmBx_Version";
            this.cmBx_Version.Items.AddRange(ADI_A2B_Analyzer.Constsettings.A2B_VERSIONS);
            this.cmBx_Version.Location = new Point(6, 20);
            this.gp_Id.Controls.Add(this.cmBx_Version);
            // tbPg_Status
            this.tbPg_Status.Name = "tbPg_Status";
            this.tbPg_Status.Text = "Status";
            this.tbPg_Status.AutoScroll = true;
            // grpBox_SpreadSpectrum
            this.grpBox_SpreadSpectrum.Name = "grpBox_SpreadSpectrum";
            this.grpBox_SpreadSpectrum.Text = "Box Spread Spectrum";
            this.grpBox_SpreadSpectrum.Size = new Size(520, 40);
            this.grpBox_SpreadSpectrum.Location = new Point(6, 6);
            this.tbPg_Status.Controls.Add(this.grpBox_SpreadSpectrum);
            // gpStatusRegs
            this.gpStatusRegs.Name = "gpStatusRegs";
            this.gpStatusRegs.Text = "Status Regs";
            this.gpStatusRegs.Size = new Size(520, 592);
            this.gpStatusRegs.Location = new Point(6, 49);
            this.tbPg_Status.Controls.Add(this.gpStatusRegs);
            // cmboBox_SsMode
            this.cmboBox_SsMode.Name = "cmboBox_SsMode";
            this.cmboBox_SsMode.Items.AddRange(new object[] { "0", "1", "2", "3" });
            this.cmboBox_SsMode.Location = new Point(6, 20);
            this.gpStatusRegs.Controls.Add(this.cmboBox_SsMode);
            // tbInterrupConfig
            this.tbInterrupConfig.Name = "tbInterrupConfig";
            this.tbInterrupConfig.Text = "Interrup Config";
            this.tbInterrupConfig.AutoScroll = true;
            // gp_I2S
            this.gp_I2S.Name = "gp_I2S";
            this.gp_I2S.Text = "I2 S";
            this.gp_I2S.Size = new Size(520, 280);
            this.gp_I2S.Location = new Point(6, 6);
            this.tbInterrupConfig.Controls.Add(this.gp_I2S);
            // gp_Config
            this.gp_Config.Name = "gp_Config";
            this.gp_Config.Text = "Config";
            this.gp_Config.Size = new Size(520, 1008);
            this.gp_Config.Location = new Point(6, 6);
            this.tbAudioConfig.Controls.Add(this.gp_Config);
            // cmBx_PDMRate
            this.cmBx_PDMRate.Name = "cmBx_PDMRate";
            this.cmBx_PDMRate.Items.AddRange(new object[] { "0", "1", "2", "3" });
            this.cmBx_PDMRate.Location = new Point(6, 20);
            this.gp_Config.Controls.Add(this.cmBx_PDMRate);
            // cmBx_PDM0Slots
            this.cmBx_PDM0Slots.Name = "cmBx_PDM0Slots";
            this.cmBx_PDM0Slots.Items.AddRange(new object[] { "0", "1" });
            this.cmBx_PDM0Slots.Location = new Point(6, 20);
            this.gp_PDM.Controls.Add(this.cmBx_PDM0Slots);
            // bt_PDM0Polarity
            this.bt_PDM0Polarity.Name = "bt_PDM0Polarity";
            this.bt_PDM0Polarity.Text = "PDM0 Polarity";
            this.bt_PDM0Polarity.Size = new Size(100, 23);
            this.bt_PDM0Polarity.Location = new Point(6, 46);
            this.gp_PDM.Controls.Add(this.bt_PDM0Polarity);
            // ptBx_PDM0Polarity_rising
            this.ptBx_PDM0Polarity_rising.Name = "ptBx_PDM0Polarity_rising";
            this.ptBx_PDM0Polarity_rising.Size = new Size(41, 17);
            this.ptBx_PDM0Polarity_rising.Location = new Point(6, 72);
            this.gp_PDM.Controls.Add(this.ptBx_PDM0Polarity_rising);
            // ptBx_PDM0Polarity_falling
            this.ptBx_PDM0Polarity_falling.Name = "ptBx_PDM0Polarity_falling";
            this.ptBx_PDM0Polarity_falling.Size = new Size(41, 17);
            this.ptBx_PDM0Polarity_falling.Location = new Point(6, 92);
            this.gp_PDM.Controls.Add(this.ptBx_PDM0Polarity_falling);
            // cmBx_PDM1Slots
            this.cmBx_PDM1Slots.Name = "cmBx_PDM1Slots";
            this.cmBx_PDM1Slots.Items.AddRange(new object[] { "0", "1" });
            this.cmBx_PDM1Slots.Location = new Point(6, 112);
            this.gp_PDM.Controls.Add(this.cmBx_PDM1Slots);
            // bt_PDM1Polarity
            this.bt_PDM1Polarity.Name = "bt_PDM1Polarity";
            this.bt_PDM1Polarity.Text = "PDM1 Polarity";
            this.bt_PDM1Polarity.Size = new Size(100, 23);
            this.bt_PDM1Polarity.Location = new Point(6, 138);
            this.gp_PDM.Controls.Add(this.bt_PDM1Polarity);
            // ptBx_PDM1Polarity_rising
            this.ptBx_PDM1Polarity_rising.Name = "ptBx_PDM1Polarity_rising";
            this.ptBx_PDM1Polarity_rising.Size = new Size(41, 17);
            this.ptBx_PDM1Polarity_rising.Location = new Point(6, 164);
            this.gp_PDM.Controls.Add(this.ptBx_PDM1Polarity_rising);
            // ptBx_PDM1Polarity_falling
            this.ptBx_PDM1Polarity_falling.Name = "ptBx_PDM1Polarity_falling";
            this.ptBx_PDM1Polarity_falling.Size = new Size(41, 17);
            this.ptBx_PDM1Polarity_falling.Location = new Point(6, 184);
            this.gp_PDM.Controls.Add(this.ptBx_PDM1Polarity_falling);
            // lb_PDMDataOut
            this.lb_PDMDataOut.Name = "lb_PDMDataOut";
            this.lb_PDMDataOut.Text = "PDMData Out";
            this.lb_PDMDataOut.AutoSize = true;
            this.lb_PDMDataOut.Location = new Point(6, 204);
            this.gp_PDM.Controls.Add(this.lb_PDMDataOut);
            // cmbBox_PdmDest
            this.cmbBox_PdmDest.Name = "cmbBox_PdmDest";
            this.cmbBox_PdmDest.Items.AddRange(new object[] { "0", "1", "2" });
            this.cmbBox_PdmDest.Location = new Point(6, 230);
            this.gp_PDM.Controls.Add(this.cmbBox_PdmDest);
            // gp_PINCFG
            this.gp_PINCFG.Name = "gp_PINCFG";
            this.gp_PINCFG.Text = "PINCFG";
            this.gp_PINCFG.Size = new Size(520, 1346);
            this.gp_PINCFG.Location = new Point(6, 6);
            this.tbPg_PinIOandInterrupt.Controls.Add(this.gp_PINCFG);
            // chkBxInvPdmClock
            this.chkBxInvPdmClock.Name = "chkBxInvPdmClock";
            this.chkBxInvPdmClock.Text = "Inv Pdm Clock";
            this.chkBxInvPdmClock.AutoSize = true;
            this.chkBxInvPdmClock.Location = new Point(6, 20);
            this.gp_PINCFG.Controls.Add(this.chkBxInvPdmClock);
            // gp_PDM
            this.gp_PDM.Name = "gp_PDM";
            this.gp_PDM.Text = "PDM";
            this.gp_PDM.Size = new Size(520, 280);
            this.gp_PDM.Location = new Point(6, 6);
            this.tbPinConfig.Controls.Add(this.gp_PDM);
            // gpAnalogTuningRegs
            this.gpAnalogTuningRegs.Name = "gpAnalogTuningRegs";
            this.gpAnalogTuningRegs.Text = "Analog Tuning Regs";
            this.gpAnalogTuningRegs.Size = new Size(520, 228);
            this.gpAnalogTuningRegs.Location = new Point(6, 289);
            this.tbPinConfig.Controls.Add(this.gpAnalogTuningRegs);
            // lb_RegisterAddrHeader_AnalogTuning
            this.lb_RegisterAddrHeader_AnalogTuning.Name = "lb_RegisterAddrHeader_AnalogTuning";
            this.lb_RegisterAddrHeader_AnalogTuning.Text = "Register Addr Header Analog Tuning";
            this.lb_RegisterAddrHeader_AnalogTuning.AutoSize = true;
            this.lb_RegisterAddrHeader_AnalogTuning.Location = new Point(6, 20);
            this.gpAnalogTuningRegs.Controls.Add(this.lb_RegisterAddrHeader_AnalogTuning);
            // lb_RegisterHeader_AnalogTuning
            this.lb_RegisterHeader_AnalogTuning.Name = "lb_RegisterHeader_AnalogTuning";
            this.lb_RegisterHeader_AnalogTuning.Text = "Register Header Analog Tuning";
            this.lb_RegisterHeader_AnalogTuning.AutoSize = true;
            this.lb_RegisterHeader_AnalogTuning.Location = new Point(6, 46);
            this.gpAnalogTuningRegs.Controls.Add(this.lb_RegisterHeader_AnalogTuning);
            // lb_RegisterValueHeader_AnalogTuning
            this.lb_RegisterValueHeader_AnalogTuning.Name = "lb_RegisterValueHeader_AnalogTuning";
            this.lb_RegisterValueHeader_AnalogTuning.Text = "Register Value Header Analog Tuning";
            this.lb_RegisterValueHeader_AnalogTuning.AutoSize = true;
            this.lb_RegisterValueHeader_AnalogTuning.Location = new Point(6, 72);
            this.gpAnalogTuningRegs.Controls.Add(this.lb_RegisterValueHeader_AnalogTuning);
            // chkBxAnalogTuninggp
            this.chkBxAnalogTuninggp.Name = "chkBxAnalogTuninggp";
            this.chkBxAnalogTuninggp.Text = "Analog Tuninggp";
            this.chkBxAnalogTuninggp.AutoSize = true;
            this.chkBxAnalogTuninggp.Location = new Point(6, 98);
            this.gpAnalogTuningRegs.Controls.Add(this.chkBxAnalogTuninggp);
            // chkBxTxbctl
            this.chkBxTxbctl.Name = "chkBxTxbctl";
            this.chkBxTxbctl.Text = "Txbctl";
            this.chkBxTxbctl.AutoSize = true;
            this.chkBxTxbctl.Location = new Point(6, 124);
            this.gpAnalogTuningRegs.Controls.Add(this.chkBxTxbctl);
            // textBoxRegTxbctl
            this.textBoxRegTxbctl.Name = "textBoxRegTxbctl";
            this.textBoxRegTxbctl.Location = new Point(6, 46);
            this.gpStatusRegs.Controls.Add(this.textBoxRegTxbctl);
            // lblTxbctlAddr
            this.lblTxbctlAddr.Name = "lblTxbctlAddr";
            this.lblTxbctlAddr.Text = "Txbctl Addr";
            this.lblTxbctlAddr.AutoSize = true;
            this.lblTxbctlAddr.Location = new Point(6, 150);
            this.gpAnalogTuningRegs.Controls.Add(this.lblTxbctlAddr);
            // chkBxTxactl
            this.chkBxTxactl.Name = "chkBxTxactl";
            this.chkBxTxactl.Text = "Txactl";
            this.chkBxTxactl.AutoSize = true;
            this.chkBxTxactl.Location = new Point(6, 176);
            this.gpAnalogTuningRegs.Controls.Add(this.chkBxTxactl);
            // textBoxRegTxactl
            this.textBoxRegTxactl.Name = "textBoxRegTxactl";
            this.textBoxRegTxactl.Location = new Point(6, 72);
            this.gpStatusRegs.Controls.Add(this.textBoxRegTxactl);
            // lblTxactlAddr
            this.lblTxactlAddr.Name = "lblTxactlAddr";
            this.lblTxactlAddr.Text = "Txactl Addr";
            this.lblTxactlAddr.AutoSize = true;
            this.lblTxactlAddr.Location = new Point(6, 202);
            this.gpAnalogTuningRegs.Controls.Add(this.lblTxactlAddr);
            // chkBxDisableSlotAutoCalc
            this.chkBxDisableSlotAutoCalc.Name = "chkBxDisableSlotAutoCalc";
            this.chkBxDisableSlotAutoCalc.Text = "Disable Slot Auto Calc";
            this.chkBxDisableSlotAutoCalc.AutoSize = true;
            this.chkBxDisableSlotAutoCalc.Location = new Point(6, 84);
            this.panelI2caddresses.Controls.Add(this.chkBxDisableSlotAutoCalc);
            // tbPg_PRBS
            this.tbPg_PRBS.Name = "tbPg_PRBS";
            this.tbPg_PRBS.Text = "PRBS";
            this.tbPg_PRBS.AutoScroll = true;
            // gpBxDownSlotEnhance
            this.gpBxDownSlotEnhance.Name = "gpBxDownSlotEnhance";
            this.gpBxDownSlotEnhance.Text = "Bx Down Slot Enhance";
            this.gpBxDownSlotEnhance.Size = new Size(520, 40);
            this.gpBxDownSlotEnhance.Location = new Point(6, 6);
            this.tbPg_PRBS.Controls.Add(this.gpBxDownSlotEnhance);
            // gpBxUpSlotEnhance
            this.gpBxUpSlotEnhance.Name = "gpBxUpSlotEnhance";
            this.gpBxUpSlotEnhance.Text = "Bx Up Slot Enhance";
            this.gpBxUpSlotEnhance.Size = new Size(520, 40);
            this.gpBxUpSlotEnhance.Location = new Point(6, 49);
            this.tbPg_PRBS.Controls.Add(this.gpBxUpSlotEnhance);
            // tb_GviewSlotEnhance
            this.tb_GviewSlotEnhance.Name = "tb_GviewSlotEnhance";
            this.tb_GviewSlotEnhance.Location = new Point(6, 289);
            this.tbInterrupConfig.Controls.Add(this.tb_GviewSlotEnhance);
            // chkBxApplyToAllNodes
            this.chkBxApplyToAllNodes.Name = "chkBxApplyToAllNodes";
            this.chkBxApplyToAllNodes.Text = "Apply To All Nodes";
            this.chkBxApplyToAllNodes.AutoSize = true;
            this.chkBxApplyToAllNodes.Location = new Point(6, 46);
            this.gp_Id.Controls.Add(this.chkBxApplyToAllNodes);
            // btnApplyToOtherNodes
            this.btnApplyToOtherNodes.Name = "btnApplyToOtherNodes";
            this.btnApplyToOtherNodes.Text = "Apply To Other Nodes";
            this.btnApplyToOtherNodes.Size = new Size(100, 23);
            this.btnApplyToOtherNodes.Location = new Point(6, 72);
            this.gp_Id.Controls.Add(this.btnApplyToOtherNodes);
            // MainTab_GeneralView
            this.MainTab_GeneralView.Name = "MainTab_GeneralView";
            this.MainTab_GeneralView.Text = "General View";
            this.MainTab_GeneralView.AutoScroll = true;
            // cklBxApplyToOtherNodes
            this.cklBxApplyToOtherNodes.Name = "cklBxApplyToOtherNodes";
            this.cklBxApplyToOtherNodes.Size = new Size(500, 150);
            this.cklBxApplyToOtherNodes.Location = new Point(6, 46);
            this.gp_PINCFG.Controls.Add(this.cklBxApplyToOtherNodes);
            // bt_HeaderCountError
            this.bt_HeaderCountError.Name = "bt_HeaderCountError";
            this.bt_HeaderCountError.Text = "Header Count Error";
            this.bt_HeaderCountError.Size = new Size(100, 23);
            this.bt_HeaderCountError.Location = new Point(6, 46);
            this.gp_Config.Controls.Add(this.bt_HeaderCountError);
            // bt_BitErrorCountOverflowError
            this.bt_BitErrorCountOverflowError.Name = "bt_BitErrorCountOverflowError";
            this.bt_BitErrorCountOverflowError.Text = "Bit Error Count Overflow Error";
            this.bt_BitErrorCountOverflowError.Size = new Size(100, 23);
            this.bt_BitErrorCountOverflowError.Location = new Point(6, 72);
            this.gp_Config.Controls.Add(this.bt_BitErrorCountOverflowError);
            // bt_SRFMiss
            this.bt_SRFMiss.Name = "bt_SRFMiss";
            this.bt_SRFMiss.Text = "SRFMiss";
            this.bt_SRFMiss.Size = new Size(100, 23);
            this.bt_SRFMiss.Location = new Point(6, 202);
            this.gpGenericRegReadWrite.Controls.Add(this.bt_SRFMiss);
            // bt_SRFCRCError
            this.bt_SRFCRCError.Name = "bt_SRFCRCError";
            this.bt_SRFCRCError.Text = "SRFCRCError";
            this.bt_SRFCRCError.Size = new Size(100, 23);
            this.bt_SRFCRCError.Location = new Point(6, 98);
            this.gp_Config.Controls.Add(this.bt_SRFCRCError);
            // bt_I2CError
            this.bt_I2CError.Name = "bt_I2CError";
            this.bt_I2CError.Text = "I2 CError";
            this.bt_I2CError.Size = new Size(100, 23);
            this.bt_I2CError.Location = new Point(6, 124);
            this.gp_Config.Controls.Add(this.bt_I2CError);
            // bt_InterruptFrameCRCError
            this.bt_InterruptFrameCRCError.Name = "bt_InterruptFrameCRCError";
            this.bt_InterruptFrameCRCError.Text = "Interrupt Frame CRCError";
            this.bt_InterruptFrameCRCError.Size = new Size(100, 23);
            this.bt_InterruptFrameCRCError.Location = new Point(6, 150);
            this.gp_Config.Controls.Add(this.bt_InterruptFrameCRCError);
            // bt_DiscoveryCompletion
            this.bt_DiscoveryCompletion.Name = "bt_DiscoveryCompletion";
            this.bt_DiscoveryCompletion.Text = "Discovery Completion";
            this.bt_DiscoveryCompletion.Size = new Size(100, 23);
            this.bt_DiscoveryCompletion.Location = new Point(6, 176);
            this.gp_Config.Controls.Add(this.bt_DiscoveryCompletion);
            // bt_SlaveInterrupt
            this.bt_SlaveInterrupt.Name = "bt_SlaveInterrupt";
            this.bt_SlaveInterrupt.Text = "Slave Interrupt";
            this.bt_SlaveInterrupt.Size = new Size(100, 23);
            this.bt_SlaveInterrupt.Location = new Point(6, 20);
            this.gpRespCycs.Controls.Add(this.bt_SlaveInterrupt);
            // bt_IO0
            this.bt_IO0.Name = "bt_IO0";
            this.bt_IO0.Text = "IO0";
            this.bt_IO0.Size = new Size(100, 23);
            this.bt_IO0.Location = new Point(6, 202);
            this.gp_Config.Controls.Add(this.bt_IO0);
            // bt_IO1
            this.bt_IO1.Name = "bt_IO1";
            this.bt_IO1.Text = "IO1";
            this.bt_IO1.Size = new Size(100, 23);
            this.bt_IO1.Location = new Point(6, 228);
            this.gp_Config.Controls.Add(this.bt_IO1);
            // bt_IO2
            this.bt_IO2.Name = "bt_IO2";
            this.bt_IO2.Text = "IO2";
            this.bt_IO2.Size = new Size(100, 23);
            this.bt_IO2.Location = new Point(6, 254);
            this.gp_Config.Controls.Add(this.bt_IO2);
            // bt_IO3
            this.bt_IO3.Name = "bt_IO3";
            this.bt_IO3.Text = "IO3";
            this.bt_IO3.Size = new Size(100, 23);
            this.bt_IO3.Location = new Point(6, 280);
            this.gp_Config.Controls.Add(this.bt_IO3);
            // bt_IO4
            this.bt_IO4.Name = "bt_IO4";
            this.bt_IO4.Text = "IO4";
            this.bt_IO4.Size = new Size(100, 23);
            this.bt_IO4.Location = new Point(6, 306);
            this.gp_Config.Controls.Add(this.bt_IO4);
            // bt_IO5
            this.bt_IO5.Name = "bt_IO5";
            this.bt_IO5.Text = "IO5";
            this.bt_IO5.Size = new Size(100, 23);
            this.bt_IO5.Location = new Point(6, 332);
            this.gp_Config.Controls.Add(this.bt_IO5);
            // bt_IO6
            this.bt_IO6.Name = "bt_IO6";
            this.bt_IO6.Text = "IO6";
            this.bt_IO6.Size = new Size(100, 23);
            this.bt_IO6.Location = new Point(6, 358);
            this.gp_Config.Controls.Add(this.bt_IO6);
            // bt_IO7
            this.bt_IO7.Name = "bt_IO7";
            this.bt_IO7.Text = "IO7";
            this.bt_IO7.Size = new Size(100, 23);
            this.bt_IO7.Location = new Point(6, 384);
            this.gp_Config.Controls.Add(this.bt_IO7);
            // cmbBxI2SInterface
            this.cmbBxI2SInterface.Name = "cmbBxI2SInterface";
            this.cmbBxI2SInterface.Items.AddRange(new object[] { "0", "1" });
            this.cmbBxI2SInterface.Location = new Point(6, 315);
            this.tbInterrupConfig.Controls.Add(this.cmbBxI2SInterface);
            // trackBar_TxOffset
            this.trackBar_TxOffset.Name = "trackBar_TxOffset";
            this.trackBar_TxOffset.Location = new Point(6, 199);
            this.gp_PINCFG.Controls.Add(this.trackBar_TxOffset);
            // txtBx_TxOffsetValue
            this.txtBx_TxOffsetValue.Name = "txtBx_TxOffsetValue";
            this.txtBx_TxOffsetValue.Location = new Point(6, 225);
            this.gp_PINCFG.Controls.Add(this.txtBx_TxOffsetValue);
            // trackBar_RxOffset
            this.trackBar_RxOffset.Name = "trackBar_RxOffset";
            this.trackBar_RxOffset.Location = new Point(6, 251);
            this.gp_PINCFG.Controls.Add(this.trackBar_RxOffset);
            // txtBx_RxOffsetValue
            this.txtBx_RxOffsetValue.Name = "txtBx_RxOffsetValue";
            this.txtBx_RxOffsetValue.Location = new Point(6, 277);
            this.gp_PINCFG.Controls.Add(this.txtBx_RxOffsetValue);
            // trackBar_SyncOffset
            this.trackBar_SyncOffset.Name = "trackBar_SyncOffset";
            this.trackBar_SyncOffset.Location = new Point(6, 20);
            this.gp_I2S.Controls.Add(this.trackBar_SyncOffset);
            // txtBx_SyncOffsetValue
            this.txtBx_SyncOffsetValue.Name = "txtBx_SyncOffsetValue";
            this.txtBx_SyncOffsetValue.Location = new Point(6, 46);
            this.gp_I2S.Controls.Add(this.txtBx_SyncOffsetValue);
            // cmBx_TDMMode
            this.cmBx_TDMMode.Name = "cmBx_TDMMode";
            this.cmBx_TDMMode.Items.AddRange(new object[] { "Custom Mode", "PDM Mode", "PDMx2 Mode", "Default Mode" });
            this.cmBx_TDMMode.Location = new Point(6, 72);
            this.gp_I2S.Controls.Add(this.cmBx_TDMMode);
            // cmBx_TDMSlotSize
            this.cmBx_TDMSlotSize.Name = "cmBx_TDMSlotSize";
            this.cmBx_TDMSlotSize.Items.AddRange(new object[] { "0", "1" });
            this.cmBx_TDMSlotSize.Location = new Point(6, 98);
            this.gp_I2S.Controls.Add(this.cmBx_TDMSlotSize);
            // btnSyncDisable
            this.btnSyncDisable.Name = "btnSyncDisable";
            this.btnSyncDisable.Text = "Sync Disable";
            this.btnSyncDisable.Size = new Size(100, 23);
            this.btnSyncDisable.Location = new Point(6, 341);
            this.tbInterrupConfig.Controls.Add(this.btnSyncDisable);
            // cmBx_I2SRate
            this.cmBx_I2SRate.Name = "cmBx_I2SRate";
            this.cmBx_I2SRate.Items.AddRange(new object[] { "0", "1", "2", "3", "4", "5" });
            this.cmBx_I2SRate.Location = new Point(6, 124);
            this.gp_I2S.Controls.Add(this.cmBx_I2SRate);
            // ChkBox_RRValidExtraBit
            this.ChkBox_RRValidExtraBit.Name = "ChkBox_RRValidExtraBit";
            this.ChkBox_RRValidExtraBit.Text = "Chk Box RRValid Extra Bit";
            this.ChkBox_RRValidExtraBit.AutoSize = true;
            this.ChkBox_RRValidExtraBit.Location = new Point(6, 410);
            this.gp_Config.Controls.Add(this.ChkBox_RRValidExtraBit);
            // chkBox_RRValidLSB
            this.chkBox_RRValidLSB.Name = "chkBox_RRValidLSB";
            this.chkBox_RRValidLSB.Text = "Box RRValid LSB";
            this.chkBox_RRValidLSB.AutoSize = true;
            this.chkBox_RRValidLSB.Location = new Point(6, 436);
            this.gp_Config.Controls.Add(this.chkBox_RRValidLSB);
            // Btn_GPIO1_polarity
            this.Btn_GPIO1_polarity.Name = "Btn_GPIO1_polarity";
            this.Btn_GPIO1_polarity.Text = "Btn GPIO1 polarity";
            this.Btn_GPIO1_polarity.Size = new Size(100, 23);
            this.Btn_GPIO1_polarity.Location = new Point(6, 20);
            this.gp_ConfigNode.Controls.Add(this.Btn_GPIO1_polarity);
            // ptbx_GPIO1_rising
            this.ptbx_GPIO1_rising.Name = "ptbx_GPIO1_rising";
            this.ptbx_GPIO1_rising.Size = new Size(41, 17);
            this.ptbx_GPIO1_rising.Location = new Point(6, 303);
            this.gp_PINCFG.Controls.Add(this.ptbx_GPIO1_rising);
            // ptbx_GPIO1_falling
            this.ptbx_GPIO1_falling.Name = "ptbx_GPIO1_falling";
            this.ptbx_GPIO1_falling.Size = new Size(41, 17);
            this.ptbx_GPIO1_falling.Location = new Point(6, 323);
            this.gp_PINCFG.Controls.Add(this.ptbx_GPIO1_falling);
            // Btn_GPIO2_polarity
            this.Btn_GPIO2_polarity.Name = "Btn_GPIO2_polarity";
            this.Btn_GPIO2_polarity.Text = "Btn GPIO2 polarity";
            this.Btn_GPIO2_polarity.Size = new Size(100, 23);
            this.Btn_GPIO2_polarity.Location = new Point(6, 46);
            this.gp_ConfigNode.Controls.Add(this.Btn_GPIO2_polarity);
            // ptbx_GPIO2_rising
            this.ptbx_GPIO2_rising.Name = "ptbx_GPIO2_rising";
            this.ptbx_GPIO2_rising.Size = new Size(41, 17);
            this.ptbx_GPIO2_rising.Location = new Point(6, 343);
            this.gp_PINCFG.Controls.Add(this.ptbx_GPIO2_rising);
            // ptbx_GPIO2_falling
            this.ptbx_GPIO2_falling.Name = "ptbx_GPIO2_falling";
            this.ptbx_GPIO2_falling.Size = new Size(41, 17);
            this.ptbx_GPIO2_falling.Location = new Point(6, 363);
            this.gp_PINCFG.Controls.Add(this.ptbx_GPIO2_falling);
            // Btn_GPIO3_polarity
            this.Btn_GPIO3_polarity.Name = "Btn_GPIO3_polarity";
            this.Btn_GPIO3_polarity.Text = "Btn GPIO3 polarity";
            this.Btn_GPIO3_polarity.Size = new Size(100, 23);
            this.Btn_GPIO3_polarity.Location = new Point(6, 72);
            this.gp_ConfigNode.Controls.Add(this.Btn_GPIO3_polarity);
            // ptbx_GPIO3_rising
            this.ptbx_GPIO3_rising.Name = "ptbx_GPIO3_rising";
            this.ptbx_GPIO3_rising.Size = new Size(41, 17);
            this.ptbx_GPIO3_rising.Location = new Point(6, 383);
            this.gp_PINCFG.Controls.Add(this.ptbx_GPIO3_rising);
            // ptbx_GPIO3_falling
            this.ptbx_GPIO3_falling.Name = "ptbx_GPIO3_falling";
            this.ptbx_GPIO3_falling.Size = new Size(41, 17);
            this.ptbx_GPIO3_falling.Location = new Point(6, 403);
            this.gp_PINCFG.Controls.Add(this.ptbx_GPIO3_falling);
            // Btn_GPIO4_polarity
            this.Btn_GPIO4_polarity.Name = "Btn_GPIO4_polarity";
            this.Btn_GPIO4_polarity.Text = "Btn GPIO4 polarity";
            this.Btn_GPIO4_polarity.Size = new Size(100, 23);
            this.Btn_GPIO4_polarity.Location = new Point(6, 98);
            this.gp_ConfigNode.Controls.Add(this.Btn_GPIO4_polarity);
            // ptbx_GPIO4_rising
            this.ptbx_GPIO4_rising.Name = "ptbx_GPIO4_rising";
            this.ptbx_GPIO4_rising.Size = new Size(41, 17);
            this.ptbx_GPIO4_rising.Location = new Point(6, 423);
            this.gp_PINCFG.Controls.Add(this.ptbx_GPIO4_rising);
            // ptbx_GPIO4_falling
            this.ptbx_GPIO4_falling.Name = "ptbx_GPIO4_falling";
            this.ptbx_GPIO4_falling.Size = new Size(41, 17);
            this.ptbx_GPIO4_falling.Location = new Point(6, 443);
            this.gp_PINCFG.Controls.Add(this.ptbx_GPIO4_falling);
            // Btn_GPIO5_polarity
            this.Btn_GPIO5_polarity.Name = "Btn_GPIO5_polarity";
            this.Btn_GPIO5_polarity.Text = "Btn GPIO5 polarity";
            this.Btn_GPIO5_polarity.Size = new Size(100, 23);
            this.Btn_GPIO5_polarity.Location = new Point(6, 124);
            this.gp_ConfigNode.Controls.Add(this.Btn_GPIO5_polarity);
            // ptbx_GPIO5_rising
            this.ptbx_GPIO5_rising.Name = "ptbx_GPIO5_rising";
            this.ptbx_GPIO5_rising.Size = new Size(41, 17);
            this.ptbx_GPIO5_rising.Location = new Point(6, 463);
            this.gp_PINCFG.Controls.Add(this.ptbx_GPIO5_rising);
            // ptbx_GPIO5_falling
            this.ptbx_GPIO5_falling.Name = "ptbx_GPIO5_falling";
            this.ptbx_GPIO5_falling.Size = new Size(41, 17);
            this.ptbx_GPIO5_falling.Location = new Point(6, 483);
            this.gp_PINCFG.Controls.Add(this.ptbx_GPIO5_falling);
            // Btn_GPIO6_polarity
            this.Btn_GPIO6_polarity.Name = "Btn_GPIO6_polarity";
            this.Btn_GPIO6_polarity.Text = "Btn GPIO6 polarity";
            this.Btn_GPIO6_polarity.Size = new Size(100, 23);
            this.Btn_GPIO6_polarity.Location = new Point(6, 150);
            this.gp_ConfigNode.Controls.Add(this.Btn_GPIO6_polarity);
            // ptbx_GPIO6_rising
            this.ptbx_GPIO6_rising.Name = "ptbx_GPIO6_rising";
            this.ptbx_GPIO6_rising.Size = new Size(41, 17);
            this.ptbx_GPIO6_rising.Location = new Point(6, 503);
            this.gp_PINCFG.Controls.Add(this.ptbx_GPIO6_rising);
            // ptbx_GPIO6_falling
            this.ptbx_GPIO6_falling.Name = "ptbx_GPIO6_falling";
            this.ptbx_GPIO6_falling.Size = new Size(41, 17);
            this.ptbx_GPIO6_falling.Location = new Point(6, 523);
            this.gp_PINCFG.Controls.Add(this.ptbx_GPIO6_falling);
            // Btn_GPIO7_polarity
            this.Btn_GPIO7_polarity.Name = "Btn_GPIO7_polarity";
            this.Btn_GPIO7_polarity.Text = "Btn GPIO7 polarity";
            this.Btn_GPIO7_polarity.Size = new Size(100, 23);
            this.Btn_GPIO7_polarity.Location = new Point(6, 98);
            this.gpStatusRegs.Controls.Add(this.Btn_GPIO7_polarity);
            // ptbx_GPIO7_rising
            this.ptbx_GPIO7_rising.Name = "ptbx_GPIO7_rising";
            this.ptbx_GPIO7_rising.Size = new Size(41, 17);
            this.ptbx_GPIO7_rising.Location = new Point(6, 124);
            this.gpStatusRegs.Controls.Add(this.ptbx_GPIO7_rising);
            // ptbx_GPIO7_falling
            this.ptbx_GPIO7_falling.Name = "ptbx_GPIO7_falling";
            this.ptbx_GPIO7_falling.Size = new Size(41, 17);
            this.ptbx_GPIO7_falling.Location = new Point(6, 144);
            this.gpStatusRegs.Controls.Add(this.ptbx_GPIO7_falling);
            // chkBxSustainPLLonGPIO
            this.chkBxSustainPLLonGPIO.Name = "chkBxSustainPLLonGPIO";
            this.chkBxSustainPLLonGPIO.Text = "Sustain PLLon GPIO";
            this.chkBxSustainPLLonGPIO.AutoSize = true;
            this.chkBxSustainPLLonGPIO.Location = new Point(6, 164);
            this.gpStatusRegs.Controls.Add(this.chkBxSustainPLLonGPIO);
            // CmbxSustainPLLonGPIO
            this.CmbxSustainPLLonGPIO.Name = "CmbxSustainPLLonGPIO";
            this.CmbxSustainPLLonGPIO.Items.AddRange(new object[] { "GPIO", "1", "2", "3", "4", "5", "6", "7" });
            this.CmbxSustainPLLonGPIO.Location = new Point(6, 190);
            this.gpStatusRegs.Controls.Add(this.CmbxSustainPLLonGPIO);
            // bt_IRQEdge
            this.bt_IRQEdge.Name = "bt_IRQEdge";
            this.bt_IRQEdge.Text = "IRQEdge";
            this.bt_IRQEdge.Size = new Size(100, 23);
            this.bt_IRQEdge.Location = new Point(6, 216);
            this.gpStatusRegs.Controls.Add(this.bt_IRQEdge);
            // bt_IRQTriState
            this.bt_IRQTriState.Name = "bt_IRQTriState";
            this.bt_IRQTriState.Text = "IRQTri State";
            this.bt_IRQTriState.Size = new Size(100, 23);
            this.bt_IRQTriState.Location = new Point(6, 242);
            this.gpStatusRegs.Controls.Add(this.bt_IRQTriState);
            // btn_DigitalPinDriverStrength
            this.btn_DigitalPinDriverStrength.Name = "btn_DigitalPinDriverStrength";
            this.btn_DigitalPinDriverStrength.Text = "Digital Pin Driver Strength";
            this.btn_DigitalPinDriverStrength.Size = new Size(100, 23);
            this.btn_DigitalPinDriverStrength.Location = new Point(6, 543);
            this.gp_PINCFG.Controls.Add(this.btn_DigitalPinDriverStrength);
            // Btn_GPIO0_output
            this.Btn_GPIO0_output.Name = "Btn_GPIO0_output";
            this.Btn_GPIO0_output.Text = "Btn GPIO0 output";
            this.Btn_GPIO0_output.Size = new Size(100, 23);
            this.Btn_GPIO0_output.Location = new Point(6, 176);
            this.gp_ConfigNode.Controls.Add(this.Btn_GPIO0_output);
            // Btn_GPIO1_output
            this.Btn_GPIO1_output.Name = "Btn_GPIO1_output";
            this.Btn_GPIO1_output.Text = "Btn GPIO1 output";
            this.Btn_GPIO1_output.Size = new Size(100, 23);
            this.Btn_GPIO1_output.Location = new Point(6, 202);
            this.gp_ConfigNode.Controls.Add(this.Btn_GPIO1_output);
            // Btn_GPIO2_output
            this.Btn_GPIO2_output.Name = "Btn_GPIO2_output";
            this.Btn_GPIO2_output.Text = "Btn GPIO2 output";
            this.Btn_GPIO2_output.Size = new Size(100, 23);
            this.Btn_GPIO2_output.Location = new Point(6, 228);
            this.gp_ConfigNode.Controls.Add(this.Btn_GPIO2_output);
            // Btn_GPIO3_output
            this.Btn_GPIO3_output.Name = "Btn_GPIO3_output";
            this.Btn_GPIO3_output.Text = "Btn GPIO3 output";
            this.Btn_GPIO3_output.Size = new Size(100, 23);
            this.Btn_GPIO3_output.Location = new Point(6, 254);
            this.gp_ConfigNode.Controls.Add(this.Btn_GPIO3_output);
            // Btn_GPIO4_output
            this.Btn_GPIO4_output.Name = "Btn_GPIO4_output";
            this.Btn_GPIO4_output.Text = "Btn GPIO4 output";
            this.Btn_GPIO4_output.Size = new Size(100, 23);
            this.Btn_GPIO4_output.Location = new Point(6, 280);
            this.gp_ConfigNode.Controls.Add(this.Btn_GPIO4_output);
            // Btn_GPIO5_output
            this.Btn_GPIO5_output.Name = "Btn_GPIO5_output";
            this.Btn_GPIO5_output.Text = "Btn GPIO5 output";
            this.Btn_GPIO5_output.Size = new Size(100, 23);
            this.Btn_GPIO5_output.Location = new Point(6, 306);
            this.gp_ConfigNode.Controls.Add(this.Btn_GPIO5_output);
            // Btn_GPIO6_output
            this.Btn_GPIO6_output.Name = "Btn_GPIO6_output";
            this.Btn_GPIO6_output.Text = "Btn GPIO6 output";
            this.Btn_GPIO6_output.Size = new Size(100, 23);
            this.Btn_GPIO6_output.Location = new Point(6, 332);
            this.gp_ConfigNode.Controls.Add(this.Btn_GPIO6_output);
            // Btn_GPIO7_output
            this.Btn_GPIO7_output.Name = "Btn_GPIO7_output";
            this.Btn_GPIO7_output.Text = "Btn GPIO7 output";
            this.Btn_GPIO7_output.Size = new Size(100, 23);
            this.Btn_GPIO7_output.Location = new Point(6, 268);
            this.gpStatusRegs.Controls.Add(this.Btn_GPIO7_output);
            // bt_CRCError
            this.bt_CRCError.Name = "bt_CRCError";
            this.bt_CRCError.Text = "CRCError";
            this.bt_CRCError.Size = new Size(100, 23);
            this.bt_CRCError.Location = new Point(6, 462);
            this.gp_Config.Controls.Add(this.bt_CRCError);
            // bt_DataDecodingError
            this.bt_DataDecodingError.Name = "bt_DataDecodingError";
            this.bt_DataDecodingError.Text = "Data Decoding Error";
            this.bt_DataDecodingError.Size = new Size(100, 23);
            this.bt_DataDecodingError.Location = new Point(6, 488);
            this.gp_Config.Controls.Add(this.bt_DataDecodingError);
            // bt_PowerError
            this.bt_PowerError.Name = "bt_PowerError";
            this.bt_PowerError.Text = "Power Error";
            this.bt_PowerError.Size = new Size(100, 23);
            this.bt_PowerError.Location = new Point(6, 514);
            this.gp_Config.Controls.Add(this.bt_PowerError);
            // bt_DataParityError
            this.bt_DataParityError.Name = "bt_DataParityError";
            this.bt_DataParityError.Text = "Data Parity Error";
            this.bt_DataParityError.Size = new Size(100, 23);
            this.bt_DataParityError.Location = new Point(6, 540);
            this.gp_Config.Controls.Add(this.bt_DataParityError);
            // gp_GPIODMask
            this.gp_GPIODMask.Name = "gp_GPIODMask";
            this.gp_GPIODMask.Size = new Size(520, 46);
            this.gp_GPIODMask.AutoScroll = true;
            flowOther.Controls.Add(this.gp_GPIODMask);
            // label56
            this.label56.Name = "label56";
            this.label56.Text = "56";
            this.label56.AutoSize = true;
            this.label56.Location = new Point(6, 6);
            this.gp_GPIODMask.Controls.Add(this.label56);
            // pl_GPIODEN
            this.pl_GPIODEN.Name = "pl_GPIODEN";
            this.pl_GPIODEN.Size = new Size(520, 40);
            this.pl_GPIODEN.AutoScroll = true;
            flowOther.Controls.Add(this.pl_GPIODEN);
            // tbPg_PinIOandInterrupt
            this.tbPg_PinIOandInterrupt.Name = "tbPg_PinIOandInterrupt";
            this.tbPg_PinIOandInterrupt.Text = "Pin IOand Interrupt";
            this.tbPg_PinIOandInterrupt.AutoScroll = true;
            // gp_GPIO_Output
            this.gp_GPIO_Output.Name = "gp_GPIO_Output";
            this.gp_GPIO_Output.Text = "GPIO Output";
            this.gp_GPIO_Output.Size = new Size(520, 228);
            this.gp_GPIO_Output.Location = new Point(6, 1355);
            this.tbPg_PinIOandInterrupt.Controls.Add(this.gp_GPIO_Output);
            // combox_GPIO_0 to combox_GPIO_7, the pin modes that tb_GviewGPIOD_Click reads
            for (int i = 0; i < 8; i++)
            {
                this.gp_GPIO_Output.Controls.Add(new ComboBox { Name = "combox_GPIO_" + i, Location = new Point(140, 20 + 26 * i) });
            }
            // nupDataTunnelDwnSlots
            this.nupDataTunnelDwnSlots.Name = "nupDataTunnelDwnSlots";
            this.nupDataTunnelDwnSlots.Location = new Point(6, 20);
            this.gp_GPIO_Output.Controls.Add(this.nupDataTunnelDwnSlots);
            // nupDataTunnelDwnOffset
            this.nupDataTunnelDwnOffset.Name = "nupDataTunnelDwnOffset";
            this.nupDataTunnelDwnOffset.Location = new Point(6, 46);
            this.gp_GPIO_Output.Controls.Add(this.nupDataTunnelDwnOffset);
            // nupDataTunnelUpOffset
            this.nupDataTunnelUpOffset.Name = "nupDataTunnelUpOffset";
            this.nupDataTunnelUpOffset.Location = new Point(6, 72);
            this.gp_GPIO_Output.Controls.Add(this.nupDataTunnelUpOffset);
            // nupDataTunnelUpSlots
            this.nupDataTunnelUpSlots.Name = "nupDataTunnelUpSlots";
            this.nupDataTunnelUpSlots.Location = new Point(6, 98);
            this.gp_GPIO_Output.Controls.Add(this.nupDataTunnelUpSlots);
            // chklbxUpslotsToConsume
            this.chklbxUpslotsToConsume.Name = "chklbxUpslotsToConsume";
            this.chklbxUpslotsToConsume.Items.AddRange(new object[] { "Slot 0", "Slot 1", "Slot 2", "Slot 3", "Slot 4", "Slot 5", "Slot 6", "Slot 7", "Slot 8", "Slot 9", "Slot 10", "Slot 11", "Slot 12", "Slot 13", "Slot 14", "Slot 15", "Slot 16", "Slot 17", "Slot 18", "Slot 19", "Slot 20", "Slot 21", "Slot 22", "Slot 23", "Slot 24", "Slot 25", "Slot 26", "Slot 27", "Slot 28", "Slot 29", "Slot 30", "Slot 31" });
            this.chklbxUpslotsToConsume.Size = new Size(500, 150);
            this.chklbxUpslotsToConsume.Location = new Point(6, 110);
            this.panelI2caddresses.Controls.Add(this.chklbxUpslotsToConsume);
            // txtBxUpSlotsMax
            this.txtBxUpSlotsMax.Name = "txtBxUpSlotsMax";
            this.txtBxUpSlotsMax.Location = new Point(6, 263);
            this.panelI2caddresses.Controls.Add(this.txtBxUpSlotsMax);
            // txtBxUpSlotsCount
            this.txtBxUpSlotsCount.Name = "txtBxUpSlotsCount";
            this.txtBxUpSlotsCount.Location = new Point(6, 289);
            this.panelI2caddresses.Controls.Add(this.txtBxUpSlotsCount);
            // chklbxDownslotsToConsume
            this.chklbxDownslotsToConsume.Name = "chklbxDownslotsToConsume";
            this.chklbxDownslotsToConsume.Items.AddRange(new object[] { "Slot 0", "Slot 1", "Slot 2", "Slot 3", "Slot 4", "Slot 5", "Slot 6", "Slot 7", "Slot 8", "Slot 9", "Slot 10", "Slot 11", "Slot 12", "Slot 13", "Slot 14", "Slot 15", "Slot 16", "Slot 17", "Slot 18", "Slot 19", "Slot 20", "Slot 21", "Slot 22", "Slot 23", "Slot 24", "Slot 25", "Slot 26", "Slot 27", "Slot 28", "Slot 29", "Slot 30", "Slot 31" });
            this.chklbxDownslotsToConsume.Size = new Size(500, 150);
            this.chklbxDownslotsToConsume.Location = new Point(6, 315);
            this.panelI2caddresses.Controls.Add(this.chklbxDownslotsToConsume);
            // txtBxDownSlotsMax
            this.txtBxDownSlotsMax.Name = "txtBxDownSlotsMax";
            this.txtBxDownSlotsMax.Location = new Point(6, 468);
            this.panelI2caddresses.Controls.Add(this.txtBxDownSlotsMax);
            // txtBxDownSlotsCount
            this.txtBxDownSlotsCount.Name = "txtBxDownSlotsCount";
            this.txtBxDownSlotsCount.Location = new Point(6, 494);
            this.panelI2caddresses.Controls.Add(this.txtBxDownSlotsCount);
            // nudUpSlotsOffset
            this.nudUpSlotsOffset.Name = "nudUpSlotsOffset";
            this.nudUpSlotsOffset.Location = new Point(6, 520);
            this.panelI2caddresses.Controls.Add(this.nudUpSlotsOffset);
            // nudDnSlotsOffset
            this.nudDnSlotsOffset.Name = "nudDnSlotsOffset";
            this.nudDnSlotsOffset.Location = new Point(6, 546);
            this.panelI2caddresses.Controls.Add(this.nudDnSlotsOffset);
            // nudPassUp
            this.nudPassUp.Name = "nudPassUp";
            this.nudPassUp.Location = new Point(6, 572);
            this.panelI2caddresses.Controls.Add(this.nudPassUp);
            // nudPassDn
            this.nudPassDn.Name = "nudPassDn";
            this.nudPassDn.Location = new Point(6, 598);
            this.panelI2caddresses.Controls.Add(this.nudPassDn);
            // nudUpSlotContribute
            this.nudUpSlotContribute.Name = "nudUpSlotContribute";
            this.nudUpSlotContribute.Location = new Point(6, 624);
            this.panelI2caddresses.Controls.Add(this.nudUpSlotContribute);
            // nudDnSlotContribute
            this.nudDnSlotContribute.Name = "nudDnSlotContribute";
            this.nudDnSlotContribute.Location = new Point(6, 650);
            this.panelI2caddresses.Controls.Add(this.nudDnSlotContribute);
            // chkBxDnConsumeViaMask
            this.chkBxDnConsumeViaMask.Name = "chkBxDnConsumeViaMask";
            this.chkBxDnConsumeViaMask.Text = "Dn Consume Via Mask";
            this.chkBxDnConsumeViaMask.AutoSize = true;
            this.chkBxDnConsumeViaMask.Location = new Point(6, 676);
            this.panelI2caddresses.Controls.Add(this.chkBxDnConsumeViaMask);
            // lblDwnSlotsContributeORConsume
            this.lblDwnSlotsContributeORConsume.Name = "lblDwnSlotsContributeORConsume";
            this.lblDwnSlotsContributeORConsume.Text = "Dwn Slots Contribute ORConsume";
            this.lblDwnSlotsContributeORConsume.AutoSize = true;
            this.lblDwnSlotsContributeORConsume.Location = new Point(6, 702);
            this.panelI2caddresses.Controls.Add(this.lblDwnSlotsContributeORConsume);
            // nup_BroadcastDowstreamSlots
            this.nup_BroadcastDowstreamSlots.Name = "nup_BroadcastDowstreamSlots";
            this.nup_BroadcastDowstreamSlots.Location = new Point(6, 46);
            this.gpRespCycs.Controls.Add(this.nup_BroadcastDowstreamSlots);
            // txtBxUpSlotsTxAtA
            this.txtBxUpSlotsTxAtA.Name = "txtBxUpSlotsTxAtA";
            this.txtBxUpSlotsTxAtA.Location = new Point(6, 728);
            this.panelI2caddresses.Controls.Add(this.txtBxUpSlotsTxAtA);
            // txtBxDownSlotsTxAtB
            this.txtBxDownSlotsTxAtB.Name = "txtBxDownSlotsTxAtB";
            this.txtBxDownSlotsTxAtB.Location = new Point(6, 754);
            this.panelI2caddresses.Controls.Add(this.txtBxDownSlotsTxAtB);
            // txtBxUpSlotsRxAtB
            this.txtBxUpSlotsRxAtB.Name = "txtBxUpSlotsRxAtB";
            this.txtBxUpSlotsRxAtB.Location = new Point(6, 780);
            this.panelI2caddresses.Controls.Add(this.txtBxUpSlotsRxAtB);
            // txtBxDownSlotsRxAtA
            this.txtBxDownSlotsRxAtA.Name = "txtBxDownSlotsRxAtA";
            this.txtBxDownSlotsRxAtA.Location = new Point(6, 806);
            this.panelI2caddresses.Controls.Add(this.txtBxDownSlotsRxAtA);
            // chkbx_prgbyslvAud
            this.chkbx_prgbyslvAud.Name = "chkbx_prgbyslvAud";
            this.chkbx_prgbyslvAud.Text = "prgbyslv Aud";
            this.chkbx_prgbyslvAud.AutoSize = true;
            this.chkbx_prgbyslvAud.Location = new Point(6, 294);
            this.gpStatusRegs.Controls.Add(this.chkbx_prgbyslvAud);
            // chkbx_prgbyslv2
            this.chkbx_prgbyslv2.Name = "chkbx_prgbyslv2";
            this.chkbx_prgbyslv2.Text = "prgbyslv2";
            this.chkbx_prgbyslv2.AutoSize = true;
            this.chkbx_prgbyslv2.Location = new Point(6, 320);
            this.gpStatusRegs.Controls.Add(this.chkbx_prgbyslv2);
            // chkbx_prgbyslv3
            this.chkbx_prgbyslv3.Name = "chkbx_prgbyslv3";
            this.chkbx_prgbyslv3.Text = "prgbyslv3";
            this.chkbx_prgbyslv3.AutoSize = true;
            this.chkbx_prgbyslv3.Location = new Point(6, 346);
            this.gpStatusRegs.Controls.Add(this.chkbx_prgbyslv3);
            // chkbx_prgbyslv4
            this.chkbx_prgbyslv4.Name = "chkbx_prgbyslv4";
            this.chkbx_prgbyslv4.Text = "prgbyslv4";
            this.chkbx_prgbyslv4.AutoSize = true;
            this.chkbx_prgbyslv4.Location = new Point(6, 372);
            this.gpStatusRegs.Controls.Add(this.chkbx_prgbyslv4);
            // txtBx_Product
            this.txtBx_Product.Name = "txtBx_Product";
            this.txtBx_Product.Location = new Point(6, 569);
            this.gp_PINCFG.Controls.Add(this.txtBx_Product);
            // txtBx_Capability
            this.txtBx_Capability.Name = "txtBx_Capability";
            this.txtBx_Capability.Location = new Point(6, 72);
            this.gpRespCycs.Controls.Add(this.txtBx_Capability);
            // chkBox_IgnoreTranscvrAuth
            this.chkBox_IgnoreTranscvrAuth.Name = "chkBox_IgnoreTranscvrAuth";
            this.chkBox_IgnoreTranscvrAuth.Text = "Box Ignore Transcvr Auth";
            this.chkBox_IgnoreTranscvrAuth.AutoSize = true;
            this.chkBox_IgnoreTranscvrAuth.Location = new Point(6, 98);
            this.grpBox_TransAuthentication.Controls.Add(this.chkBox_IgnoreTranscvrAuth);
            // cmbBoxExpHpSwCfg
            this.cmbBoxExpHpSwCfg.Name = "cmbBoxExpHpSwCfg";
            this.cmbBoxExpHpSwCfg.Location = new Point(6, 124);
            this.gp_GPIO_Output.Controls.Add(this.cmbBoxExpHpSwCfg);
            // bt_I2CEarlyAck
            this.bt_I2CEarlyAck.Name = "bt_I2CEarlyAck";
            this.bt_I2CEarlyAck.Text = "I2 CEarly Ack";
            this.bt_I2CEarlyAck.Size = new Size(100, 23);
            this.bt_I2CEarlyAck.Location = new Point(6, 595);
            this.gp_PINCFG.Controls.Add(this.bt_I2CEarlyAck);
            // bt_EnableDataSniff
            this.bt_EnableDataSniff.Name = "bt_EnableDataSniff";
            this.bt_EnableDataSniff.Text = "Enable Data Sniff";
            this.bt_EnableDataSniff.Size = new Size(100, 23);
            this.bt_EnableDataSniff.Location = new Point(6, 398);
            this.gpStatusRegs.Controls.Add(this.bt_EnableDataSniff);
            // bt_downstreamEnable
            this.bt_downstreamEnable.Name = "bt_downstreamEnable";
            this.bt_downstreamEnable.Text = "downstream Enable";
            this.bt_downstreamEnable.Size = new Size(100, 23);
            this.bt_downstreamEnable.Location = new Point(6, 621);
            this.gp_PINCFG.Controls.Add(this.bt_downstreamEnable);
            // bt_upstreamEnable
            this.bt_upstreamEnable.Name = "bt_upstreamEnable";
            this.bt_upstreamEnable.Text = "upstream Enable";
            this.bt_upstreamEnable.Size = new Size(100, 23);
            this.bt_upstreamEnable.Location = new Point(6, 647);
            this.gp_PINCFG.Controls.Add(this.bt_upstreamEnable);
            // cb_upstreamslotSize
            this.cb_upstreamslotSize.Name = "cb_upstreamslotSize";
            this.cb_upstreamslotSize.Items.AddRange(new object[] { "0", "1", "2", "3", "4", "5", "6", "7" });
            this.cb_upstreamslotSize.Location = new Point(6, 20);
            this.gp_ConfigCommon.Controls.Add(this.cb_upstreamslotSize);
            // cb_downstreamslotSize
            this.cb_downstreamslotSize.Name = "cb_downstreamslotSize";
            this.cb_downstreamslotSize.Items.AddRange(new object[] { "0", "1", "2", "3", "4", "5", "6", "7" });
            this.cb_downstreamslotSize.Location = new Point(6, 673);
            this.gp_PINCFG.Controls.Add(this.cb_downstreamslotSize);
            // bt_upstreamCompression
            this.bt_upstreamCompression.Name = "bt_upstreamCompression";
            this.bt_upstreamCompression.Text = "upstream Compression";
            this.bt_upstreamCompression.Size = new Size(100, 23);
            this.bt_upstreamCompression.Location = new Point(6, 424);
            this.gpStatusRegs.Controls.Add(this.bt_upstreamCompression);
            // bt_downstreamCompression
            this.bt_downstreamCompression.Name = "bt_downstreamCompression";
            this.bt_downstreamCompression.Text = "downstream Compression";
            this.bt_downstreamCompression.Size = new Size(100, 23);
            this.bt_downstreamCompression.Location = new Point(6, 450);
            this.gpStatusRegs.Controls.Add(this.bt_downstreamCompression);
            // cb_I2CInterfaceFrequency
            this.cb_I2CInterfaceFrequency.Name = "cb_I2CInterfaceFrequency";
            this.cb_I2CInterfaceFrequency.Items.AddRange(new object[] { "0", "1", "2" });
            this.cb_I2CInterfaceFrequency.Location = new Point(6, 699);
            this.gp_PINCFG.Controls.Add(this.cb_I2CInterfaceFrequency);
            // cb_SuperframeRate
            this.cb_SuperframeRate.Name = "cb_SuperframeRate";
            this.cb_SuperframeRate.Items.AddRange(new object[] { "0", "1" });
            this.cb_SuperframeRate.Location = new Point(6, 725);
            this.gp_PINCFG.Controls.Add(this.cb_SuperframeRate);
            // txtBxMasterRespCycs
            this.txtBxMasterRespCycs.Name = "txtBxMasterRespCycs";
            this.txtBxMasterRespCycs.Location = new Point(6, 358);
            this.gp_ConfigNode.Controls.Add(this.txtBxMasterRespCycs);
            // btnSwitchOverride
            this.btnSwitchOverride.Name = "btnSwitchOverride";
            this.btnSwitchOverride.Text = "Switch Override";
            this.btnSwitchOverride.Size = new Size(100, 23);
            this.btnSwitchOverride.Location = new Point(6, 150);
            this.gp_GPIO_Output.Controls.Add(this.btnSwitchOverride);
            // bt_TXTristateBefore
            this.bt_TXTristateBefore.Name = "bt_TXTristateBefore";
            this.bt_TXTristateBefore.Text = "TXTristate Before";
            this.bt_TXTristateBefore.Size = new Size(100, 23);
            this.bt_TXTristateBefore.Location = new Point(6, 751);
            this.gp_PINCFG.Controls.Add(this.bt_TXTristateBefore);
            // bt_TXTristateAfter
            this.bt_TXTristateAfter.Name = "bt_TXTristateAfter";
            this.bt_TXTristateAfter.Text = "TXTristate After";
            this.bt_TXTristateAfter.Size = new Size(100, 23);
            this.bt_TXTristateAfter.Location = new Point(6, 777);
            this.gp_PINCFG.Controls.Add(this.bt_TXTristateAfter);
            // bt_ClockSustain
            this.bt_ClockSustain.Name = "bt_ClockSustain";
            this.bt_ClockSustain.Text = "Clock Sustain";
            this.bt_ClockSustain.Size = new Size(100, 23);
            this.bt_ClockSustain.Location = new Point(6, 566);
            this.gp_Config.Controls.Add(this.bt_ClockSustain);
            // bt_ReduceRetransmit
            this.bt_ReduceRetransmit.Name = "bt_ReduceRetransmit";
            this.bt_ReduceRetransmit.Text = "Reduce Retransmit";
            this.bt_ReduceRetransmit.Size = new Size(100, 23);
            this.bt_ReduceRetransmit.Location = new Point(6, 803);
            this.gp_PINCFG.Controls.Add(this.bt_ReduceRetransmit);
            // btEarlySync
            this.btEarlySync.Name = "btEarlySync";
            this.btEarlySync.Text = "Early Sync";
            this.btEarlySync.Size = new Size(100, 23);
            this.btEarlySync.Location = new Point(6, 150);
            this.gp_I2S.Controls.Add(this.btEarlySync);
            // bt_RXInterleave
            this.bt_RXInterleave.Name = "bt_RXInterleave";
            this.bt_RXInterleave.Text = "RXInterleave";
            this.bt_RXInterleave.Size = new Size(100, 23);
            this.bt_RXInterleave.Location = new Point(6, 176);
            this.gp_I2S.Controls.Add(this.bt_RXInterleave);
            // bt_SyncMode
            this.bt_SyncMode.Name = "bt_SyncMode";
            this.bt_SyncMode.Text = "Sync Mode";
            this.bt_SyncMode.Size = new Size(100, 23);
            this.bt_SyncMode.Location = new Point(6, 829);
            this.gp_PINCFG.Controls.Add(this.bt_SyncMode);
            // bt_TXInterleave
            this.bt_TXInterleave.Name = "bt_TXInterleave";
            this.bt_TXInterleave.Text = "TXInterleave";
            this.bt_TXInterleave.Size = new Size(100, 23);
            this.bt_TXInterleave.Location = new Point(6, 855);
            this.gp_PINCFG.Controls.Add(this.bt_TXInterleave);
            // bt_INVSyncPolarity
            this.bt_INVSyncPolarity.Name = "bt_INVSyncPolarity";
            this.bt_INVSyncPolarity.Text = "INVSync Polarity";
            this.bt_INVSyncPolarity.Size = new Size(100, 23);
            this.bt_INVSyncPolarity.Location = new Point(6, 202);
            this.gp_I2S.Controls.Add(this.bt_INVSyncPolarity);
            // bt_RXBCLKPolarity
            this.bt_RXBCLKPolarity.Name = "bt_RXBCLKPolarity";
            this.bt_RXBCLKPolarity.Text = "RXBCLKPolarity";
            this.bt_RXBCLKPolarity.Size = new Size(100, 23);
            this.bt_RXBCLKPolarity.Location = new Point(6, 881);
            this.gp_PINCFG.Controls.Add(this.bt_RXBCLKPolarity);
            // bt_TXBCLKPolarity
            this.bt_TXBCLKPolarity.Name = "bt_TXBCLKPolarity";
            this.bt_TXBCLKPolarity.Text = "TXBCLKPolarity";
            this.bt_TXBCLKPolarity.Size = new Size(100, 23);
            this.bt_TXBCLKPolarity.Location = new Point(6, 907);
            this.gp_PINCFG.Controls.Add(this.bt_TXBCLKPolarity);
            // ChkBxHighPassFilter
            this.ChkBxHighPassFilter.Name = "ChkBxHighPassFilter";
            this.ChkBxHighPassFilter.Text = "Chk Bx High Pass Filter";
            this.ChkBxHighPassFilter.AutoSize = true;
            this.ChkBxHighPassFilter.Location = new Point(6, 176);
            this.gp_GPIO_Output.Controls.Add(this.ChkBxHighPassFilter);
            // cmbBxCornerFreq
            this.cmbBxCornerFreq.Name = "cmbBxCornerFreq";
            this.cmbBxCornerFreq.Items.AddRange(new object[] { "0", "1", "2", "3" });
            this.cmbBxCornerFreq.Location = new Point(6, 202);
            this.gp_GPIO_Output.Controls.Add(this.cmbBxCornerFreq);
            // cmboBox_SsFreq
            this.cmboBox_SsFreq.Name = "cmboBox_SsFreq";
            this.cmboBox_SsFreq.Items.AddRange(new object[] { "0", "1", "2", "3" });
            this.cmboBox_SsFreq.Location = new Point(6, 476);
            this.gpStatusRegs.Controls.Add(this.cmboBox_SsFreq);
            // rdioBtn_SsDepthLow
            this.rdioBtn_SsDepthLow.Name = "rdioBtn_SsDepthLow";
            this.rdioBtn_SsDepthLow.Text = "rdio Btn Ss Depth Low";
            this.rdioBtn_SsDepthLow.AutoSize = true;
            this.rdioBtn_SsDepthLow.Location = new Point(6, 502);
            this.gpStatusRegs.Controls.Add(this.rdioBtn_SsDepthLow);
            // rdioBtn_SsDepthHigh
            this.rdioBtn_SsDepthHigh.Name = "rdioBtn_SsDepthHigh";
            this.rdioBtn_SsDepthHigh.Text = "rdio Btn Ss Depth High";
            this.rdioBtn_SsDepthHigh.AutoSize = true;
            this.rdioBtn_SsDepthHigh.Location = new Point(6, 528);
            this.gpStatusRegs.Controls.Add(this.rdioBtn_SsDepthHigh);
            // Btn_GPIO0_interrupt
            this.Btn_GPIO0_interrupt.Name = "Btn_GPIO0_interrupt";
            this.Btn_GPIO0_interrupt.Text = "Btn GPIO0 interrupt";
            this.Btn_GPIO0_interrupt.Size = new Size(100, 23);
            this.Btn_GPIO0_interrupt.Location = new Point(6, 384);
            this.gp_ConfigNode.Controls.Add(this.Btn_GPIO0_interrupt);
            // Btn_GPIO1_interrupt
            this.Btn_GPIO1_interrupt.Name = "Btn_GPIO1_interrupt";
            this.Btn_GPIO1_interrupt.Text = "Btn GPIO1 interrupt";
            this.Btn_GPIO1_interrupt.Size = new Size(100, 23);
            this.Btn_GPIO1_interrupt.Location = new Point(6, 410);
            this.gp_ConfigNode.Controls.Add(this.Btn_GPIO1_interrupt);
            // Btn_GPIO2_interrupt
            this.Btn_GPIO2_interrupt.Name = "Btn_GPIO2_interrupt";
            this.Btn_GPIO2_interrupt.Text = "Btn GPIO2 interrupt";
            this.Btn_GPIO2_interrupt.Size = new Size(100, 23);
            this.Btn_GPIO2_interrupt.Location = new Point(6, 436);
            this.gp_ConfigNode.Controls.Add(this.Btn_GPIO2_interrupt);
            // Btn_GPIO3_interrupt
            this.Btn_GPIO3_interrupt.Name = "Btn_GPIO3_interrupt";
            this.Btn_GPIO3_interrupt.Text = "Btn GPIO3 interrupt";
            this.Btn_GPIO3_interrupt.Size = new Size(100, 23);
            this.Btn_GPIO3_interrupt.Location = new Point(6, 462);
            this.gp_ConfigNode.Controls.Add(this.Btn_GPIO3_interrupt);
            // Btn_GPIO4_interrupt
            this.Btn_GPIO4_interrupt.Name = "Btn_GPIO4_interrupt";
            this.Btn_GPIO4_interrupt.Text = "Btn GPIO4 interrupt";
            this.Btn_GPIO4_interrupt.Size = new Size(100, 23);
            this.Btn_GPIO4_interrupt.Location = new Point(6, 488);
            this.gp_ConfigNode.Controls.Add(this.Btn_GPIO4_interrupt);
            // Btn_GPIO5_interrupt
            this.Btn_GPIO5_interrupt.Name = "Btn_GPIO5_interrupt";
            this.Btn_GPIO5_interrupt.Text = "Btn GPIO5 interrupt";
            this.Btn_GPIO5_interrupt.Size = new Size(100, 23);
            this.Btn_GPIO5_interrupt.Location = new Point(6, 514);
            this.gp_ConfigNode.Controls.Add(this.Btn_GPIO5_interrupt);
            // Btn_GPIO6_interrupt
            this.Btn_GPIO6_interrupt.Name = "Btn_GPIO6_interrupt";
            this.Btn_GPIO6_interrupt.Text = "Btn GPIO6 interrupt";
            this.Btn_GPIO6_interrupt.Size = new Size(100, 23);
            this.Btn_GPIO6_interrupt.Location = new Point(6, 540);
            this.gp_ConfigNode.Controls.Add(this.Btn_GPIO6_interrupt);
            // Btn_GPIO7_interrupt
            this.Btn_GPIO7_interrupt.Name = "Btn_GPIO7_interrupt";
            this.Btn_GPIO7_interrupt.Text = "Btn GPIO7 interrupt";
            this.Btn_GPIO7_interrupt.Size = new Size(100, 23);
            this.Btn_GPIO7_interrupt.Location = new Point(6, 554);
            this.gpStatusRegs.Controls.Add(this.Btn_GPIO7_interrupt);
            // Btn_GPIO0_polarity
            this.Btn_GPIO0_polarity.Name = "Btn_GPIO0_polarity";
            this.Btn_GPIO0_polarity.Text = "Btn GPIO0 polarity";
            this.Btn_GPIO0_polarity.Size = new Size(100, 23);
            this.Btn_GPIO0_polarity.Location = new Point(6, 566);
            this.gp_ConfigNode.Controls.Add(this.Btn_GPIO0_polarity);
            // CmbBx_GPIO0
            this.CmbBx_GPIO0.Name = "CmbBx_GPIO0";
            this.CmbBx_GPIO0.Items.AddRange(new object[] { "Input", "Output", "None" });
            this.CmbBx_GPIO0.Location = new Point(6, 933);
            this.gp_PINCFG.Controls.Add(this.CmbBx_GPIO0);
            // CmbBx_GPIO1
            this.CmbBx_GPIO1.Name = "CmbBx_GPIO1";
            this.CmbBx_GPIO1.Items.AddRange(new object[] { "Input", "Output", "None" });
            this.CmbBx_GPIO1.Location = new Point(6, 592);
            this.gp_ConfigNode.Controls.Add(this.CmbBx_GPIO1);
            // CmbBx_GPIO2
            this.CmbBx_GPIO2.Name = "CmbBx_GPIO2";
            this.CmbBx_GPIO2.Items.AddRange(new object[] { "Output", "Input", "Disabled" });
            this.CmbBx_GPIO2.Location = new Point(6, 618);
            this.gp_ConfigNode.Controls.Add(this.CmbBx_GPIO2);
            // CmbBx_GPIO3
            this.CmbBx_GPIO3.Name = "CmbBx_GPIO3";
            this.CmbBx_GPIO3.Items.AddRange(new object[] { "Output", "Input", "Disabled", "MFP3" });
            this.CmbBx_GPIO3.Location = new Point(6, 644);
            this.gp_ConfigNode.Controls.Add(this.CmbBx_GPIO3);
            // CmbBx_GPIO4
            this.CmbBx_GPIO4.Name = "CmbBx_GPIO4";
            this.CmbBx_GPIO4.Items.AddRange(new object[] { "Output", "Input", "Disabled" });
            this.CmbBx_GPIO4.Location = new Point(6, 670);
            this.gp_ConfigNode.Controls.Add(this.CmbBx_GPIO4);
            // CmbBx_GPIO5
            this.CmbBx_GPIO5.Name = "CmbBx_GPIO5";
            this.CmbBx_GPIO5.Items.AddRange(new object[] { "Output", "1" });
            this.CmbBx_GPIO5.Location = new Point(6, 696);
            this.gp_ConfigNode.Controls.Add(this.CmbBx_GPIO5);
            // CmbBx_GPIO6
            this.CmbBx_GPIO6.Name = "CmbBx_GPIO6";
            this.CmbBx_GPIO6.Items.AddRange(new object[] { "Output", "Input", "Disabled" });
            this.CmbBx_GPIO6.Location = new Point(6, 722);
            this.gp_ConfigNode.Controls.Add(this.CmbBx_GPIO6);
            // CmbBx_GPIO7
            this.CmbBx_GPIO7.Name = "CmbBx_GPIO7";
            this.CmbBx_GPIO7.Items.AddRange(new object[] { "Output", "Input", "Disabled" });
            this.CmbBx_GPIO7.Location = new Point(6, 959);
            this.gp_PINCFG.Controls.Add(this.CmbBx_GPIO7);
            // bt_ShareBusSlot
            this.bt_ShareBusSlot.Name = "bt_ShareBusSlot";
            this.bt_ShareBusSlot.Text = "Share Bus Slot";
            this.bt_ShareBusSlot.Size = new Size(100, 23);
            this.bt_ShareBusSlot.Location = new Point(6, 592);
            this.gp_Config.Controls.Add(this.bt_ShareBusSlot);
            // Cb_RRSyncOffset
            this.Cb_RRSyncOffset.Name = "Cb_RRSyncOffset";
            this.Cb_RRSyncOffset.Items.AddRange(new object[] { "0", "1", "2", "3" });
            this.Cb_RRSyncOffset.Location = new Point(6, 618);
            this.gp_Config.Controls.Add(this.Cb_RRSyncOffset);
            // cb_StrobeDirection
            this.cb_StrobeDirection.Name = "cb_StrobeDirection";
            this.cb_StrobeDirection.Items.AddRange(new object[] { "0", "1" });
            this.cb_StrobeDirection.Location = new Point(6, 644);
            this.gp_Config.Controls.Add(this.cb_StrobeDirection);
            // cb_RRDIV
            this.cb_RRDIV.Name = "cb_RRDIV";
            this.cb_RRDIV.Location = new Point(6, 670);
            this.gp_Config.Controls.Add(this.cb_RRDIV);
            // bt_RROnBus
            this.bt_RROnBus.Name = "bt_RROnBus";
            this.bt_RROnBus.Text = "RROn Bus";
            this.bt_RROnBus.Size = new Size(100, 23);
            this.bt_RROnBus.Location = new Point(6, 696);
            this.gp_Config.Controls.Add(this.bt_RROnBus);
            // cb_PreDivFactor1
            this.cb_PreDivFactor1.Name = "cb_PreDivFactor1";
            this.cb_PreDivFactor1.Items.AddRange(new object[] { "0", "1" });
            this.cb_PreDivFactor1.Location = new Point(6, 722);
            this.gp_Config.Controls.Add(this.cb_PreDivFactor1);
            // cb_PostDivFactor1
            this.cb_PostDivFactor1.Name = "cb_PostDivFactor1";
            this.cb_PostDivFactor1.Items.AddRange(new object[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15" });
            this.cb_PostDivFactor1.Location = new Point(6, 748);
            this.gp_Config.Controls.Add(this.cb_PostDivFactor1);
            // cb_PreDivFactor2
            this.cb_PreDivFactor2.Name = "cb_PreDivFactor2";
            this.cb_PreDivFactor2.Items.AddRange(new object[] { "0", "1" });
            this.cb_PreDivFactor2.Location = new Point(6, 774);
            this.gp_Config.Controls.Add(this.cb_PreDivFactor2);
            // cb_PostDivFactor2
            this.cb_PostDivFactor2.Name = "cb_PostDivFactor2";
            this.cb_PostDivFactor2.Items.AddRange(new object[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15" });
            this.cb_PostDivFactor2.Location = new Point(6, 800);
            this.gp_Config.Controls.Add(this.cb_PostDivFactor2);
            // bt_Clk1Invert
            this.bt_Clk1Invert.Name = "bt_Clk1Invert";
            this.bt_Clk1Invert.Text = "Clk1 Invert";
            this.bt_Clk1Invert.Size = new Size(100, 23);
            this.bt_Clk1Invert.Location = new Point(6, 826);
            this.gp_Config.Controls.Add(this.bt_Clk1Invert);
            // bt_Clk2Invert
            this.bt_Clk2Invert.Name = "bt_Clk2Invert";
            this.bt_Clk2Invert.Text = "Clk2 Invert";
            this.bt_Clk2Invert.Size = new Size(100, 23);
            this.bt_Clk2Invert.Location = new Point(6, 852);
            this.gp_Config.Controls.Add(this.bt_Clk2Invert);
            // lb_EnableDataSniff
            this.lb_EnableDataSniff.Name = "lb_EnableDataSniff";
            this.lb_EnableDataSniff.Text = "Enable Data Sniff";
            this.lb_EnableDataSniff.AutoSize = true;
            this.lb_EnableDataSniff.Location = new Point(6, 20);
            this.gp_RRCTL.Controls.Add(this.lb_EnableDataSniff);
            // lb_I2CEarlyAck
            this.lb_I2CEarlyAck.Name = "lb_I2CEarlyAck";
            this.lb_I2CEarlyAck.Text = "I2 CEarly Ack";
            this.lb_I2CEarlyAck.AutoSize = true;
            this.lb_I2CEarlyAck.Location = new Point(6, 985);
            this.gp_PINCFG.Controls.Add(this.lb_I2CEarlyAck);
            // gp_ConfigNode
            this.gp_ConfigNode.Name = "gp_ConfigNode";
            this.gp_ConfigNode.Text = "Config Node";
            this.gp_ConfigNode.Size = new Size(520, 774);
            this.gp_ConfigNode.Location = new Point(6, 1586);
            this.tbPg_PinIOandInterrupt.Controls.Add(this.gp_ConfigNode);
            // lb_I2CInterfaceFrequency
            this.lb_I2CInterfaceFrequency.Name = "lb_I2CInterfaceFrequency";
            this.lb_I2CInterfaceFrequency.Text = "I2 CInterface Frequency";
            this.lb_I2CInterfaceFrequency.AutoSize = true;
            this.lb_I2CInterfaceFrequency.Location = new Point(6, 1011);
            this.gp_PINCFG.Controls.Add(this.lb_I2CInterfaceFrequency);
            // lb_SuperframeRate
            this.lb_SuperframeRate.Name = "lb_SuperframeRate";
            this.lb_SuperframeRate.Text = "Superframe Rate";
            this.lb_SuperframeRate.AutoSize = true;
            this.lb_SuperframeRate.Location = new Point(6, 1037);
            this.gp_PINCFG.Controls.Add(this.lb_SuperframeRate);
            // lblMasterRespcycs
            this.lblMasterRespcycs.Name = "lblMasterRespcycs";
            this.lblMasterRespcycs.Text = "Master Respcycs";
            this.lblMasterRespcycs.AutoSize = true;
            this.lblMasterRespcycs.Location = new Point(6, 748);
            this.gp_ConfigNode.Controls.Add(this.lblMasterRespcycs);
            // gpRespCycs
            this.gpRespCycs.Name = "gpRespCycs";
            this.gpRespCycs.Text = "Resp Cycs";
            this.gpRespCycs.Size = new Size(520, 124);
            this.gpRespCycs.Location = new Point(6, 2363);
            this.tbPg_PinIOandInterrupt.Controls.Add(this.gpRespCycs);
            // tbConfigAndControl
            this.tbConfigAndControl.Name = "tbConfigAndControl";
            this.tbConfigAndControl.Text = "Config And Control";
            this.tbConfigAndControl.AutoScroll = true;
            // gp_ConfigCommon
            this.gp_ConfigCommon.Name = "gp_ConfigCommon";
            this.gp_ConfigCommon.Text = "Config Common";
            this.gp_ConfigCommon.Size = new Size(520, 46);
            this.gp_ConfigCommon.Location = new Point(6, 6);
            this.tbConfigAndControl.Controls.Add(this.gp_ConfigCommon);
            // gp_SlotRate
            this.gp_SlotRate.Name = "gp_SlotRate";
            this.gp_SlotRate.Text = "Slot Rate";
            this.gp_SlotRate.Size = new Size(520, 124);
            this.gp_SlotRate.Location = new Point(6, 55);
            this.tbConfigAndControl.Controls.Add(this.gp_SlotRate);
            // picBxRRStrobeIO7
            this.picBxRRStrobeIO7.Name = "picBxRRStrobeIO7";
            this.picBxRRStrobeIO7.Size = new Size(41, 17);
            this.picBxRRStrobeIO7.Location = new Point(6, 20);
            this.gp_SlotRate.Controls.Add(this.picBxRRStrobeIO7);
            // picBxClkout1
            this.picBxClkout1.Name = "picBxClkout1";
            this.picBxClkout1.Size = new Size(41, 17);
            this.picBxClkout1.Location = new Point(6, 40);
            this.gp_SlotRate.Controls.Add(this.picBxClkout1);
            // txtBxClk1Out
            this.txtBxClk1Out.Name = "txtBxClk1Out";
            this.txtBxClk1Out.Location = new Point(6, 878);
            this.gp_Config.Controls.Add(this.txtBxClk1Out);
            // picBxClkout2
            this.picBxClkout2.Name = "picBxClkout2";
            this.picBxClkout2.Size = new Size(41, 17);
            this.picBxClkout2.Location = new Point(6, 60);
            this.gp_SlotRate.Controls.Add(this.picBxClkout2);
            // txtBxClk2Out
            this.txtBxClk2Out.Name = "txtBxClk2Out";
            this.txtBxClk2Out.Location = new Point(6, 904);
            this.gp_Config.Controls.Add(this.txtBxClk2Out);
            // tbAudioConfig
            this.tbAudioConfig.Name = "tbAudioConfig";
            this.tbAudioConfig.Text = "Audio Config";
            this.tbAudioConfig.AutoScroll = true;
            // lblTDMInterface
            this.lblTDMInterface.Name = "lblTDMInterface";
            this.lblTDMInterface.Text = "TDMInterface";
            this.lblTDMInterface.AutoSize = true;
            this.lblTDMInterface.Location = new Point(6, 1017);
            this.tbAudioConfig.Controls.Add(this.lblTDMInterface);
            // ptBx_INVSyncPolarity_rising
            this.ptBx_INVSyncPolarity_rising.Name = "ptBx_INVSyncPolarity_rising";
            this.ptBx_INVSyncPolarity_rising.Size = new Size(41, 17);
            this.ptBx_INVSyncPolarity_rising.Location = new Point(6, 1063);
            this.gp_PINCFG.Controls.Add(this.ptBx_INVSyncPolarity_rising);
            // ptBx_INVSyncPolarity_falling
            this.ptBx_INVSyncPolarity_falling.Name = "ptBx_INVSyncPolarity_falling";
            this.ptBx_INVSyncPolarity_falling.Size = new Size(41, 17);
            this.ptBx_INVSyncPolarity_falling.Location = new Point(6, 1083);
            this.gp_PINCFG.Controls.Add(this.ptBx_INVSyncPolarity_falling);
            // ptBx_RXBCLKPolarity_rising
            this.ptBx_RXBCLKPolarity_rising.Name = "ptBx_RXBCLKPolarity_rising";
            this.ptBx_RXBCLKPolarity_rising.Size = new Size(41, 17);
            this.ptBx_RXBCLKPolarity_rising.Location = new Point(6, 1103);
            this.gp_PINCFG.Controls.Add(this.ptBx_RXBCLKPolarity_rising);
            // ptBx_RXBCLKPolarity_falling
            this.ptBx_RXBCLKPolarity_falling.Name = "ptBx_RXBCLKPolarity_falling";
            this.ptBx_RXBCLKPolarity_falling.Size = new Size(41, 17);
            this.ptBx_RXBCLKPolarity_falling.Location = new Point(6, 1123);
            this.gp_PINCFG.Controls.Add(this.ptBx_RXBCLKPolarity_falling);
            // ptBx_TXBCLKPolarity_rising
            this.ptBx_TXBCLKPolarity_rising.Name = "ptBx_TXBCLKPolarity_rising";
            this.ptBx_TXBCLKPolarity_rising.Size = new Size(41, 17);
            this.ptBx_TXBCLKPolarity_rising.Location = new Point(6, 1143);
            this.gp_PINCFG.Controls.Add(this.ptBx_TXBCLKPolarity_rising);
            // ptBx_TXBCLKPolarity_falling
            this.ptBx_TXBCLKPolarity_falling.Name = "ptBx_TXBCLKPolarity_falling";
            this.ptBx_TXBCLKPolarity_falling.Size = new Size(41, 17);
            this.ptBx_TXBCLKPolarity_falling.Location = new Point(6, 1163);
            this.gp_PINCFG.Controls.Add(this.ptBx_TXBCLKPolarity_falling);
            // picBxPdm0
            this.picBxPdm0.Name = "picBxPdm0";
            this.picBxPdm0.Size = new Size(41, 17);
            this.picBxPdm0.Location = new Point(6, 1043);
            this.tbAudioConfig.Controls.Add(this.picBxPdm0);
            // picBxPdm1
            this.picBxPdm1.Name = "picBxPdm1";
            this.picBxPdm1.Size = new Size(41, 17);
            this.picBxPdm1.Location = new Point(6, 1063);
            this.tbAudioConfig.Controls.Add(this.picBxPdm1);
            // picBxPdmClkIO7
            this.picBxPdmClkIO7.Name = "picBxPdmClkIO7";
            this.picBxPdmClkIO7.Size = new Size(41, 17);
            this.picBxPdmClkIO7.Location = new Point(6, 1083);
            this.tbAudioConfig.Controls.Add(this.picBxPdmClkIO7);
            // picBxRx0
            this.picBxRx0.Name = "picBxRx0";
            this.picBxRx0.Size = new Size(41, 17);
            this.picBxRx0.Location = new Point(6, 1103);
            this.tbAudioConfig.Controls.Add(this.picBxRx0);
            // picBxRx1
            this.picBxRx1.Name = "picBxRx1";
            this.picBxRx1.Size = new Size(41, 17);
            this.picBxRx1.Location = new Point(6, 1123);
            this.tbAudioConfig.Controls.Add(this.picBxRx1);
            // picBxRx2
            this.picBxRx2.Name = "picBxRx2";
            this.picBxRx2.Size = new Size(41, 17);
            this.picBxRx2.Location = new Point(6, 1143);
            this.tbAudioConfig.Controls.Add(this.picBxRx2);
            // picBxRx3
            this.picBxRx3.Name = "picBxRx3";
            this.picBxRx3.Size = new Size(41, 17);
            this.picBxRx3.Location = new Point(6, 1163);
            this.tbAudioConfig.Controls.Add(this.picBxRx3);
            // picBxTx0
            this.picBxTx0.Name = "picBxTx0";
            this.picBxTx0.Size = new Size(41, 17);
            this.picBxTx0.Location = new Point(6, 1183);
            this.tbAudioConfig.Controls.Add(this.picBxTx0);
            // picBxTx1
            this.picBxTx1.Name = "picBxTx1";
            this.picBxTx1.Size = new Size(41, 17);
            this.picBxTx1.Location = new Point(6, 1203);
            this.tbAudioConfig.Controls.Add(this.picBxTx1);
            // picBxTx2
            this.picBxTx2.Name = "picBxTx2";
            this.picBxTx2.Size = new Size(41, 17);
            this.picBxTx2.Location = new Point(6, 1223);
            this.tbAudioConfig.Controls.Add(this.picBxTx2);
            // picBxTx3
            this.picBxTx3.Name = "picBxTx3";
            this.picBxTx3.Size = new Size(41, 17);
            this.picBxTx3.Location = new Point(6, 1243);
            this.tbAudioConfig.Controls.Add(this.picBxTx3);
            // taPg_SlotEnhance
            this.taPg_SlotEnhance.Name = "taPg_SlotEnhance";
            this.taPg_SlotEnhance.Text = "ta Pg Slot Enhance";
            this.taPg_SlotEnhance.AutoScroll = true;
            // panel_RRSlaveOnly
            this.panel_RRSlaveOnly.Name = "panel_RRSlaveOnly";
            this.panel_RRSlaveOnly.Size = new Size(520, 46);
            this.panel_RRSlaveOnly.AutoScroll = true;
            this.panel_RRSlaveOnly.Location = new Point(6, 6);
            this.taPg_SlotEnhance.Controls.Add(this.panel_RRSlaveOnly);
            // lb_RRSyncOffset
            this.lb_RRSyncOffset.Name = "lb_RRSyncOffset";
            this.lb_RRSyncOffset.Text = "RRSync Offset";
            this.lb_RRSyncOffset.AutoSize = true;
            this.lb_RRSyncOffset.Location = new Point(6, 6);
            this.panel_RRSlaveOnly.Controls.Add(this.lb_RRSyncOffset);
            // gp_RRCTL
            this.gp_RRCTL.Name = "gp_RRCTL";
            this.gp_RRCTL.Text = "RRCTL";
            this.gp_RRCTL.Size = new Size(520, 98);
            this.gp_RRCTL.Location = new Point(6, 55);
            this.taPg_SlotEnhance.Controls.Add(this.gp_RRCTL);
            // chkBxAutoConfigNode
            this.chkBxAutoConfigNode.Name = "chkBxAutoConfigNode";
            this.chkBxAutoConfigNode.Text = "Auto Config Node";
            this.chkBxAutoConfigNode.AutoSize = true;
            this.chkBxAutoConfigNode.Location = new Point(6, 228);
            this.gpGenericRegReadWrite.Controls.Add(this.chkBxAutoConfigNode);
            // lb_SRFCRCError
            this.lb_SRFCRCError.Name = "lb_SRFCRCError";
            this.lb_SRFCRCError.Text = "SRFCRCError";
            this.lb_SRFCRCError.AutoSize = true;
            this.lb_SRFCRCError.Location = new Point(6, 46);
            this.gp_RRCTL.Controls.Add(this.lb_SRFCRCError);
            // lb_I2CError
            this.lb_I2CError.Name = "lb_I2CError";
            this.lb_I2CError.Text = "I2 CError";
            this.lb_I2CError.AutoSize = true;
            this.lb_I2CError.Location = new Point(6, 930);
            this.gp_Config.Controls.Add(this.lb_I2CError);
            // lb_InterruptFrameCRCError
            this.lb_InterruptFrameCRCError.Name = "lb_InterruptFrameCRCError";
            this.lb_InterruptFrameCRCError.Text = "Interrupt Frame CRCError";
            this.lb_InterruptFrameCRCError.AutoSize = true;
            this.lb_InterruptFrameCRCError.Location = new Point(6, 956);
            this.gp_Config.Controls.Add(this.lb_InterruptFrameCRCError);
            // lb_DiscoveryCompletion
            this.lb_DiscoveryCompletion.Name = "lb_DiscoveryCompletion";
            this.lb_DiscoveryCompletion.Text = "Discovery Completion";
            this.lb_DiscoveryCompletion.AutoSize = true;
            this.lb_DiscoveryCompletion.Location = new Point(6, 982);
            this.gp_Config.Controls.Add(this.lb_DiscoveryCompletion);
            // lb_SlaveInterrupt
            this.lb_SlaveInterrupt.Name = "lb_SlaveInterrupt";
            this.lb_SlaveInterrupt.Text = "Slave Interrupt";
            this.lb_SlaveInterrupt.AutoSize = true;
            this.lb_SlaveInterrupt.Location = new Point(6, 98);
            this.gpRespCycs.Controls.Add(this.lb_SlaveInterrupt);
            // lb_I2SRate
            this.lb_I2SRate.Name = "lb_I2SRate";
            this.lb_I2SRate.Text = "I2 SRate";
            this.lb_I2SRate.AutoSize = true;
            this.lb_I2SRate.Location = new Point(6, 228);
            this.gp_I2S.Controls.Add(this.lb_I2SRate);
            // lb_SyncOffset
            this.lb_SyncOffset.Name = "lb_SyncOffset";
            this.lb_SyncOffset.Text = "Sync Offset";
            this.lb_SyncOffset.AutoSize = true;
            this.lb_SyncOffset.Location = new Point(6, 254);
            this.gp_I2S.Controls.Add(this.lb_SyncOffset);
            // lb_ReduceRetransmit
            this.lb_ReduceRetransmit.Name = "lb_ReduceRetransmit";
            this.lb_ReduceRetransmit.Text = "Reduce Retransmit";
            this.lb_ReduceRetransmit.AutoSize = true;
            this.lb_ReduceRetransmit.Location = new Point(6, 1183);
            this.gp_PINCFG.Controls.Add(this.lb_ReduceRetransmit);
            // panel_AudioConfig
            this.panel_AudioConfig.Name = "panel_AudioConfig";
            this.panel_AudioConfig.Size = new Size(520, 40);
            this.panel_AudioConfig.AutoScroll = true;
            this.panel_AudioConfig.Location = new Point(6, 2490);
            this.tbPg_PinIOandInterrupt.Controls.Add(this.panel_AudioConfig);
            // lb_TXTristateBefore
            this.lb_TXTristateBefore.Name = "lb_TXTristateBefore";
            this.lb_TXTristateBefore.Text = "TXTristate Before";
            this.lb_TXTristateBefore.AutoSize = true;
            this.lb_TXTristateBefore.Location = new Point(6, 1209);
            this.gp_PINCFG.Controls.Add(this.lb_TXTristateBefore);
            // lb_TXTristateAfter
            this.lb_TXTristateAfter.Name = "lb_TXTristateAfter";
            this.lb_TXTristateAfter.Text = "TXTristate After";
            this.lb_TXTristateAfter.AutoSize = true;
            this.lb_TXTristateAfter.Location = new Point(6, 1235);
            this.gp_PINCFG.Controls.Add(this.lb_TXTristateAfter);
            // lb_TxOffset
            this.lb_TxOffset.Name = "lb_TxOffset";
            this.lb_TxOffset.Text = "Tx Offset";
            this.lb_TxOffset.AutoSize = true;
            this.lb_TxOffset.Location = new Point(6, 1261);
            this.gp_PINCFG.Controls.Add(this.lb_TxOffset);
            // lb_RxOffset
            this.lb_RxOffset.Name = "lb_RxOffset";
            this.lb_RxOffset.Text = "Rx Offset";
            this.lb_RxOffset.AutoSize = true;
            this.lb_RxOffset.Location = new Point(6, 1287);
            this.gp_PINCFG.Controls.Add(this.lb_RxOffset);
            // lb_ClockSustain
            this.lb_ClockSustain.Name = "lb_ClockSustain";
            this.lb_ClockSustain.Text = "Clock Sustain";
            this.lb_ClockSustain.AutoSize = true;
            this.lb_ClockSustain.Location = new Point(6, 72);
            this.gp_RRCTL.Controls.Add(this.lb_ClockSustain);
            // lb_SRFMiss
            this.lb_SRFMiss.Name = "lb_SRFMiss";
            this.lb_SRFMiss.Text = "SRFMiss";
            this.lb_SRFMiss.AutoSize = true;
            this.lb_SRFMiss.Location = new Point(6, 254);
            this.gpGenericRegReadWrite.Controls.Add(this.lb_SRFMiss);
            // tbPinConfig
            this.tbPinConfig.Name = "tbPinConfig";
            this.tbPinConfig.Text = "Pin Config";
            this.tbPinConfig.AutoScroll = true;
            // ptbx_GPIO0_rising
            this.ptbx_GPIO0_rising.Name = "ptbx_GPIO0_rising";
            this.ptbx_GPIO0_rising.Size = new Size(41, 17);
            this.ptbx_GPIO0_rising.Location = new Point(6, 1313);
            this.gp_PINCFG.Controls.Add(this.ptbx_GPIO0_rising);
            // ptbx_GPIO0_falling
            this.ptbx_GPIO0_falling.Name = "ptbx_GPIO0_falling";
            this.ptbx_GPIO0_falling.Size = new Size(41, 17);
            this.ptbx_GPIO0_falling.Location = new Point(6, 1333);
            this.gp_PINCFG.Controls.Add(this.ptbx_GPIO0_falling);
            // chkBox_CutmNodeId
            this.chkBox_CutmNodeId.Name = "chkBox_CutmNodeId";
            this.chkBox_CutmNodeId.Text = "Box Cutm Node Id";
            this.chkBox_CutmNodeId.AutoSize = true;
            this.chkBox_CutmNodeId.Location = new Point(6, 280);
            this.gpGenericRegReadWrite.Controls.Add(this.chkBox_CutmNodeId);
            // radioBtn_Memory
            this.radioBtn_Memory.Name = "radioBtn_Memory";
            this.radioBtn_Memory.Text = "radio Btn Memory";
            this.radioBtn_Memory.AutoSize = true;
            this.radioBtn_Memory.Location = new Point(6, 20);
            this.grpBox_NodeIdFrmMem.Controls.Add(this.radioBtn_Memory);
            // radioBtn_GpioPins
            this.radioBtn_GpioPins.Name = "radioBtn_GpioPins";
            this.radioBtn_GpioPins.Text = "radio Btn Gpio Pins";
            this.radioBtn_GpioPins.AutoSize = true;
            this.radioBtn_GpioPins.Location = new Point(6, 46);
            this.grpBox_NodeIdFrmMem.Controls.Add(this.radioBtn_GpioPins);
            // cmbBox_RdMemAddrWidth
            this.cmbBox_RdMemAddrWidth.Name = "cmbBox_RdMemAddrWidth";
            this.cmbBox_RdMemAddrWidth.Items.AddRange(new object[] { "0", "1", "2", "3", "4" });
            this.cmbBox_RdMemAddrWidth.Location = new Point(6, 72);
            this.grpBox_NodeIdFrmMem.Controls.Add(this.cmbBox_RdMemAddrWidth);
            // numUpDwn_RdMemAddr
            this.numUpDwn_RdMemAddr.Name = "numUpDwn_RdMemAddr";
            this.numUpDwn_RdMemAddr.Location = new Point(6, 98);
            this.grpBox_NodeIdFrmMem.Controls.Add(this.numUpDwn_RdMemAddr);
            // numUpDwn_RdMemDevAddr
            this.numUpDwn_RdMemDevAddr.Name = "numUpDwn_RdMemDevAddr";
            this.numUpDwn_RdMemDevAddr.Location = new Point(6, 124);
            this.grpBox_NodeIdFrmMem.Controls.Add(this.numUpDwn_RdMemDevAddr);
            // cmbBox_Gpio0
            this.cmbBox_Gpio0.Name = "cmbBox_Gpio0";
            this.cmbBox_Gpio0.Items.AddRange(new object[] { "0", "1", "2" });
            this.cmbBox_Gpio0.Location = new Point(6, 150);
            this.grpBox_NodeIdFrmMem.Controls.Add(this.cmbBox_Gpio0);
            // cmbBox_Gpio1
            this.cmbBox_Gpio1.Name = "cmbBox_Gpio1";
            this.cmbBox_Gpio1.Items.AddRange(new object[] { "0", "1", "2" });
            this.cmbBox_Gpio1.Location = new Point(6, 176);
            this.grpBox_NodeIdFrmMem.Controls.Add(this.cmbBox_Gpio1);
            // cmbBox_Gpio2
            this.cmbBox_Gpio2.Name = "cmbBox_Gpio2";
            this.cmbBox_Gpio2.Items.AddRange(new object[] { "0", "1", "2" });
            this.cmbBox_Gpio2.Location = new Point(6, 202);
            this.grpBox_NodeIdFrmMem.Controls.Add(this.cmbBox_Gpio2);
            // cmbBox_Gpio3
            this.cmbBox_Gpio3.Name = "cmbBox_Gpio3";
            this.cmbBox_Gpio3.Items.AddRange(new object[] { "0", "1", "2" });
            this.cmbBox_Gpio3.Location = new Point(6, 228);
            this.grpBox_NodeIdFrmMem.Controls.Add(this.cmbBox_Gpio3);
            // cmbBox_Gpio4
            this.cmbBox_Gpio4.Name = "cmbBox_Gpio4";
            this.cmbBox_Gpio4.Items.AddRange(new object[] { "0", "1", "2" });
            this.cmbBox_Gpio4.Location = new Point(6, 254);
            this.grpBox_NodeIdFrmMem.Controls.Add(this.cmbBox_Gpio4);
            // cmbBox_Gpio5
            this.cmbBox_Gpio5.Name = "cmbBox_Gpio5";
            this.cmbBox_Gpio5.Items.AddRange(new object[] { "0", "1", "2" });
            this.cmbBox_Gpio5.Location = new Point(6, 280);
            this.grpBox_NodeIdFrmMem.Controls.Add(this.cmbBox_Gpio5);
            // cmbBox_Gpio6
            this.cmbBox_Gpio6.Name = "cmbBox_Gpio6";
            this.cmbBox_Gpio6.Items.AddRange(new object[] { "0", "1", "2" });
            this.cmbBox_Gpio6.Location = new Point(6, 306);
            this.grpBox_NodeIdFrmMem.Controls.Add(this.cmbBox_Gpio6);
            // cmbBox_Gpio7
            this.cmbBox_Gpio7.Name = "cmbBox_Gpio7";
            this.cmbBox_Gpio7.Items.AddRange(new object[] { "0", "1", "2" });
            this.cmbBox_Gpio7.Location = new Point(6, 80);
            this.gp_SlotRate.Controls.Add(this.cmbBox_Gpio7);
            // rdNodeIdString
            this.rdNodeIdString.Name = "rdNodeIdString";
            this.rdNodeIdString.Text = "rd Node Id String";
            this.rdNodeIdString.AutoSize = true;
            this.rdNodeIdString.Location = new Point(6, 332);
            this.grpBox_NodeIdFrmMem.Controls.Add(this.rdNodeIdString);
            // rdNodeIdNumber
            this.rdNodeIdNumber.Name = "rdNodeIdNumber";
            this.rdNodeIdNumber.Text = "rd Node Id Number";
            this.rdNodeIdNumber.AutoSize = true;
            this.rdNodeIdNumber.Location = new Point(6, 358);
            this.grpBox_NodeIdFrmMem.Controls.Add(this.rdNodeIdNumber);
            // nup_CustAuthRetryCnt
            this.nup_CustAuthRetryCnt.Name = "nup_CustAuthRetryCnt";
            this.nup_CustAuthRetryCnt.Location = new Point(6, 98);
            this.gp_Id.Controls.Add(this.nup_CustAuthRetryCnt);
            // grpBox_NodeIdFrmMem
            this.grpBox_NodeIdFrmMem.Name = "grpBox_NodeIdFrmMem";
            this.grpBox_NodeIdFrmMem.Text = "Box Node Id Frm Mem";
            this.grpBox_NodeIdFrmMem.Size = new Size(520, 540);
            this.grpBox_NodeIdFrmMem.Location = new Point(6, 572);
            this.tbPg_GenReg.Controls.Add(this.grpBox_NodeIdFrmMem);
            // label68
            this.label68.Name = "label68";
            this.label68.Text = "68";
            this.label68.AutoSize = true;
            this.label68.Location = new Point(6, 384);
            this.grpBox_NodeIdFrmMem.Controls.Add(this.label68);
            // label69
            this.label69.Name = "label69";
            this.label69.Text = "69";
            this.label69.AutoSize = true;
            this.label69.Location = new Point(6, 410);
            this.grpBox_NodeIdFrmMem.Controls.Add(this.label69);
            // label74
            this.label74.Name = "label74";
            this.label74.Text = "74";
            this.label74.AutoSize = true;
            this.label74.Location = new Point(6, 436);
            this.grpBox_NodeIdFrmMem.Controls.Add(this.label74);
            // label71
            this.label71.Name = "label71";
            this.label71.Text = "71";
            this.label71.AutoSize = true;
            this.label71.Location = new Point(6, 462);
            this.grpBox_NodeIdFrmMem.Controls.Add(this.label71);
            // grpBox_NodeIdFrmGPIO
            this.grpBox_NodeIdFrmGPIO.Name = "grpBox_NodeIdFrmGPIO";
            this.grpBox_NodeIdFrmGPIO.Text = "Box Node Id Frm GPIO";
            this.grpBox_NodeIdFrmGPIO.Size = new Size(520, 202);
            this.grpBox_NodeIdFrmGPIO.Location = new Point(6, 6);
            this.tb_GviewSlotEnhance.Controls.Add(this.grpBox_NodeIdFrmGPIO);
            // lblRqMailbxTimeout
            this.lblRqMailbxTimeout.Name = "lblRqMailbxTimeout";
            this.lblRqMailbxTimeout.Text = "Rq Mailbx Timeout";
            this.lblRqMailbxTimeout.AutoSize = true;
            this.lblRqMailbxTimeout.Location = new Point(6, 46);
            this.grpBox_NodeIdFrmGPIO.Controls.Add(this.lblRqMailbxTimeout);
            // nup_MailBxTimeOut
            this.nup_MailBxTimeOut.Name = "nup_MailBxTimeOut";
            this.nup_MailBxTimeOut.Location = new Point(6, 124);
            this.gp_Id.Controls.Add(this.nup_MailBxTimeOut);
            // lblQmarkTip
            this.lblQmarkTip.Name = "lblQmarkTip";
            this.lblQmarkTip.Text = "Qmark Tip";
            this.lblQmarkTip.AutoSize = true;
            this.lblQmarkTip.Location = new Point(6, 72);
            this.grpBox_NodeIdFrmGPIO.Controls.Add(this.lblQmarkTip);
            // txtBox_NodeId
            this.txtBox_NodeId.Name = "txtBox_NodeId";
            this.txtBox_NodeId.Location = new Point(6, 488);
            this.grpBox_NodeIdFrmMem.Controls.Add(this.txtBox_NodeId);
            // radioBtn_Mailbox
            this.radioBtn_Mailbox.Name = "radioBtn_Mailbox";
            this.radioBtn_Mailbox.Text = "radio Btn Mailbox";
            this.radioBtn_Mailbox.AutoSize = true;
            this.radioBtn_Mailbox.Location = new Point(6, 98);
            this.grpBox_NodeIdFrmGPIO.Controls.Add(this.radioBtn_Mailbox);
            // grpBox_CustomNodeId
            this.grpBox_CustomNodeId.Name = "grpBox_CustomNodeId";
            this.grpBox_CustomNodeId.Text = "Box Custom Node Id";
            this.grpBox_CustomNodeId.Size = new Size(520, 176);
            this.grpBox_CustomNodeId.Location = new Point(6, 1115);
            this.tbPg_GenReg.Controls.Add(this.grpBox_CustomNodeId);
            // lblReadFrm
            this.lblReadFrm.Name = "lblReadFrm";
            this.lblReadFrm.Text = "Read Frm";
            this.lblReadFrm.AutoSize = true;
            this.lblReadFrm.Location = new Point(6, 514);
            this.grpBox_NodeIdFrmMem.Controls.Add(this.lblReadFrm);
            // rchBoxNodeProgResults
            this.rchBoxNodeProgResults.Name = "rchBoxNodeProgResults";
            this.rchBoxNodeProgResults.Size = new Size(500, 150);
            this.rchBoxNodeProgResults.Location = new Point(6, 306);
            this.gpGenericRegReadWrite.Controls.Add(this.rchBoxNodeProgResults);
            // comboBxRegisterName
            this.comboBxRegisterName.Name = "comboBxRegisterName";
            this.comboBxRegisterName.Items.AddRange(new object[] { "Null", "1" });
            this.comboBxRegisterName.Location = new Point(6, 459);
            this.gpGenericRegReadWrite.Controls.Add(this.comboBxRegisterName);
            // textBoxGenRegData
            this.textBoxGenRegData.Name = "textBoxGenRegData";
            this.textBoxGenRegData.Location = new Point(6, 485);
            this.gpGenericRegReadWrite.Controls.Add(this.textBoxGenRegData);
            // btnBrowse
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Text = "Browse";
            this.btnBrowse.Size = new Size(100, 23);
            this.btnBrowse.Location = new Point(6, 124);
            // btnBlockRegEdit
            this.btnBlockRegEdit.Name = "btnBlockRegEdit";
            this.btnBlockRegEdit.Text = "Block Reg Edit";
            this.btnBlockRegEdit.Size = new Size(100, 23);
            this.btnBlockRegEdit.Location = new Point(6, 150);
            // lblBlockRegQmark
            this.lblBlockRegQmark.Name = "lblBlockRegQmark";
            this.lblBlockRegQmark.Text = "Block Reg Qmark";
            this.lblBlockRegQmark.AutoSize = true;
            this.lblBlockRegQmark.Location = new Point(6, 176);
            // nupRegAddrGeneric
            this.nupRegAddrGeneric.Name = "nupRegAddrGeneric";
            this.nupRegAddrGeneric.Location = new Point(6, 20);
            this.grpBox_CustomNodeId.Controls.Add(this.nupRegAddrGeneric);
            // picBxUsbConnection
            this.picBxUsbConnection.Name = "picBxUsbConnection";
            this.picBxUsbConnection.Size = new Size(41, 17);
            this.picBxUsbConnection.Location = new Point(6, 46);
            this.grpBox_CustomNodeId.Controls.Add(this.picBxUsbConnection);
            // nupPdmPins
            this.nupPdmPins.Name = "nupPdmPins";
            this.nupPdmPins.Location = new Point(6, 66);
            this.grpBox_CustomNodeId.Controls.Add(this.nupPdmPins);
            // nupTxPins
            this.nupTxPins.Name = "nupTxPins";
            this.nupTxPins.Location = new Point(6, 92);
            this.grpBox_CustomNodeId.Controls.Add(this.nupTxPins);
            // nupRxPins
            this.nupRxPins.Name = "nupRxPins";
            this.nupRxPins.Location = new Point(6, 118);
            this.grpBox_CustomNodeId.Controls.Add(this.nupRxPins);
            // chkBxSSonSio2
            this.chkBxSSonSio2.Name = "chkBxSSonSio2";
            this.chkBxSSonSio2.Text = "SSon Sio2";
            this.chkBxSSonSio2.AutoSize = true;
            this.chkBxSSonSio2.Location = new Point(6, 144);
            this.grpBox_CustomNodeId.Controls.Add(this.chkBxSSonSio2);
            // tbXbarTx
            this.tbXbarTx.Name = "tbXbarTx";
            this.tbXbarTx.Text = "Xbar Tx";
            this.tbXbarTx.AutoScroll = true;
            // tbXBarRx
            this.tbXBarRx.Name = "tbXBarRx";
            this.tbXBarRx.Text = "XBar Rx";
            this.tbXBarRx.AutoScroll = true;
            // tbID
            this.tbID.Name = "tbID";
            this.tbID.Text = "ID";
            this.tbID.AutoScroll = true;
            // rdbConservative
            this.rdbConservative.Name = "rdbConservative";
            this.rdbConservative.Text = "rdb Conservative";
            this.rdbConservative.AutoSize = true;
            this.rdbConservative.Location = new Point(6, 159);
            this.tbID.Controls.Add(this.rdbConservative);
            // rdbOptimized
            this.rdbOptimized.Name = "rdbOptimized";
            this.rdbOptimized.Text = "rdb Optimized";
            this.rdbOptimized.AutoSize = true;
            this.rdbOptimized.Location = new Point(6, 185);
            this.tbID.Controls.Add(this.rdbOptimized);
            // tbFuncAssign
            this.tbFuncAssign.Name = "tbFuncAssign";
            this.tbFuncAssign.Text = "Func Assign";
            this.tbFuncAssign.AutoScroll = true;
            // DataGridPinAssign
            this.DataGridPinAssign.Name = "DataGridPinAssign";
            this.DataGridPinAssign.AllowUserToAddRows = false;
            this.DataGridPinAssign.Columns.Add(new DataGridViewTextBoxColumn { Name = "Pin", HeaderText = "Pin", ReadOnly = true });
            this.DataGridPinAssign.Columns.Add(new DataGridViewTextBoxColumn { Name = "GPIO", HeaderText = "GPIO", ReadOnly = true });
            this.DataGridPinAssign.Columns.Add(new DataGridViewComboBoxColumn { Name = "Function", HeaderText = "Function" });
            this.DataGridPinAssign.Columns.Add(new DataGridViewTextBoxColumn { Name = "IONumber", HeaderText = "IO Number", ReadOnly = true });
            this.DataGridPinAssign.Columns.Add(new DataGridViewTextBoxColumn { Name = "UserInfo", HeaderText = "User Info" });
            this.DataGridPinAssign.Size = new Size(500, 150);
            this.DataGridPinAssign.Location = new Point(6, 6);
            this.tbFuncAssign.Controls.Add(this.DataGridPinAssign);
            // rdbPdm0
            this.rdbPdm0.Name = "rdbPdm0";
            this.rdbPdm0.Text = "rdb Pdm0";
            this.rdbPdm0.AutoSize = true;
            this.rdbPdm0.Location = new Point(6, 159);
            this.tbFuncAssign.Controls.Add(this.rdbPdm0);
            // rdbPdm1
            this.rdbPdm1.Name = "rdbPdm1";
            this.rdbPdm1.Text = "rdb Pdm1";
            this.rdbPdm1.AutoSize = true;
            this.rdbPdm1.Location = new Point(6, 185);
            this.tbFuncAssign.Controls.Add(this.rdbPdm1);
            // cmbBxGPIOModeSel
            this.cmbBxGPIOModeSel.Name = "cmbBxGPIOModeSel";
            this.cmbBxGPIOModeSel.Items.AddRange(new object[] { "0", "1", "2" });
            this.cmbBxGPIOModeSel.Location = new Point(6, 211);
            this.tbFuncAssign.Controls.Add(this.cmbBxGPIOModeSel);
            // picBxValidSIO
            this.picBxValidSIO.Name = "picBxValidSIO";
            this.picBxValidSIO.Size = new Size(41, 17);
            this.picBxValidSIO.Location = new Point(6, 237);
            this.tbFuncAssign.Controls.Add(this.picBxValidSIO);
            // lblValidAssign
            this.lblValidAssign.Name = "lblValidAssign";
            this.lblValidAssign.Text = "Valid Assign";
            this.lblValidAssign.AutoSize = true;
            this.lblValidAssign.Location = new Point(6, 257);
            this.tbFuncAssign.Controls.Add(this.lblValidAssign);
            // DataGridPwm
            this.DataGridPwm.Name = "DataGridPwm";
            this.DataGridPwm.Columns.Add(new DataGridViewTextBoxColumn { Name = "Column1", HeaderText = "Channel", ReadOnly = true });
            this.DataGridPwm.Columns.Add(new DataGridViewTextBoxColumn { Name = "Column2", HeaderText = "Pin", ReadOnly = true });
            this.DataGridPwm.Columns.Add(new DataGridViewComboBoxColumn { Name = "Column3", HeaderText = "Pin Select" });
            this.DataGridPwm.Columns.Add(new DataGridViewComboBoxColumn { Name = "Column4", HeaderText = "Function" });
            this.DataGridPwm.Columns.Add(new DataGridViewTextBoxColumn { Name = "Column5", HeaderText = "Value" });
            this.DataGridPwm.Columns.Add(new DataGridViewTextBoxColumn { Name = "Column6", HeaderText = "Phase" });
            this.DataGridPwm.Columns.Add(new DataGridViewImageColumn { Name = "Column8", HeaderText = "LED" });
            DataGridViewComboBoxColumn pwmResolution = new DataGridViewComboBoxColumn { Name = "Resolution", HeaderText = Resources.Resolution };
            pwmResolution.Items.AddRange("8 bit", "10 bit", "12 bit", "14 bit", "16 bit", "None");
            this.DataGridPwm.Columns.Add(pwmResolution);
            DataGridViewComboBoxColumn pwmBlink = new DataGridViewComboBoxColumn { Name = "Blink", HeaderText = Resources.Blink };
            pwmBlink.Items.AddRange("Off", "1", "2", "3", "4");
            this.DataGridPwm.Columns.Add(pwmBlink);
            this.DataGridPwm.Columns.Add(new DataGridViewTextBoxColumn { Name = "DutyCyclePercent", HeaderText = Resources.DutyCyclePercent });
            this.DataGridPwm.Columns.Add(new DataGridViewImageColumn { Name = "Status", HeaderText = Resources.Status });
            this.DataGridPwm.Size = new Size(500, 150);
            this.DataGridPwm.Location = new Point(6, 283);
            this.tbFuncAssign.Controls.Add(this.DataGridPwm);
            // DataGridXbarTx
            this.DataGridXbarTx.Name = "DataGridXbarTx";
            this.DataGridXbarTx.Columns.Add(new DataGridViewTextBoxColumn { Name = "Slot", HeaderText = "Slot", ReadOnly = true });
            this.DataGridXbarTx.Columns.Add(new DataGridViewComboBoxColumn { Name = "Source", HeaderText = "Source" });
            this.DataGridXbarTx.Size = new Size(500, 150);
            this.DataGridXbarTx.Location = new Point(6, 436);
            this.tbFuncAssign.Controls.Add(this.DataGridXbarTx);
            // DataGridXbarTx1
            this.DataGridXbarTx1.Name = "DataGridXbarTx1";
            this.DataGridXbarTx1.Columns.Add(new DataGridViewTextBoxColumn { Name = "Slot", HeaderText = "Slot", ReadOnly = true });
            this.DataGridXbarTx1.Columns.Add(new DataGridViewComboBoxColumn { Name = "Source", HeaderText = "Source" });
            this.DataGridXbarTx1.Size = new Size(500, 150);
            this.DataGridXbarTx1.Location = new Point(6, 589);
            this.tbFuncAssign.Controls.Add(this.DataGridXbarTx1);
            // DataGridRxMask
            this.DataGridRxMask.Name = "DataGridRxMask";
            this.DataGridRxMask.Size = new Size(500, 150);
            this.DataGridRxMask.Location = new Point(6, 742);
            this.tbFuncAssign.Controls.Add(this.DataGridRxMask);
            // btnSpiCfgSpiCpol
            this.btnSpiCfgSpiCpol.Name = "btnSpiCfgSpiCpol";
            this.btnSpiCfgSpiCpol.Text = "Spi Cfg Spi Cpol";
            this.btnSpiCfgSpiCpol.Size = new Size(100, 23);
            this.btnSpiCfgSpiCpol.Location = new Point(6, 895);
            this.tbFuncAssign.Controls.Add(this.btnSpiCfgSpiCpol);
            // btnSpiCfgSpiCpha
            this.btnSpiCfgSpiCpha.Name = "btnSpiCfgSpiCpha";
            this.btnSpiCfgSpiCpha.Text = "Spi Cfg Spi Cpha";
            this.btnSpiCfgSpiCpha.Size = new Size(100, 23);
            this.btnSpiCfgSpiCpha.Location = new Point(6, 921);
            this.tbFuncAssign.Controls.Add(this.btnSpiCfgSpiCpha);
            // btnSpiPinCfgSpiGpioEn
            this.btnSpiPinCfgSpiGpioEn.Name = "btnSpiPinCfgSpiGpioEn";
            this.btnSpiPinCfgSpiGpioEn.Text = "Spi Pin Cfg Spi Gpio En";
            this.btnSpiPinCfgSpiGpioEn.Size = new Size(100, 23);
            this.btnSpiPinCfgSpiGpioEn.Location = new Point(6, 947);
            this.tbFuncAssign.Controls.Add(this.btnSpiPinCfgSpiGpioEn);
            // cmbBxSpiPinCfgSpiGpioSel
            this.cmbBxSpiPinCfgSpiGpioSel.Name = "cmbBxSpiPinCfgSpiGpioSel";
            this.cmbBxSpiPinCfgSpiGpioSel.Location = new Point(6, 973);
            this.tbFuncAssign.Controls.Add(this.cmbBxSpiPinCfgSpiGpioSel);
            // lblVia
            this.lblVia.Name = "lblVia";
            this.lblVia.Text = "Via";
            this.lblVia.AutoSize = true;
            this.lblVia.Location = new Point(6, 999);
            this.tbFuncAssign.Controls.Add(this.lblVia);
            // txtBxSpiFreq
            this.txtBxSpiFreq.Name = "txtBxSpiFreq";
            this.txtBxSpiFreq.Location = new Point(6, 1025);
            this.tbFuncAssign.Controls.Add(this.txtBxSpiFreq);
            // nupSpiDivCkDiv
            this.nupSpiDivCkDiv.Name = "nupSpiDivCkDiv";
            this.nupSpiDivCkDiv.Location = new Point(6, 1051);
            this.tbFuncAssign.Controls.Add(this.nupSpiDivCkDiv);
            // numUpDwnSpiFdSizeFdSize
            this.numUpDwnSpiFdSizeFdSize.Name = "numUpDwnSpiFdSizeFdSize";
            this.numUpDwnSpiFdSizeFdSize.Location = new Point(6, 1077);
            this.tbFuncAssign.Controls.Add(this.numUpDwnSpiFdSizeFdSize);
            // cmbBxSpiFdTargNode
            this.cmbBxSpiFdTargNode.Name = "cmbBxSpiFdTargNode";
            this.cmbBxSpiFdTargNode.Items.AddRange(new object[] { "Broadcast", "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15" });
            this.cmbBxSpiFdTargNode.Location = new Point(6, 1103);
            this.tbFuncAssign.Controls.Add(this.cmbBxSpiFdTargNode);
            // cmbBxSpiFdTargSsel
            this.cmbBxSpiFdTargSsel.Name = "cmbBxSpiFdTargSsel";
            this.cmbBxSpiFdTargSsel.Items.AddRange(new object[] { "GSSEL0", "GSSEL2", "GSSEL3" });
            this.cmbBxSpiFdTargSsel.Location = new Point(6, 1129);
            this.tbFuncAssign.Controls.Add(this.cmbBxSpiFdTargSsel);
            // cmbBxSpiCfgSpiFdSs
            this.cmbBxSpiCfgSpiFdSs.Name = "cmbBxSpiCfgSpiFdSs";
            this.cmbBxSpiCfgSpiFdSs.Items.AddRange(new object[] { "Disabled", "GSSEL0", "GSSEL2" });
            this.cmbBxSpiCfgSpiFdSs.Location = new Point(6, 1155);
            this.tbFuncAssign.Controls.Add(this.cmbBxSpiCfgSpiFdSs);
            // panRegFD
            this.panRegFD.Name = "panRegFD";
            this.panRegFD.Size = new Size(520, 176);
            this.panRegFD.AutoScroll = true;
            this.panRegFD.Location = new Point(6, 1181);
            this.tbFuncAssign.Controls.Add(this.panRegFD);
            // cmbBxSpiCfgTnlOwner
            this.cmbBxSpiCfgTnlOwner.Name = "cmbBxSpiCfgTnlOwner";
            this.cmbBxSpiCfgTnlOwner.Items.AddRange(new object[] { "Self", "Master" });
            this.cmbBxSpiCfgTnlOwner.Location = new Point(6, 6);
            this.panRegFD.Controls.Add(this.cmbBxSpiCfgTnlOwner);
            // cmbBxDtCfg
            this.cmbBxDtCfg.Name = "cmbBxDtCfg";
            this.cmbBxDtCfg.Items.AddRange(new object[] { "Discovery/none", "Program", "SelfProgram" });
            this.cmbBxDtCfg.Location = new Point(6, 32);
            this.panRegFD.Controls.Add(this.cmbBxDtCfg);
            // chkLstBxSpiInt
            this.chkLstBxSpiInt.Name = "chkLstBxSpiInt";
            this.chkLstBxSpiInt.Size = new Size(500, 150);
            this.chkLstBxSpiInt.Location = new Point(6, 58);
            this.panRegFD.Controls.Add(this.chkLstBxSpiInt);
            // btnSpiCfgEnFdCs
            this.btnSpiCfgEnFdCs.Name = "btnSpiCfgEnFdCs";
            this.btnSpiCfgEnFdCs.Text = "Spi Cfg En Fd Cs";
            this.btnSpiCfgEnFdCs.Size = new Size(100, 23);
            this.btnSpiCfgEnFdCs.Location = new Point(6, 211);
            this.panRegFD.Controls.Add(this.btnSpiCfgEnFdCs);
            // btnDtCgfDtEn
            this.btnDtCgfDtEn.Name = "btnDtCgfDtEn";
            this.btnDtCgfDtEn.Text = "Dt Cgf Dt En";
            this.btnDtCgfDtEn.Size = new Size(100, 23);
            this.btnDtCgfDtEn.Location = new Point(6, 237);
            this.panRegFD.Controls.Add(this.btnDtCgfDtEn);
            // txtBxSpiCfgSpiMode
            this.txtBxSpiCfgSpiMode.Name = "txtBxSpiCfgSpiMode";
            this.txtBxSpiCfgSpiMode.Location = new Point(6, 263);
            this.panRegFD.Controls.Add(this.txtBxSpiCfgSpiMode);
            // gpSpiCfg
            this.gpSpiCfg.Name = "gpSpiCfg";
            this.gpSpiCfg.Text = "Spi Cfg";
            this.gpSpiCfg.Size = new Size(520, 98);
            this.gpSpiCfg.Location = new Point(6, 1360);
            this.tbFuncAssign.Controls.Add(this.gpSpiCfg);
            // picBxSS0
            this.picBxSS0.Name = "picBxSS0";
            this.picBxSS0.Size = new Size(41, 17);
            this.picBxSS0.Location = new Point(6, 20);
            this.gpSpiCfg.Controls.Add(this.picBxSS0);
            // picBxSS1
            this.picBxSS1.Name = "picBxSS1";
            this.picBxSS1.Size = new Size(41, 17);
            this.picBxSS1.Location = new Point(6, 40);
            this.gpSpiCfg.Controls.Add(this.picBxSS1);
            // picBxSS2
            this.picBxSS2.Name = "picBxSS2";
            this.picBxSS2.Size = new Size(41, 17);
            this.picBxSS2.Location = new Point(6, 60);
            this.gpSpiCfg.Controls.Add(this.picBxSS2);
            // btnGenRegRead
            this.btnGenRegRead.Name = "btnGenRegRead";
            this.btnGenRegRead.Text = "Gen Reg Read";
            this.btnGenRegRead.Size = new Size(100, 23);
            this.btnGenRegRead.Location = new Point(6, 511);
            this.gpGenericRegReadWrite.Controls.Add(this.btnGenRegRead);
            // btnGenRegWrite
            this.btnGenRegWrite.Name = "btnGenRegWrite";
            this.btnGenRegWrite.Text = "Gen Reg Write";
            this.btnGenRegWrite.Size = new Size(100, 23);
            this.btnGenRegWrite.Location = new Point(6, 537);
            this.gpGenericRegReadWrite.Controls.Add(this.btnGenRegWrite);
            // gpPinIOandIntReg
            this.gpPinIOandIntReg.Name = "gpPinIOandIntReg";
            this.gpPinIOandIntReg.Text = "Pin IOand Int Reg";
            this.gpPinIOandIntReg.Size = new Size(520, 72);
            this.gpPinIOandIntReg.Location = new Point(6, 2533);
            this.tbPg_PinIOandInterrupt.Controls.Add(this.gpPinIOandIntReg);
            // chkbx_prgbyslv1
            this.chkbx_prgbyslv1.Name = "chkbx_prgbyslv1";
            this.chkbx_prgbyslv1.Text = "prgbyslv1";
            this.chkbx_prgbyslv1.AutoSize = true;
            this.chkbx_prgbyslv1.Location = new Point(6, 20);
            this.gpPinIOandIntReg.Controls.Add(this.chkbx_prgbyslv1);
            // pbTDMChMap
            this.pbTDMChMap.Name = "pbTDMChMap";
            this.pbTDMChMap.Size = new Size(41, 17);
            this.pbTDMChMap.Location = new Point(6, 46);
            this.gpPinIOandIntReg.Controls.Add(this.pbTDMChMap);
            this.MainTab.TabPages.Add(this.MainTab_GeneralView);
            this.MainTab.TabPages.Add(this.MainTab_RegisterView);
            this.tabCntrl_GeneralView.TabPages.Add(this.tbConfigAndControl);
            this.tabCntrl_GeneralView.TabPages.Add(this.tbID);
            this.tabCntrl_GeneralView.TabPages.Add(this.tbInterrupConfig);
            this.tabCntrl_GeneralView.TabPages.Add(this.tbAudioConfig);
            this.tabCntrl_GeneralView.TabPages.Add(this.tbPinConfig);
            this.tabCntrl_GeneralView.TabPages.Add(this.tbPg_Status);
            this.tabCntrl_GeneralView.TabPages.Add(this.tbPg_PRBS);
            this.tabCntrl_GeneralView.TabPages.Add(this.tbPg_PinIOandInterrupt);
            this.tabControl2.TabPages.Add(this.tbPg_GenReg);
            this.tabCntrl_GeneralView.TabPages.Add(this.taPg_SlotEnhance);
            this.tabCntrl_GeneralView.TabPages.Add(this.tbXbarTx);
            this.tabCntrl_GeneralView.TabPages.Add(this.tbXBarRx);
            this.tabCntrl_GeneralView.TabPages.Add(this.tbFuncAssign);
            TabPage tbPgOther = new TabPage();
            tbPgOther.Text = "Other Settings";
            flowOther.Dock = DockStyle.Fill;
            flowOther.AutoScroll = true;
            tbPgOther.Controls.Add(flowOther);
            this.tabCntrl_GeneralView.TabPages.Add(tbPgOther);
            this.MainTab.BringToFront();
            this.Load += this.a2b_node_properties_win_load;
            this.FormClosing += this.a2b_node_properties_win_FormClosing;
            this.MainTab.Click += this.MainTab_Click;
            this.btnRefresh.Click += this.btnRefresh_Click;
            this.MainTab.Selecting += this.MainTab_Selecting;
            this.MainTab.KeyDown += this.MainTab_KeyDown;
            this.MasterAddrBox.SelectedIndexChanged += this.MasterAddrBox_SelectedIndexChanged;
            this.chkBoxOneGrpRegSelect.CheckedChanged += this.chkBoxOneGrpRegSelect_CheckedChanged;
            this.chkBxAllGrpRegSelect.CheckedChanged += this.chkBxAllGrpRegSelect_CheckedChanged;
            this.ChkBxLoadMaxValueForAllReg.CheckedChanged += this.ChkBxLoadMaxValueForAllReg_CheckedChanged;
            this.chkBxDisableSlotAutoCalc.CheckedChanged += this.chkBxDisableSlotAutoCalc_CheckedChanged;
            this.chkbx_prgbyslv1.CheckedChanged += this.chkbx_prgbyslv1_CheckedChanged;
            this.chkbx_prgbyslv2.CheckedChanged += this.chkbx_prgbyslv2_CheckedChanged;
            this.chkbx_prgbyslv3.CheckedChanged += this.chkbx_prgbyslv3_CheckedChanged;
            this.chkbx_prgbyslv4.CheckedChanged += this.chkbx_prgbyslv4_CheckedChanged;
            this.chkBxAutoConfigNode.CheckedChanged += this.chkBxAutoConfigNode_CheckedChanged;
            this.radioBtn_Mailbox.CheckedChanged += this.radioBtn_Mailbox_CheckedChanged;
            this.txtBox_NodeId.TextChanged += this.txtBox_NodeId_TextChanged;
            this.lblQmarkTip.Click += this.lblQmarkTip_Click;
            this.lblQmarkTip.MouseLeave += this.lblQmarkTip_MouseLeave;
            this.lblQmarkTip.MouseEnter += this.lblQmarkTip_MouseEnter;
            this.nup_MailBxTimeOut.ValueChanged += this.nup_MailBxTimeOut_ValueChanged;
            this.nup_CustAuthRetryCnt.ValueChanged += this.nup_CustAuthRetryCnt_ValueChanged;
            this.BtnWrite.Click += this.BtnWrite_Click;
            this.BtnRead.Click += this.BtnRead_Click;
            this.btnDownloadRegisters.Click += this.btnDownloadRegisters_Click;
            this.btnUploadRegisters.Click += this.btnUploadRegisters_Click;
            this.clearAllToolStripMenuItem.Click += this.clearAllToolStripMenuItem_Click;
            this.selectAllToolStripMenuItem.Click += this.selectAllToolStripMenuItem_Click;
            this.copyToolStripMenuItem.Click += this.copyToolStripMenuItem_Click;
            this.btnGenRegRead.Click += this.btnGenRegRead_Click;
            this.btnGenRegWrite.Click += this.btnGenRegWrite_Click;
            this.btnBrowse.Click += this.btnBrowse_Click;
            this.btnBlockRegProgram.Click += this.btnBlockRegProgram_Click;
            this.btnBlockRegEdit.Click += this.btnBlockRegEdit_Click;
            this.chkbxPrgmDuringDscvry.CheckedChanged += this.chkbxPrgmDuringDscvry_CheckedChanged;
            this.rchtextBxA2BRegFile.Leave += this.rchtextBxA2BRegFile_Leave;
            this.pbTDMChMap.Click += this.pbTDMChMap_Click;
            this.chkBxLclPwrd.CheckedChanged += this.chkBxLclPwrd_CheckedChanged;
            this.cmbBoxExpHpSwCfg.SelectedIndexChanged += this.cmbBoxExpHpSwCfg_SelectedIndexChanged;
            this.cmbBxGPIOModeSel.SelectedIndexChanged += this.cmbBxGPIOModeSel_SelectedIndexChanged;
            this.textBoxRegTxbctl.Enter += this.adi_a2b_RegTextBox_Enter;
            this.textBoxRegTxactl.Enter += this.adi_a2b_RegTextBox_Enter;
            this.textBoxRegTxbctl.Leave += this.adi_a2b_RegTextBox_Leave;
            this.textBoxRegTxactl.Leave += this.adi_a2b_RegTextBox_Leave;
            this.ClientSize = new Size(800, 640);
            this.Name = "zaltemex43xnodeproperties_win";
            this.Text = "Device Properties";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
