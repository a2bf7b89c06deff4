/*
 * Holds the state and the WinForms control fields of the audio routing form, plus its two
 * constructors. The constructor that takes an AD2410 reads channel limits from the static
 * ADI_A2B_AUDIO_ROUTING_TABLE_PROP values and sizes the channel and mapping arrays from them. Then
 * it builds the controls, shows the codec channel counts and refreshes the routing table. The
 * parameterless constructor only builds the controls. Any later code that uses the arrays or
 * tAd2410 depends on which constructor was used.
 */
using System.Collections;
using System.Windows.Forms;
using Northwoods.Go;
using Infragistics.Win.UltraWinExplorerBar;
using System.Drawing;

namespace A2B
{
    public partial class adi_a2b_audioroutingtab : Form
    {
        #region VARIABLE DECLARATION

        /// <summary>
        /// nTotalRxSlots and nTotalTxSlots start at -1, while the other counts here start at the
        /// default 0. nMaxCh, nCodecDACCh and nCodecADCCh are set only by the AD2410 constructor.
        /// </summary>
        int nMaxCh, nSlaveNodes, nTotalRxSlots = -1, nTotalTxSlots = -1, nCodecDACCh, nCodecADCCh;
        Color[] aColorSlaves;
        /// <summary>
        /// These parallel lists of controls are created by field initializers, which run before
        /// either constructor body. So they are empty but never null when InitializeComponent and
        /// Initialize_ObjectComponents run.
        /// </summary>
        ArrayList aLabelSink = new ArrayList(), aComboBoxSrc = new ArrayList(), aComboBoxRxSlot = new ArrayList(), aLabelTxSlot = new ArrayList(), aTxtBoxRxSlots = new ArrayList(), aTxtBoxTxSlots = new ArrayList();
        /// <summary>
        /// Allocated only in the AD2410 constructor, where the downstream array gets one more
        /// element than the upstream one. Under the parameterless constructor both stay null.
        /// </summary>
        ADI_A2B_AUDIO_CHANNEL_CONFIG[] aChannelsDwnStr, aChannelsUpStr;
        /// <summary>
        /// Like the control lists above, these node lists exist as empty lists from construction
        /// onward, whichever constructor is used.
        /// </summary>
        ArrayList aNodesDwnStr = new ArrayList(), aNodesUpStr = new ArrayList(), aNodesDwnStrLbl = new ArrayList(), aNodesUpStrLbl = new ArrayList();

        /// <summary>
        /// AUDIO_ROUTING_MAPPING is public and sized only by the AD2410 constructor. CommentsART is
        /// not allocated in this code, so it is null until something else assigns it.
        /// </summary>
        public string[] AUDIO_ROUTING_MAPPING, CommentsART;
        /// <summary>
        /// Legend text boxes and labels are collected here at runtime. They start empty, in the
        /// same way as the other ArrayList fields.
        /// </summary>
        ArrayList aTxtBoxLegend = new ArrayList(), aLabelLegend = new ArrayList();
        /// <summary>
        /// These hold earlier ADC and DAC channel counts and start at 0. This code does not assign
        /// them.
        /// </summary>
        int nPrevAdcCh, nPrevDacCh;
        /// <summary>
        /// Defaults to false; neither constructor changes it.
        /// </summary>
        bool isUpdateComBoBox;
        /// <summary>
        /// Holds the AD2410 passed to the second constructor. It stays null when the form is built
        /// with the parameterless constructor.
        /// </summary>
        AD2410 tAd2410;
        /// <summary>
        /// Not assigned by either constructor, so it starts null.
        /// </summary>
        A2B.NodeProperties.ADI_A2B_NODE pNode;

        /// <summary>
        /// Designer-created fields follow. Each stays null until the component setup code creates
        /// it, so none of them can be touched before InitializeComponent runs.
        /// </summary>
        System.ComponentModel.IContainer components;
        SaveFileDialog saveFileDialog1;
        TabPage tabPage2;
        Panel panel1;
        GroupBox groupBox2;
        /// <summary>
        /// Source and Rx slot combo boxes, together with the sink and Tx labels below, form
        /// numbered row families that each run from 1 to 34.
        /// </summary>
        ComboBox comboBoxRxSlot34;
        ComboBox comboBoxRxSlot33;
        ComboBox comboBoxSrc34;
        ComboBox comboBoxSrc33;
        Label label4;
        Label label3;
        ComboBox comboBoxRxSlot32;
        ComboBox comboBoxRxSlot31;
        ComboBox comboBoxRxSlot30;
        ComboBox comboBoxRxSlot29;
        ComboBox comboBoxRxSlot28;
        ComboBox comboBoxRxSlot27;
        ComboBox comboBoxRxSlot26;
        ComboBox comboBoxRxSlot25;
        ComboBox comboBoxRxSlot24;
        ComboBox comboBoxRxSlot23;
        ComboBox comboBoxRxSlot22;
        ComboBox comboBoxRxSlot21;
        ComboBox comboBoxRxSlot20;
        ComboBox comboBoxRxSlot19;
        ComboBox comboBoxRxSlot18;
        ComboBox comboBoxSrc32;
        ComboBox comboBoxSrc31;
        ComboBox comboBoxSrc30;
        ComboBox comboBoxSrc29;
        ComboBox comboBoxSrc28;
        ComboBox comboBoxSrc27;
        ComboBox comboBoxSrc26;
        ComboBox comboBoxSrc25;
        ComboBox comboBoxSrc24;
        ComboBox comboBoxSrc23;
        ComboBox comboBoxSrc22;
        ComboBox comboBoxSrc21;
        ComboBox comboBoxSrc20;
        ComboBox comboBoxSrc19;
        ComboBox comboBoxSrc18;
        ComboBox comboBoxRxSlot17;
        ComboBox comboBoxSrc17;
        ComboBox comboBoxRxSlot16;
        ComboBox comboBoxRxSlot15;
        ComboBox comboBoxRxSlot14;
        ComboBox comboBoxRxSlot13;
        ComboBox comboBoxRxSlot12;
        ComboBox comboBoxRxSlot11;
        ComboBox comboBoxRxSlot10;
        ComboBox comboBoxRxSlot9;
        ComboBox comboBoxRxSlot8;
        ComboBox comboBoxRxSlot7;
        ComboBox comboBoxRxSlot6;
        ComboBox comboBoxRxSlot5;
        ComboBox comboBoxRxSlot4;
        ComboBox comboBoxRxSlot3;
        ComboBox comboBoxRxSlot2;
        ComboBox comboBoxSrc16;
        ComboBox comboBoxSrc15;
        ComboBox comboBoxSrc14;
        ComboBox comboBoxSrc13;
        ComboBox comboBoxSrc12;
        ComboBox comboBoxSrc11;
        ComboBox comboBoxSrc10;
        ComboBox comboBoxSrc9;
        ComboBox comboBoxSrc8;
        ComboBox comboBoxSrc7;
        ComboBox comboBoxSrc6;
        ComboBox comboBoxSrc5;
        ComboBox comboBoxSrc4;
        ComboBox comboBoxSrc3;
        ComboBox comboBoxSrc2;
        ComboBox comboBoxRxSlot1;
        ComboBox comboBoxSrc1;
        GroupBox groupBox1;
        Label labelTx34;
        Label labelTx33;
        Label labelSink34;
        Label labelSink33;
        Label labelTx32;
        Label labelTx31;
        Label labelTx30;
        Label labelTx29;
        Label labelTx28;
        Label labelTx27;
        Label labelTx26;
        Label labelTx25;
        Label labelTx24;
        Label labelTx23;
        Label labelTx22;
        Label labelTx21;
        Label labelTx20;
        Label labelTx19;
        Label labelTx18;
        Label labelSink32;
        Label labelSink31;
        Label labelSink30;
        Label labelSink29;
        Label labelSink28;
        Label labelSink27;
        Label labelSink26;
        Label labelSink25;
        Label labelSink24;
        Label labelSink23;
        Label labelSink22;
        Label labelSink21;
        Label labelSink20;
        Label labelSink19;
        Label labelSink18;
        Label labelTx17;
        Label labelTx16;
        Label labelTx15;
        Label labelTx14;
        Label labelTx13;
        Label labelTx12;
        Label labelTx11;
        Label labelTx10;
        Label labelTx9;
        Label labelTx8;
        Label labelTx7;
        Label labelTx6;
        Label labelTx5;
        Label labelTx4;
        Label labelTx3;
        Label labelTx2;
        Label labelTx1;
        Label labelSink17;
        Label labelSink16;
        Label labelSink15;
        Label labelSink14;
        Label labelSink13;
        Label labelSink12;
        Label labelSink11;
        Label labelSink10;
        Label labelSink9;
        Label labelSink8;
        Label labelSink7;
        Label labelSink6;
        Label labelSink5;
        Label labelSink4;
        Label labelSink3;
        Label labelSink2;
        Label labelSink1;
        Label label2;
        Label label1;
        GroupBox grpGraphicalView;
        Label label42;
        Label label41;
        Button button1;
        TextBox textBoxtxDAC6;
        TextBox textBoxtxDAC7;
        TextBox txtboxADC6;
        TextBox txtboxADC7;
        TextBox textBoxLeg14;
        Label labelLeg14;
        TextBox textBoxLeg13;
        Label labelLeg13;
        TextBox textBoxLeg12;
        Label labelLeg12;
        Label label5;
        /// <summary>
        /// textBoxtx and textBoxRx fields are numbered 1 to 32. The textBoxLeg and labelLeg legend
        /// fields run from 1 to 20.
        /// </summary>
        TextBox textBoxtx1;
        Label label25;
        TextBox textBoxtx2;
        Label label26;
        TextBox textBoxtx3;
        Label label27;
        TextBox textBoxtx4;
        Label label28;
        TextBox textBoxtx5;
        Label label29;
        TextBox textBoxtx6;
        Label label30;
        TextBox textBoxtx7;
        Label label31;
        TextBox textBoxtx8;
        Label label32;
        TextBox textBoxtx9;
        Label label33;
        TextBox textBoxtx10;
        Label label34;
        TextBox textBoxtx11;
        Label label35;
        TextBox textBoxtx12;
        Label label36;
        TextBox textBoxtx13;
        Label label37;
        TextBox textBoxtx14;
        Label label38;
        TextBox textBoxtx15;
        Label label39;
        TextBox textBoxtx16;
        Label label40;
        TextBox textBoxtx17;
        TextBox textBoxLeg11;
        TextBox textBoxtx18;
        Label labelLeg11;
        TextBox textBoxtx19;
        TextBox textBoxLeg9;
        TextBox textBoxtx20;
        Label labelLeg9;
        TextBox textBoxtx21;
        TextBox textBoxLeg8;
        TextBox textBoxtx22;
        Label labelLeg8;
        TextBox textBoxtx23;
        TextBox textBoxtx24;
        Label label22;
        TextBox textBoxtx25;
        Label label21;
        TextBox textBoxtx26;
        Label label20;
        TextBox textBoxtx27;
        Label label19;
        TextBox textBoxtx28;
        Label label18;
        TextBox textBoxtx29;
        Label label17;
        TextBox textBoxtx30;
        Label label16;
        TextBox textBoxtx31;
        Label label15;
        TextBox textBoxtx32;
        Label label14;
        TextBox textBoxRx1;
        Label label13;
        TextBox textBoxRx2;
        Label label12;
        TextBox textBoxRx3;
        Label label11;
        TextBox textBoxRx4;
        Label label10;
        TextBox textBoxRx5;
        Label label9;
        TextBox textBoxRx6;
        Label label8;
        TextBox textBoxRx7;
        Label label7;
        TextBox textBoxRx8;
        TextBox textBoxRx9;
        TextBox textBoxLeg7;
        TextBox textBoxRx10;
        Label labelLeg7;
        TextBox textBoxRx11;
        TextBox textBoxLeg6;
        TextBox textBoxRx12;
        Label labelLeg6;
        TextBox textBoxRx13;
        TextBox textBoxLeg4;
        TextBox textBoxRx14;
        Label labelLeg4;
        TextBox textBoxRx15;
        TextBox textBoxLeg3;
        TextBox textBoxRx16;
        Label labelLeg3;
        TextBox textBoxRx17;
        TextBox textBoxLeg2;
        TextBox textBoxRx18;
        Label labelLeg2;
        TextBox textBoxRx19;
        TextBox textBoxLeg1;
        TextBox textBoxRx20;
        Label labelLeg1;
        TextBox textBoxRx21;
        TextBox textBoxRx22;
        Label label6;
        TextBox textBoxRx23;
        TextBox textBoxRx24;
        TextBox textBoxRx32;
        TextBox textBoxRx25;
        TextBox textBoxRx31;
        TextBox textBoxRx26;
        TextBox textBoxRx30;
        TextBox textBoxRx27;
        TextBox textBoxRx29;
        TextBox textBoxRx28;
        TabControl tabCtrl1;
        TextBox textBoxLeg15;
        Label labelLeg15;
        TextBox textBoxLeg10;
        Label labelLeg10;
        TextBox textBoxLeg5;
        Label labelLeg5;
        TextBox textBoxLeg20;
        Label labelLeg20;
        TextBox textBoxLeg19;
        Label labelLeg19;
        TextBox textBoxLeg18;
        Label labelLeg18;
        TextBox textBoxLeg17;
        Label labelLeg17;
        TextBox textBoxLeg16;
        Label labelLeg16;
        /// <summary>
        /// DAC and ADC text boxes are numbered 0 to 7, unlike the 1-based row controls above.
        /// </summary>
        TextBox textBoxtxDAC0;
        TextBox textBoxtxDAC1;
        TextBox textBoxtxDAC2;
        TextBox textBoxtxDAC3;
        TextBox textBoxtxDAC4;
        TextBox textBoxtxDAC5;
        TextBox txtboxADC0;
        TextBox txtboxADC1;
        TextBox txtboxADC2;
        TextBox txtboxADC3;
        TextBox txtboxADC4;
        TextBox txtboxADC5;
        /// <summary>
        /// The txtnDACCh and txtnADCCh boxes receive the codec channel counts in the AD2410
        /// constructor.
        /// </summary>
        TextBox txtnDACCh;
        Label LblnDACCh;
        TextBox txtnADCCh;
        Label LblnADCCh;

        #endregion

        /// <summary>
        /// Builds only the controls. nMaxCh and the codec counts stay 0, the channel arrays and
        /// tAd2410 stay null, and Update_AudioRouting_Table_GUI is not called.
        /// </summary>
        public adi_a2b_audioroutingtab()
        {
            InitializeComponent();
            Initialize_ObjectComponents();
        }

        /// <summary>
        /// Reads the channel limits first, so the arrays exist before any control setup or table
        /// refresh runs.
        /// </summary>
        public adi_a2b_audioroutingtab(AD2410 ad2410)
        {
            nMaxCh = A2B.NodeProperties.ADI_A2B_AUDIO_ROUTING_TABLE_PROP.nMaxCh;
            nCodecDACCh = A2B.NodeProperties.ADI_A2B_AUDIO_ROUTING_TABLE_PROP.nDACCh;
            nCodecADCCh = A2B.NodeProperties.ADI_A2B_AUDIO_ROUTING_TABLE_PROP.nADCCh;
            // Example: with nMaxCh of 32 and nDACCh of 8, the downstream array gets 33 elements,
            // the upstream array 32 and the mapping array 40. Elements of the channel arrays start
            // as their type's default until filled elsewhere.
            aChannelsDwnStr = new ADI_A2B_AUDIO_CHANNEL_CONFIG[nMaxCh + 1];
            aChannelsUpStr = new ADI_A2B_AUDIO_CHANNEL_CONFIG[nMaxCh];
            // The mapping array has room for every channel plus one entry per codec DAC channel.
            AUDIO_ROUTING_MAPPING = new string[nMaxCh + nCodecDACCh];
            // The reference is stored before the component setup and the refresh, so both can
            // reach it.
            tAd2410 = ad2410;

            // The same two setup calls as the parameterless constructor, made after the sizing
            // above. The text box assignments that follow need these fields to exist, because the
            // fields start null.
            InitializeComponent();
            Initialize_ObjectComponents();
            // Shows the ADC and DAC counts read from the static properties above as decimal text.
            txtnADCCh.Text = nCodecADCCh.ToString();
            txtnDACCh.Text = nCodecDACCh.ToString();
            // The table refresh runs last, after the arrays, the stored AD2410 and the controls
            // are all in place. The parameterless constructor never reaches this step.
            Update_AudioRouting_Table_GUI();
        }
    }
}
