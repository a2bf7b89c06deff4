using Analog.Logging;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using A2B.NodeProperties;
using Analog.SStudioScripting;
using Northwoods.Go;
using System.Drawing.Printing;
using System.Security.Cryptography.Xml;
using System.Security.Cryptography;
using System.Diagnostics;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace A2B.utility
{
    public class raldaren_a2b_export_properties
    {
        
        public List<RALDAREN_A2B_BCF_LIST_ELEMENT> lBCFFileList;
        
        public List<RALDAREN_A2B_CLF_LIST_ELEMENT> lCLFFileList;

        public byte nDefaultBCFIndex;
        public byte nDefaultCLFIndex;

        public String sBCFVersionNumber;
        public String sSBCFVersionNumber;

        public String sI2ClistVersionNumber;
        public String sMergedI2ClistVersionNumber;

        public String sGraphDataVersionNumber;
        public String sBddVersionNumber;

        public String sCPRegConfigVersionNumber;

        public bool bI2CModifiedA2BRegOnly;// false: export all register file.
                                           // true: export only master and slave register file modified.

        public bool bI2CAddPeriI2Ccmmds;
        public bool bI2COptimizeForMem;
        public bool bBCFOptimizeForMem;
        public bool bSBCFOptimizeForMem;
        public String sBCF_XML_file;
        public String sBCF_Dat_file;
        public String sBCF_C_file;
        public String sBCF_H_file;
        public String sSBCF_C_file;
        public String sSBCF_XML_file;

        public String sGraphData_C_file;
        public String sGraphData_H_file;

        public String sI2CList_H_file;
        public String sI2CList_XML_file;

        public String sMergedI2CList_H_file;
        public String sMergedI2CList_XML_file;

        public bool bMultiMasterBcfEnable;
        public bool bI2CForSelfDisc;

        public String sCPRegConfig_H_file;
        public String sCPRegConfig_C_file;

        public raldaren_a2b_export_properties()
        {
            lBCFFileList = new List<RALDAREN_A2B_BCF_LIST_ELEMENT>();
            lCLFFileList = new List<RALDAREN_A2B_CLF_LIST_ELEMENT>();
            // 0xFF marks "no default chosen yet", which is outside any list index that fits a
            // byte-sized list.
            nDefaultBCFIndex = 0xFF;
            nDefaultCLFIndex = 0xFF;
            sBCFVersionNumber = "";
            sSBCFVersionNumber = "";
            sI2ClistVersionNumber = "";
            sMergedI2ClistVersionNumber = "";

            sGraphDataVersionNumber = "";
            sBddVersionNumber = "";

            sCPRegConfigVersionNumber = "";

            bI2CModifiedA2BRegOnly = true;
            bI2COptimizeForMem = false;

            //check for AD243x in graph, if found BCF optimization is always ON
            if (GraphUtility.CheckIfNetworkHasAD243x ())
            {
                bBCFOptimizeForMem = true;
                bSBCFOptimizeForMem = true;
            }
            else
            {
                bBCFOptimizeForMem = false;
                bSBCFOptimizeForMem = false;
            }

            bI2CAddPeriI2Ccmmds = true;
            sBCF_XML_file = "";
            sBCF_C_file = "";
            sBCF_H_file = "";
            sSBCF_C_file = "";
            sSBCF_XML_file = "";

            sGraphData_C_file = "";
            sGraphData_H_file = "";

            sI2CList_H_file = "";
            sI2CList_XML_file = "";

            sMergedI2CList_H_file = "";
            sMergedI2CList_XML_file = "";

            bI2CForSelfDisc = false;

            sCPRegConfig_H_file = "";
            sCPRegConfig_C_file = "";
        }
    }

    public static class DeepCopier   
    {
        /// <summary>
        /// Perform a deep Copy of the object.
        /// </summary>
        /// <typeparam name="T">The type of object being copied.</typeparam>
        /// <param name="src">The object instance to copy.</param>
        /// <returns>The copied object.</returns>
        public static T Duplicate<T>(this T src)
        {
            IFormatter formatter = new BinaryFormatter();

            Stream stream = new MemoryStream();
            // The type check comes before the null check, so a null of a non-serializable type
            // still throws.
            if (!typeof(T).IsSerializable)
            {
                throw new ArgumentException("The source type must be serializable.", "Source");
            }

            if (Object.ReferenceEquals(src, null))
            {
                return default(T);
            }

            // The copy is a serialize and deserialize round trip. Every object reachable from src
            // must therefore be serializable. Any failure returns default(T) instead of throwing,
            // so callers cannot tell a failure from a null source.
            try
            {
                // Serialize the source object state by using the formatter
                formatter.Serialize(stream, src);

                // Move to the first byte in the stream so we can perform the deserialization
                stream.Seek(0, SeekOrigin.Begin);
                return (T)formatter.Deserialize(stream);
            }
            catch
            {
                return default(T);
            }
        }
    }

    public static class SchematicInfo
    {
        /// <summary>
        /// Retrieve schematic path information based on schematic name as parameter.
        /// </summary>
        /// <param name="name">Name of the schematic.</param>
        /// <param name="schemticPath">Schematic Path.</param>
        /// <returns></returns>
        /// 
        
        public static string GetSchematicFullPath(string name, string schemticPath)
        {

            string result = "";
            try
            {
                // Any path error yields an empty string. The name argument is not used.
                result = Path.GetFullPath(schemticPath);
            }
            catch
            {

            }
            return result;
        }

        public static string GetRelativePath(string filespec, string folder)
        {
            try
            {
                Uri pathUri = new Uri(filespec);

                // Folders must end in a slash
                if (!folder.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    folder += Path.DirectorySeparatorChar;
                }
                Uri folderUri = new Uri(folder);
                // The result uses the platform separator and is unescaped, so spaces come back as
                // spaces rather than %20.
                return Uri.UnescapeDataString(folderUri.MakeRelativeUri(pathUri).ToString().Replace('/', Path.DirectorySeparatorChar));
            }
            catch
            {
                // If either path cannot form a Uri, for example because it is relative, the input
                // is returned unchanged.
                return filespec;
            }
        }

        /// <summary>
        /// Retrieve current schematic path information.
        /// </summary>
        /// <param name="name">Name of the schematic.</param>
        /// <param name="location">Location of the schematic.</param>
        /// <returns>Returns the path.</returns>
        public static string GetFolderPath(string name, string location)
        {
            string fileName = Path.GetFileNameWithoutExtension(name);
            string path = "";

            string schemticLocation = location;
            if (schemticLocation != "")
            {
                // The location is expected to end in "<name>\<name>.dspproj". The folder is
                // whatever comes before that suffix, and the ending itself is not checked. For
                // example, "C:\p\Proj\Proj.dspproj" with name "Proj" gives "C:\p\".
                string extension = fileName + "\\" + fileName + ".dspproj";
                path = schemticLocation.Substring(0, schemticLocation.Length - extension.Length);
            }
            return path;

        }

        /// <summary>
        /// Compiles Current Schematic
        /// </summary>
        /// <returns>Returns the compilation status</returns>
        public static bool CompileCurrentSchematic()
        {
            bool bResult = true;
            try
            {
                // The first open form is taken to be the project window. A form that does not
                // implement IScripted makes the cast throw, which reports as false.
                var projectWindow = (IScripted)Application.OpenForms[0];
                projectWindow.ProjectLinkCompile();
            }
            catch
            {
                bResult = false;
            }
            return bResult;
        }


        /// <summary>
        /// Perform a linking of the project.
        /// </summary>
        public static void LinkCurrentSchematic()
        {
            Form schematic = Application.OpenForms[0];
            string sProjectStatus = schematic.GetType().GetProperty("Status").GetValue(schematic, null).ToString();

            // Only out-of-date or read-only projects are link-compiled. Otherwise, only the slave
            // connections of the A2B graph are refreshed.
            if ((sProjectStatus == "Out Of Date") || (sProjectStatus == "ReadOnly"))
            {
                var projectWindow = (IScripted)Application.OpenForms[0];
                projectWindow.ProjectLinkCompile();
            }
            else
            {
                GraphUtility.UpdateSlavesConnectedToMaster(ADI_A2B_SharedObjects.A2BGraph, false);
            }

        }

        /// <summary>
        /// Save the current schematic.
        /// </summary>
        public static void SaveCurrentSchematic()
        {
            var projectWindow = (IScripted)Application.OpenForms[0];
            projectWindow.ProjectSave();
        }
        /// <summary>
        /// Saves current schematic into the folder provided as an argument.
        /// </summary>
        /// <param name="ssProjectName">Folder name to save the schematic.</param>
        public static void SaveCurrentSchematicAs(string ssProjectName)
        {
            var projectWindow = (IScripted)Application.OpenForms[0];
            projectWindow.ProjectSaveAs(ssProjectName);
        }

        /// <summary>
        /// Makes the schematic at the given location the active project.
        /// </summary>
        /// <param name="name">Name of the schematic.</param>
        /// <param name="location">Location of the schematic.</param>
        public static void SetCurrentSchematicActive(string name, string location)
        {
            try
            {
                // The form is looked up by its name using the location string. If no such form
                // exists, the indexer returns null and the resulting exception is swallowed.
                Application.OpenForms[location].Focus();

                var projectWindow = (IScripted)Application.OpenForms[0];
                projectWindow.ProjectSetActive(location);
            }
            catch
            {
                
            }
        }

        /// <summary>
        /// Get property "status" of current schematic.
        /// </summary>
        public static String SchematicStatus
        {
            get { 
                Form schematic = Application.OpenForms[0];
                return schematic.GetType().GetProperty("Status").GetValue(schematic, null).ToString(); 
            }
        }



        /// <summary>
        /// Get the file version of a file in the folder of the executing assembly.
        /// </summary>
        public static string GetFileVersion(string strProductName)
        {
            string fileVersion = "0";
            try
            {

                FileVersionInfo info = FileVersionInfo.GetVersionInfo(Path.Combine(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), strProductName));
                fileVersion = info.FileVersion;
            }
            catch (Exception)
            {
            }
            return fileVersion;
        }
    }

    public static class XmlSign
    {
        private static RSACryptoServiceProvider _rsaKey;

        static XmlSign()
        {
            // A named key container holds one persistent RSA key per user store, so signing and
            // verifying across sessions use the same key.
            CspParameters cspParams = new CspParameters
            {
                KeyContainerName = "A2BAnalayzerKeyContainer"
            };

            _rsaKey = new RSACryptoServiceProvider(cspParams);
        }

        public static void SignXml(XmlDocument xmlDoc)
        {
            //check if there is a root
            if (xmlDoc == null)
            {
                throw new ArgumentException("xmlDoc");
            }

            // Create a SignedXml object.
            SignedXml signedXml = new SignedXml(xmlDoc) { SigningKey = _rsaKey };

            // Create a reference to be signed
            Reference reference = new Reference();
            // An empty Uri references the whole document. The enveloped transform excludes the
            // Signature element itself from the digest, so appending it afterwards keeps the
            // signature valid.
            reference.Uri = "";

            // Add an enveloped transformation to the reference.
            var env = new XmlDsigEnvelopedSignatureTransform();
            reference.AddTransform(env);

            // Add the reference to the SignedXml object.
            signedXml.AddReference(reference);

            // Compute the signature.
            signedXml.ComputeSignature();

            // Get the XML representation of the signature and save
            // it to an XmlElement object.
            XmlElement xmlDigitalSignature = signedXml.GetXml();

            // Append the element to the XML document.
            if (xmlDoc.DocumentElement != null)
            {
                // If the document has no root, the signature is computed but never attached.
                xmlDoc.DocumentElement.AppendChild(xmlDoc.ImportNode(xmlDigitalSignature, true));
            }
        }
        public static bool VerifyXml(string xmlFile)
        {
            if (xmlFile == null)
            {
                throw new ArgumentException("xmlFile");
            }

            // Create a new XML document.
            var xmlDoc = new XmlDocument();
            // With no resolver, external entities and DTDs are not fetched while loading.
            xmlDoc.XmlResolver = null;

            // Load the passed XML file using it's name.
            xmlDoc.Load(xmlFile);

            // Create a new SignedXml object and pass it
            // the XML document class.
            SignedXml signedXml = new SignedXml(xmlDoc);

            // Find the "Signature" node and create a new
            // XmlNodeList object.
            XmlNodeList nodeList = xmlDoc.GetElementsByTagName("Signature");

            // Return false if no signature was found.
            if (nodeList.Count <= 0)
            {
                return false;
            }
            // Or more that one signature was found.
            else if (nodeList.Count >= 2)
            {
                return false;
            }

            // Load the signature node.
            signedXml.LoadXml((XmlElement)nodeList[0]);

            // Check the signature and return the result.
            return signedXml.CheckSignature(_rsaKey);
        }
        public static void TimeStamp(XmlDocument xmlDoc, string sprojectname)
        {
            DateTime now = DateTime.Now;
            // The timestamp is appended after the document element's existing children. In a
            // signed document, signing after this call keeps the stamp covered by the signature.
            XmlElement timeStampElement = xmlDoc.CreateElement("TimeStamp");

            if (xmlDoc.DocumentElement != null)
            {
                xmlDoc.DocumentElement.AppendChild(timeStampElement);
            }

            // Then create a tag.
            var projectStampElement = xmlDoc.CreateElement("TimeStamp1");
            timeStampElement.AppendChild(projectStampElement);
            // Finally add some attributes.
            projectStampElement.SetAttribute("ProjectName", sprojectname);
            // The time is formatted with the current culture, so the text differs between
            // machines.
            projectStampElement.SetAttribute("Time_Stamp", now.ToString());
        }

        public static readonly string WarningMsg = "REV1.0_WP_20161110\r\n. \r\n. -----------------------------------------------------------------------------\r\n. WARNING NOTETHE FILE IS NOT XML STANDARD, DO NOT MODIFY OR EXTRRACT ANY PORTION OF THIS FILE. \r\n. ATTENTION: IF YOU DO SO, THE NODE'S BEHAVIOR WOULD BE UNDEFINED.\r\n. -----------------------------------------------------------------------------\r\n. END OF NOTE"; 

        public static void SBCFTimeStamp(XmlDocument xmlDoc, string[] BCFs, int nTotBCF)
        {
            DateTime now = DateTime.Now;
            XmlElement timeStampElement = xmlDoc.CreateElement("TimeStamp");

            if (xmlDoc.DocumentElement != null)
            {
                xmlDoc.DocumentElement.AppendChild(timeStampElement);
            }

            // Only the first nTotBCF entries are written. nTotBCF must not exceed BCFs.Length, or
            // indexing throws.
            for (int i = 0; i < nTotBCF; i++)
            {
                
                // The index in the element name keeps each entry's tag distinct: BCFFileList0,
                // BCFFileList1, and so on.
                string sBcfXmlid = "BCFFileList" + i.ToString();
                // Then create a tag.
                var bcfFileElement = xmlDoc.CreateElement(sBcfXmlid);
                timeStampElement.AppendChild(bcfFileElement);
                // Finally add some attributes.
                bcfFileElement.SetAttribute("FileName_of_BCF_in_SBCF", BCFs[i]);
            }

            timeStampElement.SetAttribute("Time_Stamp", now.ToString());
        }               
    }

    public static class PeriConfigUtility
    {
        /// <summary>
        /// The file types CheckPeripheralSequenceFileType returns, as the peripheral window
        /// compares them: a sequence CSV, a register map with sequence numbers (converted to a
        /// sequence XML before use) and a sequence XML.
        /// </summary>
        public const string SSEPORT_SEQ_FILE_EXT = "CSV";
        public const string SSEPORT_XML_FILE_EXT = "REGMAPWSEQNUM";
        public const string XML_SEQ_FILE_EXT = "XML";

        /// <summary>
        /// Moves text in the text box and moves the cursor to the end of the text
        /// </summary>
        /// <param name="txtbx">Text box</param>
        public static void MoveToTextBoxEnd(TextBox txtbx)
        {
            txtbx.SelectionStart = txtbx.Text.Length;
            txtbx.SelectionLength = 0;
        }
        /// <summary>
        /// Moves text in the rich text box and moves the cursor to the end of the text
        /// </summary>
        /// <param name="rchtxtbx">Rich Text Box</param>
        public static void MoveToTextBoxEnd(RichTextBox rchtxtbx)
        {
            rchtxtbx.SelectionStart = rchtxtbx.Text.Length;
            rchtxtbx.SelectionLength = 0;
        }
        /// <summary>
        /// This function takes the file name given as a parameter(sPeripheralFileName), checks the extension and parses if the file has any sequence data
        /// </summary>
        /// <param name="sPeripheralFileName" type=string>Peripheral File name along with Extension</param>
        /// <returns>Type of the file is returned as a string.</returns>
        public static string CheckPeripheralSequenceFileType(string sPeripheralFileName)
        {
            string sResult = "";
            FileInfo afileInfo = new FileInfo(sPeripheralFileName);
            // The comparison ignores the case of the extension. Any other extension returns an
            // empty string without opening the file.
            string sExtension = afileInfo.Extension.ToUpper();

            if (sExtension == ".CSV")
            {
                sResult = "CSV";
            }
            else if (sExtension == ".XML" || sExtension == ".REGMAP")
            {
                XmlTextReader xmlrdr = new XmlTextReader(sPeripheralFileName);
                xmlrdr.XmlResolver = null;
                try
                {
                    while (xmlrdr.Read())
                    {
                        if (xmlrdr.Name == "RegMeta")
                        {
                            // An element is checked where it stands. From a RegMeta end tag, the
                            // reader moves to the next RegMeta element, and stops if there is none.
                            // GetAttribute returns null when the attribute is missing, and null is not
                            // equal to "", so a missing attribute also counts as having sequence entries.
                            if (xmlrdr.NodeType != XmlNodeType.Element && !xmlrdr.ReadToFollowing("RegMeta"))
                            {
                                break;
                            }
                            xmlrdr.MoveToFirstAttribute();
                            if (xmlrdr.GetAttribute("PeriSequenceEntries") != "")
                            {
                                sResult = "REGMAPWSEQNUM";
                                break;
                            }
                        }
                        else if (xmlrdr.Name == "PeriConfigSequenceList")
                        {
                            // This reads the text of the first desc element under implementation.
                            // A non-empty desc marks the file as XML sequence data.
                            xmlrdr.ReadToFollowing("implementation");
                            xmlrdr.ReadToFollowing("desc");
                            xmlrdr.Read();
                            if (xmlrdr.Value != "")
                            {
                                sResult = "XML";
                                break;
                            }
                        }
                        else if (xmlrdr.Name == Communications.A2BCmdInfo.sConst.RootElement)
                        {
                            // The command list the plug-in itself writes and reads
                            // (ROMGenerate.WriteXmlFile / ReadXmlFile) is sequence XML too.
                            sResult = "XML";
                            break;
                        }
                    } 

                }
                catch (Exception ex)
                {
                    // A parse error shows a message and returns whatever result was found so far,
                    // usually an empty string.
                    SigmaMessageBox.Show("Error while checking the Peripheral Sequence File type. " + ex.Message);
                }
                xmlrdr.Close();
            }
            return sResult;
        }
        public static void AssignMultiColorText(RichTextBox rchtxtbx, string sPeripheralFileNames)
        {
            // Null or empty input leaves the box's existing text untouched.
            if (sPeripheralFileNames != null && sPeripheralFileNames !="")
            {
                // Both ';' and ',' separate names. Only the first three are shown, in black, dark
                // green and blue, with " / " between them.
                string[] sArrPeripheralFiles = sPeripheralFileNames.Split(new char[] { ';', ',' });
                int nFiles = 0;
                rchtxtbx.Text = "";
                foreach (string sFileName in sArrPeripheralFiles)
                {
                    if (nFiles == 0)
                    {
                        rchtxtbx.SelectionColor = Color.Black;
                    }
                    else if (nFiles == 1)
                    {
                        rchtxtbx.SelectionColor = Color.DarkGreen;
                    }
                    else
                    {
                        rchtxtbx.SelectionColor = Color.Blue;
                    }
                    nFiles++;
                    rchtxtbx.AppendText(sFileName);
                    if (nFiles >= 3)
                    {
                        break;
                    }
                    else
                    {
                        rchtxtbx.AppendText(" / ");
                    }
                }
                PeriConfigUtility.MoveToTextBoxEnd(rchtxtbx);
            }
         }
    }


    /// <summary>
    /// This Class will popup a message box that will auto close in n seconds
    /// Usage:  AutoClosingMessageBox.Show("Your Text", "Titile", 4000);
    /// </summary>
    public class AutoClosingMessageBox
    {
        System.Threading.Timer _timeoutTimer;
        string _caption;
        [DllImport("user32.dll", SetLastError = true)]
        static extern IntPtr FindWindow(string lpClassName, string lpWindowName);
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        static extern IntPtr SendMessage(IntPtr hWnd, UInt32 msg, IntPtr wParam, IntPtr lParam);
        /// <summary>
        /// The instance is built only by Show. Everything happens inside the constructor, so the
        /// caller blocks for the box's lifetime.
        /// </summary>
        AutoClosingMessageBox(string text, string caption, int timeout)
        {
            _caption = caption;
            // One-shot timer. It fires once after timeout milliseconds, and an infinite period
            // means it never repeats.
            _timeoutTimer = new System.Threading.Timer(OnTimerElapsed,
                null, timeout, System.Threading.Timeout.Infinite);
            // Show blocks until the box closes, by the user or by the timer. The using block then
            // disposes the timer, so a box closed early never triggers the callback.
            using (_timeoutTimer)
               SigmaMessageBox.Show(text, caption);
        }
        public static void Show(string text, string caption, int timeout)
        {
            new AutoClosingMessageBox(text, caption, timeout);
        }
        void OnTimerElapsed(object state)
        {
            // The box is found by caption, so another standard dialog with the same title may be
            // closed instead. If nothing is found, the timer only disposes itself.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                IntPtr mbWnd = FindWindow("#32770", _caption); // lpClassName is #32770 for MessageBox
                if (mbWnd != IntPtr.Zero)
                    SendMessage(mbWnd, 0x0010, IntPtr.Zero, IntPtr.Zero);
            }
            else
            {
                // Without user32 the box is found among the open forms by its caption.
                foreach (System.Windows.Forms.Form form in System.Windows.Forms.Application.OpenForms)
                {
                    if (form.Text == _caption)
                    {
                        form.BeginInvoke(new Action(form.Close));
                        break;
                    }
                }
            }
            _timeoutTimer.Dispose();
        }
    }


    public static class ScaleCoordinates
    {
        public static Point ScaleLocCoordinates(SizeF currentScaleDimensions, Point srcPoint)
        {
            return new Point()
            {
                X = (int)((currentScaleDimensions.Width * srcPoint.X) / 96.0F),
                Y = (int)((currentScaleDimensions.Height * srcPoint.Y) / 96.0F)
            };
        }
    }
    public static class ShortToByte
    {
        public static byte GetMsb(Int16 val)
        {
            // Bits 8 to 15 of the value, as an unsigned byte. For example, 0x1234 gives 0x12. For
            // a negative Int16 such as -2 (0xFFFE), the mask still gives 0xFF.
            return (byte)((val & 0xFF00) >> 8);
        }

        public static byte GetLsb(Int16 val)
        {
            return (byte)(val & 0x00FF);
        }

        public static byte GetMsb(Int32 val)
        {
            // Only bits 8 to 15 are taken, so any higher bytes are dropped. For example,
            // 0x00123456 gives 0x34.
            return (byte)((val & 0xFF00) >> 8);
        }
        public static byte GetLsb(Int32 val)
        {
            // Only the lowest byte is kept. For example, 0x00123456 gives 0x56.
            return (byte)(val & 0x00FF);
        }
    }
}
