/*
 * Scans an ArrayList graph for entries that are ADI_A2B_NODE objects typed as masters, either
 * counting them or recording their list positions, and works out the allowed sync-offset window
 * for a node from its part number, generation and version. Entries of any other type are skipped.
 */
using System;
using System.Collections;

namespace A2B.NodeProperties
{
    public static class SharedGraphUtility
    {
        /// <summary>
        /// Writes each master's list position into aMasterNodeIndex in list order and returns how
        /// many it wrote. For example, masters at positions 0 and 5 give [0, 5] and return 2. The
        /// array must have room for every master.
        /// </summary>
        public static int getAlltheMasters(ArrayList A2BGraph, ref UInt32[] aMasterNodeIndex)
        {
            Int32 inodeCount = 0;
            for (int j = 0; j < (UInt16)A2BGraph.Count; j++)
            { if(((Object)A2BGraph[j]) is ADI_A2B_NODE && ((ADI_A2B_NODE)A2BGraph[j]).eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
                { aMasterNodeIndex[inodeCount] = (UInt32)j; inodeCount++; }
            }
            return inodeCount;
        }

        /// <summary>
        /// Uses the same match as getAlltheMasters, so its result is the array length that method
        /// needs.
        /// </summary>
        public static int getNumMaster(ArrayList A2BGraph)
        {
            Int32 inodenum = 0;
            for (int j = 0; j < (UInt16)A2BGraph.Count; j++)
            {
                if (((Object)A2BGraph[j]) is ADI_A2B_NODE && ((ADI_A2B_NODE)A2BGraph[j]).eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
                { inodenum++;}
            }
            return inodenum;
        }
        /// <summary>
        /// Returns a new array holding the lower bound, then the upper bound; nSlaveNodeIndex
        /// matters only in the final branch.
        /// </summary>
        public static int[] getSyncOffsetRange(int nSlaveNodeIndex, RALDAREN_A2B_PRODUCT_GEN eGen, RALDAREN_A2B_PART_NUM_TYPE ePartNum, UInt16 nVersion)
        {
            int[] offsetRange = { -128, 127 }; //default
            // This test runs before the generation check, so version 0 or 1 of these parts keeps
            // -128..127 whatever its generation.
            if( (ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2425 || ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2421 || ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2422) && nVersion<2)
            {
                offsetRange[0] = -128; offsetRange[1] = 127;
            }
            else  if (eGen == RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD241X_SERIES)
            {
                offsetRange[0] = -128; offsetRange[1] = 127;
            }
            else
            {
                // For later-generation parts the window is negative: its lower bound moves down 8
                // per node position and its upper bound stays 0, e.g. node 0 gives -32..0 and
                // node 2 gives -48..0.
                offsetRange[0] = -32 - (8 * nSlaveNodeIndex); offsetRange[1] = 00;

            }

            return offsetRange;
        }
    }
}
