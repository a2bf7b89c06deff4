/*
 * Builds an XML description of a transceiver from a flat dictionary of string settings and adds it
 * under a given parent node of an existing XmlDocument. WriteSlaveNCDToXML walks the sections in a
 * fixed order. It picks which fields to include from the table name, the transceiver type and a
 * few switch values held in the same dictionary. AppendField, AppendSelectableField and
 * TryAppendEntry are the shared helpers: each creates an element, attaches it and copies
 * dictionary values into attributes. Keys read by AppendField and the main method must be present,
 * while TryAppendEntry quietly skips an entry that lacks any of its keys.
 */
using Analog.Data;
using Analog.BaseLib;
using Analog.BaseLib.Cell;
using System.Runtime.CompilerServices;
using System.Globalization;
using System.Collections.Generic;
using System.Xml.Schema;
using System.Xml;

namespace A2B
{
    // =========================================================================
#region ad242x_slave_cell
    public partial class ad242x_slave_cell : a2b_slave_cell
    {
        /// <summary>
        /// Writes one Transceiver element under root and returns nothing; every value comes from
        /// ExportNodeParam or sVersion. Child sections appear in the order they are appended here,
        /// so moving a block changes the output layout. Outside TryAppendEntry, a missing
        /// dictionary key throws KeyNotFoundException out of this method, and anything already
        /// appended stays in place. The int and ushort parses further down also throw on bad
        /// counts.
        /// </summary>
        public static void WriteSlaveNCDToXML(Dictionary<string, string> ExportNodeParam, string sVersion, ref XmlDocument xmlDoc, XmlNode root)
        {
            // <Transceiver transVer="1.0">
            XmlElement tranNode = xmlDoc.CreateElement("Transceiver");
            // The element is attached before the table check, so root always gains a Transceiver
            // child, even when the table does not match and the element stays empty.
            root.AppendChild(tranNode);

            // This is an ordinal, case-sensitive string comparison. For any other table value the
            // method writes nothing more and reads none of the remaining keys.
            if (ExportNodeParam["TransceiverTable"] == "AD2428-Table")
            {
                // The transVer attribute here takes the sVersion argument rather than a dictionary
                // value.
                tranNode.SetAttribute("transVer", sVersion);
                tranNode.SetAttribute("TransceiverTable", ExportNodeParam["TransceiverTable"]);
                tranNode.SetAttribute("HostVendor", ExportNodeParam["HostVendor"]);
                tranNode.SetAttribute("HostDevice", ExportNodeParam["HostDevice"]);
                // The type is read once and reused by every type-dependent branch below. The
                // checks are exact string comparisons, so a type not named in a list simply skips
                // that list's fields.
                string strType = ExportNodeParam["Transceivertype"];
                tranNode.SetAttribute("Transceivertype", ExportNodeParam["Transceivertype"]);//!<NCD specific
                tranNode.SetAttribute("Transceiver", ExportNodeParam["Transceiver"]);//!<NCD specific
                tranNode.SetAttribute("ProtocolVer", ExportNodeParam["ProtocolVer"]);//!<NCD specific
                tranNode.SetAttribute("VoltageDropMax", ExportNodeParam["VoltageDropMax"]);//!<NCD specific

                // The Slave section holds several sibling elements named Unknown: one is created
                // directly for Str8816, and each AppendField call adds another. Each of them
                // carries a single attribute.
                XmlElement slveNode = xmlDoc.CreateElement("Slave");
                tranNode.AppendChild(slveNode);
                XmlElement unknownNode = xmlDoc.CreateElement("Unknown");
                slveNode.AppendChild(unknownNode);
                unknownNode.SetAttribute("Str8816", ExportNodeParam["Str8816"]);
                // This transVer attribute is copied from the dictionary's own "transVer" key,
                // independent of the sVersion written on the Transceiver element.
                AppendField(xmlDoc, slveNode, "Unknown", "transVer", ExportNodeParam, "transVer");
                AppendField(xmlDoc, slveNode, "Unknown", "Str8844", ExportNodeParam, "Str8844");
                AppendField(xmlDoc, slveNode, "Unknown", "Str8874", ExportNodeParam, "Str8874");
                // The element name and attribute name passed to AppendField can differ. Here the
                // element is Str15142, while the attribute and key are both Str8970.
                AppendField(xmlDoc, slveNode, "Str15142", "Str8970", ExportNodeParam, "Str8970");
                AppendField(xmlDoc, slveNode, "Str51710", "Str49156", ExportNodeParam, "Str49156");

                // The Engineering section is always created; what it contains depends on the
                // Str9052 and Str9142 values.
                XmlElement engNode = xmlDoc.CreateElement("Engineering");
                tranNode.AppendChild(engNode);

                // When Str9052 equals "Str9114", only that one field is written, and Str9142 and
                // Str9476 are never read. Otherwise Str9142 picks one of three field sets, and
                // Str9476 follows in every case.
                if (ExportNodeParam["Str9052"] == "Str9114")
                {
                    AppendField(xmlDoc, engNode, "Str15308", "Str9052", ExportNodeParam, "Str9052");
                }
                else
                {
                    // If Str9142 matches none of the three values compared here, Engineering ends
                    // up with only the Str9476 field added after this chain.
                    if (ExportNodeParam["Str9142"] == "Str9162")
                    {
                        AppendField(xmlDoc, engNode, "Str15308", "Str9052", ExportNodeParam, "Str9052");
                        AppendField(xmlDoc, engNode, "Str15308", "Str9142", ExportNodeParam, "Str9142");
                        AppendField(xmlDoc, engNode, "Str15308", "Str9200", ExportNodeParam, "Str9200");
                        AppendField(xmlDoc, engNode, "Str15308", "Str9238", ExportNodeParam, "Str9238");
                        AppendField(xmlDoc, engNode, "Str15308", "Str9298", ExportNodeParam, "Str9298");
                        AppendField(xmlDoc, engNode, "Str15308", "Str9316", ExportNodeParam, "Str9316");
                        AppendField(xmlDoc, engNode, "Str15308", "Str9358", ExportNodeParam, "Str9358");
                        AppendField(xmlDoc, engNode, "Str15308", "Str9410", ExportNodeParam, "Str9410");
                    }
                    else if (ExportNodeParam["Str9142"] == "Str14290")
                    {
                        AppendField(xmlDoc, engNode, "Str15308", "Str9052", ExportNodeParam, "Str9052");
                        AppendField(xmlDoc, engNode, "Str15308", "Str9142", ExportNodeParam, "Str9142");
                        // Unlike the other branches, the eight half-map values go onto a single
                        // element as attributes, so keys ADDRMAP0_HALF through ADDRMAP7_HALF must
                        // all exist. For example, i = 3 reads and writes "ADDRMAP3_HALF".
                        XmlElement halfNode = xmlDoc.CreateElement("Str15308");
                        engNode.AppendChild(halfNode);
                        for (int i = 0; i < 8; i++)
                        {
                            halfNode.SetAttribute("ADDRMAP" + i + "_HALF", ExportNodeParam["ADDRMAP" + i + "_HALF"]);
                        }
                    }
                    else if (ExportNodeParam["Str9142"] == "Str14330")
                    {
                        AppendField(xmlDoc, engNode, "Str15308", "Str9052", ExportNodeParam, "Str9052");
                        AppendField(xmlDoc, engNode, "Str15308", "Str9142", ExportNodeParam, "Str9142");
                        // The attribute is named Str16966, but its value comes from the Str9454
                        // key.
                        AppendField(xmlDoc, engNode, "Str15308", "Str16966", ExportNodeParam, "Str9454");
                        AppendField(xmlDoc, engNode, "Str15308", "Str9238", ExportNodeParam, "Str9238");
                        AppendField(xmlDoc, engNode, "Str15308", "Str9298", ExportNodeParam, "Str9298");
                        AppendField(xmlDoc, engNode, "Str15308", "Str9316", ExportNodeParam, "Str9316");
                    }
                    // This runs after whichever branch ran, so it is always the last child of
                    // Engineering on this path.
                    AppendField(xmlDoc, engNode, "Str15308", "Str9476", ExportNodeParam, "Str9476");
                }

                // The option section is only added for these three types; for any other type none
                // of its keys are read.
                if (strType == "Str53234" || strType == "Str45072" || strType == "Str45228")
                {
                    XmlElement optionNode = xmlDoc.CreateElement("Str16986");
                    tranNode.AppendChild(optionNode);
                    optionNode.SetAttribute("Str17452", ExportNodeParam["Str17452"]);
                    AppendField(xmlDoc, optionNode, "Unknown", "Str9566", ExportNodeParam, "Str9566");
                    AppendField(xmlDoc, optionNode, "Unknown", "Str9598", ExportNodeParam, "Str9598");
                    AppendField(xmlDoc, optionNode, "Unknown", "Str9650", ExportNodeParam, "Str9650");
                    AppendField(xmlDoc, optionNode, "Unknown", "Str9706", ExportNodeParam, "Str9706");
                    AppendField(xmlDoc, optionNode, "Unknown", "Str9764", ExportNodeParam, "Str9764");
                    // Str17638 sits between Str9764 and Str17676 and is only present for type
                    // Str45228.
                    if (strType == "Str45228")
                    {
                        AppendField(xmlDoc, optionNode, "Unknown", "Str17638", ExportNodeParam, "Str17638");
                    }
                    AppendField(xmlDoc, optionNode, "Unknown", "Str17676", ExportNodeParam, "Str17676");
                    AppendField(xmlDoc, optionNode, "Unknown", "Str9832", ExportNodeParam, "Str9832");
                    AppendField(xmlDoc, optionNode, "Unknown", "Str9916", ExportNodeParam, "Str9916");
                    AppendField(xmlDoc, optionNode, "Unknown", "Str9972", ExportNodeParam, "Str9972");
                    AppendField(xmlDoc, optionNode, "Unknown", "Str10034", ExportNodeParam, "Str10034");

                    // Setting the attribute before or after attaching makes no difference to the
                    // output; the group becomes the last child of the option element.
                    XmlElement optionGroupNode = xmlDoc.CreateElement("Str15278");
                    optionGroupNode.SetAttribute("Str17548", ExportNodeParam["Str17548"]);
                    optionNode.AppendChild(optionGroupNode);
                    AppendField(xmlDoc, optionGroupNode, "Unknown", "Str17772", ExportNodeParam, "Str17772");
                    AppendField(xmlDoc, optionGroupNode, "Unknown", "Str17828", ExportNodeParam, "Str17828");
                    AppendField(xmlDoc, optionGroupNode, "Unknown", "Str17920", ExportNodeParam, "Str17920");

                    // The sub element is appended between Str17920 and Str10796, so the group's
                    // children keep this interleaved order.
                    XmlElement optionSubNode = xmlDoc.CreateElement("Str17014");
                    optionGroupNode.AppendChild(optionSubNode);
                    AppendField(xmlDoc, optionSubNode, "Unknown", "Str10714", ExportNodeParam, "Str10714");
                    AppendField(xmlDoc, optionSubNode, "Unknown", "Str10744", ExportNodeParam, "Str10744");

                    AppendField(xmlDoc, optionGroupNode, "Unknown", "Str10796", ExportNodeParam, "Str10796");
                    AppendField(xmlDoc, optionGroupNode, "Unknown", "Str10826", ExportNodeParam, "Str10826");
                    AppendField(xmlDoc, optionGroupNode, "Unknown", "Str17970", ExportNodeParam, "Str17970");
                }

                // The function section is written for every type. The four types in the next check
                // add six more fields and a 32-entry pipe table before the shared tail.
                XmlElement functionNode = xmlDoc.CreateElement("Str17064");
                tranNode.AppendChild(functionNode);
                AppendField(xmlDoc, functionNode, "Unknown", "Str10364", ExportNodeParam, "Str10364");
                AppendField(xmlDoc, functionNode, "Unknown", "Str18034", ExportNodeParam, "Str18034");
                AppendField(xmlDoc, functionNode, "Unknown", "Str18102", ExportNodeParam, "Str18102");
                if (strType == "Str45072" || strType == "Str53266" || strType == "Str45228" || strType == "Str53298")
                {
                    AppendField(xmlDoc, functionNode, "Unknown", "Str10442", ExportNodeParam, "Str10442");
                    AppendField(xmlDoc, functionNode, "Unknown", "Str10472", ExportNodeParam, "Str10472");
                    AppendField(xmlDoc, functionNode, "Unknown", "Str18158", ExportNodeParam, "Str18158");
                    AppendField(xmlDoc, functionNode, "Unknown", "Str18218", ExportNodeParam, "Str18218");
                    AppendField(xmlDoc, functionNode, "Unknown", "Str53078", ExportNodeParam, "Str53078");
                    AppendField(xmlDoc, functionNode, "Unknown", "Str18286", ExportNodeParam, "Str18286");

                    XmlElement pipeTableNode = xmlDoc.CreateElement("Str15210");
                    functionNode.AppendChild(pipeTableNode);
                    XmlElement pipeMaskNode = xmlDoc.CreateElement("Unknown");
                    pipeTableNode.AppendChild(pipeMaskNode);
                    // Attribute names are the prefix with the index appended as decimal text, e.g.
                    // i = 7 gives "Str183327" and i = 31 gives "Str1833231". All 32 keys must
                    // exist.
                    for (int i = 0; i < 32; i++)
                    {
                        pipeMaskNode.SetAttribute("Str18332" + i, ExportNodeParam["Str18332" + i]);
                    }
                }
                AppendField(xmlDoc, functionNode, "Unknown", "Str18348", ExportNodeParam, "Str18348");
                AppendField(xmlDoc, functionNode, "Unknown", "Str18382", ExportNodeParam, "Str18382");
                AppendField(xmlDoc, functionNode, "Unknown", "Str18434", ExportNodeParam, "Str18434");

                // The mask table is written for every type, again with 32 attributes on one
                // element, keyed "Str18492" followed by 0 to 31.
                XmlElement maskTableNode = xmlDoc.CreateElement("Str15242");
                functionNode.AppendChild(maskTableNode);
                XmlElement maskNode = xmlDoc.CreateElement("Unknown");
                maskTableNode.AppendChild(maskNode);
                for (int i = 0; i < 32; i++)
                {
                    maskNode.SetAttribute("Str18492" + i, ExportNodeParam["Str18492" + i]);
                }
                AppendField(xmlDoc, functionNode, "Unknown", "Str18512", ExportNodeParam, "Str18512");
                AppendField(xmlDoc, functionNode, "Unknown", "Str18566", ExportNodeParam, "Str18566");
                AppendField(xmlDoc, functionNode, "Unknown", "Str53126", ExportNodeParam, "Str53126");
                AppendField(xmlDoc, functionNode, "Unknown", "Str18630", ExportNodeParam, "Str18630");

                XmlElement selectNode = xmlDoc.CreateElement("Str17130");
                selectNode.SetAttribute("Str17494", ExportNodeParam["Str17494"]);
                tranNode.AppendChild(selectNode);
                // Each of these eight calls writes one element whose extra attributes depend on
                // that element's own value; see AppendSelectableField.
                AppendSelectableField(xmlDoc, selectNode, ExportNodeParam, "Str16476", "Str16526", "Str16570", "Str16612");
                AppendSelectableField(xmlDoc, selectNode, ExportNodeParam, "Str10862", "Str10930", "Str11012", "Str11054");
                AppendSelectableField(xmlDoc, selectNode, ExportNodeParam, "Str11100", "Str11150", "Str11194", "Str11236");
                AppendSelectableField(xmlDoc, selectNode, ExportNodeParam, "Str11272", "Str11322", "Str11366", "Str11408");
                AppendSelectableField(xmlDoc, selectNode, ExportNodeParam, "Str11444", "Str11494", "Str11538", "Str11580");
                AppendSelectableField(xmlDoc, selectNode, ExportNodeParam, "Str11616", "Str11666", "Str11710", "Str11752");
                AppendSelectableField(xmlDoc, selectNode, ExportNodeParam, "Str11788", "Str11838", "Str11882", "Str11924");
                AppendSelectableField(xmlDoc, selectNode, ExportNodeParam, "Str11960", "Str12010", "Str12054", "Str12096");
                AppendField(xmlDoc, selectNode, "Unknown", "Str12132", ExportNodeParam, "Str12132");
                AppendField(xmlDoc, selectNode, "Unknown", "Str18698", ExportNodeParam, "Str18698");
                AppendField(xmlDoc, selectNode, "Unknown", "Str18718", ExportNodeParam, "Str18718");

                // Every type other than Str53234 gets this section, including types not named in
                // any list. Four of those types get five more fields.
                if (strType != "Str53234")
                {
                    XmlElement extraNode = xmlDoc.CreateElement("Str22236");
                    tranNode.AppendChild(extraNode);
                    AppendField(xmlDoc, extraNode, "Unknown", "Str18736", ExportNodeParam, "Str18736");
                    AppendField(xmlDoc, extraNode, "Unknown", "Str18796", ExportNodeParam, "Str18796");
                    AppendField(xmlDoc, extraNode, "Unknown", "Str18840", ExportNodeParam, "Str18840");
                    AppendField(xmlDoc, extraNode, "Unknown", "Str18884", ExportNodeParam, "Str18884");
                    if (strType == "Str45228" || strType == "Str53330" || strType == "Str53362" || strType == "Str53298")
                    {
                        AppendField(xmlDoc, extraNode, "Unknown", "Str18940", ExportNodeParam, "Str18940");
                        AppendField(xmlDoc, extraNode, "Unknown", "Str18986", ExportNodeParam, "Str18986");
                        AppendField(xmlDoc, extraNode, "Unknown", "Str19012", ExportNodeParam, "Str19012");
                        AppendField(xmlDoc, extraNode, "Unknown", "Str19062", ExportNodeParam, "Str19062");
                        AppendField(xmlDoc, extraNode, "Unknown", "Str19112", ExportNodeParam, "Str19112");
                    }
                }

                // The register section has no type-dependent parts; its sixteen fields are always
                // written in this order.
                XmlElement registerNode = xmlDoc.CreateElement("Str17160");
                tranNode.AppendChild(registerNode);
                AppendField(xmlDoc, registerNode, "Unknown", "Str12248", ExportNodeParam, "Str12248");
                AppendField(xmlDoc, registerNode, "Unknown", "Str12318", ExportNodeParam, "Str12318");
                AppendField(xmlDoc, registerNode, "Unknown", "Str12360", ExportNodeParam, "Str12360");
                AppendField(xmlDoc, registerNode, "Unknown", "Str12392", ExportNodeParam, "Str12392");
                AppendField(xmlDoc, registerNode, "Unknown", "Str12430", ExportNodeParam, "Str12430");
                AppendField(xmlDoc, registerNode, "Unknown", "Str12474", ExportNodeParam, "Str12474");
                AppendField(xmlDoc, registerNode, "Unknown", "Str12538", ExportNodeParam, "Str12538");
                AppendField(xmlDoc, registerNode, "Unknown", "Str19256", ExportNodeParam, "Str19256");
                AppendField(xmlDoc, registerNode, "Unknown", "Str12570", ExportNodeParam, "Str12570");
                AppendField(xmlDoc, registerNode, "Unknown", "Str12606", ExportNodeParam, "Str12606");
                AppendField(xmlDoc, registerNode, "Unknown", "Str12642", ExportNodeParam, "Str12642");
                AppendField(xmlDoc, registerNode, "Unknown", "Str12678", ExportNodeParam, "Str12678");
                AppendField(xmlDoc, registerNode, "Unknown", "Str12714", ExportNodeParam, "Str12714");
                AppendField(xmlDoc, registerNode, "Unknown", "Str12750", ExportNodeParam, "Str12750");
                AppendField(xmlDoc, registerNode, "Unknown", "Str12786", ExportNodeParam, "Str12786");
                AppendField(xmlDoc, registerNode, "Unknown", "Str12822", ExportNodeParam, "Str12822");

                // Eight entries follow. The count is fixed in code and does not depend on the
                // Str17592 value written on this element.
                XmlElement addrMapNode = xmlDoc.CreateElement("Str17210");
                tranNode.AppendChild(addrMapNode);
                addrMapNode.SetAttribute("Str17592", ExportNodeParam["Str17592"]);
                for (int i = 0; i < 8; i++)
                {
                    // Element names carry the index in the middle, e.g. i = 2 gives
                    // "Str130362Str17268".
                    XmlElement entryNode = xmlDoc.CreateElement("Str13036" + i + "Str17268");
                    addrMapNode.AppendChild(entryNode);
                    AppendField(xmlDoc, entryNode, "Unknown", "Str13036" + i, ExportNodeParam, "Str13036" + i);
                    // Each entry reads two keys; for i = 2 these are "Str130362" and
                    // "Str130362Str13052".
                    AppendField(xmlDoc, entryNode, "Unknown", "Str13036" + i + "Str13052", ExportNodeParam, "Str13036" + i + "Str13052");

                    XmlElement entryMapNode = xmlDoc.CreateElement("Str17286" + i + "Str17300");
                    entryNode.AppendChild(entryMapNode);
                    XmlElement entryFieldNode = xmlDoc.CreateElement("Unknown");
                    entryMapNode.AppendChild(entryFieldNode);
                    // Each entry gets eight attributes, 64 in all. For i = 1 and j = 5, the key
                    // and the attribute name are both "ADDRMAP1Str130845".
                    for (int j = 0; j < 8; j++)
                    {
                        entryFieldNode.SetAttribute("ADDRMAP" + i + "Str13084" + j, ExportNodeParam["ADDRMAP" + i + "Str13084" + j]);
                    }
                }

                XmlElement settingNode = xmlDoc.CreateElement("Str17314");
                tranNode.AppendChild(settingNode);
                AppendField(xmlDoc, settingNode, "Unknown", "Str13110", ExportNodeParam, "Str13110");
                AppendField(xmlDoc, settingNode, "Unknown", "Str13150", ExportNodeParam, "Str13150");
                AppendField(xmlDoc, settingNode, "Unknown", "Str13186", ExportNodeParam, "Str13186");
                AppendField(xmlDoc, settingNode, "Unknown", "Str13212", ExportNodeParam, "Str13212");
                AppendField(xmlDoc, settingNode, "Unknown", "Str13246", ExportNodeParam, "Str13246");
                AppendField(xmlDoc, settingNode, "Unknown", "Str13282", ExportNodeParam, "Str13282");

                // Control fields are interleaved with three type checks, so both the set of
                // children and their positions differ per type. Keep this order when adding
                // fields.
                XmlElement controlNode = xmlDoc.CreateElement("Str17360");
                tranNode.AppendChild(controlNode);
                // This is the same four-type list as the pipe table in the function section.
                if (strType == "Str45072" || strType == "Str53266" || strType == "Str45228" || strType == "Str53298")
                {
                    AppendField(xmlDoc, controlNode, "Unknown", "Str13308", ExportNodeParam, "Str13308");
                }
                AppendField(xmlDoc, controlNode, "Unknown", "Str13374", ExportNodeParam, "Str13374");
                AppendField(xmlDoc, controlNode, "Unknown", "Str13412", ExportNodeParam, "Str13412");
                AppendField(xmlDoc, controlNode, "Unknown", "Str13446", ExportNodeParam, "Str13446");
                if (strType == "Str45228" || strType == "Str53298" || strType == "Str53330" || strType == "Str53362")
                {
                    AppendField(xmlDoc, controlNode, "Unknown", "Str16374", ExportNodeParam, "Str16374");
                }
                // This list includes Str53234, which the extra section excludes.
                if (strType == "Str45072" || strType == "Str53234" || strType == "Str45228")
                {
                    AppendField(xmlDoc, controlNode, "Unknown", "Str13482", ExportNodeParam, "Str13482");
                }
                AppendField(xmlDoc, controlNode, "Unknown", "Str13518", ExportNodeParam, "Str13518");
                AppendField(xmlDoc, controlNode, "Unknown", "Str13552", ExportNodeParam, "Str13552");
                AppendField(xmlDoc, controlNode, "Unknown", "Str13584", ExportNodeParam, "Str13584");
                AppendField(xmlDoc, controlNode, "Unknown", "Str19286", ExportNodeParam, "Str19286");
                AppendField(xmlDoc, controlNode, "Unknown", "Str19320", ExportNodeParam, "Str19320");
                AppendField(xmlDoc, controlNode, "Unknown", "Str19358", ExportNodeParam, "Str19358");
                if (strType == "Str45228" || strType == "Str53298" || strType == "Str53330" || strType == "Str53362")
                {
                    AppendField(xmlDoc, controlNode, "Unknown", "Str21146", ExportNodeParam, "Str21146");
                    AppendField(xmlDoc, controlNode, "Unknown", "Str21180", ExportNodeParam, "Str21180");
                    AppendField(xmlDoc, controlNode, "Unknown", "Str16408", ExportNodeParam, "Str16408");
                }

                // The count is stored as a hexadecimal text with a two-character prefix.
                ushort itemCount = ushort.Parse(ExportNodeParam["Str19396"].Substring(2), NumberStyles.AllowHexSpecifier);
                // The parsed count drives the loop below, while the attribute keeps the original
                // text. After the two-character prefix is removed, the rest is read as hex, so
                // "0x0C" gives 12 items. The parse throws on text shorter than two characters, on
                // nothing after the prefix, or on a value above FFFF.
                XmlElement itemListNode = xmlDoc.CreateElement("Str21250");
                tranNode.AppendChild(itemListNode);
                itemListNode.SetAttribute("Str19396", ExportNodeParam["Str19396"]);
                for (int i = 0; i < itemCount; i++)
                {
                    // Each item gets its own element, e.g. i = 4 gives "Str218884Str17268". Every
                    // item key is prefix plus a suffix, e.g. "Str194424Str19448".
                    XmlElement itemNode = xmlDoc.CreateElement("Str21888" + i + "Str17268");
                    itemListNode.AppendChild(itemNode);
                    string prefix = "Str19442" + i;
                    // The element name Str21288 is shared by all twelve or thirteen children; only
                    // the attribute name and the key suffix change.
                    AppendField(xmlDoc, itemNode, "Str21288", "Str21308", ExportNodeParam, prefix + "Str19448");
                    AppendField(xmlDoc, itemNode, "Str21288", "Str21352", ExportNodeParam, prefix + "Str19494");
                    AppendField(xmlDoc, itemNode, "Str21288", "Str21378", ExportNodeParam, prefix + "Str19604");
                    AppendField(xmlDoc, itemNode, "Str21288", "Str21404", ExportNodeParam, prefix + "Str19662");
                    AppendField(xmlDoc, itemNode, "Str21288", "Str21430", ExportNodeParam, prefix + "Str19690");
                    AppendField(xmlDoc, itemNode, "Str21288", "Str21456", ExportNodeParam, prefix + "Str19718");
                    AppendField(xmlDoc, itemNode, "Str21288", "Str21482", ExportNodeParam, prefix + "Str19746");
                    AppendField(xmlDoc, itemNode, "Str21288", "Str21508", ExportNodeParam, prefix + "Str19774");
                    AppendField(xmlDoc, itemNode, "Str21288", "Str21548", ExportNodeParam, prefix + "Str19816");
                    AppendField(xmlDoc, itemNode, "Str21288", "Str21588", ExportNodeParam, prefix + "Str19858");
                    AppendField(xmlDoc, itemNode, "Str21288", "Str21628", ExportNodeParam, prefix + "Str19900");
                    AppendField(xmlDoc, itemNode, "Str21288", "Str21668", ExportNodeParam, prefix + "Str19942");
                    // The thirteenth field is written only when the item's Str19942 value is
                    // exactly "Str6486", so its key need not exist for other items.
                    if (ExportNodeParam[prefix + "Str19942"] == "Str6486")
                    {
                        AppendField(xmlDoc, itemNode, "Str21288", "Str21734", ExportNodeParam, prefix + "Str20010");
                    }
                }

                // Three entry lists follow in fixed order. Each has a count attribute copied as
                // text and up to two entries per index.
                XmlElement entryListsNode = xmlDoc.CreateElement("Str45292");
                tranNode.AppendChild(entryListsNode);

                // Unlike the item count above, this count is parsed as plain decimal with
                // int.Parse. A zero or negative value writes the list element with no entries, and
                // non-numeric text throws.
                int firstCount = int.Parse(ExportNodeParam["Str53394"]);
                XmlElement firstListNode = xmlDoc.CreateElement("Str45326");
                entryListsNode.AppendChild(firstListNode);
                firstListNode.SetAttribute("Str45358", ExportNodeParam["Str53394"]);
                for (int i = 0; i < firstCount; i++)
                {
                    // Two prefixes are tried per index, and each is handled on its own. For i = 0
                    // the list may hold both, one or neither of the "Str456960" and "Str534300"
                    // entries, so the list can end up with fewer entries than its count attribute
                    // states.
                    TryAppendEntry(xmlDoc, firstListNode, "Str45444", ExportNodeParam, "Str45696" + i);
                    TryAppendEntry(xmlDoc, firstListNode, "Str45444", ExportNodeParam, "Str53430" + i);
                }

                int secondCount = int.Parse(ExportNodeParam["Str53460"]);
                XmlElement secondListNode = xmlDoc.CreateElement("Str45834");
                entryListsNode.AppendChild(secondListNode);
                secondListNode.SetAttribute("Str45862", ExportNodeParam["Str53460"]);
                for (int i = 0; i < secondCount; i++)
                {
                    // This follows the same pattern as the first list, with the second list's
                    // element name and prefixes.
                    TryAppendEntry(xmlDoc, secondListNode, "Str45948", ExportNodeParam, "Str53496" + i);
                    TryAppendEntry(xmlDoc, secondListNode, "Str45948", ExportNodeParam, "Str45994" + i);
                }

                int thirdCount = int.Parse(ExportNodeParam["Str53526"]);
                XmlElement thirdListNode = xmlDoc.CreateElement("Str53714");
                entryListsNode.AppendChild(thirdListNode);
                thirdListNode.SetAttribute("Str53750", ExportNodeParam["Str53526"]);
                for (int i = 0; i < thirdCount; i++)
                {
                    // The same pattern again for the third list.
                    TryAppendEntry(xmlDoc, thirdListNode, "Str53806", ExportNodeParam, "Str53572" + i);
                    TryAppendEntry(xmlDoc, thirdListNode, "Str53806", ExportNodeParam, "Str53612" + i);
                }
            }
        }

        /// <summary>
        /// Creates an element named elementName, attaches it as the last child of parent and sets
        /// one attribute from exportNodeParam[key]. The element is attached before the value is
        /// read, so a missing key throws after an empty element is already in the tree. Returns the
        /// element so a caller can add more attributes, as AppendSelectableField does.
        /// </summary>
        private static XmlElement AppendField(XmlDocument xmlDoc, XmlNode parent, string elementName, string attributeName, Dictionary<string, string> exportNodeParam, string key)
        {
            XmlElement node = xmlDoc.CreateElement(elementName);
            parent.AppendChild(node);
            node.SetAttribute(attributeName, exportNodeParam[key]);
            return node;
        }

        /// <summary>
        /// Writes an element named Unknown whose attribute `name` is set to exportNodeParam[name],
        /// then adds attributes chosen by that value. "Str14510" adds two attributes from firstKey
        /// and secondKey, and "Str14560" adds one from alternateKey. Any other value adds nothing,
        /// so keys for a branch not taken are never read and need not exist.
        /// </summary>
        private static void AppendSelectableField(XmlDocument xmlDoc, XmlNode parent, Dictionary<string, string> exportNodeParam, string name, string firstKey, string secondKey, string alternateKey)
        {
            XmlElement node = AppendField(xmlDoc, parent, "Unknown", name, exportNodeParam, name);
            if (exportNodeParam[name] == "Str14510")
            {
                node.SetAttribute("Str14788", exportNodeParam[firstKey]);
                node.SetAttribute("Str14810", exportNodeParam[secondKey]);
            }
            else if (exportNodeParam[name] == "Str14560")
            {
                node.SetAttribute("Str14830", exportNodeParam[alternateKey]);
            }
        }

        private static void TryAppendEntry(XmlDocument xmlDoc, XmlNode parent, string elementName, Dictionary<string, string> exportNodeParam, string prefix)
        {
            // The node is created detached and attached only after all nine attributes are set, so
            // an entry missing any key never shows up partially filled.
            XmlElement node = xmlDoc.CreateElement(elementName);
            try
            {
                // Keys are the prefix followed by a suffix, e.g. prefix "Str456961" reads
                // "Str456961HostVendor". Several attribute names differ from their key suffixes,
                // such as Str45486, which takes its value from the Str45774 key.
                node.SetAttribute("HostVendor", exportNodeParam[prefix + "HostVendor"]);
                node.SetAttribute("Str45474", exportNodeParam[prefix + "Str45474"]);
                node.SetAttribute("Str45486", exportNodeParam[prefix + "Str45774"]);
                node.SetAttribute("Str45512", exportNodeParam[prefix + "Str45760"]);
                node.SetAttribute("Str45536", exportNodeParam[prefix + "Str45726"]);
                node.SetAttribute("Str45564", exportNodeParam[prefix + "Str45740"]);
                node.SetAttribute("Str45586", exportNodeParam[prefix + "Str45586"]);
                node.SetAttribute("Str45614", exportNodeParam[prefix + "Str45802"]);
                node.SetAttribute("Str45650", exportNodeParam[prefix + "Str45650"]);
                // Reaching this line means every lookup succeeded. The bare catch below handles
                // any exception from the block, not only missing keys, by dropping the node.
                parent.AppendChild(node);
            }
            catch
            {
                // Incomplete entries are left out.
            }
        }
#endregion
    }
}
