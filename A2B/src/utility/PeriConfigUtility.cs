using System;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Analog.Logging;
using Analog.StringObfusactor;

namespace A2B.Utility
{
    /// <summary>
    /// This class is utlitity for PeriConfig
    /// </summary>
    public static class PeriConfigUtility
    {
        /// <summary>
        /// Move To end of the Text Box
        /// </summary>
        /// <param name="txtbx">text box object</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void MoveToTextBoxEnd(TextBox txtbx)
        {
            // The caret goes after the last character. Empty text puts it at 0.
            txtbx.SelectionStart = txtbx.Text.Length;
            txtbx.SelectionLength = 0;
        }  // MoveToTextBoxEnd ends here

        /// <summary>
        /// Move To End of the RichTextBox.
        /// </summary>
        /// <param name="rchtxtbx">rich Text box object</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void MoveToTextBoxEnd(RichTextBox rchtxtbx)
        {
            rchtxtbx.SelectionStart = rchtxtbx.Text.Length;
            rchtxtbx.SelectionLength = 0;
        }  // MoveToTextBoxEnd Ends here


        /// <summary>
        /// Check If sequence is bin file or CSV and TXT
        /// and returns the matching file type
        /// </summary>
        /// <param name="sPeripheralFileName">Peripheral File Name</param>
        /// <returns>returns the file type</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string CheckPeripheralSequenceFileType(string sPeripheralFileName)
        {
            string sFileType = "";
            // Only the extension is checked at first. The file is opened only for the two
            // XML-style extensions.
            var fi = new FileInfo(sPeripheralFileName);

            string extension = fi.Extension.ToUpper();
            if (extension == (string) (object) ClearString.Clear(3924)) sFileType = (string) (object) ClearString.Clear(267632);
            else if (extension == (string) (object) ClearString.Clear(3900) || extension == (string) (object) ClearString.Clear(3912))
            {
                var xmlreadr = new System.Xml.XmlTextReader(sPeripheralFileName);
                // Stops the reader from resolving external resources while it inspects the file.
                xmlreadr.XmlResolver = null;

                try
                {
                    while (xmlreadr.Read())
                    {
                        //if reads element
                        if (xmlreadr.Name == (string) (object) ClearString.Clear(698))
                        {
                            // After the first marker element, the attribute value decides the
                            // type. An empty value keeps scanning.
                            xmlreadr.ReadToFollowing((string) (object) ClearString.Clear(774));
                            xmlreadr.MoveToFirstAttribute();
                            string genversion = xmlreadr.GetAttribute((string) (object) ClearString.Clear(786));
                            // This holds only for an empty string. A missing attribute gives null,
                            // which is not equal to "", so it falls through and sets the type.
                            if (!(genversion != "")) continue;
                            sFileType = (string) (object) ClearString.Clear(218648);
                            break;
                        }
                        else if (xmlreadr.Name == (string) (object) ClearString.Clear(309670))
                        {
                            // For the second marker element, the reader moves to the nested
                            // element and then onto its text node. A non-empty text value decides
                            // the type.
                            xmlreadr.ReadToFollowing((string) (object) ClearString.Clear(309692));
                            xmlreadr.ReadToFollowing((string) (object) ClearString.Clear(266844));
                            xmlreadr.Read();
                            if (xmlreadr.Value != "")
                            {
                                sFileType = (string) (object) ClearString.Clear(266888);
                                break;
                            }
                        }
                    }
                }
                catch (Exception exp)
                {
                    // A read error is shown to the user, and the type found so far, possibly
                    // empty, is still returned.
                    SigmaMessageBox.Show((string) (object) ClearString.Clear(309700) + exp.Message);
                }
                xmlreadr.Close();
            }
            // Empty when the extension matches none of the known ones or no marker matched.
            return sFileType;
        }// EndOf CheckPeripheralSequenceFileType

        /// <summary>
        /// Assigns Multicolor to each element in Peripheral Sequence Text box
        /// </summary>
        /// <param name="rchtxtbx">Rich text box Object</param>
        /// <param name="sPeripheralFileNames">Peripheral Files Names</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AssignMultiColorText(RichTextBox rchtxtbx, string sPeripheralFileNames)
        {
            if (ClearString.ClearBool(4240))
                return;
            if (sPeripheralFileNames == null || sPeripheralFileNames == "")
                return;

            // Both ';' and ',' separate names. Empty entries are kept and take a colour slot.
            string[] peripheralFileNames = sPeripheralFileNames.Split(new[] {';', ','});

            int iFileCounter = 0;
            rchtxtbx.Text = "";
            foreach (string colorfile in peripheralFileNames)
            {
                // First name is black, second dark green, any later one blue.
                if (iFileCounter == 0)
                    rchtxtbx.SelectionColor = Color.Black;
                else if (iFileCounter == 1) { rchtxtbx.SelectionColor = Color.DarkGreen; }
                else { rchtxtbx.SelectionColor = Color.Blue; }
                iFileCounter++;
                rchtxtbx.AppendText(colorfile);
                // Stops after the third name without a trailing separator. When there are fewer
                // names, a separator follows the last one.
                if (iFileCounter == 3) { break; }
                rchtxtbx.AppendText((string)(object)ClearString.Clear(218868));
            }
            MoveToTextBoxEnd(rchtxtbx);
        } // AssignMultiColorText function ends here
    }
}
