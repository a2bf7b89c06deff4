// The string resources the target processor window reads as Strings_en_US.X: the plain texts their
// names say. Connection is the text a2b_target_interface.Connection() returns on success, and
// tProgrammingFileName the type PeriConfigUtility.CheckPeripheralSequenceFileType gives a
// sequence XML file, so the window's comparisons hold.
namespace A2B
{
    internal static class Strings_en_US
    {
        internal const string Connection = "IC Communication Setup (USBi) Successful.";
        internal const string Information = "Information";
        internal const string PendingOPs = "Pending";
        internal const string info_perif_file_notmatch = " is not a peripheral sequence XML file.";
        internal const string info_valid_perif_file = " is not a valid peripheral file.";
        internal const string monitor = "Field Monitor";
        internal const string tErrI2CAddress = "Invalid I2C address.";
        internal const string tInfoSeqDuringReDiscovery = "The peripheral sequence files are also programmed during rediscovery.";
        internal const string tProgrammingFileName = "XML";
        internal const string t_Comm_Prgm = "Write: 0x";
        internal const string t_InvalidProcessor = "Please select a valid target processor.";
        internal const string t_noDeviceFound = "No device found.";
        internal const string tinfoNoConnect = " is not connected.";
        internal const string tinfoOnlyFGUIDevSupported = "Only devices on the PC communication interface are supported.";
        internal const string tinfoWriteFail = "Writing the target properties failed.";
    }
}
