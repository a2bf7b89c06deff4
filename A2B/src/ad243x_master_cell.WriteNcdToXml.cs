/*
 * Turns one node's settings, held as string key/value pairs in a dictionary, into an XML subtree
 * under a given root. WriteMasterNCDtoXML appends a wrapper element to the root and fills it with
 * grouped child elements only when a gating entry matches a fixed value. Most settings become a
 * child element with one attribute whose name equals the dictionary key and whose value is that
 * entry. A few groups branch on a selector value or use loops to build numbered names. Other
 * groups come from ExportImportUtility helpers that get the same dictionary, document and wrapper,
 * so the order of the calls sets the order of sections in the output.
 */
using System.Collections.Generic;

using A2B.utility;

using System.Xml;
using System.Windows.Forms;
using A2B.NodeProperties;
using l2vD8Fitdl8qSVEp19;
using static l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto;

namespace A2B
{
    public partial class ad243x_master_cell : ad242x_master_cell
    {
        /// <summary>
        /// Writes the settings in ExportNodeParam as a new child of root, with every node created
        /// through xmlDoc. root must belong to xmlDoc, because XmlNode.AppendChild rejects a node
        /// created by another document. Every read goes through the Dictionary indexer, which
        /// throws KeyNotFoundException for an absent key. A missing entry therefore stops the
        /// method part way, and the elements appended before that point stay in the document. The
        /// method uses no instance state and does not assign a new value to xmlDoc itself.
        /// </summary>
        public static void WriteMasterNCDtoXML(Dictionary<string, string> ExportNodeParam, string sVersion,ref XmlDocument xmlDoc, XmlNode root)
        {
            //write out all the node level settings to the XML file
            //create a new element and appendchild to the root node
            XmlElement xmlElement800 = xmlDoc.CreateElement(qZdWvqGMnV(16854)); root.AppendChild(xmlElement800);
            // The wrapper element is already attached to root before this test. When this entry
            // differs from the string for 7912, the output still gains an empty wrapper and
            // nothing more is written. The comparison is C#'s ordinal string equality, so a
            // difference in case or spacing counts as a mismatch.
            if(ExportNodeParam[qZdWvqGMnV(8630)] == qZdWvqGMnV(7912))
            {
                // This attribute takes its value from the sVersion argument, not from the
                // dictionary. The same attribute name, from 1644, is used again below on a child
                // of the main node group, where its value is the dictionary entry with that key.
                xmlElement800.SetAttribute(qZdWvqGMnV(1644), sVersion);
                // From here on, in most places the attribute name and the lookup key are the same
                // string, so an attribute in the output can be matched to its dictionary entry by
                // name. The places where they differ are noted below.
                xmlElement800.SetAttribute(qZdWvqGMnV(8630), ExportNodeParam[qZdWvqGMnV(8630)]);
                xmlElement800.SetAttribute(qZdWvqGMnV(8642), ExportNodeParam[qZdWvqGMnV(8642)]);
                xmlElement800.SetAttribute(qZdWvqGMnV(8650), ExportNodeParam[qZdWvqGMnV(8650)]);

                string a2bMasterACtive = ExportNodeParam[qZdWvqGMnV(8684)];

                xmlElement800.SetAttribute(qZdWvqGMnV(8684), ExportNodeParam[qZdWvqGMnV(8684)]);
                xmlElement800.SetAttribute(qZdWvqGMnV(8742), ExportNodeParam[qZdWvqGMnV(8742)]);
                xmlElement800.SetAttribute(qZdWvqGMnV(8768), ExportNodeParam[qZdWvqGMnV(8768)]);
                xmlElement800.SetAttribute(qZdWvqGMnV(8908), ExportNodeParam[qZdWvqGMnV(8908)]);


                //Create Main Node settings
                XmlElement xmlElement825 = xmlDoc.CreateElement(qZdWvqGMnV(16866)); xmlElement800.AppendChild(xmlElement825);
                //Main node clock control
                //ClockMODE TDMMODE DATARATE
                XmlElement xmlElement803 = xmlDoc.CreateElement(qZdWvqGMnV(14736)); xmlElement825.AppendChild(xmlElement803); xmlElement803.SetAttribute(qZdWvqGMnV(8816), ExportNodeParam[qZdWvqGMnV(8816)]);
                //Slewrate
                XmlElement xmlElement804 = xmlDoc.CreateElement(qZdWvqGMnV(14736)); xmlElement825.AppendChild(xmlElement804); xmlElement804.SetAttribute(qZdWvqGMnV(1644), ExportNodeParam[qZdWvqGMnV(1644)]);
                //Frequency
                XmlElement xmlElement805 = xmlDoc.CreateElement(qZdWvqGMnV(14736)); xmlElement825.AppendChild(xmlElement805); xmlElement805.SetAttribute(qZdWvqGMnV(8844), ExportNodeParam[qZdWvqGMnV(8844)]);
                // Each setting gets its own child element named by 14736 rather than sharing one
                // element. Several elements with the same name therefore sit side by side and are
                // told apart only by the attribute each carries.
                XmlElement xmlElement808 = xmlDoc.CreateElement(qZdWvqGMnV(14736)); xmlElement825.AppendChild(xmlElement808); xmlElement808.SetAttribute(qZdWvqGMnV(8874), ExportNodeParam[qZdWvqGMnV(8874)]);
                // This setting uses a different element name, from 15142, but stays inside the
                // same main node group.
                XmlElement xmlElement809 = xmlDoc.CreateElement(qZdWvqGMnV(15142)); xmlElement825.AppendChild(xmlElement809); xmlElement809.SetAttribute(qZdWvqGMnV(8970), ExportNodeParam[qZdWvqGMnV(8970)]);

                //CableFaultAMP
                XmlElement xmlElement806 = xmlDoc.CreateElement(qZdWvqGMnV(16916)); xmlElement800.AppendChild(xmlElement806);
                // When this entry equals the string for 9114, the group holds only this one
                // setting, and none of the group's other keys are read. Otherwise the entry under
                // 9142 decides which set of settings follows.
                if (ExportNodeParam[qZdWvqGMnV(9052)] == qZdWvqGMnV(9114))
                {
                    XmlElement xmlElement843 = xmlDoc.CreateElement(qZdWvqGMnV(15308)); xmlElement806.AppendChild(xmlElement843); xmlElement843.SetAttribute(qZdWvqGMnV(9052), ExportNodeParam[qZdWvqGMnV(9052)]);
                }
                else
                {
                    // Three values of the entry under 9142 are recognised and tested in order. For
                    // any other value none of the three blocks runs, and the group ends up with
                    // only the element written after them.
                    if (ExportNodeParam[qZdWvqGMnV(9142)] == qZdWvqGMnV(9162))
                    {
                        // In this mode eight separate elements are written, each carrying one
                        // setting, and all of them share the element name from 15308.
                        XmlElement xmlElement848 = xmlDoc.CreateElement(qZdWvqGMnV(15308)); xmlElement806.AppendChild(xmlElement848); xmlElement848.SetAttribute(qZdWvqGMnV(9052), ExportNodeParam[qZdWvqGMnV(9052)]);
                        XmlElement xmlElement849 = xmlDoc.CreateElement(qZdWvqGMnV(15308)); xmlElement806.AppendChild(xmlElement849); xmlElement849.SetAttribute(qZdWvqGMnV(9142), ExportNodeParam[qZdWvqGMnV(9142)]);
                        XmlElement xmlElement850 = xmlDoc.CreateElement(qZdWvqGMnV(15308)); xmlElement806.AppendChild(xmlElement850); xmlElement850.SetAttribute(qZdWvqGMnV(9200), ExportNodeParam[qZdWvqGMnV(9200)]);
                        XmlElement xmlElement851 = xmlDoc.CreateElement(qZdWvqGMnV(15308)); xmlElement806.AppendChild(xmlElement851); xmlElement851.SetAttribute(qZdWvqGMnV(9238), ExportNodeParam[qZdWvqGMnV(9238)]);
                        XmlElement xmlElement852 = xmlDoc.CreateElement(qZdWvqGMnV(15308)); xmlElement806.AppendChild(xmlElement852); xmlElement852.SetAttribute(qZdWvqGMnV(9298), ExportNodeParam[qZdWvqGMnV(9298)]);
                        XmlElement xmlElement853 = xmlDoc.CreateElement(qZdWvqGMnV(15308)); xmlElement806.AppendChild(xmlElement853); xmlElement853.SetAttribute(qZdWvqGMnV(9316), ExportNodeParam[qZdWvqGMnV(9316)]);
                        XmlElement xmlElement854 = xmlDoc.CreateElement(qZdWvqGMnV(15308)); xmlElement806.AppendChild(xmlElement854); xmlElement854.SetAttribute(qZdWvqGMnV(9358), ExportNodeParam[qZdWvqGMnV(9358)]);
                        XmlElement xmlElement855 = xmlDoc.CreateElement(qZdWvqGMnV(15308)); xmlElement806.AppendChild(xmlElement855); xmlElement855.SetAttribute(qZdWvqGMnV(9410), ExportNodeParam[qZdWvqGMnV(9410)]);
                    }
                    else if (ExportNodeParam[qZdWvqGMnV(9142)] == qZdWvqGMnV(14290))
                    {
                        // In this mode three elements are written. The indexed values go onto a
                        // single element as eight attributes instead of eight elements.
                        XmlElement xmlElement856 = xmlDoc.CreateElement(qZdWvqGMnV(15308)); xmlElement806.AppendChild(xmlElement856); xmlElement856.SetAttribute(qZdWvqGMnV(9052), ExportNodeParam[qZdWvqGMnV(9052)]);
                        XmlElement xmlElement857 = xmlDoc.CreateElement(qZdWvqGMnV(15308)); xmlElement806.AppendChild(xmlElement857); xmlElement857.SetAttribute(qZdWvqGMnV(9142), ExportNodeParam[qZdWvqGMnV(9142)]);
                        // The names are built by concatenation, with i turned into decimal digits.
                        // For i = 2 the name is the string for 9514, then 2, then the string for
                        // 9526, and the same text is used as the key. i runs from 0 to 7, so all
                        // eight keys must be present whenever this mode is chosen.
                        XmlElement xmlElement858 = xmlDoc.CreateElement(qZdWvqGMnV(15308)); xmlElement806.AppendChild(xmlElement858); for (int i = 0; i < 8; i++) xmlElement858.SetAttribute(qZdWvqGMnV(9514) + i + qZdWvqGMnV(9526), ExportNodeParam[qZdWvqGMnV(9514) + i + qZdWvqGMnV(9526)]);
                    }
                    else if (ExportNodeParam[qZdWvqGMnV(9142)] == qZdWvqGMnV(14330))
                    {
                        // This mode writes six elements.
                        XmlElement xmlElement859 = xmlDoc.CreateElement(qZdWvqGMnV(15308)); xmlElement806.AppendChild(xmlElement859); xmlElement859.SetAttribute(qZdWvqGMnV(9052), ExportNodeParam[qZdWvqGMnV(9052)]);
                        XmlElement xmlElement860 = xmlDoc.CreateElement(qZdWvqGMnV(15308)); xmlElement806.AppendChild(xmlElement860); xmlElement860.SetAttribute(qZdWvqGMnV(9142), ExportNodeParam[qZdWvqGMnV(9142)]);
                        // Here the attribute name, from 16966, differs from the key that is read,
                        // 9454. In this one place the attribute name alone does not give the
                        // dictionary key.
                        XmlElement xmlElement861 = xmlDoc.CreateElement(qZdWvqGMnV(15308)); xmlElement806.AppendChild(xmlElement861); xmlElement861.SetAttribute(qZdWvqGMnV(16966), ExportNodeParam[qZdWvqGMnV(9454)]);
                        XmlElement xmlElement862 = xmlDoc.CreateElement(qZdWvqGMnV(15308)); xmlElement806.AppendChild(xmlElement862); xmlElement862.SetAttribute(qZdWvqGMnV(9238), ExportNodeParam[qZdWvqGMnV(9238)]);
                        XmlElement xmlElement863 = xmlDoc.CreateElement(qZdWvqGMnV(15308)); xmlElement806.AppendChild(xmlElement863); xmlElement863.SetAttribute(qZdWvqGMnV(9298), ExportNodeParam[qZdWvqGMnV(9298)]);
                        XmlElement xmlElement864 = xmlDoc.CreateElement(qZdWvqGMnV(15308)); xmlElement806.AppendChild(xmlElement864); xmlElement864.SetAttribute(qZdWvqGMnV(9316), ExportNodeParam[qZdWvqGMnV(9316)]);
                    }
                    // This element is written in all three modes and also when the entry under
                    // 9142 matches none of them. It is skipped only when the first test of the
                    // group succeeded. For example, with an unrecognised value under 9142, the
                    // group holds exactly one child, and that child carries this setting.
                    XmlElement xmlElement845 = xmlDoc.CreateElement(qZdWvqGMnV(15308)); xmlElement806.AppendChild(xmlElement845); xmlElement845.SetAttribute(qZdWvqGMnV(9476), ExportNodeParam[qZdWvqGMnV(9476)]);
                }
                //FuncAssign
                NodeProperties.ExportImportUtility.WriteFuncAssignSettingsToXml(ExportNodeParam, ref xmlDoc, xmlElement800);
                //Misc
                XmlElement xmlElement810 = xmlDoc.CreateElement(qZdWvqGMnV(16986)); xmlElement800.AppendChild(xmlElement810);
                // The group element created just above goes after anything the function-assignment
                // helper added to the wrapper, because AppendChild always adds at the end of the
                // child list. Moving the helper call would change the order of sections in the
                // output.
                XmlElement xmlElement812 = xmlDoc.CreateElement(qZdWvqGMnV(14736)); xmlElement810.AppendChild(xmlElement812); xmlElement812.SetAttribute(qZdWvqGMnV(9566), ExportNodeParam[qZdWvqGMnV(9566)]);
                XmlElement xmlElement813 = xmlDoc.CreateElement(qZdWvqGMnV(14736)); xmlElement810.AppendChild(xmlElement813); xmlElement813.SetAttribute(qZdWvqGMnV(9598), ExportNodeParam[qZdWvqGMnV(9598)]);
                XmlElement xmlElement814 = xmlDoc.CreateElement(qZdWvqGMnV(14736)); xmlElement810.AppendChild(xmlElement814); xmlElement814.SetAttribute(qZdWvqGMnV(9650), ExportNodeParam[qZdWvqGMnV(9650)]);
                XmlElement xmlElement815 = xmlDoc.CreateElement(qZdWvqGMnV(14736)); xmlElement810.AppendChild(xmlElement815); xmlElement815.SetAttribute(qZdWvqGMnV(9706), ExportNodeParam[qZdWvqGMnV(9706)]);
                XmlElement xmlElement816 = xmlDoc.CreateElement(qZdWvqGMnV(14736)); xmlElement810.AppendChild(xmlElement816); xmlElement816.SetAttribute(qZdWvqGMnV(9764), ExportNodeParam[qZdWvqGMnV(9764)]);
                XmlElement xmlElement817 = xmlDoc.CreateElement(qZdWvqGMnV(14736)); xmlElement810.AppendChild(xmlElement817); xmlElement817.SetAttribute(qZdWvqGMnV(9832), ExportNodeParam[qZdWvqGMnV(9832)]);
                XmlElement xmlElement818 = xmlDoc.CreateElement(qZdWvqGMnV(14736)); xmlElement810.AppendChild(xmlElement818); xmlElement818.SetAttribute(qZdWvqGMnV(9916), ExportNodeParam[qZdWvqGMnV(9916)]);
                XmlElement xmlElement819 = xmlDoc.CreateElement(qZdWvqGMnV(14736)); xmlElement810.AppendChild(xmlElement819); xmlElement819.SetAttribute(qZdWvqGMnV(9972), ExportNodeParam[qZdWvqGMnV(9972)]);
                XmlElement xmlElement821 = xmlDoc.CreateElement(qZdWvqGMnV(14736)); xmlElement810.AppendChild(xmlElement821); xmlElement821.SetAttribute(qZdWvqGMnV(10034), ExportNodeParam[qZdWvqGMnV(10034)]);
                XmlElement xmlElement822 = xmlDoc.CreateElement(qZdWvqGMnV(14736)); xmlElement810.AppendChild(xmlElement822); xmlElement822.SetAttribute(qZdWvqGMnV(10076), ExportNodeParam[qZdWvqGMnV(10076)]);
                XmlElement xmlElement967 = xmlDoc.CreateElement(qZdWvqGMnV(14736)); xmlElement810.AppendChild(xmlElement967); xmlElement967.SetAttribute(qZdWvqGMnV(10134), ExportNodeParam[qZdWvqGMnV(10134)]);
                XmlElement xmlElement968 = xmlDoc.CreateElement(qZdWvqGMnV(14736)); xmlElement810.AppendChild(xmlElement968); xmlElement968.SetAttribute(qZdWvqGMnV(10190), ExportNodeParam[qZdWvqGMnV(10190)]);
                XmlElement xmlElement879 = xmlDoc.CreateElement(qZdWvqGMnV(14736)); xmlElement810.AppendChild(xmlElement879); xmlElement879.SetAttribute(qZdWvqGMnV(10272), ExportNodeParam[qZdWvqGMnV(10272)]);
                XmlElement xmlElement880 = xmlDoc.CreateElement(qZdWvqGMnV(14736)); xmlElement810.AppendChild(xmlElement880); xmlElement880.SetAttribute(qZdWvqGMnV(10352), ExportNodeParam[qZdWvqGMnV(10352)]);
                // The sub-group created here nests one level deeper. Its first child is an inner
                // element that holds three settings, and two more settings sit directly under the
                // sub-group after that inner element.
                XmlElement xmlElement881 = xmlDoc.CreateElement(qZdWvqGMnV(15278)); xmlElement810.AppendChild(xmlElement881);
                // These three settings are appended to the inner element, not to the sub-group, so
                // they end up two levels below the group element.
                XmlElement xmlElement886 = xmlDoc.CreateElement(qZdWvqGMnV(17014)); xmlElement881.AppendChild(xmlElement886);
                XmlElement xmlElement887 = xmlDoc.CreateElement(qZdWvqGMnV(14736)); xmlElement886.AppendChild(xmlElement887); xmlElement887.SetAttribute(qZdWvqGMnV(10714), ExportNodeParam[qZdWvqGMnV(10714)]);
                XmlElement xmlElement888 = xmlDoc.CreateElement(qZdWvqGMnV(14736)); xmlElement886.AppendChild(xmlElement888); xmlElement888.SetAttribute(qZdWvqGMnV(10744), ExportNodeParam[qZdWvqGMnV(10744)]);
                XmlElement xmlElement936 = xmlDoc.CreateElement(qZdWvqGMnV(14736)); xmlElement886.AppendChild(xmlElement936); xmlElement936.SetAttribute(qZdWvqGMnV(10766), ExportNodeParam[qZdWvqGMnV(10766)]);
                // This setting and the next are appended to the sub-group itself, after the inner
                // element, so in document order they follow the three nested settings.
                XmlElement xmlElement938 = xmlDoc.CreateElement(qZdWvqGMnV(14736)); xmlElement881.AppendChild(xmlElement938); xmlElement938.SetAttribute(qZdWvqGMnV(10796), ExportNodeParam[qZdWvqGMnV(10796)]);
                XmlElement xmlElement939 = xmlDoc.CreateElement(qZdWvqGMnV(14736)); xmlElement881.AppendChild(xmlElement939); xmlElement939.SetAttribute(qZdWvqGMnV(10826), ExportNodeParam[qZdWvqGMnV(10826)]);

                //ChangeDetect
                XmlElement xmlElement811 = xmlDoc.CreateElement(qZdWvqGMnV(17064)); xmlElement800.AppendChild(xmlElement811);
                // This group holds seven flat settings, each an element with one attribute whose
                // name equals its key, written in the order of these lines.
                XmlElement xmlElement928 = xmlDoc.CreateElement(qZdWvqGMnV(14736)); xmlElement811.AppendChild(xmlElement928); xmlElement928.SetAttribute(qZdWvqGMnV(10364), ExportNodeParam[qZdWvqGMnV(10364)]);
                XmlElement xmlElement929 = xmlDoc.CreateElement(qZdWvqGMnV(14736)); xmlElement811.AppendChild(xmlElement929); xmlElement929.SetAttribute(qZdWvqGMnV(10410), ExportNodeParam[qZdWvqGMnV(10410)]);
                XmlElement xmlElement930 = xmlDoc.CreateElement(qZdWvqGMnV(14736)); xmlElement811.AppendChild(xmlElement930); xmlElement930.SetAttribute(qZdWvqGMnV(10442), ExportNodeParam[qZdWvqGMnV(10442)]);
                XmlElement xmlElement931 = xmlDoc.CreateElement(qZdWvqGMnV(14736)); xmlElement811.AppendChild(xmlElement931); xmlElement931.SetAttribute(qZdWvqGMnV(10472), ExportNodeParam[qZdWvqGMnV(10472)]);
                XmlElement xmlElement934 = xmlDoc.CreateElement(qZdWvqGMnV(14736)); xmlElement811.AppendChild(xmlElement934); xmlElement934.SetAttribute(qZdWvqGMnV(10594), ExportNodeParam[qZdWvqGMnV(10594)]);
                XmlElement xmlElement935 = xmlDoc.CreateElement(qZdWvqGMnV(14736)); xmlElement811.AppendChild(xmlElement935); xmlElement935.SetAttribute(qZdWvqGMnV(10648), ExportNodeParam[qZdWvqGMnV(10648)]);
                XmlElement xmlElement1016 = xmlDoc.CreateElement(qZdWvqGMnV(14736)); xmlElement811.AppendChild(xmlElement1016); xmlElement1016.SetAttribute(qZdWvqGMnV(10676), ExportNodeParam[qZdWvqGMnV(10676)]);


                //IDparam
                XmlElement xmlElement1018 = xmlDoc.CreateElement(qZdWvqGMnV(17130)); xmlElement800.AppendChild(xmlElement1018);
                // Each of the seven selector entries in this group follows the same rule. The
                // element first gets the selector value. If that value equals the string for
                // 14510, two more attributes named by 14788 and 14810 are added. If it equals the
                // string for 14560, one attribute named by 14830 is added. Any other value leaves
                // the element with only the selector attribute.
                XmlElement xmlElement1019 = xmlDoc.CreateElement(qZdWvqGMnV(14736)); xmlElement1018.AppendChild(xmlElement1019); xmlElement1019.SetAttribute(qZdWvqGMnV(10862), ExportNodeParam[qZdWvqGMnV(10862)]);
                // The extra keys are read only inside their branch, so they need to exist only
                // when the selector takes that value. For example, with the value for 14560, the
                // keys 10930 and 11012 are never looked up.
                if (ExportNodeParam[qZdWvqGMnV(10862)] == qZdWvqGMnV(14510))
                {
                    // These attribute names are the same on all seven selector elements while the
                    // keys behind them differ. In the output, only the selector attribute on the
                    // same element shows which setting these values belong to.
                    xmlElement1019.SetAttribute(qZdWvqGMnV(14788), ExportNodeParam[qZdWvqGMnV(10930)]);
                    xmlElement1019.SetAttribute(qZdWvqGMnV(14810), ExportNodeParam[qZdWvqGMnV(11012)]);
                }
                else if (ExportNodeParam[qZdWvqGMnV(10862)] == qZdWvqGMnV(14560))
                {
                    xmlElement1019.SetAttribute(qZdWvqGMnV(14830), ExportNodeParam[qZdWvqGMnV(11054)]);
                }

                // Same selector rule as above, with its own keys: 11150 and 11194 for the first
                // value, and 11236 for the second.
                XmlElement xmlElement1068 = xmlDoc.CreateElement(qZdWvqGMnV(14736)); xmlElement1018.AppendChild(xmlElement1068); xmlElement1068.SetAttribute(qZdWvqGMnV(11100), ExportNodeParam[qZdWvqGMnV(11100)]);
                if (ExportNodeParam[qZdWvqGMnV(11100)] == qZdWvqGMnV(14510))
                {
                    xmlElement1068.SetAttribute(qZdWvqGMnV(14788), ExportNodeParam[qZdWvqGMnV(11150)]);
                    xmlElement1068.SetAttribute(qZdWvqGMnV(14810), ExportNodeParam[qZdWvqGMnV(11194)]);
                }
                else if (ExportNodeParam[qZdWvqGMnV(11100)] == qZdWvqGMnV(14560))
                {
                    xmlElement1068.SetAttribute(qZdWvqGMnV(14830), ExportNodeParam[qZdWvqGMnV(11236)]);
                }

                // Same selector rule, reading 11322 and 11366 for the first value, and 11408 for
                // the second.
                XmlElement xmlElement1069 = xmlDoc.CreateElement(qZdWvqGMnV(14736)); xmlElement1018.AppendChild(xmlElement1069); xmlElement1069.SetAttribute(qZdWvqGMnV(11272), ExportNodeParam[qZdWvqGMnV(11272)]);
                if (ExportNodeParam[qZdWvqGMnV(11272)] == qZdWvqGMnV(14510))
                {
                    xmlElement1069.SetAttribute(qZdWvqGMnV(14788), ExportNodeParam[qZdWvqGMnV(11322)]);
                    xmlElement1069.SetAttribute(qZdWvqGMnV(14810), ExportNodeParam[qZdWvqGMnV(11366)]);
                }
                else if (ExportNodeParam[qZdWvqGMnV(11272)] == qZdWvqGMnV(14560))
                {
                    xmlElement1069.SetAttribute(qZdWvqGMnV(14830), ExportNodeParam[qZdWvqGMnV(11408)]);
                }

                // Same selector rule, reading 11494 and 11538 for the first value, and 11580 for
                // the second.
                XmlElement xmlElement1088 = xmlDoc.CreateElement(qZdWvqGMnV(14736)); xmlElement1018.AppendChild(xmlElement1088); xmlElement1088.SetAttribute(qZdWvqGMnV(11444), ExportNodeParam[qZdWvqGMnV(11444)]);
                if (ExportNodeParam[qZdWvqGMnV(11444)] == qZdWvqGMnV(14510))
                {
                    xmlElement1088.SetAttribute(qZdWvqGMnV(14788), ExportNodeParam[qZdWvqGMnV(11494)]);
                    xmlElement1088.SetAttribute(qZdWvqGMnV(14810), ExportNodeParam[qZdWvqGMnV(11538)]);
                }
                else if (ExportNodeParam[qZdWvqGMnV(11444)] == qZdWvqGMnV(14560))
                {
                    xmlElement1088.SetAttribute(qZdWvqGMnV(14830), ExportNodeParam[qZdWvqGMnV(11580)]);
                }

                // Same selector rule, reading 11666 and 11710 for the first value, and 11752 for
                // the second.
                XmlElement xmlElement1089 = xmlDoc.CreateElement(qZdWvqGMnV(14736)); xmlElement1018.AppendChild(xmlElement1089); xmlElement1089.SetAttribute(qZdWvqGMnV(11616), ExportNodeParam[qZdWvqGMnV(11616)]);
                if (ExportNodeParam[qZdWvqGMnV(11616)] == qZdWvqGMnV(14510))
                {
                    xmlElement1089.SetAttribute(qZdWvqGMnV(14788), ExportNodeParam[qZdWvqGMnV(11666)]);
                    xmlElement1089.SetAttribute(qZdWvqGMnV(14810), ExportNodeParam[qZdWvqGMnV(11710)]);
                }
                else if (ExportNodeParam[qZdWvqGMnV(11616)] == qZdWvqGMnV(14560))
                {
                    xmlElement1089.SetAttribute(qZdWvqGMnV(14830), ExportNodeParam[qZdWvqGMnV(11752)]);
                }

                // Same selector rule, reading 11838 and 11882 for the first value, and 11924 for
                // the second.
                XmlElement xmlElement1090 = xmlDoc.CreateElement(qZdWvqGMnV(14736)); xmlElement1018.AppendChild(xmlElement1090); xmlElement1090.SetAttribute(qZdWvqGMnV(11788), ExportNodeParam[qZdWvqGMnV(11788)]);
                if (ExportNodeParam[qZdWvqGMnV(11788)] == qZdWvqGMnV(14510))
                {
                    xmlElement1090.SetAttribute(qZdWvqGMnV(14788), ExportNodeParam[qZdWvqGMnV(11838)]);
                    xmlElement1090.SetAttribute(qZdWvqGMnV(14810), ExportNodeParam[qZdWvqGMnV(11882)]);
                }
                else if (ExportNodeParam[qZdWvqGMnV(11788)] == qZdWvqGMnV(14560))
                {
                    xmlElement1090.SetAttribute(qZdWvqGMnV(14830), ExportNodeParam[qZdWvqGMnV(11924)]);
                }

                // Same selector rule, reading 12010 and 12054 for the first value, and 12096 for
                // the second. This is the last selector in the group.
                XmlElement xmlElement1091 = xmlDoc.CreateElement(qZdWvqGMnV(14736)); xmlElement1018.AppendChild(xmlElement1091); xmlElement1091.SetAttribute(qZdWvqGMnV(11960), ExportNodeParam[qZdWvqGMnV(11960)]);
                if (ExportNodeParam[qZdWvqGMnV(11960)] == qZdWvqGMnV(14510))
                {
                    xmlElement1091.SetAttribute(qZdWvqGMnV(14788), ExportNodeParam[qZdWvqGMnV(12010)]);
                    xmlElement1091.SetAttribute(qZdWvqGMnV(14810), ExportNodeParam[qZdWvqGMnV(12054)]);
                }
                else if (ExportNodeParam[qZdWvqGMnV(11960)] == qZdWvqGMnV(14560))
                {
                    xmlElement1091.SetAttribute(qZdWvqGMnV(14830), ExportNodeParam[qZdWvqGMnV(12096)]);
                }

                // The last three settings of this group have no selector and are always written
                // once the gating test has passed.
                XmlElement xmlElement1098 = xmlDoc.CreateElement(qZdWvqGMnV(14736)); xmlElement1018.AppendChild(xmlElement1098); xmlElement1098.SetAttribute(qZdWvqGMnV(12132), ExportNodeParam[qZdWvqGMnV(12132)]);

                XmlElement xmlElement1100 = xmlDoc.CreateElement(qZdWvqGMnV(14736)); xmlElement1018.AppendChild(xmlElement1100); xmlElement1100.SetAttribute(qZdWvqGMnV(12200), ExportNodeParam[qZdWvqGMnV(12200)]);
                XmlElement xmlElement1093 = xmlDoc.CreateElement(qZdWvqGMnV(14736)); xmlElement1018.AppendChild(xmlElement1093); xmlElement1093.SetAttribute(qZdWvqGMnV(12220), ExportNodeParam[qZdWvqGMnV(12220)]);

                // This is another flat group. Every setting here is one element with one attribute
                // named like its key, and the settings appear in the output in the order of these
                // lines.
                XmlElement xmlElement1022 = xmlDoc.CreateElement(qZdWvqGMnV(17160)); xmlElement800.AppendChild(xmlElement1022);

                XmlElement xmlElement1023 = xmlDoc.CreateElement(qZdWvqGMnV(14736)); xmlElement1022.AppendChild(xmlElement1023); xmlElement1023.SetAttribute(qZdWvqGMnV(12248), ExportNodeParam[qZdWvqGMnV(12248)]);
                XmlElement xmlElement1024 = xmlDoc.CreateElement(qZdWvqGMnV(14736)); xmlElement1022.AppendChild(xmlElement1024); xmlElement1024.SetAttribute(qZdWvqGMnV(12318), ExportNodeParam[qZdWvqGMnV(12318)]);
                // Creating the element and setting its attribute are split over two lines here,
                // but the result has the same one-element, one-attribute form as its neighbours.
                XmlElement xmlElement1025 = xmlDoc.CreateElement(qZdWvqGMnV(14736)); xmlElement1022.AppendChild(xmlElement1025);
                xmlElement1025.SetAttribute(qZdWvqGMnV(12360), ExportNodeParam[qZdWvqGMnV(12360)]);
                XmlElement xmlElement1026 = xmlDoc.CreateElement(qZdWvqGMnV(14736)); xmlElement1022.AppendChild(xmlElement1026);
                xmlElement1026.SetAttribute(qZdWvqGMnV(12392), ExportNodeParam[qZdWvqGMnV(12392)]);
                XmlElement xmlElement1027 = xmlDoc.CreateElement(qZdWvqGMnV(14736)); xmlElement1022.AppendChild(xmlElement1027);
                xmlElement1027.SetAttribute(qZdWvqGMnV(12430), ExportNodeParam[qZdWvqGMnV(12430)]);
                XmlElement xmlElement1028 = xmlDoc.CreateElement(qZdWvqGMnV(14736)); xmlElement1022.AppendChild(xmlElement1028);
                xmlElement1028.SetAttribute(qZdWvqGMnV(12474), ExportNodeParam[qZdWvqGMnV(12474)]);

                XmlElement xmlElement1029 = xmlDoc.CreateElement(qZdWvqGMnV(14736)); xmlElement1022.AppendChild(xmlElement1029); xmlElement1029.SetAttribute(qZdWvqGMnV(12538), ExportNodeParam[qZdWvqGMnV(12538)]);
                XmlElement xmlElement1030 = xmlDoc.CreateElement(qZdWvqGMnV(14736)); xmlElement1022.AppendChild(xmlElement1030); xmlElement1030.SetAttribute(qZdWvqGMnV(12606), ExportNodeParam[qZdWvqGMnV(12606)]);
                XmlElement xmlElement1031 = xmlDoc.CreateElement(qZdWvqGMnV(14736)); xmlElement1022.AppendChild(xmlElement1031); xmlElement1031.SetAttribute(qZdWvqGMnV(12642), ExportNodeParam[qZdWvqGMnV(12642)]);
                XmlElement xmlElement1032 = xmlDoc.CreateElement(qZdWvqGMnV(14736)); xmlElement1022.AppendChild(xmlElement1032); xmlElement1032.SetAttribute(qZdWvqGMnV(12678), ExportNodeParam[qZdWvqGMnV(12678)]);
                XmlElement xmlElement1033 = xmlDoc.CreateElement(qZdWvqGMnV(14736)); xmlElement1022.AppendChild(xmlElement1033); xmlElement1033.SetAttribute(qZdWvqGMnV(12714), ExportNodeParam[qZdWvqGMnV(12714)]);
                XmlElement xmlElement1034 = xmlDoc.CreateElement(qZdWvqGMnV(14736)); xmlElement1022.AppendChild(xmlElement1034); xmlElement1034.SetAttribute(qZdWvqGMnV(12750), ExportNodeParam[qZdWvqGMnV(12750)]);
                XmlElement xmlElement1035 = xmlDoc.CreateElement(qZdWvqGMnV(14736)); xmlElement1022.AppendChild(xmlElement1035); xmlElement1035.SetAttribute(qZdWvqGMnV(12786), ExportNodeParam[qZdWvqGMnV(12786)]);
                XmlElement xmlElement1044 = xmlDoc.CreateElement(qZdWvqGMnV(14736)); xmlElement1022.AppendChild(xmlElement1044); xmlElement1044.SetAttribute(qZdWvqGMnV(12822), ExportNodeParam[qZdWvqGMnV(12822)]);
                XmlElement xmlElement1045 = xmlDoc.CreateElement(qZdWvqGMnV(14736)); xmlElement1022.AppendChild(xmlElement1045); xmlElement1045.SetAttribute(qZdWvqGMnV(12858), ExportNodeParam[qZdWvqGMnV(12858)]);
                XmlElement xmlElement1046 = xmlDoc.CreateElement(qZdWvqGMnV(14736)); xmlElement1022.AppendChild(xmlElement1046); xmlElement1046.SetAttribute(qZdWvqGMnV(12896), ExportNodeParam[qZdWvqGMnV(12896)]);
                XmlElement xmlElement1103 = xmlDoc.CreateElement(qZdWvqGMnV(14736)); xmlElement1022.AppendChild(xmlElement1103); xmlElement1103.SetAttribute(qZdWvqGMnV(12940), ExportNodeParam[qZdWvqGMnV(12940)]);
                // This is the last child of this group. The group created next is a sibling under
                // the wrapper, not a child of this one.
                XmlElement xmlElement1047 = xmlDoc.CreateElement(qZdWvqGMnV(14736)); xmlElement1022.AppendChild(xmlElement1047); xmlElement1047.SetAttribute(qZdWvqGMnV(12986), ExportNodeParam[qZdWvqGMnV(12986)]);


                //GPIO INTERRUPT
                XmlElement xmlElement1277 = xmlDoc.CreateElement(qZdWvqGMnV(17210)); xmlElement800.AppendChild(xmlElement1277);
                // The loop runs i from 1 up to 7, so it writes seven numbered blocks and none for
                // 0. Each block's element name is the string for 13036, then the number, then the
                // string for 17268, so every block gets a different element name.
                for (var i = 1; i < 8; i++)
                {
                    XmlElement xmlElement1051 = xmlDoc.CreateElement(qZdWvqGMnV(13036) + i + qZdWvqGMnV(17268)); xmlElement1277.AppendChild(xmlElement1051);
                    // The key is the string for 13036 followed directly by the digits of i. For i
                    // = 4 it is that string plus the character 4. The next line adds the string
                    // for 13052 to the same stem to get the second key.
                    XmlElement xmlElement1052 = xmlDoc.CreateElement(qZdWvqGMnV(14736)); xmlElement1051.AppendChild(xmlElement1052); xmlElement1052.SetAttribute(qZdWvqGMnV(13036) + i, ExportNodeParam[qZdWvqGMnV(13036) + i]);
                    XmlElement xmlElement1053 = xmlDoc.CreateElement(qZdWvqGMnV(14736)); xmlElement1051.AppendChild(xmlElement1053); xmlElement1053.SetAttribute(qZdWvqGMnV(13036) + i + qZdWvqGMnV(13052), ExportNodeParam[qZdWvqGMnV(13036) + i + qZdWvqGMnV(13052)]);
                    // This nested element, named from 17286, i and 17300, holds a single child,
                    // and that child carries all eight per-index values of this block.
                    XmlElement xmlElement1054 = xmlDoc.CreateElement(qZdWvqGMnV(17286) + i + qZdWvqGMnV(17300)); xmlElement1051.AppendChild(xmlElement1054);
                    XmlElement xmlElement1055 = xmlDoc.CreateElement(qZdWvqGMnV(14736)); xmlElement1054.AppendChild(xmlElement1055);
                    // t runs from 0 to 7, so each block reads eight keys, and the seven blocks
                    // read 56 keys in total. For i = 3 and t = 5, the name and key are the string
                    // for 9514, then 3, then the string for 13084, then 5.
                    for (var t = 0; t < 8; t++) xmlElement1055.SetAttribute(qZdWvqGMnV(9514) + i + qZdWvqGMnV(13084) + t, ExportNodeParam[qZdWvqGMnV(9514) + i + qZdWvqGMnV(13084) + t]);
                }

                //I2C
                XmlElement xmlElement1090_ = xmlDoc.CreateElement(qZdWvqGMnV(17314)); xmlElement800.AppendChild(xmlElement1090_);
                // This group holds six flat settings in the same single-attribute form, written in
                // the order of these lines.
                XmlElement xmlElement1091_ = xmlDoc.CreateElement(qZdWvqGMnV(14736)); xmlElement1090_.AppendChild(xmlElement1091_); xmlElement1091_.SetAttribute(qZdWvqGMnV(13110), ExportNodeParam[qZdWvqGMnV(13110)]);
                XmlElement xmlElement1051_ = xmlDoc.CreateElement(qZdWvqGMnV(14736)); xmlElement1090_.AppendChild(xmlElement1051_); xmlElement1051_.SetAttribute(qZdWvqGMnV(13150), ExportNodeParam[qZdWvqGMnV(13150)]);
                XmlElement xmlElement1052_ = xmlDoc.CreateElement(qZdWvqGMnV(14736)); xmlElement1090_.AppendChild(xmlElement1052_); xmlElement1052_.SetAttribute(qZdWvqGMnV(13186), ExportNodeParam[qZdWvqGMnV(13186)]);
                XmlElement xmlElement1054_ = xmlDoc.CreateElement(qZdWvqGMnV(14736)); xmlElement1090_.AppendChild(xmlElement1054_); xmlElement1054_.SetAttribute(qZdWvqGMnV(13212), ExportNodeParam[qZdWvqGMnV(13212)]);
                XmlElement xmlElement1055_ = xmlDoc.CreateElement(qZdWvqGMnV(14736)); xmlElement1090_.AppendChild(xmlElement1055_); xmlElement1055_.SetAttribute(qZdWvqGMnV(13246), ExportNodeParam[qZdWvqGMnV(13246)]);
                XmlElement xmlElement1046_ = xmlDoc.CreateElement(qZdWvqGMnV(14736)); xmlElement1090_.AppendChild(xmlElement1046_); xmlElement1046_.SetAttribute(qZdWvqGMnV(13282), ExportNodeParam[qZdWvqGMnV(13282)]);

                // The group created here holds fifteen settings, all in the single-attribute form.
                // They are written in the order of these lines, not sorted by key.
                XmlElement xmlElement2023_ = xmlDoc.CreateElement(qZdWvqGMnV(17360)); xmlElement800.AppendChild(xmlElement2023_);
                XmlElement xmlElement2024_ = xmlDoc.CreateElement(qZdWvqGMnV(14736)); xmlElement2023_.AppendChild(xmlElement2024_); xmlElement2024_.SetAttribute(qZdWvqGMnV(13308), ExportNodeParam[qZdWvqGMnV(13308)]);
                XmlElement xmlElement2025_ = xmlDoc.CreateElement(qZdWvqGMnV(14736)); xmlElement2023_.AppendChild(xmlElement2025_); xmlElement2025_.SetAttribute(qZdWvqGMnV(13340), ExportNodeParam[qZdWvqGMnV(13340)]);
                XmlElement xmlElement2026_ = xmlDoc.CreateElement(qZdWvqGMnV(14736)); xmlElement2023_.AppendChild(xmlElement2026_); xmlElement2026_.SetAttribute(qZdWvqGMnV(16338), ExportNodeParam[qZdWvqGMnV(16338)]);
                XmlElement xmlElement2027_ = xmlDoc.CreateElement(qZdWvqGMnV(14736)); xmlElement2023_.AppendChild(xmlElement2027_); xmlElement2027_.SetAttribute(qZdWvqGMnV(16374), ExportNodeParam[qZdWvqGMnV(16374)]);
                XmlElement xmlElement2028_ = xmlDoc.CreateElement(qZdWvqGMnV(14736)); xmlElement2023_.AppendChild(xmlElement2028_); xmlElement2028_.SetAttribute(qZdWvqGMnV(16408), ExportNodeParam[qZdWvqGMnV(16408)]);
                XmlElement xmlElement2029_ = xmlDoc.CreateElement(qZdWvqGMnV(14736)); xmlElement2023_.AppendChild(xmlElement2029_); xmlElement2029_.SetAttribute(qZdWvqGMnV(13374), ExportNodeParam[qZdWvqGMnV(13374)]);
                XmlElement xmlElement2030_ = xmlDoc.CreateElement(qZdWvqGMnV(14736)); xmlElement2023_.AppendChild(xmlElement2030_); xmlElement2030_.SetAttribute(qZdWvqGMnV(13412), ExportNodeParam[qZdWvqGMnV(13412)]);

                XmlElement xmlElement2031_ = xmlDoc.CreateElement(qZdWvqGMnV(14736)); xmlElement2023_.AppendChild(xmlElement2031_); xmlElement2031_.SetAttribute(qZdWvqGMnV(13446), ExportNodeParam[qZdWvqGMnV(13446)]);
                XmlElement xmlElement2032_ = xmlDoc.CreateElement(qZdWvqGMnV(14736)); xmlElement2023_.AppendChild(xmlElement2032_); xmlElement2032_.SetAttribute(qZdWvqGMnV(13482), ExportNodeParam[qZdWvqGMnV(13482)]);
                XmlElement xmlElement2033_ = xmlDoc.CreateElement(qZdWvqGMnV(14736)); xmlElement2023_.AppendChild(xmlElement2033_); xmlElement2033_.SetAttribute(qZdWvqGMnV(13518), ExportNodeParam[qZdWvqGMnV(13518)]);
                XmlElement xmlElement2034_ = xmlDoc.CreateElement(qZdWvqGMnV(14736)); xmlElement2023_.AppendChild(xmlElement2034_); xmlElement2034_.SetAttribute(qZdWvqGMnV(13552), ExportNodeParam[qZdWvqGMnV(13552)]);
                XmlElement xmlElement2035_ = xmlDoc.CreateElement(qZdWvqGMnV(14736)); xmlElement2023_.AppendChild(xmlElement2035_); xmlElement2035_.SetAttribute(qZdWvqGMnV(13584), ExportNodeParam[qZdWvqGMnV(13584)]);
                XmlElement xmlElement2036_ = xmlDoc.CreateElement(qZdWvqGMnV(14736)); xmlElement2023_.AppendChild(xmlElement2036_); xmlElement2036_.SetAttribute(qZdWvqGMnV(13618), ExportNodeParam[qZdWvqGMnV(13618)]);
                XmlElement xmlElement2037_ = xmlDoc.CreateElement(qZdWvqGMnV(14736)); xmlElement2023_.AppendChild(xmlElement2037_); xmlElement2037_.SetAttribute(qZdWvqGMnV(13650), ExportNodeParam[qZdWvqGMnV(13650)]);
                XmlElement xmlElement2038_ = xmlDoc.CreateElement(qZdWvqGMnV(14736)); xmlElement2023_.AppendChild(xmlElement2038_); xmlElement2038_.SetAttribute(qZdWvqGMnV(16444), ExportNodeParam[qZdWvqGMnV(16444)]);

                //SPI INTERRUPT
                NodeProperties.ExportImportUtility.WriteSPISettingstoXML(ExportNodeParam, ref xmlDoc, xmlElement800);
                //XBAR
                NodeProperties.ExportImportUtility.WriteXbarSettingsToXML(ExportNodeParam, ref xmlDoc, xmlElement800);
                //MTR PWM
                NodeProperties.ExportImportUtility.WriteVmtrSettingsToXml(ExportNodeParam, ref xmlDoc, xmlElement800);
                // This call is the last of four helper calls that follow one another and all
                // receive the same dictionary, document and wrapper. Anything they append to the
                // wrapper follows the groups above, in the order the calls are made.
                NodeProperties.ExportImportUtility.WritePwmSettingsToXml(ExportNodeParam, ref xmlDoc, xmlElement800);

                // The method returns nothing. Its whole result is the set of nodes added to xmlDoc
                // under root.
                return;
            }
        }
    }
}
