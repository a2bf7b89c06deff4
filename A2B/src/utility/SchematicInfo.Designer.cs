using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Analog.StringObfusactor;

namespace A2B.Utility
{
    public static class SchematicInfo
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetSchematicFullPath(string name, string schemticPath)
        {
            string schematicFullPath = ""; //Schematic full path
            try
            {
                schematicFullPath = Path.GetFullPath(schemticPath);
            }
            catch
            {
            }
            return schematicFullPath;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetRelativePath(string filespec, string folder)
        {
            try
            {
                var pathUri = new Uri(filespec);
                // Folders must end in a slash
                if (!folder.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.CurrentCulture))
                {
                    folder += Path.DirectorySeparatorChar;
                }
                var folderUri = new Uri(folder);
                return Uri.UnescapeDataString(folderUri.MakeRelativeUri(pathUri).ToString().Replace('/', Path.DirectorySeparatorChar));
            }
            catch
            {
                return filespec;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetFolderPath(string name, string location)
        {
            string schematicFilename = Path.GetFileNameWithoutExtension(name); //Schematic file name
            string relativepath = ""; //relative folder path
            string schematicLocation = location;
            if (schematicLocation != "")
            {
                string relativeLoc = schematicFilename + (string)(object)ClearString.Clear(267996);
                relativepath = schematicLocation.Substring(0, schematicLocation.Length - relativeLoc.Length);
            }
            return relativepath;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope",
            Justification = "Reviewed.")]
        public static bool CompileCurrentSchematic()
        {
            bool bRetval = true;

            try
            {
                System.Windows.Forms.Form topmostWindow = Application.OpenForms[0];
                Analog.SStudioScripting.IScripted SStudio = (Analog.SStudioScripting.IScripted)topmostWindow;
                SStudio.ProjectLinkCompile();
            }
            catch
            {
                bRetval = false;
            }

            return bRetval;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetFileVersion(string strProductName)
        {
            string fileVersion = (string)(object)ClearString.Clear(196952);
            try
            {
                string fileName = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), strProductName);
                System.Diagnostics.FileVersionInfo versioninfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(fileName);
                fileVersion = versioninfo.FileVersion;
            }
            catch (Exception)
            {

            }
            return fileVersion;
        }
    }
}
