// The string resources the stream configuration window reads as Strings.X: the plain texts their
// names say (the window's comments give most of them). One class with the node windows' strings
// (prop_win/NodeWindowHolders.cs), each window's members in a file of its own.
namespace Sigmastudio_Resources
{
    public static partial class Strings
    {
        /// <summary>
        /// Each value here is a public const, so the C# compiler copies it into every assembly that
        /// reads it. After a text changes, code in other assemblies keeps showing the old text
        /// until it is rebuilt.
        /// </summary>
        public const string Fs_in_khz_header = "Fs(kHz)";
        /// <summary>
        /// The text ends in a space, so a value appended directly stays separated: Node + "2" gives
        /// "Node 2". rennobex_stream_config_Node holds the same text as a separate constant, so
        /// editing one leaves the other unchanged.
        /// </summary>
        public const string Node = "Node ";
        /// <summary>
        /// The name holds no file extension, so any extension has to be added where the name is
        /// used.
        /// </summary>
        public const string Stream_Config_file = "stream_config";
        /// <summary>
        /// This is a font family name given as plain text; WinForms looks a font up by this name
        /// when a Font is built from it.
        /// </summary>
        public const string sMicrosoftSansSerif = "Microsoft Sans Serif";
        // StreamDef and TunnelDef both take these as their operation.
        public const string rennobex_stream_config_ADD = "add";
        /// <summary>
        /// The operation tokens are lowercase and differ from the display texts such as
        /// rennobex_stream_config_Edit_Stream. A C# == comparison of strings is case-sensitive, so
        /// "Edit" would not equal this value.
        /// </summary>
        public const string rennobex_stream_config_EDIT = "edit";
        public const string rennobex_stream_config_ADILrnctrl = "A2B Stream Configuration";
        /// <summary>
        /// Like the other Add, Edit and Remove labels, this text ends with a space, so a name or
        /// number written after it stays apart.
        /// </summary>
        public const string rennobex_stream_config_Add_Stream = "Add Stream ";
        public const string rennobex_stream_config_Add_Tunnel = "Add Tunnel ";
        public const string rennobex_stream_config_Apply = "Apply";
        public const string rennobex_stream_config_Are_you_sure = "Are you sure you want to clear all the current stream configuration ? ";
        public const string rennobex_stream_config_Assignment = "ASSIGNMENTS";
        public const string rennobex_stream_config_Audio_Source_Isnt_Valid = "Audio Source Isn't Valid, Do You want to Continue";
        /// <summary>
        /// The text starts with a space, which keeps it apart from any text placed directly before
        /// it.
        /// </summary>
        public const string rennobex_stream_config_Auto_Channel_Mapping = " Auto Channel Mapping";
        public const string rennobex_stream_config_Ch_Skip = "Ch Skip";
        public const string rennobex_stream_config_Channel_Ordering = "Channel Ordering";
        public const string rennobex_stream_config_Channels = "Channels";
        public const string rennobex_stream_config_Corrupt_Data = "Corrupted Data detected! Select a valid audio stream source.";
        public const string rennobex_stream_config_Customize_names = "Customize Source and Sinks names";
        public const string rennobex_stream_config_DATA_TUNNELS = "DATA TUNNELS";
        public const string rennobex_stream_config_DEFINITIONS = "DEFINITIONS";
        public const string rennobex_stream_config_Data_width = "Data Width";
        public const string rennobex_stream_config_Default = "Default";
        public const string rennobex_stream_config_Default_stream_length = "Default stream length to largest value in map";
        public const string rennobex_stream_config_Display = "Display As";
        public const string rennobex_stream_config_Down = "Down";
        public const string rennobex_stream_config_Download = "Download";
        public const string rennobex_stream_config_Edit_Stream = "Edit Stream ";
        public const string rennobex_stream_config_Edit_Tunnel = "Edit Tunnel ";
        public const string rennobex_stream_config_Enable_autoslot_calc = "Enable / disable autoslot calculation";
        /// <summary>
        /// The three error prefixes end in ": ", so a message appended to them reads as "Stream
        /// import error: " followed by that message.
        /// </summary>
        public const string rennobex_stream_config_Exc_Stream_import_Error_Info = "Stream import error: ";
        public const string rennobex_stream_config_Exception_deleteStream_Info = "Stream delete error: ";
        public const string rennobex_stream_config_Export_Error_Info = "Stream export error: ";
        public const string rennobex_stream_config_Export_Stream_config = "Export Stream configuration Definition File";
        public const string rennobex_stream_config_Graph_Configuration_Error = "A2B Graph Configuration Error";
        public const string rennobex_stream_config_ID = "ID";
        public const string rennobex_stream_config_Import_Stream_config = "Import Stream configuration";
        public const string rennobex_stream_config_Move_Stream_Down = "Move Stream Down";
        public const string rennobex_stream_config_Move_Stream_Up = "Move Stream Up";
        /// <summary>
        /// The text ends with a space for whatever text follows it.
        /// </summary>
        public const string rennobex_stream_config_Multiple_stream_data_width = "Multiple of stream data-width is allowed ";
        public const string rennobex_stream_config_Name = "Name";
        public const string rennobex_stream_config_Node = "Node ";
        /// <summary>
        /// Node0 to Node3 spell out rennobex_stream_config_Node followed by the digits 0 to 3. They
        /// are fixed texts and are not built from that constant.
        /// </summary>
        public const string rennobex_stream_config_Node0 = "Node 0";
        public const string rennobex_stream_config_Node1 = "Node 1";
        public const string rennobex_stream_config_Node2 = "Node 2";
        public const string rennobex_stream_config_Node3 = "Node 3";
        /// <summary>
        /// The value holds two spaces because it equals rennobex_stream_config_Node ("Node ")
        /// followed by " None".
        /// </summary>
        public const string rennobex_stream_config_NodeNone = "Node  None";
        public const string rennobex_stream_config_Noneatatus = "None";
        public const string rennobex_stream_config_Offline = "Offline";
        /// <summary>
        /// Onlinestatus and Offline are the two connection texts, and
        /// rennobex_stream_config_Noneatatus holds "None" next to them.
        /// </summary>
        public const string rennobex_stream_config_Onlinestatus = "Online";
        public const string rennobex_stream_config_Optimise = "Optimise";
        public const string rennobex_stream_config_Optimize_stream_length = "Optimize stream length according to channel allocation in order to optimize BW utilization";
        public const string rennobex_stream_config_Perform_slot_calc = "Perform slot calc and update GUI";
        public const string rennobex_stream_config_Perform_slot_calc_download = "Perform slot calc and write current settings to bus master";
        public const string rennobex_stream_config_Remove_Stream = "Remove Stream ";
        public const string rennobex_stream_config_Remove_Tunnel = "Remove Tunnel ";
        public const string rennobex_stream_config_Sink = "Sink";
        public const string rennobex_stream_config_Source = "Source";
        public const string rennobex_stream_config_Stream_Configuration_Error = "Stream Configuration Error";
        /// <summary>
        /// The value is written in the WinForms FileDialog.Filter form "label|pattern". The pattern
        /// *.csv* also matches extensions that only begin with csv, such as .csvx.
        /// </summary>
        public const string rennobex_stream_config_Stream_Files = "Stream Files (*.csv*)|*.csv*";
        public const string rennobex_stream_config_Stream_Settings = "Stream Settings";
        public const string rennobex_stream_config_Strict_Bound = "Strict Bound";
        public const string rennobex_stream_config_Tunnels_highlighted = "Tunnels are highlighted in blue ";
        public const string rennobex_stream_config_Up = "Up";
        public const string rennobex_stream_config_Warning_Header = "Warning";
        /// <summary>
        /// The text ends with "Check: ", so the items to check can be appended directly after it.
        /// </summary>
        public const string rennobex_stream_config_stream_Optimization_error = "Stream optimisation needs a single audio interface (I2S Rx, I2S Tx, PDM) per node. Check: ";
    }
}
