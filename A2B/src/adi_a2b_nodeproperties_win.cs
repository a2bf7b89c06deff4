/*
 * Declares the state of a Windows Forms window, with no methods. It keeps a few flags and register
 * values, some of them static and so shared by every open instance. It holds references to a
 * target interface, an AD2410 object and a node record, and a large set of private controls such
 * as tabs, group boxes, check boxes, text boxes, combo boxes, track bars and numeric up-downs.
 * Only the public and static members are reachable from outside the class, so those are the places
 * where other code can see or change this window's state.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SigmaStudioFW;
using System.Diagnostics;

namespace A2B
{
    /// <summary>
    /// The form used to display, set, and edit A2B register properties.
    /// </summary>
    public partial class adi_a2b_nodeproperties_win : Form
    {
        /// <summary>
        /// Public and not static, so each form instance has its own copy that any class holding the
        /// form can read or set. It starts false, as every unassigned bool field does.
        /// </summary>
        public bool bPropertiesModified;
        /// <summary>
        /// Static, so one value is shared by all instances of the form. Setting it through one
        /// window changes what every other open window sees. Being public, any class can set it
        /// without going through an instance, and it starts false.
        /// </summary>
        public static bool suspendTextChangedEvent;       

        /// <summary>
        /// Static and internal, so one value is shared across all instances and visible anywhere in
        /// the same assembly but not outside it. The explicit false initializer matches the default
        /// a static bool would get anyway.
        /// </summary>
        static internal bool bDebug = false; /* Debug flag to allow or block development/test areas */

        /// <summary>
        /// An EventHandler delegate field, null until something assigns it. A handler stored this
        /// way takes an object sender and an EventArgs argument.
        /// </summary>
        private EventHandler hf;
       
        /// <summary>
        /// Public, so other classes can set which processor identifier the form works with. As an
        /// unassigned enum field it starts at the enum's zero value, which need not match any named
        /// member.
        /// </summary>
        public A2B.NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID nProcessorID;
        /// <summary>
        /// Static, so a single string is shared by every instance of the form. As a reference field
        /// it is null until assigned.
        /// </summary>
        static string usbStatus;
        /// <summary>
        /// Private instance reference to the target interface object. It holds its type's default
        /// value until assigned, so code that uses it must run after the assignment.
        /// </summary>
        private a2b_target_interface usb;
        /// <summary>
        /// Declared without an access modifier, which makes it private, as class members default to
        /// private in C#. It holds its type's default value until assigned.
        /// </summary>
        AD2410 Ad2410IC;
        /// <summary>
        /// Also private by default. It holds its type's default value until assigned, and because
        /// it is a field and not a local, its value persists between method calls on the same form
        /// instance.
        /// </summary>
        NodeProperties.ADI_A2B_NODE lclNode;

        /// <summary>
        /// Public unsigned 32-bit field, starting at 0, with a range of 0 to 4294967295. Being
        /// unsigned it cannot hold a negative value, and in an unchecked context subtraction wraps
        /// instead of failing: 0u - 1 yields 4294967295.
        /// </summary>
        public uint nGenTabRegDataVal;
        /// <summary>
        /// Same type and rules as the data value above: public, unsigned 32-bit, starting at 0. A
        /// value parsed or computed into it must fit in 0 to 4294967295, or an explicit conversion
        /// in unchecked code will silently keep only the low 32 bits.
        /// </summary>
        public uint nGenTabRegAddrVal;

        /// <summary>
        /// Private by default and false until set, so any check of it only sees an error that some
        /// member has recorded first.
        /// </summary>
        bool bErrorInRegField;
        
        /// <summary>
        /// Boolean variable to hold status of Custom Node presence in system.
        /// </summary>
        static bool bChckBxVisibilityStatus = false;

        /// <summary>
        /// Private bool that starts false. Nothing in its declaration ties it to a control, so its
        /// effect depends entirely on the members that read it.
        /// </summary>
        private bool displayBanner;

        #region Form controls

        /// <summary>
        /// A System.ComponentModel container. Components added to a container are disposed when the
        /// container itself is disposed, so anything registered here shares its lifetime with the
        /// form.
        /// </summary>
        private IContainer components;
        private CheckBox chkBxCompletegp;
        private Button BtnRead;
        private Button BtnWrite;
        private CheckBox checkBxShwAllRegs;
        /// <summary>
        /// One ToolTip instance can supply hover text for many controls, each registered separately
        /// through SetToolTip. Its text is not set on the controls themselves.
        /// </summary>
        private ToolTip NodeProp_tooltip;
        private Panel panelI2caddresses;
        private Label lblMasterI2CAddr;
        private TextBox textBoxAdiA2bBusI2C;
        private TextBox textBoxAdiA2bMasterI2C;
        private Label lblBusI2CAddr;
        /// <summary>
        /// Outer tab control. Its SelectedIndex is -1 only when it has no pages. Otherwise it names
        /// the visible page, and nested tab controls keep their own separate selection.
        /// </summary>
        private TabControl MainTab;
        private TabPage MainTab_GeneralView;
        private TabPage MainTab_RegisterView;
        private TabControl tabControl1;
        private TabPage tbConfigAndControl;
        private TabPage tbID;
        private TabPage tbInterrupConfig;
        private TabPage tbAudioConfig;
        private TabPage tbPinConfig;
        private GroupBox gp_ConfigCommon;
        private Label lb_upstreamslotSize;
        private ComboBox cb_upstreamslotSize;
        private GroupBox gp_Id;
        private Label lb_Capability;
        private Label lb_Vendor;
        private Label lb_Version;
        private ComboBox cmBx_Version;
        private Label lb_Product;
        private GroupBox gp_I2S;
        private TextBox txtBx_SyncOffsetValue;
        /// <summary>
        /// A TrackBar holds an integer Value bounded by Minimum and Maximum. Assigning a Value
        /// outside that range throws ArgumentOutOfRangeException, so any value copied into it from
        /// a register must first be clamped or checked.
        /// </summary>
        private TrackBar trackBar_SyncOffset;
        private Label lb_SyncOffset;
        private Label lb_I2SRate;
        private ComboBox cmBx_I2SRate;
        private Button bt_RXInterleave;
        private Button btEarlySync;
        private Button bt_INVSyncPolarity;
        private Label lb_TXInterleave;
        private Label lb_EarlySync;
        private Label lb_TDMSlotSize;
        private ComboBox cmBx_TDMSlotSize;
        private Label lb_TDMMode;
        private ComboBox cmBx_TDMMode;
        private Label lb_INVSyncPolarity;
        private GroupBox gp_Config;
        private Label lb_IO6;
        private Label lb_InterruptFrameCRCError;
        private Label lb_I2CError;
        private Label lb_IO3;
        private Label lb_IO5;
        private Label lb_IO4;
        private Label lb_DataParityError;
        private Label lb_BitErrorCountOverflowError;
        private Label lb_PowerError;
        private Button bt_DataDecodingError;
        private Button bt_HeaderCountError;
        private Label lb_HeaderCountError;
        private Label lb_CRCError;
        private Label lb_DataDecodingError;
        private Label lb_IO0;
        private Label lb_IO2;
        private Label lb_IO1;
        private Button bt_IO6;
        private Button bt_IO5;
        private Button bt_IO4;
        private Button bt_IO3;
        private Button bt_IO2;
        private Button bt_IO1;
        private Button bt_IO0;
        private Button bt_DiscoveryCompletion;
        private Button bt_InterruptFrameCRCError;
        private Button bt_I2CError;
        private Button bt_BitErrorCountOverflowError;
        private Button bt_PowerError;
        private Button bt_DataParityError;
        private Button bt_CRCError;
        private Label lb_DiscoveryCompletion;
        private GroupBox gp_PDM;
        private Label lb_HighPassFilterCutOff;
        private ComboBox cmBx_HighPassFilterCutOff;
        private Button bt_HighPassFilter;
        private Label lb_HighPassFilter;
        private Button bt_PDM1;
        private Label lb_PDM1;
        private Label lb_PDM1Slots;
        private ComboBox cmBx_PDM1Slots;
        private Button bt_PDM0;
        private Label lb_PDM0;
        private Label lb_PDM0Slots;
        private ComboBox cmBx_PDM0Slots;
        private TabControl tabControl2;
        private TabPage tbPg_ConfigandControl;
        private GroupBox gpCtrlAndConfigRegs;
        /// <summary>
        /// The register controls below come in groups of a CheckBox, a TextBox and a Label per
        /// register. Several group boxes also carry one extra CheckBox not paired with a text box.
        /// The declaration order here does not affect tab order or layout, which are set on the
        /// controls themselves.
        /// </summary>
        private CheckBox chkBxA2BConfigCtlgp;
        private CheckBox chkBxDiscvry;
        private TextBox textBoxRegDiscvry;
        private Label lblDiscvryAddr;
        private CheckBox chkBxControl;
        private TextBox textBoxRegControl;
        private Label lblControlAddr;
        private CheckBox chkBxDatctl;
        private TextBox textBoxRegDatctl;
        private Label lblDatctlAddr;
        private CheckBox chkBxSlotfmt;
        private TextBox textBoxRegSlotfmt;
        private Label lblSlotfmtAddr;
        private CheckBox chkBxRespcycs;
        private TextBox textBoxRegRespcycs;
        private Label lblRespcycsAddr;
        private CheckBox chkBxUpslots;
        private TextBox textBoxRegUpslots;
        private Label lblUpslotsAddr;
        private CheckBox chkBxDnslots;
        private TextBox textBoxRegDnslots;
        private Label lblDnslotsAddr;
        private CheckBox chkBxLupslots;
        private TextBox textBoxRegLupslots;
        private Label lblLupslotsAddr;
        private CheckBox chkBxLdnslots;
        private TextBox textBoxRegLdnslots;
        private Label lblLdnslotsAddr;
        private CheckBox chkBxBcdnslots;
        private TextBox textBoxRegBcdnslots;
        private Label lblBcdnslotsAddr;
        private CheckBox chkBxSwctl;
        private TextBox textBoxRegSwctl;
        private Label lblSwctlAddr;
        private CheckBox chkBxNodeadr;
        private TextBox textBoxRegNodeadr;
        private Label lblNodeadrAddr;
        private TabPage tbPg_ID;
        private GroupBox gpIDRegs;
        private CheckBox chkBxIDgp;
        private CheckBox chkBxCapability;
        private TextBox textBoxRegCapability;
        private Label lblCapabilityAddr;
        private CheckBox chkBxVersion;
        private TextBox textBoxRegVersion;
        private Label lblVersionAddr;
        private CheckBox chkBxProduct;
        private TextBox textBoxRegProduct;
        private Label lblProductAddr;
        private CheckBox chkBxVendor;
        private TextBox textBoxRegVendor;
        private Label lblVendorAddr;
        /// <summary>
        /// Each TabPage in the second tab control owns its own group box of register rows. Controls
        /// on a page that is not selected still exist and keep their values.
        /// </summary>
        private TabPage tbPg_Status;
        private GroupBox gpStatusRegs;
        private CheckBox chkBxA2BStatgp;
        private CheckBox chkBxDiscstat;
        private TextBox textBoxRegDiscstat;
        private Label lblDiscstatAddr;
        private CheckBox chkBxNode;
        private TextBox textBoxRegNode;
        private Label lblNodeAddr;
        private CheckBox chkBxSwstat;
        private TextBox textBoxRegSwstat;
        private Label lblSwstatAddr;
        private TabPage tbPg_InterruptandError;
        private GroupBox gpIntAndErrorRegs;
        private CheckBox chkBxGenerr;
        private TextBox textBoxRegGenerr;
        private Label lblGenerrAddr;
        private CheckBox chkBxRaise;
        private TextBox textBoxRegRaise;
        private Label lblRaiseAddr;
        private CheckBox chkBxIntndErrgp;
        private CheckBox chkBxBecnt;
        private TextBox textBoxRegBecnt;
        private Label lblBecntAddr;
        private CheckBox chkBxBecctl;
        private TextBox textBoxRegBecctl;
        private Label lblBecctlAddr;
        private CheckBox chkBxIntmsk2;
        private TextBox textBoxRegIntmsk2;
        private Label lblIntmsk2Addr;
        private CheckBox chkBxIntmsk1;
        private TextBox textBoxRegIntmsk1;
        private Label lblIntmsk1Addr;
        private CheckBox chkBxIntmsk0;
        private TextBox textBoxRegIntmsk0;
        private Label lblIntmsk0Addr;
        private CheckBox chkBxIntpnd2;
        private TextBox textBoxRegIntpnd2;
        private Label lblIntpnd2Addr;
        private CheckBox chkBxIntpnd1;
        private TextBox textBoxRegIntpnd1;
        private Label lblIntpnd1Addr;
        private CheckBox chkBxIntpnd0;
        private TextBox textBoxRegIntpnd0;
        private Label lblIntpnd0Addr;
        private CheckBox chkBxInttype;
        private TextBox textBoxRegInttype;
        private Label lblInttypeAddr;
        private CheckBox chkBxIntsrc;
        private TextBox textBoxRegIntsrc;
        private Label lblIntsrcAddr;
        private CheckBox chkBxIntstat;
        private TextBox textBoxRegIntstat;
        private Label lblIntstatAddr;
        private TabPage tbPg_I2CI2SPDMControlandConfig;
        private GroupBox gpI2CI2SPDMRegs;
        private Label lblI2srxoffsetAddr;
        private CheckBox chkBxI2stest;
        private TextBox textBoxRegI2stest;
        private Label lblI2stestAddr;
        private CheckBox chkBxChip;
        private TextBox textBoxRegChip;
        private Label lblChipAddr;
        private CheckBox chkBxI2CI2SPDMgp;
        private CheckBox chkBxErrmgmt;
        private TextBox textBoxRegErrmgmt;
        private Label lblErrmgmtAddr;
        private CheckBox chkBxPdmctl;
        private TextBox textBoxRegPdmctl;
        private Label lblPdmctlAddr;
        private CheckBox chkBxSyncoffset;
        private TextBox textBoxRegSyncoffset;
        private Label lblSyncoffsetAddr;
        private CheckBox chkBxI2srxoffset;
        private TextBox textBoxRegI2srxoffset;
        private CheckBox chkBxI2stxoffset;
        private TextBox textBoxRegI2stxoffset;
        private Label lblI2stxoffsetAddr;
        private CheckBox chkBxI2srate;
        private TextBox textBoxRegI2srate;
        private Label lblI2srateAddr;
        private CheckBox chkBxI2scfg;
        private TextBox textBoxRegI2scfg;
        private Label lblI2scfgAddr;
        private CheckBox chkBxI2sgcfg;
        private TextBox textBoxRegI2sgcfg;
        private Label lblI2sgcfgAddr;
        private CheckBox chkBxPllctl;
        private TextBox textBoxRegPllctl;
        private Label lblPllctlAddr;
        private CheckBox chkBxI2ccfg;
        private TextBox textBoxRegConfig;
        private Label lblI2ccfgAddr;
        private TabPage tbPg_PRBS;
        private GroupBox gpPRBSRegs;
        private CheckBox chkBxPRBSgp;
        private CheckBox chkBxSeed3;
        private TextBox textBoxRegSeed3;
        private Label lblSeed3Addr;
        private CheckBox chkBxSeed2;
        private TextBox textBoxRegSeed2;
        private Label lblSeed2Addr;
        private CheckBox chkBxSeed1;
        private TextBox textBoxRegSeed1;
        private Label lblSeed1Addr;
        private CheckBox chkBxSeed0;
        private TextBox textBoxRegSeed0;
        private Label lblSeed0Addr;
        private CheckBox chkBxErrcnt3;
        private TextBox textBoxRegErrcnt3;
        private Label lblErrcnt3Addr;
        private CheckBox chkBxErrcnt2;
        private TextBox textBoxRegErrcnt2;
        private Label lblErrcnt2Addr;
        private CheckBox chkBxErrcnt1;
        private TextBox textBoxRegErrcnt1;
        private Label lblErrcnt1Addr;
        private CheckBox chkBxErrcnt0;
        private TextBox textBoxRegErrcnt0;
        private Label lblErrcnt0Addr;
        private CheckBox chkBxTestmode;
        private TextBox textBoxRegTestmode;
        private Label lblTestmodeAddr;
        private TabPage tbPg_PinIOandInterrupt;
        private GroupBox gpPinIOandIntReg;
        private CheckBox chkBxPinIOandIntgp;
        private CheckBox chkBxPincfg;
        private TextBox textBoxRegPincfg;
        private Label lblPincfgAddr;
        private CheckBox chkBxPintinv;
        private TextBox textBoxRegPintinv;
        private Label lblPintinvAddr;
        private CheckBox chkBxPinten;
        private TextBox textBoxRegPinten;
        private Label lblPintenAddr;
        private CheckBox chkBxGpioin;
        private TextBox textBoxRegGpioin;
        private Label lblGpioinAddr;
        private CheckBox chkBxGpioien;
        private TextBox textBoxRegGpioien;
        private Label lblGpioienAddr;
        private CheckBox chkBxGpiooen;
        private TextBox textBoxRegGpiooen;
        private Label lblGpiooenAddr;
        private CheckBox chkBxGpiodatclr;
        private TextBox textBoxRegGpiodatclr;
        private Label lblGpiodatclrAddr;
        private CheckBox chkBxGpiodatset;
        private TextBox textBoxRegGpiodatset;
        private Label lblGpiodatsetAddr;
        private CheckBox chkBxGpiodat;
        private TextBox textBoxRegGpiodat;
        private Label lblGpiodatAddr;
        private CheckBox chkBxClkcfg;
        private TextBox textBoxRegClkcfg;
        private Label lblClkcfgAddr;
        /// <summary>
        /// GPIO controls below are declared per pin, numbered 0 to 6: seven interrupt buttons,
        /// seven polarity buttons, seven output buttons, combo boxes and labels. A change to the
        /// pin count means adding or removing a field in each of these sets.
        /// </summary>
        private GroupBox gp_GPIO_Output;
        private GroupBox gp_ConfigNode;
        private Button Btn_GPIO6_interrupt;
        private Button Btn_GPIO5_interrupt;
        private Button Btn_GPIO4_interrupt;
        private Button Btn_GPIO3_interrupt;
        private Button Btn_GPIO2_interrupt;
        private Button Btn_GPIO1_interrupt;
        private Button Btn_GPIO0_interrupt;
        private Button Btn_GPIO6_polarity;
        private Button Btn_GPIO5_polarity;
        private Button Btn_GPIO4_polarity;
        private Button Btn_GPIO3_polarity;
        private Button Btn_GPIO2_polarity;
        private Button Btn_GPIO1_polarity;
        private Button Btn_GPIO0_polarity;
        private Button Btn_GPIO6_output;
        private Button Btn_GPIO5_output;
        private Button Btn_GPIO1_output;
        private Button Btn_GPIO2_output;
        private Button Btn_GPIO4_output;
        private Button Btn_GPIO3_output;
        private Button Btn_GPIO0_output;
        private ComboBox CmbBx_GPIO6;
        private ComboBox CmbBx_GPIO5;
        private ComboBox CmbBx_GPIO4;
        private ComboBox CmbBx_GPIO3;
        private ComboBox CmbBx_GPIO2;
        private ComboBox CmbBx_GPIO1;
        private Label lb_GPIO6;
        private Label lb_GPIO5;
        private Label lb_GPIO4;
        private Label lb_GPIO3;
        private Label lb_GPIO2;
        private Label lb_GPIO1;
        private Label lb_GPIO0;
        private Label lb_RegisterValueHeader_ConfigandControl;
        private Label lb_RegisterAddrHeader_ConfigandControl;
        private Label lb_RegisterHeader_ConfigandControl;
        private Label lb_RegisterValueHeader_ID;
        private Label lb_RegisterAddrHeader_ID;
        private Label lb_RegisterHeader_ID;
        private Label lb_RegisterValueHeader_Status;
        private Label lb_RegisterAddrHeader_Status;
        private Label lb_RegisterHeader_Status;
        private Label lb_RegisterValueHeader_InterruptandError;
        private Label lb_RegisterAddrHeader_InterruptandError;
        private Label lb_RegisterHeader_InterruptandError;
        private Label lb_RegisterValueHeader_CtrlandConfig;
        private Label lb_RegisterAddrHeader_CtrlandConfig;
        private Label lb_RegisterHeader_CtrlandConfig;
        private Label lb_RegisterValueHeader_PRBS;
        private Label lb_RegisterAddrHeader_PRBS;
        private Label lb_RegisterHeader_PRBS;
        private Label lb_RegisterValueHeader_IO;
        private Label lb_RegisterAddrHeader_IO;
        private Label lb_RegisterHeader_IO;
        private GroupBox gp_PINCFG;
        private Button btn_DigitalPinDriverStrength;
        private Label lb_DigitalPinDriverStrength;
        /// <summary>
        /// Two PictureBox fields per GPIO pin, one for each edge direction. A PictureBox shows
        /// whatever Image is assigned to it and stays blank while Image is null.
        /// </summary>
        private PictureBox ptbx_GPIO0_rising;
        private PictureBox ptbx_GPIO0_falling;
        private PictureBox ptbx_GPIO6_falling;
        private PictureBox ptbx_GPIO6_rising;
        private PictureBox ptbx_GPIO5_falling;
        private PictureBox ptbx_GPIO5_rising;
        private PictureBox ptbx_GPIO4_falling;
        private PictureBox ptbx_GPIO4_rising;
        private PictureBox ptbx_GPIO3_falling;
        private PictureBox ptbx_GPIO3_rising;
        private PictureBox ptbx_GPIO2_falling;
        private PictureBox ptbx_GPIO2_rising;
        private PictureBox ptbx_GPIO1_falling;
        private PictureBox ptbx_GPIO1_rising;
        private Label lb_RxOffset;
        private Label lb_TxOffset;
        /// <summary>
        /// Rising and falling picture boxes are declared for the TX clock, RX clock and sync
        /// polarity, matching the two-image pattern used for the GPIO pins above.
        /// </summary>
        private PictureBox ptBx_TXBCLKPolarity_falling;
        private PictureBox ptBx_RXBCLKPolarity_falling;
        private PictureBox ptBx_INVSyncPolarity_falling;
        private Button bt_PinRX0;
        private Label lb_PinRX1;
        private Button bt_PinTX0;
        private Label lb_PinRX0;
        private Button bt_PinRX1;
        private Label lb_PinTX1;
        private Button bt_PinTX1;
        private Label lb_PinTX0;
        private Button bt_TXBCLKPolarity;
        private Button bt_RXBCLKPolarity;
        private Label lb_TXBCLKPolarity;
        private Label lb_RXBCLKPolarity;
        private Label lb_RXInterleave;
        private Label lb_SyncMode;
        private Button bt_SyncMode;
        private Button bt_TXInterleave;
        private PictureBox ptBx_RXBCLKPolarity_rising;
        private PictureBox ptBx_INVSyncPolarity_rising;
        private PictureBox ptBx_TXBCLKPolarity_rising;
        private Label lb_TXTristateBefore;
        private Button bt_TXTristateAfter;
        private Button bt_TXTristateBefore;
        private Label lb_TXTristateAfter;
        private Button bt_ReduceRetransmit;
        private Label lb_ReduceRetransmit;
        private Label lb_downstreamslotSize;
        private ComboBox cb_downstreamslotSize;
        private ComboBox cb_BCLKRate;
        private Label lb_I2CEarlyAck;
        private Label lb_BCLKRate;
        private Button bt_downstreamEnable;
        private Label lb_downstreamEnable;
        private Button bt_upstreamEnable;
        private Label lb_upstreamEnable;
        private Button bt_upstreamConpression;
        private Button bt_downstreamConpression;
        private Label lb_upstreamConpression;
        private Label lb_downstreamConpression;
        private ComboBox cb_PLLTimeBase;
        private Label lb_PLLTimeBase;
        private ComboBox CmbBx_GPIO0;
        private TextBox txtBx_Vendor;
        private TextBox txtBx_Product;
        private TextBox txtBx_RxOffsetValue;
        private TextBox txtBx_TxOffsetValue;
        /// <summary>
        /// Like the sync offset track bar, these throw ArgumentOutOfRangeException when Value is
        /// set outside Minimum and Maximum. The companion text boxes declared above them hold text,
        /// so the two must be kept in step by whatever code converts between them.
        /// </summary>
        private TrackBar trackBar_RxOffset;
        private TrackBar trackBar_TxOffset;
        private ComboBox cb_I2CInterfaceFrequency;
        private Label lb_SuperframeRate;
        private Label lb_I2CInterfaceFrequency;
        private ComboBox cb_SuperframeRate;
        private Button bt_I2CEarlyAck;
        private ComboBox cb_CodecClockRate;
        private Label lb_CodecClockRate;
        private Panel panel_AudioConfig;
        private GroupBox gpRespCycs;
        private TextBox txtBxMasterRespCycs;
        /// <summary>
        /// A NumericUpDown keeps its Value as a decimal. Setting it outside Minimum and Maximum in
        /// code throws ArgumentOutOfRangeException, while typed input is clamped to the range when
        /// validated.
        /// </summary>
        private NumericUpDown nupRespMulFactor;
        private Label lblSlaveNodeIdxLegend;
        private Label lblMasterRespLegend;
        private Label lblxN;
        private Label lblMminus;
        private Button bt_SlaveInterrupt;
        private Label lb_SlaveInterrupt;
        private TextBox txtBx_Capability;
        private Label lb_BroadCastDownstreamSlots;
        /// <summary>
        /// Same NumericUpDown rules apply: a decimal Value, range-checked against Minimum and
        /// Maximum when set in code.
        /// </summary>
        private NumericUpDown nup_BroadcastDowstreamSlots;
        private PictureBox pictureBox1;
        private TabPage tbPg_GenReg;
        private Label label2;
        private GroupBox gpGenericRegReadWrite;
        private Label lblData;
        private Label lblAddress;
        private TextBox textBoxGenRegAddress;
        private Button btnGenRegWrite;
        private TextBox textBoxGenRegData;
        private Label lblRegister;
        /// <summary>
        /// A RichTextBox whose contents grow as text is appended. Its Text property returns an
        /// empty string rather than null when it holds nothing.
        /// </summary>
        private RichTextBox rchBoxNodeProgResults;
        private Button btnGenRegRead;
        /// <summary>
        /// A ContextMenuStrip only appears once it is assigned to a control's ContextMenuStrip
        /// property or shown explicitly. The three menu items below sit in its Items collection
        /// once added.
        /// </summary>
        private ContextMenuStrip ctxtNodeProgRightClick;
        private ToolStripMenuItem selectAllToolStripMenuItem;
        private ToolStripMenuItem clearAllToolStripMenuItem;
        private ToolStripMenuItem copyToolStripMenuItem;
        /// <summary>
        /// A ComboBox reports SelectedIndex -1 and SelectedItem null when nothing is selected, so
        /// code reading it must handle that case before indexing.
        /// </summary>
        private ComboBox comboBxRegisterName;
        private CheckBox chkBxEditAutoFillRegs;
        /// <summary>
        /// The only control field in this region declared public, so code outside the form can read
        /// or set its Checked state directly. Every other control here is private.
        /// </summary>
        public CheckBox chkBxUpdateRESPtoAllSlaves;
        private CheckBox chkBxAutoCalcMasterRespCycs;
        private CheckBox chkBxAutoConfigNode;
        private Label lblMasterRespcycs;
        private ComboBox MasterAddrBox;
        private Button bt_SRFMiss;
        private Label lb_SRFMiss;
        private Label lbCableLength;
        /// <summary>
        /// Cable length uses the same NumericUpDown rules: a decimal Value that throws when set out
        /// of range in code.
        /// </summary>
        private NumericUpDown nup_CableLen;
        private Button btnRefresh;
        private Label lblDumpRegisters;
        private Button btnDownloadRegisters;
        private Button btnUploadRegisters;
        private CheckBox chkBox_CutmNodeId;
        private GroupBox grpBox_CustomNodeId;
        private GroupBox grpBox_NodeIdFrmMem;
        private Label label71;
        /// <summary>
        /// RadioButtons sharing one parent container with AutoCheck on clear each other when one is
        /// checked. Buttons in different containers act independently.
        /// </summary>
        private RadioButton rdNodeIdNumber;
        private RadioButton rdNodeIdString;
        private ComboBox cmbBox_RdMemAddrWidth;
        /// <summary>
        /// Its type is nested inside another form class, adi_a2b_peripheralproperties_win, so this
        /// field depends on that class staying public enough to expose the nested type.
        /// </summary>
        private adi_a2b_peripheralproperties_win.HexNumericUpDown numUpDwn_RdMemDevAddr;
        private Label label69;
        private Label label74;
        private Label label70;
        /// <summary>
        /// The same nested type as the device address control above. Both fields hold their own
        /// instances and share only the type.
        /// </summary>
        private adi_a2b_peripheralproperties_win.HexNumericUpDown numUpDwn_RdMemAddr;
        private TextBox txtBox_NodeId;
        private Label label68;
        /// <summary>
        /// A second set of seven per-pin combo boxes, numbered 0 to 6, separate from the CmbBx_GPIO
        /// set above. Each ComboBox keeps its own selection and item list.
        /// </summary>
        private ComboBox cmbBox_Gpio6;
        private ComboBox cmbBox_Gpio5;
        private ComboBox cmbBox_Gpio4;
        private ComboBox cmbBox_Gpio3;
        private ComboBox cmbBox_Gpio2;
        private ComboBox cmbBox_Gpio1;
        private ComboBox cmbBox_Gpio0;
        private Label label39;
        private Label label40;
        private Label label41;
        private Label label42;
        private Label label43;
        private Label label44;
        private Label label45;
        /// <summary>
        /// This pair of radio buttons follows the same rule as the pair above: only buttons under
        /// one parent container exclude each other automatically.
        /// </summary>
        private RadioButton radioBtn_GpioPins;
        private RadioButton radioBtn_Memory;
        private Label lblReadFrm;
        private GroupBox grpBox_TransAuthentication;
        private CheckBox chkBox_IgnoreTranscvrAuth;
        /// <summary>
        /// The last control field. A CheckBox reports Checked as true for both the Checked and
        /// Indeterminate states, so code that must tell them apart has to read CheckState instead.
        /// </summary>
        private CheckBox chkBxLclPwrd;

        #endregion
    }
}
