/*
 * Routes register reads and writes for an A2B device to one of two USB adapters, and formats each
 * transfer as a row for a capture log. a2b_pc_interface creates both adapter objects but forwards
 * each call to the one chosen by nCommDev, which is fixed when the object is constructed.
 * a2b_baseHwDriverUtil holds stateless static helpers. One WriteToCaptureWindow overload renders
 * an outgoing Package and the other renders a read result. Both hand a CaptureText row to the chip
 * document's ICaptureOutput. The buffer builders lay out an optional SPI command, then an address,
 * then data, in big-endian order.
 */
using System;
using System.Collections.Generic;
using System.Text;

using ADICtrls;
using Analog.BaseLib.Capture;
using Analog.BaseLib.Channel;
using Analog.BaseLib.IC;


namespace A2B
{
    /// <summary>
    /// Every transfer method here checks nCommDev and calls either usbi or usbaa, never both.
    /// </summary>
    [PartNumber("A2BDevice")]
    [PCprotocol("USBi")]
    [PartAddresses(new int[] { 226, 228, 230, 232 })]
    [AddressByteLength(1)]
    [PartProtocol("All")]
    public class a2b_pc_interface :
        BaseHWdriver
   {
        // Every constructor creates both adapters, so each can be reached through these public
        // fields even when nCommDev selects the other one.
        public a2b_usbi usbi;
        public a2b_usbaa usbaa;
        // DoCommunicationInit reads this IC's bLogCommand, so that method needs one of the
        // constructors that take an AD2410.
        private AD2410 tAD2410;
        // Chooses the adapter for every forwarded call. It is assigned only in the constructors.
        private A2B.NodeProperties.RALDAREN_A2B_PC_A2B_COMM_INTERFACE nCommDev;
        // Protocol name handed to the selected adapter by setHardwareInterface. It defaults to
        // "I2C".
        private string _hwInterface;
        // Stored for every IC type, but only the USBaa adapter receives it.
        private A2B.NodeProperties.RALDAREN_A2B_IC_TYPE _icType;


        // Selects the USBi adapter and does not attach an AD2410.
        public a2b_pc_interface()
        {
           _hwInterface = "I2C";
           nCommDev = A2B.NodeProperties.RALDAREN_A2B_PC_A2B_COMM_INTERFACE.USBi;
            usbi = new a2b_usbi();
            usbaa = new a2b_usbaa();
        }

        // Takes the adapter choice from the IC's nCommInterface.
        public a2b_pc_interface(AD2410 IcName)
        {
           _hwInterface = "I2C";
            nCommDev = IcName.nCommInterface;
            usbi = new a2b_usbi();
            usbaa = new a2b_usbaa();
            tAD2410 = IcName;
        }

        // Records the given protocol name but does not push it to the adapter. That happens only
        // when setHardwareInterface is called.
        public a2b_pc_interface(AD2410 IcName,string hwInterface)
        {
            _hwInterface = "I2C";
            nCommDev = IcName.nCommInterface;
            _hwInterface = hwInterface;
            usbi = new a2b_usbi();
            usbaa = new a2b_usbaa();
            tAD2410 = IcName;
        }

        // Records the protocol name and passes it only to the adapter that nCommDev selects.
        public void setHardwareInterface(string intrface)
        {
            _hwInterface = intrface;
            if (nCommDev == A2B.NodeProperties.RALDAREN_A2B_PC_A2B_COMM_INTERFACE.USBi)
                usbi.a2b_setPartProtocol(_hwInterface);
            else
                usbaa.a2b_setPartProtocol(_hwInterface);
        }

        // The value is passed to the USBaa adapter as an int. With USBi it is only stored.
        public void setICType(A2B.NodeProperties.RALDAREN_A2B_IC_TYPE ICType)
        {
            _icType = ICType;
            if (nCommDev != A2B.NodeProperties.RALDAREN_A2B_PC_A2B_COMM_INTERFACE.USBi)
                usbaa.a2b_setICType((int)_icType);

        }
        // When the IC is in command-logging mode (bLogCommand), no hardware is touched and success
        // is reported. Otherwise the capture columns are set up first. Any exception during that
        // setup shows a compatibility alert and returns false before either adapter is
        // initialised.
        public override bool DoCommunicationInit()
        {
            if (!tAD2410.bLogCommand)
            {
                try
                {
                    a2b_baseHwDriverUtil.SetCaptureWindowViewForA2B(tAD2410);
                }
                catch
                {
                    Analog.Logging.SigmaMessageBox.Show("Using A2B Com driver before the release of VisualDSP++ 5.0 product is highly cautioned. The two versions may not be compatible", "Software Alert!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    return false;
                }
                // Only the selected adapter is initialised, and its result is returned as is.
                if (nCommDev == A2B.NodeProperties.RALDAREN_A2B_PC_A2B_COMM_INTERFACE.USBi)
                {
                    return usbi.DoCommunicationInit();
                }
                else
                    return usbaa.DoCommunicationInit();
            }
            else
                return true;
        }
        
        // The workaround applies only to USBi. With USBaa this always returns false.
        public bool CheckForUsbiWorkaround()
        {
            if (nCommDev == A2B.NodeProperties.RALDAREN_A2B_PC_A2B_COMM_INTERFACE.USBi)
                return usbi.chekForWorkaround();
            else
                return false;
        }

        // Has no effect unless USBi is selected.
        public void EnableUsbiWorkaround(bool Enable)
        {
            if (nCommDev == A2B.NodeProperties.RALDAREN_A2B_PC_A2B_COMM_INTERFACE.USBi)
            {
                usbi.EnableWorkaround(Enable);
                return;
            }
        }
        // Always passes true as the adapter's second argument. The frame writes in
        // a2b_target_interface pass false.
        public override bool Write(Analog.BaseLib.IC.Package pack)
        {
            if (nCommDev == A2B.NodeProperties.RALDAREN_A2B_PC_A2B_COMM_INTERFACE.USBi)
                return usbi.Write(pack, true);
            else
                return usbaa.Write(pack, true);
        }

        // With bSkip true nothing is sent and true is returned. With bSkip false the call behaves
        // like Write(pack).
        public bool Write(Analog.BaseLib.IC.Package pack, bool bSkip)
        {
            return bSkip ? true : Write(pack);
        }

        public override bool Write(Analog.BaseLib.IC.Package[] packs)
        {
            if (nCommDev == A2B.NodeProperties.RALDAREN_A2B_PC_A2B_COMM_INTERFACE.USBi)
                return usbi.Write(packs);
            else
                return usbaa.Write(packs);

        }
        // Equivalent to Read(pack, true).
        public override Analog.BaseLib.IC.PackageReturn Read(Analog.BaseLib.IC.Package pack)
        {
            if (nCommDev == A2B.NodeProperties.RALDAREN_A2B_PC_A2B_COMM_INTERFACE.USBi)
                return usbi.Read(pack, true);
            else
                return usbaa.Read(pack, true);
        }

        // bCapture is passed unchanged to the selected adapter's Read.
        public Analog.BaseLib.IC.PackageReturn Read(Analog.BaseLib.IC.Package pack, bool bCapture)
        {
            if (nCommDev == A2B.NodeProperties.RALDAREN_A2B_PC_A2B_COMM_INTERFACE.USBi)
                return usbi.Read(pack, bCapture);
            else
                return usbaa.Read(pack, bCapture);
        }

        public override Analog.BaseLib.IC.PackageReturn Read(Analog.BaseLib.IC.Package[] packs)
        {
            if (nCommDev == A2B.NodeProperties.RALDAREN_A2B_PC_A2B_COMM_INTERFACE.USBi)
                return usbi.Read(packs);
            else
                return usbaa.Read(packs);
        }

        // Calls the adapter-specific setter: setUSBiWriteToHardware for USBi, and
        // setUSBaaWriteToHardware for any other choice.
        public void setUSBiWriteToHardware(bool bEnable)
        {
            if (nCommDev == A2B.NodeProperties.RALDAREN_A2B_PC_A2B_COMM_INTERFACE.USBi)
            {
                usbi.setUSBiWriteToHardware(bEnable);
                return;
            }
            else
            {
                usbaa.setUSBaaWriteToHardware(bEnable);
            }
        }
   }

    public static class a2b_baseHwDriverUtil
   {
        /// <summary>
        /// Builds one capture row for a Package being sent. Most text fields are first set to empty
        /// strings. Each later step sits in its own empty catch, so a failure in one step (for
        /// example, a sender with no cell) only leaves that column blank and the remaining steps
        /// still run.
        /// </summary>
        public static void WriteToCaptureWindow(Analog.BaseLib.IC.Package pack)
        {
            CaptureText ct = new CaptureText();
           ct.mode = "";
           ct.time = "";
           ct.paramName = "";
           ct.paramAddress = "";
           ct.cellName = "";
           ct.paramValue = "";
           ct.paramData = "";
           ct.numBytes = "";
            StringBuilder sb = new StringBuilder();
            StringBuilder sbParamValues = new StringBuilder();

            // The IC name column is filled only when the chip is a BaseIC.
            if ((pack.chip != null) && pack.chip is Analog.BaseLib.IC.BaseIC)
            {
                ct.dsp = (pack.chip as Analog.BaseLib.IC.BaseIC).Name;
            }

            // The mode label is chosen in this order: read, then read-write, then mode 0 (delay
            // packages versus plain writes), then mode 1. Any other mode leaves the label empty.
            if (pack.read)
            {
                ct.mode = "R  ";
                ct.type = CaptureText.CaptureType.data;
            }
            else if (pack.readwrite)
            {
                ct.mode = "RW ";
                ct.type = CaptureText.CaptureType.data;
            }
            else if (pack.mode == 0)
            {
                if (pack is Analog.BaseLib.IC.PackDelay)
                {
                    ct.mode = "Delay ";
                    ct.type = CaptureText.CaptureType.ram;
                }
                else
                {
                    ct.mode = "W  ";
                    ct.type = CaptureText.CaptureType.comment;
                }
            }
            else if (pack.mode == 1)
            {
                ct.mode = "M  ";
                ct.type = CaptureText.CaptureType.delay;
            }
            // Time of day with unpadded fields. For example, 9 h 5 min 3 s 7 ms gives "9:5:3:7".
            ct.time = string.Format("{0}:{1}:{2}:{3}", DateTime.Now.Hour.ToString(),
                                                       DateTime.Now.Minute.ToString(),
                                                       DateTime.Now.Second.ToString(),
                                                       DateTime.Now.Millisecond.ToString());

            try
            {
                // The cell name is resolved only when the sender is an algorithm. The cell's
                // document must be an IDesignDoc, otherwise the catch leaves the column blank.
                if (pack.GetSender() is Analog.BaseLib.Algorithm.BaseAlgorithm)
                {
                    Analog.BaseLib.Cell.BaseCell cell = (pack.GetSender() as Analog.BaseLib.Algorithm.BaseAlgorithm).Cell;
                    ct.cellName = (cell.Document as Analog.BaseLib.IDesignDoc).GetGlobalName(cell);
                }
            }
            catch { }


            try
            {
               ct.paramName = pack.parameterName;
            }
            catch { }

            try
            {
                // Delay packages carry no address, so their address column stays blank.
                if (pack is Analog.BaseLib.IC.PackDelay)
                {
                   ct.paramAddress = "";
                }
                else
                {
                   ct.paramAddress = pack.address.ToString();
                }
            }
            catch { }
            try
            {
                if (pack is Analog.BaseLib.IC.PackDelay)
                {
                   ct.spiCmd = "";
                }
                else
                {
                    // The SPI command is printed with two hex digits per command byte. For
                    // example, spiCmdWidth 2 gives the format X4, so command 0x3 prints as 0x0003.
                    // A width of 0 means there is no command, and the column stays blank.
                    if (pack.spiCmdWidth > 0)
                    {
                        string s = (2 * pack.spiCmdWidth).ToString();

                       ct.spiCmd = string.Format("0x{0:X" + s + "}", pack.spiCmd);
                    }
                    else
                       ct.spiCmd = "";
                }
            }
            catch { }

            try
            {
                // Values are collected only when the package is not a read. Scalar values go
                // straight to paramValue. Array values build up as "a, b, c, " in sbParamValues,
                // which replaces paramValue later only if it is non-empty.
                if (!pack.read)
                {
                    if (pack is Analog.BaseLib.IC.FixInt32Package)
                    {
                       ct.paramValue = (pack as Analog.BaseLib.IC.FixInt32Package).TruncatedValue.ToString();
                    }
                    else if (pack is Analog.BaseLib.IC.FixInt32ArrayPackage)
                    {
                        foreach (double d in (pack as Analog.BaseLib.IC.FixInt32ArrayPackage).TruncatedValues)
                        {
                            sbParamValues.AppendFormat("{0}, ", d);
                        }
                    }
                    else if (pack is Analog.BaseLib.IC.FloatPackage)
                    {
                       ct.paramValue = (pack as Analog.BaseLib.IC.FloatPackage).DoubleValue.ToString();
                    }
                    else if (pack is Analog.BaseLib.IC.FloatArrayPackage)
                    {
                        foreach (double d in (pack as Analog.BaseLib.IC.FloatArrayPackage).DoubleValues)
                        {
                            sbParamValues.AppendFormat("{0}, ", d);
                        }
                    }
                }
            }
            catch { }

            try
            {
                int n = 0;
                // Each byte takes three hex characters. A two-digit value gets a leading 0 and a
                // one-digit value gets two spaces, so 0xAB prints " 0x0AB " and 0x0A prints " 0x
                // A ".
                foreach (byte b in pack.values)
                {
                    string s = b.ToString("X");
                    if (s.Length == 2)
                    {
                        s = "0" + s;
                    }
                    else
                    {
                        s = "  " + s;
                    }
                    sb.AppendFormat(" 0x{0} ", s);
                    // For programmable chips, n counts the bytes within one word, and a newline
                    // ends each word. The word length is chosen by the package address: program
                    // start, other-pack start, or parameters. For example, with a 4-byte parameter
                    // word, 8 bytes print as two lines. Other chips get no line breaks inside the
                    // dump.
                    IProgramableIC progamic = pack.chip as IProgramableIC;
                    if (progamic != null)
                    {
                        if (pack.address == progamic.InitialProgramAddress)
                        {
                            if (n++ == (progamic.ProgramOpcodeLengthInBytes - 1))
                            { sb.Append("\n"); n = 0; }
                        }
                        else if (pack.address == progamic.InitialOtherPackAddress)
                        {
                            if (n++ == (progamic.OtherPackWordLengthInBytes - 1))
                            { sb.Append("\n"); n = 0; }
                        }
                        else
                        {
                            if (n++ == (progamic.ParamWordLengthInBytes - 1))
                            { sb.Append("\n"); n = 0; }
                        }
                    }
                }
                // Adds the closing newline. numBytes is the raw byte count and does not depend on
                // the line grouping.
                sb.Append("\n");
               ct.numBytes = pack.values.Length.ToString();
            }
            catch { }
            try
            {
                // The hex dump and any array values are attached only when the package is not a
                // read, so a read request logs no data.
                if (!pack.read)
                {
                   ct.paramData = sb.ToString();
                    if (sbParamValues.Length > 0)
                       ct.paramValue = sbParamValues.ToString();
                }

                // The row reaches the log only if the chip is a BaseIC whose document implements
                // ICaptureOutput. Otherwise the exception is swallowed and nothing is logged.
                try
                {
                    ((pack.chip as Analog.BaseLib.IC.BaseIC).Document as Analog.BaseLib.Capture.ICaptureOutput).AddOutputText(ref ct, pack.RegisterByteLength);
                }
                catch { }
            }
            catch { }
        }

        /// <summary>
        /// Builds an "ACK" row for a read result. pack supplies the name, read address and returned
        /// bytes. package supplies the SPI command, chip and register length. sender is used only
        /// to find the cell name.
        /// </summary>
        public static void WriteToCaptureWindow(PackageReturn pack, object sender, Analog.BaseLib.IC.Package package)
        {
            CaptureText ct = new CaptureText();
            ct.mode = "ACK";
            ct.type = CaptureText.CaptureType.comment;
            ct.paramName = "";
            ct.paramAddress = "";
            ct.cellName = "";
            ct.paramValue = "";
            ct.paramData = "";
            ct.numBytes = "";
            ct.time = string.Format("{0}:{1}:{2}:{3}", DateTime.Now.Hour.ToString(),
                                                       DateTime.Now.Minute.ToString(),
                                                       DateTime.Now.Second.ToString(),
                                                       DateTime.Now.Millisecond.ToString());
            try
            {
                ct.paramName = pack.Name;
            }
            catch { }

            try
            {
                // Uses the same SPI command formatting as the outgoing row, read from the request
                // package.
                if (package.spiCmdWidth > 0)
                    {
                        string s = (2 * package.spiCmdWidth).ToString();

                       ct.spiCmd = string.Format("0x{0:X" + s + "}", package.spiCmd);
                    }
                    else
                       ct.spiCmd = "";
            }
            catch { }

            try
            {
                ct.paramAddress = pack.ReadAddress.ToString();
            }
            catch { }

            try
            {
                if (sender is Analog.BaseLib.Algorithm.BaseAlgorithm)
                {
                    Analog.BaseLib.Cell.BaseCell cell = (sender as Analog.BaseLib.Algorithm.BaseAlgorithm).Cell;
                    ct.cellName = (cell.Document as Analog.BaseLib.IDesignDoc).GetGlobalName(cell);
                }
            }
            catch { }

            StringBuilder sb = new StringBuilder();
            StringBuilder sbParamValues = new StringBuilder();
            try
            {
                int n = 0;
                int NumParam = 0;
                System.Collections.IEnumerable enu = null;

                // ReturnBytes either holds the bytes directly or wraps a byte[] as its first
                // element, in which case that inner array is dumped. An empty array makes
                // GetValue(0) throw, and the catch then leaves the data columns empty.
                if (pack.ReturnBytes != null)
                {
                    if (pack.ReturnBytes.GetValue(0) is byte[])
                    {
                        enu = pack.ReturnBytes.GetValue(0) as byte[];
                    }
                    else
                    {
                        enu = pack.ReturnBytes;
                    }
                    foreach (byte b in enu)
                    {
                        string s = b.ToString("X");
                        if (s.Length == 2)
                        {
                            s = "0" + s;
                        }
                        else
                        {
                            s = "  " + s;
                        }
                        sb.AppendFormat(" 0x{0} ", s);

                        // Without a programmable chip, the dump breaks after every fifth byte,
                        // because n reaches 4 on the fifth byte. Otherwise the word length is
                        // chosen by read address, as in the outgoing row. NumParam counts the
                        // completed words.
                        IProgramableIC prog = null;
                        if (package != null)
                        {
                            prog = package.chip as IProgramableIC;
                        }
                        if (prog == null)
                        {
                            if (n++ == 4)
                            {
                                sb.Append("\n");
                                n = 0;
                                NumParam++;
                            }
                        }
                        else if (pack.ReadAddress == prog.InitialProgramAddress)
                        {
                            if (n++ == (prog.ProgramOpcodeLengthInBytes - 1))
                            { sb.Append("\n"); n = 0; NumParam++; }
                        }
                        else if (pack.ReadAddress == prog.InitialOtherPackAddress)
                        {
                            if (n++ == (prog.OtherPackWordLengthInBytes - 1))
                            { sb.Append("\n"); n = 0; NumParam++; }
                        }
                        else
                        {
                            if (n++ == (prog.ParamWordLengthInBytes - 1))
                            { sb.Append("\n"); n = 0; NumParam++; }
                        }

                    }
                    sb.Append("\n");
                    ct.numBytes = pack.ReturnBytes.Length.ToString();

                    // Each completed word pairs with one decoded value, so at most NumParam
                    // entries of ReturnData are listed, one per line. For example, 10 bytes in
                    // 4-byte words give NumParam 2: two values are listed and the trailing partial
                    // word gets none.
                    if (NumParam > 0)
                    {
                        for (int k = 0; k < pack.ReturnData.Length; k++)
                        {
                            if (k >= NumParam)
                                break;
                            sbParamValues.AppendLine(pack.ReturnData.GetValue(k).ToString());
                        }
                    }
                }
            }
            catch { }

            // Unlike the outgoing row, the data is attached without regard to direction.
            try
            {
                ct.paramData = sb.ToString();
                if (sbParamValues.Length > 0)
                    ct.paramValue = sbParamValues.ToString();
                try
                {
                    ((package.chip as Analog.BaseLib.IC.BaseIC).Document as Analog.BaseLib.Capture.ICaptureOutput).AddOutputText(ref ct, package.RegisterByteLength);
                }
                catch { }
            }
            catch { }
        }

        /// <summary>
        /// Adjusts the capture view columns: "Type" is shown only for I2C, and "Address" is hidden
        /// in every case. A document that is not an ICaptureOutput throws here, and the exception
        /// is reported with a message box instead of being rethrown.
        /// </summary>
        public static void SetCaptureWindowViewForA2B(AD2410 Ic)
        {
            try
            {
                Analog.BaseLib.Capture.ICaptureOutput ico = Ic.Document as Analog.BaseLib.Capture.ICaptureOutput;
                
                if (Ic.a2bInterface == "I2C")
                    ico.ChangeColumnVisiblity("Type", true);

                ico.ChangeColumnVisiblity("Address", false);

            }
            catch
            {
                Analog.Logging.SigmaMessageBox.Show("This version of the A2B driver is not compatible with your VisualDSP++.", "Software Alert!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Builds the address phase of a read: an optional SPI command, then the address. For I2C
        /// the command is dropped by forcing its width to 0. For example, SPI with width 1, command
        /// 0x02 and 2-byte address 0x1234 gives {0x02, 0x12, 0x34}; with "I2C" the result is {0x12,
        /// 0x34}.
        /// </summary>
        public static byte[] ReadAddressBuffer(
            int spiCmdWidth, uint spiCmd,
            int addr_size, uint addr, string format)
        {
            if (format == "I2C")
            {
                spiCmdWidth = 0;
            }

            byte[] readAddress = new byte[spiCmdWidth + addr_size];

            AppendBuf(spiCmdWidth, spiCmd, ref readAddress, 0);
            // The address starts right after the command bytes, so its offset is the command width
            // after any I2C zeroing.
            AppendBuf(addr_size, addr, ref readAddress, spiCmdWidth);

            return readAddress;

        }

        /// <summary>
        /// Lays out [SPI command][address][data], leaving out the command for I2C. data must hold
        /// at least data_size bytes, and only the first data_size bytes are copied.
        /// </summary>
        public static byte[] CreateWriteBuffer(
            int spiCmdWidth, uint spiCmd,
            int addr_size, uint address,
            int data_size, byte[] data, string format)
        {
            if (format == "I2C")
            {
                spiCmdWidth = 0;
            }
            // create the write buffer
            byte[] writeBuf = new byte[data_size + addr_size + spiCmdWidth];

            AppendBuf(spiCmdWidth, spiCmd, ref writeBuf, 0);
            AppendBuf(addr_size, address, ref writeBuf, spiCmdWidth);

            // Data follows the command and address. For example, command width 1, a 2-byte address
            // and 3 data bytes give a 6-byte buffer with the data at indices 3 to 5.
            for (int i = 0; i < data_size; i++)
            {
                writeBuf[i + addr_size + spiCmdWidth] = (byte)data[i];
            }
            return writeBuf;
        }

        /// <summary>
        /// Writes the low addr_size bytes of address at nIndex, most significant first. Sizes 1 to
        /// 4 are handled. Any other size, including 0, writes nothing and leaves those positions
        /// zero. Size 1 keeps only the low byte, so 0x1234 gives 0x34.
        /// </summary>
        private static void AppendBuf(int addr_size, uint address, ref byte[] writeBuf, int nIndex)
        {
            if (addr_size == 1)
            {
                writeBuf[nIndex] = (byte)address;
            }
            else if (addr_size == 4)
            {
                writeBuf[nIndex] = (byte)((address & (uint)0xFF000000) >> 24);
                writeBuf[nIndex + 1] = (byte)((address & 0x00FF0000) >> 16);
                writeBuf[nIndex + 2] = (byte)((address & 0x0000FF00) >> 8);
                writeBuf[nIndex + 3] = (byte)(address & 0x000000FF);
            }
            else if (addr_size == 3)
            {
                writeBuf[nIndex] = (byte)((address & 0x00FF0000) >> 16);
                writeBuf[nIndex + 1] = (byte)((address & 0x0000FF00) >> 8);
                writeBuf[nIndex + 2] = (byte)(address & 0x000000FF);
            }
            else if(addr_size == 2)
            {
                writeBuf[nIndex] = (byte)((address & 0x0000FF00) >> 8);
                writeBuf[nIndex + 1] = (byte)(address & 0x000000FF);
            }
        }

        
    }
}
