using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace A2B.NodeProperties
{
    /// <summary>
    /// The four graph helpers of the plug-in's GraphUtility that this library calls; the plug-in's
    /// own file pulls in the host, so this library carries them here.
    /// </summary>
    public static class GraphUtility
    {
        /// <summary>
        /// Returns 0 when no slave has this ID, as the plug-in's does.
        /// </summary>
        public static int raldaren_a2b_getSlaveNodeIndex(ArrayList A2BGraph, ushort nNodeID)
        {
            return _index(A2BGraph, n => n.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE && n.nID == nNodeID);
        }

        /// <summary>
        /// A master matches when the upper byte of the requested ID equals its nID; 0 when none does.
        /// </summary>
        public static int raldaren_a2b_getMasterNodeIndex(ArrayList A2BGraph, ushort nNodeID)
        {
            return _index(A2BGraph, n => n.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER && (nNodeID & 0xFF00) == n.nID);
        }

        public static string GetProductVersion(string strProductName)
        {
            return _version(strProductName, v => v.ProductVersion);
        }

        public static string GetFileVersion(string strProductName)
        {
            return _version(strProductName, v => v.FileVersion);
        }

        private static int _index(ArrayList A2BGraph, Func<RALDAREN_A2B_NODE, bool> match)
        {
            for (int i = 0; i < A2BGraph.Count; i++)
            {
                if (A2BGraph[i] is RALDAREN_A2B_NODE node && match(node))
                {
                    return i;
                }
            }
            return 0;
        }

        /// <summary>
        /// Reads the version of a file beside this assembly; "3.4.12" when it cannot be read.
        /// </summary>
        private static string _version(string strProductName, Func<FileVersionInfo, string> field)
        {
            try
            {
                string filePath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), strProductName);
                return field(FileVersionInfo.GetVersionInfo(filePath));
            }
            catch (Exception)
            {
                return "3.4.12";
            }
        }
    }
}
