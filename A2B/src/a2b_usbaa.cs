/*
 * Carries A2B register packages over an Aardvark USB adapter. Write and Read copy a package's
 * device address and protocol into the driver, build a command and address buffer through
 * a2b_baseHwDriverUtil, and hand it to AardvarkUSB. The target is the chip address under I2C, or
 * chip select 1 or 2 under SPI. A flag set by setUSBaaWriteToHardware decides whether transfers
 * reach the hardware, while packages are still marked as remotely modified. Safe-load is not
 * carried out: SafeLoad reports success and WriteSafeLoad reports failure without touching the
 * device.
 */
using A2B.AArdvark.aardvarkUSB;
using Analog.BaseLib;
using Analog.BaseLib.Channel;
using Analog.BaseLib.IC;
using Analog.Data;
using ADICtrls;
using System;

namespace A2B
{
    [PartAddresses(new int[] { 104, 106, 108, 110 })]
    [PartNumber("AD2410")]
    [PartProtocol("All")]
    [PCprotocol("AARDVARK")]
    public class a2b_usbaa : AardvarkHWDriver
    {
        // When false, Write and Read skip the hardware and capture steps, so Write returns true
        // and Read returns null.
        private bool bIssueCommand;
        // IC type passed with every Aardvark transfer from Write and Read; it is 3 until
        // a2b_setICType replaces it.
        private int _IcType = 3;

        public uint nSL_idx=0;

        public a2b_usbaa()
        {
            this.bIssueCommand = true;
        }

        /// <summary>
        /// Enable or Disable USBaa i/o to hardware
        /// </summary>
        /// <param name="status"></param>
        public void setUSBaaWriteToHardware(bool status)
        {
            this.bIssueCommand = status;
        }
       
        public override bool DoCommunicationInit()
        {
            // Initialisation only reports whether the adapter is connected; nothing is configured
            // here.
            return AardvarkUSB.IsDeivceConnected;
        }

        public void a2b_setPartProtocol(string protocol)
        {
            this._partProtocol = PartProtocol.GetNum(protocol);
        }

        // The transfer format of a part protocol number: SPI parts take SPI transfers, all
        // others I2C.
        private CommsFormat getCommsFormat(int partProtocol)
        {
            return partProtocol == PartProtocol.GetNum("SPI") ? CommsFormat.SPI : CommsFormat.I2C;
        }
        public void a2b_setICType(int ICType)
        {
            _IcType = ICType;
        }
        
        // SPI targets are chip selects: a chip address above 4 goes to select 2 and any other to
        // select 1, so address 6 yields 2 and address 3 yields 1. Under I2C the chip address
        // itself is the target. The IC name and type travel with the buffer to AardvarkUSB.
        protected bool WriteData(int spiCmdWidth, UInt32 spiCmd, UInt32 addr, int regByteLen, byte[] data, int size, string sIC, int IcType = 0)
        {
            var prot = getCommsFormat(this._partProtocol);

            var sendBuffer = a2b_baseHwDriverUtil.CreateWriteBuffer(spiCmdWidth, spiCmd, regByteLen, addr, size, data, prot.ToString());

            var target = this._chipAddress;
            if (CommsFormat.SPI == prot)
            {
                target = this._chipAddress > 4 ? 2 : 1;
            }
            return AardvarkUSB.WriteData(ref sendBuffer, sendBuffer.Length, regByteLen, target, prot, sIC, IcType);
        }

        protected bool ReadData(ref byte[] readBuf, int spiCmdWidth, uint spiCmd, uint addr, int size, int regByteLen, string sIC, int IcType = 0)
        {
            // A zero-length read fails at once, without building an address buffer or touching the
            // adapter.
            if (size == 0)
            {
                return false;
            }

            var prot = getCommsFormat(this._partProtocol);

            var addrBuff = a2b_baseHwDriverUtil.ReadAddressBuffer(spiCmdWidth, spiCmd, regByteLen, addr, prot.ToString());

            int target = this._chipAddress;

            // Same select mapping as WriteData, so a read reaches the device that a write to the
            // same chip address would.
            if (CommsFormat.SPI == prot)
            {
                if (this._chipAddress > 4)
                {
                    target = 2;
                }
                else
                {
                    target = 1;
                }
            }

            return AardvarkUSB.ReadData(ref readBuf, size, ref addrBuff, regByteLen, target, prot, sIC, IcType);
        }

        public bool Write(Package pack, bool bCaptureEnable = true)
        {
            bool written = true;
            this._chipAddress = pack.deviceAddress;
            this.SetPackPartProtocol(pack);
            // Status is set before the gate, so the package is marked even when hardware writes
            // are off.
            pack.status = ComStatus.MODIFIED_REMOTELY;
            if (this.bIssueCommand)
            {
                // Delay packages send nothing but are still echoed to the capture window when
                // capture is enabled.
                if (!(pack is PackDelay))
                {
                    written = this.WriteData(pack.spiCmdWidth, pack.spiCmd, pack.address, pack.RegisterByteLength, pack.values, pack.values.Length, (pack.chip as BaseIC).Name, this._IcType);
                }
                
                
                if (bCaptureEnable)
                {
                    a2b_baseHwDriverUtil.WriteToCaptureWindow(pack);
                }
            }
            return written;
        }

        // Returns false when any pack fails; an empty array throws when
        // packs[0] is touched.
        public override bool Write(Package[] packs)
        {
            bool result = true;
            this.SetPackPartProtocol(packs);
            for (int index = 0; index < packs.Length; ++index)
            {
                this._chipAddress = packs[index].deviceAddress;
                // Write is evaluated before the &&, so every pack is attempted even after an
                // earlier failure.
                result = this.Write(packs[index]) && result;
            }
            packs[0].status = ComStatus.MODIFIED_REMOTELY;
            return result;
        }


        public PackageReturn Read(Package pack, bool bCaptureEnable = true)
        {
            this._chipAddress = pack.deviceAddress;
            this.SetPackPartProtocol(pack);

            // SPI only - Memory Read Protection -  Do not allow read of non readable memory
            if (this.spiSpecMap != null)
            {
                // A field marked unreadable aborts the read with an exception before any transfer
                // takes place.
                MemoryField memoryField = this.spiSpecMap.GetMemoryField(pack.address);
                if (!memoryField.IsReadable)
                    throw new Exception("Try to read Not readable memory at address 0x" + memoryField.Start.ToString());
            }

            var result = false;
            byte[] buffer = new byte[pack.values.Length];

            // With hardware commands off, result stays false and the method returns null.
            if (bIssueCommand)
            {
                result = this.ReadData(ref buffer, pack.spiCmdWidth, pack.spiCmd, pack.address, pack.values.Length, pack.RegisterByteLength, (pack.chip as BaseIC).Name, this._IcType);
            }

            pack.status = ComStatus.MODIFIED_REMOTELY;

            if (!result)
            {
                return null;
            }
            else
            {
                PackageReturn returnValue = new PackageReturn();
                returnValue.Name = pack.parameterName;
                // Exact type match, so subclasses of FixInt32Package take the byte path. The raw
                // bytes go into the package, and ReturnData holds its single TruncatedValue as a
                // double.
                if (pack.GetType() == typeof(FixInt32Package))
                {
                    (pack as FixInt32Package).Values = buffer;
                    returnValue.ReturnData = new double[1];
                    returnValue.ReturnData.SetValue((pack as FixInt32Package).TruncatedValue, 0);
                    returnValue.ReturnBytes = buffer;
                }
                else
                {
                    // One buffer array becomes the package values, ReturnData and ReturnBytes
                    // alike.
                    pack.values = buffer;
                    returnValue.ReturnData = buffer;
                    returnValue.ReturnBytes = buffer;
                }

                returnValue.ReadAddress = pack.address;

                if (bCaptureEnable)
                {
                    a2b_baseHwDriverUtil.WriteToCaptureWindow(returnValue, pack.GetSender(), pack);
                }
                return returnValue;
            }
        }

        protected override bool SafeLoad(Package pack)
        {
            // Reports success without writing anything.
            return true;
        }

        protected override bool WriteSafeLoad(int pageNum, int numWordinPage, int zeroPading, byte[] addresses, params Package[] packs)
        {
            return false;
        }
    }
}
