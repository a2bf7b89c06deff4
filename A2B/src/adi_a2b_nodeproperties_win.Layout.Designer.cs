// Plain layout of the window's controls: the part the designer kept, written from the fields the
// code reads and the handlers it defines.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace A2B
{
    public partial class adi_a2b_nodeproperties_win
    {
        private Button btnApplyNewResp;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            FlowLayoutPanel flowBottom = new FlowLayoutPanel();
            this.chkBxCompletegp = new CheckBox();
            this.BtnRead = new Button();
            this.BtnWrite = new Button();
            this.checkBxShwAllRegs = new CheckBox();
            this.NodeProp_tooltip = new ToolTip(this.components);
            this.panelI2caddresses = new Panel();
            this.lblMasterI2CAddr = new Label();
            this.textBoxAdiA2bBusI2C = new TextBox();
            this.textBoxAdiA2bMasterI2C = new TextBox();
            this.lblBusI2CAddr = new Label();
            this.MainTab = new TabControl();
            this.MainTab_GeneralView = new TabPage();
            this.MainTab_RegisterView = new TabPage();
            this.tabControl1 = new TabControl();
            this.tbConfigAndControl = new TabPage();
            this.tbID = new TabPage();
            this.tbInterrupConfig = new TabPage();
            this.tbAudioConfig = new TabPage();
            this.tbPinConfig = new TabPage();
            this.gp_ConfigCommon = new GroupBox();
            this.lb_upstreamslotSize = new Label();
            this.cb_upstreamslotSize = new ComboBox();
            this.gp_Id = new GroupBox();
            this.lb_Capability = new Label();
            this.lb_Vendor = new Label();
            this.lb_Version = new Label();
            this.cmBx_Version = new ComboBox();
            this.lb_Product = new Label();
            this.gp_I2S = new GroupBox();
            this.txtBx_SyncOffsetValue = new TextBox();
            this.trackBar_SyncOffset = new TrackBar();
            this.lb_SyncOffset = new Label();
            this.lb_I2SRate = new Label();
            this.cmBx_I2SRate = new ComboBox();
            this.bt_RXInterleave = new Button();
            this.btEarlySync = new Button();
            this.bt_INVSyncPolarity = new Button();
            this.lb_TXInterleave = new Label();
            this.lb_EarlySync = new Label();
            this.lb_TDMSlotSize = new Label();
            this.cmBx_TDMSlotSize = new ComboBox();
            this.lb_TDMMode = new Label();
            this.cmBx_TDMMode = new ComboBox();
            this.lb_INVSyncPolarity = new Label();
            this.gp_Config = new GroupBox();
            this.lb_IO6 = new Label();
            this.lb_InterruptFrameCRCError = new Label();
            this.lb_I2CError = new Label();
            this.lb_IO3 = new Label();
            this.lb_IO5 = new Label();
            this.lb_IO4 = new Label();
            this.lb_DataParityError = new Label();
            this.lb_BitErrorCountOverflowError = new Label();
            this.lb_PowerError = new Label();
            this.bt_DataDecodingError = new Button();
            this.bt_HeaderCountError = new Button();
            this.lb_HeaderCountError = new Label();
            this.lb_CRCError = new Label();
            this.lb_DataDecodingError = new Label();
            this.lb_IO0 = new Label();
            this.lb_IO2 = new Label();
            this.lb_IO1 = new Label();
            this.bt_IO6 = new Button();
            this.bt_IO5 = new Button();
            this.bt_IO4 = new Button();
            this.bt_IO3 = new Button();
            this.bt_IO2 = new Button();
            this.bt_IO1 = new Button();
            this.bt_IO0 = new Button();
            this.bt_DiscoveryCompletion = new Button();
            this.bt_InterruptFrameCRCError = new Button();
            this.bt_I2CError = new Button();
            this.bt_BitErrorCountOverflowError = new Button();
            this.bt_PowerError = new Button();
            this.bt_DataParityError = new Button();
            this.bt_CRCError = new Button();
            this.lb_DiscoveryCompletion = new Label();
            this.gp_PDM = new GroupBox();
            this.lb_HighPassFilterCutOff = new Label();
            this.cmBx_HighPassFilterCutOff = new ComboBox();
            this.bt_HighPassFilter = new Button();
            this.lb_HighPassFilter = new Label();
            this.bt_PDM1 = new Button();
            this.lb_PDM1 = new Label();
            this.lb_PDM1Slots = new Label();
            this.cmBx_PDM1Slots = new ComboBox();
            this.bt_PDM0 = new Button();
            this.lb_PDM0 = new Label();
            this.lb_PDM0Slots = new Label();
            this.cmBx_PDM0Slots = new ComboBox();
            this.tabControl2 = new TabControl();
            this.tbPg_ConfigandControl = new TabPage();
            this.gpCtrlAndConfigRegs = new GroupBox();
            this.chkBxA2BConfigCtlgp = new CheckBox();
            this.chkBxDiscvry = new CheckBox();
            this.textBoxRegDiscvry = new TextBox();
            this.lblDiscvryAddr = new Label();
            this.chkBxControl = new CheckBox();
            this.textBoxRegControl = new TextBox();
            this.lblControlAddr = new Label();
            this.chkBxDatctl = new CheckBox();
            this.textBoxRegDatctl = new TextBox();
            this.lblDatctlAddr = new Label();
            this.chkBxSlotfmt = new CheckBox();
            this.textBoxRegSlotfmt = new TextBox();
            this.lblSlotfmtAddr = new Label();
            this.chkBxRespcycs = new CheckBox();
            this.textBoxRegRespcycs = new TextBox();
            this.lblRespcycsAddr = new Label();
            this.chkBxUpslots = new CheckBox();
            this.textBoxRegUpslots = new TextBox();
            this.lblUpslotsAddr = new Label();
            this.chkBxDnslots = new CheckBox();
            this.textBoxRegDnslots = new TextBox();
            this.lblDnslotsAddr = new Label();
            this.chkBxLupslots = new CheckBox();
            this.textBoxRegLupslots = new TextBox();
            this.lblLupslotsAddr = new Label();
            this.chkBxLdnslots = new CheckBox();
            this.textBoxRegLdnslots = new TextBox();
            this.lblLdnslotsAddr = new Label();
            this.chkBxBcdnslots = new CheckBox();
            this.textBoxRegBcdnslots = new TextBox();
            this.lblBcdnslotsAddr = new Label();
            this.chkBxSwctl = new CheckBox();
            this.textBoxRegSwctl = new TextBox();
            this.lblSwctlAddr = new Label();
            this.chkBxNodeadr = new CheckBox();
            this.textBoxRegNodeadr = new TextBox();
            this.lblNodeadrAddr = new Label();
            this.tbPg_ID = new TabPage();
            this.gpIDRegs = new GroupBox();
            this.chkBxIDgp = new CheckBox();
            this.chkBxCapability = new CheckBox();
            this.textBoxRegCapability = new TextBox();
            this.lblCapabilityAddr = new Label();
            this.chkBxVersion = new CheckBox();
            this.textBoxRegVersion = new TextBox();
            this.lblVersionAddr = new Label();
            this.chkBxProduct = new CheckBox();
            this.textBoxRegProduct = new TextBox();
            this.lblProductAddr = new Label();
            this.chkBxVendor = new CheckBox();
            this.textBoxRegVendor = new TextBox();
            this.lblVendorAddr = new Label();
            this.tbPg_Status = new TabPage();
            this.gpStatusRegs = new GroupBox();
            this.chkBxA2BStatgp = new CheckBox();
            this.chkBxDiscstat = new CheckBox();
            this.textBoxRegDiscstat = new TextBox();
            this.lblDiscstatAddr = new Label();
            this.chkBxNode = new CheckBox();
            this.textBoxRegNode = new TextBox();
            this.lblNodeAddr = new Label();
            this.chkBxSwstat = new CheckBox();
            this.textBoxRegSwstat = new TextBox();
            this.lblSwstatAddr = new Label();
            this.tbPg_InterruptandError = new TabPage();
            this.gpIntAndErrorRegs = new GroupBox();
            this.chkBxGenerr = new CheckBox();
            this.textBoxRegGenerr = new TextBox();
            this.lblGenerrAddr = new Label();
            this.chkBxRaise = new CheckBox();
            this.textBoxRegRaise = new TextBox();
            this.lblRaiseAddr = new Label();
            this.chkBxIntndErrgp = new CheckBox();
            this.chkBxBecnt = new CheckBox();
            this.textBoxRegBecnt = new TextBox();
            this.lblBecntAddr = new Label();
            this.chkBxBecctl = new CheckBox();
            this.textBoxRegBecctl = new TextBox();
            this.lblBecctlAddr = new Label();
            this.chkBxIntmsk2 = new CheckBox();
            this.textBoxRegIntmsk2 = new TextBox();
            this.lblIntmsk2Addr = new Label();
            this.chkBxIntmsk1 = new CheckBox();
            this.textBoxRegIntmsk1 = new TextBox();
            this.lblIntmsk1Addr = new Label();
            this.chkBxIntmsk0 = new CheckBox();
            this.textBoxRegIntmsk0 = new TextBox();
            this.lblIntmsk0Addr = new Label();
            this.chkBxIntpnd2 = new CheckBox();
            this.textBoxRegIntpnd2 = new TextBox();
            this.lblIntpnd2Addr = new Label();
            this.chkBxIntpnd1 = new CheckBox();
            this.textBoxRegIntpnd1 = new TextBox();
            this.lblIntpnd1Addr = new Label();
            this.chkBxIntpnd0 = new CheckBox();
            this.textBoxRegIntpnd0 = new TextBox();
            this.lblIntpnd0Addr = new Label();
            this.chkBxInttype = new CheckBox();
            this.textBoxRegInttype = new TextBox();
            this.lblInttypeAddr = new Label();
            this.chkBxIntsrc = new CheckBox();
            this.textBoxRegIntsrc = new TextBox();
            this.lblIntsrcAddr = new Label();
            this.chkBxIntstat = new CheckBox();
            this.textBoxRegIntstat = new TextBox();
            this.lblIntstatAddr = new Label();
            this.tbPg_I2CI2SPDMControlandConfig = new TabPage();
            this.gpI2CI2SPDMRegs = new GroupBox();
            this.lblI2srxoffsetAddr = new Label();
            this.chkBxI2stest = new CheckBox();
            this.textBoxRegI2stest = new TextBox();
            this.lblI2stestAddr = new Label();
            this.chkBxChip = new CheckBox();
            this.textBoxRegChip = new TextBox();
            this.lblChipAddr = new Label();
            this.chkBxI2CI2SPDMgp = new CheckBox();
            this.chkBxErrmgmt = new CheckBox();
            this.textBoxRegErrmgmt = new TextBox();
            this.lblErrmgmtAddr = new Label();
            this.chkBxPdmctl = new CheckBox();
            this.textBoxRegPdmctl = new TextBox();
            this.lblPdmctlAddr = new Label();
            this.chkBxSyncoffset = new CheckBox();
            this.textBoxRegSyncoffset = new TextBox();
            this.lblSyncoffsetAddr = new Label();
            this.chkBxI2srxoffset = new CheckBox();
            this.textBoxRegI2srxoffset = new TextBox();
            this.chkBxI2stxoffset = new CheckBox();
            this.textBoxRegI2stxoffset = new TextBox();
            this.lblI2stxoffsetAddr = new Label();
            this.chkBxI2srate = new CheckBox();
            this.textBoxRegI2srate = new TextBox();
            this.lblI2srateAddr = new Label();
            this.chkBxI2scfg = new CheckBox();
            this.textBoxRegI2scfg = new TextBox();
            this.lblI2scfgAddr = new Label();
            this.chkBxI2sgcfg = new CheckBox();
            this.textBoxRegI2sgcfg = new TextBox();
            this.lblI2sgcfgAddr = new Label();
            this.chkBxPllctl = new CheckBox();
            this.textBoxRegPllctl = new TextBox();
            this.lblPllctlAddr = new Label();
            this.chkBxI2ccfg = new CheckBox();
            this.textBoxRegConfig = new TextBox();
            this.lblI2ccfgAddr = new Label();
            this.tbPg_PRBS = new TabPage();
            this.gpPRBSRegs = new GroupBox();
            this.chkBxPRBSgp = new CheckBox();
            this.chkBxSeed3 = new CheckBox();
            this.textBoxRegSeed3 = new TextBox();
            this.lblSeed3Addr = new Label();
            this.chkBxSeed2 = new CheckBox();
            this.textBoxRegSeed2 = new TextBox();
            this.lblSeed2Addr = new Label();
            this.chkBxSeed1 = new CheckBox();
            this.textBoxRegSeed1 = new TextBox();
            this.lblSeed1Addr = new Label();
            this.chkBxSeed0 = new CheckBox();
            this.textBoxRegSeed0 = new TextBox();
            this.lblSeed0Addr = new Label();
            this.chkBxErrcnt3 = new CheckBox();
            this.textBoxRegErrcnt3 = new TextBox();
            this.lblErrcnt3Addr = new Label();
            this.chkBxErrcnt2 = new CheckBox();
            this.textBoxRegErrcnt2 = new TextBox();
            this.lblErrcnt2Addr = new Label();
            this.chkBxErrcnt1 = new CheckBox();
            this.textBoxRegErrcnt1 = new TextBox();
            this.lblErrcnt1Addr = new Label();
            this.chkBxErrcnt0 = new CheckBox();
            this.textBoxRegErrcnt0 = new TextBox();
            this.lblErrcnt0Addr = new Label();
            this.chkBxTestmode = new CheckBox();
            this.textBoxRegTestmode = new TextBox();
            this.lblTestmodeAddr = new Label();
            this.tbPg_PinIOandInterrupt = new TabPage();
            this.gpPinIOandIntReg = new GroupBox();
            this.chkBxPinIOandIntgp = new CheckBox();
            this.chkBxPincfg = new CheckBox();
            this.textBoxRegPincfg = new TextBox();
            this.lblPincfgAddr = new Label();
            this.chkBxPintinv = new CheckBox();
            this.textBoxRegPintinv = new TextBox();
            this.lblPintinvAddr = new Label();
            this.chkBxPinten = new CheckBox();
            this.textBoxRegPinten = new TextBox();
            this.lblPintenAddr = new Label();
            this.chkBxGpioin = new CheckBox();
            this.textBoxRegGpioin = new TextBox();
            this.lblGpioinAddr = new Label();
            this.chkBxGpioien = new CheckBox();
            this.textBoxRegGpioien = new TextBox();
            this.lblGpioienAddr = new Label();
            this.chkBxGpiooen = new CheckBox();
            this.textBoxRegGpiooen = new TextBox();
            this.lblGpiooenAddr = new Label();
            this.chkBxGpiodatclr = new CheckBox();
            this.textBoxRegGpiodatclr = new TextBox();
            this.lblGpiodatclrAddr = new Label();
            this.chkBxGpiodatset = new CheckBox();
            this.textBoxRegGpiodatset = new TextBox();
            this.lblGpiodatsetAddr = new Label();
            this.chkBxGpiodat = new CheckBox();
            this.textBoxRegGpiodat = new TextBox();
            this.lblGpiodatAddr = new Label();
            this.chkBxClkcfg = new CheckBox();
            this.textBoxRegClkcfg = new TextBox();
            this.lblClkcfgAddr = new Label();
            this.gp_GPIO_Output = new GroupBox();
            this.gp_ConfigNode = new GroupBox();
            this.Btn_GPIO6_interrupt = new Button();
            this.Btn_GPIO5_interrupt = new Button();
            this.Btn_GPIO4_interrupt = new Button();
            this.Btn_GPIO3_interrupt = new Button();
            this.Btn_GPIO2_interrupt = new Button();
            this.Btn_GPIO1_interrupt = new Button();
            this.Btn_GPIO0_interrupt = new Button();
            this.Btn_GPIO6_polarity = new Button();
            this.Btn_GPIO5_polarity = new Button();
            this.Btn_GPIO4_polarity = new Button();
            this.Btn_GPIO3_polarity = new Button();
            this.Btn_GPIO2_polarity = new Button();
            this.Btn_GPIO1_polarity = new Button();
            this.Btn_GPIO0_polarity = new Button();
            this.Btn_GPIO6_output = new Button();
            this.Btn_GPIO5_output = new Button();
            this.Btn_GPIO1_output = new Button();
            this.Btn_GPIO2_output = new Button();
            this.Btn_GPIO4_output = new Button();
            this.Btn_GPIO3_output = new Button();
            this.Btn_GPIO0_output = new Button();
            this.CmbBx_GPIO6 = new ComboBox();
            this.CmbBx_GPIO5 = new ComboBox();
            this.CmbBx_GPIO4 = new ComboBox();
            this.CmbBx_GPIO3 = new ComboBox();
            this.CmbBx_GPIO2 = new ComboBox();
            this.CmbBx_GPIO1 = new ComboBox();
            this.lb_GPIO6 = new Label();
            this.lb_GPIO5 = new Label();
            this.lb_GPIO4 = new Label();
            this.lb_GPIO3 = new Label();
            this.lb_GPIO2 = new Label();
            this.lb_GPIO1 = new Label();
            this.lb_GPIO0 = new Label();
            this.lb_RegisterValueHeader_ConfigandControl = new Label();
            this.lb_RegisterAddrHeader_ConfigandControl = new Label();
            this.lb_RegisterHeader_ConfigandControl = new Label();
            this.lb_RegisterValueHeader_ID = new Label();
            this.lb_RegisterAddrHeader_ID = new Label();
            this.lb_RegisterHeader_ID = new Label();
            this.lb_RegisterValueHeader_Status = new Label();
            this.lb_RegisterAddrHeader_Status = new Label();
            this.lb_RegisterHeader_Status = new Label();
            this.lb_RegisterValueHeader_InterruptandError = new Label();
            this.lb_RegisterAddrHeader_InterruptandError = new Label();
            this.lb_RegisterHeader_InterruptandError = new Label();
            this.lb_RegisterValueHeader_CtrlandConfig = new Label();
            this.lb_RegisterAddrHeader_CtrlandConfig = new Label();
            this.lb_RegisterHeader_CtrlandConfig = new Label();
            this.lb_RegisterValueHeader_PRBS = new Label();
            this.lb_RegisterAddrHeader_PRBS = new Label();
            this.lb_RegisterHeader_PRBS = new Label();
            this.lb_RegisterValueHeader_IO = new Label();
            this.lb_RegisterAddrHeader_IO = new Label();
            this.lb_RegisterHeader_IO = new Label();
            this.gp_PINCFG = new GroupBox();
            this.btn_DigitalPinDriverStrength = new Button();
            this.lb_DigitalPinDriverStrength = new Label();
            this.ptbx_GPIO0_rising = new PictureBox();
            this.ptbx_GPIO0_falling = new PictureBox();
            this.ptbx_GPIO6_falling = new PictureBox();
            this.ptbx_GPIO6_rising = new PictureBox();
            this.ptbx_GPIO5_falling = new PictureBox();
            this.ptbx_GPIO5_rising = new PictureBox();
            this.ptbx_GPIO4_falling = new PictureBox();
            this.ptbx_GPIO4_rising = new PictureBox();
            this.ptbx_GPIO3_falling = new PictureBox();
            this.ptbx_GPIO3_rising = new PictureBox();
            this.ptbx_GPIO2_falling = new PictureBox();
            this.ptbx_GPIO2_rising = new PictureBox();
            this.ptbx_GPIO1_falling = new PictureBox();
            this.ptbx_GPIO1_rising = new PictureBox();
            this.lb_RxOffset = new Label();
            this.lb_TxOffset = new Label();
            this.ptBx_TXBCLKPolarity_falling = new PictureBox();
            this.ptBx_RXBCLKPolarity_falling = new PictureBox();
            this.ptBx_INVSyncPolarity_falling = new PictureBox();
            this.bt_PinRX0 = new Button();
            this.lb_PinRX1 = new Label();
            this.bt_PinTX0 = new Button();
            this.lb_PinRX0 = new Label();
            this.bt_PinRX1 = new Button();
            this.lb_PinTX1 = new Label();
            this.bt_PinTX1 = new Button();
            this.lb_PinTX0 = new Label();
            this.bt_TXBCLKPolarity = new Button();
            this.bt_RXBCLKPolarity = new Button();
            this.lb_TXBCLKPolarity = new Label();
            this.lb_RXBCLKPolarity = new Label();
            this.lb_RXInterleave = new Label();
            this.lb_SyncMode = new Label();
            this.bt_SyncMode = new Button();
            this.bt_TXInterleave = new Button();
            this.ptBx_RXBCLKPolarity_rising = new PictureBox();
            this.ptBx_INVSyncPolarity_rising = new PictureBox();
            this.ptBx_TXBCLKPolarity_rising = new PictureBox();
            this.lb_TXTristateBefore = new Label();
            this.bt_TXTristateAfter = new Button();
            this.bt_TXTristateBefore = new Button();
            this.lb_TXTristateAfter = new Label();
            this.bt_ReduceRetransmit = new Button();
            this.lb_ReduceRetransmit = new Label();
            this.lb_downstreamslotSize = new Label();
            this.cb_downstreamslotSize = new ComboBox();
            this.cb_BCLKRate = new ComboBox();
            this.lb_I2CEarlyAck = new Label();
            this.lb_BCLKRate = new Label();
            this.bt_downstreamEnable = new Button();
            this.lb_downstreamEnable = new Label();
            this.bt_upstreamEnable = new Button();
            this.lb_upstreamEnable = new Label();
            this.bt_upstreamConpression = new Button();
            this.bt_downstreamConpression = new Button();
            this.lb_upstreamConpression = new Label();
            this.lb_downstreamConpression = new Label();
            this.cb_PLLTimeBase = new ComboBox();
            this.lb_PLLTimeBase = new Label();
            this.CmbBx_GPIO0 = new ComboBox();
            this.txtBx_Vendor = new TextBox();
            this.txtBx_Product = new TextBox();
            this.txtBx_RxOffsetValue = new TextBox();
            this.txtBx_TxOffsetValue = new TextBox();
            this.trackBar_RxOffset = new TrackBar();
            this.trackBar_TxOffset = new TrackBar();
            this.cb_I2CInterfaceFrequency = new ComboBox();
            this.lb_SuperframeRate = new Label();
            this.lb_I2CInterfaceFrequency = new Label();
            this.cb_SuperframeRate = new ComboBox();
            this.bt_I2CEarlyAck = new Button();
            this.cb_CodecClockRate = new ComboBox();
            this.lb_CodecClockRate = new Label();
            this.panel_AudioConfig = new Panel();
            this.gpRespCycs = new GroupBox();
            this.txtBxMasterRespCycs = new TextBox();
            this.nupRespMulFactor = new NumericUpDown();
            this.lblSlaveNodeIdxLegend = new Label();
            this.lblMasterRespLegend = new Label();
            this.lblxN = new Label();
            this.lblMminus = new Label();
            this.bt_SlaveInterrupt = new Button();
            this.lb_SlaveInterrupt = new Label();
            this.txtBx_Capability = new TextBox();
            this.lb_BroadCastDownstreamSlots = new Label();
            this.nup_BroadcastDowstreamSlots = new NumericUpDown();
            this.pictureBox1 = new PictureBox();
            this.tbPg_GenReg = new TabPage();
            this.label2 = new Label();
            this.gpGenericRegReadWrite = new GroupBox();
            this.lblData = new Label();
            this.lblAddress = new Label();
            this.textBoxGenRegAddress = new TextBox();
            this.btnGenRegWrite = new Button();
            this.textBoxGenRegData = new TextBox();
            this.lblRegister = new Label();
            this.rchBoxNodeProgResults = new RichTextBox();
            this.btnGenRegRead = new Button();
            this.ctxtNodeProgRightClick = new ContextMenuStrip(this.components);
            this.selectAllToolStripMenuItem = new ToolStripMenuItem();
            this.clearAllToolStripMenuItem = new ToolStripMenuItem();
            this.copyToolStripMenuItem = new ToolStripMenuItem();
            this.comboBxRegisterName = new ComboBox();
            this.chkBxEditAutoFillRegs = new CheckBox();
            this.chkBxUpdateRESPtoAllSlaves = new CheckBox();
            this.chkBxAutoCalcMasterRespCycs = new CheckBox();
            this.chkBxAutoConfigNode = new CheckBox();
            this.lblMasterRespcycs = new Label();
            this.MasterAddrBox = new ComboBox();
            this.bt_SRFMiss = new Button();
            this.lb_SRFMiss = new Label();
            this.lbCableLength = new Label();
            this.nup_CableLen = new NumericUpDown();
            this.btnRefresh = new Button();
            this.lblDumpRegisters = new Label();
            this.btnDownloadRegisters = new Button();
            this.btnUploadRegisters = new Button();
            this.chkBox_CutmNodeId = new CheckBox();
            this.grpBox_CustomNodeId = new GroupBox();
            this.grpBox_NodeIdFrmMem = new GroupBox();
            this.label71 = new Label();
            this.rdNodeIdNumber = new RadioButton();
            this.rdNodeIdString = new RadioButton();
            this.cmbBox_RdMemAddrWidth = new ComboBox();
            this.numUpDwn_RdMemDevAddr = new adi_a2b_peripheralproperties_win.HexNumericUpDown();
            this.label69 = new Label();
            this.label74 = new Label();
            this.label70 = new Label();
            this.numUpDwn_RdMemAddr = new adi_a2b_peripheralproperties_win.HexNumericUpDown();
            this.txtBox_NodeId = new TextBox();
            this.label68 = new Label();
            this.cmbBox_Gpio6 = new ComboBox();
            this.cmbBox_Gpio5 = new ComboBox();
            this.cmbBox_Gpio4 = new ComboBox();
            this.cmbBox_Gpio3 = new ComboBox();
            this.cmbBox_Gpio2 = new ComboBox();
            this.cmbBox_Gpio1 = new ComboBox();
            this.cmbBox_Gpio0 = new ComboBox();
            this.label39 = new Label();
            this.label40 = new Label();
            this.label41 = new Label();
            this.label42 = new Label();
            this.label43 = new Label();
            this.label44 = new Label();
            this.label45 = new Label();
            this.radioBtn_GpioPins = new RadioButton();
            this.radioBtn_Memory = new RadioButton();
            this.lblReadFrm = new Label();
            this.grpBox_TransAuthentication = new GroupBox();
            this.chkBox_IgnoreTranscvrAuth = new CheckBox();
            this.chkBxLclPwrd = new CheckBox();
            this.btnApplyNewResp = new Button();
            this.SuspendLayout();
            // chkBxCompletegp
            this.chkBxCompletegp.Name = "chkBxCompletegp";
            this.chkBxCompletegp.Text = "Completegp";
            this.chkBxCompletegp.AutoSize = true;
            flowBottom.Controls.Add(this.chkBxCompletegp);
            // BtnRead
            this.BtnRead.Name = "BtnRead";
            this.BtnRead.Text = "Btn Read";
            this.BtnRead.Size = new Size(100, 23);
            flowBottom.Controls.Add(this.BtnRead);
            // BtnWrite
            this.BtnWrite.Name = "BtnWrite";
            this.BtnWrite.Text = "Btn Write";
            this.BtnWrite.Size = new Size(100, 23);
            flowBottom.Controls.Add(this.BtnWrite);
            // checkBxShwAllRegs
            this.checkBxShwAllRegs.Name = "checkBxShwAllRegs";
            this.checkBxShwAllRegs.Text = "check Bx Shw All Regs";
            this.checkBxShwAllRegs.AutoSize = true;
            flowBottom.Controls.Add(this.checkBxShwAllRegs);
            // panelI2caddresses
            this.panelI2caddresses.Name = "panelI2caddresses";
            this.panelI2caddresses.Size = new Size(520, 124);
            this.panelI2caddresses.AutoScroll = true;
            flowBottom.Controls.Add(this.panelI2caddresses);
            // lblMasterI2CAddr
            this.lblMasterI2CAddr.Name = "lblMasterI2CAddr";
            this.lblMasterI2CAddr.Text = "Master I2 CAddr";
            this.lblMasterI2CAddr.AutoSize = true;
            this.lblMasterI2CAddr.Location = new Point(6, 6);
            this.panelI2caddresses.Controls.Add(this.lblMasterI2CAddr);
            // textBoxAdiA2bBusI2C
            this.textBoxAdiA2bBusI2C.Name = "textBoxAdiA2bBusI2C";
            this.textBoxAdiA2bBusI2C.Location = new Point(6, 32);
            this.panelI2caddresses.Controls.Add(this.textBoxAdiA2bBusI2C);
            // textBoxAdiA2bMasterI2C
            this.textBoxAdiA2bMasterI2C.Name = "textBoxAdiA2bMasterI2C";
            this.textBoxAdiA2bMasterI2C.Location = new Point(6, 58);
            this.panelI2caddresses.Controls.Add(this.textBoxAdiA2bMasterI2C);
            // lblBusI2CAddr
            this.lblBusI2CAddr.Name = "lblBusI2CAddr";
            this.lblBusI2CAddr.Text = "Bus I2 CAddr";
            this.lblBusI2CAddr.AutoSize = true;
            this.lblBusI2CAddr.Location = new Point(6, 84);
            this.panelI2caddresses.Controls.Add(this.lblBusI2CAddr);
            // MainTab
            this.MainTab.Name = "MainTab";
            this.MainTab.Dock = DockStyle.Fill;
            this.Controls.Add(this.MainTab);
            // MainTab_GeneralView
            this.MainTab_GeneralView.Name = "MainTab_GeneralView";
            this.MainTab_GeneralView.Text = "General View";
            this.MainTab_GeneralView.AutoScroll = true;
            // MainTab_RegisterView
            this.MainTab_RegisterView.Name = "MainTab_RegisterView";
            this.MainTab_RegisterView.Text = "Register View";
            this.MainTab_RegisterView.AutoScroll = true;
            // tabControl1
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Dock = DockStyle.Fill;
            this.MainTab_GeneralView.Controls.Add(this.tabControl1);
            // tbConfigAndControl
            this.tbConfigAndControl.Name = "tbConfigAndControl";
            this.tbConfigAndControl.Text = "Config And Control";
            this.tbConfigAndControl.AutoScroll = true;
            // tbID
            this.tbID.Name = "tbID";
            this.tbID.Text = "ID";
            this.tbID.AutoScroll = true;
            // tbInterrupConfig
            this.tbInterrupConfig.Name = "tbInterrupConfig";
            this.tbInterrupConfig.Text = "Interrup Config";
            this.tbInterrupConfig.AutoScroll = true;
            // tbAudioConfig
            this.tbAudioConfig.Name = "tbAudioConfig";
            this.tbAudioConfig.Text = "Audio Config";
            this.tbAudioConfig.AutoScroll = true;
            // tbPinConfig
            this.tbPinConfig.Name = "tbPinConfig";
            this.tbPinConfig.Text = "Pin Config";
            this.tbPinConfig.AutoScroll = true;
            // gp_ConfigCommon
            this.gp_ConfigCommon.Name = "gp_ConfigCommon";
            this.gp_ConfigCommon.Text = "Config Common";
            this.gp_ConfigCommon.Size = new Size(520, 72);
            this.gp_ConfigCommon.Location = new Point(6, 6);
            this.tbConfigAndControl.Controls.Add(this.gp_ConfigCommon);
            // lb_upstreamslotSize
            this.lb_upstreamslotSize.Name = "lb_upstreamslotSize";
            this.lb_upstreamslotSize.Text = "upstreamslot Size";
            this.lb_upstreamslotSize.AutoSize = true;
            this.lb_upstreamslotSize.Location = new Point(6, 20);
            this.gp_ConfigCommon.Controls.Add(this.lb_upstreamslotSize);
            // cb_upstreamslotSize
            this.cb_upstreamslotSize.Name = "cb_upstreamslotSize";
            this.cb_upstreamslotSize.Items.AddRange(new object[] { "0", "1", "2", "3", "4", "5", "6", "7" });
            this.cb_upstreamslotSize.Location = new Point(6, 46);
            this.gp_ConfigCommon.Controls.Add(this.cb_upstreamslotSize);
            // gp_Id
            this.gp_Id.Name = "gp_Id";
            this.gp_Id.Text = "Id";
            this.gp_Id.Size = new Size(520, 150);
            this.gp_Id.Location = new Point(6, 6);
            this.tbID.Controls.Add(this.gp_Id);
            // lb_Capability
            this.lb_Capability.Name = "lb_Capability";
            this.lb_Capability.Text = "Capability";
            this.lb_Capability.AutoSize = true;
            this.lb_Capability.Location = new Point(6, 20);
            this.gp_Id.Controls.Add(this.lb_Capability);
            // lb_Vendor
            this.lb_Vendor.Name = "lb_Vendor";
            this.lb_Vendor.Text = "Vendor";
            this.lb_Vendor.AutoSize = true;
            this.lb_Vendor.Location = new Point(6, 46);
            this.gp_Id.Controls.Add(this.lb_Vendor);
            // lb_Version
            this.lb_Version.Name = "lb_Version";
            this.lb_Version.Text = "Version";
            this.lb_Version.AutoSize = true;
            this.lb_Version.Location = new Point(6, 72);
            this.gp_Id.Controls.Add(this.lb_Version);
            // cmBx_Version
            this.cmBx_Version.Name = "cmBx_Version";
            this.cmBx_Version.Items.AddRange(new object[] { "0", "1", "2" });
            this.cmBx_Version.Location = new Point(6, 98);
            this.gp_Id.Controls.Add(this.cmBx_Version);
            // lb_Product
            this.lb_Product.Name = "lb_Product";
            this.lb_Product.Text = "Product";
            this.lb_Product.AutoSize = true;
            this.lb_Product.Location = new Point(6, 124);
            this.gp_Id.Controls.Add(this.lb_Product);
            // gp_I2S
            this.gp_I2S.Name = "gp_I2S";
            this.gp_I2S.Text = "I2 S";
            this.gp_I2S.Size = new Size(520, 410);
            this.gp_I2S.Location = new Point(6, 6);
            this.tbInterrupConfig.Controls.Add(this.gp_I2S);
            // txtBx_SyncOffsetValue
            this.txtBx_SyncOffsetValue.Name = "txtBx_SyncOffsetValue";
            this.txtBx_SyncOffsetValue.Location = new Point(6, 20);
            this.gp_I2S.Controls.Add(this.txtBx_SyncOffsetValue);
            // trackBar_SyncOffset
            this.trackBar_SyncOffset.Name = "trackBar_SyncOffset";
            this.trackBar_SyncOffset.Location = new Point(6, 46);
            this.gp_I2S.Controls.Add(this.trackBar_SyncOffset);
            // lb_SyncOffset
            this.lb_SyncOffset.Name = "lb_SyncOffset";
            this.lb_SyncOffset.Text = "Sync Offset";
            this.lb_SyncOffset.AutoSize = true;
            this.lb_SyncOffset.Location = new Point(6, 72);
            this.gp_I2S.Controls.Add(this.lb_SyncOffset);
            // lb_I2SRate
            this.lb_I2SRate.Name = "lb_I2SRate";
            this.lb_I2SRate.Text = "I2 SRate";
            this.lb_I2SRate.AutoSize = true;
            this.lb_I2SRate.Location = new Point(6, 98);
            this.gp_I2S.Controls.Add(this.lb_I2SRate);
            // cmBx_I2SRate
            this.cmBx_I2SRate.Name = "cmBx_I2SRate";
            this.cmBx_I2SRate.Items.AddRange(new object[] { "0", "1", "2" });
            this.cmBx_I2SRate.Location = new Point(6, 124);
            this.gp_I2S.Controls.Add(this.cmBx_I2SRate);
            // bt_RXInterleave
            this.bt_RXInterleave.Name = "bt_RXInterleave";
            this.bt_RXInterleave.Text = "RXInterleave";
            this.bt_RXInterleave.Size = new Size(100, 23);
            this.bt_RXInterleave.Location = new Point(6, 150);
            this.gp_I2S.Controls.Add(this.bt_RXInterleave);
            // btEarlySync
            this.btEarlySync.Name = "btEarlySync";
            this.btEarlySync.Text = "Early Sync";
            this.btEarlySync.Size = new Size(100, 23);
            this.btEarlySync.Location = new Point(6, 176);
            this.gp_I2S.Controls.Add(this.btEarlySync);
            // bt_INVSyncPolarity
            this.bt_INVSyncPolarity.Name = "bt_INVSyncPolarity";
            this.bt_INVSyncPolarity.Text = "INVSync Polarity";
            this.bt_INVSyncPolarity.Size = new Size(100, 23);
            this.bt_INVSyncPolarity.Location = new Point(6, 202);
            this.gp_I2S.Controls.Add(this.bt_INVSyncPolarity);
            // lb_TXInterleave
            this.lb_TXInterleave.Name = "lb_TXInterleave";
            this.lb_TXInterleave.Text = "TXInterleave";
            this.lb_TXInterleave.AutoSize = true;
            this.lb_TXInterleave.Location = new Point(6, 228);
            this.gp_I2S.Controls.Add(this.lb_TXInterleave);
            // lb_EarlySync
            this.lb_EarlySync.Name = "lb_EarlySync";
            this.lb_EarlySync.Text = "Early Sync";
            this.lb_EarlySync.AutoSize = true;
            this.lb_EarlySync.Location = new Point(6, 254);
            this.gp_I2S.Controls.Add(this.lb_EarlySync);
            // lb_TDMSlotSize
            this.lb_TDMSlotSize.Name = "lb_TDMSlotSize";
            this.lb_TDMSlotSize.Text = "TDMSlot Size";
            this.lb_TDMSlotSize.AutoSize = true;
            this.lb_TDMSlotSize.Location = new Point(6, 280);
            this.gp_I2S.Controls.Add(this.lb_TDMSlotSize);
            // cmBx_TDMSlotSize
            this.cmBx_TDMSlotSize.Name = "cmBx_TDMSlotSize";
            this.cmBx_TDMSlotSize.Items.AddRange(new object[] { "0", "1", "2" });
            this.cmBx_TDMSlotSize.Location = new Point(6, 306);
            this.gp_I2S.Controls.Add(this.cmBx_TDMSlotSize);
            // lb_TDMMode
            this.lb_TDMMode.Name = "lb_TDMMode";
            this.lb_TDMMode.Text = "TDMMode";
            this.lb_TDMMode.AutoSize = true;
            this.lb_TDMMode.Location = new Point(6, 332);
            this.gp_I2S.Controls.Add(this.lb_TDMMode);
            // cmBx_TDMMode
            this.cmBx_TDMMode.Name = "cmBx_TDMMode";
            this.cmBx_TDMMode.Items.AddRange(new object[] { "TDM1", "TDM2", "TDM4", "3", "4", "5", "6", "7" });
            this.cmBx_TDMMode.Location = new Point(6, 358);
            this.gp_I2S.Controls.Add(this.cmBx_TDMMode);
            // lb_INVSyncPolarity
            this.lb_INVSyncPolarity.Name = "lb_INVSyncPolarity";
            this.lb_INVSyncPolarity.Text = "INVSync Polarity";
            this.lb_INVSyncPolarity.AutoSize = true;
            this.lb_INVSyncPolarity.Location = new Point(6, 384);
            this.gp_I2S.Controls.Add(this.lb_INVSyncPolarity);
            // gp_Config
            this.gp_Config.Name = "gp_Config";
            this.gp_Config.Text = "Config";
            this.gp_Config.Size = new Size(520, 852);
            this.gp_Config.Location = new Point(6, 6);
            this.tbAudioConfig.Controls.Add(this.gp_Config);
            // lb_IO6
            this.lb_IO6.Name = "lb_IO6";
            this.lb_IO6.Text = "IO6";
            this.lb_IO6.AutoSize = true;
            this.lb_IO6.Location = new Point(6, 20);
            this.gp_Config.Controls.Add(this.lb_IO6);
            // lb_InterruptFrameCRCError
            this.lb_InterruptFrameCRCError.Name = "lb_InterruptFrameCRCError";
            this.lb_InterruptFrameCRCError.Text = "Interrupt Frame CRCError";
            this.lb_InterruptFrameCRCError.AutoSize = true;
            this.lb_InterruptFrameCRCError.Location = new Point(6, 46);
            this.gp_Config.Controls.Add(this.lb_InterruptFrameCRCError);
            // lb_I2CError
            this.lb_I2CError.Name = "lb_I2CError";
            this.lb_I2CError.Text = "I2 CError";
            this.lb_I2CError.AutoSize = true;
            this.lb_I2CError.Location = new Point(6, 72);
            this.gp_Config.Controls.Add(this.lb_I2CError);
            // lb_IO3
            this.lb_IO3.Name = "lb_IO3";
            this.lb_IO3.Text = "IO3";
            this.lb_IO3.AutoSize = true;
            this.lb_IO3.Location = new Point(6, 98);
            this.gp_Config.Controls.Add(this.lb_IO3);
            // lb_IO5
            this.lb_IO5.Name = "lb_IO5";
            this.lb_IO5.Text = "IO5";
            this.lb_IO5.AutoSize = true;
            this.lb_IO5.Location = new Point(6, 124);
            this.gp_Config.Controls.Add(this.lb_IO5);
            // lb_IO4
            this.lb_IO4.Name = "lb_IO4";
            this.lb_IO4.Text = "IO4";
            this.lb_IO4.AutoSize = true;
            this.lb_IO4.Location = new Point(6, 150);
            this.gp_Config.Controls.Add(this.lb_IO4);
            // lb_DataParityError
            this.lb_DataParityError.Name = "lb_DataParityError";
            this.lb_DataParityError.Text = "Data Parity Error";
            this.lb_DataParityError.AutoSize = true;
            this.lb_DataParityError.Location = new Point(6, 176);
            this.gp_Config.Controls.Add(this.lb_DataParityError);
            // lb_BitErrorCountOverflowError
            this.lb_BitErrorCountOverflowError.Name = "lb_BitErrorCountOverflowError";
            this.lb_BitErrorCountOverflowError.Text = "Bit Error Count Overflow Error";
            this.lb_BitErrorCountOverflowError.AutoSize = true;
            this.lb_BitErrorCountOverflowError.Location = new Point(6, 202);
            this.gp_Config.Controls.Add(this.lb_BitErrorCountOverflowError);
            // lb_PowerError
            this.lb_PowerError.Name = "lb_PowerError";
            this.lb_PowerError.Text = "Power Error";
            this.lb_PowerError.AutoSize = true;
            this.lb_PowerError.Location = new Point(6, 228);
            this.gp_Config.Controls.Add(this.lb_PowerError);
            // bt_DataDecodingError
            this.bt_DataDecodingError.Name = "bt_DataDecodingError";
            this.bt_DataDecodingError.Text = "Data Decoding Error";
            this.bt_DataDecodingError.Size = new Size(100, 23);
            this.bt_DataDecodingError.Location = new Point(6, 254);
            this.gp_Config.Controls.Add(this.bt_DataDecodingError);
            // bt_HeaderCountError
            this.bt_HeaderCountError.Name = "bt_HeaderCountError";
            this.bt_HeaderCountError.Text = "Header Count Error";
            this.bt_HeaderCountError.Size = new Size(100, 23);
            this.bt_HeaderCountError.Location = new Point(6, 280);
            this.gp_Config.Controls.Add(this.bt_HeaderCountError);
            // lb_HeaderCountError
            this.lb_HeaderCountError.Name = "lb_HeaderCountError";
            this.lb_HeaderCountError.Text = "Header Count Error";
            this.lb_HeaderCountError.AutoSize = true;
            this.lb_HeaderCountError.Location = new Point(6, 306);
            this.gp_Config.Controls.Add(this.lb_HeaderCountError);
            // lb_CRCError
            this.lb_CRCError.Name = "lb_CRCError";
            this.lb_CRCError.Text = "CRCError";
            this.lb_CRCError.AutoSize = true;
            this.lb_CRCError.Location = new Point(6, 332);
            this.gp_Config.Controls.Add(this.lb_CRCError);
            // lb_DataDecodingError
            this.lb_DataDecodingError.Name = "lb_DataDecodingError";
            this.lb_DataDecodingError.Text = "Data Decoding Error";
            this.lb_DataDecodingError.AutoSize = true;
            this.lb_DataDecodingError.Location = new Point(6, 358);
            this.gp_Config.Controls.Add(this.lb_DataDecodingError);
            // lb_IO0
            this.lb_IO0.Name = "lb_IO0";
            this.lb_IO0.Text = "IO0";
            this.lb_IO0.AutoSize = true;
            this.lb_IO0.Location = new Point(6, 384);
            this.gp_Config.Controls.Add(this.lb_IO0);
            // lb_IO2
            this.lb_IO2.Name = "lb_IO2";
            this.lb_IO2.Text = "IO2";
            this.lb_IO2.AutoSize = true;
            this.lb_IO2.Location = new Point(6, 410);
            this.gp_Config.Controls.Add(this.lb_IO2);
            // lb_IO1
            this.lb_IO1.Name = "lb_IO1";
            this.lb_IO1.Text = "IO1";
            this.lb_IO1.AutoSize = true;
            this.lb_IO1.Location = new Point(6, 436);
            this.gp_Config.Controls.Add(this.lb_IO1);
            // bt_IO6
            this.bt_IO6.Name = "bt_IO6";
            this.bt_IO6.Text = "IO6";
            this.bt_IO6.Size = new Size(100, 23);
            this.bt_IO6.Location = new Point(6, 462);
            this.gp_Config.Controls.Add(this.bt_IO6);
            // bt_IO5
            this.bt_IO5.Name = "bt_IO5";
            this.bt_IO5.Text = "IO5";
            this.bt_IO5.Size = new Size(100, 23);
            this.bt_IO5.Location = new Point(6, 488);
            this.gp_Config.Controls.Add(this.bt_IO5);
            // bt_IO4
            this.bt_IO4.Name = "bt_IO4";
            this.bt_IO4.Text = "IO4";
            this.bt_IO4.Size = new Size(100, 23);
            this.bt_IO4.Location = new Point(6, 514);
            this.gp_Config.Controls.Add(this.bt_IO4);
            // bt_IO3
            this.bt_IO3.Name = "bt_IO3";
            this.bt_IO3.Text = "IO3";
            this.bt_IO3.Size = new Size(100, 23);
            this.bt_IO3.Location = new Point(6, 540);
            this.gp_Config.Controls.Add(this.bt_IO3);
            // bt_IO2
            this.bt_IO2.Name = "bt_IO2";
            this.bt_IO2.Text = "IO2";
            this.bt_IO2.Size = new Size(100, 23);
            this.bt_IO2.Location = new Point(6, 566);
            this.gp_Config.Controls.Add(this.bt_IO2);
            // bt_IO1
            this.bt_IO1.Name = "bt_IO1";
            this.bt_IO1.Text = "IO1";
            this.bt_IO1.Size = new Size(100, 23);
            this.bt_IO1.Location = new Point(6, 592);
            this.gp_Config.Controls.Add(this.bt_IO1);
            // bt_IO0
            this.bt_IO0.Name = "bt_IO0";
            this.bt_IO0.Text = "IO0";
            this.bt_IO0.Size = new Size(100, 23);
            this.bt_IO0.Location = new Point(6, 618);
            this.gp_Config.Controls.Add(this.bt_IO0);
            // bt_DiscoveryCompletion
            this.bt_DiscoveryCompletion.Name = "bt_DiscoveryCompletion";
            this.bt_DiscoveryCompletion.Text = "Discovery Completion";
            this.bt_DiscoveryCompletion.Size = new Size(100, 23);
            this.bt_DiscoveryCompletion.Location = new Point(6, 644);
            this.gp_Config.Controls.Add(this.bt_DiscoveryCompletion);
            // bt_InterruptFrameCRCError
            this.bt_InterruptFrameCRCError.Name = "bt_InterruptFrameCRCError";
            this.bt_InterruptFrameCRCError.Text = "Interrupt Frame CRCError";
            this.bt_InterruptFrameCRCError.Size = new Size(100, 23);
            this.bt_InterruptFrameCRCError.Location = new Point(6, 670);
            this.gp_Config.Controls.Add(this.bt_InterruptFrameCRCError);
            // bt_I2CError
            this.bt_I2CError.Name = "bt_I2CError";
            this.bt_I2CError.Text = "I2 CError";
            this.bt_I2CError.Size = new Size(100, 23);
            this.bt_I2CError.Location = new Point(6, 696);
            this.gp_Config.Controls.Add(this.bt_I2CError);
            // bt_BitErrorCountOverflowError
            this.bt_BitErrorCountOverflowError.Name = "bt_BitErrorCountOverflowError";
            this.bt_BitErrorCountOverflowError.Text = "Bit Error Count Overflow Error";
            this.bt_BitErrorCountOverflowError.Size = new Size(100, 23);
            this.bt_BitErrorCountOverflowError.Location = new Point(6, 722);
            this.gp_Config.Controls.Add(this.bt_BitErrorCountOverflowError);
            // bt_PowerError
            this.bt_PowerError.Name = "bt_PowerError";
            this.bt_PowerError.Text = "Power Error";
            this.bt_PowerError.Size = new Size(100, 23);
            this.bt_PowerError.Location = new Point(6, 748);
            this.gp_Config.Controls.Add(this.bt_PowerError);
            // bt_DataParityError
            this.bt_DataParityError.Name = "bt_DataParityError";
            this.bt_DataParityError.Text = "Data Parity Error";
            this.bt_DataParityError.Size = new Size(100, 23);
            this.bt_DataParityError.Location = new Point(6, 774);
            this.gp_Config.Controls.Add(this.bt_DataParityError);
            // bt_CRCError
            this.bt_CRCError.Name = "bt_CRCError";
            this.bt_CRCError.Text = "CRCError";
            this.bt_CRCError.Size = new Size(100, 23);
            this.bt_CRCError.Location = new Point(6, 800);
            this.gp_Config.Controls.Add(this.bt_CRCError);
            // lb_DiscoveryCompletion
            this.lb_DiscoveryCompletion.Name = "lb_DiscoveryCompletion";
            this.lb_DiscoveryCompletion.Text = "Discovery Completion";
            this.lb_DiscoveryCompletion.AutoSize = true;
            this.lb_DiscoveryCompletion.Location = new Point(6, 826);
            this.gp_Config.Controls.Add(this.lb_DiscoveryCompletion);
            // gp_PDM
            this.gp_PDM.Name = "gp_PDM";
            this.gp_PDM.Text = "PDM";
            this.gp_PDM.Size = new Size(520, 332);
            this.gp_PDM.Location = new Point(6, 6);
            this.tbPinConfig.Controls.Add(this.gp_PDM);
            // lb_HighPassFilterCutOff
            this.lb_HighPassFilterCutOff.Name = "lb_HighPassFilterCutOff";
            this.lb_HighPassFilterCutOff.Text = "High Pass Filter Cut Off";
            this.lb_HighPassFilterCutOff.AutoSize = true;
            this.lb_HighPassFilterCutOff.Location = new Point(6, 20);
            this.gp_PDM.Controls.Add(this.lb_HighPassFilterCutOff);
            // cmBx_HighPassFilterCutOff
            this.cmBx_HighPassFilterCutOff.Name = "cmBx_HighPassFilterCutOff";
            this.cmBx_HighPassFilterCutOff.Items.AddRange(new object[] { "0", "1", "2", "3", "4", "5", "6", "7" });
            this.cmBx_HighPassFilterCutOff.Location = new Point(6, 46);
            this.gp_PDM.Controls.Add(this.cmBx_HighPassFilterCutOff);
            // bt_HighPassFilter
            this.bt_HighPassFilter.Name = "bt_HighPassFilter";
            this.bt_HighPassFilter.Text = "High Pass Filter";
            this.bt_HighPassFilter.Size = new Size(100, 23);
            this.bt_HighPassFilter.Location = new Point(6, 72);
            this.gp_PDM.Controls.Add(this.bt_HighPassFilter);
            // lb_HighPassFilter
            this.lb_HighPassFilter.Name = "lb_HighPassFilter";
            this.lb_HighPassFilter.Text = "High Pass Filter";
            this.lb_HighPassFilter.AutoSize = true;
            this.lb_HighPassFilter.Location = new Point(6, 98);
            this.gp_PDM.Controls.Add(this.lb_HighPassFilter);
            // bt_PDM1
            this.bt_PDM1.Name = "bt_PDM1";
            this.bt_PDM1.Text = "PDM1";
            this.bt_PDM1.Size = new Size(100, 23);
            this.bt_PDM1.Location = new Point(6, 124);
            this.gp_PDM.Controls.Add(this.bt_PDM1);
            // lb_PDM1
            this.lb_PDM1.Name = "lb_PDM1";
            this.lb_PDM1.Text = "PDM1";
            this.lb_PDM1.AutoSize = true;
            this.lb_PDM1.Location = new Point(6, 150);
            this.gp_PDM.Controls.Add(this.lb_PDM1);
            // lb_PDM1Slots
            this.lb_PDM1Slots.Name = "lb_PDM1Slots";
            this.lb_PDM1Slots.Text = "PDM1 Slots";
            this.lb_PDM1Slots.AutoSize = true;
            this.lb_PDM1Slots.Location = new Point(6, 176);
            this.gp_PDM.Controls.Add(this.lb_PDM1Slots);
            // cmBx_PDM1Slots
            this.cmBx_PDM1Slots.Name = "cmBx_PDM1Slots";
            this.cmBx_PDM1Slots.Items.AddRange(new object[] { "0", "1" });
            this.cmBx_PDM1Slots.Location = new Point(6, 202);
            this.gp_PDM.Controls.Add(this.cmBx_PDM1Slots);
            // bt_PDM0
            this.bt_PDM0.Name = "bt_PDM0";
            this.bt_PDM0.Text = "PDM0";
            this.bt_PDM0.Size = new Size(100, 23);
            this.bt_PDM0.Location = new Point(6, 228);
            this.gp_PDM.Controls.Add(this.bt_PDM0);
            // lb_PDM0
            this.lb_PDM0.Name = "lb_PDM0";
            this.lb_PDM0.Text = "PDM0";
            this.lb_PDM0.AutoSize = true;
            this.lb_PDM0.Location = new Point(6, 254);
            this.gp_PDM.Controls.Add(this.lb_PDM0);
            // lb_PDM0Slots
            this.lb_PDM0Slots.Name = "lb_PDM0Slots";
            this.lb_PDM0Slots.Text = "PDM0 Slots";
            this.lb_PDM0Slots.AutoSize = true;
            this.lb_PDM0Slots.Location = new Point(6, 280);
            this.gp_PDM.Controls.Add(this.lb_PDM0Slots);
            // cmBx_PDM0Slots
            this.cmBx_PDM0Slots.Name = "cmBx_PDM0Slots";
            this.cmBx_PDM0Slots.Items.AddRange(new object[] { "0", "1" });
            this.cmBx_PDM0Slots.Location = new Point(6, 306);
            this.gp_PDM.Controls.Add(this.cmBx_PDM0Slots);
            // tabControl2
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.Dock = DockStyle.Fill;
            this.MainTab_RegisterView.Controls.Add(this.tabControl2);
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
            // chkBxA2BConfigCtlgp
            this.chkBxA2BConfigCtlgp.Name = "chkBxA2BConfigCtlgp";
            this.chkBxA2BConfigCtlgp.Text = "A2 BConfig Ctlgp";
            this.chkBxA2BConfigCtlgp.AutoSize = true;
            this.chkBxA2BConfigCtlgp.Location = new Point(6, 20);
            this.gpCtrlAndConfigRegs.Controls.Add(this.chkBxA2BConfigCtlgp);
            // chkBxDiscvry
            this.chkBxDiscvry.Name = "chkBxDiscvry";
            this.chkBxDiscvry.Text = "Discvry";
            this.chkBxDiscvry.AutoSize = true;
            this.chkBxDiscvry.Location = new Point(6, 46);
            this.gpCtrlAndConfigRegs.Controls.Add(this.chkBxDiscvry);
            // textBoxRegDiscvry
            this.textBoxRegDiscvry.Name = "textBoxRegDiscvry";
            this.textBoxRegDiscvry.Location = new Point(6, 72);
            this.gpCtrlAndConfigRegs.Controls.Add(this.textBoxRegDiscvry);
            // lblDiscvryAddr
            this.lblDiscvryAddr.Name = "lblDiscvryAddr";
            this.lblDiscvryAddr.Text = "Discvry Addr";
            this.lblDiscvryAddr.AutoSize = true;
            this.lblDiscvryAddr.Location = new Point(6, 98);
            this.gpCtrlAndConfigRegs.Controls.Add(this.lblDiscvryAddr);
            // chkBxControl
            this.chkBxControl.Name = "chkBxControl";
            this.chkBxControl.Text = "Control";
            this.chkBxControl.AutoSize = true;
            this.chkBxControl.Location = new Point(6, 124);
            this.gpCtrlAndConfigRegs.Controls.Add(this.chkBxControl);
            // textBoxRegControl
            this.textBoxRegControl.Name = "textBoxRegControl";
            this.textBoxRegControl.Location = new Point(6, 150);
            this.gpCtrlAndConfigRegs.Controls.Add(this.textBoxRegControl);
            // lblControlAddr
            this.lblControlAddr.Name = "lblControlAddr";
            this.lblControlAddr.Text = "Control Addr";
            this.lblControlAddr.AutoSize = true;
            this.lblControlAddr.Location = new Point(6, 176);
            this.gpCtrlAndConfigRegs.Controls.Add(this.lblControlAddr);
            // chkBxDatctl
            this.chkBxDatctl.Name = "chkBxDatctl";
            this.chkBxDatctl.Text = "Datctl";
            this.chkBxDatctl.AutoSize = true;
            this.chkBxDatctl.Location = new Point(6, 202);
            this.gpCtrlAndConfigRegs.Controls.Add(this.chkBxDatctl);
            // textBoxRegDatctl
            this.textBoxRegDatctl.Name = "textBoxRegDatctl";
            this.textBoxRegDatctl.Location = new Point(6, 228);
            this.gpCtrlAndConfigRegs.Controls.Add(this.textBoxRegDatctl);
            // lblDatctlAddr
            this.lblDatctlAddr.Name = "lblDatctlAddr";
            this.lblDatctlAddr.Text = "Datctl Addr";
            this.lblDatctlAddr.AutoSize = true;
            this.lblDatctlAddr.Location = new Point(6, 254);
            this.gpCtrlAndConfigRegs.Controls.Add(this.lblDatctlAddr);
            // chkBxSlotfmt
            this.chkBxSlotfmt.Name = "chkBxSlotfmt";
            this.chkBxSlotfmt.Text = "Slotfmt";
            this.chkBxSlotfmt.AutoSize = true;
            this.chkBxSlotfmt.Location = new Point(6, 280);
            this.gpCtrlAndConfigRegs.Controls.Add(this.chkBxSlotfmt);
            // textBoxRegSlotfmt
            this.textBoxRegSlotfmt.Name = "textBoxRegSlotfmt";
            this.textBoxRegSlotfmt.Location = new Point(6, 306);
            this.gpCtrlAndConfigRegs.Controls.Add(this.textBoxRegSlotfmt);
            // lblSlotfmtAddr
            this.lblSlotfmtAddr.Name = "lblSlotfmtAddr";
            this.lblSlotfmtAddr.Text = "Slotfmt Addr";
            this.lblSlotfmtAddr.AutoSize = true;
            this.lblSlotfmtAddr.Location = new Point(6, 332);
            this.gpCtrlAndConfigRegs.Controls.Add(this.lblSlotfmtAddr);
            // chkBxRespcycs
            this.chkBxRespcycs.Name = "chkBxRespcycs";
            this.chkBxRespcycs.Text = "Respcycs";
            this.chkBxRespcycs.AutoSize = true;
            this.chkBxRespcycs.Location = new Point(6, 358);
            this.gpCtrlAndConfigRegs.Controls.Add(this.chkBxRespcycs);
            // textBoxRegRespcycs
            this.textBoxRegRespcycs.Name = "textBoxRegRespcycs";
            this.textBoxRegRespcycs.Location = new Point(6, 384);
            this.gpCtrlAndConfigRegs.Controls.Add(this.textBoxRegRespcycs);
            // lblRespcycsAddr
            this.lblRespcycsAddr.Name = "lblRespcycsAddr";
            this.lblRespcycsAddr.Text = "Respcycs Addr";
            this.lblRespcycsAddr.AutoSize = true;
            this.lblRespcycsAddr.Location = new Point(6, 410);
            this.gpCtrlAndConfigRegs.Controls.Add(this.lblRespcycsAddr);
            // chkBxUpslots
            this.chkBxUpslots.Name = "chkBxUpslots";
            this.chkBxUpslots.Text = "Upslots";
            this.chkBxUpslots.AutoSize = true;
            this.chkBxUpslots.Location = new Point(6, 436);
            this.gpCtrlAndConfigRegs.Controls.Add(this.chkBxUpslots);
            // textBoxRegUpslots
            this.textBoxRegUpslots.Name = "textBoxRegUpslots";
            this.textBoxRegUpslots.Location = new Point(6, 462);
            this.gpCtrlAndConfigRegs.Controls.Add(this.textBoxRegUpslots);
            // lblUpslotsAddr
            this.lblUpslotsAddr.Name = "lblUpslotsAddr";
            this.lblUpslotsAddr.Text = "Upslots Addr";
            this.lblUpslotsAddr.AutoSize = true;
            this.lblUpslotsAddr.Location = new Point(6, 488);
            this.gpCtrlAndConfigRegs.Controls.Add(this.lblUpslotsAddr);
            // chkBxDnslots
            this.chkBxDnslots.Name = "chkBxDnslots";
            this.chkBxDnslots.Text = "Dnslots";
            this.chkBxDnslots.AutoSize = true;
            this.chkBxDnslots.Location = new Point(6, 514);
            this.gpCtrlAndConfigRegs.Controls.Add(this.chkBxDnslots);
            // textBoxRegDnslots
            this.textBoxRegDnslots.Name = "textBoxRegDnslots";
            this.textBoxRegDnslots.Location = new Point(6, 540);
            this.gpCtrlAndConfigRegs.Controls.Add(this.textBoxRegDnslots);
            // lblDnslotsAddr
            this.lblDnslotsAddr.Name = "lblDnslotsAddr";
            this.lblDnslotsAddr.Text = "Dnslots Addr";
            this.lblDnslotsAddr.AutoSize = true;
            this.lblDnslotsAddr.Location = new Point(6, 566);
            this.gpCtrlAndConfigRegs.Controls.Add(this.lblDnslotsAddr);
            // chkBxLupslots
            this.chkBxLupslots.Name = "chkBxLupslots";
            this.chkBxLupslots.Text = "Lupslots";
            this.chkBxLupslots.AutoSize = true;
            this.chkBxLupslots.Location = new Point(6, 592);
            this.gpCtrlAndConfigRegs.Controls.Add(this.chkBxLupslots);
            // textBoxRegLupslots
            this.textBoxRegLupslots.Name = "textBoxRegLupslots";
            this.textBoxRegLupslots.Location = new Point(6, 618);
            this.gpCtrlAndConfigRegs.Controls.Add(this.textBoxRegLupslots);
            // lblLupslotsAddr
            this.lblLupslotsAddr.Name = "lblLupslotsAddr";
            this.lblLupslotsAddr.Text = "Lupslots Addr";
            this.lblLupslotsAddr.AutoSize = true;
            this.lblLupslotsAddr.Location = new Point(6, 644);
            this.gpCtrlAndConfigRegs.Controls.Add(this.lblLupslotsAddr);
            // chkBxLdnslots
            this.chkBxLdnslots.Name = "chkBxLdnslots";
            this.chkBxLdnslots.Text = "Ldnslots";
            this.chkBxLdnslots.AutoSize = true;
            this.chkBxLdnslots.Location = new Point(6, 670);
            this.gpCtrlAndConfigRegs.Controls.Add(this.chkBxLdnslots);
            // textBoxRegLdnslots
            this.textBoxRegLdnslots.Name = "textBoxRegLdnslots";
            this.textBoxRegLdnslots.Location = new Point(6, 696);
            this.gpCtrlAndConfigRegs.Controls.Add(this.textBoxRegLdnslots);
            // lblLdnslotsAddr
            this.lblLdnslotsAddr.Name = "lblLdnslotsAddr";
            this.lblLdnslotsAddr.Text = "Ldnslots Addr";
            this.lblLdnslotsAddr.AutoSize = true;
            this.lblLdnslotsAddr.Location = new Point(6, 722);
            this.gpCtrlAndConfigRegs.Controls.Add(this.lblLdnslotsAddr);
            // chkBxBcdnslots
            this.chkBxBcdnslots.Name = "chkBxBcdnslots";
            this.chkBxBcdnslots.Text = "Bcdnslots";
            this.chkBxBcdnslots.AutoSize = true;
            this.chkBxBcdnslots.Location = new Point(6, 748);
            this.gpCtrlAndConfigRegs.Controls.Add(this.chkBxBcdnslots);
            // textBoxRegBcdnslots
            this.textBoxRegBcdnslots.Name = "textBoxRegBcdnslots";
            this.textBoxRegBcdnslots.Location = new Point(6, 774);
            this.gpCtrlAndConfigRegs.Controls.Add(this.textBoxRegBcdnslots);
            // lblBcdnslotsAddr
            this.lblBcdnslotsAddr.Name = "lblBcdnslotsAddr";
            this.lblBcdnslotsAddr.Text = "Bcdnslots Addr";
            this.lblBcdnslotsAddr.AutoSize = true;
            this.lblBcdnslotsAddr.Location = new Point(6, 800);
            this.gpCtrlAndConfigRegs.Controls.Add(this.lblBcdnslotsAddr);
            // chkBxSwctl
            this.chkBxSwctl.Name = "chkBxSwctl";
            this.chkBxSwctl.Text = "Swctl";
            this.chkBxSwctl.AutoSize = true;
            this.chkBxSwctl.Location = new Point(6, 826);
            this.gpCtrlAndConfigRegs.Controls.Add(this.chkBxSwctl);
            // textBoxRegSwctl
            this.textBoxRegSwctl.Name = "textBoxRegSwctl";
            this.textBoxRegSwctl.Location = new Point(6, 852);
            this.gpCtrlAndConfigRegs.Controls.Add(this.textBoxRegSwctl);
            // lblSwctlAddr
            this.lblSwctlAddr.Name = "lblSwctlAddr";
            this.lblSwctlAddr.Text = "Swctl Addr";
            this.lblSwctlAddr.AutoSize = true;
            this.lblSwctlAddr.Location = new Point(6, 878);
            this.gpCtrlAndConfigRegs.Controls.Add(this.lblSwctlAddr);
            // chkBxNodeadr
            this.chkBxNodeadr.Name = "chkBxNodeadr";
            this.chkBxNodeadr.Text = "Nodeadr";
            this.chkBxNodeadr.AutoSize = true;
            this.chkBxNodeadr.Location = new Point(6, 904);
            this.gpCtrlAndConfigRegs.Controls.Add(this.chkBxNodeadr);
            // textBoxRegNodeadr
            this.textBoxRegNodeadr.Name = "textBoxRegNodeadr";
            this.textBoxRegNodeadr.Location = new Point(6, 930);
            this.gpCtrlAndConfigRegs.Controls.Add(this.textBoxRegNodeadr);
            // lblNodeadrAddr
            this.lblNodeadrAddr.Name = "lblNodeadrAddr";
            this.lblNodeadrAddr.Text = "Nodeadr Addr";
            this.lblNodeadrAddr.AutoSize = true;
            this.lblNodeadrAddr.Location = new Point(6, 956);
            this.gpCtrlAndConfigRegs.Controls.Add(this.lblNodeadrAddr);
            // tbPg_ID
            this.tbPg_ID.Name = "tbPg_ID";
            this.tbPg_ID.Text = "ID";
            this.tbPg_ID.AutoScroll = true;
            // gpIDRegs
            this.gpIDRegs.Name = "gpIDRegs";
            this.gpIDRegs.Text = "IDRegs";
            this.gpIDRegs.Size = new Size(520, 358);
            this.gpIDRegs.Location = new Point(6, 6);
            this.tbPg_ID.Controls.Add(this.gpIDRegs);
            // chkBxIDgp
            this.chkBxIDgp.Name = "chkBxIDgp";
            this.chkBxIDgp.Text = "IDgp";
            this.chkBxIDgp.AutoSize = true;
            this.chkBxIDgp.Location = new Point(6, 20);
            this.gpIDRegs.Controls.Add(this.chkBxIDgp);
            // chkBxCapability
            this.chkBxCapability.Name = "chkBxCapability";
            this.chkBxCapability.Text = "Capability";
            this.chkBxCapability.AutoSize = true;
            this.chkBxCapability.Location = new Point(6, 46);
            this.gpIDRegs.Controls.Add(this.chkBxCapability);
            // textBoxRegCapability
            this.textBoxRegCapability.Name = "textBoxRegCapability";
            this.textBoxRegCapability.Location = new Point(6, 72);
            this.gpIDRegs.Controls.Add(this.textBoxRegCapability);
            // lblCapabilityAddr
            this.lblCapabilityAddr.Name = "lblCapabilityAddr";
            this.lblCapabilityAddr.Text = "Capability Addr";
            this.lblCapabilityAddr.AutoSize = true;
            this.lblCapabilityAddr.Location = new Point(6, 98);
            this.gpIDRegs.Controls.Add(this.lblCapabilityAddr);
            // chkBxVersion
            this.chkBxVersion.Name = "chkBxVersion";
            this.chkBxVersion.Text = "Version";
            this.chkBxVersion.AutoSize = true;
            this.chkBxVersion.Location = new Point(6, 124);
            this.gpIDRegs.Controls.Add(this.chkBxVersion);
            // textBoxRegVersion
            this.textBoxRegVersion.Name = "textBoxRegVersion";
            this.textBoxRegVersion.Location = new Point(6, 150);
            this.gpIDRegs.Controls.Add(this.textBoxRegVersion);
            // lblVersionAddr
            this.lblVersionAddr.Name = "lblVersionAddr";
            this.lblVersionAddr.Text = "Version Addr";
            this.lblVersionAddr.AutoSize = true;
            this.lblVersionAddr.Location = new Point(6, 176);
            this.gpIDRegs.Controls.Add(this.lblVersionAddr);
            // chkBxProduct
            this.chkBxProduct.Name = "chkBxProduct";
            this.chkBxProduct.Text = "Product";
            this.chkBxProduct.AutoSize = true;
            this.chkBxProduct.Location = new Point(6, 202);
            this.gpIDRegs.Controls.Add(this.chkBxProduct);
            // textBoxRegProduct
            this.textBoxRegProduct.Name = "textBoxRegProduct";
            this.textBoxRegProduct.Location = new Point(6, 228);
            this.gpIDRegs.Controls.Add(this.textBoxRegProduct);
            // lblProductAddr
            this.lblProductAddr.Name = "lblProductAddr";
            this.lblProductAddr.Text = "Product Addr";
            this.lblProductAddr.AutoSize = true;
            this.lblProductAddr.Location = new Point(6, 254);
            this.gpIDRegs.Controls.Add(this.lblProductAddr);
            // chkBxVendor
            this.chkBxVendor.Name = "chkBxVendor";
            this.chkBxVendor.Text = "Vendor";
            this.chkBxVendor.AutoSize = true;
            this.chkBxVendor.Location = new Point(6, 280);
            this.gpIDRegs.Controls.Add(this.chkBxVendor);
            // textBoxRegVendor
            this.textBoxRegVendor.Name = "textBoxRegVendor";
            this.textBoxRegVendor.Location = new Point(6, 306);
            this.gpIDRegs.Controls.Add(this.textBoxRegVendor);
            // lblVendorAddr
            this.lblVendorAddr.Name = "lblVendorAddr";
            this.lblVendorAddr.Text = "Vendor Addr";
            this.lblVendorAddr.AutoSize = true;
            this.lblVendorAddr.Location = new Point(6, 332);
            this.gpIDRegs.Controls.Add(this.lblVendorAddr);
            // tbPg_Status
            this.tbPg_Status.Name = "tbPg_Status";
            this.tbPg_Status.Text = "Status";
            this.tbPg_Status.AutoScroll = true;
            // gpStatusRegs
            this.gpStatusRegs.Name = "gpStatusRegs";
            this.gpStatusRegs.Text = "Status Regs";
            this.gpStatusRegs.Size = new Size(520, 280);
            this.gpStatusRegs.Location = new Point(6, 6);
            this.tbPg_Status.Controls.Add(this.gpStatusRegs);
            // chkBxA2BStatgp
            this.chkBxA2BStatgp.Name = "chkBxA2BStatgp";
            this.chkBxA2BStatgp.Text = "A2 BStatgp";
            this.chkBxA2BStatgp.AutoSize = true;
            this.chkBxA2BStatgp.Location = new Point(6, 20);
            this.gpStatusRegs.Controls.Add(this.chkBxA2BStatgp);
            // chkBxDiscstat
            this.chkBxDiscstat.Name = "chkBxDiscstat";
            this.chkBxDiscstat.Text = "Discstat";
            this.chkBxDiscstat.AutoSize = true;
            this.chkBxDiscstat.Location = new Point(6, 46);
            this.gpStatusRegs.Controls.Add(this.chkBxDiscstat);
            // textBoxRegDiscstat
            this.textBoxRegDiscstat.Name = "textBoxRegDiscstat";
            this.textBoxRegDiscstat.Location = new Point(6, 72);
            this.gpStatusRegs.Controls.Add(this.textBoxRegDiscstat);
            // lblDiscstatAddr
            this.lblDiscstatAddr.Name = "lblDiscstatAddr";
            this.lblDiscstatAddr.Text = "Discstat Addr";
            this.lblDiscstatAddr.AutoSize = true;
            this.lblDiscstatAddr.Location = new Point(6, 98);
            this.gpStatusRegs.Controls.Add(this.lblDiscstatAddr);
            // chkBxNode
            this.chkBxNode.Name = "chkBxNode";
            this.chkBxNode.Text = "Node";
            this.chkBxNode.AutoSize = true;
            this.chkBxNode.Location = new Point(6, 124);
            this.gpStatusRegs.Controls.Add(this.chkBxNode);
            // textBoxRegNode
            this.textBoxRegNode.Name = "textBoxRegNode";
            this.textBoxRegNode.Location = new Point(6, 150);
            this.gpStatusRegs.Controls.Add(this.textBoxRegNode);
            // lblNodeAddr
            this.lblNodeAddr.Name = "lblNodeAddr";
            this.lblNodeAddr.Text = "Node Addr";
            this.lblNodeAddr.AutoSize = true;
            this.lblNodeAddr.Location = new Point(6, 176);
            this.gpStatusRegs.Controls.Add(this.lblNodeAddr);
            // chkBxSwstat
            this.chkBxSwstat.Name = "chkBxSwstat";
            this.chkBxSwstat.Text = "Swstat";
            this.chkBxSwstat.AutoSize = true;
            this.chkBxSwstat.Location = new Point(6, 202);
            this.gpStatusRegs.Controls.Add(this.chkBxSwstat);
            // textBoxRegSwstat
            this.textBoxRegSwstat.Name = "textBoxRegSwstat";
            this.textBoxRegSwstat.Location = new Point(6, 228);
            this.gpStatusRegs.Controls.Add(this.textBoxRegSwstat);
            // lblSwstatAddr
            this.lblSwstatAddr.Name = "lblSwstatAddr";
            this.lblSwstatAddr.Text = "Swstat Addr";
            this.lblSwstatAddr.AutoSize = true;
            this.lblSwstatAddr.Location = new Point(6, 254);
            this.gpStatusRegs.Controls.Add(this.lblSwstatAddr);
            // tbPg_InterruptandError
            this.tbPg_InterruptandError.Name = "tbPg_InterruptandError";
            this.tbPg_InterruptandError.Text = "Interruptand Error";
            this.tbPg_InterruptandError.AutoScroll = true;
            // gpIntAndErrorRegs
            this.gpIntAndErrorRegs.Name = "gpIntAndErrorRegs";
            this.gpIntAndErrorRegs.Text = "Int And Error Regs";
            this.gpIntAndErrorRegs.Size = new Size(520, 1060);
            this.gpIntAndErrorRegs.Location = new Point(6, 6);
            this.tbPg_InterruptandError.Controls.Add(this.gpIntAndErrorRegs);
            // chkBxGenerr
            this.chkBxGenerr.Name = "chkBxGenerr";
            this.chkBxGenerr.Text = "Generr";
            this.chkBxGenerr.AutoSize = true;
            this.chkBxGenerr.Location = new Point(6, 20);
            this.gpIntAndErrorRegs.Controls.Add(this.chkBxGenerr);
            // textBoxRegGenerr
            this.textBoxRegGenerr.Name = "textBoxRegGenerr";
            this.textBoxRegGenerr.Location = new Point(6, 46);
            this.gpIntAndErrorRegs.Controls.Add(this.textBoxRegGenerr);
            // lblGenerrAddr
            this.lblGenerrAddr.Name = "lblGenerrAddr";
            this.lblGenerrAddr.Text = "Generr Addr";
            this.lblGenerrAddr.AutoSize = true;
            this.lblGenerrAddr.Location = new Point(6, 72);
            this.gpIntAndErrorRegs.Controls.Add(this.lblGenerrAddr);
            // chkBxRaise
            this.chkBxRaise.Name = "chkBxRaise";
            this.chkBxRaise.Text = "Raise";
            this.chkBxRaise.AutoSize = true;
            this.chkBxRaise.Location = new Point(6, 98);
            this.gpIntAndErrorRegs.Controls.Add(this.chkBxRaise);
            // textBoxRegRaise
            this.textBoxRegRaise.Name = "textBoxRegRaise";
            this.textBoxRegRaise.Location = new Point(6, 124);
            this.gpIntAndErrorRegs.Controls.Add(this.textBoxRegRaise);
            // lblRaiseAddr
            this.lblRaiseAddr.Name = "lblRaiseAddr";
            this.lblRaiseAddr.Text = "Raise Addr";
            this.lblRaiseAddr.AutoSize = true;
            this.lblRaiseAddr.Location = new Point(6, 150);
            this.gpIntAndErrorRegs.Controls.Add(this.lblRaiseAddr);
            // chkBxIntndErrgp
            this.chkBxIntndErrgp.Name = "chkBxIntndErrgp";
            this.chkBxIntndErrgp.Text = "Intnd Errgp";
            this.chkBxIntndErrgp.AutoSize = true;
            this.chkBxIntndErrgp.Location = new Point(6, 176);
            this.gpIntAndErrorRegs.Controls.Add(this.chkBxIntndErrgp);
            // chkBxBecnt
            this.chkBxBecnt.Name = "chkBxBecnt";
            this.chkBxBecnt.Text = "Becnt";
            this.chkBxBecnt.AutoSize = true;
            this.chkBxBecnt.Location = new Point(6, 202);
            this.gpIntAndErrorRegs.Controls.Add(this.chkBxBecnt);
            // textBoxRegBecnt
            this.textBoxRegBecnt.Name = "textBoxRegBecnt";
            this.textBoxRegBecnt.Location = new Point(6, 228);
            this.gpIntAndErrorRegs.Controls.Add(this.textBoxRegBecnt);
            // lblBecntAddr
            this.lblBecntAddr.Name = "lblBecntAddr";
            this.lblBecntAddr.Text = "Becnt Addr";
            this.lblBecntAddr.AutoSize = true;
            this.lblBecntAddr.Location = new Point(6, 254);
            this.gpIntAndErrorRegs.Controls.Add(this.lblBecntAddr);
            // chkBxBecctl
            this.chkBxBecctl.Name = "chkBxBecctl";
            this.chkBxBecctl.Text = "Becctl";
            this.chkBxBecctl.AutoSize = true;
            this.chkBxBecctl.Location = new Point(6, 280);
            this.gpIntAndErrorRegs.Controls.Add(this.chkBxBecctl);
            // textBoxRegBecctl
            this.textBoxRegBecctl.Name = "textBoxRegBecctl";
            this.textBoxRegBecctl.Location = new Point(6, 306);
            this.gpIntAndErrorRegs.Controls.Add(this.textBoxRegBecctl);
            // lblBecctlAddr
            this.lblBecctlAddr.Name = "lblBecctlAddr";
            this.lblBecctlAddr.Text = "Becctl Addr";
            this.lblBecctlAddr.AutoSize = true;
            this.lblBecctlAddr.Location = new Point(6, 332);
            this.gpIntAndErrorRegs.Controls.Add(this.lblBecctlAddr);
            // chkBxIntmsk2
            this.chkBxIntmsk2.Name = "chkBxIntmsk2";
            this.chkBxIntmsk2.Text = "Intmsk2";
            this.chkBxIntmsk2.AutoSize = true;
            this.chkBxIntmsk2.Location = new Point(6, 358);
            this.gpIntAndErrorRegs.Controls.Add(this.chkBxIntmsk2);
            // textBoxRegIntmsk2
            this.textBoxRegIntmsk2.Name = "textBoxRegIntmsk2";
            this.textBoxRegIntmsk2.Location = new Point(6, 384);
            this.gpIntAndErrorRegs.Controls.Add(this.textBoxRegIntmsk2);
            // lblIntmsk2Addr
            this.lblIntmsk2Addr.Name = "lblIntmsk2Addr";
            this.lblIntmsk2Addr.Text = "Intmsk2 Addr";
            this.lblIntmsk2Addr.AutoSize = true;
            this.lblIntmsk2Addr.Location = new Point(6, 410);
            this.gpIntAndErrorRegs.Controls.Add(this.lblIntmsk2Addr);
            // chkBxIntmsk1
            this.chkBxIntmsk1.Name = "chkBxIntmsk1";
            this.chkBxIntmsk1.Text = "Intmsk1";
            this.chkBxIntmsk1.AutoSize = true;
            this.chkBxIntmsk1.Location = new Point(6, 436);
            this.gpIntAndErrorRegs.Controls.Add(this.chkBxIntmsk1);
            // textBoxRegIntmsk1
            this.textBoxRegIntmsk1.Name = "textBoxRegIntmsk1";
            this.textBoxRegIntmsk1.Location = new Point(6, 462);
            this.gpIntAndErrorRegs.Controls.Add(this.textBoxRegIntmsk1);
            // lblIntmsk1Addr
            this.lblIntmsk1Addr.Name = "lblIntmsk1Addr";
            this.lblIntmsk1Addr.Text = "Intmsk1 Addr";
            this.lblIntmsk1Addr.AutoSize = true;
            this.lblIntmsk1Addr.Location = new Point(6, 488);
            this.gpIntAndErrorRegs.Controls.Add(this.lblIntmsk1Addr);
            // chkBxIntmsk0
            this.chkBxIntmsk0.Name = "chkBxIntmsk0";
            this.chkBxIntmsk0.Text = "Intmsk0";
            this.chkBxIntmsk0.AutoSize = true;
            this.chkBxIntmsk0.Location = new Point(6, 514);
            this.gpIntAndErrorRegs.Controls.Add(this.chkBxIntmsk0);
            // textBoxRegIntmsk0
            this.textBoxRegIntmsk0.Name = "textBoxRegIntmsk0";
            this.textBoxRegIntmsk0.Location = new Point(6, 540);
            this.gpIntAndErrorRegs.Controls.Add(this.textBoxRegIntmsk0);
            // lblIntmsk0Addr
            this.lblIntmsk0Addr.Name = "lblIntmsk0Addr";
            this.lblIntmsk0Addr.Text = "Intmsk0 Addr";
            this.lblIntmsk0Addr.AutoSize = true;
            this.lblIntmsk0Addr.Location = new Point(6, 566);
            this.gpIntAndErrorRegs.Controls.Add(this.lblIntmsk0Addr);
            // chkBxIntpnd2
            this.chkBxIntpnd2.Name = "chkBxIntpnd2";
            this.chkBxIntpnd2.Text = "Intpnd2";
            this.chkBxIntpnd2.AutoSize = true;
            this.chkBxIntpnd2.Location = new Point(6, 592);
            this.gpIntAndErrorRegs.Controls.Add(this.chkBxIntpnd2);
            // textBoxRegIntpnd2
            this.textBoxRegIntpnd2.Name = "textBoxRegIntpnd2";
            this.textBoxRegIntpnd2.Location = new Point(6, 618);
            this.gpIntAndErrorRegs.Controls.Add(this.textBoxRegIntpnd2);
            // lblIntpnd2Addr
            this.lblIntpnd2Addr.Name = "lblIntpnd2Addr";
            this.lblIntpnd2Addr.Text = "Intpnd2 Addr";
            this.lblIntpnd2Addr.AutoSize = true;
            this.lblIntpnd2Addr.Location = new Point(6, 644);
            this.gpIntAndErrorRegs.Controls.Add(this.lblIntpnd2Addr);
            // chkBxIntpnd1
            this.chkBxIntpnd1.Name = "chkBxIntpnd1";
            this.chkBxIntpnd1.Text = "Intpnd1";
            this.chkBxIntpnd1.AutoSize = true;
            this.chkBxIntpnd1.Location = new Point(6, 670);
            this.gpIntAndErrorRegs.Controls.Add(this.chkBxIntpnd1);
            // textBoxRegIntpnd1
            this.textBoxRegIntpnd1.Name = "textBoxRegIntpnd1";
            this.textBoxRegIntpnd1.Location = new Point(6, 696);
            this.gpIntAndErrorRegs.Controls.Add(this.textBoxRegIntpnd1);
            // lblIntpnd1Addr
            this.lblIntpnd1Addr.Name = "lblIntpnd1Addr";
            this.lblIntpnd1Addr.Text = "Intpnd1 Addr";
            this.lblIntpnd1Addr.AutoSize = true;
            this.lblIntpnd1Addr.Location = new Point(6, 722);
            this.gpIntAndErrorRegs.Controls.Add(this.lblIntpnd1Addr);
            // chkBxIntpnd0
            this.chkBxIntpnd0.Name = "chkBxIntpnd0";
            this.chkBxIntpnd0.Text = "Intpnd0";
            this.chkBxIntpnd0.AutoSize = true;
            this.chkBxIntpnd0.Location = new Point(6, 748);
            this.gpIntAndErrorRegs.Controls.Add(this.chkBxIntpnd0);
            // textBoxRegIntpnd0
            this.textBoxRegIntpnd0.Name = "textBoxRegIntpnd0";
            this.textBoxRegIntpnd0.Location = new Point(6, 774);
            this.gpIntAndErrorRegs.Controls.Add(this.textBoxRegIntpnd0);
            // lblIntpnd0Addr
            this.lblIntpnd0Addr.Name = "lblIntpnd0Addr";
            this.lblIntpnd0Addr.Text = "Intpnd0 Addr";
            this.lblIntpnd0Addr.AutoSize = true;
            this.lblIntpnd0Addr.Location = new Point(6, 800);
            this.gpIntAndErrorRegs.Controls.Add(this.lblIntpnd0Addr);
            // chkBxInttype
            this.chkBxInttype.Name = "chkBxInttype";
            this.chkBxInttype.Text = "Inttype";
            this.chkBxInttype.AutoSize = true;
            this.chkBxInttype.Location = new Point(6, 826);
            this.gpIntAndErrorRegs.Controls.Add(this.chkBxInttype);
            // textBoxRegInttype
            this.textBoxRegInttype.Name = "textBoxRegInttype";
            this.textBoxRegInttype.Location = new Point(6, 852);
            this.gpIntAndErrorRegs.Controls.Add(this.textBoxRegInttype);
            // lblInttypeAddr
            this.lblInttypeAddr.Name = "lblInttypeAddr";
            this.lblInttypeAddr.Text = "Inttype Addr";
            this.lblInttypeAddr.AutoSize = true;
            this.lblInttypeAddr.Location = new Point(6, 878);
            this.gpIntAndErrorRegs.Controls.Add(this.lblInttypeAddr);
            // chkBxIntsrc
            this.chkBxIntsrc.Name = "chkBxIntsrc";
            this.chkBxIntsrc.Text = "Intsrc";
            this.chkBxIntsrc.AutoSize = true;
            this.chkBxIntsrc.Location = new Point(6, 904);
            this.gpIntAndErrorRegs.Controls.Add(this.chkBxIntsrc);
            // textBoxRegIntsrc
            this.textBoxRegIntsrc.Name = "textBoxRegIntsrc";
            this.textBoxRegIntsrc.Location = new Point(6, 930);
            this.gpIntAndErrorRegs.Controls.Add(this.textBoxRegIntsrc);
            // lblIntsrcAddr
            this.lblIntsrcAddr.Name = "lblIntsrcAddr";
            this.lblIntsrcAddr.Text = "Intsrc Addr";
            this.lblIntsrcAddr.AutoSize = true;
            this.lblIntsrcAddr.Location = new Point(6, 956);
            this.gpIntAndErrorRegs.Controls.Add(this.lblIntsrcAddr);
            // chkBxIntstat
            this.chkBxIntstat.Name = "chkBxIntstat";
            this.chkBxIntstat.Text = "Intstat";
            this.chkBxIntstat.AutoSize = true;
            this.chkBxIntstat.Location = new Point(6, 982);
            this.gpIntAndErrorRegs.Controls.Add(this.chkBxIntstat);
            // textBoxRegIntstat
            this.textBoxRegIntstat.Name = "textBoxRegIntstat";
            this.textBoxRegIntstat.Location = new Point(6, 1008);
            this.gpIntAndErrorRegs.Controls.Add(this.textBoxRegIntstat);
            // lblIntstatAddr
            this.lblIntstatAddr.Name = "lblIntstatAddr";
            this.lblIntstatAddr.Text = "Intstat Addr";
            this.lblIntstatAddr.AutoSize = true;
            this.lblIntstatAddr.Location = new Point(6, 1034);
            this.gpIntAndErrorRegs.Controls.Add(this.lblIntstatAddr);
            // tbPg_I2CI2SPDMControlandConfig
            this.tbPg_I2CI2SPDMControlandConfig.Name = "tbPg_I2CI2SPDMControlandConfig";
            this.tbPg_I2CI2SPDMControlandConfig.Text = "I2 CI2 SPDMControland Config";
            this.tbPg_I2CI2SPDMControlandConfig.AutoScroll = true;
            // gpI2CI2SPDMRegs
            this.gpI2CI2SPDMRegs.Name = "gpI2CI2SPDMRegs";
            this.gpI2CI2SPDMRegs.Text = "I2 CI2 SPDMRegs";
            this.gpI2CI2SPDMRegs.Size = new Size(520, 982);
            this.gpI2CI2SPDMRegs.Location = new Point(6, 6);
            this.tbPg_I2CI2SPDMControlandConfig.Controls.Add(this.gpI2CI2SPDMRegs);
            // lblI2srxoffsetAddr
            this.lblI2srxoffsetAddr.Name = "lblI2srxoffsetAddr";
            this.lblI2srxoffsetAddr.Text = "I2srxoffset Addr";
            this.lblI2srxoffsetAddr.AutoSize = true;
            this.lblI2srxoffsetAddr.Location = new Point(6, 20);
            this.gpI2CI2SPDMRegs.Controls.Add(this.lblI2srxoffsetAddr);
            // chkBxI2stest
            this.chkBxI2stest.Name = "chkBxI2stest";
            this.chkBxI2stest.Text = "I2stest";
            this.chkBxI2stest.AutoSize = true;
            this.chkBxI2stest.Location = new Point(6, 46);
            this.gpI2CI2SPDMRegs.Controls.Add(this.chkBxI2stest);
            // textBoxRegI2stest
            this.textBoxRegI2stest.Name = "textBoxRegI2stest";
            this.textBoxRegI2stest.Location = new Point(6, 72);
            this.gpI2CI2SPDMRegs.Controls.Add(this.textBoxRegI2stest);
            // lblI2stestAddr
            this.lblI2stestAddr.Name = "lblI2stestAddr";
            this.lblI2stestAddr.Text = "I2stest Addr";
            this.lblI2stestAddr.AutoSize = true;
            this.lblI2stestAddr.Location = new Point(6, 98);
            this.gpI2CI2SPDMRegs.Controls.Add(this.lblI2stestAddr);
            // chkBxChip
            this.chkBxChip.Name = "chkBxChip";
            this.chkBxChip.Text = "Chip";
            this.chkBxChip.AutoSize = true;
            this.chkBxChip.Location = new Point(6, 124);
            this.gpI2CI2SPDMRegs.Controls.Add(this.chkBxChip);
            // textBoxRegChip
            this.textBoxRegChip.Name = "textBoxRegChip";
            this.textBoxRegChip.Location = new Point(6, 150);
            this.gpI2CI2SPDMRegs.Controls.Add(this.textBoxRegChip);
            // lblChipAddr
            this.lblChipAddr.Name = "lblChipAddr";
            this.lblChipAddr.Text = "Chip Addr";
            this.lblChipAddr.AutoSize = true;
            this.lblChipAddr.Location = new Point(6, 176);
            this.gpI2CI2SPDMRegs.Controls.Add(this.lblChipAddr);
            // chkBxI2CI2SPDMgp
            this.chkBxI2CI2SPDMgp.Name = "chkBxI2CI2SPDMgp";
            this.chkBxI2CI2SPDMgp.Text = "I2 CI2 SPDMgp";
            this.chkBxI2CI2SPDMgp.AutoSize = true;
            this.chkBxI2CI2SPDMgp.Location = new Point(6, 202);
            this.gpI2CI2SPDMRegs.Controls.Add(this.chkBxI2CI2SPDMgp);
            // chkBxErrmgmt
            this.chkBxErrmgmt.Name = "chkBxErrmgmt";
            this.chkBxErrmgmt.Text = "Errmgmt";
            this.chkBxErrmgmt.AutoSize = true;
            this.chkBxErrmgmt.Location = new Point(6, 228);
            this.gpI2CI2SPDMRegs.Controls.Add(this.chkBxErrmgmt);
            // textBoxRegErrmgmt
            this.textBoxRegErrmgmt.Name = "textBoxRegErrmgmt";
            this.textBoxRegErrmgmt.Location = new Point(6, 254);
            this.gpI2CI2SPDMRegs.Controls.Add(this.textBoxRegErrmgmt);
            // lblErrmgmtAddr
            this.lblErrmgmtAddr.Name = "lblErrmgmtAddr";
            this.lblErrmgmtAddr.Text = "Errmgmt Addr";
            this.lblErrmgmtAddr.AutoSize = true;
            this.lblErrmgmtAddr.Location = new Point(6, 280);
            this.gpI2CI2SPDMRegs.Controls.Add(this.lblErrmgmtAddr);
            // chkBxPdmctl
            this.chkBxPdmctl.Name = "chkBxPdmctl";
            this.chkBxPdmctl.Text = "Pdmctl";
            this.chkBxPdmctl.AutoSize = true;
            this.chkBxPdmctl.Location = new Point(6, 306);
            this.gpI2CI2SPDMRegs.Controls.Add(this.chkBxPdmctl);
            // textBoxRegPdmctl
            this.textBoxRegPdmctl.Name = "textBoxRegPdmctl";
            this.textBoxRegPdmctl.Location = new Point(6, 332);
            this.gpI2CI2SPDMRegs.Controls.Add(this.textBoxRegPdmctl);
            // lblPdmctlAddr
            this.lblPdmctlAddr.Name = "lblPdmctlAddr";
            this.lblPdmctlAddr.Text = "Pdmctl Addr";
            this.lblPdmctlAddr.AutoSize = true;
            this.lblPdmctlAddr.Location = new Point(6, 358);
            this.gpI2CI2SPDMRegs.Controls.Add(this.lblPdmctlAddr);
            // chkBxSyncoffset
            this.chkBxSyncoffset.Name = "chkBxSyncoffset";
            this.chkBxSyncoffset.Text = "Syncoffset";
            this.chkBxSyncoffset.AutoSize = true;
            this.chkBxSyncoffset.Location = new Point(6, 384);
            this.gpI2CI2SPDMRegs.Controls.Add(this.chkBxSyncoffset);
            // textBoxRegSyncoffset
            this.textBoxRegSyncoffset.Name = "textBoxRegSyncoffset";
            this.textBoxRegSyncoffset.Location = new Point(6, 410);
            this.gpI2CI2SPDMRegs.Controls.Add(this.textBoxRegSyncoffset);
            // lblSyncoffsetAddr
            this.lblSyncoffsetAddr.Name = "lblSyncoffsetAddr";
            this.lblSyncoffsetAddr.Text = "Syncoffset Addr";
            this.lblSyncoffsetAddr.AutoSize = true;
            this.lblSyncoffsetAddr.Location = new Point(6, 436);
            this.gpI2CI2SPDMRegs.Controls.Add(this.lblSyncoffsetAddr);
            // chkBxI2srxoffset
            this.chkBxI2srxoffset.Name = "chkBxI2srxoffset";
            this.chkBxI2srxoffset.Text = "I2srxoffset";
            this.chkBxI2srxoffset.AutoSize = true;
            this.chkBxI2srxoffset.Location = new Point(6, 462);
            this.gpI2CI2SPDMRegs.Controls.Add(this.chkBxI2srxoffset);
            // textBoxRegI2srxoffset
            this.textBoxRegI2srxoffset.Name = "textBoxRegI2srxoffset";
            this.textBoxRegI2srxoffset.Location = new Point(6, 488);
            this.gpI2CI2SPDMRegs.Controls.Add(this.textBoxRegI2srxoffset);
            // chkBxI2stxoffset
            this.chkBxI2stxoffset.Name = "chkBxI2stxoffset";
            this.chkBxI2stxoffset.Text = "I2stxoffset";
            this.chkBxI2stxoffset.AutoSize = true;
            this.chkBxI2stxoffset.Location = new Point(6, 514);
            this.gpI2CI2SPDMRegs.Controls.Add(this.chkBxI2stxoffset);
            // textBoxRegI2stxoffset
            this.textBoxRegI2stxoffset.Name = "textBoxRegI2stxoffset";
            this.textBoxRegI2stxoffset.Location = new Point(6, 540);
            this.gpI2CI2SPDMRegs.Controls.Add(this.textBoxRegI2stxoffset);
            // lblI2stxoffsetAddr
            this.lblI2stxoffsetAddr.Name = "lblI2stxoffsetAddr";
            this.lblI2stxoffsetAddr.Text = "I2stxoffset Addr";
            this.lblI2stxoffsetAddr.AutoSize = true;
            this.lblI2stxoffsetAddr.Location = new Point(6, 566);
            this.gpI2CI2SPDMRegs.Controls.Add(this.lblI2stxoffsetAddr);
            // chkBxI2srate
            this.chkBxI2srate.Name = "chkBxI2srate";
            this.chkBxI2srate.Text = "I2srate";
            this.chkBxI2srate.AutoSize = true;
            this.chkBxI2srate.Location = new Point(6, 592);
            this.gpI2CI2SPDMRegs.Controls.Add(this.chkBxI2srate);
            // textBoxRegI2srate
            this.textBoxRegI2srate.Name = "textBoxRegI2srate";
            this.textBoxRegI2srate.Location = new Point(6, 618);
            this.gpI2CI2SPDMRegs.Controls.Add(this.textBoxRegI2srate);
            // lblI2srateAddr
            this.lblI2srateAddr.Name = "lblI2srateAddr";
            this.lblI2srateAddr.Text = "I2srate Addr";
            this.lblI2srateAddr.AutoSize = true;
            this.lblI2srateAddr.Location = new Point(6, 644);
            this.gpI2CI2SPDMRegs.Controls.Add(this.lblI2srateAddr);
            // chkBxI2scfg
            this.chkBxI2scfg.Name = "chkBxI2scfg";
            this.chkBxI2scfg.Text = "I2scfg";
            this.chkBxI2scfg.AutoSize = true;
            this.chkBxI2scfg.Location = new Point(6, 670);
            this.gpI2CI2SPDMRegs.Controls.Add(this.chkBxI2scfg);
            // textBoxRegI2scfg
            this.textBoxRegI2scfg.Name = "textBoxRegI2scfg";
            this.textBoxRegI2scfg.Location = new Point(6, 696);
            this.gpI2CI2SPDMRegs.Controls.Add(this.textBoxRegI2scfg);
            // lblI2scfgAddr
            this.lblI2scfgAddr.Name = "lblI2scfgAddr";
            this.lblI2scfgAddr.Text = "I2scfg Addr";
            this.lblI2scfgAddr.AutoSize = true;
            this.lblI2scfgAddr.Location = new Point(6, 722);
            this.gpI2CI2SPDMRegs.Controls.Add(this.lblI2scfgAddr);
            // chkBxI2sgcfg
            this.chkBxI2sgcfg.Name = "chkBxI2sgcfg";
            this.chkBxI2sgcfg.Text = "I2sgcfg";
            this.chkBxI2sgcfg.AutoSize = true;
            this.chkBxI2sgcfg.Location = new Point(6, 748);
            this.gpI2CI2SPDMRegs.Controls.Add(this.chkBxI2sgcfg);
            // textBoxRegI2sgcfg
            this.textBoxRegI2sgcfg.Name = "textBoxRegI2sgcfg";
            this.textBoxRegI2sgcfg.Location = new Point(6, 774);
            this.gpI2CI2SPDMRegs.Controls.Add(this.textBoxRegI2sgcfg);
            // lblI2sgcfgAddr
            this.lblI2sgcfgAddr.Name = "lblI2sgcfgAddr";
            this.lblI2sgcfgAddr.Text = "I2sgcfg Addr";
            this.lblI2sgcfgAddr.AutoSize = true;
            this.lblI2sgcfgAddr.Location = new Point(6, 800);
            this.gpI2CI2SPDMRegs.Controls.Add(this.lblI2sgcfgAddr);
            // chkBxPllctl
            this.chkBxPllctl.Name = "chkBxPllctl";
            this.chkBxPllctl.Text = "Pllctl";
            this.chkBxPllctl.AutoSize = true;
            this.chkBxPllctl.Location = new Point(6, 826);
            this.gpI2CI2SPDMRegs.Controls.Add(this.chkBxPllctl);
            // textBoxRegPllctl
            this.textBoxRegPllctl.Name = "textBoxRegPllctl";
            this.textBoxRegPllctl.Location = new Point(6, 852);
            this.gpI2CI2SPDMRegs.Controls.Add(this.textBoxRegPllctl);
            // lblPllctlAddr
            this.lblPllctlAddr.Name = "lblPllctlAddr";
            this.lblPllctlAddr.Text = "Pllctl Addr";
            this.lblPllctlAddr.AutoSize = true;
            this.lblPllctlAddr.Location = new Point(6, 878);
            this.gpI2CI2SPDMRegs.Controls.Add(this.lblPllctlAddr);
            // chkBxI2ccfg
            this.chkBxI2ccfg.Name = "chkBxI2ccfg";
            this.chkBxI2ccfg.Text = "I2ccfg";
            this.chkBxI2ccfg.AutoSize = true;
            this.chkBxI2ccfg.Location = new Point(6, 904);
            this.gpI2CI2SPDMRegs.Controls.Add(this.chkBxI2ccfg);
            // textBoxRegConfig
            this.textBoxRegConfig.Name = "textBoxRegConfig";
            this.textBoxRegConfig.Location = new Point(6, 930);
            this.gpI2CI2SPDMRegs.Controls.Add(this.textBoxRegConfig);
            // lblI2ccfgAddr
            this.lblI2ccfgAddr.Name = "lblI2ccfgAddr";
            this.lblI2ccfgAddr.Text = "I2ccfg Addr";
            this.lblI2ccfgAddr.AutoSize = true;
            this.lblI2ccfgAddr.Location = new Point(6, 956);
            this.gpI2CI2SPDMRegs.Controls.Add(this.lblI2ccfgAddr);
            // tbPg_PRBS
            this.tbPg_PRBS.Name = "tbPg_PRBS";
            this.tbPg_PRBS.Text = "PRBS";
            this.tbPg_PRBS.AutoScroll = true;
            // gpPRBSRegs
            this.gpPRBSRegs.Name = "gpPRBSRegs";
            this.gpPRBSRegs.Text = "PRBSRegs";
            this.gpPRBSRegs.Size = new Size(520, 748);
            this.gpPRBSRegs.Location = new Point(6, 6);
            this.tbPg_PRBS.Controls.Add(this.gpPRBSRegs);
            // chkBxPRBSgp
            this.chkBxPRBSgp.Name = "chkBxPRBSgp";
            this.chkBxPRBSgp.Text = "PRBSgp";
            this.chkBxPRBSgp.AutoSize = true;
            this.chkBxPRBSgp.Location = new Point(6, 20);
            this.gpPRBSRegs.Controls.Add(this.chkBxPRBSgp);
            // chkBxSeed3
            this.chkBxSeed3.Name = "chkBxSeed3";
            this.chkBxSeed3.Text = "Seed3";
            this.chkBxSeed3.AutoSize = true;
            this.chkBxSeed3.Location = new Point(6, 46);
            this.gpPRBSRegs.Controls.Add(this.chkBxSeed3);
            // textBoxRegSeed3
            this.textBoxRegSeed3.Name = "textBoxRegSeed3";
            this.textBoxRegSeed3.Location = new Point(6, 72);
            this.gpPRBSRegs.Controls.Add(this.textBoxRegSeed3);
            // lblSeed3Addr
            this.lblSeed3Addr.Name = "lblSeed3Addr";
            this.lblSeed3Addr.Text = "Seed3 Addr";
            this.lblSeed3Addr.AutoSize = true;
            this.lblSeed3Addr.Location = new Point(6, 98);
            this.gpPRBSRegs.Controls.Add(this.lblSeed3Addr);
            // chkBxSeed2
            this.chkBxSeed2.Name = "chkBxSeed2";
            this.chkBxSeed2.Text = "Seed2";
            this.chkBxSeed2.AutoSize = true;
            this.chkBxSeed2.Location = new Point(6, 124);
            this.gpPRBSRegs.Controls.Add(this.chkBxSeed2);
            // textBoxRegSeed2
            this.textBoxRegSeed2.Name = "textBoxRegSeed2";
            this.textBoxRegSeed2.Location = new Point(6, 150);
            this.gpPRBSRegs.Controls.Add(this.textBoxRegSeed2);
            // lblSeed2Addr
            this.lblSeed2Addr.Name = "lblSeed2Addr";
            this.lblSeed2Addr.Text = "Seed2 Addr";
            this.lblSeed2Addr.AutoSize = true;
            this.lblSeed2Addr.Location = new Point(6, 176);
            this.gpPRBSRegs.Controls.Add(this.lblSeed2Addr);
            // chkBxSeed1
            this.chkBxSeed1.Name = "chkBxSeed1";
            this.chkBxSeed1.Text = "Seed1";
            this.chkBxSeed1.AutoSize = true;
            this.chkBxSeed1.Location = new Point(6, 202);
            this.gpPRBSRegs.Controls.Add(this.chkBxSeed1);
            // textBoxRegSeed1
            this.textBoxRegSeed1.Name = "textBoxRegSeed1";
            this.textBoxRegSeed1.Location = new Point(6, 228);
            this.gpPRBSRegs.Controls.Add(this.textBoxRegSeed1);
            // lblSeed1Addr
            this.lblSeed1Addr.Name = "lblSeed1Addr";
            this.lblSeed1Addr.Text = "Seed1 Addr";
            this.lblSeed1Addr.AutoSize = true;
            this.lblSeed1Addr.Location = new Point(6, 254);
            this.gpPRBSRegs.Controls.Add(this.lblSeed1Addr);
            // chkBxSeed0
            this.chkBxSeed0.Name = "chkBxSeed0";
            this.chkBxSeed0.Text = "Seed0";
            this.chkBxSeed0.AutoSize = true;
            this.chkBxSeed0.Location = new Point(6, 280);
            this.gpPRBSRegs.Controls.Add(this.chkBxSeed0);
            // textBoxRegSeed0
            this.textBoxRegSeed0.Name = "textBoxRegSeed0";
            this.textBoxRegSeed0.Location = new Point(6, 306);
            this.gpPRBSRegs.Controls.Add(this.textBoxRegSeed0);
            // lblSeed0Addr
            this.lblSeed0Addr.Name = "lblSeed0Addr";
            this.lblSeed0Addr.Text = "Seed0 Addr";
            this.lblSeed0Addr.AutoSize = true;
            this.lblSeed0Addr.Location = new Point(6, 332);
            this.gpPRBSRegs.Controls.Add(this.lblSeed0Addr);
            // chkBxErrcnt3
            this.chkBxErrcnt3.Name = "chkBxErrcnt3";
            this.chkBxErrcnt3.Text = "Errcnt3";
            this.chkBxErrcnt3.AutoSize = true;
            this.chkBxErrcnt3.Location = new Point(6, 358);
            this.gpPRBSRegs.Controls.Add(this.chkBxErrcnt3);
            // textBoxRegErrcnt3
            this.textBoxRegErrcnt3.Name = "textBoxRegErrcnt3";
            this.textBoxRegErrcnt3.Location = new Point(6, 384);
            this.gpPRBSRegs.Controls.Add(this.textBoxRegErrcnt3);
            // lblErrcnt3Addr
            this.lblErrcnt3Addr.Name = "lblErrcnt3Addr";
            this.lblErrcnt3Addr.Text = "Errcnt3 Addr";
            this.lblErrcnt3Addr.AutoSize = true;
            this.lblErrcnt3Addr.Location = new Point(6, 410);
            this.gpPRBSRegs.Controls.Add(this.lblErrcnt3Addr);
            // chkBxErrcnt2
            this.chkBxErrcnt2.Name = "chkBxErrcnt2";
            this.chkBxErrcnt2.Text = "Errcnt2";
            this.chkBxErrcnt2.AutoSize = true;
            this.chkBxErrcnt2.Location = new Point(6, 436);
            this.gpPRBSRegs.Controls.Add(this.chkBxErrcnt2);
            // textBoxRegErrcnt2
            this.textBoxRegErrcnt2.Name = "textBoxRegErrcnt2";
            this.textBoxRegErrcnt2.Location = new Point(6, 462);
            this.gpPRBSRegs.Controls.Add(this.textBoxRegErrcnt2);
            // lblErrcnt2Addr
            this.lblErrcnt2Addr.Name = "lblErrcnt2Addr";
            this.lblErrcnt2Addr.Text = "Errcnt2 Addr";
            this.lblErrcnt2Addr.AutoSize = true;
            this.lblErrcnt2Addr.Location = new Point(6, 488);
            this.gpPRBSRegs.Controls.Add(this.lblErrcnt2Addr);
            // chkBxErrcnt1
            this.chkBxErrcnt1.Name = "chkBxErrcnt1";
            this.chkBxErrcnt1.Text = "Errcnt1";
            this.chkBxErrcnt1.AutoSize = true;
            this.chkBxErrcnt1.Location = new Point(6, 514);
            this.gpPRBSRegs.Controls.Add(this.chkBxErrcnt1);
            // textBoxRegErrcnt1
            this.textBoxRegErrcnt1.Name = "textBoxRegErrcnt1";
            this.textBoxRegErrcnt1.Location = new Point(6, 540);
            this.gpPRBSRegs.Controls.Add(this.textBoxRegErrcnt1);
            // lblErrcnt1Addr
            this.lblErrcnt1Addr.Name = "lblErrcnt1Addr";
            this.lblErrcnt1Addr.Text = "Errcnt1 Addr";
            this.lblErrcnt1Addr.AutoSize = true;
            this.lblErrcnt1Addr.Location = new Point(6, 566);
            this.gpPRBSRegs.Controls.Add(this.lblErrcnt1Addr);
            // chkBxErrcnt0
            this.chkBxErrcnt0.Name = "chkBxErrcnt0";
            this.chkBxErrcnt0.Text = "Errcnt0";
            this.chkBxErrcnt0.AutoSize = true;
            this.chkBxErrcnt0.Location = new Point(6, 592);
            this.gpPRBSRegs.Controls.Add(this.chkBxErrcnt0);
            // textBoxRegErrcnt0
            this.textBoxRegErrcnt0.Name = "textBoxRegErrcnt0";
            this.textBoxRegErrcnt0.Location = new Point(6, 618);
            this.gpPRBSRegs.Controls.Add(this.textBoxRegErrcnt0);
            // lblErrcnt0Addr
            this.lblErrcnt0Addr.Name = "lblErrcnt0Addr";
            this.lblErrcnt0Addr.Text = "Errcnt0 Addr";
            this.lblErrcnt0Addr.AutoSize = true;
            this.lblErrcnt0Addr.Location = new Point(6, 644);
            this.gpPRBSRegs.Controls.Add(this.lblErrcnt0Addr);
            // chkBxTestmode
            this.chkBxTestmode.Name = "chkBxTestmode";
            this.chkBxTestmode.Text = "Testmode";
            this.chkBxTestmode.AutoSize = true;
            this.chkBxTestmode.Location = new Point(6, 670);
            this.gpPRBSRegs.Controls.Add(this.chkBxTestmode);
            // textBoxRegTestmode
            this.textBoxRegTestmode.Name = "textBoxRegTestmode";
            this.textBoxRegTestmode.Location = new Point(6, 696);
            this.gpPRBSRegs.Controls.Add(this.textBoxRegTestmode);
            // lblTestmodeAddr
            this.lblTestmodeAddr.Name = "lblTestmodeAddr";
            this.lblTestmodeAddr.Text = "Testmode Addr";
            this.lblTestmodeAddr.AutoSize = true;
            this.lblTestmodeAddr.Location = new Point(6, 722);
            this.gpPRBSRegs.Controls.Add(this.lblTestmodeAddr);
            // tbPg_PinIOandInterrupt
            this.tbPg_PinIOandInterrupt.Name = "tbPg_PinIOandInterrupt";
            this.tbPg_PinIOandInterrupt.Text = "Pin IOand Interrupt";
            this.tbPg_PinIOandInterrupt.AutoScroll = true;
            // gpPinIOandIntReg
            this.gpPinIOandIntReg.Name = "gpPinIOandIntReg";
            this.gpPinIOandIntReg.Text = "Pin IOand Int Reg";
            this.gpPinIOandIntReg.Size = new Size(520, 826);
            this.gpPinIOandIntReg.Location = new Point(6, 6);
            this.tbPg_PinIOandInterrupt.Controls.Add(this.gpPinIOandIntReg);
            // chkBxPinIOandIntgp
            this.chkBxPinIOandIntgp.Name = "chkBxPinIOandIntgp";
            this.chkBxPinIOandIntgp.Text = "Pin IOand Intgp";
            this.chkBxPinIOandIntgp.AutoSize = true;
            this.chkBxPinIOandIntgp.Location = new Point(6, 20);
            this.gpPinIOandIntReg.Controls.Add(this.chkBxPinIOandIntgp);
            // chkBxPincfg
            this.chkBxPincfg.Name = "chkBxPincfg";
            this.chkBxPincfg.Text = "Pincfg";
            this.chkBxPincfg.AutoSize = true;
            this.chkBxPincfg.Location = new Point(6, 46);
            this.gpPinIOandIntReg.Controls.Add(this.chkBxPincfg);
            // textBoxRegPincfg
            this.textBoxRegPincfg.Name = "textBoxRegPincfg";
            this.textBoxRegPincfg.Location = new Point(6, 72);
            this.gpPinIOandIntReg.Controls.Add(this.textBoxRegPincfg);
            // lblPincfgAddr
            this.lblPincfgAddr.Name = "lblPincfgAddr";
            this.lblPincfgAddr.Text = "Pincfg Addr";
            this.lblPincfgAddr.AutoSize = true;
            this.lblPincfgAddr.Location = new Point(6, 98);
            this.gpPinIOandIntReg.Controls.Add(this.lblPincfgAddr);
            // chkBxPintinv
            this.chkBxPintinv.Name = "chkBxPintinv";
            this.chkBxPintinv.Text = "Pintinv";
            this.chkBxPintinv.AutoSize = true;
            this.chkBxPintinv.Location = new Point(6, 124);
            this.gpPinIOandIntReg.Controls.Add(this.chkBxPintinv);
            // textBoxRegPintinv
            this.textBoxRegPintinv.Name = "textBoxRegPintinv";
            this.textBoxRegPintinv.Location = new Point(6, 150);
            this.gpPinIOandIntReg.Controls.Add(this.textBoxRegPintinv);
            // lblPintinvAddr
            this.lblPintinvAddr.Name = "lblPintinvAddr";
            this.lblPintinvAddr.Text = "Pintinv Addr";
            this.lblPintinvAddr.AutoSize = true;
            this.lblPintinvAddr.Location = new Point(6, 176);
            this.gpPinIOandIntReg.Controls.Add(this.lblPintinvAddr);
            // chkBxPinten
            this.chkBxPinten.Name = "chkBxPinten";
            this.chkBxPinten.Text = "Pinten";
            this.chkBxPinten.AutoSize = true;
            this.chkBxPinten.Location = new Point(6, 202);
            this.gpPinIOandIntReg.Controls.Add(this.chkBxPinten);
            // textBoxRegPinten
            this.textBoxRegPinten.Name = "textBoxRegPinten";
            this.textBoxRegPinten.Location = new Point(6, 228);
            this.gpPinIOandIntReg.Controls.Add(this.textBoxRegPinten);
            // lblPintenAddr
            this.lblPintenAddr.Name = "lblPintenAddr";
            this.lblPintenAddr.Text = "Pinten Addr";
            this.lblPintenAddr.AutoSize = true;
            this.lblPintenAddr.Location = new Point(6, 254);
            this.gpPinIOandIntReg.Controls.Add(this.lblPintenAddr);
            // chkBxGpioin
            this.chkBxGpioin.Name = "chkBxGpioin";
            this.chkBxGpioin.Text = "Gpioin";
            this.chkBxGpioin.AutoSize = true;
            this.chkBxGpioin.Location = new Point(6, 280);
            this.gpPinIOandIntReg.Controls.Add(this.chkBxGpioin);
            // textBoxRegGpioin
            this.textBoxRegGpioin.Name = "textBoxRegGpioin";
            this.textBoxRegGpioin.Location = new Point(6, 306);
            this.gpPinIOandIntReg.Controls.Add(this.textBoxRegGpioin);
            // lblGpioinAddr
            this.lblGpioinAddr.Name = "lblGpioinAddr";
            this.lblGpioinAddr.Text = "Gpioin Addr";
            this.lblGpioinAddr.AutoSize = true;
            this.lblGpioinAddr.Location = new Point(6, 332);
            this.gpPinIOandIntReg.Controls.Add(this.lblGpioinAddr);
            // chkBxGpioien
            this.chkBxGpioien.Name = "chkBxGpioien";
            this.chkBxGpioien.Text = "Gpioien";
            this.chkBxGpioien.AutoSize = true;
            this.chkBxGpioien.Location = new Point(6, 358);
            this.gpPinIOandIntReg.Controls.Add(this.chkBxGpioien);
            // textBoxRegGpioien
            this.textBoxRegGpioien.Name = "textBoxRegGpioien";
            this.textBoxRegGpioien.Location = new Point(6, 384);
            this.gpPinIOandIntReg.Controls.Add(this.textBoxRegGpioien);
            // lblGpioienAddr
            this.lblGpioienAddr.Name = "lblGpioienAddr";
            this.lblGpioienAddr.Text = "Gpioien Addr";
            this.lblGpioienAddr.AutoSize = true;
            this.lblGpioienAddr.Location = new Point(6, 410);
            this.gpPinIOandIntReg.Controls.Add(this.lblGpioienAddr);
            // chkBxGpiooen
            this.chkBxGpiooen.Name = "chkBxGpiooen";
            this.chkBxGpiooen.Text = "Gpiooen";
            this.chkBxGpiooen.AutoSize = true;
            this.chkBxGpiooen.Location = new Point(6, 436);
            this.gpPinIOandIntReg.Controls.Add(this.chkBxGpiooen);
            // textBoxRegGpiooen
            this.textBoxRegGpiooen.Name = "textBoxRegGpiooen";
            this.textBoxRegGpiooen.Location = new Point(6, 462);
            this.gpPinIOandIntReg.Controls.Add(this.textBoxRegGpiooen);
            // lblGpiooenAddr
            this.lblGpiooenAddr.Name = "lblGpiooenAddr";
            this.lblGpiooenAddr.Text = "Gpiooen Addr";
            this.lblGpiooenAddr.AutoSize = true;
            this.lblGpiooenAddr.Location = new Point(6, 488);
            this.gpPinIOandIntReg.Controls.Add(this.lblGpiooenAddr);
            // chkBxGpiodatclr
            this.chkBxGpiodatclr.Name = "chkBxGpiodatclr";
            this.chkBxGpiodatclr.Text = "Gpiodatclr";
            this.chkBxGpiodatclr.AutoSize = true;
            this.chkBxGpiodatclr.Location = new Point(6, 514);
            this.gpPinIOandIntReg.Controls.Add(this.chkBxGpiodatclr);
            // textBoxRegGpiodatclr
            this.textBoxRegGpiodatclr.Name = "textBoxRegGpiodatclr";
            this.textBoxRegGpiodatclr.Location = new Point(6, 540);
            this.gpPinIOandIntReg.Controls.Add(this.textBoxRegGpiodatclr);
            // lblGpiodatclrAddr
            this.lblGpiodatclrAddr.Name = "lblGpiodatclrAddr";
            this.lblGpiodatclrAddr.Text = "Gpiodatclr Addr";
            this.lblGpiodatclrAddr.AutoSize = true;
            this.lblGpiodatclrAddr.Location = new Point(6, 566);
            this.gpPinIOandIntReg.Controls.Add(this.lblGpiodatclrAddr);
            // chkBxGpiodatset
            this.chkBxGpiodatset.Name = "chkBxGpiodatset";
            this.chkBxGpiodatset.Text = "Gpiodatset";
            this.chkBxGpiodatset.AutoSize = true;
            this.chkBxGpiodatset.Location = new Point(6, 592);
            this.gpPinIOandIntReg.Controls.Add(this.chkBxGpiodatset);
            // textBoxRegGpiodatset
            this.textBoxRegGpiodatset.Name = "textBoxRegGpiodatset";
            this.textBoxRegGpiodatset.Location = new Point(6, 618);
            this.gpPinIOandIntReg.Controls.Add(this.textBoxRegGpiodatset);
            // lblGpiodatsetAddr
            this.lblGpiodatsetAddr.Name = "lblGpiodatsetAddr";
            this.lblGpiodatsetAddr.Text = "Gpiodatset Addr";
            this.lblGpiodatsetAddr.AutoSize = true;
            this.lblGpiodatsetAddr.Location = new Point(6, 644);
            this.gpPinIOandIntReg.Controls.Add(this.lblGpiodatsetAddr);
            // chkBxGpiodat
            this.chkBxGpiodat.Name = "chkBxGpiodat";
            this.chkBxGpiodat.Text = "Gpiodat";
            this.chkBxGpiodat.AutoSize = true;
            this.chkBxGpiodat.Location = new Point(6, 670);
            this.gpPinIOandIntReg.Controls.Add(this.chkBxGpiodat);
            // textBoxRegGpiodat
            this.textBoxRegGpiodat.Name = "textBoxRegGpiodat";
            this.textBoxRegGpiodat.Location = new Point(6, 696);
            this.gpPinIOandIntReg.Controls.Add(this.textBoxRegGpiodat);
            // lblGpiodatAddr
            this.lblGpiodatAddr.Name = "lblGpiodatAddr";
            this.lblGpiodatAddr.Text = "Gpiodat Addr";
            this.lblGpiodatAddr.AutoSize = true;
            this.lblGpiodatAddr.Location = new Point(6, 722);
            this.gpPinIOandIntReg.Controls.Add(this.lblGpiodatAddr);
            // chkBxClkcfg
            this.chkBxClkcfg.Name = "chkBxClkcfg";
            this.chkBxClkcfg.Text = "Clkcfg";
            this.chkBxClkcfg.AutoSize = true;
            this.chkBxClkcfg.Location = new Point(6, 748);
            this.gpPinIOandIntReg.Controls.Add(this.chkBxClkcfg);
            // textBoxRegClkcfg
            this.textBoxRegClkcfg.Name = "textBoxRegClkcfg";
            this.textBoxRegClkcfg.Location = new Point(6, 774);
            this.gpPinIOandIntReg.Controls.Add(this.textBoxRegClkcfg);
            // lblClkcfgAddr
            this.lblClkcfgAddr.Name = "lblClkcfgAddr";
            this.lblClkcfgAddr.Text = "Clkcfg Addr";
            this.lblClkcfgAddr.AutoSize = true;
            this.lblClkcfgAddr.Location = new Point(6, 800);
            this.gpPinIOandIntReg.Controls.Add(this.lblClkcfgAddr);
            // gp_GPIO_Output
            this.gp_GPIO_Output.Name = "gp_GPIO_Output";
            this.gp_GPIO_Output.Text = "GPIO Output";
            this.gp_GPIO_Output.Size = new Size(520, 40);
            this.gp_GPIO_Output.Location = new Point(6, 835);
            this.tbPg_PinIOandInterrupt.Controls.Add(this.gp_GPIO_Output);
            // gp_ConfigNode
            this.gp_ConfigNode.Name = "gp_ConfigNode";
            this.gp_ConfigNode.Text = "Config Node";
            this.gp_ConfigNode.Size = new Size(520, 1502);
            this.gp_ConfigNode.Location = new Point(6, 878);
            this.tbPg_PinIOandInterrupt.Controls.Add(this.gp_ConfigNode);
            // Btn_GPIO6_interrupt
            this.Btn_GPIO6_interrupt.Name = "Btn_GPIO6_interrupt";
            this.Btn_GPIO6_interrupt.Text = "Btn GPIO6 interrupt";
            this.Btn_GPIO6_interrupt.Size = new Size(100, 23);
            this.Btn_GPIO6_interrupt.Location = new Point(6, 20);
            this.gp_ConfigNode.Controls.Add(this.Btn_GPIO6_interrupt);
            // Btn_GPIO5_interrupt
            this.Btn_GPIO5_interrupt.Name = "Btn_GPIO5_interrupt";
            this.Btn_GPIO5_interrupt.Text = "Btn GPIO5 interrupt";
            this.Btn_GPIO5_interrupt.Size = new Size(100, 23);
            this.Btn_GPIO5_interrupt.Location = new Point(6, 46);
            this.gp_ConfigNode.Controls.Add(this.Btn_GPIO5_interrupt);
            // Btn_GPIO4_interrupt
            this.Btn_GPIO4_interrupt.Name = "Btn_GPIO4_interrupt";
            this.Btn_GPIO4_interrupt.Text = "Btn GPIO4 interrupt";
            this.Btn_GPIO4_interrupt.Size = new Size(100, 23);
            this.Btn_GPIO4_interrupt.Location = new Point(6, 72);
            this.gp_ConfigNode.Controls.Add(this.Btn_GPIO4_interrupt);
            // Btn_GPIO3_interrupt
            this.Btn_GPIO3_interrupt.Name = "Btn_GPIO3_interrupt";
            this.Btn_GPIO3_interrupt.Text = "Btn GPIO3 interrupt";
            this.Btn_GPIO3_interrupt.Size = new Size(100, 23);
            this.Btn_GPIO3_interrupt.Location = new Point(6, 98);
            this.gp_ConfigNode.Controls.Add(this.Btn_GPIO3_interrupt);
            // Btn_GPIO2_interrupt
            this.Btn_GPIO2_interrupt.Name = "Btn_GPIO2_interrupt";
            this.Btn_GPIO2_interrupt.Text = "Btn GPIO2 interrupt";
            this.Btn_GPIO2_interrupt.Size = new Size(100, 23);
            this.Btn_GPIO2_interrupt.Location = new Point(6, 124);
            this.gp_ConfigNode.Controls.Add(this.Btn_GPIO2_interrupt);
            // Btn_GPIO1_interrupt
            this.Btn_GPIO1_interrupt.Name = "Btn_GPIO1_interrupt";
            this.Btn_GPIO1_interrupt.Text = "Btn GPIO1 interrupt";
            this.Btn_GPIO1_interrupt.Size = new Size(100, 23);
            this.Btn_GPIO1_interrupt.Location = new Point(6, 150);
            this.gp_ConfigNode.Controls.Add(this.Btn_GPIO1_interrupt);
            // Btn_GPIO0_interrupt
            this.Btn_GPIO0_interrupt.Name = "Btn_GPIO0_interrupt";
            this.Btn_GPIO0_interrupt.Text = "Btn GPIO0 interrupt";
            this.Btn_GPIO0_interrupt.Size = new Size(100, 23);
            this.Btn_GPIO0_interrupt.Location = new Point(6, 176);
            this.gp_ConfigNode.Controls.Add(this.Btn_GPIO0_interrupt);
            // Btn_GPIO6_polarity
            this.Btn_GPIO6_polarity.Name = "Btn_GPIO6_polarity";
            this.Btn_GPIO6_polarity.Text = "Btn GPIO6 polarity";
            this.Btn_GPIO6_polarity.Size = new Size(100, 23);
            this.Btn_GPIO6_polarity.Location = new Point(6, 202);
            this.gp_ConfigNode.Controls.Add(this.Btn_GPIO6_polarity);
            // Btn_GPIO5_polarity
            this.Btn_GPIO5_polarity.Name = "Btn_GPIO5_polarity";
            this.Btn_GPIO5_polarity.Text = "Btn GPIO5 polarity";
            this.Btn_GPIO5_polarity.Size = new Size(100, 23);
            this.Btn_GPIO5_polarity.Location = new Point(6, 228);
            this.gp_ConfigNode.Controls.Add(this.Btn_GPIO5_polarity);
            // Btn_GPIO4_polarity
            this.Btn_GPIO4_polarity.Name = "Btn_GPIO4_polarity";
            this.Btn_GPIO4_polarity.Text = "Btn GPIO4 polarity";
            this.Btn_GPIO4_polarity.Size = new Size(100, 23);
            this.Btn_GPIO4_polarity.Location = new Point(6, 254);
            this.gp_ConfigNode.Controls.Add(this.Btn_GPIO4_polarity);
            // Btn_GPIO3_polarity
            this.Btn_GPIO3_polarity.Name = "Btn_GPIO3_polarity";
            this.Btn_GPIO3_polarity.Text = "Btn GPIO3 polarity";
            this.Btn_GPIO3_polarity.Size = new Size(100, 23);
            this.Btn_GPIO3_polarity.Location = new Point(6, 280);
            this.gp_ConfigNode.Controls.Add(this.Btn_GPIO3_polarity);
            // Btn_GPIO2_polarity
            this.Btn_GPIO2_polarity.Name = "Btn_GPIO2_polarity";
            this.Btn_GPIO2_polarity.Text = "Btn GPIO2 polarity";
            this.Btn_GPIO2_polarity.Size = new Size(100, 23);
            this.Btn_GPIO2_polarity.Location = new Point(6, 306);
            this.gp_ConfigNode.Controls.Add(this.Btn_GPIO2_polarity);
            // Btn_GPIO1_polarity
            this.Btn_GPIO1_polarity.Name = "Btn_GPIO1_polarity";
            this.Btn_GPIO1_polarity.Text = "Btn GPIO1 polarity";
            this.Btn_GPIO1_polarity.Size = new Size(100, 23);
            this.Btn_GPIO1_polarity.Location = new Point(6, 332);
            this.gp_ConfigNode.Controls.Add(this.Btn_GPIO1_polarity);
            // Btn_GPIO0_polarity
            this.Btn_GPIO0_polarity.Name = "Btn_GPIO0_polarity";
            this.Btn_GPIO0_polarity.Text = "Btn GPIO0 polarity";
            this.Btn_GPIO0_polarity.Size = new Size(100, 23);
            this.Btn_GPIO0_polarity.Location = new Point(6, 358);
            this.gp_ConfigNode.Controls.Add(this.Btn_GPIO0_polarity);
            // Btn_GPIO6_output
            this.Btn_GPIO6_output.Name = "Btn_GPIO6_output";
            this.Btn_GPIO6_output.Text = "Btn GPIO6 output";
            this.Btn_GPIO6_output.Size = new Size(100, 23);
            this.Btn_GPIO6_output.Location = new Point(6, 384);
            this.gp_ConfigNode.Controls.Add(this.Btn_GPIO6_output);
            // Btn_GPIO5_output
            this.Btn_GPIO5_output.Name = "Btn_GPIO5_output";
            this.Btn_GPIO5_output.Text = "Btn GPIO5 output";
            this.Btn_GPIO5_output.Size = new Size(100, 23);
            this.Btn_GPIO5_output.Location = new Point(6, 410);
            this.gp_ConfigNode.Controls.Add(this.Btn_GPIO5_output);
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
            // Btn_GPIO4_output
            this.Btn_GPIO4_output.Name = "Btn_GPIO4_output";
            this.Btn_GPIO4_output.Text = "Btn GPIO4 output";
            this.Btn_GPIO4_output.Size = new Size(100, 23);
            this.Btn_GPIO4_output.Location = new Point(6, 488);
            this.gp_ConfigNode.Controls.Add(this.Btn_GPIO4_output);
            // Btn_GPIO3_output
            this.Btn_GPIO3_output.Name = "Btn_GPIO3_output";
            this.Btn_GPIO3_output.Text = "Btn GPIO3 output";
            this.Btn_GPIO3_output.Size = new Size(100, 23);
            this.Btn_GPIO3_output.Location = new Point(6, 514);
            this.gp_ConfigNode.Controls.Add(this.Btn_GPIO3_output);
            // Btn_GPIO0_output
            this.Btn_GPIO0_output.Name = "Btn_GPIO0_output";
            this.Btn_GPIO0_output.Text = "Btn GPIO0 output";
            this.Btn_GPIO0_output.Size = new Size(100, 23);
            this.Btn_GPIO0_output.Location = new Point(6, 540);
            this.gp_ConfigNode.Controls.Add(this.Btn_GPIO0_output);
            // CmbBx_GPIO6
            this.CmbBx_GPIO6.Name = "CmbBx_GPIO6";
            this.CmbBx_GPIO6.Items.AddRange(new object[] { "None", "Interrupt", "Output", "RX1", "PDM1", "Rx1", "Not Used", "I2S Multiplex Select" });
            this.CmbBx_GPIO6.Location = new Point(6, 566);
            this.gp_ConfigNode.Controls.Add(this.CmbBx_GPIO6);
            // CmbBx_GPIO5
            this.CmbBx_GPIO5.Name = "CmbBx_GPIO5";
            this.CmbBx_GPIO5.Items.AddRange(new object[] { "None", "Interrupt", "Output", "RX0", "PDM0", "Rx0", "Not Used", "I2S Multiplex Control" });
            this.CmbBx_GPIO5.Location = new Point(6, 592);
            this.gp_ConfigNode.Controls.Add(this.CmbBx_GPIO5);
            // CmbBx_GPIO4
            this.CmbBx_GPIO4.Name = "CmbBx_GPIO4";
            this.CmbBx_GPIO4.Items.AddRange(new object[] { "None", "Interrupt", "Output", "TX1", "Tx1", "Not Used", "I2S Multiplex Pin" });
            this.CmbBx_GPIO4.Location = new Point(6, 618);
            this.gp_ConfigNode.Controls.Add(this.CmbBx_GPIO4);
            // CmbBx_GPIO3
            this.CmbBx_GPIO3.Name = "CmbBx_GPIO3";
            this.CmbBx_GPIO3.Items.AddRange(new object[] { "None", "Interrupt", "Output", "TX0", "Tx0", "Not Used", "I2S Multiplex Pin" });
            this.CmbBx_GPIO3.Location = new Point(6, 644);
            this.gp_ConfigNode.Controls.Add(this.CmbBx_GPIO3);
            // CmbBx_GPIO2
            this.CmbBx_GPIO2.Name = "CmbBx_GPIO2";
            this.CmbBx_GPIO2.Items.AddRange(new object[] { "None", "Interrupt", "Output", "CLKOUT", "GPIO2", "Not Used", "Offset Trigger" });
            this.CmbBx_GPIO2.Location = new Point(6, 670);
            this.gp_ConfigNode.Controls.Add(this.CmbBx_GPIO2);
            // CmbBx_GPIO1
            this.CmbBx_GPIO1.Name = "CmbBx_GPIO1";
            this.CmbBx_GPIO1.Items.AddRange(new object[] { "None", "Interrupt", "Output", "GPIO1", "INPUT", "OUTPUT" });
            this.CmbBx_GPIO1.Location = new Point(6, 696);
            this.gp_ConfigNode.Controls.Add(this.CmbBx_GPIO1);
            // lb_GPIO6
            this.lb_GPIO6.Name = "lb_GPIO6";
            this.lb_GPIO6.Text = "GPIO6";
            this.lb_GPIO6.AutoSize = true;
            this.lb_GPIO6.Location = new Point(6, 722);
            this.gp_ConfigNode.Controls.Add(this.lb_GPIO6);
            // lb_GPIO5
            this.lb_GPIO5.Name = "lb_GPIO5";
            this.lb_GPIO5.Text = "GPIO5";
            this.lb_GPIO5.AutoSize = true;
            this.lb_GPIO5.Location = new Point(6, 748);
            this.gp_ConfigNode.Controls.Add(this.lb_GPIO5);
            // lb_GPIO4
            this.lb_GPIO4.Name = "lb_GPIO4";
            this.lb_GPIO4.Text = "GPIO4";
            this.lb_GPIO4.AutoSize = true;
            this.lb_GPIO4.Location = new Point(6, 774);
            this.gp_ConfigNode.Controls.Add(this.lb_GPIO4);
            // lb_GPIO3
            this.lb_GPIO3.Name = "lb_GPIO3";
            this.lb_GPIO3.Text = "GPIO3";
            this.lb_GPIO3.AutoSize = true;
            this.lb_GPIO3.Location = new Point(6, 800);
            this.gp_ConfigNode.Controls.Add(this.lb_GPIO3);
            // lb_GPIO2
            this.lb_GPIO2.Name = "lb_GPIO2";
            this.lb_GPIO2.Text = "GPIO2";
            this.lb_GPIO2.AutoSize = true;
            this.lb_GPIO2.Location = new Point(6, 826);
            this.gp_ConfigNode.Controls.Add(this.lb_GPIO2);
            // lb_GPIO1
            this.lb_GPIO1.Name = "lb_GPIO1";
            this.lb_GPIO1.Text = "GPIO1";
            this.lb_GPIO1.AutoSize = true;
            this.lb_GPIO1.Location = new Point(6, 852);
            this.gp_ConfigNode.Controls.Add(this.lb_GPIO1);
            // lb_GPIO0
            this.lb_GPIO0.Name = "lb_GPIO0";
            this.lb_GPIO0.Text = "GPIO0";
            this.lb_GPIO0.AutoSize = true;
            this.lb_GPIO0.Location = new Point(6, 878);
            this.gp_ConfigNode.Controls.Add(this.lb_GPIO0);
            // lb_RegisterValueHeader_ConfigandControl
            this.lb_RegisterValueHeader_ConfigandControl.Name = "lb_RegisterValueHeader_ConfigandControl";
            this.lb_RegisterValueHeader_ConfigandControl.Text = "Register Value Header Configand Control";
            this.lb_RegisterValueHeader_ConfigandControl.AutoSize = true;
            this.lb_RegisterValueHeader_ConfigandControl.Location = new Point(6, 904);
            this.gp_ConfigNode.Controls.Add(this.lb_RegisterValueHeader_ConfigandControl);
            // lb_RegisterAddrHeader_ConfigandControl
            this.lb_RegisterAddrHeader_ConfigandControl.Name = "lb_RegisterAddrHeader_ConfigandControl";
            this.lb_RegisterAddrHeader_ConfigandControl.Text = "Register Addr Header Configand Control";
            this.lb_RegisterAddrHeader_ConfigandControl.AutoSize = true;
            this.lb_RegisterAddrHeader_ConfigandControl.Location = new Point(6, 930);
            this.gp_ConfigNode.Controls.Add(this.lb_RegisterAddrHeader_ConfigandControl);
            // lb_RegisterHeader_ConfigandControl
            this.lb_RegisterHeader_ConfigandControl.Name = "lb_RegisterHeader_ConfigandControl";
            this.lb_RegisterHeader_ConfigandControl.Text = "Register Header Configand Control";
            this.lb_RegisterHeader_ConfigandControl.AutoSize = true;
            this.lb_RegisterHeader_ConfigandControl.Location = new Point(6, 956);
            this.gp_ConfigNode.Controls.Add(this.lb_RegisterHeader_ConfigandControl);
            // lb_RegisterValueHeader_ID
            this.lb_RegisterValueHeader_ID.Name = "lb_RegisterValueHeader_ID";
            this.lb_RegisterValueHeader_ID.Text = "Register Value Header ID";
            this.lb_RegisterValueHeader_ID.AutoSize = true;
            this.lb_RegisterValueHeader_ID.Location = new Point(6, 982);
            this.gp_ConfigNode.Controls.Add(this.lb_RegisterValueHeader_ID);
            // lb_RegisterAddrHeader_ID
            this.lb_RegisterAddrHeader_ID.Name = "lb_RegisterAddrHeader_ID";
            this.lb_RegisterAddrHeader_ID.Text = "Register Addr Header ID";
            this.lb_RegisterAddrHeader_ID.AutoSize = true;
            this.lb_RegisterAddrHeader_ID.Location = new Point(6, 1008);
            this.gp_ConfigNode.Controls.Add(this.lb_RegisterAddrHeader_ID);
            // lb_RegisterHeader_ID
            this.lb_RegisterHeader_ID.Name = "lb_RegisterHeader_ID";
            this.lb_RegisterHeader_ID.Text = "Register Header ID";
            this.lb_RegisterHeader_ID.AutoSize = true;
            this.lb_RegisterHeader_ID.Location = new Point(6, 1034);
            this.gp_ConfigNode.Controls.Add(this.lb_RegisterHeader_ID);
            // lb_RegisterValueHeader_Status
            this.lb_RegisterValueHeader_Status.Name = "lb_RegisterValueHeader_Status";
            this.lb_RegisterValueHeader_Status.Text = "Register Value Header Status";
            this.lb_RegisterValueHeader_Status.AutoSize = true;
            this.lb_RegisterValueHeader_Status.Location = new Point(6, 1060);
            this.gp_ConfigNode.Controls.Add(this.lb_RegisterValueHeader_Status);
            // lb_RegisterAddrHeader_Status
            this.lb_RegisterAddrHeader_Status.Name = "lb_RegisterAddrHeader_Status";
            this.lb_RegisterAddrHeader_Status.Text = "Register Addr Header Status";
            this.lb_RegisterAddrHeader_Status.AutoSize = true;
            this.lb_RegisterAddrHeader_Status.Location = new Point(6, 1086);
            this.gp_ConfigNode.Controls.Add(this.lb_RegisterAddrHeader_Status);
            // lb_RegisterHeader_Status
            this.lb_RegisterHeader_Status.Name = "lb_RegisterHeader_Status";
            this.lb_RegisterHeader_Status.Text = "Register Header Status";
            this.lb_RegisterHeader_Status.AutoSize = true;
            this.lb_RegisterHeader_Status.Location = new Point(6, 1112);
            this.gp_ConfigNode.Controls.Add(this.lb_RegisterHeader_Status);
            // lb_RegisterValueHeader_InterruptandError
            this.lb_RegisterValueHeader_InterruptandError.Name = "lb_RegisterValueHeader_InterruptandError";
            this.lb_RegisterValueHeader_InterruptandError.Text = "Register Value Header Interruptand Error";
            this.lb_RegisterValueHeader_InterruptandError.AutoSize = true;
            this.lb_RegisterValueHeader_InterruptandError.Location = new Point(6, 1138);
            this.gp_ConfigNode.Controls.Add(this.lb_RegisterValueHeader_InterruptandError);
            // lb_RegisterAddrHeader_InterruptandError
            this.lb_RegisterAddrHeader_InterruptandError.Name = "lb_RegisterAddrHeader_InterruptandError";
            this.lb_RegisterAddrHeader_InterruptandError.Text = "Register Addr Header Interruptand Error";
            this.lb_RegisterAddrHeader_InterruptandError.AutoSize = true;
            this.lb_RegisterAddrHeader_InterruptandError.Location = new Point(6, 1164);
            this.gp_ConfigNode.Controls.Add(this.lb_RegisterAddrHeader_InterruptandError);
            // lb_RegisterHeader_InterruptandError
            this.lb_RegisterHeader_InterruptandError.Name = "lb_RegisterHeader_InterruptandError";
            this.lb_RegisterHeader_InterruptandError.Text = "Register Header Interruptand Error";
            this.lb_RegisterHeader_InterruptandError.AutoSize = true;
            this.lb_RegisterHeader_InterruptandError.Location = new Point(6, 1190);
            this.gp_ConfigNode.Controls.Add(this.lb_RegisterHeader_InterruptandError);
            // lb_RegisterValueHeader_CtrlandConfig
            this.lb_RegisterValueHeader_CtrlandConfig.Name = "lb_RegisterValueHeader_CtrlandConfig";
            this.lb_RegisterValueHeader_CtrlandConfig.Text = "Register Value Header Ctrland Config";
            this.lb_RegisterValueHeader_CtrlandConfig.AutoSize = true;
            this.lb_RegisterValueHeader_CtrlandConfig.Location = new Point(6, 1216);
            this.gp_ConfigNode.Controls.Add(this.lb_RegisterValueHeader_CtrlandConfig);
            // lb_RegisterAddrHeader_CtrlandConfig
            this.lb_RegisterAddrHeader_CtrlandConfig.Name = "lb_RegisterAddrHeader_CtrlandConfig";
            this.lb_RegisterAddrHeader_CtrlandConfig.Text = "Register Addr Header Ctrland Config";
            this.lb_RegisterAddrHeader_CtrlandConfig.AutoSize = true;
            this.lb_RegisterAddrHeader_CtrlandConfig.Location = new Point(6, 1242);
            this.gp_ConfigNode.Controls.Add(this.lb_RegisterAddrHeader_CtrlandConfig);
            // lb_RegisterHeader_CtrlandConfig
            this.lb_RegisterHeader_CtrlandConfig.Name = "lb_RegisterHeader_CtrlandConfig";
            this.lb_RegisterHeader_CtrlandConfig.Text = "Register Header Ctrland Config";
            this.lb_RegisterHeader_CtrlandConfig.AutoSize = true;
            this.lb_RegisterHeader_CtrlandConfig.Location = new Point(6, 1268);
            this.gp_ConfigNode.Controls.Add(this.lb_RegisterHeader_CtrlandConfig);
            // lb_RegisterValueHeader_PRBS
            this.lb_RegisterValueHeader_PRBS.Name = "lb_RegisterValueHeader_PRBS";
            this.lb_RegisterValueHeader_PRBS.Text = "Register Value Header PRBS";
            this.lb_RegisterValueHeader_PRBS.AutoSize = true;
            this.lb_RegisterValueHeader_PRBS.Location = new Point(6, 1294);
            this.gp_ConfigNode.Controls.Add(this.lb_RegisterValueHeader_PRBS);
            // lb_RegisterAddrHeader_PRBS
            this.lb_RegisterAddrHeader_PRBS.Name = "lb_RegisterAddrHeader_PRBS";
            this.lb_RegisterAddrHeader_PRBS.Text = "Register Addr Header PRBS";
            this.lb_RegisterAddrHeader_PRBS.AutoSize = true;
            this.lb_RegisterAddrHeader_PRBS.Location = new Point(6, 1320);
            this.gp_ConfigNode.Controls.Add(this.lb_RegisterAddrHeader_PRBS);
            // lb_RegisterHeader_PRBS
            this.lb_RegisterHeader_PRBS.Name = "lb_RegisterHeader_PRBS";
            this.lb_RegisterHeader_PRBS.Text = "Register Header PRBS";
            this.lb_RegisterHeader_PRBS.AutoSize = true;
            this.lb_RegisterHeader_PRBS.Location = new Point(6, 1346);
            this.gp_ConfigNode.Controls.Add(this.lb_RegisterHeader_PRBS);
            // lb_RegisterValueHeader_IO
            this.lb_RegisterValueHeader_IO.Name = "lb_RegisterValueHeader_IO";
            this.lb_RegisterValueHeader_IO.Text = "Register Value Header IO";
            this.lb_RegisterValueHeader_IO.AutoSize = true;
            this.lb_RegisterValueHeader_IO.Location = new Point(6, 1372);
            this.gp_ConfigNode.Controls.Add(this.lb_RegisterValueHeader_IO);
            // lb_RegisterAddrHeader_IO
            this.lb_RegisterAddrHeader_IO.Name = "lb_RegisterAddrHeader_IO";
            this.lb_RegisterAddrHeader_IO.Text = "Register Addr Header IO";
            this.lb_RegisterAddrHeader_IO.AutoSize = true;
            this.lb_RegisterAddrHeader_IO.Location = new Point(6, 1398);
            this.gp_ConfigNode.Controls.Add(this.lb_RegisterAddrHeader_IO);
            // lb_RegisterHeader_IO
            this.lb_RegisterHeader_IO.Name = "lb_RegisterHeader_IO";
            this.lb_RegisterHeader_IO.Text = "Register Header IO";
            this.lb_RegisterHeader_IO.AutoSize = true;
            this.lb_RegisterHeader_IO.Location = new Point(6, 1424);
            this.gp_ConfigNode.Controls.Add(this.lb_RegisterHeader_IO);
            // gp_PINCFG
            this.gp_PINCFG.Name = "gp_PINCFG";
            this.gp_PINCFG.Text = "PINCFG";
            this.gp_PINCFG.Size = new Size(520, 1970);
            this.gp_PINCFG.Location = new Point(6, 2383);
            this.tbPg_PinIOandInterrupt.Controls.Add(this.gp_PINCFG);
            // btn_DigitalPinDriverStrength
            this.btn_DigitalPinDriverStrength.Name = "btn_DigitalPinDriverStrength";
            this.btn_DigitalPinDriverStrength.Text = "Digital Pin Driver Strength";
            this.btn_DigitalPinDriverStrength.Size = new Size(100, 23);
            this.btn_DigitalPinDriverStrength.Location = new Point(6, 20);
            this.gp_PINCFG.Controls.Add(this.btn_DigitalPinDriverStrength);
            // lb_DigitalPinDriverStrength
            this.lb_DigitalPinDriverStrength.Name = "lb_DigitalPinDriverStrength";
            this.lb_DigitalPinDriverStrength.Text = "Digital Pin Driver Strength";
            this.lb_DigitalPinDriverStrength.AutoSize = true;
            this.lb_DigitalPinDriverStrength.Location = new Point(6, 46);
            this.gp_PINCFG.Controls.Add(this.lb_DigitalPinDriverStrength);
            // ptbx_GPIO0_rising
            this.ptbx_GPIO0_rising.Name = "ptbx_GPIO0_rising";
            this.ptbx_GPIO0_rising.Size = new Size(41, 17);
            this.ptbx_GPIO0_rising.Location = new Point(6, 72);
            this.gp_PINCFG.Controls.Add(this.ptbx_GPIO0_rising);
            // ptbx_GPIO0_falling
            this.ptbx_GPIO0_falling.Name = "ptbx_GPIO0_falling";
            this.ptbx_GPIO0_falling.Size = new Size(41, 17);
            this.ptbx_GPIO0_falling.Location = new Point(6, 92);
            this.gp_PINCFG.Controls.Add(this.ptbx_GPIO0_falling);
            // ptbx_GPIO6_falling
            this.ptbx_GPIO6_falling.Name = "ptbx_GPIO6_falling";
            this.ptbx_GPIO6_falling.Size = new Size(41, 17);
            this.ptbx_GPIO6_falling.Location = new Point(6, 112);
            this.gp_PINCFG.Controls.Add(this.ptbx_GPIO6_falling);
            // ptbx_GPIO6_rising
            this.ptbx_GPIO6_rising.Name = "ptbx_GPIO6_rising";
            this.ptbx_GPIO6_rising.Size = new Size(41, 17);
            this.ptbx_GPIO6_rising.Location = new Point(6, 132);
            this.gp_PINCFG.Controls.Add(this.ptbx_GPIO6_rising);
            // ptbx_GPIO5_falling
            this.ptbx_GPIO5_falling.Name = "ptbx_GPIO5_falling";
            this.ptbx_GPIO5_falling.Size = new Size(41, 17);
            this.ptbx_GPIO5_falling.Location = new Point(6, 152);
            this.gp_PINCFG.Controls.Add(this.ptbx_GPIO5_falling);
            // ptbx_GPIO5_rising
            this.ptbx_GPIO5_rising.Name = "ptbx_GPIO5_rising";
            this.ptbx_GPIO5_rising.Size = new Size(41, 17);
            this.ptbx_GPIO5_rising.Location = new Point(6, 172);
            this.gp_PINCFG.Controls.Add(this.ptbx_GPIO5_rising);
            // ptbx_GPIO4_falling
            this.ptbx_GPIO4_falling.Name = "ptbx_GPIO4_falling";
            this.ptbx_GPIO4_falling.Size = new Size(41, 17);
            this.ptbx_GPIO4_falling.Location = new Point(6, 192);
            this.gp_PINCFG.Controls.Add(this.ptbx_GPIO4_falling);
            // ptbx_GPIO4_rising
            this.ptbx_GPIO4_rising.Name = "ptbx_GPIO4_rising";
            this.ptbx_GPIO4_rising.Size = new Size(41, 17);
            this.ptbx_GPIO4_rising.Location = new Point(6, 212);
            this.gp_PINCFG.Controls.Add(this.ptbx_GPIO4_rising);
            // ptbx_GPIO3_falling
            this.ptbx_GPIO3_falling.Name = "ptbx_GPIO3_falling";
            this.ptbx_GPIO3_falling.Size = new Size(41, 17);
            this.ptbx_GPIO3_falling.Location = new Point(6, 232);
            this.gp_PINCFG.Controls.Add(this.ptbx_GPIO3_falling);
            // ptbx_GPIO3_rising
            this.ptbx_GPIO3_rising.Name = "ptbx_GPIO3_rising";
            this.ptbx_GPIO3_rising.Size = new Size(41, 17);
            this.ptbx_GPIO3_rising.Location = new Point(6, 252);
            this.gp_PINCFG.Controls.Add(this.ptbx_GPIO3_rising);
            // ptbx_GPIO2_falling
            this.ptbx_GPIO2_falling.Name = "ptbx_GPIO2_falling";
            this.ptbx_GPIO2_falling.Size = new Size(41, 17);
            this.ptbx_GPIO2_falling.Location = new Point(6, 272);
            this.gp_PINCFG.Controls.Add(this.ptbx_GPIO2_falling);
            // ptbx_GPIO2_rising
            this.ptbx_GPIO2_rising.Name = "ptbx_GPIO2_rising";
            this.ptbx_GPIO2_rising.Size = new Size(41, 17);
            this.ptbx_GPIO2_rising.Location = new Point(6, 292);
            this.gp_PINCFG.Controls.Add(this.ptbx_GPIO2_rising);
            // ptbx_GPIO1_falling
            this.ptbx_GPIO1_falling.Name = "ptbx_GPIO1_falling";
            this.ptbx_GPIO1_falling.Size = new Size(41, 17);
            this.ptbx_GPIO1_falling.Location = new Point(6, 312);
            this.gp_PINCFG.Controls.Add(this.ptbx_GPIO1_falling);
            // ptbx_GPIO1_rising
            this.ptbx_GPIO1_rising.Name = "ptbx_GPIO1_rising";
            this.ptbx_GPIO1_rising.Size = new Size(41, 17);
            this.ptbx_GPIO1_rising.Location = new Point(6, 332);
            this.gp_PINCFG.Controls.Add(this.ptbx_GPIO1_rising);
            // lb_RxOffset
            this.lb_RxOffset.Name = "lb_RxOffset";
            this.lb_RxOffset.Text = "Rx Offset";
            this.lb_RxOffset.AutoSize = true;
            this.lb_RxOffset.Location = new Point(6, 352);
            this.gp_PINCFG.Controls.Add(this.lb_RxOffset);
            // lb_TxOffset
            this.lb_TxOffset.Name = "lb_TxOffset";
            this.lb_TxOffset.Text = "Tx Offset";
            this.lb_TxOffset.AutoSize = true;
            this.lb_TxOffset.Location = new Point(6, 378);
            this.gp_PINCFG.Controls.Add(this.lb_TxOffset);
            // ptBx_TXBCLKPolarity_falling
            this.ptBx_TXBCLKPolarity_falling.Name = "ptBx_TXBCLKPolarity_falling";
            this.ptBx_TXBCLKPolarity_falling.Size = new Size(41, 17);
            this.ptBx_TXBCLKPolarity_falling.Location = new Point(6, 404);
            this.gp_PINCFG.Controls.Add(this.ptBx_TXBCLKPolarity_falling);
            // ptBx_RXBCLKPolarity_falling
            this.ptBx_RXBCLKPolarity_falling.Name = "ptBx_RXBCLKPolarity_falling";
            this.ptBx_RXBCLKPolarity_falling.Size = new Size(41, 17);
            this.ptBx_RXBCLKPolarity_falling.Location = new Point(6, 424);
            this.gp_PINCFG.Controls.Add(this.ptBx_RXBCLKPolarity_falling);
            // ptBx_INVSyncPolarity_falling
            this.ptBx_INVSyncPolarity_falling.Name = "ptBx_INVSyncPolarity_falling";
            this.ptBx_INVSyncPolarity_falling.Size = new Size(41, 17);
            this.ptBx_INVSyncPolarity_falling.Location = new Point(6, 444);
            this.gp_PINCFG.Controls.Add(this.ptBx_INVSyncPolarity_falling);
            // bt_PinRX0
            this.bt_PinRX0.Name = "bt_PinRX0";
            this.bt_PinRX0.Text = "Pin RX0";
            this.bt_PinRX0.Size = new Size(100, 23);
            this.bt_PinRX0.Location = new Point(6, 464);
            this.gp_PINCFG.Controls.Add(this.bt_PinRX0);
            // lb_PinRX1
            this.lb_PinRX1.Name = "lb_PinRX1";
            this.lb_PinRX1.Text = "Pin RX1";
            this.lb_PinRX1.AutoSize = true;
            this.lb_PinRX1.Location = new Point(6, 490);
            this.gp_PINCFG.Controls.Add(this.lb_PinRX1);
            // bt_PinTX0
            this.bt_PinTX0.Name = "bt_PinTX0";
            this.bt_PinTX0.Text = "Pin TX0";
            this.bt_PinTX0.Size = new Size(100, 23);
            this.bt_PinTX0.Location = new Point(6, 516);
            this.gp_PINCFG.Controls.Add(this.bt_PinTX0);
            // lb_PinRX0
            this.lb_PinRX0.Name = "lb_PinRX0";
            this.lb_PinRX0.Text = "Pin RX0";
            this.lb_PinRX0.AutoSize = true;
            this.lb_PinRX0.Location = new Point(6, 542);
            this.gp_PINCFG.Controls.Add(this.lb_PinRX0);
            // bt_PinRX1
            this.bt_PinRX1.Name = "bt_PinRX1";
            this.bt_PinRX1.Text = "Pin RX1";
            this.bt_PinRX1.Size = new Size(100, 23);
            this.bt_PinRX1.Location = new Point(6, 568);
            this.gp_PINCFG.Controls.Add(this.bt_PinRX1);
            // lb_PinTX1
            this.lb_PinTX1.Name = "lb_PinTX1";
            this.lb_PinTX1.Text = "Pin TX1";
            this.lb_PinTX1.AutoSize = true;
            this.lb_PinTX1.Location = new Point(6, 594);
            this.gp_PINCFG.Controls.Add(this.lb_PinTX1);
            // bt_PinTX1
            this.bt_PinTX1.Name = "bt_PinTX1";
            this.bt_PinTX1.Text = "Pin TX1";
            this.bt_PinTX1.Size = new Size(100, 23);
            this.bt_PinTX1.Location = new Point(6, 620);
            this.gp_PINCFG.Controls.Add(this.bt_PinTX1);
            // lb_PinTX0
            this.lb_PinTX0.Name = "lb_PinTX0";
            this.lb_PinTX0.Text = "Pin TX0";
            this.lb_PinTX0.AutoSize = true;
            this.lb_PinTX0.Location = new Point(6, 646);
            this.gp_PINCFG.Controls.Add(this.lb_PinTX0);
            // bt_TXBCLKPolarity
            this.bt_TXBCLKPolarity.Name = "bt_TXBCLKPolarity";
            this.bt_TXBCLKPolarity.Text = "TXBCLKPolarity";
            this.bt_TXBCLKPolarity.Size = new Size(100, 23);
            this.bt_TXBCLKPolarity.Location = new Point(6, 672);
            this.gp_PINCFG.Controls.Add(this.bt_TXBCLKPolarity);
            // bt_RXBCLKPolarity
            this.bt_RXBCLKPolarity.Name = "bt_RXBCLKPolarity";
            this.bt_RXBCLKPolarity.Text = "RXBCLKPolarity";
            this.bt_RXBCLKPolarity.Size = new Size(100, 23);
            this.bt_RXBCLKPolarity.Location = new Point(6, 698);
            this.gp_PINCFG.Controls.Add(this.bt_RXBCLKPolarity);
            // lb_TXBCLKPolarity
            this.lb_TXBCLKPolarity.Name = "lb_TXBCLKPolarity";
            this.lb_TXBCLKPolarity.Text = "TXBCLKPolarity";
            this.lb_TXBCLKPolarity.AutoSize = true;
            this.lb_TXBCLKPolarity.Location = new Point(6, 724);
            this.gp_PINCFG.Controls.Add(this.lb_TXBCLKPolarity);
            // lb_RXBCLKPolarity
            this.lb_RXBCLKPolarity.Name = "lb_RXBCLKPolarity";
            this.lb_RXBCLKPolarity.Text = "RXBCLKPolarity";
            this.lb_RXBCLKPolarity.AutoSize = true;
            this.lb_RXBCLKPolarity.Location = new Point(6, 750);
            this.gp_PINCFG.Controls.Add(this.lb_RXBCLKPolarity);
            // lb_RXInterleave
            this.lb_RXInterleave.Name = "lb_RXInterleave";
            this.lb_RXInterleave.Text = "RXInterleave";
            this.lb_RXInterleave.AutoSize = true;
            this.lb_RXInterleave.Location = new Point(6, 776);
            this.gp_PINCFG.Controls.Add(this.lb_RXInterleave);
            // lb_SyncMode
            this.lb_SyncMode.Name = "lb_SyncMode";
            this.lb_SyncMode.Text = "Sync Mode";
            this.lb_SyncMode.AutoSize = true;
            this.lb_SyncMode.Location = new Point(6, 802);
            this.gp_PINCFG.Controls.Add(this.lb_SyncMode);
            // bt_SyncMode
            this.bt_SyncMode.Name = "bt_SyncMode";
            this.bt_SyncMode.Text = "Sync Mode";
            this.bt_SyncMode.Size = new Size(100, 23);
            this.bt_SyncMode.Location = new Point(6, 828);
            this.gp_PINCFG.Controls.Add(this.bt_SyncMode);
            // bt_TXInterleave
            this.bt_TXInterleave.Name = "bt_TXInterleave";
            this.bt_TXInterleave.Text = "TXInterleave";
            this.bt_TXInterleave.Size = new Size(100, 23);
            this.bt_TXInterleave.Location = new Point(6, 854);
            this.gp_PINCFG.Controls.Add(this.bt_TXInterleave);
            // ptBx_RXBCLKPolarity_rising
            this.ptBx_RXBCLKPolarity_rising.Name = "ptBx_RXBCLKPolarity_rising";
            this.ptBx_RXBCLKPolarity_rising.Size = new Size(41, 17);
            this.ptBx_RXBCLKPolarity_rising.Location = new Point(6, 880);
            this.gp_PINCFG.Controls.Add(this.ptBx_RXBCLKPolarity_rising);
            // ptBx_INVSyncPolarity_rising
            this.ptBx_INVSyncPolarity_rising.Name = "ptBx_INVSyncPolarity_rising";
            this.ptBx_INVSyncPolarity_rising.Size = new Size(41, 17);
            this.ptBx_INVSyncPolarity_rising.Location = new Point(6, 900);
            this.gp_PINCFG.Controls.Add(this.ptBx_INVSyncPolarity_rising);
            // ptBx_TXBCLKPolarity_rising
            this.ptBx_TXBCLKPolarity_rising.Name = "ptBx_TXBCLKPolarity_rising";
            this.ptBx_TXBCLKPolarity_rising.Size = new Size(41, 17);
            this.ptBx_TXBCLKPolarity_rising.Location = new Point(6, 920);
            this.gp_PINCFG.Controls.Add(this.ptBx_TXBCLKPolarity_rising);
            // lb_TXTristateBefore
            this.lb_TXTristateBefore.Name = "lb_TXTristateBefore";
            this.lb_TXTristateBefore.Text = "TXTristate Before";
            this.lb_TXTristateBefore.AutoSize = true;
            this.lb_TXTristateBefore.Location = new Point(6, 940);
            this.gp_PINCFG.Controls.Add(this.lb_TXTristateBefore);
            // bt_TXTristateAfter
            this.bt_TXTristateAfter.Name = "bt_TXTristateAfter";
            this.bt_TXTristateAfter.Text = "TXTristate After";
            this.bt_TXTristateAfter.Size = new Size(100, 23);
            this.bt_TXTristateAfter.Location = new Point(6, 966);
            this.gp_PINCFG.Controls.Add(this.bt_TXTristateAfter);
            // bt_TXTristateBefore
            this.bt_TXTristateBefore.Name = "bt_TXTristateBefore";
            this.bt_TXTristateBefore.Text = "TXTristate Before";
            this.bt_TXTristateBefore.Size = new Size(100, 23);
            this.bt_TXTristateBefore.Location = new Point(6, 992);
            this.gp_PINCFG.Controls.Add(this.bt_TXTristateBefore);
            // lb_TXTristateAfter
            this.lb_TXTristateAfter.Name = "lb_TXTristateAfter";
            this.lb_TXTristateAfter.Text = "TXTristate After";
            this.lb_TXTristateAfter.AutoSize = true;
            this.lb_TXTristateAfter.Location = new Point(6, 1018);
            this.gp_PINCFG.Controls.Add(this.lb_TXTristateAfter);
            // bt_ReduceRetransmit
            this.bt_ReduceRetransmit.Name = "bt_ReduceRetransmit";
            this.bt_ReduceRetransmit.Text = "Reduce Retransmit";
            this.bt_ReduceRetransmit.Size = new Size(100, 23);
            this.bt_ReduceRetransmit.Location = new Point(6, 1044);
            this.gp_PINCFG.Controls.Add(this.bt_ReduceRetransmit);
            // lb_ReduceRetransmit
            this.lb_ReduceRetransmit.Name = "lb_ReduceRetransmit";
            this.lb_ReduceRetransmit.Text = "Reduce Retransmit";
            this.lb_ReduceRetransmit.AutoSize = true;
            this.lb_ReduceRetransmit.Location = new Point(6, 1070);
            this.gp_PINCFG.Controls.Add(this.lb_ReduceRetransmit);
            // lb_downstreamslotSize
            this.lb_downstreamslotSize.Name = "lb_downstreamslotSize";
            this.lb_downstreamslotSize.Text = "downstreamslot Size";
            this.lb_downstreamslotSize.AutoSize = true;
            this.lb_downstreamslotSize.Location = new Point(6, 1096);
            this.gp_PINCFG.Controls.Add(this.lb_downstreamslotSize);
            // cb_downstreamslotSize
            this.cb_downstreamslotSize.Name = "cb_downstreamslotSize";
            this.cb_downstreamslotSize.Items.AddRange(new object[] { "0", "1", "2", "3", "4", "5", "6", "7" });
            this.cb_downstreamslotSize.Location = new Point(6, 1122);
            this.gp_PINCFG.Controls.Add(this.cb_downstreamslotSize);
            // cb_BCLKRate
            this.cb_BCLKRate.Name = "cb_BCLKRate";
            this.cb_BCLKRate.Items.AddRange(new object[] { "0", "1", "2", "3" });
            this.cb_BCLKRate.Location = new Point(6, 1148);
            this.gp_PINCFG.Controls.Add(this.cb_BCLKRate);
            // lb_I2CEarlyAck
            this.lb_I2CEarlyAck.Name = "lb_I2CEarlyAck";
            this.lb_I2CEarlyAck.Text = "I2 CEarly Ack";
            this.lb_I2CEarlyAck.AutoSize = true;
            this.lb_I2CEarlyAck.Location = new Point(6, 1174);
            this.gp_PINCFG.Controls.Add(this.lb_I2CEarlyAck);
            // lb_BCLKRate
            this.lb_BCLKRate.Name = "lb_BCLKRate";
            this.lb_BCLKRate.Text = "BCLKRate";
            this.lb_BCLKRate.AutoSize = true;
            this.lb_BCLKRate.Location = new Point(6, 1200);
            this.gp_PINCFG.Controls.Add(this.lb_BCLKRate);
            // bt_downstreamEnable
            this.bt_downstreamEnable.Name = "bt_downstreamEnable";
            this.bt_downstreamEnable.Text = "downstream Enable";
            this.bt_downstreamEnable.Size = new Size(100, 23);
            this.bt_downstreamEnable.Location = new Point(6, 1226);
            this.gp_PINCFG.Controls.Add(this.bt_downstreamEnable);
            // lb_downstreamEnable
            this.lb_downstreamEnable.Name = "lb_downstreamEnable";
            this.lb_downstreamEnable.Text = "downstream Enable";
            this.lb_downstreamEnable.AutoSize = true;
            this.lb_downstreamEnable.Location = new Point(6, 1252);
            this.gp_PINCFG.Controls.Add(this.lb_downstreamEnable);
            // bt_upstreamEnable
            this.bt_upstreamEnable.Name = "bt_upstreamEnable";
            this.bt_upstreamEnable.Text = "upstream Enable";
            this.bt_upstreamEnable.Size = new Size(100, 23);
            this.bt_upstreamEnable.Location = new Point(6, 1278);
            this.gp_PINCFG.Controls.Add(this.bt_upstreamEnable);
            // lb_upstreamEnable
            this.lb_upstreamEnable.Name = "lb_upstreamEnable";
            this.lb_upstreamEnable.Text = "upstream Enable";
            this.lb_upstreamEnable.AutoSize = true;
            this.lb_upstreamEnable.Location = new Point(6, 1304);
            this.gp_PINCFG.Controls.Add(this.lb_upstreamEnable);
            // bt_upstreamConpression
            this.bt_upstreamConpression.Name = "bt_upstreamConpression";
            this.bt_upstreamConpression.Text = "upstream Conpression";
            this.bt_upstreamConpression.Size = new Size(100, 23);
            this.bt_upstreamConpression.Location = new Point(6, 1330);
            this.gp_PINCFG.Controls.Add(this.bt_upstreamConpression);
            // bt_downstreamConpression
            this.bt_downstreamConpression.Name = "bt_downstreamConpression";
            this.bt_downstreamConpression.Text = "downstream Conpression";
            this.bt_downstreamConpression.Size = new Size(100, 23);
            this.bt_downstreamConpression.Location = new Point(6, 1356);
            this.gp_PINCFG.Controls.Add(this.bt_downstreamConpression);
            // lb_upstreamConpression
            this.lb_upstreamConpression.Name = "lb_upstreamConpression";
            this.lb_upstreamConpression.Text = "upstream Conpression";
            this.lb_upstreamConpression.AutoSize = true;
            this.lb_upstreamConpression.Location = new Point(6, 1382);
            this.gp_PINCFG.Controls.Add(this.lb_upstreamConpression);
            // lb_downstreamConpression
            this.lb_downstreamConpression.Name = "lb_downstreamConpression";
            this.lb_downstreamConpression.Text = "downstream Conpression";
            this.lb_downstreamConpression.AutoSize = true;
            this.lb_downstreamConpression.Location = new Point(6, 1408);
            this.gp_PINCFG.Controls.Add(this.lb_downstreamConpression);
            // cb_PLLTimeBase
            this.cb_PLLTimeBase.Name = "cb_PLLTimeBase";
            this.cb_PLLTimeBase.Items.AddRange(new object[] { "0", "1" });
            this.cb_PLLTimeBase.Location = new Point(6, 1434);
            this.gp_PINCFG.Controls.Add(this.cb_PLLTimeBase);
            // lb_PLLTimeBase
            this.lb_PLLTimeBase.Name = "lb_PLLTimeBase";
            this.lb_PLLTimeBase.Text = "PLLTime Base";
            this.lb_PLLTimeBase.AutoSize = true;
            this.lb_PLLTimeBase.Location = new Point(6, 1460);
            this.gp_PINCFG.Controls.Add(this.lb_PLLTimeBase);
            // CmbBx_GPIO0
            this.CmbBx_GPIO0.Name = "CmbBx_GPIO0";
            this.CmbBx_GPIO0.Items.AddRange(new object[] { "None", "Interrupt", "Output", "GPIO0", "INPUT", "OUTPUT", "DISABLE" });
            this.CmbBx_GPIO0.Location = new Point(6, 1486);
            this.gp_PINCFG.Controls.Add(this.CmbBx_GPIO0);
            // txtBx_Vendor
            this.txtBx_Vendor.Name = "txtBx_Vendor";
            this.txtBx_Vendor.Location = new Point(6, 1512);
            this.gp_PINCFG.Controls.Add(this.txtBx_Vendor);
            // txtBx_Product
            this.txtBx_Product.Name = "txtBx_Product";
            this.txtBx_Product.Location = new Point(6, 1538);
            this.gp_PINCFG.Controls.Add(this.txtBx_Product);
            // txtBx_RxOffsetValue
            this.txtBx_RxOffsetValue.Name = "txtBx_RxOffsetValue";
            this.txtBx_RxOffsetValue.Location = new Point(6, 1564);
            this.gp_PINCFG.Controls.Add(this.txtBx_RxOffsetValue);
            // txtBx_TxOffsetValue
            this.txtBx_TxOffsetValue.Name = "txtBx_TxOffsetValue";
            this.txtBx_TxOffsetValue.Location = new Point(6, 1590);
            this.gp_PINCFG.Controls.Add(this.txtBx_TxOffsetValue);
            // trackBar_RxOffset
            this.trackBar_RxOffset.Name = "trackBar_RxOffset";
            this.trackBar_RxOffset.Location = new Point(6, 1616);
            this.gp_PINCFG.Controls.Add(this.trackBar_RxOffset);
            // trackBar_TxOffset
            this.trackBar_TxOffset.Name = "trackBar_TxOffset";
            this.trackBar_TxOffset.Location = new Point(6, 1642);
            this.gp_PINCFG.Controls.Add(this.trackBar_TxOffset);
            // cb_I2CInterfaceFrequency
            this.cb_I2CInterfaceFrequency.Name = "cb_I2CInterfaceFrequency";
            this.cb_I2CInterfaceFrequency.Items.AddRange(new object[] { "0", "1" });
            this.cb_I2CInterfaceFrequency.Location = new Point(6, 1668);
            this.gp_PINCFG.Controls.Add(this.cb_I2CInterfaceFrequency);
            // lb_SuperframeRate
            this.lb_SuperframeRate.Name = "lb_SuperframeRate";
            this.lb_SuperframeRate.Text = "Superframe Rate";
            this.lb_SuperframeRate.AutoSize = true;
            this.lb_SuperframeRate.Location = new Point(6, 1694);
            this.gp_PINCFG.Controls.Add(this.lb_SuperframeRate);
            // lb_I2CInterfaceFrequency
            this.lb_I2CInterfaceFrequency.Name = "lb_I2CInterfaceFrequency";
            this.lb_I2CInterfaceFrequency.Text = "I2 CInterface Frequency";
            this.lb_I2CInterfaceFrequency.AutoSize = true;
            this.lb_I2CInterfaceFrequency.Location = new Point(6, 1720);
            this.gp_PINCFG.Controls.Add(this.lb_I2CInterfaceFrequency);
            // cb_SuperframeRate
            this.cb_SuperframeRate.Name = "cb_SuperframeRate";
            this.cb_SuperframeRate.Items.AddRange(new object[] { "0", "1" });
            this.cb_SuperframeRate.Location = new Point(6, 1746);
            this.gp_PINCFG.Controls.Add(this.cb_SuperframeRate);
            // bt_I2CEarlyAck
            this.bt_I2CEarlyAck.Name = "bt_I2CEarlyAck";
            this.bt_I2CEarlyAck.Text = "I2 CEarly Ack";
            this.bt_I2CEarlyAck.Size = new Size(100, 23);
            this.bt_I2CEarlyAck.Location = new Point(6, 1772);
            this.gp_PINCFG.Controls.Add(this.bt_I2CEarlyAck);
            // cb_CodecClockRate
            this.cb_CodecClockRate.Name = "cb_CodecClockRate";
            this.cb_CodecClockRate.Items.AddRange(new object[] { "0", "1" });
            this.cb_CodecClockRate.Location = new Point(6, 1798);
            this.gp_PINCFG.Controls.Add(this.cb_CodecClockRate);
            // lb_CodecClockRate
            this.lb_CodecClockRate.Name = "lb_CodecClockRate";
            this.lb_CodecClockRate.Text = "Codec Clock Rate";
            this.lb_CodecClockRate.AutoSize = true;
            this.lb_CodecClockRate.Location = new Point(6, 1824);
            this.gp_PINCFG.Controls.Add(this.lb_CodecClockRate);
            // panel_AudioConfig
            this.panel_AudioConfig.Name = "panel_AudioConfig";
            this.panel_AudioConfig.Size = new Size(520, 40);
            this.panel_AudioConfig.AutoScroll = true;
            this.panel_AudioConfig.Location = new Point(6, 4356);
            this.tbPg_PinIOandInterrupt.Controls.Add(this.panel_AudioConfig);
            // gpRespCycs
            this.gpRespCycs.Name = "gpRespCycs";
            this.gpRespCycs.Text = "Resp Cycs";
            this.gpRespCycs.Size = new Size(520, 306);
            this.gpRespCycs.Location = new Point(6, 4399);
            this.tbPg_PinIOandInterrupt.Controls.Add(this.gpRespCycs);
            // txtBxMasterRespCycs
            this.txtBxMasterRespCycs.Name = "txtBxMasterRespCycs";
            this.txtBxMasterRespCycs.Location = new Point(6, 1450);
            this.gp_ConfigNode.Controls.Add(this.txtBxMasterRespCycs);
            // nupRespMulFactor
            this.nupRespMulFactor.Name = "nupRespMulFactor";
            this.nupRespMulFactor.Location = new Point(6, 20);
            this.gpRespCycs.Controls.Add(this.nupRespMulFactor);
            // lblSlaveNodeIdxLegend
            this.lblSlaveNodeIdxLegend.Name = "lblSlaveNodeIdxLegend";
            this.lblSlaveNodeIdxLegend.Text = "Slave Node Idx Legend";
            this.lblSlaveNodeIdxLegend.AutoSize = true;
            this.lblSlaveNodeIdxLegend.Location = new Point(6, 46);
            this.gpRespCycs.Controls.Add(this.lblSlaveNodeIdxLegend);
            // lblMasterRespLegend
            this.lblMasterRespLegend.Name = "lblMasterRespLegend";
            this.lblMasterRespLegend.Text = "Master Resp Legend";
            this.lblMasterRespLegend.AutoSize = true;
            this.lblMasterRespLegend.Location = new Point(6, 72);
            this.gpRespCycs.Controls.Add(this.lblMasterRespLegend);
            // lblxN
            this.lblxN.Name = "lblxN";
            this.lblxN.Text = "x N";
            this.lblxN.AutoSize = true;
            this.lblxN.Location = new Point(6, 98);
            this.gpRespCycs.Controls.Add(this.lblxN);
            // lblMminus
            this.lblMminus.Name = "lblMminus";
            this.lblMminus.Text = "Mminus";
            this.lblMminus.AutoSize = true;
            this.lblMminus.Location = new Point(6, 124);
            this.gpRespCycs.Controls.Add(this.lblMminus);
            // bt_SlaveInterrupt
            this.bt_SlaveInterrupt.Name = "bt_SlaveInterrupt";
            this.bt_SlaveInterrupt.Text = "Slave Interrupt";
            this.bt_SlaveInterrupt.Size = new Size(100, 23);
            this.bt_SlaveInterrupt.Location = new Point(6, 150);
            this.gpRespCycs.Controls.Add(this.bt_SlaveInterrupt);
            // lb_SlaveInterrupt
            this.lb_SlaveInterrupt.Name = "lb_SlaveInterrupt";
            this.lb_SlaveInterrupt.Text = "Slave Interrupt";
            this.lb_SlaveInterrupt.AutoSize = true;
            this.lb_SlaveInterrupt.Location = new Point(6, 176);
            this.gpRespCycs.Controls.Add(this.lb_SlaveInterrupt);
            // txtBx_Capability
            this.txtBx_Capability.Name = "txtBx_Capability";
            this.txtBx_Capability.Location = new Point(6, 202);
            this.gpRespCycs.Controls.Add(this.txtBx_Capability);
            // lb_BroadCastDownstreamSlots
            this.lb_BroadCastDownstreamSlots.Name = "lb_BroadCastDownstreamSlots";
            this.lb_BroadCastDownstreamSlots.Text = "Broad Cast Downstream Slots";
            this.lb_BroadCastDownstreamSlots.AutoSize = true;
            this.lb_BroadCastDownstreamSlots.Location = new Point(6, 228);
            this.gpRespCycs.Controls.Add(this.lb_BroadCastDownstreamSlots);
            // nup_BroadcastDowstreamSlots
            this.nup_BroadcastDowstreamSlots.Name = "nup_BroadcastDowstreamSlots";
            this.nup_BroadcastDowstreamSlots.Location = new Point(6, 254);
            this.gpRespCycs.Controls.Add(this.nup_BroadcastDowstreamSlots);
            // pictureBox1
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(41, 17);
            this.pictureBox1.Location = new Point(6, 280);
            this.gpRespCycs.Controls.Add(this.pictureBox1);
            // tbPg_GenReg
            this.tbPg_GenReg.Name = "tbPg_GenReg";
            this.tbPg_GenReg.Text = "Gen Reg";
            this.tbPg_GenReg.AutoScroll = true;
            // label2
            this.label2.Name = "label2";
            this.label2.Text = "2";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(6, 6);
            this.tbPg_GenReg.Controls.Add(this.label2);
            // gpGenericRegReadWrite
            this.gpGenericRegReadWrite.Name = "gpGenericRegReadWrite";
            this.gpGenericRegReadWrite.Text = "Generic Reg Read Write";
            this.gpGenericRegReadWrite.Size = new Size(520, 618);
            this.gpGenericRegReadWrite.Location = new Point(6, 32);
            this.tbPg_GenReg.Controls.Add(this.gpGenericRegReadWrite);
            // lblData
            this.lblData.Name = "lblData";
            this.lblData.Text = "Data";
            this.lblData.AutoSize = true;
            this.lblData.Location = new Point(6, 20);
            this.gpGenericRegReadWrite.Controls.Add(this.lblData);
            // lblAddress
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Text = "Address";
            this.lblAddress.AutoSize = true;
            this.lblAddress.Location = new Point(6, 46);
            this.gpGenericRegReadWrite.Controls.Add(this.lblAddress);
            // textBoxGenRegAddress
            this.textBoxGenRegAddress.Name = "textBoxGenRegAddress";
            this.textBoxGenRegAddress.Location = new Point(6, 72);
            this.gpGenericRegReadWrite.Controls.Add(this.textBoxGenRegAddress);
            // btnGenRegWrite
            this.btnGenRegWrite.Name = "btnGenRegWrite";
            this.btnGenRegWrite.Text = "Gen Reg Write";
            this.btnGenRegWrite.Size = new Size(100, 23);
            this.btnGenRegWrite.Location = new Point(6, 98);
            this.gpGenericRegReadWrite.Controls.Add(this.btnGenRegWrite);
            // textBoxGenRegData
            this.textBoxGenRegData.Name = "textBoxGenRegData";
            this.textBoxGenRegData.Location = new Point(6, 124);
            this.gpGenericRegReadWrite.Controls.Add(this.textBoxGenRegData);
            // lblRegister
            this.lblRegister.Name = "lblRegister";
            this.lblRegister.Text = "Register";
            this.lblRegister.AutoSize = true;
            this.lblRegister.Location = new Point(6, 150);
            this.gpGenericRegReadWrite.Controls.Add(this.lblRegister);
            // rchBoxNodeProgResults
            this.rchBoxNodeProgResults.Name = "rchBoxNodeProgResults";
            this.rchBoxNodeProgResults.Size = new Size(500, 150);
            this.rchBoxNodeProgResults.Location = new Point(6, 176);
            this.gpGenericRegReadWrite.Controls.Add(this.rchBoxNodeProgResults);
            // btnGenRegRead
            this.btnGenRegRead.Name = "btnGenRegRead";
            this.btnGenRegRead.Text = "Gen Reg Read";
            this.btnGenRegRead.Size = new Size(100, 23);
            this.btnGenRegRead.Location = new Point(6, 329);
            this.gpGenericRegReadWrite.Controls.Add(this.btnGenRegRead);
            // comboBxRegisterName
            this.comboBxRegisterName.Name = "comboBxRegisterName";
            this.comboBxRegisterName.Location = new Point(6, 355);
            this.gpGenericRegReadWrite.Controls.Add(this.comboBxRegisterName);
            // chkBxEditAutoFillRegs
            this.chkBxEditAutoFillRegs.Name = "chkBxEditAutoFillRegs";
            this.chkBxEditAutoFillRegs.Text = "Edit Auto Fill Regs";
            this.chkBxEditAutoFillRegs.AutoSize = true;
            this.chkBxEditAutoFillRegs.Location = new Point(6, 381);
            this.gpGenericRegReadWrite.Controls.Add(this.chkBxEditAutoFillRegs);
            // chkBxUpdateRESPtoAllSlaves
            this.chkBxUpdateRESPtoAllSlaves.Name = "chkBxUpdateRESPtoAllSlaves";
            this.chkBxUpdateRESPtoAllSlaves.Text = "Update RESPto All Slaves";
            this.chkBxUpdateRESPtoAllSlaves.AutoSize = true;
            this.chkBxUpdateRESPtoAllSlaves.Location = new Point(6, 407);
            this.gpGenericRegReadWrite.Controls.Add(this.chkBxUpdateRESPtoAllSlaves);
            // chkBxAutoCalcMasterRespCycs
            this.chkBxAutoCalcMasterRespCycs.Name = "chkBxAutoCalcMasterRespCycs";
            this.chkBxAutoCalcMasterRespCycs.Text = "Auto Calc Master Resp Cycs";
            this.chkBxAutoCalcMasterRespCycs.AutoSize = true;
            this.chkBxAutoCalcMasterRespCycs.Location = new Point(6, 433);
            this.gpGenericRegReadWrite.Controls.Add(this.chkBxAutoCalcMasterRespCycs);
            // chkBxAutoConfigNode
            this.chkBxAutoConfigNode.Name = "chkBxAutoConfigNode";
            this.chkBxAutoConfigNode.Text = "Auto Config Node";
            this.chkBxAutoConfigNode.AutoSize = true;
            this.chkBxAutoConfigNode.Location = new Point(6, 459);
            this.gpGenericRegReadWrite.Controls.Add(this.chkBxAutoConfigNode);
            // lblMasterRespcycs
            this.lblMasterRespcycs.Name = "lblMasterRespcycs";
            this.lblMasterRespcycs.Text = "Master Respcycs";
            this.lblMasterRespcycs.AutoSize = true;
            this.lblMasterRespcycs.Location = new Point(6, 1476);
            this.gp_ConfigNode.Controls.Add(this.lblMasterRespcycs);
            // MasterAddrBox
            this.MasterAddrBox.Name = "MasterAddrBox";
            this.MasterAddrBox.Items.AddRange(new object[] { "0x" });
            this.MasterAddrBox.Location = new Point(6, 485);
            this.gpGenericRegReadWrite.Controls.Add(this.MasterAddrBox);
            // bt_SRFMiss
            this.bt_SRFMiss.Name = "bt_SRFMiss";
            this.bt_SRFMiss.Text = "SRFMiss";
            this.bt_SRFMiss.Size = new Size(100, 23);
            this.bt_SRFMiss.Location = new Point(6, 511);
            this.gpGenericRegReadWrite.Controls.Add(this.bt_SRFMiss);
            // lb_SRFMiss
            this.lb_SRFMiss.Name = "lb_SRFMiss";
            this.lb_SRFMiss.Text = "SRFMiss";
            this.lb_SRFMiss.AutoSize = true;
            this.lb_SRFMiss.Location = new Point(6, 537);
            this.gpGenericRegReadWrite.Controls.Add(this.lb_SRFMiss);
            // lbCableLength
            this.lbCableLength.Name = "lbCableLength";
            this.lbCableLength.Text = "Cable Length";
            this.lbCableLength.AutoSize = true;
            this.lbCableLength.Location = new Point(6, 563);
            this.gpGenericRegReadWrite.Controls.Add(this.lbCableLength);
            // nup_CableLen
            this.nup_CableLen.Name = "nup_CableLen";
            this.nup_CableLen.Location = new Point(6, 589);
            this.gpGenericRegReadWrite.Controls.Add(this.nup_CableLen);
            // btnRefresh
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.Size = new Size(100, 23);
            this.btnRefresh.Location = new Point(6, 615);
            this.gpGenericRegReadWrite.Controls.Add(this.btnRefresh);
            // lblDumpRegisters
            this.lblDumpRegisters.Name = "lblDumpRegisters";
            this.lblDumpRegisters.Text = "Dump Registers";
            this.lblDumpRegisters.AutoSize = true;
            this.lblDumpRegisters.Location = new Point(6, 641);
            this.gpGenericRegReadWrite.Controls.Add(this.lblDumpRegisters);
            // btnDownloadRegisters
            this.btnDownloadRegisters.Name = "btnDownloadRegisters";
            this.btnDownloadRegisters.Text = "Download Registers";
            this.btnDownloadRegisters.Size = new Size(100, 23);
            this.btnDownloadRegisters.Location = new Point(6, 667);
            this.gpGenericRegReadWrite.Controls.Add(this.btnDownloadRegisters);
            // btnUploadRegisters
            this.btnUploadRegisters.Name = "btnUploadRegisters";
            this.btnUploadRegisters.Text = "Upload Registers";
            this.btnUploadRegisters.Size = new Size(100, 23);
            this.btnUploadRegisters.Location = new Point(6, 693);
            this.gpGenericRegReadWrite.Controls.Add(this.btnUploadRegisters);
            // chkBox_CutmNodeId
            this.chkBox_CutmNodeId.Name = "chkBox_CutmNodeId";
            this.chkBox_CutmNodeId.Text = "Box Cutm Node Id";
            this.chkBox_CutmNodeId.AutoSize = true;
            this.chkBox_CutmNodeId.Location = new Point(6, 719);
            this.gpGenericRegReadWrite.Controls.Add(this.chkBox_CutmNodeId);
            // grpBox_CustomNodeId
            this.grpBox_CustomNodeId.Name = "grpBox_CustomNodeId";
            this.grpBox_CustomNodeId.Text = "Box Custom Node Id";
            this.grpBox_CustomNodeId.Size = new Size(520, 40);
            this.grpBox_CustomNodeId.Location = new Point(6, 653);
            this.tbPg_GenReg.Controls.Add(this.grpBox_CustomNodeId);
            // grpBox_NodeIdFrmMem
            this.grpBox_NodeIdFrmMem.Name = "grpBox_NodeIdFrmMem";
            this.grpBox_NodeIdFrmMem.Text = "Box Node Id Frm Mem";
            this.grpBox_NodeIdFrmMem.Size = new Size(520, 748);
            this.grpBox_NodeIdFrmMem.Location = new Point(6, 696);
            this.tbPg_GenReg.Controls.Add(this.grpBox_NodeIdFrmMem);
            // label71
            this.label71.Name = "label71";
            this.label71.Text = "71";
            this.label71.AutoSize = true;
            this.label71.Location = new Point(6, 20);
            this.grpBox_NodeIdFrmMem.Controls.Add(this.label71);
            // rdNodeIdNumber
            this.rdNodeIdNumber.Name = "rdNodeIdNumber";
            this.rdNodeIdNumber.Text = "rd Node Id Number";
            this.rdNodeIdNumber.AutoSize = true;
            this.rdNodeIdNumber.Location = new Point(6, 46);
            this.grpBox_NodeIdFrmMem.Controls.Add(this.rdNodeIdNumber);
            // rdNodeIdString
            this.rdNodeIdString.Name = "rdNodeIdString";
            this.rdNodeIdString.Text = "rd Node Id String";
            this.rdNodeIdString.AutoSize = true;
            this.rdNodeIdString.Location = new Point(6, 72);
            this.grpBox_NodeIdFrmMem.Controls.Add(this.rdNodeIdString);
            // cmbBox_RdMemAddrWidth
            this.cmbBox_RdMemAddrWidth.Name = "cmbBox_RdMemAddrWidth";
            this.cmbBox_RdMemAddrWidth.Items.AddRange(new object[] { "0", "1", "2", "3", "4" });
            this.cmbBox_RdMemAddrWidth.Location = new Point(6, 98);
            this.grpBox_NodeIdFrmMem.Controls.Add(this.cmbBox_RdMemAddrWidth);
            // numUpDwn_RdMemDevAddr
            this.numUpDwn_RdMemDevAddr.Name = "numUpDwn_RdMemDevAddr";
            this.numUpDwn_RdMemDevAddr.Location = new Point(6, 124);
            this.grpBox_NodeIdFrmMem.Controls.Add(this.numUpDwn_RdMemDevAddr);
            // label69
            this.label69.Name = "label69";
            this.label69.Text = "69";
            this.label69.AutoSize = true;
            this.label69.Location = new Point(6, 150);
            this.grpBox_NodeIdFrmMem.Controls.Add(this.label69);
            // label74
            this.label74.Name = "label74";
            this.label74.Text = "74";
            this.label74.AutoSize = true;
            this.label74.Location = new Point(6, 176);
            this.grpBox_NodeIdFrmMem.Controls.Add(this.label74);
            // label70
            this.label70.Name = "label70";
            this.label70.Text = "70";
            this.label70.AutoSize = true;
            this.label70.Location = new Point(6, 202);
            this.grpBox_NodeIdFrmMem.Controls.Add(this.label70);
            // numUpDwn_RdMemAddr
            this.numUpDwn_RdMemAddr.Name = "numUpDwn_RdMemAddr";
            this.numUpDwn_RdMemAddr.Location = new Point(6, 228);
            this.grpBox_NodeIdFrmMem.Controls.Add(this.numUpDwn_RdMemAddr);
            // txtBox_NodeId
            this.txtBox_NodeId.Name = "txtBox_NodeId";
            this.txtBox_NodeId.Location = new Point(6, 254);
            this.grpBox_NodeIdFrmMem.Controls.Add(this.txtBox_NodeId);
            // label68
            this.label68.Name = "label68";
            this.label68.Text = "68";
            this.label68.AutoSize = true;
            this.label68.Location = new Point(6, 280);
            this.grpBox_NodeIdFrmMem.Controls.Add(this.label68);
            // cmbBox_Gpio6
            this.cmbBox_Gpio6.Name = "cmbBox_Gpio6";
            this.cmbBox_Gpio6.Items.AddRange(new object[] { "0", "1", "2" });
            this.cmbBox_Gpio6.Location = new Point(6, 306);
            this.grpBox_NodeIdFrmMem.Controls.Add(this.cmbBox_Gpio6);
            // cmbBox_Gpio5
            this.cmbBox_Gpio5.Name = "cmbBox_Gpio5";
            this.cmbBox_Gpio5.Items.AddRange(new object[] { "0", "1", "2" });
            this.cmbBox_Gpio5.Location = new Point(6, 332);
            this.grpBox_NodeIdFrmMem.Controls.Add(this.cmbBox_Gpio5);
            // cmbBox_Gpio4
            this.cmbBox_Gpio4.Name = "cmbBox_Gpio4";
            this.cmbBox_Gpio4.Items.AddRange(new object[] { "0", "1", "2" });
            this.cmbBox_Gpio4.Location = new Point(6, 358);
            this.grpBox_NodeIdFrmMem.Controls.Add(this.cmbBox_Gpio4);
            // cmbBox_Gpio3
            this.cmbBox_Gpio3.Name = "cmbBox_Gpio3";
            this.cmbBox_Gpio3.Items.AddRange(new object[] { "0", "1", "2" });
            this.cmbBox_Gpio3.Location = new Point(6, 384);
            this.grpBox_NodeIdFrmMem.Controls.Add(this.cmbBox_Gpio3);
            // cmbBox_Gpio2
            this.cmbBox_Gpio2.Name = "cmbBox_Gpio2";
            this.cmbBox_Gpio2.Items.AddRange(new object[] { "0", "1", "2" });
            this.cmbBox_Gpio2.Location = new Point(6, 410);
            this.grpBox_NodeIdFrmMem.Controls.Add(this.cmbBox_Gpio2);
            // cmbBox_Gpio1
            this.cmbBox_Gpio1.Name = "cmbBox_Gpio1";
            this.cmbBox_Gpio1.Items.AddRange(new object[] { "0", "1", "2" });
            this.cmbBox_Gpio1.Location = new Point(6, 436);
            this.grpBox_NodeIdFrmMem.Controls.Add(this.cmbBox_Gpio1);
            // cmbBox_Gpio0
            this.cmbBox_Gpio0.Name = "cmbBox_Gpio0";
            this.cmbBox_Gpio0.Items.AddRange(new object[] { "0", "1", "2" });
            this.cmbBox_Gpio0.Location = new Point(6, 462);
            this.grpBox_NodeIdFrmMem.Controls.Add(this.cmbBox_Gpio0);
            // label39
            this.label39.Name = "label39";
            this.label39.Text = "39";
            this.label39.AutoSize = true;
            this.label39.Location = new Point(6, 488);
            this.grpBox_NodeIdFrmMem.Controls.Add(this.label39);
            // label40
            this.label40.Name = "label40";
            this.label40.Text = "40";
            this.label40.AutoSize = true;
            this.label40.Location = new Point(6, 514);
            this.grpBox_NodeIdFrmMem.Controls.Add(this.label40);
            // label41
            this.label41.Name = "label41";
            this.label41.Text = "41";
            this.label41.AutoSize = true;
            this.label41.Location = new Point(6, 540);
            this.grpBox_NodeIdFrmMem.Controls.Add(this.label41);
            // label42
            this.label42.Name = "label42";
            this.label42.Text = "42";
            this.label42.AutoSize = true;
            this.label42.Location = new Point(6, 566);
            this.grpBox_NodeIdFrmMem.Controls.Add(this.label42);
            // label43
            this.label43.Name = "label43";
            this.label43.Text = "43";
            this.label43.AutoSize = true;
            this.label43.Location = new Point(6, 592);
            this.grpBox_NodeIdFrmMem.Controls.Add(this.label43);
            // label44
            this.label44.Name = "label44";
            this.label44.Text = "44";
            this.label44.AutoSize = true;
            this.label44.Location = new Point(6, 618);
            this.grpBox_NodeIdFrmMem.Controls.Add(this.label44);
            // label45
            this.label45.Name = "label45";
            this.label45.Text = "45";
            this.label45.AutoSize = true;
            this.label45.Location = new Point(6, 644);
            this.grpBox_NodeIdFrmMem.Controls.Add(this.label45);
            // radioBtn_GpioPins
            this.radioBtn_GpioPins.Name = "radioBtn_GpioPins";
            this.radioBtn_GpioPins.Text = "radio Btn Gpio Pins";
            this.radioBtn_GpioPins.AutoSize = true;
            this.radioBtn_GpioPins.Location = new Point(6, 670);
            this.grpBox_NodeIdFrmMem.Controls.Add(this.radioBtn_GpioPins);
            // radioBtn_Memory
            this.radioBtn_Memory.Name = "radioBtn_Memory";
            this.radioBtn_Memory.Text = "radio Btn Memory";
            this.radioBtn_Memory.AutoSize = true;
            this.radioBtn_Memory.Location = new Point(6, 696);
            this.grpBox_NodeIdFrmMem.Controls.Add(this.radioBtn_Memory);
            // lblReadFrm
            this.lblReadFrm.Name = "lblReadFrm";
            this.lblReadFrm.Text = "Read Frm";
            this.lblReadFrm.AutoSize = true;
            this.lblReadFrm.Location = new Point(6, 722);
            this.grpBox_NodeIdFrmMem.Controls.Add(this.lblReadFrm);
            // grpBox_TransAuthentication
            this.grpBox_TransAuthentication.Name = "grpBox_TransAuthentication";
            this.grpBox_TransAuthentication.Text = "Box Trans Authentication";
            this.grpBox_TransAuthentication.Size = new Size(520, 98);
            this.grpBox_TransAuthentication.Location = new Point(6, 1447);
            this.tbPg_GenReg.Controls.Add(this.grpBox_TransAuthentication);
            // chkBox_IgnoreTranscvrAuth
            this.chkBox_IgnoreTranscvrAuth.Name = "chkBox_IgnoreTranscvrAuth";
            this.chkBox_IgnoreTranscvrAuth.Text = "Box Ignore Transcvr Auth";
            this.chkBox_IgnoreTranscvrAuth.AutoSize = true;
            this.chkBox_IgnoreTranscvrAuth.Location = new Point(6, 20);
            this.grpBox_TransAuthentication.Controls.Add(this.chkBox_IgnoreTranscvrAuth);
            // chkBxLclPwrd
            this.chkBxLclPwrd.Name = "chkBxLclPwrd";
            this.chkBxLclPwrd.Text = "Lcl Pwrd";
            this.chkBxLclPwrd.AutoSize = true;
            this.chkBxLclPwrd.Location = new Point(6, 46);
            this.grpBox_TransAuthentication.Controls.Add(this.chkBxLclPwrd);
            // btnApplyNewResp
            this.btnApplyNewResp.Name = "btnApplyNewResp";
            this.btnApplyNewResp.Text = "Apply New Resp";
            this.btnApplyNewResp.Size = new Size(100, 23);
            this.btnApplyNewResp.Location = new Point(6, 72);
            this.grpBox_TransAuthentication.Controls.Add(this.btnApplyNewResp);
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
            flowBottom.Dock = DockStyle.Bottom;
            flowBottom.Height = 110;
            flowBottom.AutoScroll = true;
            this.Controls.Add(flowBottom);
            this.MainTab.BringToFront();
            this.selectAllToolStripMenuItem.Text = "select All";
            this.ctxtNodeProgRightClick.Items.Add(this.selectAllToolStripMenuItem);
            this.clearAllToolStripMenuItem.Text = "clear All";
            this.ctxtNodeProgRightClick.Items.Add(this.clearAllToolStripMenuItem);
            this.copyToolStripMenuItem.Text = "copy";
            this.ctxtNodeProgRightClick.Items.Add(this.copyToolStripMenuItem);
            this.MainTab.Selecting += this.MainTab_Selecting;
            this.tabControl2.Selecting += this.tabControl2_Selecting;
            this.btnGenRegRead.Click += this.btnGenRegRead_Click;
            this.txtBox_NodeId.TextChanged += this.txtBox_NodeId_TextChanged;
            this.btnDownloadRegisters.Click += this.btnDownloadRegisters_Click;
            this.btnUploadRegisters.Click += this.btnUploadRegisters_Click;
            this.chkBox_IgnoreTranscvrAuth.CheckedChanged += this.chkBox_IgnoreTranscvrAuth_CheckedChanged;
            this.chkBxLclPwrd.CheckedChanged += this.chkBxLclPwrd_CheckedChanged;
            this.chkBxEditAutoFillRegs.CheckedChanged += this.chkBxEditAutoFillRegs_CheckedChanged;
            this.chkBxUpdateRESPtoAllSlaves.CheckedChanged += this.chkBxUpdateRESPtoAllSlaves_CheckedChanged;
            this.nupRespMulFactor.ValueChanged += this.nupRespMulFactor_ValueChanged;
            this.chkBxAutoCalcMasterRespCycs.CheckedChanged += this.chkBxAutoCalcMasterRespCycs_CheckedChanged;
            this.chkBxAutoConfigNode.CheckedChanged += this.chkBxAutoConfigNode_CheckedChanged;
            this.MasterAddrBox.SelectedIndexChanged += this.MasterAddrBox_SelectedIndexChanged;
            this.btnRefresh.Click += this.btnRefresh_Click;
            this.chkBxA2BConfigCtlgp.CheckedChanged += this.chkBxA2BConfigCtlgp_CheckedChanged;
            this.chkBxIntndErrgp.CheckedChanged += this.chkBxIntndErrgp_CheckedChanged;
            this.chkBxPRBSgp.CheckedChanged += this.chkBxPRBSgp_CheckedChanged;
            this.chkBxA2BStatgp.CheckedChanged += this.chkBxA2BStatgp_CheckedChanged;
            this.chkBxI2CI2SPDMgp.CheckedChanged += this.chkBxI2CI2SPDMgp_CheckedChanged;
            this.chkBxPinIOandIntgp.CheckedChanged += this.chkBxPinIOandIntgp_CheckedChanged;
            this.chkBxIDgp.CheckedChanged += this.chkBxIDgp_CheckedChanged;
            this.chkBxCompletegp.CheckedChanged += this.chkBxCompletegp_CheckedChanged;
            this.Load += this.a2b_node_properties_win_load;
            this.FormClosing += this.a2b_node_properties_win_FormClosing;
            this.tabControl2.Click += this.tabControl2_Click;
            this.MainTab.Click += this.MainTab_Click;
            this.tabControl1.Click += this.tabControl1_Click;
            this.MainTab.KeyDown += this.MainTab_KeyDown;
            this.btnApplyNewResp.Click += this.btnApplyNewResp_Click;
            this.txtBxMasterRespCycs.LostFocus += this.txtBxMasterRespCycs_LostFocus;
            this.btnGenRegWrite.Click += this.btnGenRegWrite_Click;
            this.textBoxGenRegAddress.Leave += this.textBoxGenRegAddress_Leave;
            this.clearAllToolStripMenuItem.Click += this.clearAllToolStripMenuItem_Click;
            this.selectAllToolStripMenuItem.Click += this.selectAllToolStripMenuItem_Click;
            this.copyToolStripMenuItem.Click += this.copyToolStripMenuItem_Click;
            this.textBoxRegDiscvry.Enter += this.adi_a2b_RegTextBox_Enter;
            this.textBoxRegControl.Enter += this.adi_a2b_RegTextBox_Enter;
            this.textBoxRegDatctl.Enter += this.adi_a2b_RegTextBox_Enter;
            this.textBoxRegSlotfmt.Enter += this.adi_a2b_RegTextBox_Enter;
            this.textBoxRegRespcycs.Enter += this.adi_a2b_RegTextBox_Enter;
            this.textBoxRegUpslots.Enter += this.adi_a2b_RegTextBox_Enter;
            this.textBoxRegDnslots.Enter += this.adi_a2b_RegTextBox_Enter;
            this.textBoxRegLupslots.Enter += this.adi_a2b_RegTextBox_Enter;
            this.textBoxRegLdnslots.Enter += this.adi_a2b_RegTextBox_Enter;
            this.textBoxRegBcdnslots.Enter += this.adi_a2b_RegTextBox_Enter;
            this.textBoxRegSwctl.Enter += this.adi_a2b_RegTextBox_Enter;
            this.textBoxRegNodeadr.Enter += this.adi_a2b_RegTextBox_Enter;
            this.textBoxRegCapability.Enter += this.adi_a2b_RegTextBox_Enter;
            this.textBoxRegVersion.Enter += this.adi_a2b_RegTextBox_Enter;
            this.textBoxRegProduct.Enter += this.adi_a2b_RegTextBox_Enter;
            this.textBoxRegVendor.Enter += this.adi_a2b_RegTextBox_Enter;
            this.textBoxRegDiscstat.Enter += this.adi_a2b_RegTextBox_Enter;
            this.textBoxRegNode.Enter += this.adi_a2b_RegTextBox_Enter;
            this.textBoxRegSwstat.Enter += this.adi_a2b_RegTextBox_Enter;
            this.textBoxRegGenerr.Enter += this.adi_a2b_RegTextBox_Enter;
            this.textBoxRegRaise.Enter += this.adi_a2b_RegTextBox_Enter;
            this.textBoxRegBecnt.Enter += this.adi_a2b_RegTextBox_Enter;
            this.textBoxRegBecctl.Enter += this.adi_a2b_RegTextBox_Enter;
            this.textBoxRegIntmsk2.Enter += this.adi_a2b_RegTextBox_Enter;
            this.textBoxRegIntmsk1.Enter += this.adi_a2b_RegTextBox_Enter;
            this.textBoxRegIntmsk0.Enter += this.adi_a2b_RegTextBox_Enter;
            this.textBoxRegIntpnd2.Enter += this.adi_a2b_RegTextBox_Enter;
            this.textBoxRegIntpnd1.Enter += this.adi_a2b_RegTextBox_Enter;
            this.textBoxRegIntpnd0.Enter += this.adi_a2b_RegTextBox_Enter;
            this.textBoxRegInttype.Enter += this.adi_a2b_RegTextBox_Enter;
            this.textBoxRegIntsrc.Enter += this.adi_a2b_RegTextBox_Enter;
            this.textBoxRegIntstat.Enter += this.adi_a2b_RegTextBox_Enter;
            this.textBoxRegI2stest.Enter += this.adi_a2b_RegTextBox_Enter;
            this.textBoxRegChip.Enter += this.adi_a2b_RegTextBox_Enter;
            this.textBoxRegErrmgmt.Enter += this.adi_a2b_RegTextBox_Enter;
            this.textBoxRegPdmctl.Enter += this.adi_a2b_RegTextBox_Enter;
            this.textBoxRegSyncoffset.Enter += this.adi_a2b_RegTextBox_Enter;
            this.textBoxRegI2srxoffset.Enter += this.adi_a2b_RegTextBox_Enter;
            this.textBoxRegI2stxoffset.Enter += this.adi_a2b_RegTextBox_Enter;
            this.textBoxRegI2srate.Enter += this.adi_a2b_RegTextBox_Enter;
            this.textBoxRegI2scfg.Enter += this.adi_a2b_RegTextBox_Enter;
            this.textBoxRegI2sgcfg.Enter += this.adi_a2b_RegTextBox_Enter;
            this.textBoxRegPllctl.Enter += this.adi_a2b_RegTextBox_Enter;
            this.textBoxRegConfig.Enter += this.adi_a2b_RegTextBox_Enter;
            this.textBoxRegSeed3.Enter += this.adi_a2b_RegTextBox_Enter;
            this.textBoxRegSeed2.Enter += this.adi_a2b_RegTextBox_Enter;
            this.textBoxRegSeed1.Enter += this.adi_a2b_RegTextBox_Enter;
            this.textBoxRegSeed0.Enter += this.adi_a2b_RegTextBox_Enter;
            this.textBoxRegErrcnt3.Enter += this.adi_a2b_RegTextBox_Enter;
            this.textBoxRegErrcnt2.Enter += this.adi_a2b_RegTextBox_Enter;
            this.textBoxRegErrcnt1.Enter += this.adi_a2b_RegTextBox_Enter;
            this.textBoxRegErrcnt0.Enter += this.adi_a2b_RegTextBox_Enter;
            this.textBoxRegTestmode.Enter += this.adi_a2b_RegTextBox_Enter;
            this.textBoxRegPincfg.Enter += this.adi_a2b_RegTextBox_Enter;
            this.textBoxRegPintinv.Enter += this.adi_a2b_RegTextBox_Enter;
            this.textBoxRegPinten.Enter += this.adi_a2b_RegTextBox_Enter;
            this.textBoxRegGpioin.Enter += this.adi_a2b_RegTextBox_Enter;
            this.textBoxRegGpioien.Enter += this.adi_a2b_RegTextBox_Enter;
            this.textBoxRegGpiooen.Enter += this.adi_a2b_RegTextBox_Enter;
            this.textBoxRegGpiodatclr.Enter += this.adi_a2b_RegTextBox_Enter;
            this.textBoxRegGpiodatset.Enter += this.adi_a2b_RegTextBox_Enter;
            this.textBoxRegGpiodat.Enter += this.adi_a2b_RegTextBox_Enter;
            this.textBoxRegClkcfg.Enter += this.adi_a2b_RegTextBox_Enter;
            this.textBoxRegDiscvry.Leave += this.adi_a2b_RegTextBox_Leave;
            this.textBoxRegControl.Leave += this.adi_a2b_RegTextBox_Leave;
            this.textBoxRegDatctl.Leave += this.adi_a2b_RegTextBox_Leave;
            this.textBoxRegSlotfmt.Leave += this.adi_a2b_RegTextBox_Leave;
            this.textBoxRegRespcycs.Leave += this.adi_a2b_RegTextBox_Leave;
            this.textBoxRegUpslots.Leave += this.adi_a2b_RegTextBox_Leave;
            this.textBoxRegDnslots.Leave += this.adi_a2b_RegTextBox_Leave;
            this.textBoxRegLupslots.Leave += this.adi_a2b_RegTextBox_Leave;
            this.textBoxRegLdnslots.Leave += this.adi_a2b_RegTextBox_Leave;
            this.textBoxRegBcdnslots.Leave += this.adi_a2b_RegTextBox_Leave;
            this.textBoxRegSwctl.Leave += this.adi_a2b_RegTextBox_Leave;
            this.textBoxRegNodeadr.Leave += this.adi_a2b_RegTextBox_Leave;
            this.textBoxRegCapability.Leave += this.adi_a2b_RegTextBox_Leave;
            this.textBoxRegVersion.Leave += this.adi_a2b_RegTextBox_Leave;
            this.textBoxRegProduct.Leave += this.adi_a2b_RegTextBox_Leave;
            this.textBoxRegVendor.Leave += this.adi_a2b_RegTextBox_Leave;
            this.textBoxRegDiscstat.Leave += this.adi_a2b_RegTextBox_Leave;
            this.textBoxRegNode.Leave += this.adi_a2b_RegTextBox_Leave;
            this.textBoxRegSwstat.Leave += this.adi_a2b_RegTextBox_Leave;
            this.textBoxRegGenerr.Leave += this.adi_a2b_RegTextBox_Leave;
            this.textBoxRegRaise.Leave += this.adi_a2b_RegTextBox_Leave;
            this.textBoxRegBecnt.Leave += this.adi_a2b_RegTextBox_Leave;
            this.textBoxRegBecctl.Leave += this.adi_a2b_RegTextBox_Leave;
            this.textBoxRegIntmsk2.Leave += this.adi_a2b_RegTextBox_Leave;
            this.textBoxRegIntmsk1.Leave += this.adi_a2b_RegTextBox_Leave;
            this.textBoxRegIntmsk0.Leave += this.adi_a2b_RegTextBox_Leave;
            this.textBoxRegIntpnd2.Leave += this.adi_a2b_RegTextBox_Leave;
            this.textBoxRegIntpnd1.Leave += this.adi_a2b_RegTextBox_Leave;
            this.textBoxRegIntpnd0.Leave += this.adi_a2b_RegTextBox_Leave;
            this.textBoxRegInttype.Leave += this.adi_a2b_RegTextBox_Leave;
            this.textBoxRegIntsrc.Leave += this.adi_a2b_RegTextBox_Leave;
            this.textBoxRegIntstat.Leave += this.adi_a2b_RegTextBox_Leave;
            this.textBoxRegI2stest.Leave += this.adi_a2b_RegTextBox_Leave;
            this.textBoxRegChip.Leave += this.adi_a2b_RegTextBox_Leave;
            this.textBoxRegErrmgmt.Leave += this.adi_a2b_RegTextBox_Leave;
            this.textBoxRegPdmctl.Leave += this.adi_a2b_RegTextBox_Leave;
            this.textBoxRegSyncoffset.Leave += this.adi_a2b_RegTextBox_Leave;
            this.textBoxRegI2srxoffset.Leave += this.adi_a2b_RegTextBox_Leave;
            this.textBoxRegI2stxoffset.Leave += this.adi_a2b_RegTextBox_Leave;
            this.textBoxRegI2srate.Leave += this.adi_a2b_RegTextBox_Leave;
            this.textBoxRegI2scfg.Leave += this.adi_a2b_RegTextBox_Leave;
            this.textBoxRegI2sgcfg.Leave += this.adi_a2b_RegTextBox_Leave;
            this.textBoxRegPllctl.Leave += this.adi_a2b_RegTextBox_Leave;
            this.textBoxRegConfig.Leave += this.adi_a2b_RegTextBox_Leave;
            this.textBoxRegSeed3.Leave += this.adi_a2b_RegTextBox_Leave;
            this.textBoxRegSeed2.Leave += this.adi_a2b_RegTextBox_Leave;
            this.textBoxRegSeed1.Leave += this.adi_a2b_RegTextBox_Leave;
            this.textBoxRegSeed0.Leave += this.adi_a2b_RegTextBox_Leave;
            this.textBoxRegErrcnt3.Leave += this.adi_a2b_RegTextBox_Leave;
            this.textBoxRegErrcnt2.Leave += this.adi_a2b_RegTextBox_Leave;
            this.textBoxRegErrcnt1.Leave += this.adi_a2b_RegTextBox_Leave;
            this.textBoxRegErrcnt0.Leave += this.adi_a2b_RegTextBox_Leave;
            this.textBoxRegTestmode.Leave += this.adi_a2b_RegTextBox_Leave;
            this.textBoxRegPincfg.Leave += this.adi_a2b_RegTextBox_Leave;
            this.textBoxRegPintinv.Leave += this.adi_a2b_RegTextBox_Leave;
            this.textBoxRegPinten.Leave += this.adi_a2b_RegTextBox_Leave;
            this.textBoxRegGpioin.Leave += this.adi_a2b_RegTextBox_Leave;
            this.textBoxRegGpioien.Leave += this.adi_a2b_RegTextBox_Leave;
            this.textBoxRegGpiooen.Leave += this.adi_a2b_RegTextBox_Leave;
            this.textBoxRegGpiodatclr.Leave += this.adi_a2b_RegTextBox_Leave;
            this.textBoxRegGpiodatset.Leave += this.adi_a2b_RegTextBox_Leave;
            this.textBoxRegGpiodat.Leave += this.adi_a2b_RegTextBox_Leave;
            this.textBoxRegClkcfg.Leave += this.adi_a2b_RegTextBox_Leave;
            this.ClientSize = new Size(800, 640);
            this.Name = "adi_a2b_nodeproperties_win";
            this.Text = "Device Properties";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
