// Plain layout of the window's controls: the part the designer kept, written from the fields the
// code reads and the handlers it defines.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace A2B
{
    public partial class zaltemex42xnodeproperties_win
    {
        private System.ComponentModel.IContainer components;
        private Button bt_HighPassFilter;
        private GroupBox gp_PINCFG;
        private Button bt_SyncMode;
        private Button bt_INVSyncPolarity;
        private PictureBox ptBx_INVSyncPolarity_rising;
        private PictureBox ptBx_INVSyncPolarity_falling;
        private Button bt_RXBCLKPolarity;
        private PictureBox ptBx_RXBCLKPolarity_rising;
        private PictureBox ptBx_RXBCLKPolarity_falling;
        private Button bt_TXBCLKPolarity;
        private PictureBox ptBx_TXBCLKPolarity_rising;
        private PictureBox ptBx_TXBCLKPolarity_falling;
        private Button bt_PDM0Polarity;
        private PictureBox ptBx_PDM0Polarity_rising;
        private PictureBox ptBx_PDM0Polarity_falling;
        private Button bt_PDM1Polarity;
        private PictureBox ptBx_PDM1Polarity_rising;
        private PictureBox ptBx_PDM1Polarity_falling;
        private CheckBox chkBxInvPdmClock;
        private CheckBox chkBxAltPdmClock;
        private ComboBox CmbBx_GPIO7;
        private CheckedListBox cklBxApplyToOtherNodes;
        private TabPage MainTab_RegisterView;
        private TabControl tabControl2;
        private Button BtnWrite;
        private Button BtnRead;
        private RadioButton rdNodeIdString;
        private TextBox txtBox_NodeId;
        private RadioButton rdNodeIdNumber;
        private GroupBox gpGenericRegReadWrite;
        private ComboBox comboBxRegisterName;
        private GroupBox grpBox_TransAuthentication;
        private CheckBox chkBox_IgnoreTranscvrAuth;
        private TabPage tbID;
        private GroupBox gp_Id;
        private ComboBox cmBx_Version;
        private NumericUpDown nup_MailBxTimeOut;
        private NumericUpDown nup_CustAuthRetryCnt;
        private CheckBox chkBxApplyToAllNodes;
        private Button btnApplyToOtherNodes;
        private TabPage MainTab_GeneralView;
        private ToolTip NodeProp_tooltip;
        private Button btnGenRegRead;
        private Button btnGenRegWrite;
        private TextBox txtBxMasterRespCycs;
        private RadioButton rdbConservative;
        private RadioButton rdbOptimized;
        private CheckBox analyzerNodeCheckbox;
        private CheckBox chkBxAutoConfigNode;
        private CheckBox chkBxLclPwrd;
        private adi_a2b_nodelevel_streaminfo_page node_stream_info;
        private System.Windows.Forms.Button btnAnalyzerConnect;
        private TabControl MainTab;
        private RichTextBox rchtextBxA2BRegFile;
        private System.Windows.Forms.CheckBox chkbxPrgmDuringDscvry;
        private TrackBar trackBar_SyncOffset;
        private System.Windows.Forms.TabControl tabControl1;
        private PictureBox pictureBox1;
        private TabPage tbAudioConfig;
        private GroupBox gp_Config;
        private Button bt_CRCError;
        private Button bt_DataDecodingError;
        private Button bt_PowerError;
        private Button bt_DataParityError;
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
        private TrackBar trackBar_RxOffset;
        private TextBox txtBx_RxOffsetValue;
        private TrackBar trackBar_TxOffset;
        private TextBox txtBx_TxOffsetValue;
        private TextBox txtBx_SyncOffsetValue;
        private ComboBox cmBx_TDMMode;
        private ComboBox cmBx_TDMSlotSize;
        private ComboBox cmBx_I2SRate;
        private CheckBox ChkBox_RRValidExtraBit;
        private CheckBox chkBox_RRValidLSB;
        private Button bt_ShareBusSlot;
        private Button bt_StrobeinI01;
        private ComboBox cb_StrobeDirection;
        private ComboBox Cb_RRSyncOffset;
        private ComboBox cb_RRDIV;
        private Button bt_RROnBus;
        private CheckBox chkBx_Clkout1Enable;
        private ComboBox cb_PreDivFactor1;
        private ComboBox cb_PostDivFactor1;
        private Button bt_Clk1Invert;
        private TextBox txtBxClk1Out;
        private CheckBox chkBx_Clkout2Enable;
        private ComboBox cb_PreDivFactor2;
        private ComboBox cb_PostDivFactor2;
        private Button bt_Clk2Invert;
        private TextBox txtBxClk2Out;
        private ComboBox cmBx_PDMRate;
        private ComboBox cmBx_PDM0Slots;
        private ComboBox cmBx_PDM1Slots;
        private Button btEarlySync;
        private Button bt_RXInterleave;
        private Button bt_TXInterleave;
        private Button bt_ReduceRetransmit;
        private Button bt_TXTristateBefore;
        private Button bt_TXTristateAfter;
        private Button bt_ClockSustain;
        private TextBox textBoxGenRegData;
        private RichTextBox rchBoxNodeProgResults;
        private TextBox textBoxRegPllctl;
        private CheckBox chkBxEditAutoFillRegs;
        private TextBox textBoxRegNodeadr;
        private TextBox textBoxRegSwctl;
        private TextBox textBoxRegControl;
        private TextBox textBoxRegDiscvry;
        private TextBox textBoxRegBecctl;
        private TextBox textBoxRegBecnt;
        private TabPage tbPg_PRBS;
        private GroupBox gpPRBSRegs;
        private TextBox textBoxRegTestmode;
        private TextBox textBoxRegChip;
        private TextBox textBoxGenRegAddress;
        private ComboBox MasterAddrBox;
        private Panel panelI2caddresses;
        private TextBox textBoxAdiA2bMasterI2C;
        private TextBox textBoxAdiA2bBusI2C;
        private CheckedListBox chklbxUpslotsToConsume;
        private TextBox txtBxUpSlotsRxAtB;
        private TextBox txtBxUpSlotsTxAtA;
        private TextBox txtBxUpSlotsMax;
        private TextBox txtBxUpSlotsCount;
        private CheckedListBox chklbxDownslotsToConsume;
        private TextBox txtBxDownSlotsMax;
        private TextBox txtBxDownSlotsCount;
        private NumericUpDown nudUpSlotsOffset;
        private NumericUpDown nudDnSlotsOffset;
        private NumericUpDown nudAdditionalUpOffset;
        private NumericUpDown nudAdditionalDownOffset;
        private NumericUpDown nudPassUp;
        private NumericUpDown nudPassDn;
        private TextBox txtBxDownSlotsTxAtB;
        private NumericUpDown nudUpSlotContribute;
        private NumericUpDown nudDnSlotContribute;
        private CheckBox chkBxDnConsumeViaMask;
        private Label lblDwnSlotsContributeORConsume;
        private NumericUpDown nup_BroadcastDowstreamSlots;
        private TextBox txtBxDownSlotsRxAtA;
        private CheckBox chkBxDisableSlotAutoCalc;
        private GroupBox gpBxDownSlotEnhance;
        private GroupBox gpBxUpSlotEnhance;
        private TabPage tb_GviewSlotEnhance;
        private CheckBox chkBox_CutmNodeId;
        private TabPage tbPg_GenReg;
        private GroupBox grpBox_CustomNodeId;
        private Label lblReadFrm;
        private RadioButton radioBtn_Memory;
        private GroupBox grpBox_NodeIdFrmMem;
        private RadioButton radioBtn_GpioPins;
        private GroupBox grpBox_NodeIdFrmGPIO;
        private RadioButton radioBtn_Mailbox;
        private Label label68;
        private Label label69;
        private Label label74;
        private Label label71;
        private adi_a2b_peripheralproperties_win.HexNumericUpDown numUpDwn_RdMemDevAddr;
        private ComboBox cmbBox_RdMemAddrWidth;
        private adi_a2b_peripheralproperties_win.HexNumericUpDown numUpDwn_RdMemAddr;
        private Label lblRqMailbxTimeout;
        private Label lblQmarkTip;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Button btnBlockRegEdit;
        private System.Windows.Forms.Button btnBlockRegProgram;
        private Label lblBlockRegQmark;
        private TabPage tbPg_ID;
        private GroupBox gpIDRegs;
        private TextBox textBoxRegVersion;
        private TextBox textBoxRegCapability;
        private TextBox textBoxRegVendor;
        private TextBox textBoxRegProduct;
        private TextBox textBoxRegDnslots;
        private TextBox textBoxRegLdnslots;
        private TextBox textBoxRegBcdnslots;
        private TextBox textBoxRegSlotfmt;
        private TextBox textBoxRegUpslots;
        private TextBox textBoxRegLupslots;
        private TextBox textBoxRegPincfg;
        private TextBox textBoxRegRespcycs;
        private TextBox textBoxRegDatctl;
        private TabPage tbPg_Status;
        private GroupBox gpStatusRegs;
        private TextBox textBoxRegSwstat;
        private TextBox textBoxRegNode;
        private TextBox textBoxRegRaise;
        private TextBox textBoxRegGenerr;
        private TextBox textBoxRegIntmsk2;
        private TextBox textBoxRegErrmgmt;
        private TextBox textBoxRegI2stest;
        private TextBox textBoxRegIntmsk0;
        private TextBox textBoxRegIntmsk1;
        private TextBox textBoxRegInttype;
        private TextBox textBoxRegIntsrc;
        private TextBox textBoxRegI2srate;
        private TextBox textBoxRegPdmctl;
        private TextBox textBoxRegPdmctl2;
        private TextBox textBoxRegTxactl;
        private TextBox textBoxRegTxbctl;
        private TextBox textBoxRegSyncoffset;
        private TextBox textBoxRegI2stxoffset;
        private TextBox textBoxRegI2srxoffset;
        private TextBox textBoxRegI2sgcfg;
        private TextBox textBoxRegI2scfg;
        private TextBox textBoxRegConfig;
        private TextBox textBoxRegPinten;
        private TextBox textBoxRegPintinv;
        private TextBox textBoxRegGpioien;
        private TextBox textBoxRegGpioin;
        private TextBox textBoxRegGpiooen;
        private TextBox textBoxRegGpiodat;
        private TextBox textBoxRaldarenA2bMasterI2C;
        private TextBox textBoxRaldarenA2bBusI2C;
        private CheckBox checkBxShwAllRegs;
        private TextBox textBoxRegDiscstat;
        private TextBox textBoxRegIntpnd2;
        private TextBox textBoxRegIntpnd1;
        private TextBox textBoxRegIntpnd0;
        private TextBox textBoxRegIntstat;
        private TextBox textBoxRegGpiodatclr;
        private TextBox textBoxRegGpiodatset;
        private TextBox textBoxRegGpiodEn;
        private TextBox textBoxRegGpiod0Msk;
        private TextBox textBoxRegGpiod1Msk;
        private TextBox textBoxRegGpiod2Msk;
        private TextBox textBoxRegGpiod3Msk;
        private TextBox textBoxRegGpiod4Msk;
        private TextBox textBoxRegGpiod5Msk;
        private TextBox textBoxRegGpiod6Msk;
        private TextBox textBoxRegGpiod7Msk;
        private TextBox textBoxRegGpiodDat;
        private TextBox textBoxRegGpiodInv;
        private TextBox textBoxRegMbox0Ctl;
        private TextBox textBoxRegMbox0Stat;
        private TextBox textBoxRegMbox0B0;
        private TextBox textBoxRegMbox0B1;
        private TextBox textBoxRegMbox0B2;
        private TextBox textBoxRegMbox0B3;
        private TextBox textBoxRegMbox1Ctl;
        private TextBox textBoxRegMbox1Stat;
        private TextBox textBoxRegMbox1B0;
        private TextBox textBoxRegMbox1B1;
        private TextBox textBoxRegMbox1B2;
        private TextBox textBoxRegMbox1B3;
        private TextBox textBoxRegUpmask0;
        private TextBox textBoxRegUpmask1;
        private TextBox textBoxRegUpmask2;
        private TextBox textBoxRegUpmask3;
        private TextBox textBoxRegUpoffset;
        private TextBox textBoxRegDnmask0;
        private TextBox textBoxRegDnmask1;
        private TextBox textBoxRegDnmask2;
        private TextBox textBoxRegDnmask3;
        private TextBox textBoxRegDnoffset;
        private TextBox textBoxRegBmmCfg;
        private TextBox textBoxRegLinttype;
        private TextBox textBoxRegI2srrate;
        private TextBox textBoxRegI2srrsoffs;
        private TextBox textBoxRegI2srrctl;
        private TextBox textBoxRegSusCfg;
        private TextBox textBoxRegClk1cfg;
        private TextBox textBoxRegClk2cfg;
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
        private NumericUpDown nup_CableLen;
        private ComboBox cmbBox_PdmDest;
        private ComboBox cmboBox_SsMode;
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
        private Button Btn_GPIO1_polarity;
        private Button Btn_GPIO2_polarity;
        private Button Btn_GPIO3_polarity;
        private Button Btn_GPIO4_polarity;
        private Button Btn_GPIO5_polarity;
        private Button Btn_GPIO6_polarity;
        private Button Btn_GPIO7_polarity;
        private CheckBox chkBxSustainPLLonGPIO;
        private ComboBox CmbxSustainPLLonGPIO;
        private Button Btn_GPIO0_output;
        private Button Btn_GPIO1_output;
        private Button Btn_GPIO2_output;
        private Button Btn_GPIO3_output;
        private Button Btn_GPIO4_output;
        private Button Btn_GPIO5_output;
        private Button Btn_GPIO6_output;
        private Button Btn_GPIO7_output;
        private ComboBox CmbBx_GPIO0;
        private ComboBox CmbBx_GPIO1;
        private ComboBox CmbBx_GPIO2;
        private ComboBox CmbBx_GPIO3;
        private ComboBox CmbBx_GPIO4;
        private ComboBox CmbBx_GPIO5;
        private ComboBox CmbBx_GPIO6;
        private Button bt_IRQEdge;
        private Button bt_IRQTriState;
        private Button btn_DigitalPinDriverStrength;
        private TextBox textBoxRegChipId0;
        private TextBox textBoxRegChipId1;
        private TextBox textBoxRegChipId2;
        private TextBox textBoxRegChipId3;
        private TextBox textBoxRegChipId4;
        private TextBox textBoxRegChipId5;
        private TextBox textBoxRegErrcnt0;
        private TextBox textBoxRegErrcnt1;
        private TextBox textBoxRegErrcnt2;
        private TextBox textBoxRegErrcnt3;
        private CheckBox chkbx_prgbyslvAud;
        private CheckBox chkbx_prgbyslv2;
        private CheckBox chkbx_prgbyslv3;
        private CheckBox chkbx_prgbyslv4;
        private Button bt_PinRX0;
        private Button bt_PinRX1;
        private Button bt_PinTX0;
        private Button bt_PinTX1;
        private Label lb_PinTX1;
        private Button bt_PDM0;
        private Button bt_PDM1;
        private PictureBox ptbx_GPIO0_rising;
        private PictureBox ptbx_GPIO0_falling;
        private PictureBox ptbx_GPIO1_rising;
        private PictureBox ptbx_GPIO1_falling;
        private PictureBox ptbx_GPIO2_rising;
        private PictureBox ptbx_GPIO2_falling;
        private PictureBox ptbx_GPIO3_rising;
        private PictureBox ptbx_GPIO3_falling;
        private PictureBox ptbx_GPIO4_rising;
        private PictureBox ptbx_GPIO4_falling;
        private PictureBox ptbx_GPIO5_rising;
        private PictureBox ptbx_GPIO5_falling;
        private PictureBox ptbx_GPIO6_rising;
        private PictureBox ptbx_GPIO6_falling;
        private PictureBox ptbx_GPIO7_rising;
        private PictureBox ptbx_GPIO7_falling;
        private TextBox txtBx_Product;
        private Label lb_GPIO1;
        private Label lb_GPIO2;
        private Label lb_GPIO3;
        private Label lb_GPIO4;
        private Label lb_GPIO5;
        private Label lb_GPIO6;
        private Label lb_GPIO7;
        private GroupBox grpBox_SpreadSpectrum;
        private CheckBox chkBxChipId0;
        private Label lblChipId0;
        private CheckBox chkBxChipId1;
        private Label lblChipId1;
        private CheckBox chkBxChipId2;
        private Label lblChipId2;
        private CheckBox chkBxChipId3;
        private Label lblChipId3;
        private CheckBox chkBxChipId4;
        private Label lblChipId4;
        private CheckBox chkBxChipId5;
        private Label lblChipId5;
        private Label lblPDMCtl2CfgAddr;
        private Label lblSusCfgAddr;
        private CheckBox chkBoxPDMCtl2Cfg;
        private CheckBox chkBoxSusCfg;
        private Label lblI2srrctlAddr;
        private CheckBox chkBoxI2srrctl;
        private TabPage tbPg_PinIOandInterrupt;
        private Panel panel_AudioConfig;
        private Label lb_TDMSlotSize;
        private TabPage tbPg_I2CI2SPDMControlandConfig;
        private GroupBox gpI2CI2SPDMRegs;
        private TabPage tbInterrupConfig;
        private GroupBox gp_I2S;
        private Label lb_PDMDataOut;
        private TabPage tbPinConfig;
        private GroupBox gp_PDM;
        private GroupBox gpAnalogTuningRegs;
        private Label lb_RegisterAddrHeader_AnalogTuning;
        private Label lb_RegisterHeader_AnalogTuning;
        private Label lb_RegisterValueHeader_AnalogTuning;
        private CheckBox chkBxAnalogTuninggp;
        private CheckBox chkBxTxbctl;
        private Label lblTxbctlAddr;
        private CheckBox chkBxTxactl;
        private Label lblTxactlAddr;
        private TabPage tbPg_AnalogTuning;
        private TabPage tbPg_MailBox;
        private TabPage taPg_SlotEnhance;
        private Panel panel_RRSlaveOnly;
        private Label lb_RRSyncOffset;
        private GroupBox gp_RRCTL;
        private Label lb_SRFCRCError;
        private Label lb_I2CError;
        private Label lb_InterruptFrameCRCError;
        private Label lb_DiscoveryCompletion;
        private Label lb_SlaveInterrupt;
        private Label lb_IO0;
        private Label lb_IO1;
        private Label lb_IO2;
        private Label lb_IO3;
        private Label lb_IO4;
        private Label lb_IO5;
        private Label lb_IO6;
        private Label lb_IO7;
        private Label lb_EnableDataSniff;
        private Label lb_I2CEarlyAck;
        private CheckBox chkBxChip;
        private Label lblChipAddr;
        private CheckBox chkBxBcdnslots;
        private Label lblBcdnslotsAddr;
        private CheckBox chkBxLdnslots;
        private Label lblLdnslotsAddr;
        private CheckBox chkBxLupslots;
        private Label lblLupslotsAddr;
        private CheckBox chkBxI2srate;
        private Label lblI2srateAddr;
        private CheckBox chkBxSyncoffset;
        private Label lblSyncoffsetAddr;
        private CheckBox chkBoxLinttype;
        private Label lblLinttypeAddr;
        private Label lblDnslotsAddr;
        private Label lblSwctlAddr;
        private CheckBox chkBxDnslots;
        private CheckBox chkBxSwctl;
        private Label lblUpslotsAddr;
        private CheckBox chkBxUpslots;
        private Label lblRespcycsAddr;
        private CheckBox chkBxRespcycs;
        private Label lblSlotfmtAddr;
        private CheckBox chkBxSlotfmt;
        private Label lblDatctlAddr;
        private CheckBox chkBxDatctl;
        private Label lblControlAddr;
        private CheckBox chkBxControl;
        private Label lblDiscvryAddr;
        private CheckBox chkBxDiscvry;
        private Label lblBmmCfg;
        private CheckBox chkBoxBmmCfg;
        private Label lblIntstatAddr;
        private CheckBox chkBxIntstat;
        private Label lblRaiseAddr;
        private Label lblBecntAddr;
        private CheckBox chkBxRaise;
        private CheckBox chkBxBecnt;
        private Label lblGenerrAddr;
        private CheckBox chkBxGenerr;
        private Label lblIntsrcAddr;
        private CheckBox chkBxIntsrc;
        private Label lblDiscstatAddr;
        private Label lblNodeAddr;
        private CheckBox chkBxDiscstat;
        private CheckBox chkBxNode;
        private Label lblInttypeAddr;
        private CheckBox chkBxInttype;
        private Label lblIntpnd0Addr;
        private CheckBox chkBxIntpnd0;
        private Label lblIntpnd1Addr;
        private CheckBox chkBxIntpnd1;
        private Label lblIntpnd2Addr;
        private CheckBox chkBxIntpnd2;
        private Label lblIntmsk0Addr;
        private CheckBox chkBxIntmsk0;
        private Label lblIntmsk1Addr;
        private CheckBox chkBxIntmsk1;
        private Label lblIntmsk2Addr;
        private CheckBox chkBxIntmsk2;
        private Label lblBecctlAddr;
        private CheckBox chkBxBecctl;
        private Label lblI2ccfgAddr;
        private CheckBox chkBxI2ccfg;
        private Label lblPllctlAddr;
        private CheckBox chkBxPllctl;
        private Label lblI2sgcfgAddr;
        private CheckBox chkBxI2sgcfg;
        private Label lblI2scfgAddr;
        private CheckBox chkBxI2scfg;
        private Label lblI2stxoffsetAddr;
        private CheckBox chkBxI2stxoffset;
        private Label lblI2srxoffsetAddr;
        private CheckBox chkBxI2srxoffset;
        private Label lblPdmctlAddr;
        private CheckBox chkBxPdmctl;
        private Label lblErrmgmtAddr;
        private CheckBox chkBxErrmgmt;
        private Label lblI2stestAddr;
        private CheckBox chkBxI2stest;
        private Label lblI2srrateAddr;
        private CheckBox chkBoxI2srrate;
        private Label lblI2srrsoffsAddr;
        private CheckBox chkBoxI2srrsoffs;
        private Label lb_I2SRate;
        private Label lb_SyncOffset;
        private Label lb_ReduceRetransmit;
        private Label lb_TXTristateBefore;
        private Label lb_TXTristateAfter;
        private Label lb_TxOffset;
        private Label lb_RxOffset;
        private Label lb_ClockSustain;
        private GroupBox gp_ConfigNode;
        private Label lb_I2CInterfaceFrequency;
        private Label lb_SuperframeRate;
        private Label lbCableLength;
        private Label lblMasterRespcycs;
        private GroupBox gpRespCycs;
        private TabPage tbConfigAndControl;
        private GroupBox gp_ConfigCommon;
        private GroupBox gp_SlotRate;
        private Label lb_SRFMiss;
        private CheckBox chkBxNodeadr;
        private Label lblNodeadrAddr;
        private Label lblUpmask0;
        private CheckBox chkBoxUpmask0;
        private Label lblUpmask1;
        private CheckBox chkBoxUpmask1;
        private Label lblUpmask2;
        private CheckBox chkBoxUpmask2;
        private Label lblUpmask3;
        private CheckBox chkBoxUpmask3;
        private Label lblDnoffset;
        private CheckBox chkBoxDnoffset;
        private Label lblUpoffset;
        private CheckBox chkBoxUpoffset;
        private Label lblDnmask0;
        private CheckBox chkBoxDnmask0;
        private Label lblDnmask1;
        private CheckBox chkBoxDnmask1;
        private Label lblDnmask2;
        private CheckBox chkBoxDnmask2;
        private Label lblDnmask3;
        private CheckBox chkBoxDnmask3;
        private ComboBox cmbBox_Gpio0;
        private ComboBox cmbBox_Gpio1;
        private ComboBox cmbBox_Gpio2;
        private ComboBox cmbBox_Gpio3;
        private ComboBox cmbBox_Gpio4;
        private ComboBox cmbBox_Gpio5;
        private ComboBox cmbBox_Gpio6;
        private ComboBox cmbBox_Gpio7;
        private CheckBox chkBxA2BConfigCtlgp;
        private TabPage tbPg_ConfigandControl;
        private GroupBox gpCtrlAndConfigRegs;
        private CheckBox chkBxIntndErrgp;
        private TabPage tbPg_InterruptandError;
        private GroupBox gpIntAndErrorRegs;
        private CheckBox chkBxTestmode;
        private CheckBox chkBxErrcnt0;
        private CheckBox chkBxErrcnt1;
        private CheckBox chkBxErrcnt2;
        private CheckBox chkBxErrcnt3;
        private CheckBox chkBxPRBSgp;
        private CheckBox chkBxSwstat;
        private CheckBox chkBxA2BStatgp;
        private CheckBox chkBxI2CI2SPDMgp;
        private CheckBox chkBxClk1cfg;
        private CheckBox chkBxClk2Cfg;
        private CheckBox chkBxGpiodat;
        private CheckBox chkBxGpiodatset;
        private CheckBox chkBxGpiodatclr;
        private CheckBox chkBxGpioien;
        private CheckBox chkBxGpioin;
        private CheckBox chkBxGpiooen;
        private CheckBox chkBxPincfg;
        private CheckBox chkBxPinten;
        private CheckBox chkBxPintinv;
        private CheckBox chkBxPinIOandIntgp;
        private GroupBox gpPinIOandIntReg;
        private CheckBox chkBxVendor;
        private CheckBox chkBxProduct;
        private CheckBox chkBxVersion;
        private CheckBox chkBxCapability;
        private CheckBox chkBxIDgp;
        private CheckBox chkBxMailBoxgp;
        private CheckBox chkBoxGpiodgp;
        private CheckBox chkBoxSlotenhancegp;
        private CheckBox chkBxCompletegp;
        private CheckBox chkBxMbox0Ctl;
        private CheckBox chkbxMbox0stat;
        private CheckBox chkbxMbox0B0;
        private CheckBox chkBxMbox0b1;
        private CheckBox chkbxMbox0B2;
        private CheckBox chkBxMboxB3;
        private CheckBox chkbxMBox1Ctl;
        private CheckBox chkBxMBox1Stat;
        private CheckBox chkbxMBox1B0;
        private CheckBox chkbxMBox1B1;
        private CheckBox chkbxMbox1B2;
        private CheckBox chkbxMBox1B3;
        private CheckBox chkbxGpiodEn;
        private CheckBox chkbxGpiod0Msk;
        private CheckBox chkbxGpiod1Msk;
        private CheckBox chkBxGpiod2Msk;
        private CheckBox chkBxGpiod3Msk;
        private CheckBox chkBxGpiod4Msk;
        private CheckBox chkBoxGpioD5Msk;
        private CheckBox chkGpiod6Msk;
        private CheckBox chkBxGpiod7Msk;
        private CheckBox chkBxGpiodInv;
        private CheckBox chkBxGpiodDat;
        private Button btnDownloadRegisters;
        private Button btnUploadRegisters;
        private CheckBox chkbx_prgbyslv1;
        private System.Windows.Forms.ToolStripMenuItem clearAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private NumericUpDown nudAdditionalUpSlotsOffset;
        private NumericUpDown nudAdditionalDnSlotsOffset;
        private CheckBox chkBxUpConsumeViaMask;
        private Button btnRefresh;
        private CheckBox chkBxGpiodgp;
        private CheckBox chkBxSlotEnhancegp;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            FlowLayoutPanel flowOther = new FlowLayoutPanel();
            FlowLayoutPanel flowRegView = new FlowLayoutPanel();
            this.gpMailBoxReg = new System.Windows.Forms.GroupBox();
            this.gpGpiodReg = new System.Windows.Forms.GroupBox();
            this.gpSlotEnhance = new System.Windows.Forms.GroupBox();
            this.gp_GPIODMask = new System.Windows.Forms.Panel();
            this.label56 = new System.Windows.Forms.Label();
            this.pl_GPIODEN = new Panel();
            this.bt_HighPassFilter = new Button();
            this.gp_PINCFG = new GroupBox();
            this.bt_SyncMode = new Button();
            this.bt_INVSyncPolarity = new Button();
            this.ptBx_INVSyncPolarity_rising = new PictureBox();
            this.ptBx_INVSyncPolarity_falling = new PictureBox();
            this.bt_RXBCLKPolarity = new Button();
            this.ptBx_RXBCLKPolarity_rising = new PictureBox();
            this.ptBx_RXBCLKPolarity_falling = new PictureBox();
            this.bt_TXBCLKPolarity = new Button();
            this.ptBx_TXBCLKPolarity_rising = new PictureBox();
            this.ptBx_TXBCLKPolarity_falling = new PictureBox();
            this.bt_PDM0Polarity = new Button();
            this.ptBx_PDM0Polarity_rising = new PictureBox();
            this.ptBx_PDM0Polarity_falling = new PictureBox();
            this.bt_PDM1Polarity = new Button();
            this.ptBx_PDM1Polarity_rising = new PictureBox();
            this.ptBx_PDM1Polarity_falling = new PictureBox();
            this.chkBxInvPdmClock = new CheckBox();
            this.chkBxAltPdmClock = new CheckBox();
            this.CmbBx_GPIO7 = new ComboBox();
            this.cklBxApplyToOtherNodes = new CheckedListBox();
            this.MainTab_RegisterView = new TabPage();
            this.tabControl2 = new TabControl();
            this.BtnWrite = new Button();
            this.BtnRead = new Button();
            this.rdNodeIdString = new RadioButton();
            this.txtBox_NodeId = new TextBox();
            this.rdNodeIdNumber = new RadioButton();
            this.gpGenericRegReadWrite = new GroupBox();
            this.comboBxRegisterName = new ComboBox();
            this.grpBox_TransAuthentication = new GroupBox();
            this.chkBox_IgnoreTranscvrAuth = new CheckBox();
            this.tbID = new TabPage();
            this.gp_Id = new GroupBox();
            this.cmBx_Version = new ComboBox();
            this.nup_MailBxTimeOut = new NumericUpDown();
            this.nup_CustAuthRetryCnt = new NumericUpDown();
            this.chkBxApplyToAllNodes = new CheckBox();
            this.btnApplyToOtherNodes = new Button();
            this.MainTab_GeneralView = new TabPage();
            this.NodeProp_tooltip = new ToolTip(this.components);
            this.btnGenRegRead = new Button();
            this.btnGenRegWrite = new Button();
            this.txtBxMasterRespCycs = new TextBox();
            this.rdbConservative = new RadioButton();
            this.rdbOptimized = new RadioButton();
            this.analyzerNodeCheckbox = new CheckBox();
            this.chkBxAutoConfigNode = new CheckBox();
            this.chkBxLclPwrd = new CheckBox();
            this.MainTab = new TabControl();
            this.rchtextBxA2BRegFile = new RichTextBox();
            this.chkbxPrgmDuringDscvry = new System.Windows.Forms.CheckBox();
            this.trackBar_SyncOffset = new TrackBar();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.pictureBox1 = new PictureBox();
            this.tbAudioConfig = new TabPage();
            this.gp_Config = new GroupBox();
            this.bt_CRCError = new Button();
            this.bt_DataDecodingError = new Button();
            this.bt_PowerError = new Button();
            this.bt_DataParityError = new Button();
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
            this.trackBar_RxOffset = new TrackBar();
            this.txtBx_RxOffsetValue = new TextBox();
            this.trackBar_TxOffset = new TrackBar();
            this.txtBx_TxOffsetValue = new TextBox();
            this.txtBx_SyncOffsetValue = new TextBox();
            this.cmBx_TDMMode = new ComboBox();
            this.cmBx_TDMSlotSize = new ComboBox();
            this.cmBx_I2SRate = new ComboBox();
            this.ChkBox_RRValidExtraBit = new CheckBox();
            this.chkBox_RRValidLSB = new CheckBox();
            this.bt_ShareBusSlot = new Button();
            this.bt_StrobeinI01 = new Button();
            this.cb_StrobeDirection = new ComboBox();
            this.Cb_RRSyncOffset = new ComboBox();
            this.cb_RRDIV = new ComboBox();
            this.bt_RROnBus = new Button();
            this.chkBx_Clkout1Enable = new CheckBox();
            this.cb_PreDivFactor1 = new ComboBox();
            this.cb_PostDivFactor1 = new ComboBox();
            this.bt_Clk1Invert = new Button();
            this.txtBxClk1Out = new TextBox();
            this.chkBx_Clkout2Enable = new CheckBox();
            this.cb_PreDivFactor2 = new ComboBox();
            this.cb_PostDivFactor2 = new ComboBox();
            this.bt_Clk2Invert = new Button();
            this.txtBxClk2Out = new TextBox();
            this.cmBx_PDMRate = new ComboBox();
            this.cmBx_PDM0Slots = new ComboBox();
            this.cmBx_PDM1Slots = new ComboBox();
            this.btEarlySync = new Button();
            this.bt_RXInterleave = new Button();
            this.bt_TXInterleave = new Button();
            this.bt_ReduceRetransmit = new Button();
            this.bt_TXTristateBefore = new Button();
            this.bt_TXTristateAfter = new Button();
            this.bt_ClockSustain = new Button();
            this.textBoxGenRegData = new TextBox();
            this.rchBoxNodeProgResults = new RichTextBox();
            this.textBoxRegPllctl = new TextBox();
            this.chkBxEditAutoFillRegs = new CheckBox();
            this.textBoxRegNodeadr = new TextBox();
            this.textBoxRegSwctl = new TextBox();
            this.textBoxRegControl = new TextBox();
            this.textBoxRegDiscvry = new TextBox();
            this.textBoxRegBecctl = new TextBox();
            this.textBoxRegBecnt = new TextBox();
            this.tbPg_PRBS = new TabPage();
            this.gpPRBSRegs = new GroupBox();
            this.textBoxRegTestmode = new TextBox();
            this.textBoxRegChip = new TextBox();
            this.textBoxGenRegAddress = new TextBox();
            this.MasterAddrBox = new ComboBox();
            this.panelI2caddresses = new Panel();
            this.textBoxAdiA2bMasterI2C = new TextBox();
            this.textBoxAdiA2bBusI2C = new TextBox();
            this.chklbxUpslotsToConsume = new CheckedListBox();
            this.txtBxUpSlotsRxAtB = new TextBox();
            this.txtBxUpSlotsTxAtA = new TextBox();
            this.txtBxUpSlotsMax = new TextBox();
            this.txtBxUpSlotsCount = new TextBox();
            this.chklbxDownslotsToConsume = new CheckedListBox();
            this.txtBxDownSlotsMax = new TextBox();
            this.txtBxDownSlotsCount = new TextBox();
            this.nudUpSlotsOffset = new NumericUpDown();
            this.nudDnSlotsOffset = new NumericUpDown();
            this.nudAdditionalUpOffset = new NumericUpDown();
            this.nudAdditionalDownOffset = new NumericUpDown();
            this.nudPassUp = new NumericUpDown();
            this.nudPassDn = new NumericUpDown();
            this.txtBxDownSlotsTxAtB = new TextBox();
            this.nudUpSlotContribute = new NumericUpDown();
            this.nudDnSlotContribute = new NumericUpDown();
            this.chkBxDnConsumeViaMask = new CheckBox();
            this.lblDwnSlotsContributeORConsume = new Label();
            this.nup_BroadcastDowstreamSlots = new NumericUpDown();
            this.txtBxDownSlotsRxAtA = new TextBox();
            this.chkBxDisableSlotAutoCalc = new CheckBox();
            this.gpBxDownSlotEnhance = new GroupBox();
            this.gpBxUpSlotEnhance = new GroupBox();
            this.tb_GviewSlotEnhance = new TabPage();
            this.chkBox_CutmNodeId = new CheckBox();
            this.tbPg_GenReg = new TabPage();
            this.grpBox_CustomNodeId = new GroupBox();
            this.lblReadFrm = new Label();
            this.radioBtn_Memory = new RadioButton();
            this.grpBox_NodeIdFrmMem = new GroupBox();
            this.radioBtn_GpioPins = new RadioButton();
            this.grpBox_NodeIdFrmGPIO = new GroupBox();
            this.radioBtn_Mailbox = new RadioButton();
            this.label68 = new Label();
            this.label69 = new Label();
            this.label74 = new Label();
            this.label71 = new Label();
            this.numUpDwn_RdMemDevAddr = new adi_a2b_peripheralproperties_win.HexNumericUpDown();
            this.cmbBox_RdMemAddrWidth = new ComboBox();
            this.numUpDwn_RdMemAddr = new adi_a2b_peripheralproperties_win.HexNumericUpDown();
            this.lblRqMailbxTimeout = new Label();
            this.lblQmarkTip = new Label();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.btnBlockRegEdit = new System.Windows.Forms.Button();
            this.btnBlockRegProgram = new System.Windows.Forms.Button();
            this.lblBlockRegQmark = new Label();
            this.tbPg_ID = new TabPage();
            this.gpIDRegs = new GroupBox();
            this.textBoxRegVersion = new TextBox();
            this.textBoxRegCapability = new TextBox();
            this.textBoxRegVendor = new TextBox();
            this.textBoxRegProduct = new TextBox();
            this.textBoxRegDnslots = new TextBox();
            this.textBoxRegLdnslots = new TextBox();
            this.textBoxRegBcdnslots = new TextBox();
            this.textBoxRegSlotfmt = new TextBox();
            this.textBoxRegUpslots = new TextBox();
            this.textBoxRegLupslots = new TextBox();
            this.textBoxRegPincfg = new TextBox();
            this.textBoxRegRespcycs = new TextBox();
            this.textBoxRegDatctl = new TextBox();
            this.tbPg_Status = new TabPage();
            this.gpStatusRegs = new GroupBox();
            this.textBoxRegSwstat = new TextBox();
            this.textBoxRegNode = new TextBox();
            this.textBoxRegRaise = new TextBox();
            this.textBoxRegGenerr = new TextBox();
            this.textBoxRegIntmsk2 = new TextBox();
            this.textBoxRegErrmgmt = new TextBox();
            this.textBoxRegI2stest = new TextBox();
            this.textBoxRegIntmsk0 = new TextBox();
            this.textBoxRegIntmsk1 = new TextBox();
            this.textBoxRegInttype = new TextBox();
            this.textBoxRegIntsrc = new TextBox();
            this.textBoxRegI2srate = new TextBox();
            this.textBoxRegPdmctl = new TextBox();
            this.textBoxRegPdmctl2 = new TextBox();
            this.textBoxRegTxactl = new TextBox();
            this.textBoxRegTxbctl = new TextBox();
            this.textBoxRegSyncoffset = new TextBox();
            this.textBoxRegI2stxoffset = new TextBox();
            this.textBoxRegI2srxoffset = new TextBox();
            this.textBoxRegI2sgcfg = new TextBox();
            this.textBoxRegI2scfg = new TextBox();
            this.textBoxRegConfig = new TextBox();
            this.textBoxRegPinten = new TextBox();
            this.textBoxRegPintinv = new TextBox();
            this.textBoxRegGpioien = new TextBox();
            this.textBoxRegGpioin = new TextBox();
            this.textBoxRegGpiooen = new TextBox();
            this.textBoxRegGpiodat = new TextBox();
            this.textBoxRaldarenA2bMasterI2C = new TextBox();
            this.textBoxRaldarenA2bBusI2C = new TextBox();
            this.checkBxShwAllRegs = new CheckBox();
            this.textBoxRegDiscstat = new TextBox();
            this.textBoxRegIntpnd2 = new TextBox();
            this.textBoxRegIntpnd1 = new TextBox();
            this.textBoxRegIntpnd0 = new TextBox();
            this.textBoxRegIntstat = new TextBox();
            this.textBoxRegGpiodatclr = new TextBox();
            this.textBoxRegGpiodatset = new TextBox();
            this.textBoxRegGpiodEn = new TextBox();
            this.textBoxRegGpiod0Msk = new TextBox();
            this.textBoxRegGpiod1Msk = new TextBox();
            this.textBoxRegGpiod2Msk = new TextBox();
            this.textBoxRegGpiod3Msk = new TextBox();
            this.textBoxRegGpiod4Msk = new TextBox();
            this.textBoxRegGpiod5Msk = new TextBox();
            this.textBoxRegGpiod6Msk = new TextBox();
            this.textBoxRegGpiod7Msk = new TextBox();
            this.textBoxRegGpiodDat = new TextBox();
            this.textBoxRegGpiodInv = new TextBox();
            this.textBoxRegMbox0Ctl = new TextBox();
            this.textBoxRegMbox0Stat = new TextBox();
            this.textBoxRegMbox0B0 = new TextBox();
            this.textBoxRegMbox0B1 = new TextBox();
            this.textBoxRegMbox0B2 = new TextBox();
            this.textBoxRegMbox0B3 = new TextBox();
            this.textBoxRegMbox1Ctl = new TextBox();
            this.textBoxRegMbox1Stat = new TextBox();
            this.textBoxRegMbox1B0 = new TextBox();
            this.textBoxRegMbox1B1 = new TextBox();
            this.textBoxRegMbox1B2 = new TextBox();
            this.textBoxRegMbox1B3 = new TextBox();
            this.textBoxRegUpmask0 = new TextBox();
            this.textBoxRegUpmask1 = new TextBox();
            this.textBoxRegUpmask2 = new TextBox();
            this.textBoxRegUpmask3 = new TextBox();
            this.textBoxRegUpoffset = new TextBox();
            this.textBoxRegDnmask0 = new TextBox();
            this.textBoxRegDnmask1 = new TextBox();
            this.textBoxRegDnmask2 = new TextBox();
            this.textBoxRegDnmask3 = new TextBox();
            this.textBoxRegDnoffset = new TextBox();
            this.textBoxRegBmmCfg = new TextBox();
            this.textBoxRegLinttype = new TextBox();
            this.textBoxRegI2srrate = new TextBox();
            this.textBoxRegI2srrsoffs = new TextBox();
            this.textBoxRegI2srrctl = new TextBox();
            this.textBoxRegSusCfg = new TextBox();
            this.textBoxRegClk1cfg = new TextBox();
            this.textBoxRegClk2cfg = new TextBox();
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
            this.nup_CableLen = new NumericUpDown();
            this.cmbBox_PdmDest = new ComboBox();
            this.cmboBox_SsMode = new ComboBox();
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
            this.Btn_GPIO1_polarity = new Button();
            this.Btn_GPIO2_polarity = new Button();
            this.Btn_GPIO3_polarity = new Button();
            this.Btn_GPIO4_polarity = new Button();
            this.Btn_GPIO5_polarity = new Button();
            this.Btn_GPIO6_polarity = new Button();
            this.Btn_GPIO7_polarity = new Button();
            this.chkBxSustainPLLonGPIO = new CheckBox();
            this.CmbxSustainPLLonGPIO = new ComboBox();
            this.Btn_GPIO0_output = new Button();
            this.Btn_GPIO1_output = new Button();
            this.Btn_GPIO2_output = new Button();
            this.Btn_GPIO3_output = new Button();
            this.Btn_GPIO4_output = new Button();
            this.Btn_GPIO5_output = new Button();
            this.Btn_GPIO6_output = new Button();
            this.Btn_GPIO7_output = new Button();
            this.CmbBx_GPIO0 = new ComboBox();
            this.CmbBx_GPIO1 = new ComboBox();
            this.CmbBx_GPIO2 = new ComboBox();
            this.CmbBx_GPIO3 = new ComboBox();
            this.CmbBx_GPIO4 = new ComboBox();
            this.CmbBx_GPIO5 = new ComboBox();
            this.CmbBx_GPIO6 = new ComboBox();
            this.bt_IRQEdge = new Button();
            this.bt_IRQTriState = new Button();
            this.btn_DigitalPinDriverStrength = new Button();
            this.textBoxRegChipId0 = new TextBox();
            this.textBoxRegChipId1 = new TextBox();
            this.textBoxRegChipId2 = new TextBox();
            this.textBoxRegChipId3 = new TextBox();
            this.textBoxRegChipId4 = new TextBox();
            this.textBoxRegChipId5 = new TextBox();
            this.textBoxRegErrcnt0 = new TextBox();
            this.textBoxRegErrcnt1 = new TextBox();
            this.textBoxRegErrcnt2 = new TextBox();
            this.textBoxRegErrcnt3 = new TextBox();
            this.chkbx_prgbyslvAud = new CheckBox();
            this.chkbx_prgbyslv2 = new CheckBox();
            this.chkbx_prgbyslv3 = new CheckBox();
            this.chkbx_prgbyslv4 = new CheckBox();
            this.bt_PinRX0 = new Button();
            this.bt_PinRX1 = new Button();
            this.bt_PinTX0 = new Button();
            this.bt_PinTX1 = new Button();
            this.lb_PinTX1 = new Label();
            this.bt_PDM0 = new Button();
            this.bt_PDM1 = new Button();
            this.ptbx_GPIO0_rising = new PictureBox();
            this.ptbx_GPIO0_falling = new PictureBox();
            this.ptbx_GPIO1_rising = new PictureBox();
            this.ptbx_GPIO1_falling = new PictureBox();
            this.ptbx_GPIO2_rising = new PictureBox();
            this.ptbx_GPIO2_falling = new PictureBox();
            this.ptbx_GPIO3_rising = new PictureBox();
            this.ptbx_GPIO3_falling = new PictureBox();
            this.ptbx_GPIO4_rising = new PictureBox();
            this.ptbx_GPIO4_falling = new PictureBox();
            this.ptbx_GPIO5_rising = new PictureBox();
            this.ptbx_GPIO5_falling = new PictureBox();
            this.ptbx_GPIO6_rising = new PictureBox();
            this.ptbx_GPIO6_falling = new PictureBox();
            this.ptbx_GPIO7_rising = new PictureBox();
            this.ptbx_GPIO7_falling = new PictureBox();
            this.txtBx_Product = new TextBox();
            this.lb_GPIO1 = new Label();
            this.lb_GPIO2 = new Label();
            this.lb_GPIO3 = new Label();
            this.lb_GPIO4 = new Label();
            this.lb_GPIO5 = new Label();
            this.lb_GPIO6 = new Label();
            this.lb_GPIO7 = new Label();
            this.grpBox_SpreadSpectrum = new GroupBox();
            this.chkBxChipId0 = new CheckBox();
            this.lblChipId0 = new Label();
            this.chkBxChipId1 = new CheckBox();
            this.lblChipId1 = new Label();
            this.chkBxChipId2 = new CheckBox();
            this.lblChipId2 = new Label();
            this.chkBxChipId3 = new CheckBox();
            this.lblChipId3 = new Label();
            this.chkBxChipId4 = new CheckBox();
            this.lblChipId4 = new Label();
            this.chkBxChipId5 = new CheckBox();
            this.lblChipId5 = new Label();
            this.lblPDMCtl2CfgAddr = new Label();
            this.lblSusCfgAddr = new Label();
            this.chkBoxPDMCtl2Cfg = new CheckBox();
            this.chkBoxSusCfg = new CheckBox();
            this.lblI2srrctlAddr = new Label();
            this.chkBoxI2srrctl = new CheckBox();
            this.tbPg_PinIOandInterrupt = new TabPage();
            this.panel_AudioConfig = new Panel();
            this.lb_TDMSlotSize = new Label();
            this.tbPg_I2CI2SPDMControlandConfig = new TabPage();
            this.gpI2CI2SPDMRegs = new GroupBox();
            this.tbInterrupConfig = new TabPage();
            this.gp_I2S = new GroupBox();
            this.lb_PDMDataOut = new Label();
            this.tbPinConfig = new TabPage();
            this.gp_PDM = new GroupBox();
            this.gpAnalogTuningRegs = new GroupBox();
            this.lb_RegisterAddrHeader_AnalogTuning = new Label();
            this.lb_RegisterHeader_AnalogTuning = new Label();
            this.lb_RegisterValueHeader_AnalogTuning = new Label();
            this.chkBxAnalogTuninggp = new CheckBox();
            this.chkBxTxbctl = new CheckBox();
            this.lblTxbctlAddr = new Label();
            this.chkBxTxactl = new CheckBox();
            this.lblTxactlAddr = new Label();
            this.tbPg_AnalogTuning = new TabPage();
            this.tbPg_MailBox = new TabPage();
            this.taPg_SlotEnhance = new TabPage();
            this.panel_RRSlaveOnly = new Panel();
            this.lb_RRSyncOffset = new Label();
            this.gp_RRCTL = new GroupBox();
            this.lb_SRFCRCError = new Label();
            this.lb_I2CError = new Label();
            this.lb_InterruptFrameCRCError = new Label();
            this.lb_DiscoveryCompletion = new Label();
            this.lb_SlaveInterrupt = new Label();
            this.lb_IO0 = new Label();
            this.lb_IO1 = new Label();
            this.lb_IO2 = new Label();
            this.lb_IO3 = new Label();
            this.lb_IO4 = new Label();
            this.lb_IO5 = new Label();
            this.lb_IO6 = new Label();
            this.lb_IO7 = new Label();
            this.lb_EnableDataSniff = new Label();
            this.lb_I2CEarlyAck = new Label();
            this.chkBxChip = new CheckBox();
            this.lblChipAddr = new Label();
            this.chkBxBcdnslots = new CheckBox();
            this.lblBcdnslotsAddr = new Label();
            this.chkBxLdnslots = new CheckBox();
            this.lblLdnslotsAddr = new Label();
            this.chkBxLupslots = new CheckBox();
            this.lblLupslotsAddr = new Label();
            this.chkBxI2srate = new CheckBox();
            this.lblI2srateAddr = new Label();
            this.chkBxSyncoffset = new CheckBox();
            this.lblSyncoffsetAddr = new Label();
            this.chkBoxLinttype = new CheckBox();
            this.lblLinttypeAddr = new Label();
            this.lblDnslotsAddr = new Label();
            this.lblSwctlAddr = new Label();
            this.chkBxDnslots = new CheckBox();
            this.chkBxSwctl = new CheckBox();
            this.lblUpslotsAddr = new Label();
            this.chkBxUpslots = new CheckBox();
            this.lblRespcycsAddr = new Label();
            this.chkBxRespcycs = new CheckBox();
            this.lblSlotfmtAddr = new Label();
            this.chkBxSlotfmt = new CheckBox();
            this.lblDatctlAddr = new Label();
            this.chkBxDatctl = new CheckBox();
            this.lblControlAddr = new Label();
            this.chkBxControl = new CheckBox();
            this.lblDiscvryAddr = new Label();
            this.chkBxDiscvry = new CheckBox();
            this.lblBmmCfg = new Label();
            this.chkBoxBmmCfg = new CheckBox();
            this.lblIntstatAddr = new Label();
            this.chkBxIntstat = new CheckBox();
            this.lblRaiseAddr = new Label();
            this.lblBecntAddr = new Label();
            this.chkBxRaise = new CheckBox();
            this.chkBxBecnt = new CheckBox();
            this.lblGenerrAddr = new Label();
            this.chkBxGenerr = new CheckBox();
            this.lblIntsrcAddr = new Label();
            this.chkBxIntsrc = new CheckBox();
            this.lblDiscstatAddr = new Label();
            this.lblNodeAddr = new Label();
            this.chkBxDiscstat = new CheckBox();
            this.chkBxNode = new CheckBox();
            this.lblInttypeAddr = new Label();
            this.chkBxInttype = new CheckBox();
            this.lblIntpnd0Addr = new Label();
            this.chkBxIntpnd0 = new CheckBox();
            this.lblIntpnd1Addr = new Label();
            this.chkBxIntpnd1 = new CheckBox();
            this.lblIntpnd2Addr = new Label();
            this.chkBxIntpnd2 = new CheckBox();
            this.lblIntmsk0Addr = new Label();
            this.chkBxIntmsk0 = new CheckBox();
            this.lblIntmsk1Addr = new Label();
            this.chkBxIntmsk1 = new CheckBox();
            this.lblIntmsk2Addr = new Label();
            this.chkBxIntmsk2 = new CheckBox();
            this.lblBecctlAddr = new Label();
            this.chkBxBecctl = new CheckBox();
            this.lblI2ccfgAddr = new Label();
            this.chkBxI2ccfg = new CheckBox();
            this.lblPllctlAddr = new Label();
            this.chkBxPllctl = new CheckBox();
            this.lblI2sgcfgAddr = new Label();
            this.chkBxI2sgcfg = new CheckBox();
            this.lblI2scfgAddr = new Label();
            this.chkBxI2scfg = new CheckBox();
            this.lblI2stxoffsetAddr = new Label();
            this.chkBxI2stxoffset = new CheckBox();
            this.lblI2srxoffsetAddr = new Label();
            this.chkBxI2srxoffset = new CheckBox();
            this.lblPdmctlAddr = new Label();
            this.chkBxPdmctl = new CheckBox();
            this.lblErrmgmtAddr = new Label();
            this.chkBxErrmgmt = new CheckBox();
            this.lblI2stestAddr = new Label();
            this.chkBxI2stest = new CheckBox();
            this.lblI2srrateAddr = new Label();
            this.chkBoxI2srrate = new CheckBox();
            this.lblI2srrsoffsAddr = new Label();
            this.chkBoxI2srrsoffs = new CheckBox();
            this.lb_I2SRate = new Label();
            this.lb_SyncOffset = new Label();
            this.lb_ReduceRetransmit = new Label();
            this.lb_TXTristateBefore = new Label();
            this.lb_TXTristateAfter = new Label();
            this.lb_TxOffset = new Label();
            this.lb_RxOffset = new Label();
            this.lb_ClockSustain = new Label();
            this.gp_ConfigNode = new GroupBox();
            this.lb_I2CInterfaceFrequency = new Label();
            this.lb_SuperframeRate = new Label();
            this.lbCableLength = new Label();
            this.lblMasterRespcycs = new Label();
            this.gpRespCycs = new GroupBox();
            this.tbConfigAndControl = new TabPage();
            this.gp_ConfigCommon = new GroupBox();
            this.gp_SlotRate = new GroupBox();
            this.lb_SRFMiss = new Label();
            this.chkBxNodeadr = new CheckBox();
            this.lblNodeadrAddr = new Label();
            this.lblUpmask0 = new Label();
            this.chkBoxUpmask0 = new CheckBox();
            this.lblUpmask1 = new Label();
            this.chkBoxUpmask1 = new CheckBox();
            this.lblUpmask2 = new Label();
            this.chkBoxUpmask2 = new CheckBox();
            this.lblUpmask3 = new Label();
            this.chkBoxUpmask3 = new CheckBox();
            this.lblDnoffset = new Label();
            this.chkBoxDnoffset = new CheckBox();
            this.lblUpoffset = new Label();
            this.chkBoxUpoffset = new CheckBox();
            this.lblDnmask0 = new Label();
            this.chkBoxDnmask0 = new CheckBox();
            this.lblDnmask1 = new Label();
            this.chkBoxDnmask1 = new CheckBox();
            this.lblDnmask2 = new Label();
            this.chkBoxDnmask2 = new CheckBox();
            this.lblDnmask3 = new Label();
            this.chkBoxDnmask3 = new CheckBox();
            this.cmbBox_Gpio0 = new ComboBox();
            this.cmbBox_Gpio1 = new ComboBox();
            this.cmbBox_Gpio2 = new ComboBox();
            this.cmbBox_Gpio3 = new ComboBox();
            this.cmbBox_Gpio4 = new ComboBox();
            this.cmbBox_Gpio5 = new ComboBox();
            this.cmbBox_Gpio6 = new ComboBox();
            this.cmbBox_Gpio7 = new ComboBox();
            this.chkBxA2BConfigCtlgp = new CheckBox();
            this.tbPg_ConfigandControl = new TabPage();
            this.gpCtrlAndConfigRegs = new GroupBox();
            this.chkBxIntndErrgp = new CheckBox();
            this.tbPg_InterruptandError = new TabPage();
            this.gpIntAndErrorRegs = new GroupBox();
            this.chkBxTestmode = new CheckBox();
            this.chkBxErrcnt0 = new CheckBox();
            this.chkBxErrcnt1 = new CheckBox();
            this.chkBxErrcnt2 = new CheckBox();
            this.chkBxErrcnt3 = new CheckBox();
            this.chkBxPRBSgp = new CheckBox();
            this.chkBxSwstat = new CheckBox();
            this.chkBxA2BStatgp = new CheckBox();
            this.chkBxI2CI2SPDMgp = new CheckBox();
            this.chkBxClk1cfg = new CheckBox();
            this.chkBxClk2Cfg = new CheckBox();
            this.chkBxGpiodat = new CheckBox();
            this.chkBxGpiodatset = new CheckBox();
            this.chkBxGpiodatclr = new CheckBox();
            this.chkBxGpioien = new CheckBox();
            this.chkBxGpioin = new CheckBox();
            this.chkBxGpiooen = new CheckBox();
            this.chkBxPincfg = new CheckBox();
            this.chkBxPinten = new CheckBox();
            this.chkBxPintinv = new CheckBox();
            this.chkBxPinIOandIntgp = new CheckBox();
            this.gpPinIOandIntReg = new GroupBox();
            this.chkBxVendor = new CheckBox();
            this.chkBxProduct = new CheckBox();
            this.chkBxVersion = new CheckBox();
            this.chkBxCapability = new CheckBox();
            this.chkBxIDgp = new CheckBox();
            this.chkBxMailBoxgp = new CheckBox();
            this.chkBoxGpiodgp = new CheckBox();
            this.chkBoxSlotenhancegp = new CheckBox();
            this.chkBxCompletegp = new CheckBox();
            this.chkBxMbox0Ctl = new CheckBox();
            this.chkbxMbox0stat = new CheckBox();
            this.chkbxMbox0B0 = new CheckBox();
            this.chkBxMbox0b1 = new CheckBox();
            this.chkbxMbox0B2 = new CheckBox();
            this.chkBxMboxB3 = new CheckBox();
            this.chkbxMBox1Ctl = new CheckBox();
            this.chkBxMBox1Stat = new CheckBox();
            this.chkbxMBox1B0 = new CheckBox();
            this.chkbxMBox1B1 = new CheckBox();
            this.chkbxMbox1B2 = new CheckBox();
            this.chkbxMBox1B3 = new CheckBox();
            this.chkbxGpiodEn = new CheckBox();
            this.chkbxGpiod0Msk = new CheckBox();
            this.chkbxGpiod1Msk = new CheckBox();
            this.chkBxGpiod2Msk = new CheckBox();
            this.chkBxGpiod3Msk = new CheckBox();
            this.chkBxGpiod4Msk = new CheckBox();
            this.chkBoxGpioD5Msk = new CheckBox();
            this.chkGpiod6Msk = new CheckBox();
            this.chkBxGpiod7Msk = new CheckBox();
            this.chkBxGpiodInv = new CheckBox();
            this.chkBxGpiodDat = new CheckBox();
            this.btnDownloadRegisters = new Button();
            this.btnUploadRegisters = new Button();
            this.chkbx_prgbyslv1 = new CheckBox();
            this.clearAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nudAdditionalUpSlotsOffset = new NumericUpDown();
            this.nudAdditionalDnSlotsOffset = new NumericUpDown();
            this.chkBxUpConsumeViaMask = new CheckBox();
            this.btnRefresh = new Button();
            this.chkBxGpiodgp = new CheckBox();
            this.chkBxSlotEnhancegp = new CheckBox();
            this.SuspendLayout();
            // gpMailBoxReg
            this.gpMailBoxReg.Name = "gpMailBoxReg";
            this.gpMailBoxReg.Text = "Mail Box Reg";
            this.gpMailBoxReg.Size = new Size(520, 360);
            this.gpMailBoxReg.Location = new Point(6, 6);
            this.tbPg_MailBox.Controls.Add(this.gpMailBoxReg);
            // gpGpiodReg
            this.gpGpiodReg.Name = "gpGpiodReg";
            this.gpGpiodReg.Text = "Gpiod Reg";
            this.gpGpiodReg.Size = new Size(520, 40);
            flowOther.Controls.Add(this.gpGpiodReg);
            // gpSlotEnhance
            this.gpSlotEnhance.Name = "gpSlotEnhance";
            this.gpSlotEnhance.Text = "Slot Enhance";
            this.gpSlotEnhance.Size = new Size(520, 40);
            flowOther.Controls.Add(this.gpSlotEnhance);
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
            // bt_HighPassFilter
            this.bt_HighPassFilter.Name = "bt_HighPassFilter";
            this.bt_HighPassFilter.Text = "High Pass Filter";
            this.bt_HighPassFilter.Size = new Size(100, 23);
            this.bt_HighPassFilter.Location = new Point(6, 20);
            this.gp_PDM.Controls.Add(this.bt_HighPassFilter);
            // gp_PINCFG
            this.gp_PINCFG.Name = "gp_PINCFG";
            this.gp_PINCFG.Text = "PINCFG";
            this.gp_PINCFG.Size = new Size(520, 1502);
            this.gp_PINCFG.Location = new Point(6, 2614);
            this.tbPg_PinIOandInterrupt.Controls.Add(this.gp_PINCFG);
            // bt_SyncMode
            this.bt_SyncMode.Name = "bt_SyncMode";
            this.bt_SyncMode.Text = "Sync Mode";
            this.bt_SyncMode.Size = new Size(100, 23);
            this.bt_SyncMode.Location = new Point(6, 20);
            this.gp_PINCFG.Controls.Add(this.bt_SyncMode);
            // bt_INVSyncPolarity
            this.bt_INVSyncPolarity.Name = "bt_INVSyncPolarity";
            this.bt_INVSyncPolarity.Text = "INVSync Polarity";
            this.bt_INVSyncPolarity.Size = new Size(100, 23);
            this.bt_INVSyncPolarity.Location = new Point(6, 20);
            this.gp_I2S.Controls.Add(this.bt_INVSyncPolarity);
            // ptBx_INVSyncPolarity_rising
            this.ptBx_INVSyncPolarity_rising.Name = "ptBx_INVSyncPolarity_rising";
            this.ptBx_INVSyncPolarity_rising.Size = new Size(41, 17);
            this.ptBx_INVSyncPolarity_rising.Location = new Point(6, 46);
            this.gp_PINCFG.Controls.Add(this.ptBx_INVSyncPolarity_rising);
            // ptBx_INVSyncPolarity_falling
            this.ptBx_INVSyncPolarity_falling.Name = "ptBx_INVSyncPolarity_falling";
            this.ptBx_INVSyncPolarity_falling.Size = new Size(41, 17);
            this.ptBx_INVSyncPolarity_falling.Location = new Point(6, 66);
            this.gp_PINCFG.Controls.Add(this.ptBx_INVSyncPolarity_falling);
            // bt_RXBCLKPolarity
            this.bt_RXBCLKPolarity.Name = "bt_RXBCLKPolarity";
            this.bt_RXBCLKPolarity.Text = "RXBCLKPolarity";
            this.bt_RXBCLKPolarity.Size = new Size(100, 23);
            this.bt_RXBCLKPolarity.Location = new Point(6, 86);
            this.gp_PINCFG.Controls.Add(this.bt_RXBCLKPolarity);
            // ptBx_RXBCLKPolarity_rising
            this.ptBx_RXBCLKPolarity_rising.Name = "ptBx_RXBCLKPolarity_rising";
            this.ptBx_RXBCLKPolarity_rising.Size = new Size(41, 17);
            this.ptBx_RXBCLKPolarity_rising.Location = new Point(6, 112);
            this.gp_PINCFG.Controls.Add(this.ptBx_RXBCLKPolarity_rising);
            // ptBx_RXBCLKPolarity_falling
            this.ptBx_RXBCLKPolarity_falling.Name = "ptBx_RXBCLKPolarity_falling";
            this.ptBx_RXBCLKPolarity_falling.Size = new Size(41, 17);
            this.ptBx_RXBCLKPolarity_falling.Location = new Point(6, 132);
            this.gp_PINCFG.Controls.Add(this.ptBx_RXBCLKPolarity_falling);
            // bt_TXBCLKPolarity
            this.bt_TXBCLKPolarity.Name = "bt_TXBCLKPolarity";
            this.bt_TXBCLKPolarity.Text = "TXBCLKPolarity";
            this.bt_TXBCLKPolarity.Size = new Size(100, 23);
            this.bt_TXBCLKPolarity.Location = new Point(6, 152);
            this.gp_PINCFG.Controls.Add(this.bt_TXBCLKPolarity);
            // ptBx_TXBCLKPolarity_rising
            this.ptBx_TXBCLKPolarity_rising.Name = "ptBx_TXBCLKPolarity_rising";
            this.ptBx_TXBCLKPolarity_rising.Size = new Size(41, 17);
            this.ptBx_TXBCLKPolarity_rising.Location = new Point(6, 178);
            this.gp_PINCFG.Controls.Add(this.ptBx_TXBCLKPolarity_rising);
            // ptBx_TXBCLKPolarity_falling
            this.ptBx_TXBCLKPolarity_falling.Name = "ptBx_TXBCLKPolarity_falling";
            this.ptBx_TXBCLKPolarity_falling.Size = new Size(41, 17);
            this.ptBx_TXBCLKPolarity_falling.Location = new Point(6, 198);
            this.gp_PINCFG.Controls.Add(this.ptBx_TXBCLKPolarity_falling);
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
            // bt_PDM1Polarity
            this.bt_PDM1Polarity.Name = "bt_PDM1Polarity";
            this.bt_PDM1Polarity.Text = "PDM1 Polarity";
            this.bt_PDM1Polarity.Size = new Size(100, 23);
            this.bt_PDM1Polarity.Location = new Point(6, 112);
            this.gp_PDM.Controls.Add(this.bt_PDM1Polarity);
            // ptBx_PDM1Polarity_rising
            this.ptBx_PDM1Polarity_rising.Name = "ptBx_PDM1Polarity_rising";
            this.ptBx_PDM1Polarity_rising.Size = new Size(41, 17);
            this.ptBx_PDM1Polarity_rising.Location = new Point(6, 138);
            this.gp_PDM.Controls.Add(this.ptBx_PDM1Polarity_rising);
            // ptBx_PDM1Polarity_falling
            this.ptBx_PDM1Polarity_falling.Name = "ptBx_PDM1Polarity_falling";
            this.ptBx_PDM1Polarity_falling.Size = new Size(41, 17);
            this.ptBx_PDM1Polarity_falling.Location = new Point(6, 158);
            this.gp_PDM.Controls.Add(this.ptBx_PDM1Polarity_falling);
            // chkBxInvPdmClock
            this.chkBxInvPdmClock.Name = "chkBxInvPdmClock";
            this.chkBxInvPdmClock.Text = "Inv Pdm Clock";
            this.chkBxInvPdmClock.AutoSize = true;
            this.chkBxInvPdmClock.Location = new Point(6, 218);
            this.gp_PINCFG.Controls.Add(this.chkBxInvPdmClock);
            // chkBxAltPdmClock
            this.chkBxAltPdmClock.Name = "chkBxAltPdmClock";
            this.chkBxAltPdmClock.Text = "Alt Pdm Clock";
            this.chkBxAltPdmClock.AutoSize = true;
            this.chkBxAltPdmClock.Location = new Point(6, 244);
            this.gp_PINCFG.Controls.Add(this.chkBxAltPdmClock);
            // CmbBx_GPIO7
            this.CmbBx_GPIO7.Name = "CmbBx_GPIO7";
            this.CmbBx_GPIO7.Items.AddRange(new object[] { "Thermal Shutdown", "GPIO" });
            this.CmbBx_GPIO7.Location = new Point(6, 270);
            this.gp_PINCFG.Controls.Add(this.CmbBx_GPIO7);
            // cklBxApplyToOtherNodes
            this.cklBxApplyToOtherNodes.Name = "cklBxApplyToOtherNodes";
            this.cklBxApplyToOtherNodes.Size = new Size(500, 150);
            this.cklBxApplyToOtherNodes.Location = new Point(6, 296);
            this.gp_PINCFG.Controls.Add(this.cklBxApplyToOtherNodes);
            // MainTab_RegisterView
            this.MainTab_RegisterView.Name = "MainTab_RegisterView";
            this.MainTab_RegisterView.Text = "Register View";
            this.MainTab_RegisterView.AutoScroll = true;
            // tabControl2
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.Dock = DockStyle.Fill;
            this.MainTab_RegisterView.Controls.Add(this.tabControl2);
            flowRegView.Dock = DockStyle.Bottom;
            flowRegView.Height = 30;
            this.MainTab_RegisterView.Controls.Add(flowRegView);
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
            // rdNodeIdString
            this.rdNodeIdString.Name = "rdNodeIdString";
            this.rdNodeIdString.Text = "rd Node Id String";
            this.rdNodeIdString.AutoSize = true;
            this.rdNodeIdString.Location = new Point(6, 20);
            this.grpBox_NodeIdFrmMem.Controls.Add(this.rdNodeIdString);
            // txtBox_NodeId
            this.txtBox_NodeId.Name = "txtBox_NodeId";
            this.txtBox_NodeId.Location = new Point(6, 46);
            this.grpBox_NodeIdFrmMem.Controls.Add(this.txtBox_NodeId);
            // rdNodeIdNumber
            this.rdNodeIdNumber.Name = "rdNodeIdNumber";
            this.rdNodeIdNumber.Text = "rd Node Id Number";
            this.rdNodeIdNumber.AutoSize = true;
            this.rdNodeIdNumber.Location = new Point(6, 72);
            this.grpBox_NodeIdFrmMem.Controls.Add(this.rdNodeIdNumber);
            // gpGenericRegReadWrite
            this.gpGenericRegReadWrite.Name = "gpGenericRegReadWrite";
            this.gpGenericRegReadWrite.Text = "Generic Reg Read Write";
            this.gpGenericRegReadWrite.Size = new Size(520, 462);
            this.gpGenericRegReadWrite.Location = new Point(6, 6);
            this.tbPg_GenReg.Controls.Add(this.gpGenericRegReadWrite);
            // comboBxRegisterName
            this.comboBxRegisterName.Name = "comboBxRegisterName";
            this.comboBxRegisterName.Items.AddRange(new object[] { "2A2BUCM:DATA_3", "INVALID ADDRESS", "A2B_PERIPHERAL_CONFIG", "WORD_RCLK_CFG", "WORD_RCLK_STATUS", "2RXSLOT_FORMAT", "PAIRED_INT_STATUS", "SPORT_STAT_B", "SPORT_CTL_B_BLOCKA2B", "SPORT_STAT_BLOCKA2B", "DNEXTRA_SLOT_FORMAT", "DNEXTRA_SLOT_STATUS", "RXI2S_SAMDLY", "DEVICE_INT_STATUS", "BLOCKA2B_INT_STATUS", "SW_CTL", "EXT_REFEDGE", "ADC_CTL", "BLOCKA2B_INT_MASK", "RXT_RT_OFFSET", "RXT_FB_FB", "LINECODE_STATUS", "BLOCKA2B_FREQ_ACQ", "BLOCKA2B_CLK_STATUS", "BLOCKA2B_FREQ_MEAS", "BLOCKA2B_CLK_CFG", "CLKOUT_CFG", "LINECODE_CAPT", "LINECODE_CFG", "PWM_TRANS", "LDIV_CFG", "SYNC_PWR", "SYNC_PWR_ADC", "SYNC_INTERLOCK", "HBUCK_CFG", "RULES_CFG0", "RULES_CFG1", "RULES_CFG2", "RULES_CFG3", "WR_TIMEOUT_STAT", "INTTYPE", "RSP_PIN_CAPT", "RSP_PIN_CFG", "RSP_TRANS", "RSP_ERR_CNT", "BLOCKB_INT_STATUS", "SOFT_RST", "APP_STATUS", "APP_INT_STATUS", "APP_INT_SRC", "A2BPIN_CAPT", "A2BPIN_TRANS", "RESP_CFG", "DBG_CNT0", "DBG_CNT1", "RX_DATA", "PWM_CFG", "OVERALL_FAULT", "OV_LO_TH0", "OV_LO_TH1", "OV_LO_TH2", "OV_LO_TH3", "UV_HI_TH0", "UV_HI_TH1", "OV_FAULT", "UV_FAULT", "BUS_STAT", "BUS_ERR_INT_MASK", "BUS_ERR_INT_STATUS", "MST_INT1_STATUS", "CONTROL", "HOST_DIS_SRPS", "VERSION", "LOCAL_HARDWARE_SETTINGS", "MST_INT2_STATUS", "SW_REFEDGE", "SLAVE_LOSTCFG", "ERR_GEN", "ADC_PATH0", "ADC_PATH1", "A2BPORT_ENABLE", "BUS_STAT LOCAL", "SPORT_CTL_A", "SPORT_STAT_A", "INJ_LEN", "INJ_SLOT0", "INJ_SLOT1", "INJ_SLOT2", "TIMER_VAL", "TIMER_CAPT", "TIMER_STORE", "TIMER_NEXT", "TIMER_EXPIRE", "MAX_DISC_TO", "MAX_LOCK_TO", "MAX_PING_TO", "SLAVE_TIMEOUT", "G_PING_RCV", "G_PING_REFWAIT", "SLAVE_REFTO", "CLOCK_LOCK_MODE", "T1_TIMEOUT", "APP_TIME", "APP_TIME_PERIOD", "BDG_GPIO0", "BDG_GPIO1", "LEVEL_DET0_N0", "LEVEL_DET0_N1", "LEVEL_DET1_N0", "LEVEL_DET1_N1", "LEVEL_DET2_N0", "LEVEL_DET2_N1", "MB_BUSERR", "MB_NOREPLY", "MB_NO_MATCH", "MB_APPERR", "MB_DSCFAIL", "MB_LNKLOST", "MB_RESPERR", "MB_REIN", "MB_TXFAIL", "MB_WAKE", "GPIO_TMR", "BDG_TST", "INJ_STAT" });
            this.comboBxRegisterName.Location = new Point(6, 20);
            this.gpGenericRegReadWrite.Controls.Add(this.comboBxRegisterName);
            // grpBox_TransAuthentication
            this.grpBox_TransAuthentication.Name = "grpBox_TransAuthentication";
            this.grpBox_TransAuthentication.Text = "Box Trans Authentication";
            this.grpBox_TransAuthentication.Size = new Size(520, 72);
            this.grpBox_TransAuthentication.Location = new Point(6, 471);
            this.tbPg_GenReg.Controls.Add(this.grpBox_TransAuthentication);
            // chkBox_IgnoreTranscvrAuth
            this.chkBox_IgnoreTranscvrAuth.Name = "chkBox_IgnoreTranscvrAuth";
            this.chkBox_IgnoreTranscvrAuth.Text = "Box Ignore Transcvr Auth";
            this.chkBox_IgnoreTranscvrAuth.AutoSize = true;
            this.chkBox_IgnoreTranscvrAuth.Location = new Point(6, 20);
            this.grpBox_TransAuthentication.Controls.Add(this.chkBox_IgnoreTranscvrAuth);
            // tbID
            this.tbID.Name = "tbID";
            this.tbID.Text = "ID";
            this.tbID.AutoScroll = true;
            // gp_Id
            this.gp_Id.Name = "gp_Id";
            this.gp_Id.Text = "Id";
            this.gp_Id.Size = new Size(520, 150);
            this.gp_Id.Location = new Point(6, 6);
            this.tbID.Controls.Add(this.gp_Id);
            // cmBx_Version
            this.cmBx_Version.Name = "cmBx_Version";
            this.cmBx_Version.Items.AddRange(new object[] { "0", "1", "2" });
            this.cmBx_Version.Location = new Point(6, 20);
            this.gp_Id.Controls.Add(this.cmBx_Version);
            // nup_MailBxTimeOut
            this.nup_MailBxTimeOut.Name = "nup_MailBxTimeOut";
            this.nup_MailBxTimeOut.Location = new Point(6, 46);
            this.gp_Id.Controls.Add(this.nup_MailBxTimeOut);
            // nup_CustAuthRetryCnt
            this.nup_CustAuthRetryCnt.Name = "nup_CustAuthRetryCnt";
            this.nup_CustAuthRetryCnt.Location = new Point(6, 72);
            this.gp_Id.Controls.Add(this.nup_CustAuthRetryCnt);
            // chkBxApplyToAllNodes
            this.chkBxApplyToAllNodes.Name = "chkBxApplyToAllNodes";
            this.chkBxApplyToAllNodes.Text = "Apply To All Nodes";
            this.chkBxApplyToAllNodes.AutoSize = true;
            this.chkBxApplyToAllNodes.Location = new Point(6, 98);
            this.gp_Id.Controls.Add(this.chkBxApplyToAllNodes);
            // btnApplyToOtherNodes
            this.btnApplyToOtherNodes.Name = "btnApplyToOtherNodes";
            this.btnApplyToOtherNodes.Text = "Apply To Other Nodes";
            this.btnApplyToOtherNodes.Size = new Size(100, 23);
            this.btnApplyToOtherNodes.Location = new Point(6, 124);
            this.gp_Id.Controls.Add(this.btnApplyToOtherNodes);
            // MainTab_GeneralView
            this.MainTab_GeneralView.Name = "MainTab_GeneralView";
            this.MainTab_GeneralView.Text = "General View";
            this.MainTab_GeneralView.AutoScroll = true;
            // btnGenRegRead
            this.btnGenRegRead.Name = "btnGenRegRead";
            this.btnGenRegRead.Text = "Gen Reg Read";
            this.btnGenRegRead.Size = new Size(100, 23);
            this.btnGenRegRead.Location = new Point(6, 46);
            this.gpGenericRegReadWrite.Controls.Add(this.btnGenRegRead);
            // btnGenRegWrite
            this.btnGenRegWrite.Name = "btnGenRegWrite";
            this.btnGenRegWrite.Text = "Gen Reg Write";
            this.btnGenRegWrite.Size = new Size(100, 23);
            this.btnGenRegWrite.Location = new Point(6, 72);
            this.gpGenericRegReadWrite.Controls.Add(this.btnGenRegWrite);
            // txtBxMasterRespCycs
            this.txtBxMasterRespCycs.Name = "txtBxMasterRespCycs";
            this.txtBxMasterRespCycs.Location = new Point(6, 20);
            this.gp_ConfigNode.Controls.Add(this.txtBxMasterRespCycs);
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
            // analyzerNodeCheckbox
            this.analyzerNodeCheckbox.Name = "analyzerNodeCheckbox";
            this.analyzerNodeCheckbox.Text = "analyzer Node Checkbox";
            this.analyzerNodeCheckbox.AutoSize = true;
            this.analyzerNodeCheckbox.Location = new Point(6, 211);
            this.tbID.Controls.Add(this.analyzerNodeCheckbox);
            // chkBxAutoConfigNode
            this.chkBxAutoConfigNode.Name = "chkBxAutoConfigNode";
            this.chkBxAutoConfigNode.Text = "Auto Config Node";
            this.chkBxAutoConfigNode.AutoSize = true;
            this.chkBxAutoConfigNode.Location = new Point(6, 98);
            this.gpGenericRegReadWrite.Controls.Add(this.chkBxAutoConfigNode);
            // chkBxLclPwrd
            this.chkBxLclPwrd.Name = "chkBxLclPwrd";
            this.chkBxLclPwrd.Text = "Lcl Pwrd";
            this.chkBxLclPwrd.AutoSize = true;
            this.chkBxLclPwrd.Location = new Point(6, 46);
            this.grpBox_TransAuthentication.Controls.Add(this.chkBxLclPwrd);
            // MainTab
            this.MainTab.Name = "MainTab";
            this.MainTab.Dock = DockStyle.Fill;
            this.Controls.Add(this.MainTab);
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
            // trackBar_SyncOffset
            this.trackBar_SyncOffset.Name = "trackBar_SyncOffset";
            this.trackBar_SyncOffset.Location = new Point(6, 46);
            this.gp_I2S.Controls.Add(this.trackBar_SyncOffset);
            // tabControl1
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Dock = DockStyle.Fill;
            this.MainTab_GeneralView.Controls.Add(this.tabControl1);
            // pictureBox1
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(41, 17);
            this.pictureBox1.Location = new Point(6, 20);
            this.gpRespCycs.Controls.Add(this.pictureBox1);
            // tbAudioConfig
            this.tbAudioConfig.Name = "tbAudioConfig";
            this.tbAudioConfig.Text = "Audio Config";
            this.tbAudioConfig.AutoScroll = true;
            // gp_Config
            this.gp_Config.Name = "gp_Config";
            this.gp_Config.Text = "Config";
            this.gp_Config.Size = new Size(520, 1268);
            this.gp_Config.Location = new Point(6, 6);
            this.tbAudioConfig.Controls.Add(this.gp_Config);
            // bt_CRCError
            this.bt_CRCError.Name = "bt_CRCError";
            this.bt_CRCError.Text = "CRCError";
            this.bt_CRCError.Size = new Size(100, 23);
            this.bt_CRCError.Location = new Point(6, 20);
            this.gp_Config.Controls.Add(this.bt_CRCError);
            // bt_DataDecodingError
            this.bt_DataDecodingError.Name = "bt_DataDecodingError";
            this.bt_DataDecodingError.Text = "Data Decoding Error";
            this.bt_DataDecodingError.Size = new Size(100, 23);
            this.bt_DataDecodingError.Location = new Point(6, 46);
            this.gp_Config.Controls.Add(this.bt_DataDecodingError);
            // bt_PowerError
            this.bt_PowerError.Name = "bt_PowerError";
            this.bt_PowerError.Text = "Power Error";
            this.bt_PowerError.Size = new Size(100, 23);
            this.bt_PowerError.Location = new Point(6, 72);
            this.gp_Config.Controls.Add(this.bt_PowerError);
            // bt_DataParityError
            this.bt_DataParityError.Name = "bt_DataParityError";
            this.bt_DataParityError.Text = "Data Parity Error";
            this.bt_DataParityError.Size = new Size(100, 23);
            this.bt_DataParityError.Location = new Point(6, 98);
            this.gp_Config.Controls.Add(this.bt_DataParityError);
            // bt_HeaderCountError
            this.bt_HeaderCountError.Name = "bt_HeaderCountError";
            this.bt_HeaderCountError.Text = "Header Count Error";
            this.bt_HeaderCountError.Size = new Size(100, 23);
            this.bt_HeaderCountError.Location = new Point(6, 124);
            this.gp_Config.Controls.Add(this.bt_HeaderCountError);
            // bt_BitErrorCountOverflowError
            this.bt_BitErrorCountOverflowError.Name = "bt_BitErrorCountOverflowError";
            this.bt_BitErrorCountOverflowError.Text = "Bit Error Count Overflow Error";
            this.bt_BitErrorCountOverflowError.Size = new Size(100, 23);
            this.bt_BitErrorCountOverflowError.Location = new Point(6, 150);
            this.gp_Config.Controls.Add(this.bt_BitErrorCountOverflowError);
            // bt_SRFMiss
            this.bt_SRFMiss.Name = "bt_SRFMiss";
            this.bt_SRFMiss.Text = "SRFMiss";
            this.bt_SRFMiss.Size = new Size(100, 23);
            this.bt_SRFMiss.Location = new Point(6, 124);
            this.gpGenericRegReadWrite.Controls.Add(this.bt_SRFMiss);
            // bt_SRFCRCError
            this.bt_SRFCRCError.Name = "bt_SRFCRCError";
            this.bt_SRFCRCError.Text = "SRFCRCError";
            this.bt_SRFCRCError.Size = new Size(100, 23);
            this.bt_SRFCRCError.Location = new Point(6, 176);
            this.gp_Config.Controls.Add(this.bt_SRFCRCError);
            // bt_I2CError
            this.bt_I2CError.Name = "bt_I2CError";
            this.bt_I2CError.Text = "I2 CError";
            this.bt_I2CError.Size = new Size(100, 23);
            this.bt_I2CError.Location = new Point(6, 202);
            this.gp_Config.Controls.Add(this.bt_I2CError);
            // bt_InterruptFrameCRCError
            this.bt_InterruptFrameCRCError.Name = "bt_InterruptFrameCRCError";
            this.bt_InterruptFrameCRCError.Text = "Interrupt Frame CRCError";
            this.bt_InterruptFrameCRCError.Size = new Size(100, 23);
            this.bt_InterruptFrameCRCError.Location = new Point(6, 228);
            this.gp_Config.Controls.Add(this.bt_InterruptFrameCRCError);
            // bt_DiscoveryCompletion
            this.bt_DiscoveryCompletion.Name = "bt_DiscoveryCompletion";
            this.bt_DiscoveryCompletion.Text = "Discovery Completion";
            this.bt_DiscoveryCompletion.Size = new Size(100, 23);
            this.bt_DiscoveryCompletion.Location = new Point(6, 254);
            this.gp_Config.Controls.Add(this.bt_DiscoveryCompletion);
            // bt_SlaveInterrupt
            this.bt_SlaveInterrupt.Name = "bt_SlaveInterrupt";
            this.bt_SlaveInterrupt.Text = "Slave Interrupt";
            this.bt_SlaveInterrupt.Size = new Size(100, 23);
            this.bt_SlaveInterrupt.Location = new Point(6, 40);
            this.gpRespCycs.Controls.Add(this.bt_SlaveInterrupt);
            // bt_IO0
            this.bt_IO0.Name = "bt_IO0";
            this.bt_IO0.Text = "IO0";
            this.bt_IO0.Size = new Size(100, 23);
            this.bt_IO0.Location = new Point(6, 280);
            this.gp_Config.Controls.Add(this.bt_IO0);
            // bt_IO1
            this.bt_IO1.Name = "bt_IO1";
            this.bt_IO1.Text = "IO1";
            this.bt_IO1.Size = new Size(100, 23);
            this.bt_IO1.Location = new Point(6, 306);
            this.gp_Config.Controls.Add(this.bt_IO1);
            // bt_IO2
            this.bt_IO2.Name = "bt_IO2";
            this.bt_IO2.Text = "IO2";
            this.bt_IO2.Size = new Size(100, 23);
            this.bt_IO2.Location = new Point(6, 332);
            this.gp_Config.Controls.Add(this.bt_IO2);
            // bt_IO3
            this.bt_IO3.Name = "bt_IO3";
            this.bt_IO3.Text = "IO3";
            this.bt_IO3.Size = new Size(100, 23);
            this.bt_IO3.Location = new Point(6, 358);
            this.gp_Config.Controls.Add(this.bt_IO3);
            // bt_IO4
            this.bt_IO4.Name = "bt_IO4";
            this.bt_IO4.Text = "IO4";
            this.bt_IO4.Size = new Size(100, 23);
            this.bt_IO4.Location = new Point(6, 384);
            this.gp_Config.Controls.Add(this.bt_IO4);
            // bt_IO5
            this.bt_IO5.Name = "bt_IO5";
            this.bt_IO5.Text = "IO5";
            this.bt_IO5.Size = new Size(100, 23);
            this.bt_IO5.Location = new Point(6, 410);
            this.gp_Config.Controls.Add(this.bt_IO5);
            // bt_IO6
            this.bt_IO6.Name = "bt_IO6";
            this.bt_IO6.Text = "IO6";
            this.bt_IO6.Size = new Size(100, 23);
            this.bt_IO6.Location = new Point(6, 436);
            this.gp_Config.Controls.Add(this.bt_IO6);
            // bt_IO7
            this.bt_IO7.Name = "bt_IO7";
            this.bt_IO7.Text = "IO7";
            this.bt_IO7.Size = new Size(100, 23);
            this.bt_IO7.Location = new Point(6, 462);
            this.gp_Config.Controls.Add(this.bt_IO7);
            // trackBar_RxOffset
            this.trackBar_RxOffset.Name = "trackBar_RxOffset";
            this.trackBar_RxOffset.Location = new Point(6, 449);
            this.gp_PINCFG.Controls.Add(this.trackBar_RxOffset);
            // txtBx_RxOffsetValue
            this.txtBx_RxOffsetValue.Name = "txtBx_RxOffsetValue";
            this.txtBx_RxOffsetValue.Location = new Point(6, 475);
            this.gp_PINCFG.Controls.Add(this.txtBx_RxOffsetValue);
            // trackBar_TxOffset
            this.trackBar_TxOffset.Name = "trackBar_TxOffset";
            this.trackBar_TxOffset.Location = new Point(6, 501);
            this.gp_PINCFG.Controls.Add(this.trackBar_TxOffset);
            // txtBx_TxOffsetValue
            this.txtBx_TxOffsetValue.Name = "txtBx_TxOffsetValue";
            this.txtBx_TxOffsetValue.Location = new Point(6, 527);
            this.gp_PINCFG.Controls.Add(this.txtBx_TxOffsetValue);
            // txtBx_SyncOffsetValue
            this.txtBx_SyncOffsetValue.Name = "txtBx_SyncOffsetValue";
            this.txtBx_SyncOffsetValue.Location = new Point(6, 72);
            this.gp_I2S.Controls.Add(this.txtBx_SyncOffsetValue);
            // cmBx_TDMMode
            this.cmBx_TDMMode.Name = "cmBx_TDMMode";
            this.cmBx_TDMMode.Items.AddRange(new object[] { "TDM Mode = 4 TX Slot mode", "TDM16B Mode 4 channel Upstream", "TDM32B Mode 4 channel Upstream" });
            this.cmBx_TDMMode.Location = new Point(6, 98);
            this.gp_I2S.Controls.Add(this.cmBx_TDMMode);
            // cmBx_TDMSlotSize
            this.cmBx_TDMSlotSize.Name = "cmBx_TDMSlotSize";
            this.cmBx_TDMSlotSize.Items.AddRange(new object[] { "0", "1" });
            this.cmBx_TDMSlotSize.Location = new Point(6, 124);
            this.gp_I2S.Controls.Add(this.cmBx_TDMSlotSize);
            // cmBx_I2SRate
            this.cmBx_I2SRate.Name = "cmBx_I2SRate";
            this.cmBx_I2SRate.Items.AddRange(new object[] { "0", "1", "2", "3", "4", "5" });
            this.cmBx_I2SRate.Location = new Point(6, 150);
            this.gp_I2S.Controls.Add(this.cmBx_I2SRate);
            // ChkBox_RRValidExtraBit
            this.ChkBox_RRValidExtraBit.Name = "ChkBox_RRValidExtraBit";
            this.ChkBox_RRValidExtraBit.Text = "Chk Box RRValid Extra Bit";
            this.ChkBox_RRValidExtraBit.AutoSize = true;
            this.ChkBox_RRValidExtraBit.Location = new Point(6, 488);
            this.gp_Config.Controls.Add(this.ChkBox_RRValidExtraBit);
            // chkBox_RRValidLSB
            this.chkBox_RRValidLSB.Name = "chkBox_RRValidLSB";
            this.chkBox_RRValidLSB.Text = "Box RRValid LSB";
            this.chkBox_RRValidLSB.AutoSize = true;
            this.chkBox_RRValidLSB.Location = new Point(6, 514);
            this.gp_Config.Controls.Add(this.chkBox_RRValidLSB);
            // bt_ShareBusSlot
            this.bt_ShareBusSlot.Name = "bt_ShareBusSlot";
            this.bt_ShareBusSlot.Text = "Share Bus Slot";
            this.bt_ShareBusSlot.Size = new Size(100, 23);
            this.bt_ShareBusSlot.Location = new Point(6, 540);
            this.gp_Config.Controls.Add(this.bt_ShareBusSlot);
            // bt_StrobeinI01
            this.bt_StrobeinI01.Name = "bt_StrobeinI01";
            this.bt_StrobeinI01.Text = "Strobein I01";
            this.bt_StrobeinI01.Size = new Size(100, 23);
            this.bt_StrobeinI01.Location = new Point(6, 566);
            this.gp_Config.Controls.Add(this.bt_StrobeinI01);
            // cb_StrobeDirection
            this.cb_StrobeDirection.Name = "cb_StrobeDirection";
            this.cb_StrobeDirection.Items.AddRange(new object[] { "0", "1" });
            this.cb_StrobeDirection.Location = new Point(6, 592);
            this.gp_Config.Controls.Add(this.cb_StrobeDirection);
            // Cb_RRSyncOffset
            this.Cb_RRSyncOffset.Name = "Cb_RRSyncOffset";
            this.Cb_RRSyncOffset.Items.AddRange(new object[] { "0", "1", "2", "3" });
            this.Cb_RRSyncOffset.Location = new Point(6, 618);
            this.gp_Config.Controls.Add(this.Cb_RRSyncOffset);
            // cb_RRDIV
            this.cb_RRDIV.Name = "cb_RRDIV";
            this.cb_RRDIV.Location = new Point(6, 644);
            this.gp_Config.Controls.Add(this.cb_RRDIV);
            // bt_RROnBus
            this.bt_RROnBus.Name = "bt_RROnBus";
            this.bt_RROnBus.Text = "RROn Bus";
            this.bt_RROnBus.Size = new Size(100, 23);
            this.bt_RROnBus.Location = new Point(6, 670);
            this.gp_Config.Controls.Add(this.bt_RROnBus);
            // chkBx_Clkout1Enable
            this.chkBx_Clkout1Enable.Name = "chkBx_Clkout1Enable";
            this.chkBx_Clkout1Enable.Text = "Clkout1 Enable";
            this.chkBx_Clkout1Enable.AutoSize = true;
            this.chkBx_Clkout1Enable.Location = new Point(6, 696);
            this.gp_Config.Controls.Add(this.chkBx_Clkout1Enable);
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
            // bt_Clk1Invert
            this.bt_Clk1Invert.Name = "bt_Clk1Invert";
            this.bt_Clk1Invert.Text = "Clk1 Invert";
            this.bt_Clk1Invert.Size = new Size(100, 23);
            this.bt_Clk1Invert.Location = new Point(6, 774);
            this.gp_Config.Controls.Add(this.bt_Clk1Invert);
            // txtBxClk1Out
            this.txtBxClk1Out.Name = "txtBxClk1Out";
            this.txtBxClk1Out.Location = new Point(6, 800);
            this.gp_Config.Controls.Add(this.txtBxClk1Out);
            // chkBx_Clkout2Enable
            this.chkBx_Clkout2Enable.Name = "chkBx_Clkout2Enable";
            this.chkBx_Clkout2Enable.Text = "Clkout2 Enable";
            this.chkBx_Clkout2Enable.AutoSize = true;
            this.chkBx_Clkout2Enable.Location = new Point(6, 826);
            this.gp_Config.Controls.Add(this.chkBx_Clkout2Enable);
            // cb_PreDivFactor2
            this.cb_PreDivFactor2.Name = "cb_PreDivFactor2";
            this.cb_PreDivFactor2.Items.AddRange(new object[] { "0", "1" });
            this.cb_PreDivFactor2.Location = new Point(6, 852);
            this.gp_Config.Controls.Add(this.cb_PreDivFactor2);
            // cb_PostDivFactor2
            this.cb_PostDivFactor2.Name = "cb_PostDivFactor2";
            this.cb_PostDivFactor2.Items.AddRange(new object[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15" });
            this.cb_PostDivFactor2.Location = new Point(6, 878);
            this.gp_Config.Controls.Add(this.cb_PostDivFactor2);
            // bt_Clk2Invert
            this.bt_Clk2Invert.Name = "bt_Clk2Invert";
            this.bt_Clk2Invert.Text = "Clk2 Invert";
            this.bt_Clk2Invert.Size = new Size(100, 23);
            this.bt_Clk2Invert.Location = new Point(6, 904);
            this.gp_Config.Controls.Add(this.bt_Clk2Invert);
            // txtBxClk2Out
            this.txtBxClk2Out.Name = "txtBxClk2Out";
            this.txtBxClk2Out.Location = new Point(6, 930);
            this.gp_Config.Controls.Add(this.txtBxClk2Out);
            // cmBx_PDMRate
            this.cmBx_PDMRate.Name = "cmBx_PDMRate";
            this.cmBx_PDMRate.Items.AddRange(new object[] { "0" });
            this.cmBx_PDMRate.Location = new Point(6, 956);
            this.gp_Config.Controls.Add(this.cmBx_PDMRate);
            // cmBx_PDM0Slots
            this.cmBx_PDM0Slots.Name = "cmBx_PDM0Slots";
            this.cmBx_PDM0Slots.Location = new Point(6, 178);
            this.gp_PDM.Controls.Add(this.cmBx_PDM0Slots);
            // cmBx_PDM1Slots
            this.cmBx_PDM1Slots.Name = "cmBx_PDM1Slots";
            this.cmBx_PDM1Slots.Location = new Point(6, 204);
            this.gp_PDM.Controls.Add(this.cmBx_PDM1Slots);
            // btEarlySync
            this.btEarlySync.Name = "btEarlySync";
            this.btEarlySync.Text = "Early Sync";
            this.btEarlySync.Size = new Size(100, 23);
            this.btEarlySync.Location = new Point(6, 176);
            this.gp_I2S.Controls.Add(this.btEarlySync);
            // bt_RXInterleave
            this.bt_RXInterleave.Name = "bt_RXInterleave";
            this.bt_RXInterleave.Text = "RXInterleave";
            this.bt_RXInterleave.Size = new Size(100, 23);
            this.bt_RXInterleave.Location = new Point(6, 202);
            this.gp_I2S.Controls.Add(this.bt_RXInterleave);
            // bt_TXInterleave
            this.bt_TXInterleave.Name = "bt_TXInterleave";
            this.bt_TXInterleave.Text = "TXInterleave";
            this.bt_TXInterleave.Size = new Size(100, 23);
            this.bt_TXInterleave.Location = new Point(6, 553);
            this.gp_PINCFG.Controls.Add(this.bt_TXInterleave);
            // bt_ReduceRetransmit
            this.bt_ReduceRetransmit.Name = "bt_ReduceRetransmit";
            this.bt_ReduceRetransmit.Text = "Reduce Retransmit";
            this.bt_ReduceRetransmit.Size = new Size(100, 23);
            this.bt_ReduceRetransmit.Location = new Point(6, 579);
            this.gp_PINCFG.Controls.Add(this.bt_ReduceRetransmit);
            // bt_TXTristateBefore
            this.bt_TXTristateBefore.Name = "bt_TXTristateBefore";
            this.bt_TXTristateBefore.Text = "TXTristate Before";
            this.bt_TXTristateBefore.Size = new Size(100, 23);
            this.bt_TXTristateBefore.Location = new Point(6, 605);
            this.gp_PINCFG.Controls.Add(this.bt_TXTristateBefore);
            // bt_TXTristateAfter
            this.bt_TXTristateAfter.Name = "bt_TXTristateAfter";
            this.bt_TXTristateAfter.Text = "TXTristate After";
            this.bt_TXTristateAfter.Size = new Size(100, 23);
            this.bt_TXTristateAfter.Location = new Point(6, 631);
            this.gp_PINCFG.Controls.Add(this.bt_TXTristateAfter);
            // bt_ClockSustain
            this.bt_ClockSustain.Name = "bt_ClockSustain";
            this.bt_ClockSustain.Text = "Clock Sustain";
            this.bt_ClockSustain.Size = new Size(100, 23);
            this.bt_ClockSustain.Location = new Point(6, 982);
            this.gp_Config.Controls.Add(this.bt_ClockSustain);
            // textBoxGenRegData
            this.textBoxGenRegData.Name = "textBoxGenRegData";
            this.textBoxGenRegData.Location = new Point(6, 150);
            this.gpGenericRegReadWrite.Controls.Add(this.textBoxGenRegData);
            // rchBoxNodeProgResults
            this.rchBoxNodeProgResults.Name = "rchBoxNodeProgResults";
            this.rchBoxNodeProgResults.Size = new Size(500, 150);
            this.rchBoxNodeProgResults.Location = new Point(6, 176);
            this.gpGenericRegReadWrite.Controls.Add(this.rchBoxNodeProgResults);
            // textBoxRegPllctl
            this.textBoxRegPllctl.Name = "textBoxRegPllctl";
            this.textBoxRegPllctl.Location = new Point(6, 20);
            this.gpI2CI2SPDMRegs.Controls.Add(this.textBoxRegPllctl);
            // chkBxEditAutoFillRegs
            this.chkBxEditAutoFillRegs.Name = "chkBxEditAutoFillRegs";
            this.chkBxEditAutoFillRegs.Text = "Edit Auto Fill Regs";
            this.chkBxEditAutoFillRegs.AutoSize = true;
            this.chkBxEditAutoFillRegs.Location = new Point(6, 329);
            this.gpGenericRegReadWrite.Controls.Add(this.chkBxEditAutoFillRegs);
            // textBoxRegNodeadr
            this.textBoxRegNodeadr.Name = "textBoxRegNodeadr";
            this.textBoxRegNodeadr.Location = new Point(6, 20);
            this.gpCtrlAndConfigRegs.Controls.Add(this.textBoxRegNodeadr);
            // textBoxRegSwctl
            this.textBoxRegSwctl.Name = "textBoxRegSwctl";
            this.textBoxRegSwctl.Location = new Point(6, 46);
            this.gpCtrlAndConfigRegs.Controls.Add(this.textBoxRegSwctl);
            // textBoxRegControl
            this.textBoxRegControl.Name = "textBoxRegControl";
            this.textBoxRegControl.Location = new Point(6, 72);
            this.gpCtrlAndConfigRegs.Controls.Add(this.textBoxRegControl);
            // textBoxRegDiscvry
            this.textBoxRegDiscvry.Name = "textBoxRegDiscvry";
            this.textBoxRegDiscvry.Location = new Point(6, 98);
            this.gpCtrlAndConfigRegs.Controls.Add(this.textBoxRegDiscvry);
            // textBoxRegBecctl
            this.textBoxRegBecctl.Name = "textBoxRegBecctl";
            this.textBoxRegBecctl.Location = new Point(6, 20);
            this.gpIntAndErrorRegs.Controls.Add(this.textBoxRegBecctl);
            // textBoxRegBecnt
            this.textBoxRegBecnt.Name = "textBoxRegBecnt";
            this.textBoxRegBecnt.Location = new Point(6, 46);
            this.gpIntAndErrorRegs.Controls.Add(this.textBoxRegBecnt);
            // tbPg_PRBS
            this.tbPg_PRBS.Name = "tbPg_PRBS";
            this.tbPg_PRBS.Text = "PRBS";
            this.tbPg_PRBS.AutoScroll = true;
            // gpPRBSRegs
            this.gpPRBSRegs.Name = "gpPRBSRegs";
            this.gpPRBSRegs.Text = "PRBSRegs";
            this.gpPRBSRegs.Size = new Size(520, 306);
            this.gpPRBSRegs.Location = new Point(6, 6);
            this.tbPg_PRBS.Controls.Add(this.gpPRBSRegs);
            // textBoxRegTestmode
            this.textBoxRegTestmode.Name = "textBoxRegTestmode";
            this.textBoxRegTestmode.Location = new Point(6, 20);
            this.gpPRBSRegs.Controls.Add(this.textBoxRegTestmode);
            // textBoxRegChip
            this.textBoxRegChip.Name = "textBoxRegChip";
            this.textBoxRegChip.Location = new Point(6, 46);
            this.gpI2CI2SPDMRegs.Controls.Add(this.textBoxRegChip);
            // textBoxGenRegAddress
            this.textBoxGenRegAddress.Name = "textBoxGenRegAddress";
            this.textBoxGenRegAddress.Location = new Point(6, 355);
            this.gpGenericRegReadWrite.Controls.Add(this.textBoxGenRegAddress);
            // MasterAddrBox
            this.MasterAddrBox.Name = "MasterAddrBox";
            this.MasterAddrBox.Items.AddRange(new object[] { "E782", "37BC", "37C8", "37D0", "0x" });
            this.MasterAddrBox.Location = new Point(6, 381);
            this.gpGenericRegReadWrite.Controls.Add(this.MasterAddrBox);
            // panelI2caddresses
            this.panelI2caddresses.Name = "panelI2caddresses";
            this.panelI2caddresses.Size = new Size(520, 618);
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
            // chklbxUpslotsToConsume
            this.chklbxUpslotsToConsume.Name = "chklbxUpslotsToConsume";
            this.chklbxUpslotsToConsume.Items.AddRange(new object[] { "Slot 0", "Slot 1", "Slot 2", "Slot 3", "Slot 4", "Slot 5", "Slot 6", "Slot 7", "Slot 8", "Slot 9", "Slot 10", "Slot 11", "Slot 12", "Slot 13", "Slot 14", "Slot 15", "Slot 16", "Slot 17", "Slot 18", "Slot 19", "Slot 20", "Slot 21", "Slot 22", "Slot 23", "Slot 24", "Slot 25", "Slot 26", "Slot 27", "Slot 28", "Slot 29", "Slot 30", "Slot 31" });
            this.chklbxUpslotsToConsume.Size = new Size(500, 150);
            this.chklbxUpslotsToConsume.Location = new Point(6, 58);
            this.panelI2caddresses.Controls.Add(this.chklbxUpslotsToConsume);
            // txtBxUpSlotsRxAtB
            this.txtBxUpSlotsRxAtB.Name = "txtBxUpSlotsRxAtB";
            this.txtBxUpSlotsRxAtB.Location = new Point(6, 211);
            this.panelI2caddresses.Controls.Add(this.txtBxUpSlotsRxAtB);
            // txtBxUpSlotsTxAtA
            this.txtBxUpSlotsTxAtA.Name = "txtBxUpSlotsTxAtA";
            this.txtBxUpSlotsTxAtA.Location = new Point(6, 237);
            this.panelI2caddresses.Controls.Add(this.txtBxUpSlotsTxAtA);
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
            // nudAdditionalUpOffset
            this.nudAdditionalUpOffset.Name = "nudAdditionalUpOffset";
            this.nudAdditionalUpOffset.Location = new Point(6, 572);
            this.panelI2caddresses.Controls.Add(this.nudAdditionalUpOffset);
            // nudAdditionalDownOffset
            this.nudAdditionalDownOffset.Name = "nudAdditionalDownOffset";
            this.nudAdditionalDownOffset.Location = new Point(6, 598);
            this.panelI2caddresses.Controls.Add(this.nudAdditionalDownOffset);
            // nudPassUp
            this.nudPassUp.Name = "nudPassUp";
            this.nudPassUp.Location = new Point(6, 624);
            this.panelI2caddresses.Controls.Add(this.nudPassUp);
            // nudPassDn
            this.nudPassDn.Name = "nudPassDn";
            this.nudPassDn.Location = new Point(6, 650);
            this.panelI2caddresses.Controls.Add(this.nudPassDn);
            // txtBxDownSlotsTxAtB
            this.txtBxDownSlotsTxAtB.Name = "txtBxDownSlotsTxAtB";
            this.txtBxDownSlotsTxAtB.Location = new Point(6, 676);
            this.panelI2caddresses.Controls.Add(this.txtBxDownSlotsTxAtB);
            // nudUpSlotContribute
            this.nudUpSlotContribute.Name = "nudUpSlotContribute";
            this.nudUpSlotContribute.Location = new Point(6, 702);
            this.panelI2caddresses.Controls.Add(this.nudUpSlotContribute);
            // nudDnSlotContribute
            this.nudDnSlotContribute.Name = "nudDnSlotContribute";
            this.nudDnSlotContribute.Location = new Point(6, 728);
            this.panelI2caddresses.Controls.Add(this.nudDnSlotContribute);
            // chkBxDnConsumeViaMask
            this.chkBxDnConsumeViaMask.Name = "chkBxDnConsumeViaMask";
            this.chkBxDnConsumeViaMask.Text = "Dn Consume Via Mask";
            this.chkBxDnConsumeViaMask.AutoSize = true;
            this.chkBxDnConsumeViaMask.Location = new Point(6, 754);
            this.panelI2caddresses.Controls.Add(this.chkBxDnConsumeViaMask);
            // lblDwnSlotsContributeORConsume
            this.lblDwnSlotsContributeORConsume.Name = "lblDwnSlotsContributeORConsume";
            this.lblDwnSlotsContributeORConsume.Text = "Dwn Slots Contribute ORConsume";
            this.lblDwnSlotsContributeORConsume.AutoSize = true;
            this.lblDwnSlotsContributeORConsume.Location = new Point(6, 780);
            this.panelI2caddresses.Controls.Add(this.lblDwnSlotsContributeORConsume);
            // nup_BroadcastDowstreamSlots
            this.nup_BroadcastDowstreamSlots.Name = "nup_BroadcastDowstreamSlots";
            this.nup_BroadcastDowstreamSlots.Location = new Point(6, 66);
            this.gpRespCycs.Controls.Add(this.nup_BroadcastDowstreamSlots);
            // txtBxDownSlotsRxAtA
            this.txtBxDownSlotsRxAtA.Name = "txtBxDownSlotsRxAtA";
            this.txtBxDownSlotsRxAtA.Location = new Point(6, 806);
            this.panelI2caddresses.Controls.Add(this.txtBxDownSlotsRxAtA);
            // chkBxDisableSlotAutoCalc
            this.chkBxDisableSlotAutoCalc.Name = "chkBxDisableSlotAutoCalc";
            this.chkBxDisableSlotAutoCalc.Text = "Disable Slot Auto Calc";
            this.chkBxDisableSlotAutoCalc.AutoSize = true;
            this.chkBxDisableSlotAutoCalc.Location = new Point(6, 832);
            this.panelI2caddresses.Controls.Add(this.chkBxDisableSlotAutoCalc);
            // gpBxDownSlotEnhance
            this.gpBxDownSlotEnhance.Name = "gpBxDownSlotEnhance";
            this.gpBxDownSlotEnhance.Text = "Bx Down Slot Enhance";
            this.gpBxDownSlotEnhance.Size = new Size(520, 40);
            this.gpBxDownSlotEnhance.Location = new Point(6, 315);
            this.tbPg_PRBS.Controls.Add(this.gpBxDownSlotEnhance);
            // gpBxUpSlotEnhance
            this.gpBxUpSlotEnhance.Name = "gpBxUpSlotEnhance";
            this.gpBxUpSlotEnhance.Text = "Bx Up Slot Enhance";
            this.gpBxUpSlotEnhance.Size = new Size(520, 40);
            this.gpBxUpSlotEnhance.Location = new Point(6, 358);
            this.tbPg_PRBS.Controls.Add(this.gpBxUpSlotEnhance);
            // tb_GviewSlotEnhance
            this.tb_GviewSlotEnhance.Name = "tb_GviewSlotEnhance";
            this.tb_GviewSlotEnhance.Text = "Gview Slot Enhance";
            this.tb_GviewSlotEnhance.AutoScroll = true;
            // chkBox_CutmNodeId
            this.chkBox_CutmNodeId.Name = "chkBox_CutmNodeId";
            this.chkBox_CutmNodeId.Text = "Box Cutm Node Id";
            this.chkBox_CutmNodeId.AutoSize = true;
            this.chkBox_CutmNodeId.Location = new Point(6, 407);
            this.gpGenericRegReadWrite.Controls.Add(this.chkBox_CutmNodeId);
            // tbPg_GenReg
            this.tbPg_GenReg.Name = "tbPg_GenReg";
            this.tbPg_GenReg.Text = "Gen Reg";
            this.tbPg_GenReg.AutoScroll = true;
            // grpBox_CustomNodeId
            this.grpBox_CustomNodeId.Name = "grpBox_CustomNodeId";
            this.grpBox_CustomNodeId.Text = "Box Custom Node Id";
            this.grpBox_CustomNodeId.Size = new Size(520, 40);
            this.grpBox_CustomNodeId.Location = new Point(6, 546);
            this.tbPg_GenReg.Controls.Add(this.grpBox_CustomNodeId);
            // lblReadFrm
            this.lblReadFrm.Name = "lblReadFrm";
            this.lblReadFrm.Text = "Read Frm";
            this.lblReadFrm.AutoSize = true;
            this.lblReadFrm.Location = new Point(6, 98);
            this.grpBox_NodeIdFrmMem.Controls.Add(this.lblReadFrm);
            // radioBtn_Memory
            this.radioBtn_Memory.Name = "radioBtn_Memory";
            this.radioBtn_Memory.Text = "radio Btn Memory";
            this.radioBtn_Memory.AutoSize = true;
            this.radioBtn_Memory.Location = new Point(6, 124);
            this.grpBox_NodeIdFrmMem.Controls.Add(this.radioBtn_Memory);
            // grpBox_NodeIdFrmMem
            this.grpBox_NodeIdFrmMem.Name = "grpBox_NodeIdFrmMem";
            this.grpBox_NodeIdFrmMem.Text = "Box Node Id Frm Mem";
            this.grpBox_NodeIdFrmMem.Size = new Size(520, 540);
            this.grpBox_NodeIdFrmMem.Location = new Point(6, 589);
            this.tbPg_GenReg.Controls.Add(this.grpBox_NodeIdFrmMem);
            // radioBtn_GpioPins
            this.radioBtn_GpioPins.Name = "radioBtn_GpioPins";
            this.radioBtn_GpioPins.Text = "radio Btn Gpio Pins";
            this.radioBtn_GpioPins.AutoSize = true;
            this.radioBtn_GpioPins.Location = new Point(6, 150);
            this.grpBox_NodeIdFrmMem.Controls.Add(this.radioBtn_GpioPins);
            // grpBox_NodeIdFrmGPIO
            this.grpBox_NodeIdFrmGPIO.Name = "grpBox_NodeIdFrmGPIO";
            this.grpBox_NodeIdFrmGPIO.Text = "Box Node Id Frm GPIO";
            this.grpBox_NodeIdFrmGPIO.Size = new Size(520, 202);
            this.grpBox_NodeIdFrmGPIO.Location = new Point(6, 6);
            this.tb_GviewSlotEnhance.Controls.Add(this.grpBox_NodeIdFrmGPIO);
            // radioBtn_Mailbox
            this.radioBtn_Mailbox.Name = "radioBtn_Mailbox";
            this.radioBtn_Mailbox.Text = "radio Btn Mailbox";
            this.radioBtn_Mailbox.AutoSize = true;
            this.radioBtn_Mailbox.Location = new Point(6, 20);
            this.grpBox_NodeIdFrmGPIO.Controls.Add(this.radioBtn_Mailbox);
            // label68
            this.label68.Name = "label68";
            this.label68.Text = "68";
            this.label68.AutoSize = true;
            this.label68.Location = new Point(6, 176);
            this.grpBox_NodeIdFrmMem.Controls.Add(this.label68);
            // label69
            this.label69.Name = "label69";
            this.label69.Text = "69";
            this.label69.AutoSize = true;
            this.label69.Location = new Point(6, 202);
            this.grpBox_NodeIdFrmMem.Controls.Add(this.label69);
            // label74
            this.label74.Name = "label74";
            this.label74.Text = "74";
            this.label74.AutoSize = true;
            this.label74.Location = new Point(6, 228);
            this.grpBox_NodeIdFrmMem.Controls.Add(this.label74);
            // label71
            this.label71.Name = "label71";
            this.label71.Text = "71";
            this.label71.AutoSize = true;
            this.label71.Location = new Point(6, 254);
            this.grpBox_NodeIdFrmMem.Controls.Add(this.label71);
            // numUpDwn_RdMemDevAddr
            this.numUpDwn_RdMemDevAddr.Name = "numUpDwn_RdMemDevAddr";
            this.numUpDwn_RdMemDevAddr.Location = new Point(6, 280);
            this.grpBox_NodeIdFrmMem.Controls.Add(this.numUpDwn_RdMemDevAddr);
            // cmbBox_RdMemAddrWidth
            this.cmbBox_RdMemAddrWidth.Name = "cmbBox_RdMemAddrWidth";
            this.cmbBox_RdMemAddrWidth.Items.AddRange(new object[] { "0", "1", "2", "3", "4" });
            this.cmbBox_RdMemAddrWidth.Location = new Point(6, 306);
            this.grpBox_NodeIdFrmMem.Controls.Add(this.cmbBox_RdMemAddrWidth);
            // numUpDwn_RdMemAddr
            this.numUpDwn_RdMemAddr.Name = "numUpDwn_RdMemAddr";
            this.numUpDwn_RdMemAddr.Location = new Point(6, 332);
            this.grpBox_NodeIdFrmMem.Controls.Add(this.numUpDwn_RdMemAddr);
            // lblRqMailbxTimeout
            this.lblRqMailbxTimeout.Name = "lblRqMailbxTimeout";
            this.lblRqMailbxTimeout.Text = "Rq Mailbx Timeout";
            this.lblRqMailbxTimeout.AutoSize = true;
            this.lblRqMailbxTimeout.Location = new Point(6, 46);
            this.grpBox_NodeIdFrmGPIO.Controls.Add(this.lblRqMailbxTimeout);
            // lblQmarkTip
            this.lblQmarkTip.Name = "lblQmarkTip";
            this.lblQmarkTip.Text = "Qmark Tip";
            this.lblQmarkTip.AutoSize = true;
            this.lblQmarkTip.Location = new Point(6, 72);
            this.grpBox_NodeIdFrmGPIO.Controls.Add(this.lblQmarkTip);
            // btnBrowse
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Text = "Browse";
            this.btnBrowse.Size = new Size(100, 23);
            this.btnBrowse.Location = new Point(6, 98);
            // btnBlockRegEdit
            this.btnBlockRegEdit.Name = "btnBlockRegEdit";
            this.btnBlockRegEdit.Text = "Block Reg Edit";
            this.btnBlockRegEdit.Size = new Size(100, 23);
            this.btnBlockRegEdit.Location = new Point(6, 124);
            // btnBlockRegProgram
            this.btnBlockRegProgram.Name = "btnBlockRegProgram";
            this.btnBlockRegProgram.Text = "Block Reg Program";
            this.btnBlockRegProgram.Size = new Size(120, 23);
            this.btnBlockRegProgram.Location = new Point(6, 150);
            // lblBlockRegQmark
            this.lblBlockRegQmark.Name = "lblBlockRegQmark";
            this.lblBlockRegQmark.Text = "Block Reg Qmark";
            this.lblBlockRegQmark.AutoSize = true;
            this.lblBlockRegQmark.Location = new Point(6, 176);
            // tbPg_ID
            this.tbPg_ID.Name = "tbPg_ID";
            this.tbPg_ID.Text = "ID";
            this.tbPg_ID.AutoScroll = true;
            // gpIDRegs
            this.gpIDRegs.Name = "gpIDRegs";
            this.gpIDRegs.Text = "IDRegs";
            this.gpIDRegs.Size = new Size(520, 254);
            this.gpIDRegs.Location = new Point(6, 6);
            this.tbPg_ID.Controls.Add(this.gpIDRegs);
            // textBoxRegVersion
            this.textBoxRegVersion.Name = "textBoxRegVersion";
            this.textBoxRegVersion.Location = new Point(6, 20);
            this.gpIDRegs.Controls.Add(this.textBoxRegVersion);
            // textBoxRegCapability
            this.textBoxRegCapability.Name = "textBoxRegCapability";
            this.textBoxRegCapability.Location = new Point(6, 46);
            this.gpIDRegs.Controls.Add(this.textBoxRegCapability);
            // textBoxRegVendor
            this.textBoxRegVendor.Name = "textBoxRegVendor";
            this.textBoxRegVendor.Location = new Point(6, 72);
            this.gpIDRegs.Controls.Add(this.textBoxRegVendor);
            // textBoxRegProduct
            this.textBoxRegProduct.Name = "textBoxRegProduct";
            this.textBoxRegProduct.Location = new Point(6, 98);
            this.gpIDRegs.Controls.Add(this.textBoxRegProduct);
            // textBoxRegDnslots
            this.textBoxRegDnslots.Name = "textBoxRegDnslots";
            this.textBoxRegDnslots.Location = new Point(6, 124);
            this.gpCtrlAndConfigRegs.Controls.Add(this.textBoxRegDnslots);
            // textBoxRegLdnslots
            this.textBoxRegLdnslots.Name = "textBoxRegLdnslots";
            this.textBoxRegLdnslots.Location = new Point(6, 150);
            this.gpCtrlAndConfigRegs.Controls.Add(this.textBoxRegLdnslots);
            // textBoxRegBcdnslots
            this.textBoxRegBcdnslots.Name = "textBoxRegBcdnslots";
            this.textBoxRegBcdnslots.Location = new Point(6, 176);
            this.gpCtrlAndConfigRegs.Controls.Add(this.textBoxRegBcdnslots);
            // textBoxRegSlotfmt
            this.textBoxRegSlotfmt.Name = "textBoxRegSlotfmt";
            this.textBoxRegSlotfmt.Location = new Point(6, 202);
            this.gpCtrlAndConfigRegs.Controls.Add(this.textBoxRegSlotfmt);
            // textBoxRegUpslots
            this.textBoxRegUpslots.Name = "textBoxRegUpslots";
            this.textBoxRegUpslots.Location = new Point(6, 228);
            this.gpCtrlAndConfigRegs.Controls.Add(this.textBoxRegUpslots);
            // textBoxRegLupslots
            this.textBoxRegLupslots.Name = "textBoxRegLupslots";
            this.textBoxRegLupslots.Location = new Point(6, 254);
            this.gpCtrlAndConfigRegs.Controls.Add(this.textBoxRegLupslots);
            // textBoxRegPincfg
            this.textBoxRegPincfg.Name = "textBoxRegPincfg";
            this.textBoxRegPincfg.Location = new Point(6, 20);
            this.gpPinIOandIntReg.Controls.Add(this.textBoxRegPincfg);
            // textBoxRegRespcycs
            this.textBoxRegRespcycs.Name = "textBoxRegRespcycs";
            this.textBoxRegRespcycs.Location = new Point(6, 280);
            this.gpCtrlAndConfigRegs.Controls.Add(this.textBoxRegRespcycs);
            // textBoxRegDatctl
            this.textBoxRegDatctl.Name = "textBoxRegDatctl";
            this.textBoxRegDatctl.Location = new Point(6, 306);
            this.gpCtrlAndConfigRegs.Controls.Add(this.textBoxRegDatctl);
            // tbPg_Status
            this.tbPg_Status.Name = "tbPg_Status";
            this.tbPg_Status.Text = "Status";
            this.tbPg_Status.AutoScroll = true;
            // gpStatusRegs
            this.gpStatusRegs.Name = "gpStatusRegs";
            this.gpStatusRegs.Text = "Status Regs";
            this.gpStatusRegs.Size = new Size(520, 2126);
            this.gpStatusRegs.Location = new Point(6, 6);
            this.tbPg_Status.Controls.Add(this.gpStatusRegs);
            // textBoxRegSwstat
            this.textBoxRegSwstat.Name = "textBoxRegSwstat";
            this.textBoxRegSwstat.Location = new Point(6, 20);
            this.gpStatusRegs.Controls.Add(this.textBoxRegSwstat);
            // textBoxRegNode
            this.textBoxRegNode.Name = "textBoxRegNode";
            this.textBoxRegNode.Location = new Point(6, 46);
            this.gpStatusRegs.Controls.Add(this.textBoxRegNode);
            // textBoxRegRaise
            this.textBoxRegRaise.Name = "textBoxRegRaise";
            this.textBoxRegRaise.Location = new Point(6, 72);
            this.gpIntAndErrorRegs.Controls.Add(this.textBoxRegRaise);
            // textBoxRegGenerr
            this.textBoxRegGenerr.Name = "textBoxRegGenerr";
            this.textBoxRegGenerr.Location = new Point(6, 98);
            this.gpIntAndErrorRegs.Controls.Add(this.textBoxRegGenerr);
            // textBoxRegIntmsk2
            this.textBoxRegIntmsk2.Name = "textBoxRegIntmsk2";
            this.textBoxRegIntmsk2.Location = new Point(6, 124);
            this.gpIntAndErrorRegs.Controls.Add(this.textBoxRegIntmsk2);
            // textBoxRegErrmgmt
            this.textBoxRegErrmgmt.Name = "textBoxRegErrmgmt";
            this.textBoxRegErrmgmt.Location = new Point(6, 72);
            this.gpI2CI2SPDMRegs.Controls.Add(this.textBoxRegErrmgmt);
            // textBoxRegI2stest
            this.textBoxRegI2stest.Name = "textBoxRegI2stest";
            this.textBoxRegI2stest.Location = new Point(6, 98);
            this.gpI2CI2SPDMRegs.Controls.Add(this.textBoxRegI2stest);
            // textBoxRegIntmsk0
            this.textBoxRegIntmsk0.Name = "textBoxRegIntmsk0";
            this.textBoxRegIntmsk0.Location = new Point(6, 150);
            this.gpIntAndErrorRegs.Controls.Add(this.textBoxRegIntmsk0);
            // textBoxRegIntmsk1
            this.textBoxRegIntmsk1.Name = "textBoxRegIntmsk1";
            this.textBoxRegIntmsk1.Location = new Point(6, 176);
            this.gpIntAndErrorRegs.Controls.Add(this.textBoxRegIntmsk1);
            // textBoxRegInttype
            this.textBoxRegInttype.Name = "textBoxRegInttype";
            this.textBoxRegInttype.Location = new Point(6, 202);
            this.gpIntAndErrorRegs.Controls.Add(this.textBoxRegInttype);
            // textBoxRegIntsrc
            this.textBoxRegIntsrc.Name = "textBoxRegIntsrc";
            this.textBoxRegIntsrc.Location = new Point(6, 228);
            this.gpIntAndErrorRegs.Controls.Add(this.textBoxRegIntsrc);
            // textBoxRegI2srate
            this.textBoxRegI2srate.Name = "textBoxRegI2srate";
            this.textBoxRegI2srate.Location = new Point(6, 124);
            this.gpI2CI2SPDMRegs.Controls.Add(this.textBoxRegI2srate);
            // textBoxRegPdmctl
            this.textBoxRegPdmctl.Name = "textBoxRegPdmctl";
            this.textBoxRegPdmctl.Location = new Point(6, 150);
            this.gpI2CI2SPDMRegs.Controls.Add(this.textBoxRegPdmctl);
            // textBoxRegPdmctl2
            this.textBoxRegPdmctl2.Name = "textBoxRegPdmctl2";
            this.textBoxRegPdmctl2.Location = new Point(6, 176);
            this.gpI2CI2SPDMRegs.Controls.Add(this.textBoxRegPdmctl2);
            // textBoxRegTxactl
            this.textBoxRegTxactl.Name = "textBoxRegTxactl";
            this.textBoxRegTxactl.Location = new Point(6, 72);
            this.gpAnalogTuningRegs.Controls.Add(this.textBoxRegTxactl);
            // textBoxRegTxbctl
            this.textBoxRegTxbctl.Name = "textBoxRegTxbctl";
            this.textBoxRegTxbctl.Location = new Point(6, 98);
            this.gpAnalogTuningRegs.Controls.Add(this.textBoxRegTxbctl);
            // textBoxRegSyncoffset
            this.textBoxRegSyncoffset.Name = "textBoxRegSyncoffset";
            this.textBoxRegSyncoffset.Location = new Point(6, 202);
            this.gpI2CI2SPDMRegs.Controls.Add(this.textBoxRegSyncoffset);
            // textBoxRegI2stxoffset
            this.textBoxRegI2stxoffset.Name = "textBoxRegI2stxoffset";
            this.textBoxRegI2stxoffset.Location = new Point(6, 228);
            this.gpI2CI2SPDMRegs.Controls.Add(this.textBoxRegI2stxoffset);
            // textBoxRegI2srxoffset
            this.textBoxRegI2srxoffset.Name = "textBoxRegI2srxoffset";
            this.textBoxRegI2srxoffset.Location = new Point(6, 254);
            this.gpI2CI2SPDMRegs.Controls.Add(this.textBoxRegI2srxoffset);
            // textBoxRegI2sgcfg
            this.textBoxRegI2sgcfg.Name = "textBoxRegI2sgcfg";
            this.textBoxRegI2sgcfg.Location = new Point(6, 280);
            this.gpI2CI2SPDMRegs.Controls.Add(this.textBoxRegI2sgcfg);
            // textBoxRegI2scfg
            this.textBoxRegI2scfg.Name = "textBoxRegI2scfg";
            this.textBoxRegI2scfg.Location = new Point(6, 306);
            this.gpI2CI2SPDMRegs.Controls.Add(this.textBoxRegI2scfg);
            // textBoxRegConfig
            this.textBoxRegConfig.Name = "textBoxRegConfig";
            this.textBoxRegConfig.Location = new Point(6, 332);
            this.gpI2CI2SPDMRegs.Controls.Add(this.textBoxRegConfig);
            // textBoxRegPinten
            this.textBoxRegPinten.Name = "textBoxRegPinten";
            this.textBoxRegPinten.Location = new Point(6, 46);
            this.gpPinIOandIntReg.Controls.Add(this.textBoxRegPinten);
            // textBoxRegPintinv
            this.textBoxRegPintinv.Name = "textBoxRegPintinv";
            this.textBoxRegPintinv.Location = new Point(6, 72);
            this.gpPinIOandIntReg.Controls.Add(this.textBoxRegPintinv);
            // textBoxRegGpioien
            this.textBoxRegGpioien.Name = "textBoxRegGpioien";
            this.textBoxRegGpioien.Location = new Point(6, 98);
            this.gpPinIOandIntReg.Controls.Add(this.textBoxRegGpioien);
            // textBoxRegGpioin
            this.textBoxRegGpioin.Name = "textBoxRegGpioin";
            this.textBoxRegGpioin.Location = new Point(6, 124);
            this.gpPinIOandIntReg.Controls.Add(this.textBoxRegGpioin);
            // textBoxRegGpiooen
            this.textBoxRegGpiooen.Name = "textBoxRegGpiooen";
            this.textBoxRegGpiooen.Location = new Point(6, 150);
            this.gpPinIOandIntReg.Controls.Add(this.textBoxRegGpiooen);
            // textBoxRegGpiodat
            this.textBoxRegGpiodat.Name = "textBoxRegGpiodat";
            this.textBoxRegGpiodat.Location = new Point(6, 176);
            this.gpPinIOandIntReg.Controls.Add(this.textBoxRegGpiodat);
            // textBoxRaldarenA2bMasterI2C
            this.textBoxRaldarenA2bMasterI2C.Name = "textBoxRaldarenA2bMasterI2C";
            this.textBoxRaldarenA2bMasterI2C.Location = new Point(6, 124);
            this.gpStatusRegs.Controls.Add(this.textBoxRaldarenA2bMasterI2C);
            // textBoxRaldarenA2bBusI2C
            this.textBoxRaldarenA2bBusI2C.Name = "textBoxRaldarenA2bBusI2C";
            this.textBoxRaldarenA2bBusI2C.Location = new Point(6, 150);
            this.gpStatusRegs.Controls.Add(this.textBoxRaldarenA2bBusI2C);
            // checkBxShwAllRegs
            this.checkBxShwAllRegs.Name = "checkBxShwAllRegs";
            this.checkBxShwAllRegs.Text = "check Bx Shw All Regs";
            this.checkBxShwAllRegs.AutoSize = true;
            flowOther.Controls.Add(this.checkBxShwAllRegs);
            // textBoxRegDiscstat
            this.textBoxRegDiscstat.Name = "textBoxRegDiscstat";
            this.textBoxRegDiscstat.Location = new Point(6, 176);
            this.gpStatusRegs.Controls.Add(this.textBoxRegDiscstat);
            // textBoxRegIntpnd2
            this.textBoxRegIntpnd2.Name = "textBoxRegIntpnd2";
            this.textBoxRegIntpnd2.Location = new Point(6, 254);
            this.gpIntAndErrorRegs.Controls.Add(this.textBoxRegIntpnd2);
            // textBoxRegIntpnd1
            this.textBoxRegIntpnd1.Name = "textBoxRegIntpnd1";
            this.textBoxRegIntpnd1.Location = new Point(6, 280);
            this.gpIntAndErrorRegs.Controls.Add(this.textBoxRegIntpnd1);
            // textBoxRegIntpnd0
            this.textBoxRegIntpnd0.Name = "textBoxRegIntpnd0";
            this.textBoxRegIntpnd0.Location = new Point(6, 306);
            this.gpIntAndErrorRegs.Controls.Add(this.textBoxRegIntpnd0);
            // textBoxRegIntstat
            this.textBoxRegIntstat.Name = "textBoxRegIntstat";
            this.textBoxRegIntstat.Location = new Point(6, 332);
            this.gpIntAndErrorRegs.Controls.Add(this.textBoxRegIntstat);
            // textBoxRegGpiodatclr
            this.textBoxRegGpiodatclr.Name = "textBoxRegGpiodatclr";
            this.textBoxRegGpiodatclr.Location = new Point(6, 202);
            this.gpPinIOandIntReg.Controls.Add(this.textBoxRegGpiodatclr);
            // textBoxRegGpiodatset
            this.textBoxRegGpiodatset.Name = "textBoxRegGpiodatset";
            this.textBoxRegGpiodatset.Location = new Point(6, 228);
            this.gpPinIOandIntReg.Controls.Add(this.textBoxRegGpiodatset);
            // textBoxRegGpiodEn
            this.textBoxRegGpiodEn.Name = "textBoxRegGpiodEn";
            this.textBoxRegGpiodEn.Location = new Point(6, 202);
            this.gpStatusRegs.Controls.Add(this.textBoxRegGpiodEn);
            // textBoxRegGpiod0Msk
            this.textBoxRegGpiod0Msk.Name = "textBoxRegGpiod0Msk";
            this.textBoxRegGpiod0Msk.Location = new Point(6, 228);
            this.gpStatusRegs.Controls.Add(this.textBoxRegGpiod0Msk);
            // textBoxRegGpiod1Msk
            this.textBoxRegGpiod1Msk.Name = "textBoxRegGpiod1Msk";
            this.textBoxRegGpiod1Msk.Location = new Point(6, 254);
            this.gpStatusRegs.Controls.Add(this.textBoxRegGpiod1Msk);
            // textBoxRegGpiod2Msk
            this.textBoxRegGpiod2Msk.Name = "textBoxRegGpiod2Msk";
            this.textBoxRegGpiod2Msk.Location = new Point(6, 280);
            this.gpStatusRegs.Controls.Add(this.textBoxRegGpiod2Msk);
            // textBoxRegGpiod3Msk
            this.textBoxRegGpiod3Msk.Name = "textBoxRegGpiod3Msk";
            this.textBoxRegGpiod3Msk.Location = new Point(6, 306);
            this.gpStatusRegs.Controls.Add(this.textBoxRegGpiod3Msk);
            // textBoxRegGpiod4Msk
            this.textBoxRegGpiod4Msk.Name = "textBoxRegGpiod4Msk";
            this.textBoxRegGpiod4Msk.Location = new Point(6, 332);
            this.gpStatusRegs.Controls.Add(this.textBoxRegGpiod4Msk);
            // textBoxRegGpiod5Msk
            this.textBoxRegGpiod5Msk.Name = "textBoxRegGpiod5Msk";
            this.textBoxRegGpiod5Msk.Location = new Point(6, 358);
            this.gpStatusRegs.Controls.Add(this.textBoxRegGpiod5Msk);
            // textBoxRegGpiod6Msk
            this.textBoxRegGpiod6Msk.Name = "textBoxRegGpiod6Msk";
            this.textBoxRegGpiod6Msk.Location = new Point(6, 384);
            this.gpStatusRegs.Controls.Add(this.textBoxRegGpiod6Msk);
            // textBoxRegGpiod7Msk
            this.textBoxRegGpiod7Msk.Name = "textBoxRegGpiod7Msk";
            this.textBoxRegGpiod7Msk.Location = new Point(6, 410);
            this.gpStatusRegs.Controls.Add(this.textBoxRegGpiod7Msk);
            // textBoxRegGpiodDat
            this.textBoxRegGpiodDat.Name = "textBoxRegGpiodDat";
            this.textBoxRegGpiodDat.Location = new Point(6, 436);
            this.gpStatusRegs.Controls.Add(this.textBoxRegGpiodDat);
            // textBoxRegGpiodInv
            this.textBoxRegGpiodInv.Name = "textBoxRegGpiodInv";
            this.textBoxRegGpiodInv.Location = new Point(6, 462);
            this.gpStatusRegs.Controls.Add(this.textBoxRegGpiodInv);
            // textBoxRegMbox0Ctl
            this.textBoxRegMbox0Ctl.Name = "textBoxRegMbox0Ctl";
            this.textBoxRegMbox0Ctl.Location = new Point(112, 20);
            this.gpMailBoxReg.Controls.Add(this.textBoxRegMbox0Ctl);
            // textBoxRegMbox0Stat
            this.textBoxRegMbox0Stat.Name = "textBoxRegMbox0Stat";
            this.textBoxRegMbox0Stat.Location = new Point(112, 46);
            this.gpMailBoxReg.Controls.Add(this.textBoxRegMbox0Stat);
            // textBoxRegMbox0B0
            this.textBoxRegMbox0B0.Name = "textBoxRegMbox0B0";
            this.textBoxRegMbox0B0.Location = new Point(112, 72);
            this.gpMailBoxReg.Controls.Add(this.textBoxRegMbox0B0);
            // textBoxRegMbox0B1
            this.textBoxRegMbox0B1.Name = "textBoxRegMbox0B1";
            this.textBoxRegMbox0B1.Location = new Point(112, 98);
            this.gpMailBoxReg.Controls.Add(this.textBoxRegMbox0B1);
            // textBoxRegMbox0B2
            this.textBoxRegMbox0B2.Name = "textBoxRegMbox0B2";
            this.textBoxRegMbox0B2.Location = new Point(112, 124);
            this.gpMailBoxReg.Controls.Add(this.textBoxRegMbox0B2);
            // textBoxRegMbox0B3
            this.textBoxRegMbox0B3.Name = "textBoxRegMbox0B3";
            this.textBoxRegMbox0B3.Location = new Point(112, 150);
            this.gpMailBoxReg.Controls.Add(this.textBoxRegMbox0B3);
            // textBoxRegMbox1Ctl
            this.textBoxRegMbox1Ctl.Name = "textBoxRegMbox1Ctl";
            this.textBoxRegMbox1Ctl.Location = new Point(112, 176);
            this.gpMailBoxReg.Controls.Add(this.textBoxRegMbox1Ctl);
            // textBoxRegMbox1Stat
            this.textBoxRegMbox1Stat.Name = "textBoxRegMbox1Stat";
            this.textBoxRegMbox1Stat.Location = new Point(112, 202);
            this.gpMailBoxReg.Controls.Add(this.textBoxRegMbox1Stat);
            // textBoxRegMbox1B0
            this.textBoxRegMbox1B0.Name = "textBoxRegMbox1B0";
            this.textBoxRegMbox1B0.Location = new Point(112, 228);
            this.gpMailBoxReg.Controls.Add(this.textBoxRegMbox1B0);
            // textBoxRegMbox1B1
            this.textBoxRegMbox1B1.Name = "textBoxRegMbox1B1";
            this.textBoxRegMbox1B1.Location = new Point(112, 254);
            this.gpMailBoxReg.Controls.Add(this.textBoxRegMbox1B1);
            // textBoxRegMbox1B2
            this.textBoxRegMbox1B2.Name = "textBoxRegMbox1B2";
            this.textBoxRegMbox1B2.Location = new Point(112, 280);
            this.gpMailBoxReg.Controls.Add(this.textBoxRegMbox1B2);
            // textBoxRegMbox1B3
            this.textBoxRegMbox1B3.Name = "textBoxRegMbox1B3";
            this.textBoxRegMbox1B3.Location = new Point(112, 306);
            this.gpMailBoxReg.Controls.Add(this.textBoxRegMbox1B3);
            // textBoxRegUpmask0
            this.textBoxRegUpmask0.Name = "textBoxRegUpmask0";
            this.textBoxRegUpmask0.Location = new Point(6, 800);
            this.gpStatusRegs.Controls.Add(this.textBoxRegUpmask0);
            // textBoxRegUpmask1
            this.textBoxRegUpmask1.Name = "textBoxRegUpmask1";
            this.textBoxRegUpmask1.Location = new Point(6, 826);
            this.gpStatusRegs.Controls.Add(this.textBoxRegUpmask1);
            // textBoxRegUpmask2
            this.textBoxRegUpmask2.Name = "textBoxRegUpmask2";
            this.textBoxRegUpmask2.Location = new Point(6, 852);
            this.gpStatusRegs.Controls.Add(this.textBoxRegUpmask2);
            // textBoxRegUpmask3
            this.textBoxRegUpmask3.Name = "textBoxRegUpmask3";
            this.textBoxRegUpmask3.Location = new Point(6, 878);
            this.gpStatusRegs.Controls.Add(this.textBoxRegUpmask3);
            // textBoxRegUpoffset
            this.textBoxRegUpoffset.Name = "textBoxRegUpoffset";
            this.textBoxRegUpoffset.Location = new Point(6, 904);
            this.gpStatusRegs.Controls.Add(this.textBoxRegUpoffset);
            // textBoxRegDnmask0
            this.textBoxRegDnmask0.Name = "textBoxRegDnmask0";
            this.textBoxRegDnmask0.Location = new Point(6, 930);
            this.gpStatusRegs.Controls.Add(this.textBoxRegDnmask0);
            // textBoxRegDnmask1
            this.textBoxRegDnmask1.Name = "textBoxRegDnmask1";
            this.textBoxRegDnmask1.Location = new Point(6, 956);
            this.gpStatusRegs.Controls.Add(this.textBoxRegDnmask1);
            // textBoxRegDnmask2
            this.textBoxRegDnmask2.Name = "textBoxRegDnmask2";
            this.textBoxRegDnmask2.Location = new Point(6, 982);
            this.gpStatusRegs.Controls.Add(this.textBoxRegDnmask2);
            // textBoxRegDnmask3
            this.textBoxRegDnmask3.Name = "textBoxRegDnmask3";
            this.textBoxRegDnmask3.Location = new Point(6, 1008);
            this.gpStatusRegs.Controls.Add(this.textBoxRegDnmask3);
            // textBoxRegDnoffset
            this.textBoxRegDnoffset.Name = "textBoxRegDnoffset";
            this.textBoxRegDnoffset.Location = new Point(6, 1034);
            this.gpStatusRegs.Controls.Add(this.textBoxRegDnoffset);
            // textBoxRegBmmCfg
            this.textBoxRegBmmCfg.Name = "textBoxRegBmmCfg";
            this.textBoxRegBmmCfg.Location = new Point(6, 1060);
            this.gpStatusRegs.Controls.Add(this.textBoxRegBmmCfg);
            // textBoxRegLinttype
            this.textBoxRegLinttype.Name = "textBoxRegLinttype";
            this.textBoxRegLinttype.Location = new Point(6, 1086);
            this.gpStatusRegs.Controls.Add(this.textBoxRegLinttype);
            // textBoxRegI2srrate
            this.textBoxRegI2srrate.Name = "textBoxRegI2srrate";
            this.textBoxRegI2srrate.Location = new Point(6, 1112);
            this.gpStatusRegs.Controls.Add(this.textBoxRegI2srrate);
            // textBoxRegI2srrsoffs
            this.textBoxRegI2srrsoffs.Name = "textBoxRegI2srrsoffs";
            this.textBoxRegI2srrsoffs.Location = new Point(6, 1138);
            this.gpStatusRegs.Controls.Add(this.textBoxRegI2srrsoffs);
            // textBoxRegI2srrctl
            this.textBoxRegI2srrctl.Name = "textBoxRegI2srrctl";
            this.textBoxRegI2srrctl.Location = new Point(6, 1164);
            this.gpStatusRegs.Controls.Add(this.textBoxRegI2srrctl);
            // textBoxRegSusCfg
            this.textBoxRegSusCfg.Name = "textBoxRegSusCfg";
            this.textBoxRegSusCfg.Location = new Point(6, 1190);
            this.gpStatusRegs.Controls.Add(this.textBoxRegSusCfg);
            // textBoxRegClk1cfg
            this.textBoxRegClk1cfg.Name = "textBoxRegClk1cfg";
            this.textBoxRegClk1cfg.Location = new Point(6, 1216);
            this.gpStatusRegs.Controls.Add(this.textBoxRegClk1cfg);
            // textBoxRegClk2cfg
            this.textBoxRegClk2cfg.Name = "textBoxRegClk2cfg";
            this.textBoxRegClk2cfg.Location = new Point(6, 1242);
            this.gpStatusRegs.Controls.Add(this.textBoxRegClk2cfg);
            // bt_I2CEarlyAck
            this.bt_I2CEarlyAck.Name = "bt_I2CEarlyAck";
            this.bt_I2CEarlyAck.Text = "I2 CEarly Ack";
            this.bt_I2CEarlyAck.Size = new Size(100, 23);
            this.bt_I2CEarlyAck.Location = new Point(6, 657);
            this.gp_PINCFG.Controls.Add(this.bt_I2CEarlyAck);
            // bt_EnableDataSniff
            this.bt_EnableDataSniff.Name = "bt_EnableDataSniff";
            this.bt_EnableDataSniff.Text = "Enable Data Sniff";
            this.bt_EnableDataSniff.Size = new Size(100, 23);
            this.bt_EnableDataSniff.Location = new Point(6, 1268);
            this.gpStatusRegs.Controls.Add(this.bt_EnableDataSniff);
            // bt_downstreamEnable
            this.bt_downstreamEnable.Name = "bt_downstreamEnable";
            this.bt_downstreamEnable.Text = "downstream Enable";
            this.bt_downstreamEnable.Size = new Size(100, 23);
            this.bt_downstreamEnable.Location = new Point(6, 683);
            this.gp_PINCFG.Controls.Add(this.bt_downstreamEnable);
            // bt_upstreamEnable
            this.bt_upstreamEnable.Name = "bt_upstreamEnable";
            this.bt_upstreamEnable.Text = "upstream Enable";
            this.bt_upstreamEnable.Size = new Size(100, 23);
            this.bt_upstreamEnable.Location = new Point(6, 709);
            this.gp_PINCFG.Controls.Add(this.bt_upstreamEnable);
            // cb_upstreamslotSize
            this.cb_upstreamslotSize.Name = "cb_upstreamslotSize";
            this.cb_upstreamslotSize.Items.AddRange(new object[] { "0", "1", "2", "3", "4", "5", "6", "7" });
            this.cb_upstreamslotSize.Location = new Point(6, 20);
            this.gp_ConfigCommon.Controls.Add(this.cb_upstreamslotSize);
            // cb_downstreamslotSize
            this.cb_downstreamslotSize.Name = "cb_downstreamslotSize";
            this.cb_downstreamslotSize.Items.AddRange(new object[] { "0", "1", "2", "3", "4", "5", "6", "7" });
            this.cb_downstreamslotSize.Location = new Point(6, 735);
            this.gp_PINCFG.Controls.Add(this.cb_downstreamslotSize);
            // bt_upstreamCompression
            this.bt_upstreamCompression.Name = "bt_upstreamCompression";
            this.bt_upstreamCompression.Text = "upstream Compression";
            this.bt_upstreamCompression.Size = new Size(100, 23);
            this.bt_upstreamCompression.Location = new Point(6, 1294);
            this.gpStatusRegs.Controls.Add(this.bt_upstreamCompression);
            // bt_downstreamCompression
            this.bt_downstreamCompression.Name = "bt_downstreamCompression";
            this.bt_downstreamCompression.Text = "downstream Compression";
            this.bt_downstreamCompression.Size = new Size(100, 23);
            this.bt_downstreamCompression.Location = new Point(6, 1320);
            this.gpStatusRegs.Controls.Add(this.bt_downstreamCompression);
            // cb_I2CInterfaceFrequency
            this.cb_I2CInterfaceFrequency.Name = "cb_I2CInterfaceFrequency";
            this.cb_I2CInterfaceFrequency.Items.AddRange(new object[] { "0", "1" });
            this.cb_I2CInterfaceFrequency.Location = new Point(6, 761);
            this.gp_PINCFG.Controls.Add(this.cb_I2CInterfaceFrequency);
            // cb_SuperframeRate
            this.cb_SuperframeRate.Name = "cb_SuperframeRate";
            this.cb_SuperframeRate.Items.AddRange(new object[] { "0", "1" });
            this.cb_SuperframeRate.Location = new Point(6, 787);
            this.gp_PINCFG.Controls.Add(this.cb_SuperframeRate);
            // nup_CableLen
            this.nup_CableLen.Name = "nup_CableLen";
            this.nup_CableLen.Location = new Point(6, 433);
            this.gpGenericRegReadWrite.Controls.Add(this.nup_CableLen);
            // cmbBox_PdmDest
            this.cmbBox_PdmDest.Name = "cmbBox_PdmDest";
            this.cmbBox_PdmDest.Items.AddRange(new object[] { "0", "1", "2" });
            this.cmbBox_PdmDest.Location = new Point(6, 230);
            this.gp_PDM.Controls.Add(this.cmbBox_PdmDest);
            // cmboBox_SsMode
            this.cmboBox_SsMode.Name = "cmboBox_SsMode";
            this.cmboBox_SsMode.Items.AddRange(new object[] { "SS_DEMOD", "1", "2", "3" });
            this.cmboBox_SsMode.Location = new Point(6, 1346);
            this.gpStatusRegs.Controls.Add(this.cmboBox_SsMode);
            // cmboBox_SsFreq
            this.cmboBox_SsFreq.Name = "cmboBox_SsFreq";
            this.cmboBox_SsFreq.Items.AddRange(new object[] { "0", "1", "2", "3" });
            this.cmboBox_SsFreq.Location = new Point(6, 1372);
            this.gpStatusRegs.Controls.Add(this.cmboBox_SsFreq);
            // rdioBtn_SsDepthLow
            this.rdioBtn_SsDepthLow.Name = "rdioBtn_SsDepthLow";
            this.rdioBtn_SsDepthLow.Text = "rdio Btn Ss Depth Low";
            this.rdioBtn_SsDepthLow.AutoSize = true;
            this.rdioBtn_SsDepthLow.Location = new Point(6, 1398);
            this.gpStatusRegs.Controls.Add(this.rdioBtn_SsDepthLow);
            // rdioBtn_SsDepthHigh
            this.rdioBtn_SsDepthHigh.Name = "rdioBtn_SsDepthHigh";
            this.rdioBtn_SsDepthHigh.Text = "rdio Btn Ss Depth High";
            this.rdioBtn_SsDepthHigh.AutoSize = true;
            this.rdioBtn_SsDepthHigh.Location = new Point(6, 1424);
            this.gpStatusRegs.Controls.Add(this.rdioBtn_SsDepthHigh);
            // Btn_GPIO0_interrupt
            this.Btn_GPIO0_interrupt.Name = "Btn_GPIO0_interrupt";
            this.Btn_GPIO0_interrupt.Text = "Btn GPIO0 interrupt";
            this.Btn_GPIO0_interrupt.Size = new Size(100, 23);
            this.Btn_GPIO0_interrupt.Location = new Point(6, 46);
            this.gp_ConfigNode.Controls.Add(this.Btn_GPIO0_interrupt);
            // Btn_GPIO1_interrupt
            this.Btn_GPIO1_interrupt.Name = "Btn_GPIO1_interrupt";
            this.Btn_GPIO1_interrupt.Text = "Btn GPIO1 interrupt";
            this.Btn_GPIO1_interrupt.Size = new Size(100, 23);
            this.Btn_GPIO1_interrupt.Location = new Point(6, 72);
            this.gp_ConfigNode.Controls.Add(this.Btn_GPIO1_interrupt);
            // Btn_GPIO2_interrupt
            this.Btn_GPIO2_interrupt.Name = "Btn_GPIO2_interrupt";
            this.Btn_GPIO2_interrupt.Text = "Btn GPIO2 interrupt";
            this.Btn_GPIO2_interrupt.Size = new Size(100, 23);
            this.Btn_GPIO2_interrupt.Location = new Point(6, 98);
            this.gp_ConfigNode.Controls.Add(this.Btn_GPIO2_interrupt);
            // Btn_GPIO3_interrupt
            this.Btn_GPIO3_interrupt.Name = "Btn_GPIO3_interrupt";
            this.Btn_GPIO3_interrupt.Text = "Btn GPIO3 interrupt";
            this.Btn_GPIO3_interrupt.Size = new Size(100, 23);
            this.Btn_GPIO3_interrupt.Location = new Point(6, 124);
            this.gp_ConfigNode.Controls.Add(this.Btn_GPIO3_interrupt);
            // Btn_GPIO4_interrupt
            this.Btn_GPIO4_interrupt.Name = "Btn_GPIO4_interrupt";
            this.Btn_GPIO4_interrupt.Text = "Btn GPIO4 interrupt";
            this.Btn_GPIO4_interrupt.Size = new Size(100, 23);
            this.Btn_GPIO4_interrupt.Location = new Point(6, 150);
            this.gp_ConfigNode.Controls.Add(this.Btn_GPIO4_interrupt);
            // Btn_GPIO5_interrupt
            this.Btn_GPIO5_interrupt.Name = "Btn_GPIO5_interrupt";
            this.Btn_GPIO5_interrupt.Text = "Btn GPIO5 interrupt";
            this.Btn_GPIO5_interrupt.Size = new Size(100, 23);
            this.Btn_GPIO5_interrupt.Location = new Point(6, 176);
            this.gp_ConfigNode.Controls.Add(this.Btn_GPIO5_interrupt);
            // Btn_GPIO6_interrupt
            this.Btn_GPIO6_interrupt.Name = "Btn_GPIO6_interrupt";
            this.Btn_GPIO6_interrupt.Text = "Btn GPIO6 interrupt";
            this.Btn_GPIO6_interrupt.Size = new Size(100, 23);
            this.Btn_GPIO6_interrupt.Location = new Point(6, 202);
            this.gp_ConfigNode.Controls.Add(this.Btn_GPIO6_interrupt);
            // Btn_GPIO7_interrupt
            this.Btn_GPIO7_interrupt.Name = "Btn_GPIO7_interrupt";
            this.Btn_GPIO7_interrupt.Text = "Btn GPIO7 interrupt";
            this.Btn_GPIO7_interrupt.Size = new Size(100, 23);
            this.Btn_GPIO7_interrupt.Location = new Point(6, 1450);
            this.gpStatusRegs.Controls.Add(this.Btn_GPIO7_interrupt);
            // Btn_GPIO0_polarity
            this.Btn_GPIO0_polarity.Name = "Btn_GPIO0_polarity";
            this.Btn_GPIO0_polarity.Text = "Btn GPIO0 polarity";
            this.Btn_GPIO0_polarity.Size = new Size(100, 23);
            this.Btn_GPIO0_polarity.Location = new Point(6, 228);
            this.gp_ConfigNode.Controls.Add(this.Btn_GPIO0_polarity);
            // Btn_GPIO1_polarity
            this.Btn_GPIO1_polarity.Name = "Btn_GPIO1_polarity";
            this.Btn_GPIO1_polarity.Text = "Btn GPIO1 polarity";
            this.Btn_GPIO1_polarity.Size = new Size(100, 23);
            this.Btn_GPIO1_polarity.Location = new Point(6, 254);
            this.gp_ConfigNode.Controls.Add(this.Btn_GPIO1_polarity);
            // Btn_GPIO2_polarity
            this.Btn_GPIO2_polarity.Name = "Btn_GPIO2_polarity";
            this.Btn_GPIO2_polarity.Text = "Btn GPIO2 polarity";
            this.Btn_GPIO2_polarity.Size = new Size(100, 23);
            this.Btn_GPIO2_polarity.Location = new Point(6, 280);
            this.gp_ConfigNode.Controls.Add(this.Btn_GPIO2_polarity);
            // Btn_GPIO3_polarity
            this.Btn_GPIO3_polarity.Name = "Btn_GPIO3_polarity";
            this.Btn_GPIO3_polarity.Text = "Btn GPIO3 polarity";
            this.Btn_GPIO3_polarity.Size = new Size(100, 23);
            this.Btn_GPIO3_polarity.Location = new Point(6, 306);
            this.gp_ConfigNode.Controls.Add(this.Btn_GPIO3_polarity);
            // Btn_GPIO4_polarity
            this.Btn_GPIO4_polarity.Name = "Btn_GPIO4_polarity";
            this.Btn_GPIO4_polarity.Text = "Btn GPIO4 polarity";
            this.Btn_GPIO4_polarity.Size = new Size(100, 23);
            this.Btn_GPIO4_polarity.Location = new Point(6, 332);
            this.gp_ConfigNode.Controls.Add(this.Btn_GPIO4_polarity);
            // Btn_GPIO5_polarity
            this.Btn_GPIO5_polarity.Name = "Btn_GPIO5_polarity";
            this.Btn_GPIO5_polarity.Text = "Btn GPIO5 polarity";
            this.Btn_GPIO5_polarity.Size = new Size(100, 23);
            this.Btn_GPIO5_polarity.Location = new Point(6, 358);
            this.gp_ConfigNode.Controls.Add(this.Btn_GPIO5_polarity);
            // Btn_GPIO6_polarity
            this.Btn_GPIO6_polarity.Name = "Btn_GPIO6_polarity";
            this.Btn_GPIO6_polarity.Text = "Btn GPIO6 polarity";
            this.Btn_GPIO6_polarity.Size = new Size(100, 23);
            this.Btn_GPIO6_polarity.Location = new Point(6, 384);
            this.gp_ConfigNode.Controls.Add(this.Btn_GPIO6_polarity);
            // Btn_GPIO7_polarity
            this.Btn_GPIO7_polarity.Name = "Btn_GPIO7_polarity";
            this.Btn_GPIO7_polarity.Text = "Btn GPIO7 polarity";
            this.Btn_GPIO7_polarity.Size = new Size(100, 23);
            this.Btn_GPIO7_polarity.Location = new Point(6, 1476);
            this.gpStatusRegs.Controls.Add(this.Btn_GPIO7_polarity);
            // chkBxSustainPLLonGPIO
            this.chkBxSustainPLLonGPIO.Name = "chkBxSustainPLLonGPIO";
            this.chkBxSustainPLLonGPIO.Text = "Sustain PLLon GPIO";
            this.chkBxSustainPLLonGPIO.AutoSize = true;
            this.chkBxSustainPLLonGPIO.Location = new Point(6, 1502);
            this.gpStatusRegs.Controls.Add(this.chkBxSustainPLLonGPIO);
            // CmbxSustainPLLonGPIO
            this.CmbxSustainPLLonGPIO.Name = "CmbxSustainPLLonGPIO";
            this.CmbxSustainPLLonGPIO.Items.AddRange(new object[] { "0" });
            this.CmbxSustainPLLonGPIO.Location = new Point(6, 1528);
            this.gpStatusRegs.Controls.Add(this.CmbxSustainPLLonGPIO);
            // Btn_GPIO0_output
            this.Btn_GPIO0_output.Name = "Btn_GPIO0_output";
            this.Btn_GPIO0_output.Text = "Btn GPIO0 output";
            this.Btn_GPIO0_output.Size = new Size(100, 23);
            this.Btn_GPIO0_output.Location = new Point(6, 410);
            this.gp_ConfigNode.Controls.Add(this.Btn_GPIO0_output);
            // Btn_GPIO1_output
            this.Btn_GPIO1_output.Name = "Btn_GPIO1_output";
            this.Btn_GPIO1_output.Text = "Btn GPIO1 output";
            this.Btn_GPIO1_output.Size = new Size(100, 23);
            this.Btn_GPIO1_output.Location = new Point(6, 436);
            this.gp_ConfigNode.Controls.Add(this.Btn_GPIO1_output);
            // Btn_GPIO2_output
            this.Btn_GPIO2_output.Name = "Btn_GPIO2_output";
            this.Btn_GPIO2_output.Text = "Btn GPIO2 output";
            this.Btn_GPIO2_output.Size = new Size(100, 23);
            this.Btn_GPIO2_output.Location = new Point(6, 462);
            this.gp_ConfigNode.Controls.Add(this.Btn_GPIO2_output);
            // Btn_GPIO3_output
            this.Btn_GPIO3_output.Name = "Btn_GPIO3_output";
            this.Btn_GPIO3_output.Text = "Btn GPIO3 output";
            this.Btn_GPIO3_output.Size = new Size(100, 23);
            this.Btn_GPIO3_output.Location = new Point(6, 488);
            this.gp_ConfigNode.Controls.Add(this.Btn_GPIO3_output);
            // Btn_GPIO4_output
            this.Btn_GPIO4_output.Name = "Btn_GPIO4_output";
            this.Btn_GPIO4_output.Text = "Btn GPIO4 output";
            this.Btn_GPIO4_output.Size = new Size(100, 23);
            this.Btn_GPIO4_output.Location = new Point(6, 514);
            this.gp_ConfigNode.Controls.Add(this.Btn_GPIO4_output);
            // Btn_GPIO5_output
            this.Btn_GPIO5_output.Name = "Btn_GPIO5_output";
            this.Btn_GPIO5_output.Text = "Btn GPIO5 output";
            this.Btn_GPIO5_output.Size = new Size(100, 23);
            this.Btn_GPIO5_output.Location = new Point(6, 540);
            this.gp_ConfigNode.Controls.Add(this.Btn_GPIO5_output);
            // Btn_GPIO6_output
            this.Btn_GPIO6_output.Name = "Btn_GPIO6_output";
            this.Btn_GPIO6_output.Text = "Btn GPIO6 output";
            this.Btn_GPIO6_output.Size = new Size(100, 23);
            this.Btn_GPIO6_output.Location = new Point(6, 566);
            this.gp_ConfigNode.Controls.Add(this.Btn_GPIO6_output);
            // Btn_GPIO7_output
            this.Btn_GPIO7_output.Name = "Btn_GPIO7_output";
            this.Btn_GPIO7_output.Text = "Btn GPIO7 output";
            this.Btn_GPIO7_output.Size = new Size(100, 23);
            this.Btn_GPIO7_output.Location = new Point(6, 1554);
            this.gpStatusRegs.Controls.Add(this.Btn_GPIO7_output);
            // CmbBx_GPIO0
            this.CmbBx_GPIO0.Name = "CmbBx_GPIO0";
            this.CmbBx_GPIO0.Items.AddRange(new object[] { "Input", "Output", "None" });
            this.CmbBx_GPIO0.Location = new Point(6, 813);
            this.gp_PINCFG.Controls.Add(this.CmbBx_GPIO0);
            // CmbBx_GPIO1
            this.CmbBx_GPIO1.Name = "CmbBx_GPIO1";
            this.CmbBx_GPIO1.Items.AddRange(new object[] { "CLKOUT1", "Input", "Output", "None", "ADI Clk-1" });
            this.CmbBx_GPIO1.Location = new Point(6, 592);
            this.gp_ConfigNode.Controls.Add(this.CmbBx_GPIO1);
            // CmbBx_GPIO2
            this.CmbBx_GPIO2.Name = "CmbBx_GPIO2";
            this.CmbBx_GPIO2.Items.AddRange(new object[] { "CLKOUT1", "Input", "Output", "None", "ADI Clk-2" });
            this.CmbBx_GPIO2.Location = new Point(6, 618);
            this.gp_ConfigNode.Controls.Add(this.CmbBx_GPIO2);
            // CmbBx_GPIO3
            this.CmbBx_GPIO3.Name = "CmbBx_GPIO3";
            this.CmbBx_GPIO3.Items.AddRange(new object[] { "Tx0", "1" });
            this.CmbBx_GPIO3.Location = new Point(6, 644);
            this.gp_ConfigNode.Controls.Add(this.CmbBx_GPIO3);
            // CmbBx_GPIO4
            this.CmbBx_GPIO4.Name = "CmbBx_GPIO4";
            this.CmbBx_GPIO4.Items.AddRange(new object[] { "Tx1", "1" });
            this.CmbBx_GPIO4.Location = new Point(6, 670);
            this.gp_ConfigNode.Controls.Add(this.CmbBx_GPIO4);
            // CmbBx_GPIO5
            this.CmbBx_GPIO5.Name = "CmbBx_GPIO5";
            this.CmbBx_GPIO5.Items.AddRange(new object[] { "PDM0", "Rx0" });
            this.CmbBx_GPIO5.Location = new Point(6, 696);
            this.gp_ConfigNode.Controls.Add(this.CmbBx_GPIO5);
            // CmbBx_GPIO6
            this.CmbBx_GPIO6.Name = "CmbBx_GPIO6";
            this.CmbBx_GPIO6.Items.AddRange(new object[] { "PDM1", "Rx1" });
            this.CmbBx_GPIO6.Location = new Point(6, 722);
            this.gp_ConfigNode.Controls.Add(this.CmbBx_GPIO6);
            // bt_IRQEdge
            this.bt_IRQEdge.Name = "bt_IRQEdge";
            this.bt_IRQEdge.Text = "IRQEdge";
            this.bt_IRQEdge.Size = new Size(100, 23);
            this.bt_IRQEdge.Location = new Point(6, 1580);
            this.gpStatusRegs.Controls.Add(this.bt_IRQEdge);
            // bt_IRQTriState
            this.bt_IRQTriState.Name = "bt_IRQTriState";
            this.bt_IRQTriState.Text = "IRQTri State";
            this.bt_IRQTriState.Size = new Size(100, 23);
            this.bt_IRQTriState.Location = new Point(6, 1606);
            this.gpStatusRegs.Controls.Add(this.bt_IRQTriState);
            // btn_DigitalPinDriverStrength
            this.btn_DigitalPinDriverStrength.Name = "btn_DigitalPinDriverStrength";
            this.btn_DigitalPinDriverStrength.Text = "Digital Pin Driver Strength";
            this.btn_DigitalPinDriverStrength.Size = new Size(100, 23);
            this.btn_DigitalPinDriverStrength.Location = new Point(6, 839);
            this.gp_PINCFG.Controls.Add(this.btn_DigitalPinDriverStrength);
            // textBoxRegChipId0
            this.textBoxRegChipId0.Name = "textBoxRegChipId0";
            this.textBoxRegChipId0.Location = new Point(6, 1632);
            this.gpStatusRegs.Controls.Add(this.textBoxRegChipId0);
            // textBoxRegChipId1
            this.textBoxRegChipId1.Name = "textBoxRegChipId1";
            this.textBoxRegChipId1.Location = new Point(6, 1658);
            this.gpStatusRegs.Controls.Add(this.textBoxRegChipId1);
            // textBoxRegChipId2
            this.textBoxRegChipId2.Name = "textBoxRegChipId2";
            this.textBoxRegChipId2.Location = new Point(6, 1684);
            this.gpStatusRegs.Controls.Add(this.textBoxRegChipId2);
            // textBoxRegChipId3
            this.textBoxRegChipId3.Name = "textBoxRegChipId3";
            this.textBoxRegChipId3.Location = new Point(6, 1710);
            this.gpStatusRegs.Controls.Add(this.textBoxRegChipId3);
            // textBoxRegChipId4
            this.textBoxRegChipId4.Name = "textBoxRegChipId4";
            this.textBoxRegChipId4.Location = new Point(6, 1736);
            this.gpStatusRegs.Controls.Add(this.textBoxRegChipId4);
            // textBoxRegChipId5
            this.textBoxRegChipId5.Name = "textBoxRegChipId5";
            this.textBoxRegChipId5.Location = new Point(6, 1762);
            this.gpStatusRegs.Controls.Add(this.textBoxRegChipId5);
            // textBoxRegErrcnt0
            this.textBoxRegErrcnt0.Name = "textBoxRegErrcnt0";
            this.textBoxRegErrcnt0.Location = new Point(6, 46);
            this.gpPRBSRegs.Controls.Add(this.textBoxRegErrcnt0);
            // textBoxRegErrcnt1
            this.textBoxRegErrcnt1.Name = "textBoxRegErrcnt1";
            this.textBoxRegErrcnt1.Location = new Point(6, 72);
            this.gpPRBSRegs.Controls.Add(this.textBoxRegErrcnt1);
            // textBoxRegErrcnt2
            this.textBoxRegErrcnt2.Name = "textBoxRegErrcnt2";
            this.textBoxRegErrcnt2.Location = new Point(6, 98);
            this.gpPRBSRegs.Controls.Add(this.textBoxRegErrcnt2);
            // textBoxRegErrcnt3
            this.textBoxRegErrcnt3.Name = "textBoxRegErrcnt3";
            this.textBoxRegErrcnt3.Location = new Point(6, 124);
            this.gpPRBSRegs.Controls.Add(this.textBoxRegErrcnt3);
            // chkbx_prgbyslvAud
            this.chkbx_prgbyslvAud.Name = "chkbx_prgbyslvAud";
            this.chkbx_prgbyslvAud.Text = "prgbyslv Aud";
            this.chkbx_prgbyslvAud.AutoSize = true;
            this.chkbx_prgbyslvAud.Location = new Point(6, 1788);
            this.gpStatusRegs.Controls.Add(this.chkbx_prgbyslvAud);
            // chkbx_prgbyslv2
            this.chkbx_prgbyslv2.Name = "chkbx_prgbyslv2";
            this.chkbx_prgbyslv2.Text = "prgbyslv2";
            this.chkbx_prgbyslv2.AutoSize = true;
            this.chkbx_prgbyslv2.Location = new Point(6, 1814);
            this.gpStatusRegs.Controls.Add(this.chkbx_prgbyslv2);
            // chkbx_prgbyslv3
            this.chkbx_prgbyslv3.Name = "chkbx_prgbyslv3";
            this.chkbx_prgbyslv3.Text = "prgbyslv3";
            this.chkbx_prgbyslv3.AutoSize = true;
            this.chkbx_prgbyslv3.Location = new Point(6, 1840);
            this.gpStatusRegs.Controls.Add(this.chkbx_prgbyslv3);
            // chkbx_prgbyslv4
            this.chkbx_prgbyslv4.Name = "chkbx_prgbyslv4";
            this.chkbx_prgbyslv4.Text = "prgbyslv4";
            this.chkbx_prgbyslv4.AutoSize = true;
            this.chkbx_prgbyslv4.Location = new Point(6, 1866);
            this.gpStatusRegs.Controls.Add(this.chkbx_prgbyslv4);
            // bt_PinRX0
            this.bt_PinRX0.Name = "bt_PinRX0";
            this.bt_PinRX0.Text = "Pin RX0";
            this.bt_PinRX0.Size = new Size(100, 23);
            this.bt_PinRX0.Location = new Point(6, 865);
            this.gp_PINCFG.Controls.Add(this.bt_PinRX0);
            // bt_PinRX1
            this.bt_PinRX1.Name = "bt_PinRX1";
            this.bt_PinRX1.Text = "Pin RX1";
            this.bt_PinRX1.Size = new Size(100, 23);
            this.bt_PinRX1.Location = new Point(6, 891);
            this.gp_PINCFG.Controls.Add(this.bt_PinRX1);
            // bt_PinTX0
            this.bt_PinTX0.Name = "bt_PinTX0";
            this.bt_PinTX0.Text = "Pin TX0";
            this.bt_PinTX0.Size = new Size(100, 23);
            this.bt_PinTX0.Location = new Point(6, 917);
            this.gp_PINCFG.Controls.Add(this.bt_PinTX0);
            // bt_PinTX1
            this.bt_PinTX1.Name = "bt_PinTX1";
            this.bt_PinTX1.Text = "Pin TX1";
            this.bt_PinTX1.Size = new Size(100, 23);
            this.bt_PinTX1.Location = new Point(6, 943);
            this.gp_PINCFG.Controls.Add(this.bt_PinTX1);
            // lb_PinTX1
            this.lb_PinTX1.Name = "lb_PinTX1";
            this.lb_PinTX1.Text = "Pin TX1";
            this.lb_PinTX1.AutoSize = true;
            this.lb_PinTX1.Location = new Point(6, 969);
            this.gp_PINCFG.Controls.Add(this.lb_PinTX1);
            // bt_PDM0
            this.bt_PDM0.Name = "bt_PDM0";
            this.bt_PDM0.Text = "PDM0";
            this.bt_PDM0.Size = new Size(100, 23);
            this.bt_PDM0.Location = new Point(6, 256);
            this.gp_PDM.Controls.Add(this.bt_PDM0);
            // bt_PDM1
            this.bt_PDM1.Name = "bt_PDM1";
            this.bt_PDM1.Text = "PDM1";
            this.bt_PDM1.Size = new Size(100, 23);
            this.bt_PDM1.Location = new Point(6, 282);
            this.gp_PDM.Controls.Add(this.bt_PDM1);
            // ptbx_GPIO0_rising
            this.ptbx_GPIO0_rising.Name = "ptbx_GPIO0_rising";
            this.ptbx_GPIO0_rising.Size = new Size(41, 17);
            this.ptbx_GPIO0_rising.Location = new Point(6, 995);
            this.gp_PINCFG.Controls.Add(this.ptbx_GPIO0_rising);
            // ptbx_GPIO0_falling
            this.ptbx_GPIO0_falling.Name = "ptbx_GPIO0_falling";
            this.ptbx_GPIO0_falling.Size = new Size(41, 17);
            this.ptbx_GPIO0_falling.Location = new Point(6, 1015);
            this.gp_PINCFG.Controls.Add(this.ptbx_GPIO0_falling);
            // ptbx_GPIO1_rising
            this.ptbx_GPIO1_rising.Name = "ptbx_GPIO1_rising";
            this.ptbx_GPIO1_rising.Size = new Size(41, 17);
            this.ptbx_GPIO1_rising.Location = new Point(6, 1035);
            this.gp_PINCFG.Controls.Add(this.ptbx_GPIO1_rising);
            // ptbx_GPIO1_falling
            this.ptbx_GPIO1_falling.Name = "ptbx_GPIO1_falling";
            this.ptbx_GPIO1_falling.Size = new Size(41, 17);
            this.ptbx_GPIO1_falling.Location = new Point(6, 1055);
            this.gp_PINCFG.Controls.Add(this.ptbx_GPIO1_falling);
            // ptbx_GPIO2_rising
            this.ptbx_GPIO2_rising.Name = "ptbx_GPIO2_rising";
            this.ptbx_GPIO2_rising.Size = new Size(41, 17);
            this.ptbx_GPIO2_rising.Location = new Point(6, 1075);
            this.gp_PINCFG.Controls.Add(this.ptbx_GPIO2_rising);
            // ptbx_GPIO2_falling
            this.ptbx_GPIO2_falling.Name = "ptbx_GPIO2_falling";
            this.ptbx_GPIO2_falling.Size = new Size(41, 17);
            this.ptbx_GPIO2_falling.Location = new Point(6, 1095);
            this.gp_PINCFG.Controls.Add(this.ptbx_GPIO2_falling);
            // ptbx_GPIO3_rising
            this.ptbx_GPIO3_rising.Name = "ptbx_GPIO3_rising";
            this.ptbx_GPIO3_rising.Size = new Size(41, 17);
            this.ptbx_GPIO3_rising.Location = new Point(6, 1115);
            this.gp_PINCFG.Controls.Add(this.ptbx_GPIO3_rising);
            // ptbx_GPIO3_falling
            this.ptbx_GPIO3_falling.Name = "ptbx_GPIO3_falling";
            this.ptbx_GPIO3_falling.Size = new Size(41, 17);
            this.ptbx_GPIO3_falling.Location = new Point(6, 1135);
            this.gp_PINCFG.Controls.Add(this.ptbx_GPIO3_falling);
            // ptbx_GPIO4_rising
            this.ptbx_GPIO4_rising.Name = "ptbx_GPIO4_rising";
            this.ptbx_GPIO4_rising.Size = new Size(41, 17);
            this.ptbx_GPIO4_rising.Location = new Point(6, 1155);
            this.gp_PINCFG.Controls.Add(this.ptbx_GPIO4_rising);
            // ptbx_GPIO4_falling
            this.ptbx_GPIO4_falling.Name = "ptbx_GPIO4_falling";
            this.ptbx_GPIO4_falling.Size = new Size(41, 17);
            this.ptbx_GPIO4_falling.Location = new Point(6, 1175);
            this.gp_PINCFG.Controls.Add(this.ptbx_GPIO4_falling);
            // ptbx_GPIO5_rising
            this.ptbx_GPIO5_rising.Name = "ptbx_GPIO5_rising";
            this.ptbx_GPIO5_rising.Size = new Size(41, 17);
            this.ptbx_GPIO5_rising.Location = new Point(6, 1195);
            this.gp_PINCFG.Controls.Add(this.ptbx_GPIO5_rising);
            // ptbx_GPIO5_falling
            this.ptbx_GPIO5_falling.Name = "ptbx_GPIO5_falling";
            this.ptbx_GPIO5_falling.Size = new Size(41, 17);
            this.ptbx_GPIO5_falling.Location = new Point(6, 1215);
            this.gp_PINCFG.Controls.Add(this.ptbx_GPIO5_falling);
            // ptbx_GPIO6_rising
            this.ptbx_GPIO6_rising.Name = "ptbx_GPIO6_rising";
            this.ptbx_GPIO6_rising.Size = new Size(41, 17);
            this.ptbx_GPIO6_rising.Location = new Point(6, 1235);
            this.gp_PINCFG.Controls.Add(this.ptbx_GPIO6_rising);
            // ptbx_GPIO6_falling
            this.ptbx_GPIO6_falling.Name = "ptbx_GPIO6_falling";
            this.ptbx_GPIO6_falling.Size = new Size(41, 17);
            this.ptbx_GPIO6_falling.Location = new Point(6, 1255);
            this.gp_PINCFG.Controls.Add(this.ptbx_GPIO6_falling);
            // ptbx_GPIO7_rising
            this.ptbx_GPIO7_rising.Name = "ptbx_GPIO7_rising";
            this.ptbx_GPIO7_rising.Size = new Size(41, 17);
            this.ptbx_GPIO7_rising.Location = new Point(6, 1892);
            this.gpStatusRegs.Controls.Add(this.ptbx_GPIO7_rising);
            // ptbx_GPIO7_falling
            this.ptbx_GPIO7_falling.Name = "ptbx_GPIO7_falling";
            this.ptbx_GPIO7_falling.Size = new Size(41, 17);
            this.ptbx_GPIO7_falling.Location = new Point(6, 1912);
            this.gpStatusRegs.Controls.Add(this.ptbx_GPIO7_falling);
            // txtBx_Product
            this.txtBx_Product.Name = "txtBx_Product";
            this.txtBx_Product.Location = new Point(6, 1275);
            this.gp_PINCFG.Controls.Add(this.txtBx_Product);
            // lb_GPIO1
            this.lb_GPIO1.Name = "lb_GPIO1";
            this.lb_GPIO1.Text = "GPIO1";
            this.lb_GPIO1.AutoSize = true;
            this.lb_GPIO1.Location = new Point(6, 748);
            this.gp_ConfigNode.Controls.Add(this.lb_GPIO1);
            // lb_GPIO2
            this.lb_GPIO2.Name = "lb_GPIO2";
            this.lb_GPIO2.Text = "GPIO2";
            this.lb_GPIO2.AutoSize = true;
            this.lb_GPIO2.Location = new Point(6, 774);
            this.gp_ConfigNode.Controls.Add(this.lb_GPIO2);
            // lb_GPIO3
            this.lb_GPIO3.Name = "lb_GPIO3";
            this.lb_GPIO3.Text = "GPIO3";
            this.lb_GPIO3.AutoSize = true;
            this.lb_GPIO3.Location = new Point(6, 800);
            this.gp_ConfigNode.Controls.Add(this.lb_GPIO3);
            // lb_GPIO4
            this.lb_GPIO4.Name = "lb_GPIO4";
            this.lb_GPIO4.Text = "GPIO4";
            this.lb_GPIO4.AutoSize = true;
            this.lb_GPIO4.Location = new Point(6, 826);
            this.gp_ConfigNode.Controls.Add(this.lb_GPIO4);
            // lb_GPIO5
            this.lb_GPIO5.Name = "lb_GPIO5";
            this.lb_GPIO5.Text = "GPIO5";
            this.lb_GPIO5.AutoSize = true;
            this.lb_GPIO5.Location = new Point(6, 852);
            this.gp_ConfigNode.Controls.Add(this.lb_GPIO5);
            // lb_GPIO6
            this.lb_GPIO6.Name = "lb_GPIO6";
            this.lb_GPIO6.Text = "GPIO6";
            this.lb_GPIO6.AutoSize = true;
            this.lb_GPIO6.Location = new Point(6, 878);
            this.gp_ConfigNode.Controls.Add(this.lb_GPIO6);
            // lb_GPIO7
            this.lb_GPIO7.Name = "lb_GPIO7";
            this.lb_GPIO7.Text = "GPIO7";
            this.lb_GPIO7.AutoSize = true;
            this.lb_GPIO7.Location = new Point(6, 1932);
            this.gpStatusRegs.Controls.Add(this.lb_GPIO7);
            // grpBox_SpreadSpectrum
            this.grpBox_SpreadSpectrum.Name = "grpBox_SpreadSpectrum";
            this.grpBox_SpreadSpectrum.Text = "Box Spread Spectrum";
            this.grpBox_SpreadSpectrum.Size = new Size(520, 436);
            this.grpBox_SpreadSpectrum.Location = new Point(6, 2135);
            this.tbPg_Status.Controls.Add(this.grpBox_SpreadSpectrum);
            // chkBxChipId0
            this.chkBxChipId0.Name = "chkBxChipId0";
            this.chkBxChipId0.Text = "Chip Id0";
            this.chkBxChipId0.AutoSize = true;
            this.chkBxChipId0.Location = new Point(6, 20);
            this.grpBox_SpreadSpectrum.Controls.Add(this.chkBxChipId0);
            // lblChipId0
            this.lblChipId0.Name = "lblChipId0";
            this.lblChipId0.Text = "Chip Id0";
            this.lblChipId0.AutoSize = true;
            this.lblChipId0.Location = new Point(6, 46);
            this.grpBox_SpreadSpectrum.Controls.Add(this.lblChipId0);
            // chkBxChipId1
            this.chkBxChipId1.Name = "chkBxChipId1";
            this.chkBxChipId1.Text = "Chip Id1";
            this.chkBxChipId1.AutoSize = true;
            this.chkBxChipId1.Location = new Point(6, 72);
            this.grpBox_SpreadSpectrum.Controls.Add(this.chkBxChipId1);
            // lblChipId1
            this.lblChipId1.Name = "lblChipId1";
            this.lblChipId1.Text = "Chip Id1";
            this.lblChipId1.AutoSize = true;
            this.lblChipId1.Location = new Point(6, 98);
            this.grpBox_SpreadSpectrum.Controls.Add(this.lblChipId1);
            // chkBxChipId2
            this.chkBxChipId2.Name = "chkBxChipId2";
            this.chkBxChipId2.Text = "Chip Id2";
            this.chkBxChipId2.AutoSize = true;
            this.chkBxChipId2.Location = new Point(6, 124);
            this.grpBox_SpreadSpectrum.Controls.Add(this.chkBxChipId2);
            // lblChipId2
            this.lblChipId2.Name = "lblChipId2";
            this.lblChipId2.Text = "Chip Id2";
            this.lblChipId2.AutoSize = true;
            this.lblChipId2.Location = new Point(6, 150);
            this.grpBox_SpreadSpectrum.Controls.Add(this.lblChipId2);
            // chkBxChipId3
            this.chkBxChipId3.Name = "chkBxChipId3";
            this.chkBxChipId3.Text = "Chip Id3";
            this.chkBxChipId3.AutoSize = true;
            this.chkBxChipId3.Location = new Point(6, 176);
            this.grpBox_SpreadSpectrum.Controls.Add(this.chkBxChipId3);
            // lblChipId3
            this.lblChipId3.Name = "lblChipId3";
            this.lblChipId3.Text = "Chip Id3";
            this.lblChipId3.AutoSize = true;
            this.lblChipId3.Location = new Point(6, 202);
            this.grpBox_SpreadSpectrum.Controls.Add(this.lblChipId3);
            // chkBxChipId4
            this.chkBxChipId4.Name = "chkBxChipId4";
            this.chkBxChipId4.Text = "Chip Id4";
            this.chkBxChipId4.AutoSize = true;
            this.chkBxChipId4.Location = new Point(6, 228);
            this.grpBox_SpreadSpectrum.Controls.Add(this.chkBxChipId4);
            // lblChipId4
            this.lblChipId4.Name = "lblChipId4";
            this.lblChipId4.Text = "Chip Id4";
            this.lblChipId4.AutoSize = true;
            this.lblChipId4.Location = new Point(6, 254);
            this.grpBox_SpreadSpectrum.Controls.Add(this.lblChipId4);
            // chkBxChipId5
            this.chkBxChipId5.Name = "chkBxChipId5";
            this.chkBxChipId5.Text = "Chip Id5";
            this.chkBxChipId5.AutoSize = true;
            this.chkBxChipId5.Location = new Point(6, 280);
            this.grpBox_SpreadSpectrum.Controls.Add(this.chkBxChipId5);
            // lblChipId5
            this.lblChipId5.Name = "lblChipId5";
            this.lblChipId5.Text = "Chip Id5";
            this.lblChipId5.AutoSize = true;
            this.lblChipId5.Location = new Point(6, 306);
            this.grpBox_SpreadSpectrum.Controls.Add(this.lblChipId5);
            // lblPDMCtl2CfgAddr
            this.lblPDMCtl2CfgAddr.Name = "lblPDMCtl2CfgAddr";
            this.lblPDMCtl2CfgAddr.Text = "PDMCtl2 Cfg Addr";
            this.lblPDMCtl2CfgAddr.AutoSize = true;
            this.lblPDMCtl2CfgAddr.Location = new Point(6, 358);
            this.gpI2CI2SPDMRegs.Controls.Add(this.lblPDMCtl2CfgAddr);
            // lblSusCfgAddr
            this.lblSusCfgAddr.Name = "lblSusCfgAddr";
            this.lblSusCfgAddr.Text = "Sus Cfg Addr";
            this.lblSusCfgAddr.AutoSize = true;
            this.lblSusCfgAddr.Location = new Point(6, 332);
            this.grpBox_SpreadSpectrum.Controls.Add(this.lblSusCfgAddr);
            // chkBoxPDMCtl2Cfg
            this.chkBoxPDMCtl2Cfg.Name = "chkBoxPDMCtl2Cfg";
            this.chkBoxPDMCtl2Cfg.Text = "Box PDMCtl2 Cfg";
            this.chkBoxPDMCtl2Cfg.AutoSize = true;
            this.chkBoxPDMCtl2Cfg.Location = new Point(6, 384);
            this.gpI2CI2SPDMRegs.Controls.Add(this.chkBoxPDMCtl2Cfg);
            // chkBoxSusCfg
            this.chkBoxSusCfg.Name = "chkBoxSusCfg";
            this.chkBoxSusCfg.Text = "Box Sus Cfg";
            this.chkBoxSusCfg.AutoSize = true;
            this.chkBoxSusCfg.Location = new Point(6, 358);
            this.grpBox_SpreadSpectrum.Controls.Add(this.chkBoxSusCfg);
            // lblI2srrctlAddr
            this.lblI2srrctlAddr.Name = "lblI2srrctlAddr";
            this.lblI2srrctlAddr.Text = "I2srrctl Addr";
            this.lblI2srrctlAddr.AutoSize = true;
            this.lblI2srrctlAddr.Location = new Point(6, 384);
            this.grpBox_SpreadSpectrum.Controls.Add(this.lblI2srrctlAddr);
            // chkBoxI2srrctl
            this.chkBoxI2srrctl.Name = "chkBoxI2srrctl";
            this.chkBoxI2srrctl.Text = "Box I2srrctl";
            this.chkBoxI2srrctl.AutoSize = true;
            this.chkBoxI2srrctl.Location = new Point(6, 410);
            this.grpBox_SpreadSpectrum.Controls.Add(this.chkBoxI2srrctl);
            // tbPg_PinIOandInterrupt
            this.tbPg_PinIOandInterrupt.Name = "tbPg_PinIOandInterrupt";
            this.tbPg_PinIOandInterrupt.Text = "Pin IOand Interrupt";
            this.tbPg_PinIOandInterrupt.AutoScroll = true;
            // panel_AudioConfig
            this.panel_AudioConfig.Name = "panel_AudioConfig";
            this.panel_AudioConfig.Size = new Size(520, 40);
            this.panel_AudioConfig.AutoScroll = true;
            this.panel_AudioConfig.Location = new Point(6, 1511);
            this.gp_I2S.Controls.Add(this.panel_AudioConfig);
            // lb_TDMSlotSize
            this.lb_TDMSlotSize.Name = "lb_TDMSlotSize";
            this.lb_TDMSlotSize.Text = "TDMSlot Size";
            this.lb_TDMSlotSize.AutoSize = true;
            this.lb_TDMSlotSize.Location = new Point(6, 228);
            this.gp_I2S.Controls.Add(this.lb_TDMSlotSize);
            // tbPg_I2CI2SPDMControlandConfig
            this.tbPg_I2CI2SPDMControlandConfig.Name = "tbPg_I2CI2SPDMControlandConfig";
            this.tbPg_I2CI2SPDMControlandConfig.Text = "I2 CI2 SPDMControland Config";
            this.tbPg_I2CI2SPDMControlandConfig.AutoScroll = true;
            // gpI2CI2SPDMRegs
            this.gpI2CI2SPDMRegs.Name = "gpI2CI2SPDMRegs";
            this.gpI2CI2SPDMRegs.Text = "I2 CI2 SPDMRegs";
            this.gpI2CI2SPDMRegs.Size = new Size(520, 1060);
            this.gpI2CI2SPDMRegs.Location = new Point(6, 6);
            this.tbPg_I2CI2SPDMControlandConfig.Controls.Add(this.gpI2CI2SPDMRegs);
            // tbInterrupConfig
            this.tbInterrupConfig.Name = "tbInterrupConfig";
            this.tbInterrupConfig.Text = "Interrup Config";
            this.tbInterrupConfig.AutoScroll = true;
            // gp_I2S
            this.gp_I2S.Name = "gp_I2S";
            this.gp_I2S.Text = "I2 S";
            this.gp_I2S.Size = new Size(520, 306);
            this.gp_I2S.Location = new Point(6, 6);
            this.tbInterrupConfig.Controls.Add(this.gp_I2S);
            // lb_PDMDataOut
            this.lb_PDMDataOut.Name = "lb_PDMDataOut";
            this.lb_PDMDataOut.Text = "PDMData Out";
            this.lb_PDMDataOut.AutoSize = true;
            this.lb_PDMDataOut.Location = new Point(6, 308);
            this.gp_PDM.Controls.Add(this.lb_PDMDataOut);
            // tbPinConfig
            this.tbPinConfig.Name = "tbPinConfig";
            this.tbPinConfig.Text = "Pin Config";
            this.tbPinConfig.AutoScroll = true;
            // gp_PDM
            this.gp_PDM.Name = "gp_PDM";
            this.gp_PDM.Text = "PDM";
            this.gp_PDM.Size = new Size(520, 358);
            this.gp_PDM.Location = new Point(6, 6);
            this.tbPinConfig.Controls.Add(this.gp_PDM);
            // gpAnalogTuningRegs
            this.gpAnalogTuningRegs.Name = "gpAnalogTuningRegs";
            this.gpAnalogTuningRegs.Text = "Analog Tuning Regs";
            this.gpAnalogTuningRegs.Size = new Size(520, 228);
            this.gpAnalogTuningRegs.Location = new Point(6, 6);
            this.tbPg_AnalogTuning.Controls.Add(this.gpAnalogTuningRegs);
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
            // lblTxactlAddr
            this.lblTxactlAddr.Name = "lblTxactlAddr";
            this.lblTxactlAddr.Text = "Txactl Addr";
            this.lblTxactlAddr.AutoSize = true;
            this.lblTxactlAddr.Location = new Point(6, 202);
            this.gpAnalogTuningRegs.Controls.Add(this.lblTxactlAddr);
            // tbPg_AnalogTuning
            this.tbPg_AnalogTuning.Name = "tbPg_AnalogTuning";
            this.tbPg_AnalogTuning.Text = "Analog Tuning";
            this.tbPg_AnalogTuning.AutoScroll = true;
            // tbPg_MailBox
            this.tbPg_MailBox.Name = "tbPg_MailBox";
            this.tbPg_MailBox.Text = "Mail Box";
            this.tbPg_MailBox.AutoScroll = true;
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
            this.gp_RRCTL.Size = new Size(520, 332);
            this.gp_RRCTL.Location = new Point(6, 55);
            this.taPg_SlotEnhance.Controls.Add(this.gp_RRCTL);
            // lb_SRFCRCError
            this.lb_SRFCRCError.Name = "lb_SRFCRCError";
            this.lb_SRFCRCError.Text = "SRFCRCError";
            this.lb_SRFCRCError.AutoSize = true;
            this.lb_SRFCRCError.Location = new Point(6, 20);
            this.gp_RRCTL.Controls.Add(this.lb_SRFCRCError);
            // lb_I2CError
            this.lb_I2CError.Name = "lb_I2CError";
            this.lb_I2CError.Text = "I2 CError";
            this.lb_I2CError.AutoSize = true;
            this.lb_I2CError.Location = new Point(6, 1008);
            this.gp_Config.Controls.Add(this.lb_I2CError);
            // lb_InterruptFrameCRCError
            this.lb_InterruptFrameCRCError.Name = "lb_InterruptFrameCRCError";
            this.lb_InterruptFrameCRCError.Text = "Interrupt Frame CRCError";
            this.lb_InterruptFrameCRCError.AutoSize = true;
            this.lb_InterruptFrameCRCError.Location = new Point(6, 1034);
            this.gp_Config.Controls.Add(this.lb_InterruptFrameCRCError);
            // lb_DiscoveryCompletion
            this.lb_DiscoveryCompletion.Name = "lb_DiscoveryCompletion";
            this.lb_DiscoveryCompletion.Text = "Discovery Completion";
            this.lb_DiscoveryCompletion.AutoSize = true;
            this.lb_DiscoveryCompletion.Location = new Point(6, 1060);
            this.gp_Config.Controls.Add(this.lb_DiscoveryCompletion);
            // lb_SlaveInterrupt
            this.lb_SlaveInterrupt.Name = "lb_SlaveInterrupt";
            this.lb_SlaveInterrupt.Text = "Slave Interrupt";
            this.lb_SlaveInterrupt.AutoSize = true;
            this.lb_SlaveInterrupt.Location = new Point(6, 92);
            this.gpRespCycs.Controls.Add(this.lb_SlaveInterrupt);
            // lb_IO0
            this.lb_IO0.Name = "lb_IO0";
            this.lb_IO0.Text = "IO0";
            this.lb_IO0.AutoSize = true;
            this.lb_IO0.Location = new Point(6, 1086);
            this.gp_Config.Controls.Add(this.lb_IO0);
            // lb_IO1
            this.lb_IO1.Name = "lb_IO1";
            this.lb_IO1.Text = "IO1";
            this.lb_IO1.AutoSize = true;
            this.lb_IO1.Location = new Point(6, 1112);
            this.gp_Config.Controls.Add(this.lb_IO1);
            // lb_IO2
            this.lb_IO2.Name = "lb_IO2";
            this.lb_IO2.Text = "IO2";
            this.lb_IO2.AutoSize = true;
            this.lb_IO2.Location = new Point(6, 1138);
            this.gp_Config.Controls.Add(this.lb_IO2);
            // lb_IO3
            this.lb_IO3.Name = "lb_IO3";
            this.lb_IO3.Text = "IO3";
            this.lb_IO3.AutoSize = true;
            this.lb_IO3.Location = new Point(6, 1164);
            this.gp_Config.Controls.Add(this.lb_IO3);
            // lb_IO4
            this.lb_IO4.Name = "lb_IO4";
            this.lb_IO4.Text = "IO4";
            this.lb_IO4.AutoSize = true;
            this.lb_IO4.Location = new Point(6, 1190);
            this.gp_Config.Controls.Add(this.lb_IO4);
            // lb_IO5
            this.lb_IO5.Name = "lb_IO5";
            this.lb_IO5.Text = "IO5";
            this.lb_IO5.AutoSize = true;
            this.lb_IO5.Location = new Point(6, 1216);
            this.gp_Config.Controls.Add(this.lb_IO5);
            // lb_IO6
            this.lb_IO6.Name = "lb_IO6";
            this.lb_IO6.Text = "IO6";
            this.lb_IO6.AutoSize = true;
            this.lb_IO6.Location = new Point(6, 1242);
            this.gp_Config.Controls.Add(this.lb_IO6);
            // lb_IO7
            this.lb_IO7.Name = "lb_IO7";
            this.lb_IO7.Text = "IO7";
            this.lb_IO7.AutoSize = true;
            this.lb_IO7.Location = new Point(6, 46);
            this.gp_RRCTL.Controls.Add(this.lb_IO7);
            // lb_EnableDataSniff
            this.lb_EnableDataSniff.Name = "lb_EnableDataSniff";
            this.lb_EnableDataSniff.Text = "Enable Data Sniff";
            this.lb_EnableDataSniff.AutoSize = true;
            this.lb_EnableDataSniff.Location = new Point(6, 72);
            this.gp_RRCTL.Controls.Add(this.lb_EnableDataSniff);
            // lb_I2CEarlyAck
            this.lb_I2CEarlyAck.Name = "lb_I2CEarlyAck";
            this.lb_I2CEarlyAck.Text = "I2 CEarly Ack";
            this.lb_I2CEarlyAck.AutoSize = true;
            this.lb_I2CEarlyAck.Location = new Point(6, 1301);
            this.gp_PINCFG.Controls.Add(this.lb_I2CEarlyAck);
            // chkBxChip
            this.chkBxChip.Name = "chkBxChip";
            this.chkBxChip.Text = "Chip";
            this.chkBxChip.AutoSize = true;
            this.chkBxChip.Location = new Point(6, 410);
            this.gpI2CI2SPDMRegs.Controls.Add(this.chkBxChip);
            // lblChipAddr
            this.lblChipAddr.Name = "lblChipAddr";
            this.lblChipAddr.Text = "Chip Addr";
            this.lblChipAddr.AutoSize = true;
            this.lblChipAddr.Location = new Point(6, 436);
            this.gpI2CI2SPDMRegs.Controls.Add(this.lblChipAddr);
            // chkBxBcdnslots
            this.chkBxBcdnslots.Name = "chkBxBcdnslots";
            this.chkBxBcdnslots.Text = "Bcdnslots";
            this.chkBxBcdnslots.AutoSize = true;
            this.chkBxBcdnslots.Location = new Point(6, 332);
            this.gpCtrlAndConfigRegs.Controls.Add(this.chkBxBcdnslots);
            // lblBcdnslotsAddr
            this.lblBcdnslotsAddr.Name = "lblBcdnslotsAddr";
            this.lblBcdnslotsAddr.Text = "Bcdnslots Addr";
            this.lblBcdnslotsAddr.AutoSize = true;
            this.lblBcdnslotsAddr.Location = new Point(6, 358);
            this.gpCtrlAndConfigRegs.Controls.Add(this.lblBcdnslotsAddr);
            // chkBxLdnslots
            this.chkBxLdnslots.Name = "chkBxLdnslots";
            this.chkBxLdnslots.Text = "Ldnslots";
            this.chkBxLdnslots.AutoSize = true;
            this.chkBxLdnslots.Location = new Point(6, 384);
            this.gpCtrlAndConfigRegs.Controls.Add(this.chkBxLdnslots);
            // lblLdnslotsAddr
            this.lblLdnslotsAddr.Name = "lblLdnslotsAddr";
            this.lblLdnslotsAddr.Text = "Ldnslots Addr";
            this.lblLdnslotsAddr.AutoSize = true;
            this.lblLdnslotsAddr.Location = new Point(6, 410);
            this.gpCtrlAndConfigRegs.Controls.Add(this.lblLdnslotsAddr);
            // chkBxLupslots
            this.chkBxLupslots.Name = "chkBxLupslots";
            this.chkBxLupslots.Text = "Lupslots";
            this.chkBxLupslots.AutoSize = true;
            this.chkBxLupslots.Location = new Point(6, 436);
            this.gpCtrlAndConfigRegs.Controls.Add(this.chkBxLupslots);
            // lblLupslotsAddr
            this.lblLupslotsAddr.Name = "lblLupslotsAddr";
            this.lblLupslotsAddr.Text = "Lupslots Addr";
            this.lblLupslotsAddr.AutoSize = true;
            this.lblLupslotsAddr.Location = new Point(6, 462);
            this.gpCtrlAndConfigRegs.Controls.Add(this.lblLupslotsAddr);
            // chkBxI2srate
            this.chkBxI2srate.Name = "chkBxI2srate";
            this.chkBxI2srate.Text = "I2srate";
            this.chkBxI2srate.AutoSize = true;
            this.chkBxI2srate.Location = new Point(6, 462);
            this.gpI2CI2SPDMRegs.Controls.Add(this.chkBxI2srate);
            // lblI2srateAddr
            this.lblI2srateAddr.Name = "lblI2srateAddr";
            this.lblI2srateAddr.Text = "I2srate Addr";
            this.lblI2srateAddr.AutoSize = true;
            this.lblI2srateAddr.Location = new Point(6, 488);
            this.gpI2CI2SPDMRegs.Controls.Add(this.lblI2srateAddr);
            // chkBxSyncoffset
            this.chkBxSyncoffset.Name = "chkBxSyncoffset";
            this.chkBxSyncoffset.Text = "Syncoffset";
            this.chkBxSyncoffset.AutoSize = true;
            this.chkBxSyncoffset.Location = new Point(6, 514);
            this.gpI2CI2SPDMRegs.Controls.Add(this.chkBxSyncoffset);
            // lblSyncoffsetAddr
            this.lblSyncoffsetAddr.Name = "lblSyncoffsetAddr";
            this.lblSyncoffsetAddr.Text = "Syncoffset Addr";
            this.lblSyncoffsetAddr.AutoSize = true;
            this.lblSyncoffsetAddr.Location = new Point(6, 540);
            this.gpI2CI2SPDMRegs.Controls.Add(this.lblSyncoffsetAddr);
            // chkBoxLinttype
            this.chkBoxLinttype.Name = "chkBoxLinttype";
            this.chkBoxLinttype.Text = "Box Linttype";
            this.chkBoxLinttype.AutoSize = true;
            this.chkBoxLinttype.Location = new Point(6, 98);
            this.gp_RRCTL.Controls.Add(this.chkBoxLinttype);
            // lblLinttypeAddr
            this.lblLinttypeAddr.Name = "lblLinttypeAddr";
            this.lblLinttypeAddr.Text = "Linttype Addr";
            this.lblLinttypeAddr.AutoSize = true;
            this.lblLinttypeAddr.Location = new Point(6, 124);
            this.gp_RRCTL.Controls.Add(this.lblLinttypeAddr);
            // lblDnslotsAddr
            this.lblDnslotsAddr.Name = "lblDnslotsAddr";
            this.lblDnslotsAddr.Text = "Dnslots Addr";
            this.lblDnslotsAddr.AutoSize = true;
            this.lblDnslotsAddr.Location = new Point(6, 488);
            this.gpCtrlAndConfigRegs.Controls.Add(this.lblDnslotsAddr);
            // lblSwctlAddr
            this.lblSwctlAddr.Name = "lblSwctlAddr";
            this.lblSwctlAddr.Text = "Swctl Addr";
            this.lblSwctlAddr.AutoSize = true;
            this.lblSwctlAddr.Location = new Point(6, 514);
            this.gpCtrlAndConfigRegs.Controls.Add(this.lblSwctlAddr);
            // chkBxDnslots
            this.chkBxDnslots.Name = "chkBxDnslots";
            this.chkBxDnslots.Text = "Dnslots";
            this.chkBxDnslots.AutoSize = true;
            this.chkBxDnslots.Location = new Point(6, 540);
            this.gpCtrlAndConfigRegs.Controls.Add(this.chkBxDnslots);
            // chkBxSwctl
            this.chkBxSwctl.Name = "chkBxSwctl";
            this.chkBxSwctl.Text = "Swctl";
            this.chkBxSwctl.AutoSize = true;
            this.chkBxSwctl.Location = new Point(6, 566);
            this.gpCtrlAndConfigRegs.Controls.Add(this.chkBxSwctl);
            // lblUpslotsAddr
            this.lblUpslotsAddr.Name = "lblUpslotsAddr";
            this.lblUpslotsAddr.Text = "Upslots Addr";
            this.lblUpslotsAddr.AutoSize = true;
            this.lblUpslotsAddr.Location = new Point(6, 592);
            this.gpCtrlAndConfigRegs.Controls.Add(this.lblUpslotsAddr);
            // chkBxUpslots
            this.chkBxUpslots.Name = "chkBxUpslots";
            this.chkBxUpslots.Text = "Upslots";
            this.chkBxUpslots.AutoSize = true;
            this.chkBxUpslots.Location = new Point(6, 618);
            this.gpCtrlAndConfigRegs.Controls.Add(this.chkBxUpslots);
            // lblRespcycsAddr
            this.lblRespcycsAddr.Name = "lblRespcycsAddr";
            this.lblRespcycsAddr.Text = "Respcycs Addr";
            this.lblRespcycsAddr.AutoSize = true;
            this.lblRespcycsAddr.Location = new Point(6, 644);
            this.gpCtrlAndConfigRegs.Controls.Add(this.lblRespcycsAddr);
            // chkBxRespcycs
            this.chkBxRespcycs.Name = "chkBxRespcycs";
            this.chkBxRespcycs.Text = "Respcycs";
            this.chkBxRespcycs.AutoSize = true;
            this.chkBxRespcycs.Location = new Point(6, 670);
            this.gpCtrlAndConfigRegs.Controls.Add(this.chkBxRespcycs);
            // lblSlotfmtAddr
            this.lblSlotfmtAddr.Name = "lblSlotfmtAddr";
            this.lblSlotfmtAddr.Text = "Slotfmt Addr";
            this.lblSlotfmtAddr.AutoSize = true;
            this.lblSlotfmtAddr.Location = new Point(6, 696);
            this.gpCtrlAndConfigRegs.Controls.Add(this.lblSlotfmtAddr);
            // chkBxSlotfmt
            this.chkBxSlotfmt.Name = "chkBxSlotfmt";
            this.chkBxSlotfmt.Text = "Slotfmt";
            this.chkBxSlotfmt.AutoSize = true;
            this.chkBxSlotfmt.Location = new Point(6, 722);
            this.gpCtrlAndConfigRegs.Controls.Add(this.chkBxSlotfmt);
            // lblDatctlAddr
            this.lblDatctlAddr.Name = "lblDatctlAddr";
            this.lblDatctlAddr.Text = "Datctl Addr";
            this.lblDatctlAddr.AutoSize = true;
            this.lblDatctlAddr.Location = new Point(6, 748);
            this.gpCtrlAndConfigRegs.Controls.Add(this.lblDatctlAddr);
            // chkBxDatctl
            this.chkBxDatctl.Name = "chkBxDatctl";
            this.chkBxDatctl.Text = "Datctl";
            this.chkBxDatctl.AutoSize = true;
            this.chkBxDatctl.Location = new Point(6, 774);
            this.gpCtrlAndConfigRegs.Controls.Add(this.chkBxDatctl);
            // lblControlAddr
            this.lblControlAddr.Name = "lblControlAddr";
            this.lblControlAddr.Text = "Control Addr";
            this.lblControlAddr.AutoSize = true;
            this.lblControlAddr.Location = new Point(6, 800);
            this.gpCtrlAndConfigRegs.Controls.Add(this.lblControlAddr);
            // chkBxControl
            this.chkBxControl.Name = "chkBxControl";
            this.chkBxControl.Text = "Control";
            this.chkBxControl.AutoSize = true;
            this.chkBxControl.Location = new Point(6, 826);
            this.gpCtrlAndConfigRegs.Controls.Add(this.chkBxControl);
            // lblDiscvryAddr
            this.lblDiscvryAddr.Name = "lblDiscvryAddr";
            this.lblDiscvryAddr.Text = "Discvry Addr";
            this.lblDiscvryAddr.AutoSize = true;
            this.lblDiscvryAddr.Location = new Point(6, 852);
            this.gpCtrlAndConfigRegs.Controls.Add(this.lblDiscvryAddr);
            // chkBxDiscvry
            this.chkBxDiscvry.Name = "chkBxDiscvry";
            this.chkBxDiscvry.Text = "Discvry";
            this.chkBxDiscvry.AutoSize = true;
            this.chkBxDiscvry.Location = new Point(6, 878);
            this.gpCtrlAndConfigRegs.Controls.Add(this.chkBxDiscvry);
            // lblBmmCfg
            this.lblBmmCfg.Name = "lblBmmCfg";
            this.lblBmmCfg.Text = "Bmm Cfg";
            this.lblBmmCfg.AutoSize = true;
            this.lblBmmCfg.Location = new Point(6, 150);
            this.gp_RRCTL.Controls.Add(this.lblBmmCfg);
            // chkBoxBmmCfg
            this.chkBoxBmmCfg.Name = "chkBoxBmmCfg";
            this.chkBoxBmmCfg.Text = "Box Bmm Cfg";
            this.chkBoxBmmCfg.AutoSize = true;
            this.chkBoxBmmCfg.Location = new Point(6, 176);
            this.gp_RRCTL.Controls.Add(this.chkBoxBmmCfg);
            // lblIntstatAddr
            this.lblIntstatAddr.Name = "lblIntstatAddr";
            this.lblIntstatAddr.Text = "Intstat Addr";
            this.lblIntstatAddr.AutoSize = true;
            this.lblIntstatAddr.Location = new Point(6, 358);
            this.gpIntAndErrorRegs.Controls.Add(this.lblIntstatAddr);
            // chkBxIntstat
            this.chkBxIntstat.Name = "chkBxIntstat";
            this.chkBxIntstat.Text = "Intstat";
            this.chkBxIntstat.AutoSize = true;
            this.chkBxIntstat.Location = new Point(6, 384);
            this.gpIntAndErrorRegs.Controls.Add(this.chkBxIntstat);
            // lblRaiseAddr
            this.lblRaiseAddr.Name = "lblRaiseAddr";
            this.lblRaiseAddr.Text = "Raise Addr";
            this.lblRaiseAddr.AutoSize = true;
            this.lblRaiseAddr.Location = new Point(6, 410);
            this.gpIntAndErrorRegs.Controls.Add(this.lblRaiseAddr);
            // lblBecntAddr
            this.lblBecntAddr.Name = "lblBecntAddr";
            this.lblBecntAddr.Text = "Becnt Addr";
            this.lblBecntAddr.AutoSize = true;
            this.lblBecntAddr.Location = new Point(6, 436);
            this.gpIntAndErrorRegs.Controls.Add(this.lblBecntAddr);
            // chkBxRaise
            this.chkBxRaise.Name = "chkBxRaise";
            this.chkBxRaise.Text = "Raise";
            this.chkBxRaise.AutoSize = true;
            this.chkBxRaise.Location = new Point(6, 462);
            this.gpIntAndErrorRegs.Controls.Add(this.chkBxRaise);
            // chkBxBecnt
            this.chkBxBecnt.Name = "chkBxBecnt";
            this.chkBxBecnt.Text = "Becnt";
            this.chkBxBecnt.AutoSize = true;
            this.chkBxBecnt.Location = new Point(6, 488);
            this.gpIntAndErrorRegs.Controls.Add(this.chkBxBecnt);
            // lblGenerrAddr
            this.lblGenerrAddr.Name = "lblGenerrAddr";
            this.lblGenerrAddr.Text = "Generr Addr";
            this.lblGenerrAddr.AutoSize = true;
            this.lblGenerrAddr.Location = new Point(6, 514);
            this.gpIntAndErrorRegs.Controls.Add(this.lblGenerrAddr);
            // chkBxGenerr
            this.chkBxGenerr.Name = "chkBxGenerr";
            this.chkBxGenerr.Text = "Generr";
            this.chkBxGenerr.AutoSize = true;
            this.chkBxGenerr.Location = new Point(6, 540);
            this.gpIntAndErrorRegs.Controls.Add(this.chkBxGenerr);
            // lblIntsrcAddr
            this.lblIntsrcAddr.Name = "lblIntsrcAddr";
            this.lblIntsrcAddr.Text = "Intsrc Addr";
            this.lblIntsrcAddr.AutoSize = true;
            this.lblIntsrcAddr.Location = new Point(6, 566);
            this.gpIntAndErrorRegs.Controls.Add(this.lblIntsrcAddr);
            // chkBxIntsrc
            this.chkBxIntsrc.Name = "chkBxIntsrc";
            this.chkBxIntsrc.Text = "Intsrc";
            this.chkBxIntsrc.AutoSize = true;
            this.chkBxIntsrc.Location = new Point(6, 592);
            this.gpIntAndErrorRegs.Controls.Add(this.chkBxIntsrc);
            // lblDiscstatAddr
            this.lblDiscstatAddr.Name = "lblDiscstatAddr";
            this.lblDiscstatAddr.Text = "Discstat Addr";
            this.lblDiscstatAddr.AutoSize = true;
            this.lblDiscstatAddr.Location = new Point(6, 1958);
            this.gpStatusRegs.Controls.Add(this.lblDiscstatAddr);
            // lblNodeAddr
            this.lblNodeAddr.Name = "lblNodeAddr";
            this.lblNodeAddr.Text = "Node Addr";
            this.lblNodeAddr.AutoSize = true;
            this.lblNodeAddr.Location = new Point(6, 1984);
            this.gpStatusRegs.Controls.Add(this.lblNodeAddr);
            // chkBxDiscstat
            this.chkBxDiscstat.Name = "chkBxDiscstat";
            this.chkBxDiscstat.Text = "Discstat";
            this.chkBxDiscstat.AutoSize = true;
            this.chkBxDiscstat.Location = new Point(6, 2010);
            this.gpStatusRegs.Controls.Add(this.chkBxDiscstat);
            // chkBxNode
            this.chkBxNode.Name = "chkBxNode";
            this.chkBxNode.Text = "Node";
            this.chkBxNode.AutoSize = true;
            this.chkBxNode.Location = new Point(6, 2036);
            this.gpStatusRegs.Controls.Add(this.chkBxNode);
            // lblInttypeAddr
            this.lblInttypeAddr.Name = "lblInttypeAddr";
            this.lblInttypeAddr.Text = "Inttype Addr";
            this.lblInttypeAddr.AutoSize = true;
            this.lblInttypeAddr.Location = new Point(6, 618);
            this.gpIntAndErrorRegs.Controls.Add(this.lblInttypeAddr);
            // chkBxInttype
            this.chkBxInttype.Name = "chkBxInttype";
            this.chkBxInttype.Text = "Inttype";
            this.chkBxInttype.AutoSize = true;
            this.chkBxInttype.Location = new Point(6, 644);
            this.gpIntAndErrorRegs.Controls.Add(this.chkBxInttype);
            // lblIntpnd0Addr
            this.lblIntpnd0Addr.Name = "lblIntpnd0Addr";
            this.lblIntpnd0Addr.Text = "Intpnd0 Addr";
            this.lblIntpnd0Addr.AutoSize = true;
            this.lblIntpnd0Addr.Location = new Point(6, 670);
            this.gpIntAndErrorRegs.Controls.Add(this.lblIntpnd0Addr);
            // chkBxIntpnd0
            this.chkBxIntpnd0.Name = "chkBxIntpnd0";
            this.chkBxIntpnd0.Text = "Intpnd0";
            this.chkBxIntpnd0.AutoSize = true;
            this.chkBxIntpnd0.Location = new Point(6, 696);
            this.gpIntAndErrorRegs.Controls.Add(this.chkBxIntpnd0);
            // lblIntpnd1Addr
            this.lblIntpnd1Addr.Name = "lblIntpnd1Addr";
            this.lblIntpnd1Addr.Text = "Intpnd1 Addr";
            this.lblIntpnd1Addr.AutoSize = true;
            this.lblIntpnd1Addr.Location = new Point(6, 722);
            this.gpIntAndErrorRegs.Controls.Add(this.lblIntpnd1Addr);
            // chkBxIntpnd1
            this.chkBxIntpnd1.Name = "chkBxIntpnd1";
            this.chkBxIntpnd1.Text = "Intpnd1";
            this.chkBxIntpnd1.AutoSize = true;
            this.chkBxIntpnd1.Location = new Point(6, 748);
            this.gpIntAndErrorRegs.Controls.Add(this.chkBxIntpnd1);
            // lblIntpnd2Addr
            this.lblIntpnd2Addr.Name = "lblIntpnd2Addr";
            this.lblIntpnd2Addr.Text = "Intpnd2 Addr";
            this.lblIntpnd2Addr.AutoSize = true;
            this.lblIntpnd2Addr.Location = new Point(6, 774);
            this.gpIntAndErrorRegs.Controls.Add(this.lblIntpnd2Addr);
            // chkBxIntpnd2
            this.chkBxIntpnd2.Name = "chkBxIntpnd2";
            this.chkBxIntpnd2.Text = "Intpnd2";
            this.chkBxIntpnd2.AutoSize = true;
            this.chkBxIntpnd2.Location = new Point(6, 800);
            this.gpIntAndErrorRegs.Controls.Add(this.chkBxIntpnd2);
            // lblIntmsk0Addr
            this.lblIntmsk0Addr.Name = "lblIntmsk0Addr";
            this.lblIntmsk0Addr.Text = "Intmsk0 Addr";
            this.lblIntmsk0Addr.AutoSize = true;
            this.lblIntmsk0Addr.Location = new Point(6, 826);
            this.gpIntAndErrorRegs.Controls.Add(this.lblIntmsk0Addr);
            // chkBxIntmsk0
            this.chkBxIntmsk0.Name = "chkBxIntmsk0";
            this.chkBxIntmsk0.Text = "Intmsk0";
            this.chkBxIntmsk0.AutoSize = true;
            this.chkBxIntmsk0.Location = new Point(6, 852);
            this.gpIntAndErrorRegs.Controls.Add(this.chkBxIntmsk0);
            // lblIntmsk1Addr
            this.lblIntmsk1Addr.Name = "lblIntmsk1Addr";
            this.lblIntmsk1Addr.Text = "Intmsk1 Addr";
            this.lblIntmsk1Addr.AutoSize = true;
            this.lblIntmsk1Addr.Location = new Point(6, 878);
            this.gpIntAndErrorRegs.Controls.Add(this.lblIntmsk1Addr);
            // chkBxIntmsk1
            this.chkBxIntmsk1.Name = "chkBxIntmsk1";
            this.chkBxIntmsk1.Text = "Intmsk1";
            this.chkBxIntmsk1.AutoSize = true;
            this.chkBxIntmsk1.Location = new Point(6, 904);
            this.gpIntAndErrorRegs.Controls.Add(this.chkBxIntmsk1);
            // lblIntmsk2Addr
            this.lblIntmsk2Addr.Name = "lblIntmsk2Addr";
            this.lblIntmsk2Addr.Text = "Intmsk2 Addr";
            this.lblIntmsk2Addr.AutoSize = true;
            this.lblIntmsk2Addr.Location = new Point(6, 930);
            this.gpIntAndErrorRegs.Controls.Add(this.lblIntmsk2Addr);
            // chkBxIntmsk2
            this.chkBxIntmsk2.Name = "chkBxIntmsk2";
            this.chkBxIntmsk2.Text = "Intmsk2";
            this.chkBxIntmsk2.AutoSize = true;
            this.chkBxIntmsk2.Location = new Point(6, 956);
            this.gpIntAndErrorRegs.Controls.Add(this.chkBxIntmsk2);
            // lblBecctlAddr
            this.lblBecctlAddr.Name = "lblBecctlAddr";
            this.lblBecctlAddr.Text = "Becctl Addr";
            this.lblBecctlAddr.AutoSize = true;
            this.lblBecctlAddr.Location = new Point(6, 982);
            this.gpIntAndErrorRegs.Controls.Add(this.lblBecctlAddr);
            // chkBxBecctl
            this.chkBxBecctl.Name = "chkBxBecctl";
            this.chkBxBecctl.Text = "Becctl";
            this.chkBxBecctl.AutoSize = true;
            this.chkBxBecctl.Location = new Point(6, 1008);
            this.gpIntAndErrorRegs.Controls.Add(this.chkBxBecctl);
            // lblI2ccfgAddr
            this.lblI2ccfgAddr.Name = "lblI2ccfgAddr";
            this.lblI2ccfgAddr.Text = "I2ccfg Addr";
            this.lblI2ccfgAddr.AutoSize = true;
            this.lblI2ccfgAddr.Location = new Point(6, 566);
            this.gpI2CI2SPDMRegs.Controls.Add(this.lblI2ccfgAddr);
            // chkBxI2ccfg
            this.chkBxI2ccfg.Name = "chkBxI2ccfg";
            this.chkBxI2ccfg.Text = "I2ccfg";
            this.chkBxI2ccfg.AutoSize = true;
            this.chkBxI2ccfg.Location = new Point(6, 592);
            this.gpI2CI2SPDMRegs.Controls.Add(this.chkBxI2ccfg);
            // lblPllctlAddr
            this.lblPllctlAddr.Name = "lblPllctlAddr";
            this.lblPllctlAddr.Text = "Pllctl Addr";
            this.lblPllctlAddr.AutoSize = true;
            this.lblPllctlAddr.Location = new Point(6, 618);
            this.gpI2CI2SPDMRegs.Controls.Add(this.lblPllctlAddr);
            // chkBxPllctl
            this.chkBxPllctl.Name = "chkBxPllctl";
            this.chkBxPllctl.Text = "Pllctl";
            this.chkBxPllctl.AutoSize = true;
            this.chkBxPllctl.Location = new Point(6, 644);
            this.gpI2CI2SPDMRegs.Controls.Add(this.chkBxPllctl);
            // lblI2sgcfgAddr
            this.lblI2sgcfgAddr.Name = "lblI2sgcfgAddr";
            this.lblI2sgcfgAddr.Text = "I2sgcfg Addr";
            this.lblI2sgcfgAddr.AutoSize = true;
            this.lblI2sgcfgAddr.Location = new Point(6, 670);
            this.gpI2CI2SPDMRegs.Controls.Add(this.lblI2sgcfgAddr);
            // chkBxI2sgcfg
            this.chkBxI2sgcfg.Name = "chkBxI2sgcfg";
            this.chkBxI2sgcfg.Text = "I2sgcfg";
            this.chkBxI2sgcfg.AutoSize = true;
            this.chkBxI2sgcfg.Location = new Point(6, 696);
            this.gpI2CI2SPDMRegs.Controls.Add(this.chkBxI2sgcfg);
            // lblI2scfgAddr
            this.lblI2scfgAddr.Name = "lblI2scfgAddr";
            this.lblI2scfgAddr.Text = "I2scfg Addr";
            this.lblI2scfgAddr.AutoSize = true;
            this.lblI2scfgAddr.Location = new Point(6, 722);
            this.gpI2CI2SPDMRegs.Controls.Add(this.lblI2scfgAddr);
            // chkBxI2scfg
            this.chkBxI2scfg.Name = "chkBxI2scfg";
            this.chkBxI2scfg.Text = "I2scfg";
            this.chkBxI2scfg.AutoSize = true;
            this.chkBxI2scfg.Location = new Point(6, 748);
            this.gpI2CI2SPDMRegs.Controls.Add(this.chkBxI2scfg);
            // lblI2stxoffsetAddr
            this.lblI2stxoffsetAddr.Name = "lblI2stxoffsetAddr";
            this.lblI2stxoffsetAddr.Text = "I2stxoffset Addr";
            this.lblI2stxoffsetAddr.AutoSize = true;
            this.lblI2stxoffsetAddr.Location = new Point(6, 774);
            this.gpI2CI2SPDMRegs.Controls.Add(this.lblI2stxoffsetAddr);
            // chkBxI2stxoffset
            this.chkBxI2stxoffset.Name = "chkBxI2stxoffset";
            this.chkBxI2stxoffset.Text = "I2stxoffset";
            this.chkBxI2stxoffset.AutoSize = true;
            this.chkBxI2stxoffset.Location = new Point(6, 800);
            this.gpI2CI2SPDMRegs.Controls.Add(this.chkBxI2stxoffset);
            // lblI2srxoffsetAddr
            this.lblI2srxoffsetAddr.Name = "lblI2srxoffsetAddr";
            this.lblI2srxoffsetAddr.Text = "I2srxoffset Addr";
            this.lblI2srxoffsetAddr.AutoSize = true;
            this.lblI2srxoffsetAddr.Location = new Point(6, 826);
            this.gpI2CI2SPDMRegs.Controls.Add(this.lblI2srxoffsetAddr);
            // chkBxI2srxoffset
            this.chkBxI2srxoffset.Name = "chkBxI2srxoffset";
            this.chkBxI2srxoffset.Text = "I2srxoffset";
            this.chkBxI2srxoffset.AutoSize = true;
            this.chkBxI2srxoffset.Location = new Point(6, 852);
            this.gpI2CI2SPDMRegs.Controls.Add(this.chkBxI2srxoffset);
            // lblPdmctlAddr
            this.lblPdmctlAddr.Name = "lblPdmctlAddr";
            this.lblPdmctlAddr.Text = "Pdmctl Addr";
            this.lblPdmctlAddr.AutoSize = true;
            this.lblPdmctlAddr.Location = new Point(6, 878);
            this.gpI2CI2SPDMRegs.Controls.Add(this.lblPdmctlAddr);
            // chkBxPdmctl
            this.chkBxPdmctl.Name = "chkBxPdmctl";
            this.chkBxPdmctl.Text = "Pdmctl";
            this.chkBxPdmctl.AutoSize = true;
            this.chkBxPdmctl.Location = new Point(6, 904);
            this.gpI2CI2SPDMRegs.Controls.Add(this.chkBxPdmctl);
            // lblErrmgmtAddr
            this.lblErrmgmtAddr.Name = "lblErrmgmtAddr";
            this.lblErrmgmtAddr.Text = "Errmgmt Addr";
            this.lblErrmgmtAddr.AutoSize = true;
            this.lblErrmgmtAddr.Location = new Point(6, 930);
            this.gpI2CI2SPDMRegs.Controls.Add(this.lblErrmgmtAddr);
            // chkBxErrmgmt
            this.chkBxErrmgmt.Name = "chkBxErrmgmt";
            this.chkBxErrmgmt.Text = "Errmgmt";
            this.chkBxErrmgmt.AutoSize = true;
            this.chkBxErrmgmt.Location = new Point(6, 956);
            this.gpI2CI2SPDMRegs.Controls.Add(this.chkBxErrmgmt);
            // lblI2stestAddr
            this.lblI2stestAddr.Name = "lblI2stestAddr";
            this.lblI2stestAddr.Text = "I2stest Addr";
            this.lblI2stestAddr.AutoSize = true;
            this.lblI2stestAddr.Location = new Point(6, 982);
            this.gpI2CI2SPDMRegs.Controls.Add(this.lblI2stestAddr);
            // chkBxI2stest
            this.chkBxI2stest.Name = "chkBxI2stest";
            this.chkBxI2stest.Text = "I2stest";
            this.chkBxI2stest.AutoSize = true;
            this.chkBxI2stest.Location = new Point(6, 1008);
            this.gpI2CI2SPDMRegs.Controls.Add(this.chkBxI2stest);
            // lblI2srrateAddr
            this.lblI2srrateAddr.Name = "lblI2srrateAddr";
            this.lblI2srrateAddr.Text = "I2srrate Addr";
            this.lblI2srrateAddr.AutoSize = true;
            this.lblI2srrateAddr.Location = new Point(6, 202);
            this.gp_RRCTL.Controls.Add(this.lblI2srrateAddr);
            // chkBoxI2srrate
            this.chkBoxI2srrate.Name = "chkBoxI2srrate";
            this.chkBoxI2srrate.Text = "Box I2srrate";
            this.chkBoxI2srrate.AutoSize = true;
            this.chkBoxI2srrate.Location = new Point(6, 228);
            this.gp_RRCTL.Controls.Add(this.chkBoxI2srrate);
            // lblI2srrsoffsAddr
            this.lblI2srrsoffsAddr.Name = "lblI2srrsoffsAddr";
            this.lblI2srrsoffsAddr.Text = "I2srrsoffs Addr";
            this.lblI2srrsoffsAddr.AutoSize = true;
            this.lblI2srrsoffsAddr.Location = new Point(6, 254);
            this.gp_RRCTL.Controls.Add(this.lblI2srrsoffsAddr);
            // chkBoxI2srrsoffs
            this.chkBoxI2srrsoffs.Name = "chkBoxI2srrsoffs";
            this.chkBoxI2srrsoffs.Text = "Box I2srrsoffs";
            this.chkBoxI2srrsoffs.AutoSize = true;
            this.chkBoxI2srrsoffs.Location = new Point(6, 280);
            this.gp_RRCTL.Controls.Add(this.chkBoxI2srrsoffs);
            // lb_I2SRate
            this.lb_I2SRate.Name = "lb_I2SRate";
            this.lb_I2SRate.Text = "I2 SRate";
            this.lb_I2SRate.AutoSize = true;
            this.lb_I2SRate.Location = new Point(6, 254);
            this.gp_I2S.Controls.Add(this.lb_I2SRate);
            // lb_SyncOffset
            this.lb_SyncOffset.Name = "lb_SyncOffset";
            this.lb_SyncOffset.Text = "Sync Offset";
            this.lb_SyncOffset.AutoSize = true;
            this.lb_SyncOffset.Location = new Point(6, 280);
            this.gp_I2S.Controls.Add(this.lb_SyncOffset);
            // lb_ReduceRetransmit
            this.lb_ReduceRetransmit.Name = "lb_ReduceRetransmit";
            this.lb_ReduceRetransmit.Text = "Reduce Retransmit";
            this.lb_ReduceRetransmit.AutoSize = true;
            this.lb_ReduceRetransmit.Location = new Point(6, 1327);
            this.gp_PINCFG.Controls.Add(this.lb_ReduceRetransmit);
            // lb_TXTristateBefore
            this.lb_TXTristateBefore.Name = "lb_TXTristateBefore";
            this.lb_TXTristateBefore.Text = "TXTristate Before";
            this.lb_TXTristateBefore.AutoSize = true;
            this.lb_TXTristateBefore.Location = new Point(6, 1353);
            this.gp_PINCFG.Controls.Add(this.lb_TXTristateBefore);
            // lb_TXTristateAfter
            this.lb_TXTristateAfter.Name = "lb_TXTristateAfter";
            this.lb_TXTristateAfter.Text = "TXTristate After";
            this.lb_TXTristateAfter.AutoSize = true;
            this.lb_TXTristateAfter.Location = new Point(6, 1379);
            this.gp_PINCFG.Controls.Add(this.lb_TXTristateAfter);
            // lb_TxOffset
            this.lb_TxOffset.Name = "lb_TxOffset";
            this.lb_TxOffset.Text = "Tx Offset";
            this.lb_TxOffset.AutoSize = true;
            this.lb_TxOffset.Location = new Point(6, 1405);
            this.gp_PINCFG.Controls.Add(this.lb_TxOffset);
            // lb_RxOffset
            this.lb_RxOffset.Name = "lb_RxOffset";
            this.lb_RxOffset.Text = "Rx Offset";
            this.lb_RxOffset.AutoSize = true;
            this.lb_RxOffset.Location = new Point(6, 1431);
            this.gp_PINCFG.Controls.Add(this.lb_RxOffset);
            // lb_ClockSustain
            this.lb_ClockSustain.Name = "lb_ClockSustain";
            this.lb_ClockSustain.Text = "Clock Sustain";
            this.lb_ClockSustain.AutoSize = true;
            this.lb_ClockSustain.Location = new Point(6, 306);
            this.gp_RRCTL.Controls.Add(this.lb_ClockSustain);
            // gp_ConfigNode
            this.gp_ConfigNode.Name = "gp_ConfigNode";
            this.gp_ConfigNode.Text = "Config Node";
            this.gp_ConfigNode.Size = new Size(520, 930);
            this.gp_ConfigNode.Location = new Point(6, 1554);
            this.tbPg_PinIOandInterrupt.Controls.Add(this.gp_ConfigNode);
            // lb_I2CInterfaceFrequency
            this.lb_I2CInterfaceFrequency.Name = "lb_I2CInterfaceFrequency";
            this.lb_I2CInterfaceFrequency.Text = "I2 CInterface Frequency";
            this.lb_I2CInterfaceFrequency.AutoSize = true;
            this.lb_I2CInterfaceFrequency.Location = new Point(6, 1457);
            this.gp_PINCFG.Controls.Add(this.lb_I2CInterfaceFrequency);
            // lb_SuperframeRate
            this.lb_SuperframeRate.Name = "lb_SuperframeRate";
            this.lb_SuperframeRate.Text = "Superframe Rate";
            this.lb_SuperframeRate.AutoSize = true;
            this.lb_SuperframeRate.Location = new Point(6, 1483);
            this.gp_PINCFG.Controls.Add(this.lb_SuperframeRate);
            // lbCableLength
            this.lbCableLength.Name = "lbCableLength";
            this.lbCableLength.Text = "Cable Length";
            this.lbCableLength.AutoSize = true;
            this.lbCableLength.Location = new Point(6, 459);
            this.gpGenericRegReadWrite.Controls.Add(this.lbCableLength);
            // lblMasterRespcycs
            this.lblMasterRespcycs.Name = "lblMasterRespcycs";
            this.lblMasterRespcycs.Text = "Master Respcycs";
            this.lblMasterRespcycs.AutoSize = true;
            this.lblMasterRespcycs.Location = new Point(6, 904);
            this.gp_ConfigNode.Controls.Add(this.lblMasterRespcycs);
            // gpRespCycs
            this.gpRespCycs.Name = "gpRespCycs";
            this.gpRespCycs.Text = "Resp Cycs";
            this.gpRespCycs.Size = new Size(520, 124);
            this.gpRespCycs.Location = new Point(6, 2487);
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
            this.gp_SlotRate.Size = new Size(520, 566);
            this.gp_SlotRate.Location = new Point(6, 55);
            this.tbConfigAndControl.Controls.Add(this.gp_SlotRate);
            // lb_SRFMiss
            this.lb_SRFMiss.Name = "lb_SRFMiss";
            this.lb_SRFMiss.Text = "SRFMiss";
            this.lb_SRFMiss.AutoSize = true;
            this.lb_SRFMiss.Location = new Point(6, 485);
            this.gpGenericRegReadWrite.Controls.Add(this.lb_SRFMiss);
            // chkBxNodeadr
            this.chkBxNodeadr.Name = "chkBxNodeadr";
            this.chkBxNodeadr.Text = "Nodeadr";
            this.chkBxNodeadr.AutoSize = true;
            this.chkBxNodeadr.Location = new Point(6, 904);
            this.gpCtrlAndConfigRegs.Controls.Add(this.chkBxNodeadr);
            // lblNodeadrAddr
            this.lblNodeadrAddr.Name = "lblNodeadrAddr";
            this.lblNodeadrAddr.Text = "Nodeadr Addr";
            this.lblNodeadrAddr.AutoSize = true;
            this.lblNodeadrAddr.Location = new Point(6, 930);
            this.gpCtrlAndConfigRegs.Controls.Add(this.lblNodeadrAddr);
            // lblUpmask0
            this.lblUpmask0.Name = "lblUpmask0";
            this.lblUpmask0.Text = "Upmask0";
            this.lblUpmask0.AutoSize = true;
            this.lblUpmask0.Location = new Point(6, 20);
            this.gp_SlotRate.Controls.Add(this.lblUpmask0);
            // chkBoxUpmask0
            this.chkBoxUpmask0.Name = "chkBoxUpmask0";
            this.chkBoxUpmask0.Text = "Box Upmask0";
            this.chkBoxUpmask0.AutoSize = true;
            this.chkBoxUpmask0.Location = new Point(6, 46);
            this.gp_SlotRate.Controls.Add(this.chkBoxUpmask0);
            // lblUpmask1
            this.lblUpmask1.Name = "lblUpmask1";
            this.lblUpmask1.Text = "Upmask1";
            this.lblUpmask1.AutoSize = true;
            this.lblUpmask1.Location = new Point(6, 72);
            this.gp_SlotRate.Controls.Add(this.lblUpmask1);
            // chkBoxUpmask1
            this.chkBoxUpmask1.Name = "chkBoxUpmask1";
            this.chkBoxUpmask1.Text = "Box Upmask1";
            this.chkBoxUpmask1.AutoSize = true;
            this.chkBoxUpmask1.Location = new Point(6, 98);
            this.gp_SlotRate.Controls.Add(this.chkBoxUpmask1);
            // lblUpmask2
            this.lblUpmask2.Name = "lblUpmask2";
            this.lblUpmask2.Text = "Upmask2";
            this.lblUpmask2.AutoSize = true;
            this.lblUpmask2.Location = new Point(6, 124);
            this.gp_SlotRate.Controls.Add(this.lblUpmask2);
            // chkBoxUpmask2
            this.chkBoxUpmask2.Name = "chkBoxUpmask2";
            this.chkBoxUpmask2.Text = "Box Upmask2";
            this.chkBoxUpmask2.AutoSize = true;
            this.chkBoxUpmask2.Location = new Point(6, 150);
            this.gp_SlotRate.Controls.Add(this.chkBoxUpmask2);
            // lblUpmask3
            this.lblUpmask3.Name = "lblUpmask3";
            this.lblUpmask3.Text = "Upmask3";
            this.lblUpmask3.AutoSize = true;
            this.lblUpmask3.Location = new Point(6, 176);
            this.gp_SlotRate.Controls.Add(this.lblUpmask3);
            // chkBoxUpmask3
            this.chkBoxUpmask3.Name = "chkBoxUpmask3";
            this.chkBoxUpmask3.Text = "Box Upmask3";
            this.chkBoxUpmask3.AutoSize = true;
            this.chkBoxUpmask3.Location = new Point(6, 202);
            this.gp_SlotRate.Controls.Add(this.chkBoxUpmask3);
            // lblDnoffset
            this.lblDnoffset.Name = "lblDnoffset";
            this.lblDnoffset.Text = "Dnoffset";
            this.lblDnoffset.AutoSize = true;
            this.lblDnoffset.Location = new Point(6, 228);
            this.gp_SlotRate.Controls.Add(this.lblDnoffset);
            // chkBoxDnoffset
            this.chkBoxDnoffset.Name = "chkBoxDnoffset";
            this.chkBoxDnoffset.Text = "Box Dnoffset";
            this.chkBoxDnoffset.AutoSize = true;
            this.chkBoxDnoffset.Location = new Point(6, 254);
            this.gp_SlotRate.Controls.Add(this.chkBoxDnoffset);
            // lblUpoffset
            this.lblUpoffset.Name = "lblUpoffset";
            this.lblUpoffset.Text = "Upoffset";
            this.lblUpoffset.AutoSize = true;
            this.lblUpoffset.Location = new Point(6, 280);
            this.gp_SlotRate.Controls.Add(this.lblUpoffset);
            // chkBoxUpoffset
            this.chkBoxUpoffset.Name = "chkBoxUpoffset";
            this.chkBoxUpoffset.Text = "Box Upoffset";
            this.chkBoxUpoffset.AutoSize = true;
            this.chkBoxUpoffset.Location = new Point(6, 306);
            this.gp_SlotRate.Controls.Add(this.chkBoxUpoffset);
            // lblDnmask0
            this.lblDnmask0.Name = "lblDnmask0";
            this.lblDnmask0.Text = "Dnmask0";
            this.lblDnmask0.AutoSize = true;
            this.lblDnmask0.Location = new Point(6, 332);
            this.gp_SlotRate.Controls.Add(this.lblDnmask0);
            // chkBoxDnmask0
            this.chkBoxDnmask0.Name = "chkBoxDnmask0";
            this.chkBoxDnmask0.Text = "Box Dnmask0";
            this.chkBoxDnmask0.AutoSize = true;
            this.chkBoxDnmask0.Location = new Point(6, 358);
            this.gp_SlotRate.Controls.Add(this.chkBoxDnmask0);
            // lblDnmask1
            this.lblDnmask1.Name = "lblDnmask1";
            this.lblDnmask1.Text = "Dnmask1";
            this.lblDnmask1.AutoSize = true;
            this.lblDnmask1.Location = new Point(6, 384);
            this.gp_SlotRate.Controls.Add(this.lblDnmask1);
            // chkBoxDnmask1
            this.chkBoxDnmask1.Name = "chkBoxDnmask1";
            this.chkBoxDnmask1.Text = "Box Dnmask1";
            this.chkBoxDnmask1.AutoSize = true;
            this.chkBoxDnmask1.Location = new Point(6, 410);
            this.gp_SlotRate.Controls.Add(this.chkBoxDnmask1);
            // lblDnmask2
            this.lblDnmask2.Name = "lblDnmask2";
            this.lblDnmask2.Text = "Dnmask2";
            this.lblDnmask2.AutoSize = true;
            this.lblDnmask2.Location = new Point(6, 436);
            this.gp_SlotRate.Controls.Add(this.lblDnmask2);
            // chkBoxDnmask2
            this.chkBoxDnmask2.Name = "chkBoxDnmask2";
            this.chkBoxDnmask2.Text = "Box Dnmask2";
            this.chkBoxDnmask2.AutoSize = true;
            this.chkBoxDnmask2.Location = new Point(6, 462);
            this.gp_SlotRate.Controls.Add(this.chkBoxDnmask2);
            // lblDnmask3
            this.lblDnmask3.Name = "lblDnmask3";
            this.lblDnmask3.Text = "Dnmask3";
            this.lblDnmask3.AutoSize = true;
            this.lblDnmask3.Location = new Point(6, 488);
            this.gp_SlotRate.Controls.Add(this.lblDnmask3);
            // chkBoxDnmask3
            this.chkBoxDnmask3.Name = "chkBoxDnmask3";
            this.chkBoxDnmask3.Text = "Box Dnmask3";
            this.chkBoxDnmask3.AutoSize = true;
            this.chkBoxDnmask3.Location = new Point(6, 514);
            this.gp_SlotRate.Controls.Add(this.chkBoxDnmask3);
            // cmbBox_Gpio0
            this.cmbBox_Gpio0.Name = "cmbBox_Gpio0";
            this.cmbBox_Gpio0.Items.AddRange(new object[] { "0", "1", "2" });
            this.cmbBox_Gpio0.Location = new Point(6, 358);
            this.grpBox_NodeIdFrmMem.Controls.Add(this.cmbBox_Gpio0);
            // cmbBox_Gpio1
            this.cmbBox_Gpio1.Name = "cmbBox_Gpio1";
            this.cmbBox_Gpio1.Items.AddRange(new object[] { "0", "1", "2" });
            this.cmbBox_Gpio1.Location = new Point(6, 384);
            this.grpBox_NodeIdFrmMem.Controls.Add(this.cmbBox_Gpio1);
            // cmbBox_Gpio2
            this.cmbBox_Gpio2.Name = "cmbBox_Gpio2";
            this.cmbBox_Gpio2.Items.AddRange(new object[] { "0", "1", "2" });
            this.cmbBox_Gpio2.Location = new Point(6, 410);
            this.grpBox_NodeIdFrmMem.Controls.Add(this.cmbBox_Gpio2);
            // cmbBox_Gpio3
            this.cmbBox_Gpio3.Name = "cmbBox_Gpio3";
            this.cmbBox_Gpio3.Items.AddRange(new object[] { "0", "1", "2" });
            this.cmbBox_Gpio3.Location = new Point(6, 436);
            this.grpBox_NodeIdFrmMem.Controls.Add(this.cmbBox_Gpio3);
            // cmbBox_Gpio4
            this.cmbBox_Gpio4.Name = "cmbBox_Gpio4";
            this.cmbBox_Gpio4.Items.AddRange(new object[] { "0", "1", "2" });
            this.cmbBox_Gpio4.Location = new Point(6, 462);
            this.grpBox_NodeIdFrmMem.Controls.Add(this.cmbBox_Gpio4);
            // cmbBox_Gpio5
            this.cmbBox_Gpio5.Name = "cmbBox_Gpio5";
            this.cmbBox_Gpio5.Items.AddRange(new object[] { "0", "1", "2" });
            this.cmbBox_Gpio5.Location = new Point(6, 488);
            this.grpBox_NodeIdFrmMem.Controls.Add(this.cmbBox_Gpio5);
            // cmbBox_Gpio6
            this.cmbBox_Gpio6.Name = "cmbBox_Gpio6";
            this.cmbBox_Gpio6.Items.AddRange(new object[] { "0", "1", "2" });
            this.cmbBox_Gpio6.Location = new Point(6, 514);
            this.grpBox_NodeIdFrmMem.Controls.Add(this.cmbBox_Gpio6);
            // cmbBox_Gpio7
            this.cmbBox_Gpio7.Name = "cmbBox_Gpio7";
            this.cmbBox_Gpio7.Items.AddRange(new object[] { "0", "1", "2" });
            this.cmbBox_Gpio7.Location = new Point(6, 540);
            this.gp_SlotRate.Controls.Add(this.cmbBox_Gpio7);
            // chkBxA2BConfigCtlgp
            this.chkBxA2BConfigCtlgp.Name = "chkBxA2BConfigCtlgp";
            this.chkBxA2BConfigCtlgp.Text = "A2 BConfig Ctlgp";
            this.chkBxA2BConfigCtlgp.AutoSize = true;
            this.chkBxA2BConfigCtlgp.Location = new Point(6, 956);
            this.gpCtrlAndConfigRegs.Controls.Add(this.chkBxA2BConfigCtlgp);
            // tbPg_ConfigandControl
            this.tbPg_ConfigandControl.Name = "tbPg_ConfigandControl";
            this.tbPg_ConfigandControl.Text = "Configand Control";
            this.tbPg_ConfigandControl.AutoScroll = true;
            // gpCtrlAndConfigRegs
            this.gpCtrlAndConfigRegs.Name = "gpCtrlAndConfigRegs";
            this.gpCtrlAndConfigRegs.Text = "Ctrl And Config Regs";
            this.gpCtrlAndConfigRegs.Size = new Size(520, 982);
            this.gpCtrlAndConfigRegs.Location = new Point(6, 6);
            this.tbPg_ConfigandControl.Controls.Add(this.gpCtrlAndConfigRegs);
            // chkBxIntndErrgp
            this.chkBxIntndErrgp.Name = "chkBxIntndErrgp";
            this.chkBxIntndErrgp.Text = "Intnd Errgp";
            this.chkBxIntndErrgp.AutoSize = true;
            this.chkBxIntndErrgp.Location = new Point(6, 1034);
            this.gpIntAndErrorRegs.Controls.Add(this.chkBxIntndErrgp);
            // tbPg_InterruptandError
            this.tbPg_InterruptandError.Name = "tbPg_InterruptandError";
            this.tbPg_InterruptandError.Text = "Interruptand Error";
            this.tbPg_InterruptandError.AutoScroll = true;
            // gpIntAndErrorRegs
            this.gpIntAndErrorRegs.Name = "gpIntAndErrorRegs";
            this.gpIntAndErrorRegs.Text = "Int And Error Regs";
            this.gpIntAndErrorRegs.Size = new Size(520, 1112);
            this.gpIntAndErrorRegs.Location = new Point(6, 6);
            this.tbPg_InterruptandError.Controls.Add(this.gpIntAndErrorRegs);
            // chkBxTestmode
            this.chkBxTestmode.Name = "chkBxTestmode";
            this.chkBxTestmode.Text = "Testmode";
            this.chkBxTestmode.AutoSize = true;
            this.chkBxTestmode.Location = new Point(6, 150);
            this.gpPRBSRegs.Controls.Add(this.chkBxTestmode);
            // chkBxErrcnt0
            this.chkBxErrcnt0.Name = "chkBxErrcnt0";
            this.chkBxErrcnt0.Text = "Errcnt0";
            this.chkBxErrcnt0.AutoSize = true;
            this.chkBxErrcnt0.Location = new Point(6, 176);
            this.gpPRBSRegs.Controls.Add(this.chkBxErrcnt0);
            // chkBxErrcnt1
            this.chkBxErrcnt1.Name = "chkBxErrcnt1";
            this.chkBxErrcnt1.Text = "Errcnt1";
            this.chkBxErrcnt1.AutoSize = true;
            this.chkBxErrcnt1.Location = new Point(6, 202);
            this.gpPRBSRegs.Controls.Add(this.chkBxErrcnt1);
            // chkBxErrcnt2
            this.chkBxErrcnt2.Name = "chkBxErrcnt2";
            this.chkBxErrcnt2.Text = "Errcnt2";
            this.chkBxErrcnt2.AutoSize = true;
            this.chkBxErrcnt2.Location = new Point(6, 228);
            this.gpPRBSRegs.Controls.Add(this.chkBxErrcnt2);
            // chkBxErrcnt3
            this.chkBxErrcnt3.Name = "chkBxErrcnt3";
            this.chkBxErrcnt3.Text = "Errcnt3";
            this.chkBxErrcnt3.AutoSize = true;
            this.chkBxErrcnt3.Location = new Point(6, 254);
            this.gpPRBSRegs.Controls.Add(this.chkBxErrcnt3);
            // chkBxPRBSgp
            this.chkBxPRBSgp.Name = "chkBxPRBSgp";
            this.chkBxPRBSgp.Text = "PRBSgp";
            this.chkBxPRBSgp.AutoSize = true;
            this.chkBxPRBSgp.Location = new Point(6, 280);
            this.gpPRBSRegs.Controls.Add(this.chkBxPRBSgp);
            // chkBxSwstat
            this.chkBxSwstat.Name = "chkBxSwstat";
            this.chkBxSwstat.Text = "Swstat";
            this.chkBxSwstat.AutoSize = true;
            this.chkBxSwstat.Location = new Point(6, 2062);
            this.gpStatusRegs.Controls.Add(this.chkBxSwstat);
            // chkBxA2BStatgp
            this.chkBxA2BStatgp.Name = "chkBxA2BStatgp";
            this.chkBxA2BStatgp.Text = "A2 BStatgp";
            this.chkBxA2BStatgp.AutoSize = true;
            this.chkBxA2BStatgp.Location = new Point(6, 2088);
            this.gpStatusRegs.Controls.Add(this.chkBxA2BStatgp);
            // chkBxI2CI2SPDMgp
            this.chkBxI2CI2SPDMgp.Name = "chkBxI2CI2SPDMgp";
            this.chkBxI2CI2SPDMgp.Text = "I2 CI2 SPDMgp";
            this.chkBxI2CI2SPDMgp.AutoSize = true;
            this.chkBxI2CI2SPDMgp.Location = new Point(6, 1034);
            this.gpI2CI2SPDMRegs.Controls.Add(this.chkBxI2CI2SPDMgp);
            // chkBxClk1cfg
            this.chkBxClk1cfg.Name = "chkBxClk1cfg";
            this.chkBxClk1cfg.Text = "Clk1cfg";
            this.chkBxClk1cfg.AutoSize = true;
            this.chkBxClk1cfg.Location = new Point(6, 1060);
            this.gpIntAndErrorRegs.Controls.Add(this.chkBxClk1cfg);
            // chkBxClk2Cfg
            this.chkBxClk2Cfg.Name = "chkBxClk2Cfg";
            this.chkBxClk2Cfg.Text = "Clk2 Cfg";
            this.chkBxClk2Cfg.AutoSize = true;
            this.chkBxClk2Cfg.Location = new Point(6, 1086);
            this.gpIntAndErrorRegs.Controls.Add(this.chkBxClk2Cfg);
            // chkBxGpiodat
            this.chkBxGpiodat.Name = "chkBxGpiodat";
            this.chkBxGpiodat.Text = "Gpiodat";
            this.chkBxGpiodat.AutoSize = true;
            this.chkBxGpiodat.Location = new Point(6, 254);
            this.gpPinIOandIntReg.Controls.Add(this.chkBxGpiodat);
            // chkBxGpiodatset
            this.chkBxGpiodatset.Name = "chkBxGpiodatset";
            this.chkBxGpiodatset.Text = "Gpiodatset";
            this.chkBxGpiodatset.AutoSize = true;
            this.chkBxGpiodatset.Location = new Point(6, 280);
            this.gpPinIOandIntReg.Controls.Add(this.chkBxGpiodatset);
            // chkBxGpiodatclr
            this.chkBxGpiodatclr.Name = "chkBxGpiodatclr";
            this.chkBxGpiodatclr.Text = "Gpiodatclr";
            this.chkBxGpiodatclr.AutoSize = true;
            this.chkBxGpiodatclr.Location = new Point(6, 306);
            this.gpPinIOandIntReg.Controls.Add(this.chkBxGpiodatclr);
            // chkBxGpioien
            this.chkBxGpioien.Name = "chkBxGpioien";
            this.chkBxGpioien.Text = "Gpioien";
            this.chkBxGpioien.AutoSize = true;
            this.chkBxGpioien.Location = new Point(6, 332);
            this.gpPinIOandIntReg.Controls.Add(this.chkBxGpioien);
            // chkBxGpioin
            this.chkBxGpioin.Name = "chkBxGpioin";
            this.chkBxGpioin.Text = "Gpioin";
            this.chkBxGpioin.AutoSize = true;
            this.chkBxGpioin.Location = new Point(6, 358);
            this.gpPinIOandIntReg.Controls.Add(this.chkBxGpioin);
            // chkBxGpiooen
            this.chkBxGpiooen.Name = "chkBxGpiooen";
            this.chkBxGpiooen.Text = "Gpiooen";
            this.chkBxGpiooen.AutoSize = true;
            this.chkBxGpiooen.Location = new Point(6, 384);
            this.gpPinIOandIntReg.Controls.Add(this.chkBxGpiooen);
            // chkBxPincfg
            this.chkBxPincfg.Name = "chkBxPincfg";
            this.chkBxPincfg.Text = "Pincfg";
            this.chkBxPincfg.AutoSize = true;
            this.chkBxPincfg.Location = new Point(6, 410);
            this.gpPinIOandIntReg.Controls.Add(this.chkBxPincfg);
            // chkBxPinten
            this.chkBxPinten.Name = "chkBxPinten";
            this.chkBxPinten.Text = "Pinten";
            this.chkBxPinten.AutoSize = true;
            this.chkBxPinten.Location = new Point(6, 436);
            this.gpPinIOandIntReg.Controls.Add(this.chkBxPinten);
            // chkBxPintinv
            this.chkBxPintinv.Name = "chkBxPintinv";
            this.chkBxPintinv.Text = "Pintinv";
            this.chkBxPintinv.AutoSize = true;
            this.chkBxPintinv.Location = new Point(6, 462);
            this.gpPinIOandIntReg.Controls.Add(this.chkBxPintinv);
            // chkBxPinIOandIntgp
            this.chkBxPinIOandIntgp.Name = "chkBxPinIOandIntgp";
            this.chkBxPinIOandIntgp.Text = "Pin IOand Intgp";
            this.chkBxPinIOandIntgp.AutoSize = true;
            this.chkBxPinIOandIntgp.Location = new Point(6, 488);
            this.gpPinIOandIntReg.Controls.Add(this.chkBxPinIOandIntgp);
            // gpPinIOandIntReg
            this.gpPinIOandIntReg.Name = "gpPinIOandIntReg";
            this.gpPinIOandIntReg.Text = "Pin IOand Int Reg";
            this.gpPinIOandIntReg.Size = new Size(520, 1346);
            this.gpPinIOandIntReg.Location = new Point(6, 6);
            this.tbPg_PinIOandInterrupt.Controls.Add(this.gpPinIOandIntReg);
            // chkBxVendor
            this.chkBxVendor.Name = "chkBxVendor";
            this.chkBxVendor.Text = "Vendor";
            this.chkBxVendor.AutoSize = true;
            this.chkBxVendor.Location = new Point(6, 124);
            this.gpIDRegs.Controls.Add(this.chkBxVendor);
            // chkBxProduct
            this.chkBxProduct.Name = "chkBxProduct";
            this.chkBxProduct.Text = "Product";
            this.chkBxProduct.AutoSize = true;
            this.chkBxProduct.Location = new Point(6, 150);
            this.gpIDRegs.Controls.Add(this.chkBxProduct);
            // chkBxVersion
            this.chkBxVersion.Name = "chkBxVersion";
            this.chkBxVersion.Text = "Version";
            this.chkBxVersion.AutoSize = true;
            this.chkBxVersion.Location = new Point(6, 176);
            this.gpIDRegs.Controls.Add(this.chkBxVersion);
            // chkBxCapability
            this.chkBxCapability.Name = "chkBxCapability";
            this.chkBxCapability.Text = "Capability";
            this.chkBxCapability.AutoSize = true;
            this.chkBxCapability.Location = new Point(6, 202);
            this.gpIDRegs.Controls.Add(this.chkBxCapability);
            // chkBxIDgp
            this.chkBxIDgp.Name = "chkBxIDgp";
            this.chkBxIDgp.Text = "IDgp";
            this.chkBxIDgp.AutoSize = true;
            this.chkBxIDgp.Location = new Point(6, 228);
            this.gpIDRegs.Controls.Add(this.chkBxIDgp);
            // chkBxMailBoxgp
            this.chkBxMailBoxgp.Name = "chkBxMailBoxgp";
            this.chkBxMailBoxgp.Text = "Mail Boxgp";
            this.chkBxMailBoxgp.AutoSize = true;
            this.chkBxMailBoxgp.Location = new Point(6, 332);
            this.gpMailBoxReg.Controls.Add(this.chkBxMailBoxgp);
            // chkBoxGpiodgp
            this.chkBoxGpiodgp.Name = "chkBoxGpiodgp";
            this.chkBoxGpiodgp.Text = "Box Gpiodgp";
            this.chkBoxGpiodgp.AutoSize = true;
            this.chkBoxGpiodgp.Location = new Point(6, 540);
            this.gpPinIOandIntReg.Controls.Add(this.chkBoxGpiodgp);
            // chkBoxSlotenhancegp
            this.chkBoxSlotenhancegp.Name = "chkBoxSlotenhancegp";
            this.chkBoxSlotenhancegp.Text = "Box Slotenhancegp";
            this.chkBoxSlotenhancegp.AutoSize = true;
            this.chkBoxSlotenhancegp.Location = new Point(6, 566);
            this.gpPinIOandIntReg.Controls.Add(this.chkBoxSlotenhancegp);
            // chkBxCompletegp
            this.chkBxCompletegp.Name = "chkBxCompletegp";
            this.chkBxCompletegp.Text = "Completegp";
            this.chkBxCompletegp.AutoSize = true;
            flowOther.Controls.Add(this.chkBxCompletegp);
            // chkBxMbox0Ctl
            this.chkBxMbox0Ctl.Name = "chkBxMbox0Ctl";
            this.chkBxMbox0Ctl.Text = "Mbox0 Ctl";
            this.chkBxMbox0Ctl.AutoSize = true;
            this.chkBxMbox0Ctl.Location = new Point(6, 20);
            this.gpMailBoxReg.Controls.Add(this.chkBxMbox0Ctl);
            // chkbxMbox0stat
            this.chkbxMbox0stat.Name = "chkbxMbox0stat";
            this.chkbxMbox0stat.Text = "Mbox0stat";
            this.chkbxMbox0stat.AutoSize = true;
            this.chkbxMbox0stat.Location = new Point(6, 46);
            this.gpMailBoxReg.Controls.Add(this.chkbxMbox0stat);
            // chkbxMbox0B0
            this.chkbxMbox0B0.Name = "chkbxMbox0B0";
            this.chkbxMbox0B0.Text = "Mbox0 B0";
            this.chkbxMbox0B0.AutoSize = true;
            this.chkbxMbox0B0.Location = new Point(6, 72);
            this.gpMailBoxReg.Controls.Add(this.chkbxMbox0B0);
            // chkBxMbox0b1
            this.chkBxMbox0b1.Name = "chkBxMbox0b1";
            this.chkBxMbox0b1.Text = "Mbox0b1";
            this.chkBxMbox0b1.AutoSize = true;
            this.chkBxMbox0b1.Location = new Point(6, 98);
            this.gpMailBoxReg.Controls.Add(this.chkBxMbox0b1);
            // chkbxMbox0B2
            this.chkbxMbox0B2.Name = "chkbxMbox0B2";
            this.chkbxMbox0B2.Text = "Mbox0 B2";
            this.chkbxMbox0B2.AutoSize = true;
            this.chkbxMbox0B2.Location = new Point(6, 124);
            this.gpMailBoxReg.Controls.Add(this.chkbxMbox0B2);
            // chkBxMboxB3
            this.chkBxMboxB3.Name = "chkBxMboxB3";
            this.chkBxMboxB3.Text = "Mbox B3";
            this.chkBxMboxB3.AutoSize = true;
            this.chkBxMboxB3.Location = new Point(6, 150);
            this.gpMailBoxReg.Controls.Add(this.chkBxMboxB3);
            // chkbxMBox1Ctl
            this.chkbxMBox1Ctl.Name = "chkbxMBox1Ctl";
            this.chkbxMBox1Ctl.Text = "MBox1 Ctl";
            this.chkbxMBox1Ctl.AutoSize = true;
            this.chkbxMBox1Ctl.Location = new Point(6, 176);
            this.gpMailBoxReg.Controls.Add(this.chkbxMBox1Ctl);
            // chkBxMBox1Stat
            this.chkBxMBox1Stat.Name = "chkBxMBox1Stat";
            this.chkBxMBox1Stat.Text = "MBox1 Stat";
            this.chkBxMBox1Stat.AutoSize = true;
            this.chkBxMBox1Stat.Location = new Point(6, 202);
            this.gpMailBoxReg.Controls.Add(this.chkBxMBox1Stat);
            // chkbxMBox1B0
            this.chkbxMBox1B0.Name = "chkbxMBox1B0";
            this.chkbxMBox1B0.Text = "MBox1 B0";
            this.chkbxMBox1B0.AutoSize = true;
            this.chkbxMBox1B0.Location = new Point(6, 228);
            this.gpMailBoxReg.Controls.Add(this.chkbxMBox1B0);
            // chkbxMBox1B1
            this.chkbxMBox1B1.Name = "chkbxMBox1B1";
            this.chkbxMBox1B1.Text = "MBox1 B1";
            this.chkbxMBox1B1.AutoSize = true;
            this.chkbxMBox1B1.Location = new Point(6, 254);
            this.gpMailBoxReg.Controls.Add(this.chkbxMBox1B1);
            // chkbxMbox1B2
            this.chkbxMbox1B2.Name = "chkbxMbox1B2";
            this.chkbxMbox1B2.Text = "Mbox1 B2";
            this.chkbxMbox1B2.AutoSize = true;
            this.chkbxMbox1B2.Location = new Point(6, 280);
            this.gpMailBoxReg.Controls.Add(this.chkbxMbox1B2);
            // chkbxMBox1B3
            this.chkbxMBox1B3.Name = "chkbxMBox1B3";
            this.chkbxMBox1B3.Text = "MBox1 B3";
            this.chkbxMBox1B3.AutoSize = true;
            this.chkbxMBox1B3.Location = new Point(6, 306);
            this.gpMailBoxReg.Controls.Add(this.chkbxMBox1B3);
            // chkbxGpiodEn
            this.chkbxGpiodEn.Name = "chkbxGpiodEn";
            this.chkbxGpiodEn.Text = "Gpiod En";
            this.chkbxGpiodEn.AutoSize = true;
            this.chkbxGpiodEn.Location = new Point(6, 904);
            this.gpPinIOandIntReg.Controls.Add(this.chkbxGpiodEn);
            // chkbxGpiod0Msk
            this.chkbxGpiod0Msk.Name = "chkbxGpiod0Msk";
            this.chkbxGpiod0Msk.Text = "Gpiod0 Msk";
            this.chkbxGpiod0Msk.AutoSize = true;
            this.chkbxGpiod0Msk.Location = new Point(6, 930);
            this.gpPinIOandIntReg.Controls.Add(this.chkbxGpiod0Msk);
            // chkbxGpiod1Msk
            this.chkbxGpiod1Msk.Name = "chkbxGpiod1Msk";
            this.chkbxGpiod1Msk.Text = "Gpiod1 Msk";
            this.chkbxGpiod1Msk.AutoSize = true;
            this.chkbxGpiod1Msk.Location = new Point(6, 956);
            this.gpPinIOandIntReg.Controls.Add(this.chkbxGpiod1Msk);
            // chkBxGpiod2Msk
            this.chkBxGpiod2Msk.Name = "chkBxGpiod2Msk";
            this.chkBxGpiod2Msk.Text = "Gpiod2 Msk";
            this.chkBxGpiod2Msk.AutoSize = true;
            this.chkBxGpiod2Msk.Location = new Point(6, 982);
            this.gpPinIOandIntReg.Controls.Add(this.chkBxGpiod2Msk);
            // chkBxGpiod3Msk
            this.chkBxGpiod3Msk.Name = "chkBxGpiod3Msk";
            this.chkBxGpiod3Msk.Text = "Gpiod3 Msk";
            this.chkBxGpiod3Msk.AutoSize = true;
            this.chkBxGpiod3Msk.Location = new Point(6, 1008);
            this.gpPinIOandIntReg.Controls.Add(this.chkBxGpiod3Msk);
            // chkBxGpiod4Msk
            this.chkBxGpiod4Msk.Name = "chkBxGpiod4Msk";
            this.chkBxGpiod4Msk.Text = "Gpiod4 Msk";
            this.chkBxGpiod4Msk.AutoSize = true;
            this.chkBxGpiod4Msk.Location = new Point(6, 1034);
            this.gpPinIOandIntReg.Controls.Add(this.chkBxGpiod4Msk);
            // chkBoxGpioD5Msk
            this.chkBoxGpioD5Msk.Name = "chkBoxGpioD5Msk";
            this.chkBoxGpioD5Msk.Text = "Box Gpio D5 Msk";
            this.chkBoxGpioD5Msk.AutoSize = true;
            this.chkBoxGpioD5Msk.Location = new Point(6, 1060);
            this.gpPinIOandIntReg.Controls.Add(this.chkBoxGpioD5Msk);
            // chkGpiod6Msk
            this.chkGpiod6Msk.Name = "chkGpiod6Msk";
            this.chkGpiod6Msk.Text = "Gpiod6 Msk";
            this.chkGpiod6Msk.AutoSize = true;
            this.chkGpiod6Msk.Location = new Point(6, 1086);
            this.gpPinIOandIntReg.Controls.Add(this.chkGpiod6Msk);
            // chkBxGpiod7Msk
            this.chkBxGpiod7Msk.Name = "chkBxGpiod7Msk";
            this.chkBxGpiod7Msk.Text = "Gpiod7 Msk";
            this.chkBxGpiod7Msk.AutoSize = true;
            this.chkBxGpiod7Msk.Location = new Point(6, 1112);
            this.gpPinIOandIntReg.Controls.Add(this.chkBxGpiod7Msk);
            // chkBxGpiodInv
            this.chkBxGpiodInv.Name = "chkBxGpiodInv";
            this.chkBxGpiodInv.Text = "Gpiod Inv";
            this.chkBxGpiodInv.AutoSize = true;
            this.chkBxGpiodInv.Location = new Point(6, 1138);
            this.gpPinIOandIntReg.Controls.Add(this.chkBxGpiodInv);
            // chkBxGpiodDat
            this.chkBxGpiodDat.Name = "chkBxGpiodDat";
            this.chkBxGpiodDat.Text = "Gpiod Dat";
            this.chkBxGpiodDat.AutoSize = true;
            this.chkBxGpiodDat.Location = new Point(6, 1164);
            this.gpPinIOandIntReg.Controls.Add(this.chkBxGpiodDat);
            // btnDownloadRegisters
            this.btnDownloadRegisters.Name = "btnDownloadRegisters";
            this.btnDownloadRegisters.Text = "Download Registers";
            this.btnDownloadRegisters.Size = new Size(100, 23);
            this.btnDownloadRegisters.Location = new Point(6, 511);
            this.gpGenericRegReadWrite.Controls.Add(this.btnDownloadRegisters);
            // btnUploadRegisters
            this.btnUploadRegisters.Name = "btnUploadRegisters";
            this.btnUploadRegisters.Text = "Upload Registers";
            this.btnUploadRegisters.Size = new Size(100, 23);
            this.btnUploadRegisters.Location = new Point(6, 537);
            this.gpGenericRegReadWrite.Controls.Add(this.btnUploadRegisters);
            // chkbx_prgbyslv1
            this.chkbx_prgbyslv1.Name = "chkbx_prgbyslv1";
            this.chkbx_prgbyslv1.Text = "prgbyslv1";
            this.chkbx_prgbyslv1.AutoSize = true;
            this.chkbx_prgbyslv1.Location = new Point(6, 1190);
            this.gpPinIOandIntReg.Controls.Add(this.chkbx_prgbyslv1);
            // nudAdditionalUpSlotsOffset
            this.nudAdditionalUpSlotsOffset.Name = "nudAdditionalUpSlotsOffset";
            this.nudAdditionalUpSlotsOffset.Location = new Point(6, 1216);
            this.gpPinIOandIntReg.Controls.Add(this.nudAdditionalUpSlotsOffset);
            // nudAdditionalDnSlotsOffset
            this.nudAdditionalDnSlotsOffset.Name = "nudAdditionalDnSlotsOffset";
            this.nudAdditionalDnSlotsOffset.Location = new Point(6, 1242);
            this.gpPinIOandIntReg.Controls.Add(this.nudAdditionalDnSlotsOffset);
            // chkBxUpConsumeViaMask
            this.chkBxUpConsumeViaMask.Name = "chkBxUpConsumeViaMask";
            this.chkBxUpConsumeViaMask.Text = "Up Consume Via Mask";
            this.chkBxUpConsumeViaMask.AutoSize = true;
            this.chkBxUpConsumeViaMask.Location = new Point(6, 1268);
            this.gpPinIOandIntReg.Controls.Add(this.chkBxUpConsumeViaMask);
            // btnRefresh
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.Size = new Size(100, 23);
            this.btnRefresh.Location = new Point(6, 563);
            this.gpGenericRegReadWrite.Controls.Add(this.btnRefresh);
            // chkBxGpiodgp
            this.chkBxGpiodgp.Name = "chkBxGpiodgp";
            this.chkBxGpiodgp.Text = "Gpiodgp";
            this.chkBxGpiodgp.AutoSize = true;
            this.chkBxGpiodgp.Location = new Point(6, 1294);
            this.gpPinIOandIntReg.Controls.Add(this.chkBxGpiodgp);
            // chkBxSlotEnhancegp
            this.chkBxSlotEnhancegp.Name = "chkBxSlotEnhancegp";
            this.chkBxSlotEnhancegp.Text = "Slot Enhancegp";
            this.chkBxSlotEnhancegp.AutoSize = true;
            this.chkBxSlotEnhancegp.Location = new Point(6, 1320);
            this.gpPinIOandIntReg.Controls.Add(this.chkBxSlotEnhancegp);
            this.MainTab.TabPages.Add(this.MainTab_GeneralView);
            this.MainTab.TabPages.Add(this.MainTab_RegisterView);
            this.tabControl1.TabPages.Add(this.tbConfigAndControl);
            this.tabControl1.TabPages.Add(this.tbID);
            this.tabControl1.TabPages.Add(this.tbInterrupConfig);
            this.tabControl1.TabPages.Add(this.tbAudioConfig);
            this.tabControl1.TabPages.Add(this.tbPinConfig);
            this.tabControl2.TabPages.Add(this.tbPg_ConfigandControl);
            this.tabControl2.TabPages.Add(this.tbPg_ID);
            this.tabControl2.TabPages.Add(this.tbPg_Status);
            this.tabControl2.TabPages.Add(this.tbPg_InterruptandError);
            this.tabControl2.TabPages.Add(this.tbPg_I2CI2SPDMControlandConfig);
            this.tabControl2.TabPages.Add(this.tbPg_PRBS);
            this.tabControl2.TabPages.Add(this.tbPg_PinIOandInterrupt);
            this.tabControl2.TabPages.Add(this.tbPg_GenReg);
            this.tabControl1.TabPages.Add(this.tb_GviewSlotEnhance);
            this.tabControl2.TabPages.Add(this.tbPg_AnalogTuning);
            this.tabControl2.TabPages.Add(this.tbPg_MailBox);
            this.tabControl2.TabPages.Add(this.taPg_SlotEnhance);
            TabPage tbPgOther = new TabPage();
            tbPgOther.Text = "Other Settings";
            flowOther.Dock = DockStyle.Fill;
            flowOther.AutoScroll = true;
            tbPgOther.Controls.Add(flowOther);
            this.MainTab.TabPages.Add(tbPgOther);
            this.MainTab.BringToFront();
            this.MainTab.Selecting += this.MainTab_Selecting;
            this.tabControl2.Selecting += this.tabControl2_Selecting;
            this.btnDownloadRegisters.Click += this.btnDownloadRegisters_Click;
            this.btnUploadRegisters.Click += this.btnUploadRegisters_Click;
            this.chkbx_prgbyslv1.CheckedChanged += this.chkbx_prgbyslv1_CheckedChanged;
            this.chkbx_prgbyslv2.CheckedChanged += this.chkbx_prgbyslv2_CheckedChanged;
            this.chkbx_prgbyslv3.CheckedChanged += this.chkbx_prgbyslv3_CheckedChanged;
            this.chkbx_prgbyslv4.CheckedChanged += this.chkbx_prgbyslv4_CheckedChanged;
            this.lblQmarkTip.Click += this.lblQmarkTip_Click;
            this.lblQmarkTip.MouseLeave += this.lblQmarkTip_MouseLeave;
            this.lblQmarkTip.MouseEnter += this.lblQmarkTip_MouseEnter;
            this.nup_MailBxTimeOut.ValueChanged += this.nup_MailBxTimeOut_ValueChanged;
            this.nup_CustAuthRetryCnt.ValueChanged += this.nup_CustAuthRetryCnt_ValueChanged;
            this.btnGenRegRead.Click += this.btnGenRegRead_Click;
            this.btnGenRegWrite.Click += this.btnGenRegWrite_Click;
            this.textBoxGenRegAddress.Leave += this.textBoxGenRegAddress_Leave;
            this.textBoxGenRegAddress.TextChanged += this.textBoxAddress_TextChanged;
            this.textBoxGenRegData.TextChanged += this.textBoxData_TextChanged;
            this.clearAllToolStripMenuItem.Click += this.clearAllToolStripMenuItem_Click;
            this.selectAllToolStripMenuItem.Click += this.selectAllToolStripMenuItem_Click;
            this.copyToolStripMenuItem.Click += this.copyToolStripMenuItem_Click;
            this.chkBxEditAutoFillRegs.CheckedChanged += this.chkBxEditAutoFillRegs_CheckedChanged;
            this.chkBxAutoConfigNode.CheckedChanged += this.chkBxAutoConfigNode_CheckedChanged;
            this.MasterAddrBox.SelectedIndexChanged += this.MasterAddrBox_SelectedIndexChanged;
            this.nudAdditionalUpSlotsOffset.ValueChanged += this.nudAdditionalUpSlotsOffset_ValueChanged;
            this.nudAdditionalDnSlotsOffset.ValueChanged += this.nudAdditionalDnSlotsOffset_ValueChanged;
            this.chkBxUpConsumeViaMask.CheckedChanged += this.chkBxUpConsumeViaMask_CheckedChanged;
            this.btnRefresh.Click += this.btnRefresh_Click;
            this.chkBxDisableSlotAutoCalc.CheckedChanged += this.chkBxDisableSlotAutoCalc_CheckedChanged;
            this.radioBtn_Mailbox.CheckedChanged += this.radioBtn_Mailbox_CheckedChanged;
            this.txtBox_NodeId.TextChanged += this.txtBox_NodeId_TextChanged;
            this.btnBrowse.Click += this.btnBrowse_Click;
            this.btnBlockRegProgram.Click += this.btnBlockRegProgram_Click;
            this.btnBlockRegEdit.Click += this.btnBlockRegEdit_Click;
            this.chkbxPrgmDuringDscvry.CheckedChanged += this.chkbxPrgmDuringDscvry_CheckedChanged;
            this.rchtextBxA2BRegFile.Leave += this.rchtextBxA2BRegFile_Leave;
            this.chkBxLclPwrd.CheckedChanged += this.chkBxLclPwrd_CheckedChanged;
            this.chkBxA2BConfigCtlgp.CheckedChanged += this.chkBxA2BConfigCtlgp_CheckedChanged;
            this.chkBxIntndErrgp.CheckedChanged += this.chkBxIntndErrgp_CheckedChanged;
            this.chkBxPRBSgp.CheckedChanged += this.chkBxPRBSgp_CheckedChanged;
            this.chkBxA2BStatgp.CheckedChanged += this.chkBxA2BStatgp_CheckedChanged;
            this.chkBxI2CI2SPDMgp.CheckedChanged += this.chkBxI2CI2SPDMgp_CheckedChanged;
            this.chkBxPinIOandIntgp.CheckedChanged += this.chkBxPinIOandIntgp_CheckedChanged;
            this.chkBxIDgp.CheckedChanged += this.chkBxIDgp_CheckedChanged;
            this.chkBxAnalogTuninggp.CheckedChanged += this.chkBxAnalogTuninggp_CheckedChanged;
            this.chkBxMailBoxgp.CheckedChanged += this.chkBxMailBoxgp_CheckedChanged;
            this.chkBxGpiodgp.CheckedChanged += this.chkBxGpiodgp_CheckedChanged;
            this.chkBxSlotEnhancegp.CheckedChanged += this.chkBxSlotEnhancegp_CheckedChanged;
            this.chkBxCompletegp.CheckedChanged += this.chkBxCompletegp_CheckedChanged;
            this.Load += this.a2b_node_properties_win_load;
            this.FormClosing += this.a2b_node_properties_win_FormClosing;
            this.MainTab.Click += this.MainTab_Click;
            this.tabControl1.Click += this.tabControl1_Click;
            this.tabControl2.Click += this.tabControl2_Click;
            this.MainTab.KeyDown += this.MainTab_KeyDown;
            this.txtBxMasterRespCycs.LostFocus += this.txtBxMasterRespCycs_LostFocus;
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(800, 640);
            this.Name = "zaltemex42xnodeproperties_win";
            this.Text = "Device Properties";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
