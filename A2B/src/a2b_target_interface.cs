/*
 * Exchanges fixed-size frames of 32-bit words with an A2B target, over a USBi adapter or a stack
 * interface chosen from the AD2410's communication info. Connection must run before any transfer,
 * because it creates the usbi or oStackInterface object the transfers use. The BULKUSB choice
 * performs no transfers. Foreground Write and Read first wait for the line-fault thread and mark
 * themselves busy in static flags. BackgroundWrite and BackgroundRead spin until those flags
 * clear. Every USBi device call takes one static lock shared by all instances.
 */
using System;

using Analog.BaseLib.Channel;
using Analog.BaseLib.IC;
using ADICtrls;
using A2B.NodeProperties;
using Analog.Logging;

namespace A2B
{
    /// <summary>
    /// Derives from USBiHWDriver and passes itself as the sender of each Package it builds.
    /// </summary>
    [PartNumber("A2BDevice")]
    [PCprotocol("USBi")]
    [PartAddresses(new int[] { 226, 228, 230, 232 })]
    [AddressByteLength(1)]
    [PartProtocol("All")]
    public class a2b_target_interface :
        USBiHWDriver
    {
        // Created by Connection, and only when USBi is selected.
        public a2b_usbi usbi;
        // The owning IC of each Package built here. It stays null with the parameterless
        // constructor.
        private AD2410 tAD2410;
        // These static flags coordinate foreground and background transfers across instances by
        // busy-waiting; the device calls themselves are serialised by oUSBLock.
        private static volatile bool bUSBWriteInProgress;
        private static volatile bool bUSBReadInProgress;
        private static readonly object oUSBLock = new object();

        // Fixed at construction. Each method branches on it into a USBi path, a BULKUSB path and a
        // stack-interface path for any other value.
        private RALDAREN_A2B_TARGET_COMM_INTERFACE nCommInterface;
        public Stack_interface oStackInterface; //For USBAA-StackInterface

        // Selects USBi and does not attach an IC.
        public a2b_target_interface()
        {
            nCommInterface = RALDAREN_A2B_TARGET_COMM_INTERFACE.USBi;
        }

        public a2b_target_interface(AD2410 IcName)
        {
            nCommInterface = IcName.GetCommunicationInfo();
            tAD2410 = IcName;
        }

        // For the stack interface, success depends on ConnectionStatus being non-zero. The success
        // text is the same string returned for USBi.
        public string Connection()
        {
            if (nCommInterface == RALDAREN_A2B_TARGET_COMM_INTERFACE.USBi)
            {
                usbi = new a2b_usbi("I2C");
                return "IC Communication Setup (USBi) Successful.";
            }
            else if (nCommInterface == RALDAREN_A2B_TARGET_COMM_INTERFACE.BULKUSB)
            {
                return "IC Communication Setup Failed.";
            }
            else
            {
                oStackInterface = new Stack_interface();
                if (oStackInterface.ConnectionStatus == 0)
                    return "IC Communication Setup Failed.";
                else
                    return "IC Communication Setup (USBi) Successful.";
            }

        }
        public void Write(UInt32 n)
        {
            //Nothing to do here
        }

        // nreg must hold at least MAX_USB_BUFFER_SIZE_UINT words, and that many are sent.
        public bool Write(UInt32[] nreg)
        {
            if (nCommInterface == RALDAREN_A2B_TARGET_COMM_INTERFACE.USBi)
            {
                while (AD2410.bLineFaultThreadInProgress) ;//wait till LFD thread is finished FQMS-4084
                // The flag is set before the 50 ms pause, so background calls starting from here
                // on wait. It is cleared on both the success and the exception return of the try
                // below, which releases them.
                bUSBWriteInProgress = true;
                System.Threading.Thread.Sleep(50);

                int nLength = 0;
                Package pk = new Package(this, tAD2410);
                pk.deviceAddress = 0x0000;
                pk.RegisterByteLength = 0x02;
                // Frame layout: header 0xAD at index 0, each word little-endian from index 1 + 4k,
                // and 0xAA in the last two bytes. For example, word 0x11223344 at k = 0 fills
                // indices 1 to 4 with 0x44, 0x33, 0x22, 0x11.
                pk.values = new byte[6001];

                pk.values[0] = 0xAD;
                for (nLength = 0; nLength < RALDAREN_A2B_PropertyConstants.MAX_USB_BUFFER_SIZE_UINT; nLength++)
                {
                    pk.values[4 * nLength + 1] = (byte)nreg[nLength];
                    pk.values[4 * nLength + 2] = (byte)(nreg[nLength] >> 8);
                    pk.values[4 * nLength + 3] = (byte)(nreg[nLength] >> 16);
                    pk.values[4 * nLength + 4] = (byte)(nreg[nLength] >> 24);
                }

                pk.values[5999] = 0xaa;
                pk.values[6000] = 0xaa;

                try
                {
                    bool written;
                    lock (oUSBLock) written = usbi.Write(pk, false);
                    bUSBWriteInProgress = false;
                    return written;
                }
                catch (Exception ex)
                {
                    SigmaMessageBox.Show("Error in USBi Write function: " + ex.Message);
                    bUSBWriteInProgress = false;
                    return false;
                }

            }
            else if (nCommInterface == RALDAREN_A2B_TARGET_COMM_INTERFACE.BULKUSB)
            {
                // BULKUSB has no transfer and reports failure.
                return false;
            }
            else
            {
                // Stack-interface frame: the same little-endian words, but starting at index 0
                // with no header or trailer. Success is reported once msg_write returns.
                int nLength = 0;
                byte[] byBuffer = new byte[RALDAREN_A2B_PropertyConstants.MAX_USB_BUFFER_SIZE_BYTE];
                for (nLength = 0; nLength < RALDAREN_A2B_PropertyConstants.MAX_USB_BUFFER_SIZE_UINT; nLength++)
                {
                    byBuffer[4 * nLength] = (byte)nreg[nLength];
                    byBuffer[4 * nLength + 1] = (byte)(nreg[nLength] >> 8);
                    byBuffer[4 * nLength + 2] = (byte)(nreg[nLength] >> 16);
                    byBuffer[4 * nLength + 3] = (byte)(nreg[nLength] >> 24);
                }
                oStackInterface.msg_write(byBuffer);

                return true;
            }
        }
        // Same packet as Write, but this method waits for any foreground write and then any
        // foreground read to finish. It never sets the flags itself, but its device call is
        // serialised with the foreground calls by a shared lock.
        public bool BackgroundWrite(UInt32[] nreg)
        {
            if (nCommInterface == RALDAREN_A2B_TARGET_COMM_INTERFACE.USBi)
            {   
                int nLength = 0;
                Package pk = new Package(this, tAD2410);
                pk.deviceAddress = 0x0000;
                pk.RegisterByteLength = 0x02;
                pk.values = new byte[6001];

                pk.values[0] = 0xAD;
                for (nLength = 0; nLength < RALDAREN_A2B_PropertyConstants.MAX_USB_BUFFER_SIZE_UINT; nLength++)
                {
                    pk.values[4 * nLength + 1] = (byte)nreg[nLength];
                    pk.values[4 * nLength + 2] = (byte)(nreg[nLength] >> 8);
                    pk.values[4 * nLength + 3] = (byte)(nreg[nLength] >> 16);
                    pk.values[4 * nLength + 4] = (byte)(nreg[nLength] >> 24);
                }

                pk.values[5999] = 0xaa;
                pk.values[6000] = 0xaa;

                // Waits for a foreground write, pauses 100 ms, then waits for a foreground read.
                // The lock orders this device call against any foreground call that has started in
                // the meantime.
                try
                {
                    while (bUSBWriteInProgress) ;
                    System.Threading.Thread.Sleep(100);
                    while (bUSBReadInProgress) ;
                    lock (oUSBLock) return usbi.Write(pk, false);
                }
                catch (Exception ex)
                {
                    SigmaMessageBox.Show("Error in USBi Write function: " + ex.Message);
                    return false;
                }

            }
            else
            {
                // Only USBi supports background writes.
                return false;
            }
        }

        // Returns a MAX_USB_BUFFER_SIZE_BYTE buffer. readSuccess is set to true only after a
        // successful read and to false only on an exception. When the adapter returns null, or on
        // BULKUSB, it keeps the caller's value, so a caller that passes false sees false then.
        public byte[] Read(ref bool readSuccess)
        {
            byte[] readBuffer = new byte[RALDAREN_A2B_PropertyConstants.MAX_USB_BUFFER_SIZE_BYTE];
            if (nCommInterface == RALDAREN_A2B_TARGET_COMM_INTERFACE.USBi)
            {
               while (AD2410.bLineFaultThreadInProgress) ;//wait till LFD thread is finished FQMS-4084
                System.Threading.Thread.Sleep(50);
                bUSBReadInProgress = true;
                try
                {
                    Package pk = new Package(this, tAD2410);
                    pk.deviceAddress = 0x0000;
                    // The adapter fills this 1505-byte packet. The first byte is skipped and the
                    // next 1500 are copied out, so pk.values[1] becomes readBuffer[0].
                    pk.values = new byte[1502+3];
                    pk.RegisterByteLength = 0;
                    int nLength;
                    bool bRead;
                    lock (oUSBLock) bRead = usbi.Read(pk,false) != null;
                    if (bRead)
                    {
                        for (nLength = 0; nLength < 1500; nLength++)
                        {
                            readBuffer[nLength] = pk.values[nLength + 1];
                        }
                        readSuccess = true;
                    }
                    // Cleared whether or not data came back, so waiting background calls can
                    // proceed.
                    bUSBReadInProgress = false;
                }
                catch (Exception ex)
                {
                    readSuccess = false;
                    bUSBReadInProgress = false;
                    SigmaMessageBox.Show("Error in USBi Read function: " + ex.Message);
                }

                return readBuffer;
            }
            else if (nCommInterface == RALDAREN_A2B_TARGET_COMM_INTERFACE.BULKUSB)
            {
                return readBuffer;
            }
            else
            {
                // Stack path: msg_read fills the buffer directly, and any exception only sets
                // readSuccess to false.
                try  //usbaa
                {
                    oStackInterface.msg_read(readBuffer);
                    readSuccess = true;
                }
                catch
                {
                    readSuccess = false;
                }
                return readBuffer;
            }
        }

        // Background counterpart of Read: it builds the same packet and copies the same 1500
        // bytes, but it never sets bUSBReadInProgress and waits for both foreground flags first.
        // Non-USBi interfaces get a zeroed buffer and readSuccess is left unchanged.
        public byte[] BackgroundRead(ref bool readSuccess)
        {
            if (nCommInterface == RALDAREN_A2B_TARGET_COMM_INTERFACE.USBi)
            {
                byte[] readBuffer = new byte[RALDAREN_A2B_PropertyConstants.MAX_USB_BUFFER_SIZE_BYTE];
                try
                {
                    Package pk = new Package(this, tAD2410);
                    pk.deviceAddress = 0x0000;
                    pk.values = new byte[1502+3];
                    pk.RegisterByteLength = 0;
                    int nLength;
                    while (bUSBWriteInProgress) ;
                    System.Threading.Thread.Sleep(100);
                    while (bUSBReadInProgress) ;
                    bool bRead;
                    lock (oUSBLock) bRead = usbi.Read(pk, false) != null;
                    if (bRead)
                    {
                        for (nLength = 0; nLength < 1500; nLength++)
                        {
                            readBuffer[nLength] = pk.values[nLength + 1];
                        }
                        readSuccess = true;
                    }
                }
                catch (Exception ex)
                {
                    readSuccess = false;
                    SigmaMessageBox.Show("Error in USBi Read function: " + ex.Message);
                }
                return readBuffer;
            }
            else
            {
                return new byte[RALDAREN_A2B_PropertyConstants.MAX_USB_BUFFER_SIZE_BYTE];
            }
            
        }
    }
}
