// Stand-in for the host's Analog.BaseLib.Capture namespace: the capture window's entries and the
// interface of the document that shows them. Written from the plug-in's calls.
using System;
using Analog.BaseLib.IC;

namespace Analog.BaseLib.Capture
{
    /// <summary>One entry of the capture window: a transfer to or from an IC, as text.</summary>
    public struct CaptureText
    {
        public enum CaptureType
        {
            unknown,
            data,
            ram,
            comment,
            delay,
            write
        }

        public string mode;
        public string time;
        public string paramName;
        public string paramAddress;
        public string cellName;
        public string paramValue;
        public string paramData;
        public string numBytes;
        public string dsp;
        public string spiCmd;
        public CaptureType type;

        /// <summary>The entry for a package: mode, name, address and bytes.</summary>
        public static CaptureText FromPackage(Package pack)
        {
            CaptureText ct = new CaptureText();
            ct.mode = pack.read ? "R  " : (pack is PackDelay ? "Delay " : "W  ");
            ct.type = pack.read ? CaptureType.data : (pack is PackDelay ? CaptureType.delay : CaptureType.write);
            DateTime now = DateTime.Now;
            ct.time = string.Format("{0}:{1}:{2}:{3}", now.Hour, now.Minute, now.Second, now.Millisecond);
            ct.paramName = pack.parameterName ?? "";
            ct.paramAddress = pack.address.ToString();
            ct.cellName = "";
            ct.dsp = pack.chip == null ? "" : pack.chip.ToString();
            ct.spiCmd = "";
            ct.paramValue = "";
            ct.paramData = pack.values == null ? "" : BitConverter.ToString(pack.values).Replace("-", " ");
            ct.numBytes = pack.values == null ? "0" : pack.values.Length.ToString();
            return ct;
        }
    }

    /// <summary>A document that shows capture entries.</summary>
    public interface ICaptureOutput
    {
        void AddOutputText(ref CaptureText captureText, int registerByteLength);

        /// <summary>Shows or hides a column of the capture window.</summary>
        void ChangeColumnVisiblity(string column, bool visible);
    }
}
