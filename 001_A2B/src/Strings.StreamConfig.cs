// The string resources the stream configuration window reads as Strings.X: the plain texts their
// names say (the window's comments give most of them). Strings is partial: other windows add
// their own members in files of their own.
namespace A2B
{
    internal static partial class Strings
    {
        internal const string Fs_in_khz_header = "Fs(kHz)";
        internal const string Node = "Node ";
        internal const string Stream_Config_file = "stream_config";
        internal const string sMicrosoftSansSerif = "Microsoft Sans Serif";
        // StreamDef and TunnelDef both take these as their operation.
        internal const string rennobex_stream_config_ADD = "add";
        internal const string rennobex_stream_config_EDIT = "edit";
        internal const string rennobex_stream_config_ADILrnctrl = "A2B Stream Configuration";
        internal const string rennobex_stream_config_Add_Stream = "Add Stream ";
        internal const string rennobex_stream_config_Add_Tunnel = "Add Tunnel ";
        internal const string rennobex_stream_config_Apply = "Apply";
        internal const string rennobex_stream_config_Are_you_sure = "Are you sure you want to clear all the current stream configuration ? ";
        internal const string rennobex_stream_config_Assignment = "ASSIGNMENTS";
        internal const string rennobex_stream_config_Audio_Source_Isnt_Valid = "Audio Source Isn't Valid, Do You want to Continue";
        internal const string rennobex_stream_config_Auto_Channel_Mapping = " Auto Channel Mapping";
        internal const string rennobex_stream_config_Ch_Skip = "Ch Skip";
        internal const string rennobex_stream_config_Channel_Ordering = "Channel Ordering";
        internal const string rennobex_stream_config_Channels = "Channels";
        internal const string rennobex_stream_config_Corrupt_Data = "Corrupted Data detected! Select a valid audio stream source.";
        internal const string rennobex_stream_config_Customize_names = "Customize Source and Sinks names";
        internal const string rennobex_stream_config_DATA_TUNNELS = "DATA TUNNELS";
        internal const string rennobex_stream_config_DEFINITIONS = "DEFINITIONS";
        internal const string rennobex_stream_config_Data_width = "Data Width";
        internal const string rennobex_stream_config_Default = "Default";
        internal const string rennobex_stream_config_Default_stream_length = "Default stream length to largest value in map";
        internal const string rennobex_stream_config_Display = "Display As";
        internal const string rennobex_stream_config_Down = "Down";
        internal const string rennobex_stream_config_Download = "Download";
        internal const string rennobex_stream_config_Edit_Stream = "Edit Stream ";
        internal const string rennobex_stream_config_Edit_Tunnel = "Edit Tunnel ";
        internal const string rennobex_stream_config_Enable_autoslot_calc = "Enable / disable autoslot calculation";
        internal const string rennobex_stream_config_Exc_Stream_import_Error_Info = "Stream import error: ";
        internal const string rennobex_stream_config_Exception_deleteStream_Info = "Stream delete error: ";
        internal const string rennobex_stream_config_Export_Error_Info = "Stream export error: ";
        internal const string rennobex_stream_config_Export_Stream_config = "Export Stream configuration Definition File";
        internal const string rennobex_stream_config_Graph_Configuration_Error = "A2B Graph Configuration Error";
        internal const string rennobex_stream_config_ID = "ID";
        internal const string rennobex_stream_config_Import_Stream_config = "Import Stream configuration";
        internal const string rennobex_stream_config_Move_Stream_Down = "Move Stream Down";
        internal const string rennobex_stream_config_Move_Stream_Up = "Move Stream Up";
        internal const string rennobex_stream_config_Multiple_stream_data_width = "Multiple of stream data-width is allowed ";
        internal const string rennobex_stream_config_Name = "Name";
        internal const string rennobex_stream_config_Node = "Node ";
        internal const string rennobex_stream_config_Node0 = "Node 0";
        internal const string rennobex_stream_config_Node1 = "Node 1";
        internal const string rennobex_stream_config_Node2 = "Node 2";
        internal const string rennobex_stream_config_Node3 = "Node 3";
        internal const string rennobex_stream_config_NodeNone = "Node  None";
        internal const string rennobex_stream_config_Noneatatus = "None";
        internal const string rennobex_stream_config_Offline = "Offline";
        internal const string rennobex_stream_config_Onlinestatus = "Online";
        internal const string rennobex_stream_config_Optimise = "Optimise";
        internal const string rennobex_stream_config_Optimize_stream_length = "Optimize stream length according to channel allocation in order to optimize BW utilization";
        internal const string rennobex_stream_config_Perform_slot_calc = "Perform slot calc and update GUI";
        internal const string rennobex_stream_config_Perform_slot_calc_download = "Perform slot calc and write current settings to bus master";
        internal const string rennobex_stream_config_Remove_Stream = "Remove Stream ";
        internal const string rennobex_stream_config_Remove_Tunnel = "Remove Tunnel ";
        internal const string rennobex_stream_config_Sink = "Sink";
        internal const string rennobex_stream_config_Source = "Source";
        internal const string rennobex_stream_config_Stream_Configuration_Error = "Stream Configuration Error";
        internal const string rennobex_stream_config_Stream_Files = "Stream Files (*.csv*)|*.csv*";
        internal const string rennobex_stream_config_Stream_Settings = "Stream Settings";
        internal const string rennobex_stream_config_Strict_Bound = "Strict Bound";
        internal const string rennobex_stream_config_Tunnels_highlighted = "Tunnels are highlighted in blue ";
        internal const string rennobex_stream_config_Up = "Up";
        internal const string rennobex_stream_config_Warning_Header = "Warning";
        internal const string rennobex_stream_config_stream_Optimization_error = "Stream optimisation needs a single audio interface (I2S Rx, I2S Tx, PDM) per node. Check: ";
    }
}
