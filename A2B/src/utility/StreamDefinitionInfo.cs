/*
 * Flattens one RALDAREN_A2B_STREAM into five plain properties: id, name, sampling rate, data width
 * and channel count. They are copied one to one in the constructor, without conversion or
 * validation. Unlike the other representation classes here, it carries no Serializable attribute.
 */
namespace A2B.utility;

using NodeProperties;

public class StreamDefinitionInfo
{
    private int StreamID_Absoluted;

    private string StreamName_Absoluted;

    private int StreamFS_Absoluted;

    private int StreamDataWidth_Absoluted;

    private int StreamChannels_Absoluted;

    public int StreamID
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

    public int StreamFS
    {
        get
        {
            return StreamFS_Absoluted;
        }
        set
        {
            StreamFS_Absoluted = value;
        }
    }

    public int StreamDataWidth
    {
        get
        {
            return StreamDataWidth_Absoluted;
        }
        set
        {
            StreamDataWidth_Absoluted = value;
        }
    }

    public int StreamChannels
    {
        get
        {
            return StreamChannels_Absoluted;
        }
        set
        {
            StreamChannels_Absoluted = value;
        }
    }

    /// <summary>
    /// Values are read once from streamItem. Later changes to streamItem's numeric members are not
    /// reflected here, and the properties can be reassigned independently.
    /// </summary>
    public StreamDefinitionInfo(A2B.NodeProperties.RALDAREN_A2B_STREAM streamItem)
    {
        StreamID = streamItem.StreamID;
        StreamName = streamItem.StreamName;
        StreamFS = streamItem.SamplingRate;
        StreamDataWidth = streamItem.nWidth;
        StreamChannels = streamItem.nNumCh;
    }
}
