/*
 * Holds the fixed strings used to import and export the tunnel, BCF-list and CLF-list XML files:
 * root and element names, version-header entries, library file names, and the texts of
 * confirmations and errors. Messages are built by joining these pieces, so spacing and punctuation
 * inside them matter. Every value is const, so C# copies it into each calling assembly at compile
 * time, and a change reaches other assemblies only when they are rebuilt.
 */
using A2B.NodeProperties;

namespace A2B.HelperClasses
{
    /// <summary>
    /// Names of the tunnel, BCF-list and CLF-list files and of the version header they carry. The
    /// tunnel file is written with NodeExportTags and read with these names, so both share the
    /// same constants.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// Holds only the pseudo-attributes of an XML declaration, without the surrounding &lt;?xml
        /// and ?&gt;.
        /// </summary>
        public const string A2BXmlVersion = "version='1.0' encoding='UTF-8'";
        /// <summary>
        /// A composite format string that prints a number as at least two uppercase hexadecimal
        /// digits: 10 gives 0A and 300 gives 12C.
        /// </summary>
        public const string X2Format = "{0:X2}";
        public const string ExceptionStringBracket = "Exception: ";

        // Files whose version the header reports, in the plug-in's folder.
        public const string CONFIGURATOR_PRODUCT_NAME = "A2B.dll";
        public const string CONFIGURATOR_FILE_NAME = "A2B.dll";
        public const string A2BCommLibName = "A2BCommLib.dll";
        public const string A2BFWUtilDllName = "A2BFWUtil.dll";

        // Version header.
        public const string A2BEvalChildString = "A2BEvalInfo";
        /// <summary>
        /// Header entries that record the GUI version and the versions of the two libraries named
        /// above.
        /// </summary>
        public const string A2BEvalGUIVerString = "GUIVersion";
        public const string A2BEvalA2BCommLibVer = "A2BCommLibVersion";
        public const string A2BEvalA2BFWUtilVer = "A2BFWUtilVersion";

        // Tunnel file.
        public const string A2BTUNNELXmlRootString = "A2BTunnels";
        /// <summary>
        /// These const aliases are resolved at compile time, so a tunnel name is written twice in
        /// code but exists once as a value.
        /// </summary>
        public const string A2BTUNNELXmlNode = NodeExportTags.Tag_Tunnel_Details;
        public const string TunnelIDNodeString = NodeExportTags.Attrib_TunnelID;
        public const string TunnelNameNodeString = NodeExportTags.Attrib_TunnelName;
        public const string DwnSlotsNodeString = NodeExportTags.Attrib_NumDwnSlot;
        public const string UpSlotsNodeString = NodeExportTags.Attrib_NumUpSlot;
        public const string NodesCountNodeString = NodeExportTags.Attrib_NumMemberNodes;
        public const string MemberNodeString = NodeExportTags.Attrb_MemberNodeName;
        public const string MemberNodeIDString = NodeExportTags.Attrb_MemberNodeID;
        /// <summary>
        /// Shown before an import, because the import overwrites the present tunnels and does not
        /// merge with them.
        /// </summary>
        public const string ImportTunnelConfirmationStr = "This replaces the present tunnels. Do you want to go on?";

        // BCF-list and CLF-list files.
        public const string A2BBCFListXmlRootString = "A2BBCFList";
        /// <summary>
        /// This root differs from the BCF root, so a file of one kind can be told from the other by
        /// its root element.
        /// </summary>
        public const string A2BCLFListXmlRootString = "A2BCLFList";
        public const string BCFListNodeString = "BCFList";
        public const string CLFListNodeString = "CLFList";
        public const string BCFFileNodeString = "BCFFile";
        public const string CLFFileNodeString = "CLFFile";
        /// <summary>
        /// Child names shared by BCF and CLF entries: the file's name and whether it is the
        /// default.
        /// </summary>
        public const string FileNameNodeString = "FileName";
        public const string IsDefaultNodeString = "IsDefault";
        public const string ImportBCFListConfirmationStr = "This replaces the present BCF list. Do you want to go on?";
        public const string ImportSignalCaptionStr = "Import";

        // Windows that the graph utility opens.
        public const string NODE_PROP_WINDOW = "Node Properties";
        public const string STRM_PROP_WINDOW = "Stream Properties";
        public const string SLOT_ASGN_WINDOW = "Slot Assignment";
    }

    /// <summary>Words of the messages the file imports show.</summary>
    public static class CommonConstants
    {
        public const string NumberString = "Number";
        public const string ErrorString = "Error";
        public const string InfoString = "Information";
        public const string FilenameNullString = "No file name given.";
        /// <summary>
        /// Starts with a space so it can follow a file name directly: "The file " + name + " does
        /// not exist.".
        /// </summary>
        public const string DoesNotExistString = " does not exist.";
    }

    /// <summary>Message texts about files.</summary>
    public static class WindowCaptions
    {
        public const string FilenameString = "The file ";
        /// <summary>
        /// These texts end in a colon and a space so the path of the rejected file can be appended
        /// directly.
        /// </summary>
        public const string NotA2BTFString = "Not an A2B tunnel file: ";
        public const string NotA2BBCFListFileString = "Not an A2B BCF list file: ";
        public const string NotA2BCLFListFileString = "Not an A2B CLF list file: ";
        public const string CheckPermissions = "The file cannot be written. Check that you may write to its folder.";
        /// <summary>
        /// There are two texts so a header from another version can be reported differently from
        /// one written by a newer version.
        /// </summary>
        public const string EvaluationWarningString = "The file was written by another version of the A2B plug-in: ";
        public const string EvaluationVersionString = "The file was written by a newer version of the A2B plug-in: ";
    }
}
