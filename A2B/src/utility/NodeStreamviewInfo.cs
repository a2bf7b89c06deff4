/*
 * Turns one stream at one node into a display row of strings, chosen by a stream type code. The
 * constructor reads the auto-slot setting from ADI_A2B_SharedObjects, then picks one of six node
 * stream lists and the slot-index map that goes with it. GenerateSlotInfo expands the stream's
 * slot count and start slot into a slot list, and DisplayNodeStreamInfo copies that list and the
 * stream's fields into the properties. The node is only read, never changed. An unknown type code
 * or disabled auto slot calculation leaves every property null.
 */
namespace A2B.utility;

using NodeProperties;
using System;
using System.Drawing;

/// <summary>
/// One grid row describing a stream that a node consumes, contributes or passes through, with the
/// bus slots it takes.
/// </summary>
[Serializable]
public class NodeStreamviewInfo
{
    private string StreamNodeName_Absoluted;

    private string StreamID_Absoluted;

    private string StreamName_Absoluted;

    private string StreamType_Absoluted;

    private string StreamStatus_Absoluted;

    private string StreamDirection_Absoluted;

    /// <summary>
    /// Holds the stream's nNumSlots as decimal text. This is the same count that GenerateSlotInfo
    /// expands into StreamBusSlots.
    /// </summary>
    private string StreamSlotsUsed_Absoluted;

    /// <summary>
    /// Holds the comma-separated slot numbers from GenerateSlotInfo, such as "4,5,6".
    /// </summary>
    private string StreamBusSlots_Absoluted;

    public string StreamNodeName
    {
        get
        {
            return StreamNodeName_Absoluted;
        }
        set
        {
            StreamNodeName_Absoluted = value;
        }
    }

    public string StreamID
    {
        get
        {
            return StreamID_Absoluted;
        }
        set
        {
            StreamID_Absoluted = value;
        }
    }

    public string StreamName
    {
        get
        {
            return StreamName_Absoluted;
        }
        set
        {
            StreamName_Absoluted = value;
        }
    }

    public string StreamType
    {
        get
        {
            return StreamType_Absoluted;
        }
        set
        {
            StreamType_Absoluted = value;
        }
    }

    public string StreamStatus
    {
        get
        {
            return StreamStatus_Absoluted;
        }
        set
        {
            StreamStatus_Absoluted = value;
        }
    }

    public string StreamDirection
    {
        get
        {
            return StreamDirection_Absoluted;
        }
        set
        {
            StreamDirection_Absoluted = value;
        }
    }

    public string StreamSlotsUsed
    {
        get
        {
            return StreamSlotsUsed_Absoluted;
        }
        set
        {
            StreamSlotsUsed_Absoluted = value;
        }
    }

    public string StreamBusSlots
    {
        get
        {
            return StreamBusSlots_Absoluted;
        }
        set
        {
            StreamBusSlots_Absoluted = value;
        }
    }

    /// <summary>
    /// Nothing is filled in unless automatic slot calculation is on; in that case every property
    /// stays null.
    /// </summary>
    public NodeStreamviewInfo(A2B.NodeProperties.ADI_A2B_NODE pNode, string pNodeName, string streamType, int index)
    {
        // The null test comes first, and || short-circuits, so bAutoSlotCalc is read only when
        // StreamSettings exists.
        if (ADI_A2B_SharedObjects.StreamSettings == null || !ADI_A2B_SharedObjects.StreamSettings.bAutoSlotCalc)
        {
            return;
        }
        // The codes are matched exactly and are case-sensitive: "D", "E", "A", "B", "PD" and "PU".
        // Any other code matches no branch and leaves the row empty, as in the disabled case.
        if (streamType == "D")
        {
            string action = "";
            string SlotInfo = "";
            int slotIndex = 0;
            // index must be valid for the chosen list, and the stream's name must be a key of the
            // matching slot map, or this throws.
            A2B.NodeProperties.RALDAREN_A2B_STREAM currStream = pNode.DwnSinkStreamList[index];
            // Downstream sink rows pair DwnSinkStreamList with DwnConsumeSlotIndexByName and use
            // the "[]->[]" marker.
            action = "Consumed By";
            string streamName = currStream.StreamName;
            slotIndex = pNode.DwnConsumeSlotIndexByName[streamName];
            // The "At Downstream" and "At Upstream" argument is not used in the slot text.
            NodeStreamviewInfo.GenerateSlotInfo(ref SlotInfo, currStream.nNumSlots, slotIndex, "At Downstream");
            DisplayNodeStreamInfo(currStream, Color.LightGreen, action, SlotInfo, "[]->[]", pNodeName);
        }
        else if (streamType == "E")
        {
            string action = "";
            string SlotInfo = "";
            int slotIndex = 0;
            // This mirrors the "D" branch for upstream, using UpSinkStreamList,
            // UpConsumeSlotIndexByName and the "{}<-{}" marker.
            A2B.NodeProperties.RALDAREN_A2B_STREAM currStream = pNode.UpSinkStreamList[index];
            action = "Consumed By";
            string streamName = currStream.StreamName;
            slotIndex = pNode.UpConsumeSlotIndexByName[streamName];
            NodeStreamviewInfo.GenerateSlotInfo(ref SlotInfo, currStream.nNumSlots, slotIndex, "At Upstream");
            DisplayNodeStreamInfo(currStream, Color.LightGreen, action, SlotInfo, "{}<-{}", pNodeName);
        }
        else if (streamType == "A")
        {
            string action = "";
            int slotIndex = 0;
            string SlotInfo = "";
            A2B.NodeProperties.RALDAREN_A2B_STREAM sourceStream = pNode.DwnSourceStreamList[index];
            // Source rows take their start slot from the contribute map rather than the consume
            // map. The same stream name can therefore show different slots as a source and as a
            // sink.
            slotIndex = pNode.DwnContributeSlotIndexByName[sourceStream.StreamName];
            action = "Contributed From";
            NodeStreamviewInfo.GenerateSlotInfo(ref SlotInfo, sourceStream.nNumSlots, slotIndex, "At Downstream");
            DisplayNodeStreamInfo(sourceStream, Color.LightGreen, action, SlotInfo, "[]->[]", pNodeName);
        }
        else if (streamType == "B")
        {
            string action = "";
            int slotIndex = 0;
            string SlotInfo = "";
            A2B.NodeProperties.RALDAREN_A2B_STREAM sourceStream = pNode.UpSourceStreamList[index];
            action = "Contributed From";
            // This mirrors the "A" branch for upstream, using UpSourceStreamList and
            // UpContributeSlotIndexByName.
            slotIndex = pNode.UpContributeSlotIndexByName[sourceStream.StreamName];
            NodeStreamviewInfo.GenerateSlotInfo(ref SlotInfo, sourceStream.nNumSlots, slotIndex, "At Upstream");
            DisplayNodeStreamInfo(sourceStream, Color.LightGreen, action, SlotInfo, "{}<-{}", pNodeName);
        }
        else if (streamType == "PD")
        {
            string action = "";
            int passSlotIndex = 0;
            string SlotInfo = "";
            A2B.NodeProperties.RALDAREN_A2B_STREAM passStream = pNode.PassDNStreamList[index];
            action = "Passed Through";
            // Pass-through rows use their own slot maps, PassDwnSlotIndexByName here and
            // PassUpSlotIndexByName for "PU".
            passSlotIndex = pNode.PassDwnSlotIndexByName[passStream.StreamName];
            NodeStreamviewInfo.GenerateSlotInfo(ref SlotInfo, passStream.nNumSlots, passSlotIndex, "At Downstream");
            // Pass-through rows get Yellow while the others get LightGreen. DisplayNodeStreamInfo
            // ignores the colour.
            DisplayNodeStreamInfo(passStream, Color.Yellow, action, SlotInfo, "[]->[]", pNodeName);
        }
        else if (streamType == "PU")
        {
            string action = "";
            int passSlotIndex = 0;
            string SlotInfo = "";
            A2B.NodeProperties.RALDAREN_A2B_STREAM passStream = pNode.PassUPStreamList[index];
            action = "Passed Through";
            passSlotIndex = pNode.PassUpSlotIndexByName[passStream.StreamName];
            NodeStreamviewInfo.GenerateSlotInfo(ref SlotInfo, passStream.nNumSlots, passSlotIndex, "At Upstream");
            DisplayNodeStreamInfo(passStream, Color.Yellow, action, SlotInfo, "{}<-{}", pNodeName);
        }
    }

    /// <summary>
    /// Writes nNumSlots consecutive slot numbers starting at SlotIndex, separated by commas. For
    /// example, 3 slots from 4 gives "4,5,6", and 0 or fewer slots gives "".
    /// </summary>
    internal static void GenerateSlotInfo(ref string busslots, int nNumSlots, int SlotIndex, string up_down)
    {
        // busslots is passed by ref, so it is reset first. Any text the caller passed in is
        // replaced, not appended to.
        busslots = "";
        for (int i = 0; i < nNumSlots; i++)
        {
            // Adding an int to a string appends its decimal text. For example, a start of 4 with i
            // = 1 appends "5".
            busslots += SlotIndex + i;
            // A comma follows every slot except the last, so there is no trailing comma. One slot
            // from 7 gives just "7".
            if (i != nNumSlots - 1)
            {
                busslots += ",";
            }
        }
    }

    /// <summary>
    /// StreamType is always "Stream". StreamDirection is the "[]-&gt;[]" or "{}&lt;-{}" marker
    /// passed in by the caller.
    /// </summary>
    private void DisplayNodeStreamInfo(A2B.NodeProperties.RALDAREN_A2B_STREAM CurrStream, Color ColorInfo, string Action, string SlotInfo, string FlowInfo, string NodeName)
    {
        // The label comes from the caller's pNodeName, not from the node, so the caller decides
        // how the node is named.
        StreamNodeName = NodeName;
        // StreamID is stored as decimal text, like the other numeric columns, so every property of
        // the row is a string.
        StreamID = CurrStream.StreamID.ToString();
        StreamName = CurrStream.StreamName;
        StreamType = "Stream";
        StreamStatus = Action;
        StreamDirection = FlowInfo;
        StreamSlotsUsed = CurrStream.nNumSlots.ToString();
        StreamBusSlots = SlotInfo;
    }
}
