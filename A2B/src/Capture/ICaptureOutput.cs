/*
 * Defines the sink that receives capture records. Each record is an A2BCaptureText of strings plus
 * a CaptureType tag and is handed to AddOutputText. OutputError and OutputOK report the outcome,
 * and CaptureOutput is a flag that implementers expose with a getter and setter.
 */
namespace A2B.Capture
{
    public delegate void EnableCaptureHandler(bool bIsEnabled);

    public struct A2BCaptureText
    {
        /// <summary>
        /// Only Write has an explicit value and the rest count up from it, so SafeLoad is 1 and
        /// SingleWrite is 7; a default record has type Write.
        /// </summary>
        public enum CaptureType
        {
            Write = 0,
            SafeLoad,
            Read,
            Nop,
            End,
            Delay,
            Wait,
            SingleWrite
        };

        public string mode;
        public string time;
        public string paramName;
        public string paramAddress;    
        public string i2cAddress;
        public string paramAddressWidth;
        public string cellName;
        public string paramValue;
        public string paramData;
        public string paramDataWidth;
        public string numBytes;
        public CaptureType type;
        public string dsp;
        public string addrIncrement;
        public string commInterface;
        public string spiCmd;
        public string spiCmdWidth;
    }

    public interface ICaptureOutput
    {
        bool CaptureOutput
        { 
            get; 
            set; 
        }

        /// <summary>
        /// Passed by ref, so the struct is not copied, and any field the implementer changes is
        /// seen by the caller.
        /// </summary>
        void AddOutputText(ref A2BCaptureText captureText);

        void OutputError(string strError);
        void OutputOK();
    }
}
