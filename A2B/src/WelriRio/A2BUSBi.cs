/*
 * Drives one USB device, found by a fixed vendor and product ID through the CyUSB library, by
 * sending vendor control requests on its control endpoint: register writes and reads, device
 * reset, board power, LED and a reset toggle. A read first sends the register address with a
 * write-read request, then a read request, and polls the device's status requests until it reports
 * success. A write sends the bytes and polls the write status the same way. Transfers longer than
 * _maxDataBytes are split into segments whose size is a whole number of registers, and each
 * segment calls the same method again with an advanced 16-bit address. Every request sets Target,
 * ReqType, ReqCode, Value and Index on the one shared endpoint just before its Write or Read, so
 * requests depend on that sequence not being interleaved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CyUSB;

namespace A2B.WelriRio
{
    public sealed class A2BUSBi : IDisposable
    {
        /// <summary>
        /// Convert.ToInt32 with base 16 accepts the "0x" prefix; the pair is used as the lookup key
        /// in the CyUSB device list.
        /// </summary>
        private readonly int idVendor = Convert.ToInt32("0x456", 16);
        private readonly int idProduct = Convert.ToInt32("0x7031", 16);

        /// <summary>
        /// Vendor request codes placed in ReqCode; the device acts on the code, and Value and Index
        /// carry its arguments.
        /// </summary>
        private readonly byte CMD_WRITE = 0xB2;
        private readonly byte CMD_WRITE_READ = 0xB3;
        private readonly byte CMD_READ = 0xB4;

        private readonly byte CMD_CHECK_WRITE = 0xB5;
        private readonly byte CMD_CHECK_READ = 0xB6;
        private readonly byte CMD_RESET = 0xB7;
        private readonly byte CMD_POWERBOARD = 0xB8;
        private readonly byte CMD_LED = 0xB9;
        private readonly byte CMD_RESET_TOGGLE = 0xBA;

        /// <summary>
        /// Transfers with len above this are split into segments; 6144 is the one value for which
        /// checkForWorkaround reports false.
        /// </summary>
        private int _maxDataBytes = 64;
        /// <summary>
        /// Milliseconds slept after each unsplit I2C write, before the write status is polled.
        /// </summary>
        private int _splitDelay = 0;
        public void ChangeMaxDataBytes(int maxDataBytes)
        {
            _maxDataBytes = maxDataBytes;
        }

        public void SetSplitPackDelay(int splitDelay)
        {
            _splitDelay = splitDelay;
        }

        /// <summary>
        /// Returns false when no device was found. Otherwise it aborts pending control transfers,
        /// resets the endpoint, then returns the device reset result.
        /// </summary>
        public bool Reset()
        {
            if ((null == _dauDevice) || (null == _ctrlEndPt))
            {
                return false;
            }

            _ctrlEndPt.Abort();
            _ctrlEndPt.Reset();
            return _dauDevice.Reset();
        }

        public bool ResetDevice()
        {
            if (null == _ctrlEndPt)
            {
                return false;
            }

            _ctrlEndPt.Target = 0x00;
            // 0x40 is the USB request type for host-to-device, vendor, device recipient; the
            // request carries no payload, only ReqCode.
            _ctrlEndPt.ReqType = 0x40;
            _ctrlEndPt.ReqCode = CMD_RESET;
            _ctrlEndPt.Value = 0;
            _ctrlEndPt.Index = 0;
            int a = 0;
            byte[] foo = new byte[0];

            return _ctrlEndPt.Write(ref foo, ref a);
        }

        public bool ResetDeviceToggle(bool bEnabled)
        {
            if (null == _ctrlEndPt)
            {
                return false;
            }

            _ctrlEndPt.Target = 0x00;
            _ctrlEndPt.ReqType = 0x40;
            _ctrlEndPt.ReqCode = CMD_RESET_TOGGLE;
            // The flag travels in Value as 1 or 0 with an empty payload, as in PowerBoard and
            // EnableLED.
            _ctrlEndPt.Value = (ushort)((bEnabled) ? 1 : 0);
            _ctrlEndPt.Index = 0;
            int a = 0;
            byte[] foo = new byte[0];

            return _ctrlEndPt.Write(ref foo, ref a);
        }

        public bool PowerBoard(bool bEnablePower)
        {
            if (null == _ctrlEndPt)
            {
                return false;
            }

            _ctrlEndPt.Target = 0x00;
            _ctrlEndPt.ReqType = 0x40;
            _ctrlEndPt.ReqCode = CMD_POWERBOARD;
            _ctrlEndPt.Value = (ushort)((bEnablePower) ? 1 : 0);
            _ctrlEndPt.Index = 0;
            int a = 0;
            byte[] foo = new byte[0];

            return _ctrlEndPt.Write(ref foo, ref a);
        }

        public bool EnableLED(bool bEnable)
        {
            if (null == _ctrlEndPt)
            {
                return false;
            }

            _ctrlEndPt.Target = 0x00;
            _ctrlEndPt.ReqType = 0x40;
            _ctrlEndPt.ReqCode = CMD_LED;
            _ctrlEndPt.Value = (ushort)((bEnable) ? 1 : 0);
            _ctrlEndPt.Index = 0;
            int a = 0;
            byte[] foo = new byte[0];

            return _ctrlEndPt.Write(ref foo, ref a);
        }
        
        /// <summary>
        /// Returns false only when the segment limit is exactly 6144; any other value gives true.
        /// </summary>
        public bool checkForWorkaround()
        {
            if (_maxDataBytes == 6144)
            {
                return false; // don't need to break it up into chuncks..
            }

            return true;
        }
        public enum CommsFormat:ushort
        {
            I2C = 0x0000,
            SPI = 0x0001,
            A2BSPI = 0x0002,
        }
        /// <summary>
        /// buf must hold at least len bytes. For SPI the first byte of byteAddress goes in Value
        /// and the rest is sent as the address. Because byteAddress is by ref, the caller's
        /// reference is replaced by the shifted copy on non-I2C formats.
        /// </summary>
        public bool ReadData(ref byte[] buf, int len, ref byte[] byteAddress, int regByteLen, CommsFormat format, int chipAddress, int clatch)
        {
            if (!_bIsDeviceConnected
                || ( null == _ctrlEndPt )
                )
            {
                return false;
            }

            if (buf.Length < len)
            {
                return false;
            }

            int a = _maxDataBytes;

            if (len > a)
            {
                // loop it..
                if (regByteLen <= 0)
                {
                    return false;
                }

                // Rounds the segment down to whole registers, e.g. limit 64 with regByteLen 3
                // gives 63. Then len 200 needs ceil(200/63) = 4 reads of 63, 63, 63 and 11 bytes,
                // with addr advancing by 21 after each full one.
                a = (a / regByteLen) * regByteLen;

                // Needs at least two address bytes, read big-endian. They are rewritten into
                // byteAddress each pass because the recursive call may have replaced that array
                // with a shifted copy.
                ushort addr = (ushort)((byteAddress[0] << 8) | byteAddress[1]);
                int lenSegments = (int)Math.Ceiling((float)len / (float)a);

                byte[] segment = new byte[a];
                int cCurrIndex = 0;
                for (int c = 0; c < lenSegments; c++)
                {
                    byteAddress[0] = (byte)(addr >> 8);
                    byteAddress[1] = (byte)(addr & 0x00FF);
                    int cLen = Math.Min(a, len - cCurrIndex);

                    // cLen never exceeds a and segment holds a bytes, so the nested call takes the
                    // single-transfer path.
                    if (!ReadData(ref segment, cLen, ref byteAddress, regByteLen, format, chipAddress, clatch))
                    {
                        return false;
                    }

                    for (int x = 0; x < cLen; x++)
                    {
                        buf[cCurrIndex + x] = segment[x];
                    }

                    addr += (ushort)(cLen / regByteLen);
                    cCurrIndex += cLen;
                }

                return true;
            }

            ushort wValueSoftCSLow = 0x00;

            if (CommsFormat.I2C != format)
            {
                if (0 == byteAddress.Length)
                {
                    return false;
                }
                wValueSoftCSLow = byteAddress[0];
            }

            // Builds Index with the format code in the low byte and clatch in the high byte.
            // 0xFF00 ANDed with (clatch << 8 | 0xFF) keeps only clatch's low byte, e.g. I2C with
            // clatch 3 gives 0x0300.
            ushort indexLSB = (ushort)format;
            indexLSB |= 0xFF00;
            ushort clatchMask = (ushort)((clatch << 8) | 0xFF);
            indexLSB &= clatchMask;

            _ctrlEndPt.Target = 0x00;
            _ctrlEndPt.ReqType = 0x40;
            _ctrlEndPt.ReqCode = CMD_WRITE_READ;

            if (CommsFormat.SPI == format)
            {
                _ctrlEndPt.Value = wValueSoftCSLow;
            }
            else
            {
                // The lowest bit is shifted out, e.g. chip address 0xD0 becomes 0x68.
                _ctrlEndPt.Value = (ushort)(chipAddress >> 1);
            }
            

            int addressLength;
            if (CommsFormat.I2C != format)
            {
                // Both non-I2C formats send format code 2 in the low byte here, whichever format
                // was passed.
                _ctrlEndPt.Index = (ushort)(0xFF02 & clatchMask);
                addressLength = byteAddress.Length;
                // Drops the first address byte, which for SPI has already gone out in Value. The
                // copy keeps the original length, and only addressLength minus one bytes are sent.
                byteAddress = arraySlice(ref byteAddress, 1, addressLength);
                addressLength--;
            }
            else
            {
                _ctrlEndPt.Index = indexLSB;
                addressLength = byteAddress.Length;
            }

            if (!_ctrlEndPt.Write(ref byteAddress, ref addressLength))
            {
                return false;
            }

            // A 2 ms pause before polling whether the address write finished.
            System.Threading.Thread.Sleep(2);

            if ((byteAddress.Length != 0) && (!waitForWrite(chipAddress)))
            {
                return false;
            }

            _ctrlEndPt.Target = 0x00;
            _ctrlEndPt.ReqType = 0x40;
            _ctrlEndPt.ReqCode = CMD_READ;
            _ctrlEndPt.Value = (ushort)(chipAddress >> 1);
            // The read request uses indexLSB, so it carries the caller's actual format code even
            // where the address write sent code 2.
            _ctrlEndPt.Index = indexLSB;

            if (!_ctrlEndPt.Read(ref buf, ref len))
            {
                return false;
            }

            // Polls with len as Read passed it back; a zero len makes waitForRead fail at once.
            if (!waitForRead(chipAddress, len))
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Returns end - start + 1 elements but copies only end - start of them, so the last slot
        /// stays zero. For example, a length-4 source with start 1 and end 4 gives source[1],
        /// source[2], source[3], 0. A negative end counts back from the source length.
        /// </summary>
        public byte[] arraySlice(ref byte[] source, int start, int end)
        {
            // Handles negative ends.
            if (end < 0)
            {
                end = source.Length + end;
            }
            int len = end - start + 1;

            // Return new array.
            byte[] res = new byte[len];

            for (int i = 0; i < end - start; i++)
            {
                res[i] = source[start + i];
            }
            return res;
        }
        /// <summary>
        /// In the split path the first two bytes of buf are the big-endian start register and the
        /// rest is data. For non-I2C formats the first byte is removed before sending, and for SPI
        /// it also goes in Value.
        /// </summary>
        public bool WriteData(ref byte[] buf, int len, int regByteLen, CommsFormat format, int chipAddress, int clatch)
        {
            if ( !_bIsDeviceConnected 
                || ( null == _ctrlEndPt )
                )
            {
                return false;
            }
			
            // setup the pipe and send bytes
            _ctrlEndPt.Target = 0x00;
            _ctrlEndPt.ReqType = 0x40;
            _ctrlEndPt.ReqCode = CMD_WRITE;
            if (CommsFormat.SPI == format)
            {
                _ctrlEndPt.Value = buf[0];
            }
            else
            {
                _ctrlEndPt.Value = (ushort)((chipAddress >> 1));
            }
            

            if (CommsFormat.I2C == format)
            {
                // Index uses the same scheme as ReadData: format code low, clatch's low byte high.
                // Recursive segment calls set it again for themselves.
                _ctrlEndPt.Index = (ushort)((ushort)format | 0xFF00);
                ushort clatchMask = (ushort)((clatch << 8) | 0xFF);
                _ctrlEndPt.Index &= clatchMask;
            }
            else
            {
                _ctrlEndPt.Index = 0xFF02;
                ushort clatchMask = (ushort)((clatch << 8) | 0xFF);
                _ctrlEndPt.Index &= clatchMask;
            }

            // make sure that we have enough data before beginning the write
            if (buf.Length < len)
            {
                return false;
            }

            int a = _maxDataBytes;

            if (len > a)
            {
                // loop it..
                if (regByteLen <= 0)
                {
                    return false;
                }


                // Each segment keeps two address bytes plus whole registers, e.g. limit 64 with
                // regByteLen 4 gives 2 + 60 = 62. Then len 130 holds 128 data bytes, sent as
                // ceil(128/60) = 3 segments of 60, 60 and 8, with addr advancing by 15 per full
                // segment.
                a = ((a - 2) / regByteLen) * regByteLen + 2;

                ushort addr = (ushort)((buf[0] << 8) | buf[1]);
                int lenSegments = (int)Math.Ceiling((float)(len - 2) / (float)(a - 2));

                byte[] segment = new byte[a];
                // Data starts after the two address bytes of buf.
                int cCurrIndex = 2;
                for (int c = 0; c < lenSegments; c++)
                {
                    segment[0] = (byte)(addr >> 8);
                    segment[1] = (byte)(addr & 0x00FF);
                    int cLen = 0;

                    cLen = 2;
                    
                    // Fills the segment after its address header until it is full or buf runs out.
                    for (; (cLen < a) && (cCurrIndex < len); cLen++)
                    {
                        segment[cLen] = buf[cCurrIndex++];
                    }

                    if (!WriteData(ref segment, cLen, regByteLen, format, chipAddress, clatch))
                    {
                        return false;
                    }

                    addr += (ushort)((cLen - 2) / regByteLen);
                }

                return true;
            }

            int ccLen;

            if (CommsFormat.I2C == format)
            {
                ccLen = len;
            }
            else
            {
                ccLen = len;
                // Removes the leading byte before sending, and the caller's buf reference is
                // replaced by the shifted copy.
                buf = arraySlice(ref buf, 1, ccLen);
                ccLen--;
            }
            if (!_ctrlEndPt.Write(ref buf, ref ccLen))
            {
                return false;
            }
            if (CommsFormat.I2C == format)
            {
                // Only I2C writes wait _splitDelay before polling; other formats poll at once.
                System.Threading.Thread.Sleep(_splitDelay); // give A2B time to work..
            }
            return waitForWrite(chipAddress);
        }

        /// <summary>
        /// Status byte values the device returns for the check-read and check-write requests.
        /// </summary>
        public enum TransferStatus
        {
            None = 0x00,
            Success = 0x01,
            Writing = 0x02,
            Failed = 0x03,
            Error = 0x04,
            Exception = 0x05,
        }

        /// <summary>
        /// Reads one status byte. A failed read, or a byte above Exception's value, is reported as
        /// Exception, so callers always get a defined member.
        /// </summary>
        private TransferStatus GetReadStatus(int chipAddress)
        {
            _ctrlEndPt.Target = 0x00;
            _ctrlEndPt.ReqType = 0x40;
            _ctrlEndPt.ReqCode = CMD_CHECK_READ;
            _ctrlEndPt.Value = (ushort)((chipAddress >> 1));
            _ctrlEndPt.Index = 0x00;
            int bufLen = 1;
            byte[] bufRead = new byte[1];
            bufRead[0] = 0x00;

            if (!_ctrlEndPt.Read(ref bufRead, ref bufLen)
                || (bufRead[0] > ((byte)TransferStatus.Exception))
                )
            {
                return TransferStatus.Exception;
            }

            return (TransferStatus)bufRead[0];
        }
        private TransferStatus GetWriteStatus(int chipAddress)
        {
            _ctrlEndPt.Target = 0x00;
            _ctrlEndPt.ReqType = 0x40;
            _ctrlEndPt.ReqCode = CMD_CHECK_WRITE;
            _ctrlEndPt.Value = (ushort)((chipAddress >> 1));
            _ctrlEndPt.Index = 0x00;
            int bufLen = 1;
            byte[] bufWrite = new byte[1];
            bufWrite[0] = 0x00;

            if (!_ctrlEndPt.Read(ref bufWrite, ref bufLen)
                || (bufWrite[0] > ((byte)TransferStatus.Exception))
                )
            {
                return TransferStatus.Exception;
            }

            return (TransferStatus)bufWrite[0];
        }

        /// <summary>
        /// Set only by initDevice. ReadData and WriteData test it as well as the endpoint because
        /// _ctrlEndPt keeps its last value after a removal.
        /// </summary>
        private bool _bIsDeviceConnected = false;
        public bool IsDeivceConnected
        {
            get
            {
                return _bIsDeviceConnected;
            }
        }

        public delegate void PnPCallback(bool bDeviceConnected);
        private PnPCallback _pnpCallback;
        /// <summary>
        /// Lock-free subscribe and unsubscribe: the combined delegate is swapped in only if the
        /// field still holds the value read. Otherwise the loop retries with the newer value, so
        /// concurrent changes are not lost.
        /// </summary>
        public event PnPCallback PnPCallbackEvent
        {
            add
            {
                PnPCallback previous;
                PnPCallback cb = _pnpCallback;
                do
                {
                    previous = cb;
                    PnPCallback combined = (PnPCallback)
                        Delegate.Combine(previous,value);
                    cb = System.Threading.Interlocked.CompareExchange(ref _pnpCallback, 
                        combined, previous);
                } while ((object)cb != previous);
            }

            remove
            {
                PnPCallback previous;
                PnPCallback cb = _pnpCallback;
                do
                {
                    previous = cb;
                   PnPCallback reduced = (PnPCallback)
                        Delegate.Remove(previous,value);
                    cb = System.Threading.Interlocked.CompareExchange(ref _pnpCallback, 
                        reduced, previous);
                } while ((object)cb != previous);
            }
        }

        /// <summary>
        /// Builds the device list of CyUSB-driver devices with the plug-and-play handler attached,
        /// then looks up the target device.
        /// </summary>
        private A2BUSBi()
        {
            //setup app PnP handling
            _evHandler = new App_PnP_Callback(PnP_Event_Handler);
            //setup USBDeviceList
            _usbDevices = new USBDeviceList(CyConst.DEVICES_CYUSB, _evHandler);
            
            initDevice();
        }
        private void initDevice()
        {
            if (0 < _usbDevices.Count)
            {
                // Looks up by vendor and product ID; the as cast leaves null if the entry is not a
                // CyUSBDevice.
                _dauDevice = _usbDevices[idVendor,idProduct] as CyUSBDevice;
            }

            if (null != _dauDevice)
            {
                _bIsDeviceConnected = true;

                // ControlEndPt
                _ctrlEndPt = _dauDevice.ControlEndPt;
                // Sets a timeout of 1000 on control transfers made through this endpoint.
                _ctrlEndPt.TimeOut = 1000;
            }
            else
            {
                _bIsDeviceConnected = false;
            }
        }

        /// <summary>
        /// Polls the write status up to 101 times, with a 100-iteration spin before each poll and a
        /// 1 ms sleep after each unsuccessful one. Success returns true, and any status other than
        /// Writing ends with false at once.
        /// </summary>
        private bool waitForWrite(int chipAddress)
        {
            int totalTimeoutSinceRetring = 0;

            // make sure that the write has completed
            while (true)
            {
                System.Threading.Thread.SpinWait(100);
                totalTimeoutSinceRetring++;

                TransferStatus status = GetWriteStatus(chipAddress);
                if (TransferStatus.Success == status)
                {
                    return true;
                }

                System.Threading.Thread.Sleep(1);

                if ((status != TransferStatus.Writing) || (totalTimeoutSinceRetring > 100))
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// Allows min(len, 1000) * 10 polls, e.g. 40 for len 4 and 10000 for any len from 1000 up.
        /// Only None keeps it polling; any other non-success status fails immediately.
        /// </summary>
        private bool waitForRead(int chipAddress, int len)
        {
            int totalTimeoutSinceRetring = 0;
            int max = ((len < 1000) ? len : 1000) * 10;
            while (totalTimeoutSinceRetring < max)
            {
                
                System.Threading.Thread.SpinWait(1);
                totalTimeoutSinceRetring++;

                TransferStatus status = GetReadStatus(chipAddress);
                if (TransferStatus.Success == status)
                {
                    return true;
                }
                
                System.Threading.Thread.Sleep(1);

                if ((status == TransferStatus.None) && (totalTimeoutSinceRetring <= max))
                {
                    continue ;
                }

                return false;
            }

            return false;
        }

        /// <summary>
        /// On removal it drops the removed handle and searches again; on arrival it re-enumerates
        /// and searches again. Subscribers are then told the current connection state after every
        /// event, including ones of other types.
        /// </summary>
        private void PnP_Event_Handler(IntPtr pnpEvent, IntPtr hRemovedDevice)
        {
            if (pnpEvent.Equals(CyConst.DBT_DEVICEREMOVECOMPLETE))
            {
                _usbDevices.Remove(hRemovedDevice);
                _dauDevice = null;
                initDevice();
            }
            if (pnpEvent.Equals(CyConst.DBT_DEVICEARRIVAL))
            {
                _usbDevices.Add();
                initDevice();
            }


            if (null != _pnpCallback)
            {
                _pnpCallback(_bIsDeviceConnected);
            }
        }
        /// <summary>
        /// Disposes only the device list, which the single shared instance owns.
        /// </summary>
        public void Dispose()
        {
            if (null != _usbDevices)
            {
                _usbDevices.Dispose();
            }
        }

        #region class variables
        /// <summary>
        /// Created once by the static constructor and returned by USBi, so every caller shares one
        /// device connection and endpoint.
        /// </summary>
        private static readonly A2BUSBi singletonInst;

        private CyUSB.App_PnP_Callback _evHandler;
        private CyUSB.CyUSBDevice _dauDevice;
        private CyUSB.USBDeviceList _usbDevices;
        private CyUSB.CyControlEndPoint _ctrlEndPt;
        #endregion
        #region public methods
        public static A2BUSBi USBi
        {
            get
            {
                return singletonInst;
            }
        }
        #endregion

        /// <summary>
        /// Runs before the type is first used, so the device search happens at that point.
        /// </summary>
        static A2BUSBi()
        {
            singletonInst = new A2BUSBi();
        }
    }
}
