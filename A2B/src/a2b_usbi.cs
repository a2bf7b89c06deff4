/*
 * Carries A2B register packages over a USBi interface, along the same package-to-transfer path as
 * the Aardvark driver. It adds an SPI select index, a per-package split delay and an address
 * increment taken from each package's ReadBackAddress. Write and Read take the chip address and
 * protocol from the package, build buffers through a2b_baseHwDriverUtil and call the USBi class;
 * setUSBiWriteToHardware gates all hardware access. SafeLoad breaks a package into pages sized by
 * the safe-load data register count and hands each page to WriteSafeLoad. WriteSafeLoad writes the
 * padded data words, then an 8-byte block with the page address and word count.
 */
using Analog.BaseLib;
using static A2B.WelriRio.A2BUSBi;
using Analog.BaseLib.Channel;
using Analog.BaseLib.IC;
using Analog.Data;
using ADICtrls;
using System;
using System.Collections.Specialized;

namespace A2B
{
    [PCprotocol("USBi")]
    [PartNumber("AD2410")]
    [PartProtocol("All")]
    [PartAddresses(new int[] { 104, 106, 108, 110 })]
    public class a2b_usbi : USBiHWDriver
    {
        // Gate for all hardware access in Write and Read; both constructors set it to true.
        private bool bIssueCommand;

        public a2b_usbi()
        {
            this.bIssueCommand = true;
        }

        // Sets the part protocol at construction, so transfers can start without calling
        // a2b_setPartProtocol.
        public a2b_usbi(string protocol)
        {
            this.bIssueCommand = true;
            this._partProtocol = PartProtocol.GetNum(protocol);
        }

        public void a2b_setPartProtocol(string protocol)  {
           this._partProtocol = PartProtocol.GetNum(protocol);
        }

        // The transfer format of a part protocol number: SPI parts take SPI transfers, all
        // others I2C.
        private A2B.WelriRio.A2BUSBi.CommsFormat getCommsFormat(int partProtocol)
        {
            return partProtocol == PartProtocol.GetNum("SPI") ? A2B.WelriRio.A2BUSBi.CommsFormat.SPI : A2B.WelriRio.A2BUSBi.CommsFormat.I2C;
        }


        // The PC protocol name and the address byte length are read from attributes on the runtime
        // type. The preserved registers are handed to DefinePreservedRegValues last, after the
        // addressing fields are set.
        public override void InitChannel(int portAddr, int portNum, int chipAddress, string protocol, params Package[] registersToPreserve)
        {
            this.portAddress = portAddr;
            this.portNumber = portNum;
            this._pcProtocol = PCprotocol.GetName(this.GetType());
            this._chipAddress = chipAddress;
            this._address_byte_length = AddressByteLength.GetAttr(this.GetType()).AddressLength;

            this._partProtocol = PartProtocol.GetNum(protocol);
            
            this.DefinePreservedRegValues(registersToPreserve);
        }

        public void setUSBiWriteToHardware(bool status)
        {
            this.bIssueCommand = status;
        }

        public bool chekForWorkaround() {
           return  A2B.WelriRio.A2BUSBi.USBi.checkForWorkaround();
         }

        public void EnableWorkaround(bool bEnable) {

            // The limit is set through a call on the USBi class rather than on this driver
            // instance: 64 bytes when enabled, 6144 when disabled.
            if (bEnable)
            {
                A2B.WelriRio.A2BUSBi.USBi.ChangeMaxDataBytes(64);
            }
            else {
                A2B.WelriRio.A2BUSBi.USBi.ChangeMaxDataBytes(6144);
            }
        }

        

        // Left empty, so no registers are written during protocol initialisation.
        public override void ProtocolInit(Analog.FixInt.RegisterGroup reg)
        {
            //This control is generic so no need do initilized the chip using registers
            
        }

        protected bool WriteData(int spiCmdWidth, UInt32 spiCmd, UInt32 addr, int regByteLen, byte[] data, int size, int AddrIncr)
        {
            // Under I2C selectIndex stays 1. Under SPI it carries a select index: address 6 gives target
            // 2 and index 2, and address 3 gives target 1 and index 4.
            int selectIndex = 1;
            A2B.WelriRio.A2BUSBi.CommsFormat commsFormat = getCommsFormat(this._partProtocol);
                      
            byte[] buffer = a2b_baseHwDriverUtil.CreateWriteBuffer(spiCmdWidth,  spiCmd, regByteLen, addr, size, data, commsFormat.ToString());

            var target = this._chipAddress;
            if (A2B.WelriRio.A2BUSBi.CommsFormat.SPI == commsFormat)
            {
                if (this._chipAddress > 4)
                {
                    target = 2;
                    selectIndex = this._chipAddress - 4;
                }
                else
                {
                    target = 1;
                    selectIndex = this._chipAddress + 1;
                }
            }
            
                // When called from Write, AddrIncr is the package's ReadBackAddress.
                return A2B.WelriRio.A2BUSBi.USBi.WriteData(ref buffer, buffer.Length, AddrIncr, commsFormat, target, selectIndex); //always use only this function
            
        }

        public bool Write(Package pack, bool bCaptureEnable = true)
        {
            bool written = true;
            this._chipAddress = pack.deviceAddress;
            this.SetPackPartProtocol(pack);
            // The chip address, protocol and status are set even when hardware access is off, in
            // which case the method returns true.
            pack.status = ComStatus.MODIFIED_REMOTELY;
            if (this.bIssueCommand)
            {
                // The split delay is set on the USBi class before each write, so every package
                // applies its own value. Delay packages are not skipped here, unlike in the
                // Aardvark driver.
                A2B.WelriRio.A2BUSBi.USBi.SetSplitPackDelay(pack.SplitDelay);

                written = this.WriteData(pack.spiCmdWidth, pack.spiCmd, pack.address, pack.RegisterByteLength, pack.values, pack.values.Length, pack.ReadBackAddress);
                if (bCaptureEnable)
                {
                    a2b_baseHwDriverUtil.WriteToCaptureWindow(pack);
                }
            }
            return written;
        }

        // Every pack is attempted, any failure makes the result false, and an empty array throws.
        public override bool Write(Package[] packs)
        {
            this.SetPackPartProtocol(packs);
            bool allWritten = true;
            for (int i = 0; i < packs.Length; i++)
            {
                this._chipAddress = packs[i].deviceAddress;
                // Batch writes always request capture.
                if (!this.Write(packs[i],true))
                {
                    allWritten = false;
                }
            }
            packs[0].status = ComStatus.MODIFIED_REMOTELY;
            return allWritten;
        }

        protected bool ReadData(ref byte[] readBuf, int spiCmdWidth, uint spiCmd, uint addr, int size, int regByteLen, int addrIncr = 0)
        {
            if (size == 0)
            {
                return false;
            }

            A2B.WelriRio.A2BUSBi.CommsFormat commsFormat = getCommsFormat(this._partProtocol);

            //A truncated address buffer is used during a read operation since we'll be receiving the same length 
            //as was transmitted.
          
            byte[] addr_buf = a2b_baseHwDriverUtil.ReadAddressBuffer(spiCmdWidth, spiCmd, regByteLen, addr, commsFormat.ToString());

            int target = this._chipAddress;
            
            int selectIndex = 1;
            // Same chip-select and select-index mapping as WriteData, so reads and writes address
            // the same device.
            if (A2B.WelriRio.A2BUSBi.CommsFormat.SPI == commsFormat)
            {
                if (this._chipAddress > 4)
                {
                    target = 2;
                    selectIndex = this._chipAddress - 4;
                }
                else
                {
                    target = 1;
                    selectIndex = this._chipAddress + 1;
                }
            }

            return A2B.WelriRio.A2BUSBi.USBi.ReadData(ref readBuf, size, ref addr_buf, addrIncr, commsFormat, target, selectIndex);
        }

        public PackageReturn Read(Package pack, bool bCaptureEnable = true)
        {
            this._chipAddress = pack.deviceAddress;
            this.SetPackPartProtocol(pack);

            // SPI only - Memory Read Protection -  Do not allow read of non readable memory
            if (this.spiSpecMap != null)
            {
                Analog.Data.MemoryField memoryField = this.spiSpecMap.GetMemoryField(pack.address);
                if (!memoryField.IsReadable)
                    throw new Exception("Try to read Not readable memory at address 0x" + memoryField.Start.ToString());
            }

            var result = false;
            byte[] buffer = new byte[pack.values.Length];

            // With hardware off, result stays false and null is returned.
            if (bIssueCommand)
            {
                result = this.ReadData(ref buffer, pack.spiCmdWidth, pack.spiCmd, pack.address, pack.values.Length, pack.RegisterByteLength, pack.ReadBackAddress);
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
                // Exact type match, so subclasses of FixInt32Package take the byte path, where one
                // array serves as values, ReturnData and ReturnBytes.
                if (pack.GetType() == typeof(Analog.BaseLib.IC.FixInt32Package))
                {
                    (pack as FixInt32Package).Values = buffer;
                    returnValue.ReturnData = new double[1];
                    returnValue.ReturnData.SetValue((pack as FixInt32Package).TruncatedValue, 0);
                    returnValue.ReturnBytes = buffer;

                }
                else
                {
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
            // spiSpecMap must be a SigmaSpiSpecMap, or the cast throws. DSize serves as the word
            // count of a full page.
            MemoryField safeLoadDataRegs = ((SigmaSpiSpecMap)this.spiSpecMap).SafeLoadDataRegs;
            int DSize = (int)safeLoadDataRegs.Size;

            this.SetPackPartProtocol(pack);
            MemoryField memoryField = this.spiSpecMap.GetMemoryField(pack.address);

            int WordBytes = this.spiSpecMap.ParameterRam.BytesWrite;
            // The safe-load data register width beyond one RAM word counts as address bytes; it is
            // passed to WriteSafeLoad as padding.
            int AddrBytes = safeLoadDataRegs.BytesWrite - this.spiSpecMap.ParameterRam.BytesWrite;



            // The word width follows the memory holding the address: parameter RAM, or the target
            // RAM on a SpiSpecMap1940. An address in neither is refused with false before anything
            // is written.
            if (this.spiSpecMap.ParameterRam.Contain(pack.address)) { 
                WordBytes = this.spiSpecMap.ParameterRam.BytesWrite;
                AddrBytes = safeLoadDataRegs.BytesWrite - this.spiSpecMap.ParameterRam.BytesWrite;
            }
            else if (this.spiSpecMap is SpiSpecMap1940) {
                var target = ((SpiSpecMap1940)this.spiSpecMap).TargetRam;
                if (target.Contain(pack.address))
                {
                    WordBytes = target.BytesWrite;
                    AddrBytes = safeLoadDataRegs.BytesWrite - target.BytesWrite;
                }
                else {
                    return false;
                }

            }
            else {
                return false;
            }

            // Example: DSize 5 and WordBytes 4 give 20-byte pages. 48 bytes make numPages 2 with
            // remainder 8, so three address pairs are fetched; pages 0 and 1 carry 5 words each
            // and page 2 carries 2. A pageBytes of zero leaves numPages at 0.
            var pageBytes = DSize * WordBytes;
            var numPages = 0;
            if (pageBytes > 0)
                numPages = pack.values.Length / pageBytes;


            if (numPages < 1)
            {
                // Less than a full page becomes one page-0 write of length / WordBytes words; for
                // example, 12 bytes of 4-byte words gives 3.
                int numWords = pack.values.Length / WordBytes;
                var singlePageAddresses = GetAddresses(pack, numWords, true);
                return WriteSafeLoad(0, numWords, AddrBytes, singlePageAddresses, pack);
            }

            
            var remainderBytes = pack.values.Length % pageBytes;
            // One address pair per page, counting a partial last page; WriteSafeLoad reads pair
            // pageNum from this array.
            var addr = GetAddresses(pack, numPages + ((remainderBytes == 0)?0:1), true);
            bool err = false;
            
            //Writing all but the last page
            for (int i = 0; i < numPages; i++)
            {
                // Every page is attempted, and a failure only sets err.
                if (!WriteSafeLoad(i, DSize, AddrBytes, addr, pack))
                {
                    err = true;
                }

            }

            //Writing the Last page  
            if ( remainderBytes > 0)
            {
                if (!WriteSafeLoad(numPages, remainderBytes / WordBytes, AddrBytes, addr, pack))
                {
                    err = true;
                }

            }


            

            return !err;
        }

        protected override bool WriteSafeLoad(int pageNum, int numWordinPage, int zeroPading, byte[] addresses, params Package[] packs)
        {
            MemoryField safeLoadDataRegs = ((SigmaSpiSpecMap)this.spiSpecMap).SafeLoadDataRegs;
            MemoryField safeLoadAddrRegs = ((SigmaSpiSpecMap)this.spiSpecMap).SafeLoadAddressRegs;
            int DSize = (int)safeLoadDataRegs.Size;


            int dataIndex = 0;
            // Each word is written at the data register width, led by zeroPading zero bytes. With a
            // single pack the words are taken from consecutive bytes; with several packs, each pack
            // supplies one word.
            byte[] data = new byte[numWordinPage * safeLoadDataRegs.BytesWrite];
            for (int wordIndex = 0; wordIndex < numWordinPage; ++wordIndex)
            {
                //dataSize
                for (int byteIndex = 0; byteIndex < safeLoadDataRegs.BytesWrite; ++byteIndex)
                {
                    // Single-pack example: BytesWrite 5 and zeroPading 1 leave 4 data bytes per
                    // word. With DSize 5, page 1 word 2 is word 7, so its bytes come from values
                    // 28 to 31 and fill positions 1 to 4 after a leading zero.
                    if (byteIndex < zeroPading)
                        data[dataIndex] = 0;
                    else
                        data[dataIndex] = packs.Length ==1 ?  packs[0].values[(pageNum * DSize + wordIndex) * (safeLoadDataRegs.BytesWrite - zeroPading) + byteIndex - zeroPading] : packs[pageNum * DSize + wordIndex].values[byteIndex - zeroPading];
                    ++dataIndex;
                }
            }
            bool err = false;
            // The data block goes out first, from the first safe-load data register, as dataIndex
            // bytes, which is numWordinPage times the register width.
            if (!this.WriteData( (int)safeLoadDataRegs.Start, 0, data, dataIndex))
            {
                err = true;
            }


            // In the address-and-count block, bytes 2 and 3 are this page's address pair and bytes
            // 6 and 7 are the word count taken through the byte1 and byte0 sections; the other
            // bytes stay zero. It is written even if the data write failed, and either failure
            // makes the result false.
            byte[] buffer = new byte[8];
            BitVector32 wordCount = new BitVector32(numWordinPage);
            buffer[0] = 0;
            buffer[1] = 0;
            buffer[2] = addresses[pageNum * 2];
            buffer[3] = addresses[(pageNum * 2+1)];
            buffer[4] = 0;
            buffer[5] = 0;
            buffer[6] = (byte)wordCount[BaseHWdriver.byte1];
            buffer[7] = (byte)wordCount[BaseHWdriver.byte0];
            if (!this.WriteData((int)safeLoadAddrRegs.Start, 0, buffer, 8))
            {
                err = true;
            }

            return !err;
        }


    }
}
