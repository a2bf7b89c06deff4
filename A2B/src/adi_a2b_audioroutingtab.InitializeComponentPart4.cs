namespace A2B 
{
    public partial class adi_a2b_audioroutingtab : System.Windows.Forms.Form
    {
     
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart4()
        {
            this.groupBox1.Controls.Add(this.labelTx3);
            this.groupBox1.Controls.Add(this.labelTx2);
            this.groupBox1.Controls.Add(this.labelTx1);
            this.groupBox1.Controls.Add(this.labelSink17);
            this.groupBox1.Controls.Add(this.labelSink16);
            this.groupBox1.Controls.Add(this.labelSink15);
            this.groupBox1.Controls.Add(this.labelSink14);
            this.groupBox1.Controls.Add(this.labelSink13);
            this.groupBox1.Controls.Add(this.labelSink12);
            this.groupBox1.Controls.Add(this.labelSink11);
            this.groupBox1.Controls.Add(this.labelSink10);
            this.groupBox1.Controls.Add(this.labelSink9);
            this.groupBox1.Controls.Add(this.labelSink8);
            this.groupBox1.Controls.Add(this.labelSink7);
            this.groupBox1.Controls.Add(this.labelSink6);
            this.groupBox1.Controls.Add(this.labelSink5);
            this.groupBox1.Controls.Add(this.labelSink4);
            this.groupBox1.Controls.Add(this.labelSink3);
            this.groupBox1.Controls.Add(this.labelSink2);
            this.groupBox1.Controls.Add(this.labelSink1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(75, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(225, 948);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Transmitters";
            // 
            // labelTx34
            // 
            this.labelTx34.AutoSize = true;
            this.labelTx34.Location = new System.Drawing.Point(122, 932);
            this.labelTx34.Name = "labelTx34";
            this.labelTx34.Size = new System.Drawing.Size(35, 13);
            this.labelTx34.TabIndex = 131;
            this.labelTx34.Text = "label3";
            // 
            // labelTx33
            // 
            this.labelTx33.AutoSize = true;
            this.labelTx33.Location = new System.Drawing.Point(122, 908);
            this.labelTx33.Name = "labelTx33";
            this.labelTx33.Size = new System.Drawing.Size(35, 13);
            this.labelTx33.TabIndex = 129;
            this.labelTx33.Text = "label3";
            // 
            // labelSink34
            // 
            this.labelSink34.AutoSize = true;
            this.labelSink34.Location = new System.Drawing.Point(6, 932);
            this.labelSink34.Name = "labelSink34";
            this.labelSink34.Size = new System.Drawing.Size(35, 13);
            this.labelSink34.TabIndex = 130;
            this.labelSink34.Text = "label3";
            // 
            // labelSink33
            // 
            this.labelSink33.AutoSize = true;
            this.labelSink33.Location = new System.Drawing.Point(7, 906);
            this.labelSink33.Name = "labelSink33";
            this.labelSink33.Size = new System.Drawing.Size(35, 13);
            this.labelSink33.TabIndex = 129;
            this.labelSink33.Text = "label3";
            // 
            // labelTx32
            // 
            this.labelTx32.AutoSize = true;
            this.labelTx32.Location = new System.Drawing.Point(123, 881);
            this.labelTx32.Name = "labelTx32";
            this.labelTx32.Size = new System.Drawing.Size(35, 13);
            this.labelTx32.TabIndex = 128;
            this.labelTx32.Text = "label3";
            // 
            // labelTx31
            // 
            this.labelTx31.AutoSize = true;
            this.labelTx31.Location = new System.Drawing.Point(123, 853);
            this.labelTx31.Name = "labelTx31";
            this.labelTx31.Size = new System.Drawing.Size(35, 13);
            this.labelTx31.TabIndex = 127;
            this.labelTx31.Text = "label3";
            // 
            // labelTx30
            // 
            this.labelTx30.AutoSize = true;
            this.labelTx30.Location = new System.Drawing.Point(123, 824);
            this.labelTx30.Name = "labelTx30";
            this.labelTx30.Size = new System.Drawing.Size(35, 13);
            this.labelTx30.TabIndex = 126;
            this.labelTx30.Text = "label3";
            // 
            // labelTx29
            // 
            this.labelTx29.AutoSize = true;
            this.labelTx29.Location = new System.Drawing.Point(123, 796);
            this.labelTx29.Name = "labelTx29";
            this.labelTx29.Size = new System.Drawing.Size(35, 13);
            this.labelTx29.TabIndex = 125;
            this.labelTx29.Text = "label3";
            // 
            // labelTx28
            // 
            this.labelTx28.AutoSize = true;
            this.labelTx28.Location = new System.Drawing.Point(123, 771);
            this.labelTx28.Name = "labelTx28";
            this.labelTx28.Size = new System.Drawing.Size(35, 13);
            this.labelTx28.TabIndex = 124;
            this.labelTx28.Text = "label3";
            // 
            // labelTx27
            // 
            this.labelTx27.AutoSize = true;
            this.labelTx27.Location = new System.Drawing.Point(123, 742);
            this.labelTx27.Name = "labelTx27";
            this.labelTx27.Size = new System.Drawing.Size(35, 13);
            this.labelTx27.TabIndex = 123;
            this.labelTx27.Text = "label3";
            // 
            // labelTx26
            // 
            this.labelTx26.AutoSize = true;
            this.labelTx26.Location = new System.Drawing.Point(123, 717);
            this.labelTx26.Name = "labelTx26";
            this.labelTx26.Size = new System.Drawing.Size(35, 13);
            this.labelTx26.TabIndex = 122;
            this.labelTx26.Text = "label3";
            // 
            // labelTx25
            // 
            this.labelTx25.AutoSize = true;
            this.labelTx25.Location = new System.Drawing.Point(123, 689);
            this.labelTx25.Name = "labelTx25";
            this.labelTx25.Size = new System.Drawing.Size(35, 13);
            this.labelTx25.TabIndex = 121;
            this.labelTx25.Text = "label3";
            // 
            // labelTx24
            // 
            this.labelTx24.AutoSize = true;
            this.labelTx24.Location = new System.Drawing.Point(123, 663);
            this.labelTx24.Name = "labelTx24";
            this.labelTx24.Size = new System.Drawing.Size(35, 13);
            this.labelTx24.TabIndex = 120;
            this.labelTx24.Text = "label3";
            // 
            // labelTx23
            // 
            this.labelTx23.AutoSize = true;
            this.labelTx23.Location = new System.Drawing.Point(123, 635);
            this.labelTx23.Name = "labelTx23";
            this.labelTx23.Size = new System.Drawing.Size(35, 13);
            this.labelTx23.TabIndex = 119;
            this.labelTx23.Text = "label3";
            // 
            // labelTx22
            // 
            this.labelTx22.AutoSize = true;
            this.labelTx22.Location = new System.Drawing.Point(123, 608);
            this.labelTx22.Name = "labelTx22";
            this.labelTx22.Size = new System.Drawing.Size(35, 13);
            this.labelTx22.TabIndex = 118;
            this.labelTx22.Text = "label3";
            // 
            // labelTx21
            // 
            this.labelTx21.AutoSize = true;
            this.labelTx21.Location = new System.Drawing.Point(123, 581);
            this.labelTx21.Name = "labelTx21";
            this.labelTx21.Size = new System.Drawing.Size(35, 13);
            this.labelTx21.TabIndex = 117;
            this.labelTx21.Text = "label3";
            // 
            // labelTx20
            // 
            this.labelTx20.AutoSize = true;
            this.labelTx20.Location = new System.Drawing.Point(123, 553);
            this.labelTx20.Name = "labelTx20";
            this.labelTx20.Size = new System.Drawing.Size(35, 13);
            this.labelTx20.TabIndex = 116;
            this.labelTx20.Text = "label3";
            // 
            // labelTx19
            // 
            this.labelTx19.AutoSize = true;
            this.labelTx19.Location = new System.Drawing.Point(123, 526);
            this.labelTx19.Name = "labelTx19";
            this.labelTx19.Size = new System.Drawing.Size(35, 13);
            this.labelTx19.TabIndex = 115;
            this.labelTx19.Text = "label3";
            // 
            // labelTx18
            // 
            this.labelTx18.AutoSize = true;
            this.labelTx18.Location = new System.Drawing.Point(123, 500);
            this.labelTx18.Name = "labelTx18";
            this.labelTx18.Size = new System.Drawing.Size(35, 13);
            this.labelTx18.TabIndex = 114;
            this.labelTx18.Text = "label3";
            // 
            // labelSink32
            // 
            this.labelSink32.AutoSize = true;
            this.labelSink32.Location = new System.Drawing.Point(6, 881);
            this.labelSink32.Name = "labelSink32";
            this.labelSink32.Size = new System.Drawing.Size(35, 13);
            this.labelSink32.TabIndex = 113;
            this.labelSink32.Text = "label3";
            // 
            // labelSink31
            // 
            this.labelSink31.AutoSize = true;
            this.labelSink31.Location = new System.Drawing.Point(7, 854);
            this.labelSink31.Name = "labelSink31";
            this.labelSink31.Size = new System.Drawing.Size(35, 13);
            this.labelSink31.TabIndex = 112;
            this.labelSink31.Text = "label3";
            // 
            // labelSink30
            // 
            this.labelSink30.AutoSize = true;
            this.labelSink30.Location = new System.Drawing.Point(7, 827);
            this.labelSink30.Name = "labelSink30";
            this.labelSink30.Size = new System.Drawing.Size(35, 13);
            this.labelSink30.TabIndex = 111;
            this.labelSink30.Text = "label3";
            // 
            // labelSink29
            // 
            this.labelSink29.AutoSize = true;
            this.labelSink29.Location = new System.Drawing.Point(6, 798);
            this.labelSink29.Name = "labelSink29";
            this.labelSink29.Size = new System.Drawing.Size(35, 13);
            this.labelSink29.TabIndex = 110;
            this.labelSink29.Text = "label3";
            // 
            // labelSink28
            // 
            this.labelSink28.AutoSize = true;
            this.labelSink28.Location = new System.Drawing.Point(7, 771);
            this.labelSink28.Name = "labelSink28";
            this.labelSink28.Size = new System.Drawing.Size(35, 13);
            this.labelSink28.TabIndex = 109;
            this.labelSink28.Text = "label3";
            // 
            // labelSink27
            // 
            this.labelSink27.AutoSize = true;
            this.labelSink27.Location = new System.Drawing.Point(7, 743);
            this.labelSink27.Name = "labelSink27";
            this.labelSink27.Size = new System.Drawing.Size(35, 13);
            this.labelSink27.TabIndex = 108;
            this.labelSink27.Text = "label3";
            // 
            // labelSink26
            // 
            this.labelSink26.AutoSize = true;
            this.labelSink26.Location = new System.Drawing.Point(7, 717);
            this.labelSink26.Name = "labelSink26";
            this.labelSink26.Size = new System.Drawing.Size(35, 13);
            this.labelSink26.TabIndex = 107;
            this.labelSink26.Text = "label3";
            // 
            // labelSink25
            // 
            this.labelSink25.AutoSize = true;
            this.labelSink25.Location = new System.Drawing.Point(6, 689);
            this.labelSink25.Name = "labelSink25";
            this.labelSink25.Size = new System.Drawing.Size(35, 13);
            this.labelSink25.TabIndex = 106;
            this.labelSink25.Text = "label3";
            // 
            // labelSink24
            // 
            this.labelSink24.AutoSize = true;
            this.labelSink24.Location = new System.Drawing.Point(7, 663);
            this.labelSink24.Name = "labelSink24";
            this.labelSink24.Size = new System.Drawing.Size(35, 13);
            this.labelSink24.TabIndex = 105;
            this.labelSink24.Text = "label3";
            // 
            // labelSink23
            // 
            this.labelSink23.AutoSize = true;
            this.labelSink23.Location = new System.Drawing.Point(7, 635);
            this.labelSink23.Name = "labelSink23";
            this.labelSink23.Size = new System.Drawing.Size(35, 13);
            this.labelSink23.TabIndex = 104;
            this.labelSink23.Text = "label3";
            // 
            // labelSink22
            // 
            this.labelSink22.AutoSize = true;
            this.labelSink22.Location = new System.Drawing.Point(7, 610);
            this.labelSink22.Name = "labelSink22";
            this.labelSink22.Size = new System.Drawing.Size(35, 13);
            this.labelSink22.TabIndex = 103;
            this.labelSink22.Text = "label3";
            // 
            // labelSink21
            // 
            this.labelSink21.AutoSize = true;
            this.labelSink21.Location = new System.Drawing.Point(7, 582);
            this.labelSink21.Name = "labelSink21";
            this.labelSink21.Size = new System.Drawing.Size(35, 13);
            this.labelSink21.TabIndex = 102;
            this.labelSink21.Text = "label3";
            // 
            // labelSink20
            // 
            this.labelSink20.AutoSize = true;
            this.labelSink20.Location = new System.Drawing.Point(7, 555);
            this.labelSink20.Name = "labelSink20";
            this.labelSink20.Size = new System.Drawing.Size(35, 13);
            this.labelSink20.TabIndex = 101;
            this.labelSink20.Text = "label3";
            // 
            // labelSink19
            // 
            this.labelSink19.AutoSize = true;
            this.labelSink19.Location = new System.Drawing.Point(7, 526);
            this.labelSink19.Name = "labelSink19";
            this.labelSink19.Size = new System.Drawing.Size(35, 13);
            this.labelSink19.TabIndex = 100;
            this.labelSink19.Text = "label3";
            // 
            // labelSink18
            // 
            this.labelSink18.AutoSize = true;
            this.labelSink18.Location = new System.Drawing.Point(7, 500);
            this.labelSink18.Name = "labelSink18";
            this.labelSink18.Size = new System.Drawing.Size(35, 13);
            this.labelSink18.TabIndex = 99;
            this.labelSink18.Text = "label3";
            // 
            // labelTx17
            // 
            this.labelTx17.AutoSize = true;
            this.labelTx17.Location = new System.Drawing.Point(123, 473);
            this.labelTx17.Name = "labelTx17";
            this.labelTx17.Size = new System.Drawing.Size(35, 13);
            this.labelTx17.TabIndex = 98;
            this.labelTx17.Text = "label3";
            // 
            // labelTx16
            // 
            this.labelTx16.AutoSize = true;
            this.labelTx16.Location = new System.Drawing.Point(123, 446);
            this.labelTx16.Name = "labelTx16";
            this.labelTx16.Size = new System.Drawing.Size(35, 13);
            this.labelTx16.TabIndex = 97;
            this.labelTx16.Text = "label3";
            // 
            // labelTx15
            // 
            this.labelTx15.AutoSize = true;
            this.labelTx15.Location = new System.Drawing.Point(123, 420);
            this.labelTx15.Name = "labelTx15";
            this.labelTx15.Size = new System.Drawing.Size(35, 13);
            this.labelTx15.TabIndex = 96;
            this.labelTx15.Text = "label3";
            // 
            // labelTx14
            // 
            this.labelTx14.AutoSize = true;
            this.labelTx14.Location = new System.Drawing.Point(123, 393);
            this.labelTx14.Name = "labelTx14";
            this.labelTx14.Size = new System.Drawing.Size(35, 13);
            this.labelTx14.TabIndex = 95;
            this.labelTx14.Text = "label3";
            // 
            // labelTx13
            // 
            this.labelTx13.AutoSize = true;
            this.labelTx13.Location = new System.Drawing.Point(123, 366);
            this.labelTx13.Name = "labelTx13";
            this.labelTx13.Size = new System.Drawing.Size(35, 13);
            this.labelTx13.TabIndex = 94;
            this.labelTx13.Text = "label3";
            // 
            // labelTx12
            // 
            this.labelTx12.AutoSize = true;
            this.labelTx12.Location = new System.Drawing.Point(123, 339);
            this.labelTx12.Name = "labelTx12";
            this.labelTx12.Size = new System.Drawing.Size(35, 13);
            this.labelTx12.TabIndex = 93;
            this.labelTx12.Text = "label3";
            // 
            // labelTx11
            // 
            this.labelTx11.AutoSize = true;
            this.labelTx11.Location = new System.Drawing.Point(123, 312);
            this.labelTx11.Name = "labelTx11";
            this.labelTx11.Size = new System.Drawing.Size(35, 13);
            this.labelTx11.TabIndex = 92;
            this.labelTx11.Text = "label3";
            // 
            // labelTx10
            // 
            this.labelTx10.AutoSize = true;
            this.labelTx10.Location = new System.Drawing.Point(123, 285);
            this.labelTx10.Name = "labelTx10";
            this.labelTx10.Size = new System.Drawing.Size(35, 13);
            this.labelTx10.TabIndex = 91;
            this.labelTx10.Text = "label3";
            // 
            // labelTx9
            // 
            this.labelTx9.AutoSize = true;
            this.labelTx9.Location = new System.Drawing.Point(123, 258);
            this.labelTx9.Name = "labelTx9";
            this.labelTx9.Size = new System.Drawing.Size(35, 13);
            this.labelTx9.TabIndex = 90;
            this.labelTx9.Text = "label3";
            // 
            // labelTx8
            // 
            this.labelTx8.AutoSize = true;
            this.labelTx8.Location = new System.Drawing.Point(123, 231);
            this.labelTx8.Name = "labelTx8";
            this.labelTx8.Size = new System.Drawing.Size(35, 13);
            this.labelTx8.TabIndex = 89;
            this.labelTx8.Text = "label3";
            // 
            // labelTx7
            // 
            this.labelTx7.AutoSize = true;
            this.labelTx7.Location = new System.Drawing.Point(123, 204);
            this.labelTx7.Name = "labelTx7";
            this.labelTx7.Size = new System.Drawing.Size(35, 13);
            this.labelTx7.TabIndex = 88;
            this.labelTx7.Text = "label3";
            // 
            // labelTx6
            // 
            this.labelTx6.AutoSize = true;
            this.labelTx6.Location = new System.Drawing.Point(123, 177);
            this.labelTx6.Name = "labelTx6";
            this.labelTx6.Size = new System.Drawing.Size(35, 13);
            this.labelTx6.TabIndex = 87;
            this.labelTx6.Text = "label3";
            // 
            // labelTx5
            // 
            this.labelTx5.AutoSize = true;
            this.labelTx5.Location = new System.Drawing.Point(123, 150);
            this.labelTx5.Name = "labelTx5";
            this.labelTx5.Size = new System.Drawing.Size(35, 13);
            this.labelTx5.TabIndex = 86;
            this.labelTx5.Text = "label3";
            // 
            // labelTx4
            // 
            this.labelTx4.AutoSize = true;
            this.labelTx4.Location = new System.Drawing.Point(123, 123);
            this.labelTx4.Name = "labelTx4";
            this.labelTx4.Size = new System.Drawing.Size(35, 13);
            this.labelTx4.TabIndex = 85;
            this.labelTx4.Text = "label3";
            // 
            // labelTx3
            // 
            this.labelTx3.AutoSize = true;
            this.labelTx3.Location = new System.Drawing.Point(123, 96);
            this.labelTx3.Name = "labelTx3";
            this.labelTx3.Size = new System.Drawing.Size(35, 13);
            this.labelTx3.TabIndex = 84;
            this.labelTx3.Text = "label3";
            // 
            // labelTx2
            // 
            this.labelTx2.AutoSize = true;
            this.labelTx2.Location = new System.Drawing.Point(123, 69);
            this.labelTx2.Name = "labelTx2";
            this.labelTx2.Size = new System.Drawing.Size(35, 13);
            this.labelTx2.TabIndex = 83;
            this.labelTx2.Text = "label3";
            // 
            // labelTx1
            // 
            this.labelTx1.AutoSize = true;
            this.labelTx1.Location = new System.Drawing.Point(123, 42);
            this.labelTx1.Name = "labelTx1";
            this.labelTx1.Size = new System.Drawing.Size(35, 13);
            this.labelTx1.TabIndex = 82;
            this.labelTx1.Text = "label3";
            // 
            // labelSink17
            // 
            this.labelSink17.AutoSize = true;
            this.labelSink17.Location = new System.Drawing.Point(7, 473);
            this.labelSink17.Name = "labelSink17";
            this.labelSink17.Size = new System.Drawing.Size(35, 13);
            this.labelSink17.TabIndex = 70;
            this.labelSink17.Text = "label3";
            // 
            // labelSink16
            // 
            this.labelSink16.AutoSize = true;
            this.labelSink16.Location = new System.Drawing.Point(7, 446);
            this.labelSink16.Name = "labelSink16";
            this.labelSink16.Size = new System.Drawing.Size(35, 13);
            this.labelSink16.TabIndex = 81;
            this.labelSink16.Text = "label3";
            // 
            // labelSink15
            // 
            this.labelSink15.AutoSize = true;
            this.labelSink15.Location = new System.Drawing.Point(6, 420);
            this.labelSink15.Name = "labelSink15";
            this.labelSink15.Size = new System.Drawing.Size(35, 13);
            this.labelSink15.TabIndex = 80;
            this.labelSink15.Text = "label3";
            // 
            // labelSink14
            // 
            this.labelSink14.AutoSize = true;
            this.labelSink14.Location = new System.Drawing.Point(7, 393);
            this.labelSink14.Name = "labelSink14";
            this.labelSink14.Size = new System.Drawing.Size(35, 13);
            this.labelSink14.TabIndex = 79;
            this.labelSink14.Text = "label3";
            // 
            // labelSink13
            // 
            this.labelSink13.AutoSize = true;
            this.labelSink13.Location = new System.Drawing.Point(7, 366);
            this.labelSink13.Name = "labelSink13";
            this.labelSink13.Size = new System.Drawing.Size(35, 13);
            this.labelSink13.TabIndex = 78;
            this.labelSink13.Text = "label3";
            // 
            // labelSink12
            // 
            this.labelSink12.AutoSize = true;
            this.labelSink12.Location = new System.Drawing.Point(7, 339);
            this.labelSink12.Name = "labelSink12";
            this.labelSink12.Size = new System.Drawing.Size(35, 13);
            this.labelSink12.TabIndex = 77;
            this.labelSink12.Text = "label3";
            // 
            // labelSink11
            // 
            this.labelSink11.AutoSize = true;
            this.labelSink11.Location = new System.Drawing.Point(6, 312);
            this.labelSink11.Name = "labelSink11";
            this.labelSink11.Size = new System.Drawing.Size(35, 13);
            this.labelSink11.TabIndex = 76;
            this.labelSink11.Text = "label3";
            // 
            // labelSink10
            // 
            this.labelSink10.AutoSize = true;
            this.labelSink10.Location = new System.Drawing.Point(7, 285);
            this.labelSink10.Name = "labelSink10";
            this.labelSink10.Size = new System.Drawing.Size(35, 13);
            this.labelSink10.TabIndex = 75;
            this.labelSink10.Text = "label3";
            // 
            // labelSink9
            // 
            this.labelSink9.AutoSize = true;
            this.labelSink9.Location = new System.Drawing.Point(7, 258);
            this.labelSink9.Name = "labelSink9";
            this.labelSink9.Size = new System.Drawing.Size(35, 13);
            this.labelSink9.TabIndex = 74;
            this.labelSink9.Text = "label3";
            // 
            // labelSink8
            // 
            this.labelSink8.AutoSize = true;
            this.labelSink8.Location = new System.Drawing.Point(6, 231);
            this.labelSink8.Name = "labelSink8";
            this.labelSink8.Size = new System.Drawing.Size(35, 13);
            this.labelSink8.TabIndex = 73;
            this.labelSink8.Text = "label3";
            // 
            // labelSink7
            // 
            this.labelSink7.AutoSize = true;
            this.labelSink7.Location = new System.Drawing.Point(7, 204);
            this.labelSink7.Name = "labelSink7";
            this.labelSink7.Size = new System.Drawing.Size(35, 13);
            this.labelSink7.TabIndex = 72;
            this.labelSink7.Text = "label3";
            // 
            // labelSink6
            // 
            this.labelSink6.AutoSize = true;
            this.labelSink6.Location = new System.Drawing.Point(7, 177);
            this.labelSink6.Name = "labelSink6";
            this.labelSink6.Size = new System.Drawing.Size(35, 13);
            this.labelSink6.TabIndex = 71;
            this.labelSink6.Text = "label3";
            // 
            // labelSink5
            // 
            this.labelSink5.AutoSize = true;
            this.labelSink5.Location = new System.Drawing.Point(7, 150);
            this.labelSink5.Name = "labelSink5";
            this.labelSink5.Size = new System.Drawing.Size(35, 13);
            this.labelSink5.TabIndex = 70;
            this.labelSink5.Text = "label3";
            // 
            // labelSink4
            // 
            this.labelSink4.AutoSize = true;
            this.labelSink4.Location = new System.Drawing.Point(7, 123);
            this.labelSink4.Name = "labelSink4";
            this.labelSink4.Size = new System.Drawing.Size(35, 13);
            this.labelSink4.TabIndex = 69;
            this.labelSink4.Text = "label3";
            // 
            // labelSink3
            // 
            this.labelSink3.AutoSize = true;
            this.labelSink3.Location = new System.Drawing.Point(7, 96);
            this.labelSink3.Name = "labelSink3";
            this.labelSink3.Size = new System.Drawing.Size(35, 13);
            this.labelSink3.TabIndex = 68;
            this.labelSink3.Text = "label3";
            // 
            // labelSink2
            // 
            this.labelSink2.AutoSize = true;
            this.labelSink2.Location = new System.Drawing.Point(7, 69);
            this.labelSink2.Name = "labelSink2";
            this.labelSink2.Size = new System.Drawing.Size(35, 13);
            this.labelSink2.TabIndex = 67;
            this.labelSink2.Text = "label3";
            // 
            // labelSink1
            // 
            this.labelSink1.AutoSize = true;
            this.labelSink1.Location = new System.Drawing.Point(7, 42);
            this.labelSink1.Name = "labelSink1";
            this.labelSink1.Size = new System.Drawing.Size(35, 13);
            this.labelSink1.TabIndex = 66;
            this.labelSink1.Text = "label3";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(113, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 13);
            this.label2.TabIndex = 65;
            this.label2.Text = "Transmitters";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(10, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 13);
            this.label1.TabIndex = 64;
            this.label1.Text = "Sinks";
            // 
            // tabCtrl1
            // 
            this.tabCtrl1.Controls.Add(this.tabPage2);
            this.tabCtrl1.Location = new System.Drawing.Point(0, 12);
            this.tabCtrl1.Name = "tabCtrl1";
            this.tabCtrl1.SelectedIndex = 0;
            this.tabCtrl1.Size = new System.Drawing.Size(697, 546);
            this.tabCtrl1.TabIndex = 3;
            this.tabCtrl1.Click += new System.EventHandler(this.tabCtrl1_Click);
            // 
            // raldaren_a2b_audioroutingtab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(699, 560);
            this.Controls.Add(this.tabCtrl1);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(715, 598);
            this.MinimumSize = new System.Drawing.Size(715, 598);
            this.Name = "raldaren_a2b_audioroutingtab";            
            this.Text = "Audio Routing Graph";
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.grpGraphicalView.ResumeLayout(false);
            this.grpGraphicalView.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabCtrl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
