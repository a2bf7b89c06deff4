using A2B.NodeProperties;
using System.Collections.Generic;

namespace A2B.prop_win
{
    /// <summary>
    /// One channel cell in the cross-bar UI. A value of -1 in either position means the cell has
    /// not been assigned.
    /// </summary>
    public class ChData
    {
        public RALDAREN_A2B_STREAM oStreamSettings; //!< Settings of the TDM stream that contains this channel
        public int nTxFrameBufPos; //!< Position of channel in respective IC's TX frame buffer
        public int nPosition; //!< Position of channel in the cross-bar
        public string sLabel; //!< Label String to update UI label text

        public ChData()
        {
            oStreamSettings = new RALDAREN_A2B_STREAM();
            nTxFrameBufPos = -1;
            nPosition = -1;
            sLabel = string.Empty;
        }

        /// <summary>
        /// Keeps a reference to the caller's stream object rather than a copy.
        /// </summary>
        public ChData(RALDAREN_A2B_STREAM stream)
        {
            oStreamSettings = stream;
            nTxFrameBufPos = -1;
            nPosition = -1;
            sLabel = string.Empty;
        }

        public ChData(RALDAREN_A2B_STREAM stream, int frameBufPos, int pos, string label)
        {
            oStreamSettings = stream;
            nTxFrameBufPos = frameBufPos;
            nPosition = pos;
            sLabel = label;
        }

        public ChData(int frameBufPos, int pos, string label)
        {
            oStreamSettings = new RALDAREN_A2B_STREAM();
            nTxFrameBufPos = frameBufPos;
            nPosition = pos;
            sLabel = label;
        }

        /// <summary>
        /// Resets the cell to the same state the parameterless constructor creates, including a new
        /// stream object.
        /// </summary>
        public void Clear()
        {
            oStreamSettings = new RALDAREN_A2B_STREAM();
            nTxFrameBufPos = -1;
            nPosition = -1;
            sLabel = string.Empty;
        }
    }

    /// <summary>
    /// Transmit side of the cross-bar: data for each TDM channel cell, data for each frame-buffer
    /// cell and the channel-to-buffer map.
    /// </summary>
    public class CrossbarTxData
    {
        public List<ChData> TxChannelData; //!< List containing Tx data corresponding to 32-channels.
                                           //!< Tn = TDMn

        public List<ChData> FrameBufferData; //!< List containing Tx data corresponding to 32-channels.
                                             //!< FBn = Frame Buffer location n

        public List<int> CrossbarTxMap; //!< Crossbar TDMn <-> Frame Buffer mapping

        public int nNumTDMCh; //!< Total number of channels supported in cross-bar

        public CrossbarTxData()
        {
            TxChannelData = new List<ChData>();
            FrameBufferData = new List<ChData>();
            CrossbarTxMap = new List<int>();
            // The default is 8 channels. The control accepts up to 32.
            nNumTDMCh = 8;
        }
    }

    public class CrossbarRxData
    {
        public List<int> CrossbarRxMap; //!< RTDMn <-> RCn mapping BOTH SHOULD CONTAIN UPTO 32 ELEMENTS FOR DEFAULT GUI MAPPINGS

        public CrossbarRxData()
        {
            CrossbarRxMap = new List<int>();
        }
    }

    public class CrossbarData
    {
        public CrossbarTxData TxData; //!< Tx crossbar data
        public CrossbarRxData RxData; //!< Rx crossbar data

        public CrossbarData()
        {
            TxData = new CrossbarTxData();
            RxData = new CrossbarRxData();
        }
    }
}
