/*
 * Models one queued access to a chip. A Package carries the sender, the target chip, a register
 * address, the bytes to write or read, and scheduling and status fields. Every constructor starts
 * mode, protocol and waitTime at -1, priority at Medium and status at None. The two static Compare
 * methods check a written reference package against a read-back PackageReturn or against another
 * Package. They return an empty string on a match, or else a message about the first difference.
 * PackDelay reuses the same shape for a pause, holding the wait time in two value bytes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using A2BConfigurator.Model;

using Analog.BaseLib.IC;
namespace Analog.BaseLib.IC
{
    [Serializable]
    public class Package
    {
        public object sender;
        public object chip;
        public int mode;
        public int waitTime;
        public PriorityLevel priority;
        public string specialformat;
        public bool isstatic;
        public bool read;
        public bool readwrite;
        public string FriendlyName;
        public string parameterName;
        public uint address;
        public byte[] values;
        public bool capture = true;
        public int deviceAddress = -1;
        public bool export = true;
        private bool _is_lower_memory = true;
        public int addrWidth = 2;
        public int ReadBackAddress;
        public object data;
        public ComStatus status;
        public int RegisterByteLength;
        public int SplitDelay;
        public int coreid;
        public int protocol;
        public int algbaseaddress = -1;
        public int algbaseaddressoffset = -1;
        public int repnumber = -1;
        /// <summary>
        /// Addresses the access by parameter name: address stays 0, there are no value bytes, and
        /// read and readwrite keep their default false.
        /// </summary>
        public Package(object sender_, object chip_, string parameterName_)
        {
            sender = sender_;
            chip = chip_;
            mode = -1;
            protocol = -1;
            waitTime = -1;
            priority = PriorityLevel.Medium;
            parameterName = parameterName_;
            address = 0;
            values = null; data = null;
            status = ComStatus.None;
            capture = true;
        }
        public Package(object sender_, object chip_, string parameterName_, int repeaternumber_)
        {
            sender = sender_;
            chip = chip_;
            mode = -1;
            protocol = -1;
            waitTime = -1;
            priority = PriorityLevel.Medium;
            parameterName = parameterName_;
            address = 0;
            values = null; data = null;
            repnumber = repeaternumber_;
            status = ComStatus.None;
            capture = true;
        }
        /// <summary>
        /// Makes a zero-filled value buffer of byteLength bytes for the caller to fill. A
        /// byteLength of 0 gives an empty array, and a negative one throws OverflowException at the
        /// allocation.
        /// </summary>
        public Package(object sender_, object chip_, uint address, int byteLength)
        {
            sender = sender_;
            chip = chip_;
            mode = -1;
            protocol = -1;
            waitTime = -1;
            priority = PriorityLevel.Medium;
            parameterName = "";
            this.address = address;
            data = null; read = false; readwrite = false;
            values = new byte[byteLength];
            status = ComStatus.None;
            capture = true;
        }
        /// <summary>
        /// values stays null here, so comparing a read against this package reports "Different
        /// Length" as soon as any byte comes back.
        /// </summary>
        public Package(object sender_, object chip_, uint address)
        {
            sender = sender_;
            chip = chip_;
            mode = -1;
            protocol = -1;
            waitTime = -1;
            priority = PriorityLevel.Medium;
            parameterName = "";
            this.address = address;
            values = null;
            data = null;
            read = false; readwrite = false;
            status = ComStatus.None;
            capture = true;
        }
        /// <summary>
        /// Only the fields assigned below are carried over, and values is copied into a fresh
        /// array. The rest, such as deviceAddress, export, addrWidth, coreid, repnumber and
        /// Is_Lower_Memory, keep their initial values, and data and status start over as for a new
        /// package.
        /// </summary>
        public Package(Package packFrom)
        {
            sender = packFrom.sender;
            chip = packFrom.chip;
            mode = packFrom.mode;
            protocol = packFrom.protocol;
            waitTime = packFrom.waitTime;
            priority = packFrom.priority;
            FriendlyName = packFrom.FriendlyName;
            parameterName = packFrom.parameterName;
            address = packFrom.address;
            packFrom.CopyValueTo(this);
            data = null;
            read = packFrom.read; readwrite = packFrom.readwrite;
            status = ComStatus.None;
            capture = true;
        }
        public object GetSender()
        {
            return sender;
        }
        public virtual void ChipCallback(byte[] source, int offsetSource, int atIndex)
        {
        }
        public bool Export
        {
            get { return export; }
            set { export = value; }
        }
        public bool Is_Lower_Memory
        {
            get { return _is_lower_memory; }
            set { _is_lower_memory = value; }
        }
        /// <summary>
        /// Gives pack its own array, so a later change to either package's bytes does not reach the
        /// other; a null values stays null on pack.
        /// </summary>
        public void CopyValueTo(Package pack)
        {
            if (this.values == null)
            {
                pack.values = null;
                return;
            }
            pack.values = new byte[this.values.Length];
            this.values.CopyTo(pack.values, 0);
        }
        #region Compare
        /// <summary>
        /// Only the returned bytes are walked, so a shorter read that matches the start still
        /// passes. For example, reference 01 02 03 against read 01 02 gives an empty string, while
        /// read 01 02 03 04 gives "Different Length" at index 3. A mismatch is reported in
        /// two-digit hex, such as read 1F against expected 10 at index 1. Each element of
        /// ReturnBytes is cast to byte, so the array must hold bytes.
        /// </summary>
        public static string Compare(Package refPack, PackageReturn packRet)
        {
            if(refPack == null)
            {
                return "Last write unsuccessfull";
            }
            if(packRet == null)
            {
                return "Last read unsuccessfull";
            }
            if(packRet.ReturnBytes == null)
            {
                return "No read Bytes";
            }
            int i = 0;
            foreach(byte b in packRet.ReturnBytes)
            {
                if(refPack.values == null || i >= refPack.values.Length)
                    return "Different Length";
                if(b != refPack.values[i])
                    return "First mismatch value: " + b.ToString("X2") + " at index: " + i +
                    "\ndiffers from expected value: " + refPack.values[i].ToString("X2");
                i++;
            }
            return string.Empty;
        }
        /// <summary>
        /// Checks the address, then the chip by reference, then the length, then the bytes in
        /// order, and stops at the first difference. Both values arrays must be non-null, since
        /// their Length is read without a check.
        /// </summary>
        public static string Compare(Package refPack, Package pack)
        {
            if (refPack == null)
            {
                return "Last write unsuccessfull";
            }
            if (pack == null)
            {
                return "Object to compare to Last write reference null";
            }
            if (pack.address != refPack.address)
            {
                return "Different Addess";
            }
            if (pack.chip != refPack.chip)
            {
                return "Different Chip";
            }
            if (pack.values.Length != refPack.values.Length)
            {
                return "Different Length";
            }
            int i = 0;
            foreach (byte b in pack.values)
            {
                if (b != refPack.values[i])
                    return "First mismatch value: " + b.ToString("X2") + " at index: " + i +
                    "\ndiffers from expected value: " + refPack.values[i].ToString("X2");
                i++;
            }
            return string.Empty;
        }
        #endregion
    }
    /// <summary>
    /// Holds the outcome of a read. The two-argument constructor fills only Name and ReturnData, so
    /// ReturnBytes stays null until it is set, and Compare then reports "No read Bytes".
    /// </summary>
    public class PackageReturn
    {
        private Array returndata;
        private Array returnBytes;
        private string name;
        public uint ReadAddress;
        public Array ReturnData
        {
            get { return returndata; }
            set
            {
                returndata = value;
            }
        }
        public Array ReturnBytes
        {
            get { return returnBytes; }
            set
            {
                returnBytes = value;
            }
        }
        public string Name
        {
            get { return name; }
            set
            {
                name = value;
            }
        }
        public PackageReturn()
        {
        }
        public PackageReturn(string name, Array data)
        {
            this.Name = name;
            this.ReturnData = data;
        }
    }
    #region Delay
    public class PackDelay : Package
    {
        public PackDelay(object sender, object chip, string parameter_name, int wait_ms)
            : base(sender, chip, parameter_name, wait_ms)
        {
            this.sender = sender;
            this.chip = chip;
            waitTime = wait_ms;
            // sender must be non-null, because its ToString() text, a dot and parameter_name make
            // up the name.
            parameterName = sender.ToString() + "." + parameter_name;
            capture = true;
            values = GetBytes(wait_ms);
            address = 0;
            mode = 0;
        }
        /// <summary>
        /// The base copy already carries over values, mode, address and the dotted parameterName,
        /// so GetBytes is not run again.
        /// </summary>
        public PackDelay(PackDelay packFrom)
            : base(packFrom)
        {
            waitTime = packFrom.waitTime;
        }
        /// <summary>
        /// Puts the high byte first and keeps only the low 16 bits. For example, 1000 ms (0x03E8)
        /// gives 03 E8, while 70000 ms (0x11170) gives 11 70.
        /// </summary>
        private byte[] GetBytes(int time_in_ms)
        {
            byte[] ret = new byte[2];
            byte HB = (byte)(time_in_ms >> 8);
            byte LB = (byte)(time_in_ms & 0xFF);
            ret[0] = HB;
            ret[1] = LB;
            return ret;
        }
    }
    #endregion
}
