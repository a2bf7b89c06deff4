/*
 * Creates every control on the audio routing tab, pauses layout on the containers, and sets up the
 * first controls before handing the remaining setup to three further methods.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Xml;
using System.Xml.Serialization; // to support XMLSerializer


using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win;

using Node = System.Windows.Forms.TreeNode;
using StateNode = System.Windows.Forms.TreeNode;




namespace A2B
{
    /*
     * Defines the A2B Audio Routing Tab -- a graphical representation of the
     * system audio routing
     */
    public partial class adi_a2b_audioroutingtab : Form
    {

        /// <summary>
        /// The three calls at the end carry on from textBoxLeg12, which is left half configured
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.txtnDACCh = new System.Windows.Forms.TextBox();
            this.LblnDACCh = new System.Windows.Forms.Label();
            this.txtnADCCh = new System.Windows.Forms.TextBox();
            this.LblnADCCh = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.grpGraphicalView = new System.Windows.Forms.GroupBox();
            this.textBoxtxDAC0 = new System.Windows.Forms.TextBox();
            this.textBoxtxDAC1 = new System.Windows.Forms.TextBox();
            this.textBoxtxDAC2 = new System.Windows.Forms.TextBox();
            this.textBoxtxDAC3 = new System.Windows.Forms.TextBox();
            this.textBoxtxDAC4 = new System.Windows.Forms.TextBox();
            this.textBoxtxDAC5 = new System.Windows.Forms.TextBox();
            this.txtboxADC0 = new System.Windows.Forms.TextBox();
            this.txtboxADC1 = new System.Windows.Forms.TextBox();
            this.txtboxADC2 = new System.Windows.Forms.TextBox();
            this.txtboxADC3 = new System.Windows.Forms.TextBox();
            this.txtboxADC4 = new System.Windows.Forms.TextBox();
            this.txtboxADC5 = new System.Windows.Forms.TextBox();
            this.textBoxLeg20 = new System.Windows.Forms.TextBox();
            this.labelLeg20 = new System.Windows.Forms.Label();
            this.textBoxLeg19 = new System.Windows.Forms.TextBox();
            this.labelLeg19 = new System.Windows.Forms.Label();
            this.textBoxLeg18 = new System.Windows.Forms.TextBox();
            this.labelLeg18 = new System.Windows.Forms.Label();
            this.textBoxLeg17 = new System.Windows.Forms.TextBox();
            this.labelLeg17 = new System.Windows.Forms.Label();
            this.textBoxLeg16 = new System.Windows.Forms.TextBox();
            this.labelLeg16 = new System.Windows.Forms.Label();
            this.textBoxLeg15 = new System.Windows.Forms.TextBox();
            this.labelLeg15 = new System.Windows.Forms.Label();
            this.textBoxLeg10 = new System.Windows.Forms.TextBox();
            this.labelLeg10 = new System.Windows.Forms.Label();
            this.textBoxLeg5 = new System.Windows.Forms.TextBox();
            this.labelLeg5 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.textBoxtxDAC6 = new System.Windows.Forms.TextBox();
            this.textBoxtxDAC7 = new System.Windows.Forms.TextBox();
            this.txtboxADC6 = new System.Windows.Forms.TextBox();
            this.txtboxADC7 = new System.Windows.Forms.TextBox();
            this.textBoxLeg14 = new System.Windows.Forms.TextBox();
            this.labelLeg14 = new System.Windows.Forms.Label();
            this.textBoxLeg13 = new System.Windows.Forms.TextBox();
            this.labelLeg13 = new System.Windows.Forms.Label();
            this.textBoxLeg12 = new System.Windows.Forms.TextBox();
            this.labelLeg12 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxtx1 = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.textBoxtx2 = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.textBoxtx3 = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.textBoxtx4 = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.textBoxtx5 = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.textBoxtx6 = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.textBoxtx7 = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.textBoxtx8 = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.textBoxtx9 = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.textBoxtx10 = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.textBoxtx11 = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.textBoxtx12 = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.textBoxtx13 = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.textBoxtx14 = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.textBoxtx15 = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.textBoxtx16 = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.textBoxtx17 = new System.Windows.Forms.TextBox();
            this.textBoxLeg11 = new System.Windows.Forms.TextBox();
            this.textBoxtx18 = new System.Windows.Forms.TextBox();
            this.labelLeg11 = new System.Windows.Forms.Label();
            this.textBoxtx19 = new System.Windows.Forms.TextBox();
            this.textBoxLeg9 = new System.Windows.Forms.TextBox();
            this.textBoxtx20 = new System.Windows.Forms.TextBox();
            this.labelLeg9 = new System.Windows.Forms.Label();
            this.textBoxtx21 = new System.Windows.Forms.TextBox();
            this.textBoxLeg8 = new System.Windows.Forms.TextBox();
            this.textBoxtx22 = new System.Windows.Forms.TextBox();
            this.labelLeg8 = new System.Windows.Forms.Label();
            this.textBoxtx23 = new System.Windows.Forms.TextBox();
            this.textBoxtx24 = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.textBoxtx25 = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.textBoxtx26 = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.textBoxtx27 = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.textBoxtx28 = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.textBoxtx29 = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.textBoxtx30 = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.textBoxtx31 = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.textBoxtx32 = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.textBoxRx1 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.textBoxRx2 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.textBoxRx3 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.textBoxRx4 = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.textBoxRx5 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.textBoxRx6 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.textBoxRx7 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxRx8 = new System.Windows.Forms.TextBox();
            this.textBoxRx9 = new System.Windows.Forms.TextBox();
            this.textBoxLeg7 = new System.Windows.Forms.TextBox();
            this.textBoxRx10 = new System.Windows.Forms.TextBox();
            this.labelLeg7 = new System.Windows.Forms.Label();
            this.textBoxRx11 = new System.Windows.Forms.TextBox();
            this.textBoxLeg6 = new System.Windows.Forms.TextBox();
            this.textBoxRx12 = new System.Windows.Forms.TextBox();
            this.labelLeg6 = new System.Windows.Forms.Label();
            this.textBoxRx13 = new System.Windows.Forms.TextBox();
            this.textBoxLeg4 = new System.Windows.Forms.TextBox();
            this.textBoxRx14 = new System.Windows.Forms.TextBox();
            this.labelLeg4 = new System.Windows.Forms.Label();
            this.textBoxRx15 = new System.Windows.Forms.TextBox();
            this.textBoxLeg3 = new System.Windows.Forms.TextBox();
            this.textBoxRx16 = new System.Windows.Forms.TextBox();
            this.labelLeg3 = new System.Windows.Forms.Label();
            this.textBoxRx17 = new System.Windows.Forms.TextBox();
            this.textBoxLeg2 = new System.Windows.Forms.TextBox();
            this.textBoxRx18 = new System.Windows.Forms.TextBox();
            this.labelLeg2 = new System.Windows.Forms.Label();
            this.textBoxRx19 = new System.Windows.Forms.TextBox();
            this.textBoxLeg1 = new System.Windows.Forms.TextBox();
            this.textBoxRx20 = new System.Windows.Forms.TextBox();
            this.labelLeg1 = new System.Windows.Forms.Label();
            this.textBoxRx21 = new System.Windows.Forms.TextBox();
            this.textBoxRx22 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxRx23 = new System.Windows.Forms.TextBox();
            this.textBoxRx24 = new System.Windows.Forms.TextBox();
            this.textBoxRx32 = new System.Windows.Forms.TextBox();
            this.textBoxRx25 = new System.Windows.Forms.TextBox();
            this.textBoxRx31 = new System.Windows.Forms.TextBox();
            this.textBoxRx26 = new System.Windows.Forms.TextBox();
            this.textBoxRx30 = new System.Windows.Forms.TextBox();
            this.textBoxRx27 = new System.Windows.Forms.TextBox();
            this.textBoxRx29 = new System.Windows.Forms.TextBox();
            this.textBoxRx28 = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.comboBoxRxSlot34 = new System.Windows.Forms.ComboBox();
            this.comboBoxRxSlot33 = new System.Windows.Forms.ComboBox();
            this.comboBoxSrc34 = new System.Windows.Forms.ComboBox();
            this.comboBoxSrc33 = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBoxRxSlot32 = new System.Windows.Forms.ComboBox();
            this.comboBoxRxSlot31 = new System.Windows.Forms.ComboBox();
            this.comboBoxRxSlot30 = new System.Windows.Forms.ComboBox();
            this.comboBoxRxSlot29 = new System.Windows.Forms.ComboBox();
            this.comboBoxRxSlot28 = new System.Windows.Forms.ComboBox();
            this.comboBoxRxSlot27 = new System.Windows.Forms.ComboBox();
            this.comboBoxRxSlot26 = new System.Windows.Forms.ComboBox();
            this.comboBoxRxSlot25 = new System.Windows.Forms.ComboBox();
            this.comboBoxRxSlot24 = new System.Windows.Forms.ComboBox();
            this.comboBoxRxSlot23 = new System.Windows.Forms.ComboBox();
            this.comboBoxRxSlot22 = new System.Windows.Forms.ComboBox();
            this.comboBoxRxSlot21 = new System.Windows.Forms.ComboBox();
            this.comboBoxRxSlot20 = new System.Windows.Forms.ComboBox();
            this.comboBoxRxSlot19 = new System.Windows.Forms.ComboBox();
            this.comboBoxRxSlot18 = new System.Windows.Forms.ComboBox();
            this.comboBoxSrc32 = new System.Windows.Forms.ComboBox();
            this.comboBoxSrc31 = new System.Windows.Forms.ComboBox();
            this.comboBoxSrc30 = new System.Windows.Forms.ComboBox();
            this.comboBoxSrc29 = new System.Windows.Forms.ComboBox();
            this.comboBoxSrc28 = new System.Windows.Forms.ComboBox();
            this.comboBoxSrc27 = new System.Windows.Forms.ComboBox();
            this.comboBoxSrc26 = new System.Windows.Forms.ComboBox();
            this.comboBoxSrc25 = new System.Windows.Forms.ComboBox();
            this.comboBoxSrc24 = new System.Windows.Forms.ComboBox();
            this.comboBoxSrc23 = new System.Windows.Forms.ComboBox();
            this.comboBoxSrc22 = new System.Windows.Forms.ComboBox();
            this.comboBoxSrc21 = new System.Windows.Forms.ComboBox();
            this.comboBoxSrc20 = new System.Windows.Forms.ComboBox();
            this.comboBoxSrc19 = new System.Windows.Forms.ComboBox();
            this.comboBoxSrc18 = new System.Windows.Forms.ComboBox();
            this.comboBoxRxSlot17 = new System.Windows.Forms.ComboBox();
            this.comboBoxSrc17 = new System.Windows.Forms.ComboBox();
            this.comboBoxRxSlot16 = new System.Windows.Forms.ComboBox();
            this.comboBoxRxSlot15 = new System.Windows.Forms.ComboBox();
            this.comboBoxRxSlot14 = new System.Windows.Forms.ComboBox();
            this.comboBoxRxSlot13 = new System.Windows.Forms.ComboBox();
            this.comboBoxRxSlot12 = new System.Windows.Forms.ComboBox();
            this.comboBoxRxSlot11 = new System.Windows.Forms.ComboBox();
            this.comboBoxRxSlot10 = new System.Windows.Forms.ComboBox();
            this.comboBoxRxSlot9 = new System.Windows.Forms.ComboBox();
            this.comboBoxRxSlot8 = new System.Windows.Forms.ComboBox();
            this.comboBoxRxSlot7 = new System.Windows.Forms.ComboBox();
            this.comboBoxRxSlot6 = new System.Windows.Forms.ComboBox();
            this.comboBoxRxSlot5 = new System.Windows.Forms.ComboBox();
            this.comboBoxRxSlot4 = new System.Windows.Forms.ComboBox();
            this.comboBoxRxSlot3 = new System.Windows.Forms.ComboBox();
            this.comboBoxRxSlot2 = new System.Windows.Forms.ComboBox();
            this.comboBoxSrc16 = new System.Windows.Forms.ComboBox();
            this.comboBoxSrc15 = new System.Windows.Forms.ComboBox();
            this.comboBoxSrc14 = new System.Windows.Forms.ComboBox();
            this.comboBoxSrc13 = new System.Windows.Forms.ComboBox();
            this.comboBoxSrc12 = new System.Windows.Forms.ComboBox();
            this.comboBoxSrc11 = new System.Windows.Forms.ComboBox();
            this.comboBoxSrc10 = new System.Windows.Forms.ComboBox();
            this.comboBoxSrc9 = new System.Windows.Forms.ComboBox();
            this.comboBoxSrc8 = new System.Windows.Forms.ComboBox();
            this.comboBoxSrc7 = new System.Windows.Forms.ComboBox();
            this.comboBoxSrc6 = new System.Windows.Forms.ComboBox();
            this.comboBoxSrc5 = new System.Windows.Forms.ComboBox();
            this.comboBoxSrc4 = new System.Windows.Forms.ComboBox();
            this.comboBoxSrc3 = new System.Windows.Forms.ComboBox();
            this.comboBoxSrc2 = new System.Windows.Forms.ComboBox();
            this.comboBoxRxSlot1 = new System.Windows.Forms.ComboBox();
            this.comboBoxSrc1 = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelTx34 = new System.Windows.Forms.Label();
            this.labelTx33 = new System.Windows.Forms.Label();
            this.labelSink34 = new System.Windows.Forms.Label();
            this.labelSink33 = new System.Windows.Forms.Label();
            this.labelTx32 = new System.Windows.Forms.Label();
            this.labelTx31 = new System.Windows.Forms.Label();
            this.labelTx30 = new System.Windows.Forms.Label();
            this.labelTx29 = new System.Windows.Forms.Label();
            this.labelTx28 = new System.Windows.Forms.Label();
            this.labelTx27 = new System.Windows.Forms.Label();
            this.labelTx26 = new System.Windows.Forms.Label();
            this.labelTx25 = new System.Windows.Forms.Label();
            this.labelTx24 = new System.Windows.Forms.Label();
            this.labelTx23 = new System.Windows.Forms.Label();
            this.labelTx22 = new System.Windows.Forms.Label();
            this.labelTx21 = new System.Windows.Forms.Label();
            this.labelTx20 = new System.Windows.Forms.Label();
            this.labelTx19 = new System.Windows.Forms.Label();
            this.labelTx18 = new System.Windows.Forms.Label();
            this.labelSink32 = new System.Windows.Forms.Label();
            this.labelSink31 = new System.Windows.Forms.Label();
            this.labelSink30 = new System.Windows.Forms.Label();
            this.labelSink29 = new System.Windows.Forms.Label();
            this.labelSink28 = new System.Windows.Forms.Label();
            this.labelSink27 = new System.Windows.Forms.Label();
            this.labelSink26 = new System.Windows.Forms.Label();
            this.labelSink25 = new System.Windows.Forms.Label();
            this.labelSink24 = new System.Windows.Forms.Label();
            this.labelSink23 = new System.Windows.Forms.Label();
            this.labelSink22 = new System.Windows.Forms.Label();
            this.labelSink21 = new System.Windows.Forms.Label();
            this.labelSink20 = new System.Windows.Forms.Label();
            this.labelSink19 = new System.Windows.Forms.Label();
            this.labelSink18 = new System.Windows.Forms.Label();
            this.labelTx17 = new System.Windows.Forms.Label();
            this.labelTx16 = new System.Windows.Forms.Label();
            this.labelTx15 = new System.Windows.Forms.Label();
            this.labelTx14 = new System.Windows.Forms.Label();
            this.labelTx13 = new System.Windows.Forms.Label();
            this.labelTx12 = new System.Windows.Forms.Label();
            this.labelTx11 = new System.Windows.Forms.Label();
            this.labelTx10 = new System.Windows.Forms.Label();
            this.labelTx9 = new System.Windows.Forms.Label();
            this.labelTx8 = new System.Windows.Forms.Label();
            this.labelTx7 = new System.Windows.Forms.Label();
            this.labelTx6 = new System.Windows.Forms.Label();
            this.labelTx5 = new System.Windows.Forms.Label();
            this.labelTx4 = new System.Windows.Forms.Label();
            this.labelTx3 = new System.Windows.Forms.Label();
            this.labelTx2 = new System.Windows.Forms.Label();
            this.labelTx1 = new System.Windows.Forms.Label();
            this.labelSink17 = new System.Windows.Forms.Label();
            this.labelSink16 = new System.Windows.Forms.Label();
            this.labelSink15 = new System.Windows.Forms.Label();
            this.labelSink14 = new System.Windows.Forms.Label();
            this.labelSink13 = new System.Windows.Forms.Label();
            this.labelSink12 = new System.Windows.Forms.Label();
            this.labelSink11 = new System.Windows.Forms.Label();
            this.labelSink10 = new System.Windows.Forms.Label();
            this.labelSink9 = new System.Windows.Forms.Label();
            this.labelSink8 = new System.Windows.Forms.Label();
            this.labelSink7 = new System.Windows.Forms.Label();
            this.labelSink6 = new System.Windows.Forms.Label();
            this.labelSink5 = new System.Windows.Forms.Label();
            this.labelSink4 = new System.Windows.Forms.Label();
            this.labelSink3 = new System.Windows.Forms.Label();
            this.labelSink2 = new System.Windows.Forms.Label();
            this.labelSink1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tabCtrl1 = new System.Windows.Forms.TabControl();
            this.tabPage2.SuspendLayout();
            this.grpGraphicalView.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabCtrl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.PowderBlue;
            this.tabPage2.Controls.Add(this.txtnDACCh);
            this.tabPage2.Controls.Add(this.LblnDACCh);
            this.tabPage2.Controls.Add(this.txtnADCCh);
            this.tabPage2.Controls.Add(this.LblnADCCh);
            this.tabPage2.Controls.Add(this.button1);
            this.tabPage2.Controls.Add(this.grpGraphicalView);
            this.tabPage2.Controls.Add(this.panel1);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(689, 520);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Audio Routing Map";
            this.tabPage2.Click += new System.EventHandler(this.tabPage2_Click);
            // 
            // txtnDACCh
            // 
            this.txtnDACCh.Location = new System.Drawing.Point(482, 273);
            this.txtnDACCh.Name = "txtnDACCh";
            this.txtnDACCh.Size = new System.Drawing.Size(100, 20);
            this.txtnDACCh.TabIndex = 125;
            this.txtnDACCh.Text = "0";
            this.txtnDACCh.TextChanged += new System.EventHandler(this.txtnDACCh_TextChanged);
            // 
            // LblnDACCh
            // 
            this.LblnDACCh.AutoSize = true;
            this.LblnDACCh.Location = new System.Drawing.Point(371, 276);
            this.LblnDACCh.Name = "LblnDACCh";
            this.LblnDACCh.Size = new System.Drawing.Size(101, 13);
            this.LblnDACCh.TabIndex = 124;
            this.LblnDACCh.Text = "Max nDACChannels";
            // 
            // txtnADCCh
            // 
            this.txtnADCCh.Location = new System.Drawing.Point(233, 275);
            this.txtnADCCh.Name = "txtnADCCh";
            this.txtnADCCh.Size = new System.Drawing.Size(100, 20);
            this.txtnADCCh.TabIndex = 123;
            this.txtnADCCh.Text = "0";
            this.txtnADCCh.TextChanged += new System.EventHandler(this.txtnADCCh_TextChanged);
            // 
            // LblnADCCh
            // 
            this.LblnADCCh.AutoSize = true;
            this.LblnADCCh.Location = new System.Drawing.Point(119, 279);
            this.LblnADCCh.Name = "LblnADCCh";
            this.LblnADCCh.Size = new System.Drawing.Size(101, 13);
            this.LblnADCCh.TabIndex = 122;
            this.LblnADCCh.Text = "Max nADCChannels";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(11, 275);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(69, 28);
            this.button1.TabIndex = 66;
            this.button1.Text = "SaveJPG";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // grpGraphicalView
            // 
            this.grpGraphicalView.Controls.Add(this.textBoxtxDAC0);
            this.grpGraphicalView.Controls.Add(this.textBoxtxDAC1);
            this.grpGraphicalView.Controls.Add(this.textBoxtxDAC2);
            this.grpGraphicalView.Controls.Add(this.textBoxtxDAC3);
            this.grpGraphicalView.Controls.Add(this.textBoxtxDAC4);
            this.grpGraphicalView.Controls.Add(this.textBoxtxDAC5);
            this.grpGraphicalView.Controls.Add(this.txtboxADC0);
            this.grpGraphicalView.Controls.Add(this.txtboxADC1);
            this.grpGraphicalView.Controls.Add(this.txtboxADC2);
            this.grpGraphicalView.Controls.Add(this.txtboxADC3);
            this.grpGraphicalView.Controls.Add(this.txtboxADC4);
            this.grpGraphicalView.Controls.Add(this.txtboxADC5);
            this.grpGraphicalView.Controls.Add(this.textBoxLeg20);
            this.grpGraphicalView.Controls.Add(this.labelLeg20);
            this.grpGraphicalView.Controls.Add(this.textBoxLeg19);
            this.grpGraphicalView.Controls.Add(this.labelLeg19);
            this.grpGraphicalView.Controls.Add(this.textBoxLeg18);
            this.grpGraphicalView.Controls.Add(this.labelLeg18);
            this.grpGraphicalView.Controls.Add(this.textBoxLeg17);
            this.grpGraphicalView.Controls.Add(this.labelLeg17);
            this.grpGraphicalView.Controls.Add(this.textBoxLeg16);
            this.grpGraphicalView.Controls.Add(this.labelLeg16);
            this.grpGraphicalView.Controls.Add(this.textBoxLeg15);
            this.grpGraphicalView.Controls.Add(this.labelLeg15);
            this.grpGraphicalView.Controls.Add(this.textBoxLeg10);
            this.grpGraphicalView.Controls.Add(this.labelLeg10);
            this.grpGraphicalView.Controls.Add(this.textBoxLeg5);
            this.grpGraphicalView.Controls.Add(this.labelLeg5);
            this.grpGraphicalView.Controls.Add(this.label42);
            this.grpGraphicalView.Controls.Add(this.label41);
            this.grpGraphicalView.Controls.Add(this.textBoxtxDAC6);
            this.grpGraphicalView.Controls.Add(this.textBoxtxDAC7);
            this.grpGraphicalView.Controls.Add(this.txtboxADC6);
            this.grpGraphicalView.Controls.Add(this.txtboxADC7);
            this.grpGraphicalView.Controls.Add(this.textBoxLeg14);
            this.grpGraphicalView.Controls.Add(this.labelLeg14);
            this.grpGraphicalView.Controls.Add(this.textBoxLeg13);
            this.grpGraphicalView.Controls.Add(this.labelLeg13);
            this.grpGraphicalView.Controls.Add(this.textBoxLeg12);
            this.grpGraphicalView.Controls.Add(this.labelLeg12);
            this.grpGraphicalView.Controls.Add(this.label5);
            this.grpGraphicalView.Controls.Add(this.textBoxtx1);
            this.grpGraphicalView.Controls.Add(this.label25);
            this.grpGraphicalView.Controls.Add(this.textBoxtx2);
            this.grpGraphicalView.Controls.Add(this.label26);
            this.grpGraphicalView.Controls.Add(this.textBoxtx3);
            this.grpGraphicalView.Controls.Add(this.label27);
            this.grpGraphicalView.Controls.Add(this.textBoxtx4);
            this.grpGraphicalView.Controls.Add(this.label28);
            this.grpGraphicalView.Controls.Add(this.textBoxtx5);
            this.grpGraphicalView.Controls.Add(this.label29);
            this.grpGraphicalView.Controls.Add(this.textBoxtx6);
            this.grpGraphicalView.Controls.Add(this.label30);
            this.grpGraphicalView.Controls.Add(this.textBoxtx7);
            this.grpGraphicalView.Controls.Add(this.label31);
            this.grpGraphicalView.Controls.Add(this.textBoxtx8);
            this.grpGraphicalView.Controls.Add(this.label32);
            this.grpGraphicalView.Controls.Add(this.textBoxtx9);
            this.grpGraphicalView.Controls.Add(this.label33);
            this.grpGraphicalView.Controls.Add(this.textBoxtx10);
            this.grpGraphicalView.Controls.Add(this.label34);
            this.grpGraphicalView.Controls.Add(this.textBoxtx11);
            this.grpGraphicalView.Controls.Add(this.label35);
            this.grpGraphicalView.Controls.Add(this.textBoxtx12);
            this.grpGraphicalView.Controls.Add(this.label36);
            this.grpGraphicalView.Controls.Add(this.textBoxtx13);
            this.grpGraphicalView.Controls.Add(this.label37);
            this.grpGraphicalView.Controls.Add(this.textBoxtx14);
            this.grpGraphicalView.Controls.Add(this.label38);
            this.grpGraphicalView.Controls.Add(this.textBoxtx15);
            this.grpGraphicalView.Controls.Add(this.label39);
            this.grpGraphicalView.Controls.Add(this.textBoxtx16);
            this.grpGraphicalView.Controls.Add(this.label40);
            this.grpGraphicalView.Controls.Add(this.textBoxtx17);
            this.grpGraphicalView.Controls.Add(this.textBoxLeg11);
            this.grpGraphicalView.Controls.Add(this.textBoxtx18);
            this.grpGraphicalView.Controls.Add(this.labelLeg11);
            this.grpGraphicalView.Controls.Add(this.textBoxtx19);
            this.grpGraphicalView.Controls.Add(this.textBoxLeg9);
            this.grpGraphicalView.Controls.Add(this.textBoxtx20);
            this.grpGraphicalView.Controls.Add(this.labelLeg9);
            this.grpGraphicalView.Controls.Add(this.textBoxtx21);
            this.grpGraphicalView.Controls.Add(this.textBoxLeg8);
            this.grpGraphicalView.Controls.Add(this.textBoxtx22);
            this.grpGraphicalView.Controls.Add(this.labelLeg8);
            this.grpGraphicalView.Controls.Add(this.textBoxtx23);
            this.grpGraphicalView.Controls.Add(this.textBoxtx24);
            this.grpGraphicalView.Controls.Add(this.label22);
            this.grpGraphicalView.Controls.Add(this.textBoxtx25);
            this.grpGraphicalView.Controls.Add(this.label21);
            this.grpGraphicalView.Controls.Add(this.textBoxtx26);
            this.grpGraphicalView.Controls.Add(this.label20);
            this.grpGraphicalView.Controls.Add(this.textBoxtx27);
            this.grpGraphicalView.Controls.Add(this.label19);
            this.grpGraphicalView.Controls.Add(this.textBoxtx28);
            this.grpGraphicalView.Controls.Add(this.label18);
            this.grpGraphicalView.Controls.Add(this.textBoxtx29);
            this.grpGraphicalView.Controls.Add(this.label17);
            this.grpGraphicalView.Controls.Add(this.textBoxtx30);
            this.grpGraphicalView.Controls.Add(this.label16);
            this.grpGraphicalView.Controls.Add(this.textBoxtx31);
            this.grpGraphicalView.Controls.Add(this.label15);
            this.grpGraphicalView.Controls.Add(this.textBoxtx32);
            this.grpGraphicalView.Controls.Add(this.label14);
            this.grpGraphicalView.Controls.Add(this.textBoxRx1);
            this.grpGraphicalView.Controls.Add(this.label13);
            this.grpGraphicalView.Controls.Add(this.textBoxRx2);
            this.grpGraphicalView.Controls.Add(this.label12);
            this.grpGraphicalView.Controls.Add(this.textBoxRx3);
            this.grpGraphicalView.Controls.Add(this.label11);
            this.grpGraphicalView.Controls.Add(this.textBoxRx4);
            this.grpGraphicalView.Controls.Add(this.label10);
            this.grpGraphicalView.Controls.Add(this.textBoxRx5);
            this.grpGraphicalView.Controls.Add(this.label9);
            this.grpGraphicalView.Controls.Add(this.textBoxRx6);
            this.grpGraphicalView.Controls.Add(this.label8);
            this.grpGraphicalView.Controls.Add(this.textBoxRx7);
            this.grpGraphicalView.Controls.Add(this.label7);
            this.grpGraphicalView.Controls.Add(this.textBoxRx8);
            this.grpGraphicalView.Controls.Add(this.textBoxRx9);
            this.grpGraphicalView.Controls.Add(this.textBoxLeg7);
            this.grpGraphicalView.Controls.Add(this.textBoxRx10);
            this.grpGraphicalView.Controls.Add(this.labelLeg7);
            this.grpGraphicalView.Controls.Add(this.textBoxRx11);
            this.grpGraphicalView.Controls.Add(this.textBoxLeg6);
            this.grpGraphicalView.Controls.Add(this.textBoxRx12);
            this.grpGraphicalView.Controls.Add(this.labelLeg6);
            this.grpGraphicalView.Controls.Add(this.textBoxRx13);
            this.grpGraphicalView.Controls.Add(this.textBoxLeg4);
            this.grpGraphicalView.Controls.Add(this.textBoxRx14);
            this.grpGraphicalView.Controls.Add(this.labelLeg4);
            this.grpGraphicalView.Controls.Add(this.textBoxRx15);
            this.grpGraphicalView.Controls.Add(this.textBoxLeg3);
            this.grpGraphicalView.Controls.Add(this.textBoxRx16);
            this.grpGraphicalView.Controls.Add(this.labelLeg3);
            this.grpGraphicalView.Controls.Add(this.textBoxRx17);
            this.grpGraphicalView.Controls.Add(this.textBoxLeg2);
            this.grpGraphicalView.Controls.Add(this.textBoxRx18);
            this.grpGraphicalView.Controls.Add(this.labelLeg2);
            this.grpGraphicalView.Controls.Add(this.textBoxRx19);
            this.grpGraphicalView.Controls.Add(this.textBoxLeg1);
            this.grpGraphicalView.Controls.Add(this.textBoxRx20);
            this.grpGraphicalView.Controls.Add(this.labelLeg1);
            this.grpGraphicalView.Controls.Add(this.textBoxRx21);
            this.grpGraphicalView.Controls.Add(this.textBoxRx22);
            this.grpGraphicalView.Controls.Add(this.label6);
            this.grpGraphicalView.Controls.Add(this.textBoxRx23);
            this.grpGraphicalView.Controls.Add(this.textBoxRx24);
            this.grpGraphicalView.Controls.Add(this.textBoxRx32);
            this.grpGraphicalView.Controls.Add(this.textBoxRx25);
            this.grpGraphicalView.Controls.Add(this.textBoxRx31);
            this.grpGraphicalView.Controls.Add(this.textBoxRx26);
            this.grpGraphicalView.Controls.Add(this.textBoxRx30);
            this.grpGraphicalView.Controls.Add(this.textBoxRx27);
            this.grpGraphicalView.Controls.Add(this.textBoxRx29);
            this.grpGraphicalView.Controls.Add(this.textBoxRx28);
            this.grpGraphicalView.Location = new System.Drawing.Point(0, 6);
            this.grpGraphicalView.Name = "grpGraphicalView";
            this.grpGraphicalView.Size = new System.Drawing.Size(694, 263);
            this.grpGraphicalView.TabIndex = 120;
            this.grpGraphicalView.TabStop = false;
            this.grpGraphicalView.Text = "Graphical View";
            // 
            // textBoxtxDAC0
            // 
            this.textBoxtxDAC0.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxtxDAC0.Location = new System.Drawing.Point(621, 248);
            this.textBoxtxDAC0.Name = "textBoxtxDAC0";
            this.textBoxtxDAC0.Size = new System.Drawing.Size(21, 15);
            this.textBoxtxDAC0.TabIndex = 158;
            this.textBoxtxDAC0.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxtxDAC1
            // 
            this.textBoxtxDAC1.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxtxDAC1.Location = new System.Drawing.Point(602, 248);
            this.textBoxtxDAC1.Name = "textBoxtxDAC1";
            this.textBoxtxDAC1.Size = new System.Drawing.Size(21, 15);
            this.textBoxtxDAC1.TabIndex = 159;
            this.textBoxtxDAC1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxtxDAC2
            // 
            this.textBoxtxDAC2.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxtxDAC2.Location = new System.Drawing.Point(582, 248);
            this.textBoxtxDAC2.Name = "textBoxtxDAC2";
            this.textBoxtxDAC2.Size = new System.Drawing.Size(21, 15);
            this.textBoxtxDAC2.TabIndex = 156;
            this.textBoxtxDAC2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxtxDAC3
            // 
            this.textBoxtxDAC3.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxtxDAC3.Location = new System.Drawing.Point(562, 248);
            this.textBoxtxDAC3.Name = "textBoxtxDAC3";
            this.textBoxtxDAC3.Size = new System.Drawing.Size(21, 15);
            this.textBoxtxDAC3.TabIndex = 157;
            this.textBoxtxDAC3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxtxDAC4
            // 
            this.textBoxtxDAC4.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxtxDAC4.Location = new System.Drawing.Point(542, 248);
            this.textBoxtxDAC4.Name = "textBoxtxDAC4";
            this.textBoxtxDAC4.Size = new System.Drawing.Size(21, 15);
            this.textBoxtxDAC4.TabIndex = 154;
            this.textBoxtxDAC4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxtxDAC5
            // 
            this.textBoxtxDAC5.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxtxDAC5.Location = new System.Drawing.Point(523, 248);
            this.textBoxtxDAC5.Name = "textBoxtxDAC5";
            this.textBoxtxDAC5.Size = new System.Drawing.Size(21, 15);
            this.textBoxtxDAC5.TabIndex = 155;
            this.textBoxtxDAC5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtboxADC0
            // 
            this.txtboxADC0.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtboxADC0.Location = new System.Drawing.Point(621, 70);
            this.txtboxADC0.Name = "txtboxADC0";
            this.txtboxADC0.Size = new System.Drawing.Size(21, 15);
            this.txtboxADC0.TabIndex = 152;
            this.txtboxADC0.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtboxADC1
            // 
            this.txtboxADC1.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtboxADC1.Location = new System.Drawing.Point(602, 70);
            this.txtboxADC1.Name = "txtboxADC1";
            this.txtboxADC1.Size = new System.Drawing.Size(21, 15);
            this.txtboxADC1.TabIndex = 153;
            this.txtboxADC1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtboxADC2
            // 
            this.txtboxADC2.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtboxADC2.Location = new System.Drawing.Point(581, 70);
            this.txtboxADC2.Name = "txtboxADC2";
            this.txtboxADC2.Size = new System.Drawing.Size(21, 15);
            this.txtboxADC2.TabIndex = 150;
            this.txtboxADC2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtboxADC3
            // 
            this.txtboxADC3.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtboxADC3.Location = new System.Drawing.Point(562, 70);
            this.txtboxADC3.Name = "txtboxADC3";
            this.txtboxADC3.Size = new System.Drawing.Size(21, 15);
            this.txtboxADC3.TabIndex = 151;
            this.txtboxADC3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtboxADC4
            // 
            this.txtboxADC4.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtboxADC4.Location = new System.Drawing.Point(542, 70);
            this.txtboxADC4.Name = "txtboxADC4";
            this.txtboxADC4.Size = new System.Drawing.Size(21, 15);
            this.txtboxADC4.TabIndex = 148;
            this.txtboxADC4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtboxADC5
            // 
            this.txtboxADC5.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtboxADC5.Location = new System.Drawing.Point(523, 70);
            this.txtboxADC5.Name = "txtboxADC5";
            this.txtboxADC5.Size = new System.Drawing.Size(21, 15);
            this.txtboxADC5.TabIndex = 149;
            this.txtboxADC5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxLeg20
            // 
            this.textBoxLeg20.Location = new System.Drawing.Point(561, 171);
            this.textBoxLeg20.Name = "textBoxLeg20";
            this.textBoxLeg20.Size = new System.Drawing.Size(21, 20);
            this.textBoxLeg20.TabIndex = 147;
            this.textBoxLeg20.Visible = false;
            // 
            // labelLeg20
            // 
            this.labelLeg20.AutoSize = true;
            this.labelLeg20.Location = new System.Drawing.Point(591, 176);
            this.labelLeg20.Name = "labelLeg20";
            this.labelLeg20.Size = new System.Drawing.Size(29, 13);
            this.labelLeg20.TabIndex = 146;
            this.labelLeg20.Text = "Slave";
            this.labelLeg20.Visible = false;
            // 
            // textBoxLeg19
            // 
            this.textBoxLeg19.Location = new System.Drawing.Point(409, 171);
            this.textBoxLeg19.Name = "textBoxLeg19";
            this.textBoxLeg19.Size = new System.Drawing.Size(21, 20);
            this.textBoxLeg19.TabIndex = 145;
            this.textBoxLeg19.Visible = false;
            // 
            // labelLeg19
            // 
            this.labelLeg19.AutoSize = true;
            this.labelLeg19.Location = new System.Drawing.Point(439, 176);
            this.labelLeg19.Name = "labelLeg19";
            this.labelLeg19.Size = new System.Drawing.Size(29, 13);
            this.labelLeg19.TabIndex = 144;
            this.labelLeg19.Text = "Slave";
            this.labelLeg19.Visible = false;
            // 
            // textBoxLeg18
            // 
            this.textBoxLeg18.Location = new System.Drawing.Point(288, 171);
            this.textBoxLeg18.Name = "textBoxLeg18";
            this.textBoxLeg18.Size = new System.Drawing.Size(21, 20);
            this.textBoxLeg18.TabIndex = 143;
            this.textBoxLeg18.Visible = false;
            // 
            // labelLeg18
            // 
            this.labelLeg18.AutoSize = true;
            this.labelLeg18.Location = new System.Drawing.Point(320, 176);
            this.labelLeg18.Name = "labelLeg18";
            this.labelLeg18.Size = new System.Drawing.Size(29, 13);
            this.labelLeg18.TabIndex = 142;
            this.labelLeg18.Text = "Slave";
            this.labelLeg18.Visible = false;
            // 
            // textBoxLeg17
            // 
            this.textBoxLeg17.Location = new System.Drawing.Point(146, 171);
            this.textBoxLeg17.Name = "textBoxLeg17";
            this.textBoxLeg17.Size = new System.Drawing.Size(21, 20);
            this.textBoxLeg17.TabIndex = 141;
            this.textBoxLeg17.Visible = false;
            // 
            // labelLeg17
            // 
            this.labelLeg17.AutoSize = true;
            this.labelLeg17.Location = new System.Drawing.Point(180, 176);
            this.labelLeg17.Name = "labelLeg17";
            this.labelLeg17.Size = new System.Drawing.Size(29, 13);
            this.labelLeg17.TabIndex = 140;
            this.labelLeg17.Text = "Slave";
            this.labelLeg17.Visible = false;
            // 
            // textBoxLeg16
            // 
            this.textBoxLeg16.Location = new System.Drawing.Point(12, 171);
            this.textBoxLeg16.Name = "textBoxLeg16";
            this.textBoxLeg16.Size = new System.Drawing.Size(21, 20);
            this.textBoxLeg16.TabIndex = 139;
            this.textBoxLeg16.Visible = false;
            // 
            // labelLeg16
            // 
            this.labelLeg16.AutoSize = true;
            this.labelLeg16.Location = new System.Drawing.Point(40, 176);
            this.labelLeg16.Name = "labelLeg16";
            this.labelLeg16.Size = new System.Drawing.Size(29, 13);
            this.labelLeg16.TabIndex = 138;
            this.labelLeg16.Text = "Slave";
            this.labelLeg16.Visible = false;
            // 
            // textBoxLeg15
            // 
            this.textBoxLeg15.Location = new System.Drawing.Point(561, 145);
            this.textBoxLeg15.Name = "textBoxLeg15";
            this.textBoxLeg15.Size = new System.Drawing.Size(21, 20);
            this.textBoxLeg15.TabIndex = 137;
            this.textBoxLeg15.Visible = false;
            // 
            // labelLeg15
            // 
            this.labelLeg15.AutoSize = true;
            this.labelLeg15.Location = new System.Drawing.Point(591, 150);
            this.labelLeg15.Name = "labelLeg15";
            this.labelLeg15.Size = new System.Drawing.Size(29, 13);
            this.labelLeg15.TabIndex = 136;
            this.labelLeg15.Text = "Slave";
            this.labelLeg15.Visible = false;
            // 
            // textBoxLeg10
            // 
            this.textBoxLeg10.Location = new System.Drawing.Point(561, 119);
            this.textBoxLeg10.Name = "textBoxLeg10";
            this.textBoxLeg10.Size = new System.Drawing.Size(21, 20);
            this.textBoxLeg10.TabIndex = 135;
            this.textBoxLeg10.Visible = false;
            // 
            // labelLeg10
            // 
            this.labelLeg10.AutoSize = true;
            this.labelLeg10.Location = new System.Drawing.Point(591, 122);
            this.labelLeg10.Name = "labelLeg10";
            this.labelLeg10.Size = new System.Drawing.Size(29, 13);
            this.labelLeg10.TabIndex = 134;
            this.labelLeg10.Text = "Slave";
            this.labelLeg10.Visible = false;
            // 
            // textBoxLeg5
            // 
            this.textBoxLeg5.Location = new System.Drawing.Point(561, 95);
            this.textBoxLeg5.Name = "textBoxLeg5";
            this.textBoxLeg5.Size = new System.Drawing.Size(21, 20);
            this.textBoxLeg5.TabIndex = 133;
            this.textBoxLeg5.Visible = false;
            // 
            // labelLeg5
            // 
            this.labelLeg5.AutoSize = true;
            this.labelLeg5.Location = new System.Drawing.Point(591, 99);
            this.labelLeg5.Name = "labelLeg5";
            this.labelLeg5.Size = new System.Drawing.Size(29, 13);
            this.labelLeg5.TabIndex = 132;
            this.labelLeg5.Text = "Slave";
            this.labelLeg5.Visible = false;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label42.Location = new System.Drawing.Point(641, 246);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(45, 13);
            this.label42.TabIndex = 131;
            this.label42.Text = "DAC3/4";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label41.Location = new System.Drawing.Point(641, 67);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(45, 13);
            this.label41.TabIndex = 130;
            this.label41.Text = "ADC7/8";
            // 
            // textBoxtxDAC6
            // 
            this.textBoxtxDAC6.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxtxDAC6.Location = new System.Drawing.Point(504, 248);
            this.textBoxtxDAC6.Name = "textBoxtxDAC6";
            this.textBoxtxDAC6.Size = new System.Drawing.Size(21, 15);
            this.textBoxtxDAC6.TabIndex = 128;
            // 
            // textBoxtxDAC7
            // 
            this.textBoxtxDAC7.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxtxDAC7.Location = new System.Drawing.Point(485, 248);
            this.textBoxtxDAC7.Name = "textBoxtxDAC7";
            this.textBoxtxDAC7.Size = new System.Drawing.Size(21, 15);
            this.textBoxtxDAC7.TabIndex = 129;
            // 
            // txtboxADC6
            // 
            this.txtboxADC6.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtboxADC6.Location = new System.Drawing.Point(504, 70);
            this.txtboxADC6.Name = "txtboxADC6";
            this.txtboxADC6.Size = new System.Drawing.Size(21, 15);
            this.txtboxADC6.TabIndex = 126;
            this.txtboxADC6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtboxADC7
            // 
            this.txtboxADC7.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtboxADC7.Location = new System.Drawing.Point(485, 70);
            this.txtboxADC7.Name = "txtboxADC7";
            this.txtboxADC7.Size = new System.Drawing.Size(21, 15);
            this.txtboxADC7.TabIndex = 127;
            this.txtboxADC7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxLeg14
            // 
            this.textBoxLeg14.Location = new System.Drawing.Point(409, 145);
            this.textBoxLeg14.Name = "textBoxLeg14";
            this.textBoxLeg14.Size = new System.Drawing.Size(21, 20);
            this.textBoxLeg14.TabIndex = 125;
            this.textBoxLeg14.Visible = false;
            // 
            // labelLeg14
            // 
            this.labelLeg14.AutoSize = true;
            this.labelLeg14.Location = new System.Drawing.Point(439, 150);
            this.labelLeg14.Name = "labelLeg14";
            this.labelLeg14.Size = new System.Drawing.Size(29, 13);
            this.labelLeg14.TabIndex = 124;
            this.labelLeg14.Text = "Slave";
            this.labelLeg14.Visible = false;
            // 
            // textBoxLeg13
            // 
            this.textBoxLeg13.Location = new System.Drawing.Point(288, 145);
            this.textBoxLeg13.Name = "textBoxLeg13";
            this.textBoxLeg13.Size = new System.Drawing.Size(21, 20);
            this.textBoxLeg13.TabIndex = 123;
            this.textBoxLeg13.Visible = false;
            // 
            // labelLeg13
            // 
            this.labelLeg13.AutoSize = true;
            this.labelLeg13.Location = new System.Drawing.Point(320, 150);
            this.labelLeg13.Name = "labelLeg13";
            this.labelLeg13.Size = new System.Drawing.Size(29, 13);
            this.labelLeg13.TabIndex = 122;
            this.labelLeg13.Text = "Slave";
            this.labelLeg13.Visible = false;
            // 
            // textBoxLeg12
            // 
            this.textBoxLeg12.Location = new System.Drawing.Point(146, 145);
            this.textBoxLeg12.Name = "textBoxLeg12";
            this.textBoxLeg12.Size = new System.Drawing.Size(21, 20);
            this.textBoxLeg12.TabIndex = 121;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
        }
    }
}
