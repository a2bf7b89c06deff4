/*
 * Reads and writes bit fields inside 16-bit register values, and defines serializable classes that
 * describe register groups, registers, bit fields and enum values. The classes nest: a group holds
 * lists of register lists, each register holds its bit fields, and each bit field holds its enum
 * elements. The bit helpers work on plain values and share no state with the classes. The last two
 * classes stand alone, pairing a name with three values and an int with a list of ints.
 */
using System;
using System.Collections.Generic;

namespace A2B.NodeProperties
{
    /// <summary>
    /// Stateless helpers that pick out or replace a bit range using a mask and a shift; the mask is
    /// given at the field's position in the register, not at bit 0.
    /// </summary>
    public static class ADI_A2B_REG_UTILITY
    {
        public static UInt16 GetReg(UInt16 nRegVal)
        {
           // A mask of 0xFF at position 0 keeps only the low byte, so 0x1234 gives 0x34.
           return GetRegfield(nRegVal,0xFF,0);
        }

        public static UInt16 GetRegfield(UInt16 nRegVal, UInt32 mask, UInt32 position)
        {
            // The mask is applied before the shift: value 0xB4, mask 0x30 and position 4 give 0x30
            // >> 4 = 3. The cast to 16 bits drops any result bits above bit 15.
            nRegVal = (UInt16)((nRegVal & mask) >> (int)position);
            return nRegVal;
        }

        public static void SetRegField(ref ushort nCurVal, ushort nFieldVal, UInt32 nMask, UInt32 nPos)
        {
            ushort temp = nCurVal;
            // Clearing the masked bits first makes the OR below replace the field's old bits
            // instead of merging with them; 0xB4 with mask 0x30 becomes 0x84.
            temp &= ((ushort)~nMask);
            // The field value is shifted into place and ORed in as given, so writing 2 at position
            // 4 turns 0x84 into 0xA4.
            temp |= (ushort)((nFieldVal << (ushort)nPos) );
            // The caller's value changes only here, once the whole new value is built.
            nCurVal = temp;
        }
    }
}

namespace A2B.NodeProperties
{
    [Serializable]
    public class aCPRegDB
    {
        public aCPRegDB()
        {
            aGrpName = "";
            aGrpDescr = "";
            aGrpUID = "";
            isGrpReadOnly = true;
            aRegisters = new List<List<aCPRegsstruct>>();

            aGrpName = "";
            aGrpDescr = "";
            aGrpUID = "";
            isTabReq = false;
            isGrpReadOnly = true;
            nodeType = "";
            aRegisters = new List<List<aCPRegsstruct>>();
        }
        public string aGrpName;
        public string aGrpDescr;
        public string aGrpUID;

        public bool isTabReq;
        public bool isGrpReadOnly;

        public string nodeType;
        /// <summary>
        /// Two levels: the outer list holds register lists, and each inner list holds register
        /// entries.
        /// </summary>
        public List<List<aCPRegsstruct>> aRegisters;
    }

    [Serializable]
    public class aCPRegsstruct
    {
        public aCPRegsstruct()
        {
            aReg = "";
            aRegUID = "";
            sRegDesc = "";
            isReadOnly = true;
            sRegNotes = "";
            aBitFields = new List<aCPRegBitsstruct>();

            aReg = "";
            aRegUID = "";
            nRegAddr = (UInt32)0;
            isGrpReq = false;
            isReadOnly = true;
            nRegVal = (UInt32)0;
            sRegDesc = "";
            sRegNotes = "";
            sRegDoc = "";
            aBitFields = new List<aCPRegBitsstruct>();
        }

        public String aReg;
        public string aRegUID;
        public UInt32 nRegAddr;
        public String sRegDesc;
        public bool isGrpReq;
        public bool isReadOnly;
        public UInt32 nRegVal;
        public string sRegNotes;
        public string sRegDoc;
        public List<aCPRegBitsstruct> aBitFields;
    }

    [Serializable]
    public class aCPRegBitsstruct
    {
        public aCPRegBitsstruct()
        {
            aBitField = "";
            aBitFieldUID = "";
            sBitFieldDesc = "";
            aBitFieldVals = new Byte[8];
            aEnumElements = new List<aCPEnumElemStruct>();
            sAccess = "";

            aBitField = "";
            aBitFieldUID = "";
            nBitnum = 0;
            isPublic = false;
            nWidth = 0;
            nBitVal = 0;
            nIndex = 0;
            sBitFieldDesc = "";
            sAccess = "";
            aEnumElements = new List<aCPEnumElemStruct>();
            aBitFieldVals = new Byte[8];
            for (int i = 0; i < 8; i++)
            {
                aBitFieldVals[i] = 0;
            }
        }
        public string aBitField;
        public string aBitFieldUID;
        public string sBitFieldDesc;
        public int nBitnum;
        public bool isPublic;
        public int nWidth;
        public int nBitVal;
        public int nIndex;
        /// <summary>
        /// Created as eight bytes, all zero, by the constructor.
        /// </summary>
        public Byte[] aBitFieldVals;
        public List<aCPEnumElemStruct> aEnumElements;
        public string sAccess;
    }


    [Serializable]
    public class aCPEnumElemStruct
    {
        public aCPEnumElemStruct()
        {
            sEnumDescr = "";
            sName = "";

            sEnumDescr = "";
            nEnumVal = 0;
            isPublic = false;
            sName = "";
        }
        public string sEnumDescr;
        public int nEnumVal;
        public bool isPublic;
        public string sName;
    }

    [Serializable]
    public class CPRegNameValMap
    {
        public CPRegNameValMap()
        {
            sRegName = "";
            nRegVal = (UInt32)0;

            sRegName = "";
            nRegVal = (UInt32)0;
            nCurrRegVal = (UInt32)0;
            nResetRegVal = (UInt32)0;
        }
        public string sRegName;
        public UInt32 nRegVal;
        public UInt32 nCurrRegVal;
        public UInt32 nResetRegVal;
    }

    [Serializable]
    public class CtrlToModelBridge_CP
    {
        public CtrlToModelBridge_CP()
        {
            nTabFuncGrpIndex = 0;
            nTabRegIndex = new List<int>();

            nTabFuncGrpIndex = 0;
            nTabRegIndex = new List<int>();
        }

        public int nTabFuncGrpIndex;
        public List<int> nTabRegIndex;


    }
}
