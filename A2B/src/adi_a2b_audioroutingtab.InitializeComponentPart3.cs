/*
 * Sets the layout, fonts, tags and change handlers for receive text boxes, a scrolling panel and
 * its group boxes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using IO = System.IO;

namespace A2B
{
    public partial class adi_a2b_audioroutingtab : Form
    {

        #region Component and Controls in tab
        /// <summary>
        /// Each Src combo box gets the same Tag string as the RxSlot combo box with the same
        /// number.
        /// </summary>
        private void InitializeComponentPart3()
        {
            // textBoxRx23
            this.textBoxRx23.Location = new System.Drawing.Point(188, 34);
            this.textBoxRx23.Name = "textBoxRx23";
            this.textBoxRx23.Size = new System.Drawing.Size(21, 17);
            this.textBoxRx23.TabIndex = 54;
            this.textBoxRx23.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // textBoxRx24
            this.textBoxRx24.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxRx24.Location = new System.Drawing.Point(169, 34);
            this.textBoxRx24.Name = "textBoxRx24";
            this.textBoxRx24.Size = new System.Drawing.Size(21, 17);
            this.textBoxRx24.TabIndex = 55;
            this.textBoxRx24.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // textBoxRx32
            this.textBoxRx32.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxRx32.Location = new System.Drawing.Point(11, 34);
            this.textBoxRx32.Name = "textBoxRx32";
            this.textBoxRx32.Size = new System.Drawing.Size(21, 17);
            this.textBoxRx32.TabIndex = 63;
            this.textBoxRx32.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // textBoxRx25
            this.textBoxRx25.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxRx25.Location = new System.Drawing.Point(149, 34);
            this.textBoxRx25.Name = "textBoxRx25";
            this.textBoxRx25.Size = new System.Drawing.Size(21, 17);
            this.textBoxRx25.TabIndex = 56;
            this.textBoxRx25.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // textBoxRx31
            this.textBoxRx31.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxRx31.Location = new System.Drawing.Point(31, 34);
            this.textBoxRx31.Name = "textBoxRx31";
            this.textBoxRx31.Size = new System.Drawing.Size(21, 17);
            this.textBoxRx31.TabIndex = 62;
            this.textBoxRx31.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // textBoxRx26
            this.textBoxRx26.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxRx26.Location = new System.Drawing.Point(129, 34);
            this.textBoxRx26.Name = "textBoxRx26";
            this.textBoxRx26.Size = new System.Drawing.Size(21, 17);
            this.textBoxRx26.TabIndex = 57;
            this.textBoxRx26.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // textBoxRx30
            this.textBoxRx30.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxRx30.Location = new System.Drawing.Point(50, 34);
            this.textBoxRx30.Name = "textBoxRx30";
            this.textBoxRx30.Size = new System.Drawing.Size(21, 17);
            this.textBoxRx30.TabIndex = 61;
            this.textBoxRx30.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // textBoxRx27
            this.textBoxRx27.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxRx27.Location = new System.Drawing.Point(109, 34);
            this.textBoxRx27.Name = "textBoxRx27";
            this.textBoxRx27.Size = new System.Drawing.Size(21, 17);
            this.textBoxRx27.TabIndex = 58;
            this.textBoxRx27.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // textBoxRx29
            this.textBoxRx29.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxRx29.Location = new System.Drawing.Point(69, 34);
            this.textBoxRx29.Name = "textBoxRx29";
            this.textBoxRx29.Size = new System.Drawing.Size(21, 17);
            this.textBoxRx29.TabIndex = 60;
            this.textBoxRx29.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // textBoxRx28
            this.textBoxRx28.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxRx28.Location = new System.Drawing.Point(89, 34);
            this.textBoxRx28.Name = "textBoxRx28";
            this.textBoxRx28.Size = new System.Drawing.Size(21, 17);
            this.textBoxRx28.TabIndex = 59;
            this.textBoxRx28.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // panel1
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Location = new System.Drawing.Point(9, 300);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(674, 268);
            this.panel1.TabIndex = 121;
            // groupBox2
            this.groupBox2.Controls.Add(this.comboBoxRxSlot34);
            this.groupBox2.Controls.Add(this.comboBoxRxSlot33);
            this.groupBox2.Controls.Add(this.comboBoxSrc34);
            this.groupBox2.Controls.Add(this.comboBoxSrc33);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.comboBoxRxSlot32);
            this.groupBox2.Controls.Add(this.comboBoxRxSlot31);
            this.groupBox2.Controls.Add(this.comboBoxRxSlot30);
            this.groupBox2.Controls.Add(this.comboBoxRxSlot29);
            this.groupBox2.Controls.Add(this.comboBoxRxSlot28);
            this.groupBox2.Controls.Add(this.comboBoxRxSlot27);
            this.groupBox2.Controls.Add(this.comboBoxRxSlot26);
            this.groupBox2.Controls.Add(this.comboBoxRxSlot25);
            this.groupBox2.Controls.Add(this.comboBoxRxSlot24);
            this.groupBox2.Controls.Add(this.comboBoxRxSlot23);
            this.groupBox2.Controls.Add(this.comboBoxRxSlot22);
            this.groupBox2.Controls.Add(this.comboBoxRxSlot21);
            this.groupBox2.Controls.Add(this.comboBoxRxSlot20);
            this.groupBox2.Controls.Add(this.comboBoxRxSlot19);
            this.groupBox2.Controls.Add(this.comboBoxRxSlot18);
            this.groupBox2.Controls.Add(this.comboBoxSrc32);
            this.groupBox2.Controls.Add(this.comboBoxSrc31);
            this.groupBox2.Controls.Add(this.comboBoxSrc30);
            this.groupBox2.Controls.Add(this.comboBoxSrc29);
            this.groupBox2.Controls.Add(this.comboBoxSrc28);
            this.groupBox2.Controls.Add(this.comboBoxSrc27);
            this.groupBox2.Controls.Add(this.comboBoxSrc26);
            this.groupBox2.Controls.Add(this.comboBoxSrc25);
            this.groupBox2.Controls.Add(this.comboBoxSrc24);
            this.groupBox2.Controls.Add(this.comboBoxSrc23);
            this.groupBox2.Controls.Add(this.comboBoxSrc22);
            this.groupBox2.Controls.Add(this.comboBoxSrc21);
            this.groupBox2.Controls.Add(this.comboBoxSrc20);
            this.groupBox2.Controls.Add(this.comboBoxSrc19);
            this.groupBox2.Controls.Add(this.comboBoxSrc18);
            this.groupBox2.Controls.Add(this.comboBoxRxSlot17);
            this.groupBox2.Controls.Add(this.comboBoxSrc17);
            this.groupBox2.Controls.Add(this.comboBoxRxSlot16);
            this.groupBox2.Controls.Add(this.comboBoxRxSlot15);
            this.groupBox2.Controls.Add(this.comboBoxRxSlot14);
            this.groupBox2.Controls.Add(this.comboBoxRxSlot13);
            this.groupBox2.Controls.Add(this.comboBoxRxSlot12);
            this.groupBox2.Controls.Add(this.comboBoxRxSlot11);
            this.groupBox2.Controls.Add(this.comboBoxRxSlot10);
            this.groupBox2.Controls.Add(this.comboBoxRxSlot9);
            this.groupBox2.Controls.Add(this.comboBoxRxSlot8);
            this.groupBox2.Controls.Add(this.comboBoxRxSlot7);
            this.groupBox2.Controls.Add(this.comboBoxRxSlot6);
            this.groupBox2.Controls.Add(this.comboBoxRxSlot5);
            this.groupBox2.Controls.Add(this.comboBoxRxSlot4);
            this.groupBox2.Controls.Add(this.comboBoxRxSlot3);
            this.groupBox2.Controls.Add(this.comboBoxRxSlot2);
            this.groupBox2.Controls.Add(this.comboBoxSrc16);
            this.groupBox2.Controls.Add(this.comboBoxSrc15);
            this.groupBox2.Controls.Add(this.comboBoxSrc14);
            this.groupBox2.Controls.Add(this.comboBoxSrc13);
            this.groupBox2.Controls.Add(this.comboBoxSrc12);
            this.groupBox2.Controls.Add(this.comboBoxSrc11);
            this.groupBox2.Controls.Add(this.comboBoxSrc10);
            this.groupBox2.Controls.Add(this.comboBoxSrc9);
            this.groupBox2.Controls.Add(this.comboBoxSrc8);
            this.groupBox2.Controls.Add(this.comboBoxSrc7);
            this.groupBox2.Controls.Add(this.comboBoxSrc6);
            this.groupBox2.Controls.Add(this.comboBoxSrc5);
            this.groupBox2.Controls.Add(this.comboBoxSrc4);
            this.groupBox2.Controls.Add(this.comboBoxSrc3);
            this.groupBox2.Controls.Add(this.comboBoxSrc2);
            this.groupBox2.Controls.Add(this.comboBoxRxSlot1);
            this.groupBox2.Controls.Add(this.comboBoxSrc1);
            this.groupBox2.Location = new System.Drawing.Point(353, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(227, 948);
            this.groupBox2.TabIndex = 8;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "SPORT2 Receive Sink";
            // comboBoxRxSlot34
            this.comboBoxRxSlot34.FormattingEnabled = true;
            this.comboBoxRxSlot34.Location = new System.Drawing.Point(126, 927);
            this.comboBoxRxSlot34.Name = "comboBoxRxSlot34";
            this.comboBoxRxSlot34.Size = new System.Drawing.Size(83, 21);
            this.comboBoxRxSlot34.TabIndex = 71;
            this.comboBoxRxSlot34.Tag = "-1";
            this.comboBoxRxSlot34.SelectedValueChanged += new System.EventHandler(this.comboBoxRxSlot_SelectedIndexChanged);
            // comboBoxRxSlot33
            this.comboBoxRxSlot33.FormattingEnabled = true;
            this.comboBoxRxSlot33.Location = new System.Drawing.Point(126, 901);
            this.comboBoxRxSlot33.Name = "comboBoxRxSlot33";
            this.comboBoxRxSlot33.Size = new System.Drawing.Size(83, 21);
            this.comboBoxRxSlot33.TabIndex = 70;
            this.comboBoxRxSlot33.Tag = "-1";
            this.comboBoxRxSlot33.SelectedValueChanged += new System.EventHandler(this.comboBoxRxSlot_SelectedIndexChanged);
            // comboBoxSrc34
            this.comboBoxSrc34.FormattingEnabled = true;
            this.comboBoxSrc34.Location = new System.Drawing.Point(7, 927);
            this.comboBoxSrc34.Name = "comboBoxSrc34";
            this.comboBoxSrc34.Size = new System.Drawing.Size(83, 21);
            this.comboBoxSrc34.TabIndex = 69;
            this.comboBoxSrc34.Tag = "-1";
            this.comboBoxSrc34.SelectedValueChanged += new System.EventHandler(this.comboBoxSrc_SelectedIndexChanged);
            // comboBoxSrc33
            this.comboBoxSrc33.FormattingEnabled = true;
            this.comboBoxSrc33.Location = new System.Drawing.Point(7, 902);
            this.comboBoxSrc33.Name = "comboBoxSrc33";
            this.comboBoxSrc33.Size = new System.Drawing.Size(83, 21);
            this.comboBoxSrc33.TabIndex = 68;
            this.comboBoxSrc33.Tag = "-1";
            this.comboBoxSrc33.SelectedValueChanged += new System.EventHandler(this.comboBoxSrc_SelectedIndexChanged);
            // label4
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(123, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(73, 13);
            this.label4.TabIndex = 67;
            this.label4.Text = "Rx Data Slots";
            // label3
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(26, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 13);
            this.label3.TabIndex = 66;
            this.label3.Text = "Sources";
            // comboBoxRxSlot32
            this.comboBoxRxSlot32.FormattingEnabled = true;
            this.comboBoxRxSlot32.Location = new System.Drawing.Point(126, 877);
            this.comboBoxRxSlot32.Name = "comboBoxRxSlot32";
            this.comboBoxRxSlot32.Size = new System.Drawing.Size(83, 21);
            this.comboBoxRxSlot32.TabIndex = 63;
            this.comboBoxRxSlot32.Tag = "-1";
            this.comboBoxRxSlot32.SelectedValueChanged += new System.EventHandler(this.comboBoxRxSlot_SelectedIndexChanged);
            // comboBoxRxSlot31
            this.comboBoxRxSlot31.FormattingEnabled = true;
            this.comboBoxRxSlot31.Location = new System.Drawing.Point(126, 851);
            this.comboBoxRxSlot31.Name = "comboBoxRxSlot31";
            this.comboBoxRxSlot31.Size = new System.Drawing.Size(83, 21);
            this.comboBoxRxSlot31.TabIndex = 62;
            this.comboBoxRxSlot31.Tag = "-3";
            this.comboBoxRxSlot31.SelectedValueChanged += new System.EventHandler(this.comboBoxRxSlot_SelectedIndexChanged);
            // comboBoxRxSlot30
            this.comboBoxRxSlot30.FormattingEnabled = true;
            this.comboBoxRxSlot30.Location = new System.Drawing.Point(126, 824);
            this.comboBoxRxSlot30.Name = "comboBoxRxSlot30";
            this.comboBoxRxSlot30.Size = new System.Drawing.Size(83, 21);
            this.comboBoxRxSlot30.TabIndex = 61;
            this.comboBoxRxSlot30.Tag = "-5";
            this.comboBoxRxSlot30.SelectedValueChanged += new System.EventHandler(this.comboBoxRxSlot_SelectedIndexChanged);
            // comboBoxRxSlot29
            this.comboBoxRxSlot29.FormattingEnabled = true;
            this.comboBoxRxSlot29.Location = new System.Drawing.Point(126, 797);
            this.comboBoxRxSlot29.Name = "comboBoxRxSlot29";
            this.comboBoxRxSlot29.Size = new System.Drawing.Size(83, 21);
            this.comboBoxRxSlot29.TabIndex = 60;
            this.comboBoxRxSlot29.Tag = "-30";
            this.comboBoxRxSlot29.SelectedValueChanged += new System.EventHandler(this.comboBoxRxSlot_SelectedIndexChanged);
            // comboBoxRxSlot28
            this.comboBoxRxSlot28.FormattingEnabled = true;
            this.comboBoxRxSlot28.Location = new System.Drawing.Point(126, 770);
            this.comboBoxRxSlot28.Name = "comboBoxRxSlot28";
            this.comboBoxRxSlot28.Size = new System.Drawing.Size(83, 21);
            this.comboBoxRxSlot28.TabIndex = 59;
            this.comboBoxRxSlot28.Tag = "-11";
            this.comboBoxRxSlot28.SelectedValueChanged += new System.EventHandler(this.comboBoxRxSlot_SelectedIndexChanged);
            // comboBoxRxSlot27
            this.comboBoxRxSlot27.FormattingEnabled = true;
            this.comboBoxRxSlot27.Location = new System.Drawing.Point(126, 743);
            this.comboBoxRxSlot27.Name = "comboBoxRxSlot27";
            this.comboBoxRxSlot27.Size = new System.Drawing.Size(83, 21);
            this.comboBoxRxSlot27.TabIndex = 58;
            this.comboBoxRxSlot27.Tag = "-13";
            this.comboBoxRxSlot27.SelectedValueChanged += new System.EventHandler(this.comboBoxRxSlot_SelectedIndexChanged);
            // comboBoxRxSlot26
            this.comboBoxRxSlot26.FormattingEnabled = true;
            this.comboBoxRxSlot26.Location = new System.Drawing.Point(126, 716);
            this.comboBoxRxSlot26.Name = "comboBoxRxSlot26";
            this.comboBoxRxSlot26.Size = new System.Drawing.Size(83, 21);
            this.comboBoxRxSlot26.TabIndex = 57;
            this.comboBoxRxSlot26.Tag = "-15";
            this.comboBoxRxSlot26.SelectedValueChanged += new System.EventHandler(this.comboBoxRxSlot_SelectedIndexChanged);
            // comboBoxRxSlot25
            this.comboBoxRxSlot25.FormattingEnabled = true;
            this.comboBoxRxSlot25.Location = new System.Drawing.Point(126, 689);
            this.comboBoxRxSlot25.Name = "comboBoxRxSlot25";
            this.comboBoxRxSlot25.Size = new System.Drawing.Size(83, 21);
            this.comboBoxRxSlot25.TabIndex = 56;
            this.comboBoxRxSlot25.Tag = "-6";
            this.comboBoxRxSlot25.SelectedValueChanged += new System.EventHandler(this.comboBoxRxSlot_SelectedIndexChanged);
            // comboBoxRxSlot24
            this.comboBoxRxSlot24.FormattingEnabled = true;
            this.comboBoxRxSlot24.Location = new System.Drawing.Point(126, 662);
            this.comboBoxRxSlot24.Name = "comboBoxRxSlot24";
            this.comboBoxRxSlot24.Size = new System.Drawing.Size(83, 21);
            this.comboBoxRxSlot24.TabIndex = 55;
            this.comboBoxRxSlot24.Tag = "-8";
            this.comboBoxRxSlot24.SelectedValueChanged += new System.EventHandler(this.comboBoxRxSlot_SelectedIndexChanged);
            // comboBoxRxSlot23
            this.comboBoxRxSlot23.FormattingEnabled = true;
            this.comboBoxRxSlot23.Location = new System.Drawing.Point(126, 635);
            this.comboBoxRxSlot23.Name = "comboBoxRxSlot23";
            this.comboBoxRxSlot23.Size = new System.Drawing.Size(83, 21);
            this.comboBoxRxSlot23.TabIndex = 54;
            this.comboBoxRxSlot23.Tag = "-10";
            this.comboBoxRxSlot23.SelectedValueChanged += new System.EventHandler(this.comboBoxRxSlot_SelectedIndexChanged);
            // comboBoxRxSlot22
            this.comboBoxRxSlot22.FormattingEnabled = true;
            this.comboBoxRxSlot22.Location = new System.Drawing.Point(126, 608);
            this.comboBoxRxSlot22.Name = "comboBoxRxSlot22";
            this.comboBoxRxSlot22.Size = new System.Drawing.Size(83, 21);
            this.comboBoxRxSlot22.TabIndex = 53;
            this.comboBoxRxSlot22.Tag = "-12";
            this.comboBoxRxSlot22.SelectedValueChanged += new System.EventHandler(this.comboBoxRxSlot_SelectedIndexChanged);
            // comboBoxRxSlot21
            this.comboBoxRxSlot21.FormattingEnabled = true;
            this.comboBoxRxSlot21.Location = new System.Drawing.Point(126, 581);
            this.comboBoxRxSlot21.Name = "comboBoxRxSlot21";
            this.comboBoxRxSlot21.Size = new System.Drawing.Size(83, 21);
            this.comboBoxRxSlot21.TabIndex = 52;
            this.comboBoxRxSlot21.Tag = "-29";
            this.comboBoxRxSlot21.SelectedValueChanged += new System.EventHandler(this.comboBoxRxSlot_SelectedIndexChanged);
            // comboBoxRxSlot20
            this.comboBoxRxSlot20.FormattingEnabled = true;
            this.comboBoxRxSlot20.Location = new System.Drawing.Point(126, 554);
            this.comboBoxRxSlot20.Name = "comboBoxRxSlot20";
            this.comboBoxRxSlot20.Size = new System.Drawing.Size(83, 21);
            this.comboBoxRxSlot20.TabIndex = 51;
            this.comboBoxRxSlot20.Tag = "-7";
            this.comboBoxRxSlot20.SelectedValueChanged += new System.EventHandler(this.comboBoxRxSlot_SelectedIndexChanged);
            // comboBoxRxSlot19
            this.comboBoxRxSlot19.FormattingEnabled = true;
            this.comboBoxRxSlot19.Location = new System.Drawing.Point(126, 527);
            this.comboBoxRxSlot19.Name = "comboBoxRxSlot19";
            this.comboBoxRxSlot19.Size = new System.Drawing.Size(83, 21);
            this.comboBoxRxSlot19.TabIndex = 50;
            this.comboBoxRxSlot19.Tag = "-9";
            this.comboBoxRxSlot19.SelectedValueChanged += new System.EventHandler(this.comboBoxRxSlot_SelectedIndexChanged);
            // comboBoxRxSlot18
            this.comboBoxRxSlot18.FormattingEnabled = true;
            this.comboBoxRxSlot18.Location = new System.Drawing.Point(126, 500);
            this.comboBoxRxSlot18.Name = "comboBoxRxSlot18";
            this.comboBoxRxSlot18.Size = new System.Drawing.Size(83, 21);
            this.comboBoxRxSlot18.TabIndex = 49;
            this.comboBoxRxSlot18.Tag = "-19";
            this.comboBoxRxSlot18.SelectedValueChanged += new System.EventHandler(this.comboBoxRxSlot_SelectedIndexChanged);
            // comboBoxSrc32
            this.comboBoxSrc32.FormattingEnabled = true;
            this.comboBoxSrc32.Location = new System.Drawing.Point(6, 877);
            this.comboBoxSrc32.Name = "comboBoxSrc32";
            this.comboBoxSrc32.Size = new System.Drawing.Size(83, 21);
            this.comboBoxSrc32.TabIndex = 48;
            this.comboBoxSrc32.Tag = "-1";
            this.comboBoxSrc32.SelectedValueChanged += new System.EventHandler(this.comboBoxSrc_SelectedIndexChanged);
            // comboBoxSrc31
            this.comboBoxSrc31.FormattingEnabled = true;
            this.comboBoxSrc31.Location = new System.Drawing.Point(6, 851);
            this.comboBoxSrc31.Name = "comboBoxSrc31";
            this.comboBoxSrc31.Size = new System.Drawing.Size(83, 21);
            this.comboBoxSrc31.TabIndex = 47;
            this.comboBoxSrc31.Tag = "-3";
            this.comboBoxSrc31.SelectedValueChanged += new System.EventHandler(this.comboBoxSrc_SelectedIndexChanged);
            // comboBoxSrc30
            this.comboBoxSrc30.FormattingEnabled = true;
            this.comboBoxSrc30.Location = new System.Drawing.Point(6, 824);
            this.comboBoxSrc30.Name = "comboBoxSrc30";
            this.comboBoxSrc30.Size = new System.Drawing.Size(83, 21);
            this.comboBoxSrc30.TabIndex = 46;
            this.comboBoxSrc30.Tag = "-5";
            this.comboBoxSrc30.SelectedValueChanged += new System.EventHandler(this.comboBoxSrc_SelectedIndexChanged);
            // comboBoxSrc29
            this.comboBoxSrc29.FormattingEnabled = true;
            this.comboBoxSrc29.Location = new System.Drawing.Point(6, 797);
            this.comboBoxSrc29.Name = "comboBoxSrc29";
            this.comboBoxSrc29.Size = new System.Drawing.Size(83, 21);
            this.comboBoxSrc29.TabIndex = 45;
            this.comboBoxSrc29.Tag = "-30";
            this.comboBoxSrc29.SelectedValueChanged += new System.EventHandler(this.comboBoxSrc_SelectedIndexChanged);
            // comboBoxSrc28
            this.comboBoxSrc28.FormattingEnabled = true;
            this.comboBoxSrc28.Location = new System.Drawing.Point(6, 770);
            this.comboBoxSrc28.Name = "comboBoxSrc28";
            this.comboBoxSrc28.Size = new System.Drawing.Size(83, 21);
            this.comboBoxSrc28.TabIndex = 44;
            this.comboBoxSrc28.Tag = "-11";
            this.comboBoxSrc28.SelectedValueChanged += new System.EventHandler(this.comboBoxSrc_SelectedIndexChanged);
            // comboBoxSrc27
            this.comboBoxSrc27.FormattingEnabled = true;
            this.comboBoxSrc27.Location = new System.Drawing.Point(6, 743);
            this.comboBoxSrc27.Name = "comboBoxSrc27";
            this.comboBoxSrc27.Size = new System.Drawing.Size(83, 21);
            this.comboBoxSrc27.TabIndex = 43;
            this.comboBoxSrc27.Tag = "-13";
            this.comboBoxSrc27.SelectedValueChanged += new System.EventHandler(this.comboBoxSrc_SelectedIndexChanged);
            // comboBoxSrc26
            this.comboBoxSrc26.FormattingEnabled = true;
            this.comboBoxSrc26.Location = new System.Drawing.Point(6, 716);
            this.comboBoxSrc26.Name = "comboBoxSrc26";
            this.comboBoxSrc26.Size = new System.Drawing.Size(83, 21);
            this.comboBoxSrc26.TabIndex = 42;
            this.comboBoxSrc26.Tag = "-15";
            this.comboBoxSrc26.SelectedValueChanged += new System.EventHandler(this.comboBoxSrc_SelectedIndexChanged);
            // comboBoxSrc25
            this.comboBoxSrc25.FormattingEnabled = true;
            this.comboBoxSrc25.Location = new System.Drawing.Point(6, 689);
            this.comboBoxSrc25.Name = "comboBoxSrc25";
            this.comboBoxSrc25.Size = new System.Drawing.Size(83, 21);
            this.comboBoxSrc25.TabIndex = 41;
            this.comboBoxSrc25.Tag = "-6";
            this.comboBoxSrc25.SelectedValueChanged += new System.EventHandler(this.comboBoxSrc_SelectedIndexChanged);
            // comboBoxSrc24
            this.comboBoxSrc24.FormattingEnabled = true;
            this.comboBoxSrc24.Location = new System.Drawing.Point(6, 662);
            this.comboBoxSrc24.Name = "comboBoxSrc24";
            this.comboBoxSrc24.Size = new System.Drawing.Size(83, 21);
            this.comboBoxSrc24.TabIndex = 40;
            this.comboBoxSrc24.Tag = "-8";
            this.comboBoxSrc24.SelectedValueChanged += new System.EventHandler(this.comboBoxSrc_SelectedIndexChanged);
            // comboBoxSrc23
            this.comboBoxSrc23.FormattingEnabled = true;
            this.comboBoxSrc23.Location = new System.Drawing.Point(6, 635);
            this.comboBoxSrc23.Name = "comboBoxSrc23";
            this.comboBoxSrc23.Size = new System.Drawing.Size(83, 21);
            this.comboBoxSrc23.TabIndex = 39;
            this.comboBoxSrc23.Tag = "-10";
            this.comboBoxSrc23.SelectedValueChanged += new System.EventHandler(this.comboBoxSrc_SelectedIndexChanged);
            // comboBoxSrc22
            this.comboBoxSrc22.FormattingEnabled = true;
            this.comboBoxSrc22.Location = new System.Drawing.Point(6, 608);
            this.comboBoxSrc22.Name = "comboBoxSrc22";
            this.comboBoxSrc22.Size = new System.Drawing.Size(83, 21);
            this.comboBoxSrc22.TabIndex = 38;
            this.comboBoxSrc22.Tag = "-12";
            this.comboBoxSrc22.SelectedValueChanged += new System.EventHandler(this.comboBoxSrc_SelectedIndexChanged);
            // comboBoxSrc21
            this.comboBoxSrc21.FormattingEnabled = true;
            this.comboBoxSrc21.Location = new System.Drawing.Point(6, 581);
            this.comboBoxSrc21.Name = "comboBoxSrc21";
            this.comboBoxSrc21.Size = new System.Drawing.Size(83, 21);
            this.comboBoxSrc21.TabIndex = 37;
            this.comboBoxSrc21.Tag = "-29";
            this.comboBoxSrc21.SelectedValueChanged += new System.EventHandler(this.comboBoxSrc_SelectedIndexChanged);
            // comboBoxSrc20
            this.comboBoxSrc20.FormattingEnabled = true;
            this.comboBoxSrc20.Location = new System.Drawing.Point(6, 554);
            this.comboBoxSrc20.Name = "comboBoxSrc20";
            this.comboBoxSrc20.Size = new System.Drawing.Size(83, 21);
            this.comboBoxSrc20.TabIndex = 36;
            this.comboBoxSrc20.Tag = "-7";
            this.comboBoxSrc20.SelectedValueChanged += new System.EventHandler(this.comboBoxSrc_SelectedIndexChanged);
            // comboBoxSrc19
            this.comboBoxSrc19.FormattingEnabled = true;
            this.comboBoxSrc19.Location = new System.Drawing.Point(6, 527);
            this.comboBoxSrc19.Name = "comboBoxSrc19";
            this.comboBoxSrc19.Size = new System.Drawing.Size(83, 21);
            this.comboBoxSrc19.TabIndex = 35;
            this.comboBoxSrc19.Tag = "-9";
            this.comboBoxSrc19.SelectedValueChanged += new System.EventHandler(this.comboBoxSrc_SelectedIndexChanged);
            // comboBoxSrc18
            this.comboBoxSrc18.FormattingEnabled = true;
            this.comboBoxSrc18.Location = new System.Drawing.Point(6, 500);
            this.comboBoxSrc18.Name = "comboBoxSrc18";
            this.comboBoxSrc18.Size = new System.Drawing.Size(83, 21);
            this.comboBoxSrc18.TabIndex = 34;
            this.comboBoxSrc18.Tag = "-19";
            this.comboBoxSrc18.SelectedValueChanged += new System.EventHandler(this.comboBoxSrc_SelectedIndexChanged);
            // comboBoxRxSlot17
            this.comboBoxRxSlot17.FormattingEnabled = true;
            this.comboBoxRxSlot17.Location = new System.Drawing.Point(126, 473);
            this.comboBoxRxSlot17.Name = "comboBoxRxSlot17";
            this.comboBoxRxSlot17.Size = new System.Drawing.Size(83, 21);
            this.comboBoxRxSlot17.TabIndex = 33;
            this.comboBoxRxSlot17.Tag = "-20000";
            this.comboBoxRxSlot17.SelectedValueChanged += new System.EventHandler(this.comboBoxRxSlot_SelectedIndexChanged);
            // comboBoxSrc17
            this.comboBoxSrc17.FormattingEnabled = true;
            this.comboBoxSrc17.Location = new System.Drawing.Point(6, 473);
            this.comboBoxSrc17.Name = "comboBoxSrc17";
            this.comboBoxSrc17.Size = new System.Drawing.Size(83, 21);
            this.comboBoxSrc17.TabIndex = 32;
            this.comboBoxSrc17.Tag = "-20000";
            this.comboBoxSrc17.SelectedValueChanged += new System.EventHandler(this.comboBoxSrc_SelectedIndexChanged);
            // comboBoxRxSlot16
            this.comboBoxRxSlot16.FormattingEnabled = true;
            this.comboBoxRxSlot16.Location = new System.Drawing.Point(126, 446);
            this.comboBoxRxSlot16.Name = "comboBoxRxSlot16";
            this.comboBoxRxSlot16.Size = new System.Drawing.Size(83, 21);
            this.comboBoxRxSlot16.TabIndex = 31;
            this.comboBoxRxSlot16.Tag = "-31";
            this.comboBoxRxSlot16.SelectedValueChanged += new System.EventHandler(this.comboBoxRxSlot_SelectedIndexChanged);
            // comboBoxRxSlot15
            this.comboBoxRxSlot15.FormattingEnabled = true;
            this.comboBoxRxSlot15.Location = new System.Drawing.Point(126, 420);
            this.comboBoxRxSlot15.Name = "comboBoxRxSlot15";
            this.comboBoxRxSlot15.Size = new System.Drawing.Size(83, 21);
            this.comboBoxRxSlot15.TabIndex = 30;
            this.comboBoxRxSlot15.Tag = "-14";
            this.comboBoxRxSlot15.SelectedValueChanged += new System.EventHandler(this.comboBoxRxSlot_SelectedIndexChanged);
            // comboBoxRxSlot14
            this.comboBoxRxSlot14.FormattingEnabled = true;
            this.comboBoxRxSlot14.Location = new System.Drawing.Point(126, 393);
            this.comboBoxRxSlot14.Name = "comboBoxRxSlot14";
            this.comboBoxRxSlot14.Size = new System.Drawing.Size(83, 21);
            this.comboBoxRxSlot14.TabIndex = 29;
            this.comboBoxRxSlot14.Tag = "-28";
            this.comboBoxRxSlot14.SelectedValueChanged += new System.EventHandler(this.comboBoxRxSlot_SelectedIndexChanged);
            // comboBoxRxSlot13
            this.comboBoxRxSlot13.FormattingEnabled = true;
            this.comboBoxRxSlot13.Location = new System.Drawing.Point(126, 366);
            this.comboBoxRxSlot13.Name = "comboBoxRxSlot13";
            this.comboBoxRxSlot13.Size = new System.Drawing.Size(83, 21);
            this.comboBoxRxSlot13.TabIndex = 28;
            this.comboBoxRxSlot13.Tag = "-16";
            this.comboBoxRxSlot13.SelectedValueChanged += new System.EventHandler(this.comboBoxRxSlot_SelectedIndexChanged);
            // comboBoxRxSlot12
            this.comboBoxRxSlot12.FormattingEnabled = true;
            this.comboBoxRxSlot12.Location = new System.Drawing.Point(126, 339);
            this.comboBoxRxSlot12.Name = "comboBoxRxSlot12";
            this.comboBoxRxSlot12.Size = new System.Drawing.Size(83, 21);
            this.comboBoxRxSlot12.TabIndex = 27;
            this.comboBoxRxSlot12.Tag = "-18";
            this.comboBoxRxSlot12.SelectedValueChanged += new System.EventHandler(this.comboBoxRxSlot_SelectedIndexChanged);
            // comboBoxRxSlot11
            this.comboBoxRxSlot11.FormattingEnabled = true;
            this.comboBoxRxSlot11.Location = new System.Drawing.Point(126, 312);
            this.comboBoxRxSlot11.Name = "comboBoxRxSlot11";
            this.comboBoxRxSlot11.Size = new System.Drawing.Size(83, 21);
            this.comboBoxRxSlot11.TabIndex = 26;
            this.comboBoxRxSlot11.Tag = "-26";
            this.comboBoxRxSlot11.SelectedValueChanged += new System.EventHandler(this.comboBoxRxSlot_SelectedIndexChanged);
            // comboBoxRxSlot10
            this.comboBoxRxSlot10.FormattingEnabled = true;
            this.comboBoxRxSlot10.Location = new System.Drawing.Point(126, 285);
            this.comboBoxRxSlot10.Name = "comboBoxRxSlot10";
            this.comboBoxRxSlot10.Size = new System.Drawing.Size(83, 21);
            this.comboBoxRxSlot10.TabIndex = 25;
            this.comboBoxRxSlot10.Tag = "-17";
            this.comboBoxRxSlot10.SelectedValueChanged += new System.EventHandler(this.comboBoxRxSlot_SelectedIndexChanged);
            // comboBoxRxSlot9
            this.comboBoxRxSlot9.FormattingEnabled = true;
            this.comboBoxRxSlot9.Location = new System.Drawing.Point(126, 258);
            this.comboBoxRxSlot9.Name = "comboBoxRxSlot9";
            this.comboBoxRxSlot9.Size = new System.Drawing.Size(83, 21);
            this.comboBoxRxSlot9.TabIndex = 24;
            this.comboBoxRxSlot9.Tag = "-21";
            this.comboBoxRxSlot9.SelectedValueChanged += new System.EventHandler(this.comboBoxRxSlot_SelectedIndexChanged);
            // comboBoxRxSlot8
            this.comboBoxRxSlot8.FormattingEnabled = true;
            this.comboBoxRxSlot8.Location = new System.Drawing.Point(126, 231);
            this.comboBoxRxSlot8.Name = "comboBoxRxSlot8";
            this.comboBoxRxSlot8.Size = new System.Drawing.Size(83, 21);
            this.comboBoxRxSlot8.TabIndex = 23;
            this.comboBoxRxSlot8.Tag = "-23";
            this.comboBoxRxSlot8.SelectedValueChanged += new System.EventHandler(this.comboBoxRxSlot_SelectedIndexChanged);
            // comboBoxRxSlot7
            this.comboBoxRxSlot7.FormattingEnabled = true;
            this.comboBoxRxSlot7.Location = new System.Drawing.Point(126, 204);
            this.comboBoxRxSlot7.Name = "comboBoxRxSlot7";
            this.comboBoxRxSlot7.Size = new System.Drawing.Size(83, 21);
            this.comboBoxRxSlot7.TabIndex = 22;
            this.comboBoxRxSlot7.Tag = "-24";
            this.comboBoxRxSlot7.SelectedValueChanged += new System.EventHandler(this.comboBoxRxSlot_SelectedIndexChanged);
            // comboBoxRxSlot6
            this.comboBoxRxSlot6.FormattingEnabled = true;
            this.comboBoxRxSlot6.Location = new System.Drawing.Point(126, 177);
            this.comboBoxRxSlot6.Name = "comboBoxRxSlot6";
            this.comboBoxRxSlot6.Size = new System.Drawing.Size(83, 21);
            this.comboBoxRxSlot6.TabIndex = 21;
            this.comboBoxRxSlot6.Tag = "-27";
            this.comboBoxRxSlot6.SelectedValueChanged += new System.EventHandler(this.comboBoxRxSlot_SelectedIndexChanged);
            // comboBoxRxSlot5
            this.comboBoxRxSlot5.FormattingEnabled = true;
            this.comboBoxRxSlot5.Location = new System.Drawing.Point(126, 150);
            this.comboBoxRxSlot5.Name = "comboBoxRxSlot5";
            this.comboBoxRxSlot5.Size = new System.Drawing.Size(83, 21);
            this.comboBoxRxSlot5.TabIndex = 20;
            this.comboBoxRxSlot5.Tag = "-25";
            this.comboBoxRxSlot5.SelectedValueChanged += new System.EventHandler(this.comboBoxRxSlot_SelectedIndexChanged);
            // comboBoxRxSlot4
            this.comboBoxRxSlot4.FormattingEnabled = true;
            this.comboBoxRxSlot4.Location = new System.Drawing.Point(126, 120);
            this.comboBoxRxSlot4.Name = "comboBoxRxSlot4";
            this.comboBoxRxSlot4.Size = new System.Drawing.Size(83, 21);
            this.comboBoxRxSlot4.TabIndex = 19;
            this.comboBoxRxSlot4.Tag = "-22";
            this.comboBoxRxSlot4.SelectedValueChanged += new System.EventHandler(this.comboBoxRxSlot_SelectedIndexChanged);
            // comboBoxRxSlot3
            this.comboBoxRxSlot3.FormattingEnabled = true;
            this.comboBoxRxSlot3.Location = new System.Drawing.Point(126, 88);
            this.comboBoxRxSlot3.Name = "comboBoxRxSlot3";
            this.comboBoxRxSlot3.Size = new System.Drawing.Size(83, 21);
            this.comboBoxRxSlot3.TabIndex = 18;
            this.comboBoxRxSlot3.Tag = "-13144";
            this.comboBoxRxSlot3.SelectedValueChanged += new System.EventHandler(this.comboBoxRxSlot_SelectedIndexChanged);
            // comboBoxRxSlot2
            this.comboBoxRxSlot2.FormattingEnabled = true;
            this.comboBoxRxSlot2.Location = new System.Drawing.Point(126, 61);
            this.comboBoxRxSlot2.Name = "comboBoxRxSlot2";
            this.comboBoxRxSlot2.Size = new System.Drawing.Size(83, 21);
            this.comboBoxRxSlot2.TabIndex = 17;
            this.comboBoxRxSlot2.Tag = "-2822";
            this.comboBoxRxSlot2.SelectedValueChanged += new System.EventHandler(this.comboBoxRxSlot_SelectedIndexChanged);
            // comboBoxSrc16
            this.comboBoxSrc16.FormattingEnabled = true;
            this.comboBoxSrc16.Location = new System.Drawing.Point(6, 446);
            this.comboBoxSrc16.Name = "comboBoxSrc16";
            this.comboBoxSrc16.Size = new System.Drawing.Size(83, 21);
            this.comboBoxSrc16.TabIndex = 16;
            this.comboBoxSrc16.Tag = "-31";
            this.comboBoxSrc16.SelectedValueChanged += new System.EventHandler(this.comboBoxSrc_SelectedIndexChanged);
            // comboBoxSrc15
            this.comboBoxSrc15.FormattingEnabled = true;
            this.comboBoxSrc15.Location = new System.Drawing.Point(6, 420);
            this.comboBoxSrc15.Name = "comboBoxSrc15";
            this.comboBoxSrc15.Size = new System.Drawing.Size(83, 21);
            this.comboBoxSrc15.TabIndex = 15;
            this.comboBoxSrc15.Tag = "-14";
            this.comboBoxSrc15.SelectedValueChanged += new System.EventHandler(this.comboBoxSrc_SelectedIndexChanged);
            // comboBoxSrc14
            this.comboBoxSrc14.FormattingEnabled = true;
            this.comboBoxSrc14.Location = new System.Drawing.Point(6, 393);
            this.comboBoxSrc14.Name = "comboBoxSrc14";
            this.comboBoxSrc14.Size = new System.Drawing.Size(83, 21);
            this.comboBoxSrc14.TabIndex = 14;
            this.comboBoxSrc14.Tag = "-28";
            this.comboBoxSrc14.SelectedValueChanged += new System.EventHandler(this.comboBoxSrc_SelectedIndexChanged);
            // comboBoxSrc13
            this.comboBoxSrc13.FormattingEnabled = true;
            this.comboBoxSrc13.Location = new System.Drawing.Point(6, 366);
            this.comboBoxSrc13.Name = "comboBoxSrc13";
            this.comboBoxSrc13.Size = new System.Drawing.Size(83, 21);
            this.comboBoxSrc13.TabIndex = 13;
            this.comboBoxSrc13.Tag = "-16";
            this.comboBoxSrc13.SelectedValueChanged += new System.EventHandler(this.comboBoxSrc_SelectedIndexChanged);
            // comboBoxSrc12
            this.comboBoxSrc12.FormattingEnabled = true;
            this.comboBoxSrc12.Location = new System.Drawing.Point(6, 339);
            this.comboBoxSrc12.Name = "comboBoxSrc12";
            this.comboBoxSrc12.Size = new System.Drawing.Size(83, 21);
            this.comboBoxSrc12.TabIndex = 12;
            this.comboBoxSrc12.Tag = "-18";
            this.comboBoxSrc12.SelectedValueChanged += new System.EventHandler(this.comboBoxSrc_SelectedIndexChanged);
            // comboBoxSrc11
            this.comboBoxSrc11.FormattingEnabled = true;
            this.comboBoxSrc11.Location = new System.Drawing.Point(6, 312);
            this.comboBoxSrc11.Name = "comboBoxSrc11";
            this.comboBoxSrc11.Size = new System.Drawing.Size(83, 21);
            this.comboBoxSrc11.TabIndex = 11;
            this.comboBoxSrc11.Tag = "-26";
            this.comboBoxSrc11.SelectedValueChanged += new System.EventHandler(this.comboBoxSrc_SelectedIndexChanged);
            // comboBoxSrc10
            this.comboBoxSrc10.FormattingEnabled = true;
            this.comboBoxSrc10.Location = new System.Drawing.Point(6, 285);
            this.comboBoxSrc10.Name = "comboBoxSrc10";
            this.comboBoxSrc10.Size = new System.Drawing.Size(83, 21);
            this.comboBoxSrc10.TabIndex = 10;
            this.comboBoxSrc10.Tag = "-17";
            this.comboBoxSrc10.SelectedValueChanged += new System.EventHandler(this.comboBoxSrc_SelectedIndexChanged);
            // comboBoxSrc9
            this.comboBoxSrc9.FormattingEnabled = true;
            this.comboBoxSrc9.Location = new System.Drawing.Point(6, 258);
            this.comboBoxSrc9.Name = "comboBoxSrc9";
            this.comboBoxSrc9.Size = new System.Drawing.Size(83, 21);
            this.comboBoxSrc9.TabIndex = 9;
            this.comboBoxSrc9.Tag = "-21";
            this.comboBoxSrc9.SelectedValueChanged += new System.EventHandler(this.comboBoxSrc_SelectedIndexChanged);
            // comboBoxSrc8
            this.comboBoxSrc8.FormattingEnabled = true;
            this.comboBoxSrc8.Location = new System.Drawing.Point(6, 231);
            this.comboBoxSrc8.Name = "comboBoxSrc8";
            this.comboBoxSrc8.Size = new System.Drawing.Size(83, 21);
            this.comboBoxSrc8.TabIndex = 8;
            this.comboBoxSrc8.Tag = "-23";
            this.comboBoxSrc8.SelectedValueChanged += new System.EventHandler(this.comboBoxSrc_SelectedIndexChanged);
            // comboBoxSrc7
            this.comboBoxSrc7.FormattingEnabled = true;
            this.comboBoxSrc7.Location = new System.Drawing.Point(6, 204);
            this.comboBoxSrc7.Name = "comboBoxSrc7";
            this.comboBoxSrc7.Size = new System.Drawing.Size(83, 21);
            this.comboBoxSrc7.TabIndex = 7;
            this.comboBoxSrc7.Tag = "-24";
            this.comboBoxSrc7.SelectedValueChanged += new System.EventHandler(this.comboBoxSrc_SelectedIndexChanged);
            // comboBoxSrc6
            this.comboBoxSrc6.FormattingEnabled = true;
            this.comboBoxSrc6.Location = new System.Drawing.Point(6, 177);
            this.comboBoxSrc6.Name = "comboBoxSrc6";
            this.comboBoxSrc6.Size = new System.Drawing.Size(83, 21);
            this.comboBoxSrc6.TabIndex = 6;
            this.comboBoxSrc6.Tag = "-27";
            this.comboBoxSrc6.SelectedValueChanged += new System.EventHandler(this.comboBoxSrc_SelectedIndexChanged);
            // comboBoxSrc5
            this.comboBoxSrc5.FormattingEnabled = true;
            this.comboBoxSrc5.Location = new System.Drawing.Point(6, 150);
            this.comboBoxSrc5.Name = "comboBoxSrc5";
            this.comboBoxSrc5.Size = new System.Drawing.Size(83, 21);
            this.comboBoxSrc5.TabIndex = 5;
            this.comboBoxSrc5.Tag = "-25";
            this.comboBoxSrc5.SelectedValueChanged += new System.EventHandler(this.comboBoxSrc_SelectedIndexChanged);
            // comboBoxSrc4
            this.comboBoxSrc4.FormattingEnabled = true;
            this.comboBoxSrc4.Location = new System.Drawing.Point(6, 120);
            this.comboBoxSrc4.Name = "comboBoxSrc4";
            this.comboBoxSrc4.Size = new System.Drawing.Size(83, 21);
            this.comboBoxSrc4.TabIndex = 4;
            this.comboBoxSrc4.Tag = "-22";
            this.comboBoxSrc4.SelectedValueChanged += new System.EventHandler(this.comboBoxSrc_SelectedIndexChanged);
            // comboBoxSrc3
            this.comboBoxSrc3.FormattingEnabled = true;
            this.comboBoxSrc3.Location = new System.Drawing.Point(6, 93);
            this.comboBoxSrc3.Name = "comboBoxSrc3";
            this.comboBoxSrc3.Size = new System.Drawing.Size(83, 21);
            this.comboBoxSrc3.TabIndex = 3;
            this.comboBoxSrc3.Tag = "-13144";
            this.comboBoxSrc3.SelectedValueChanged += new System.EventHandler(this.comboBoxSrc_SelectedIndexChanged);
            // comboBoxSrc2
            this.comboBoxSrc2.FormattingEnabled = true;
            this.comboBoxSrc2.Location = new System.Drawing.Point(6, 66);
            this.comboBoxSrc2.Name = "comboBoxSrc2";
            this.comboBoxSrc2.Size = new System.Drawing.Size(83, 21);
            this.comboBoxSrc2.TabIndex = 2;
            this.comboBoxSrc2.Tag = "-2822";
            this.comboBoxSrc2.SelectedValueChanged += new System.EventHandler(this.comboBoxSrc_SelectedIndexChanged);
            // comboBoxRxSlot1
            this.comboBoxRxSlot1.FormattingEnabled = true;
            this.comboBoxRxSlot1.Location = new System.Drawing.Point(126, 34);
            this.comboBoxRxSlot1.Name = "comboBoxRxSlot1";
            this.comboBoxRxSlot1.Size = new System.Drawing.Size(83, 21);
            this.comboBoxRxSlot1.TabIndex = 1;
            this.comboBoxRxSlot1.Tag = "776";
            this.comboBoxRxSlot1.SelectedValueChanged += new System.EventHandler(this.comboBoxRxSlot_SelectedIndexChanged);
            // comboBoxSrc1
            this.comboBoxSrc1.FormattingEnabled = true;
            this.comboBoxSrc1.Location = new System.Drawing.Point(6, 34);
            this.comboBoxSrc1.Name = "comboBoxSrc1";
            this.comboBoxSrc1.Size = new System.Drawing.Size(83, 21);
            this.comboBoxSrc1.TabIndex = 0;
            this.comboBoxSrc1.Tag = "776";
            this.comboBoxSrc1.SelectedValueChanged += new System.EventHandler(this.comboBoxSrc_SelectedIndexChanged);
            // groupBox1
            this.groupBox1.Controls.Add(this.labelTx34);
            this.groupBox1.Controls.Add(this.labelTx33);
            this.groupBox1.Controls.Add(this.labelSink34);
            this.groupBox1.Controls.Add(this.labelSink33);
            this.groupBox1.Controls.Add(this.labelTx32);
            this.groupBox1.Controls.Add(this.labelTx31);
            this.groupBox1.Controls.Add(this.labelTx30);
            this.groupBox1.Controls.Add(this.labelTx29);
            this.groupBox1.Controls.Add(this.labelTx28);
            this.groupBox1.Controls.Add(this.labelTx27);
            this.groupBox1.Controls.Add(this.labelTx26);
            this.groupBox1.Controls.Add(this.labelTx25);
            this.groupBox1.Controls.Add(this.labelTx24);
            this.groupBox1.Controls.Add(this.labelTx23);
            this.groupBox1.Controls.Add(this.labelTx22);
            this.groupBox1.Controls.Add(this.labelTx21);
            this.groupBox1.Controls.Add(this.labelTx20);
            this.groupBox1.Controls.Add(this.labelTx19);
            this.groupBox1.Controls.Add(this.labelTx18);
            this.groupBox1.Controls.Add(this.labelSink32);
            this.groupBox1.Controls.Add(this.labelSink31);
            this.groupBox1.Controls.Add(this.labelSink30);
            this.groupBox1.Controls.Add(this.labelSink29);
            this.groupBox1.Controls.Add(this.labelSink28);
            this.groupBox1.Controls.Add(this.labelSink27);
            this.groupBox1.Controls.Add(this.labelSink26);
            this.groupBox1.Controls.Add(this.labelSink25);
            this.groupBox1.Controls.Add(this.labelSink24);
            this.groupBox1.Controls.Add(this.labelSink23);
            this.groupBox1.Controls.Add(this.labelSink22);
            this.groupBox1.Controls.Add(this.labelSink21);
            this.groupBox1.Controls.Add(this.labelSink20);
            this.groupBox1.Controls.Add(this.labelSink19);
            this.groupBox1.Controls.Add(this.labelSink18);
            this.groupBox1.Controls.Add(this.labelTx17);
            this.groupBox1.Controls.Add(this.labelTx16);
            this.groupBox1.Controls.Add(this.labelTx15);
            this.groupBox1.Controls.Add(this.labelTx14);
            this.groupBox1.Controls.Add(this.labelTx13);
            this.groupBox1.Controls.Add(this.labelTx12);
            this.groupBox1.Controls.Add(this.labelTx11);
            this.groupBox1.Controls.Add(this.labelTx10);
            this.groupBox1.Controls.Add(this.labelTx9);
            this.groupBox1.Controls.Add(this.labelTx8);
            this.groupBox1.Controls.Add(this.labelTx7);
            this.groupBox1.Controls.Add(this.labelTx6);
            this.groupBox1.Controls.Add(this.labelTx5);
            this.groupBox1.Controls.Add(this.labelTx4);
        }
        #endregion
    }
}
