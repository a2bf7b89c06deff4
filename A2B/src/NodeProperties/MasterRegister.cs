using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace A2B.NodeProperties
{
    [Serializable()]
    public class aA2BRegDB
    {
        public string aGrpName; // Name of Tab
        public string aGrpDescr; // Description of Tab
        public string aGrpUID; // Unique ID of Tab
        public bool isTabReq; // if tab is required or not
        public bool isGrpReadOnly; // if whole tab group is read only or not
        /// <summary>
        /// Outer list is indexed by tab group (see CtrlToModelBridge.nTabFuncGrpIndex); each inner
        /// list holds that group's registers.
        /// </summary>
        public List<List<aA2BRegsstruct>> aRegisters; // List of Registers in each Tab
        public string nodeType;
        public String variant; // Node variant
       
        public aA2BRegDB()
        {
            aGrpName = "";
            aGrpDescr = "";
            aGrpUID = "";
            // Defaults lean restrictive: a group is optional until marked required, and read-only
            // until marked writable.
            isTabReq = false; //prefer false of safety
            isGrpReadOnly = true;
            aRegisters = new List<List<aA2BRegsstruct>>();
            nodeType = "";

        }
    }

    [Serializable()]
    public class aA2BRegsstruct
    {
        public string aReg; // Regsiter Name
        public string aRegUID; // Unique Register Name
        public uint nRegAddr; // Register Address
        public string sRegDesc;  // Register Description
        public string sRegDoc; // Register document address
        public bool isGrpReq; // If the register is required / mandatory
        public bool isReadOnly; // If register is read only
        public string sRegNotes; // Register notes
        public List<aA2BRegBitsstruct> aBitFields; // Bit Field for each register
        public aA2BRegsstruct() //Constructor
        {

            aReg = "";
            aRegUID = "";
            sRegDesc = "";
            sRegDoc = "";
            // Read-only by default, so a register nothing marks writable is treated as not
            // writable.
            isReadOnly = true; //Preferring TRUE due to safety
            sRegNotes = "";
            aBitFields = new List<aA2BRegBitsstruct>();
            // These assignments repeat the ones above with the same values; the end state is the
            // same, including fresh empty lists.
            aReg = "";
            aRegUID = "";
            nRegAddr = 0;
            // Not mandatory unless the configuration says it is.
            isGrpReq = false; //Preferring False due to safety
            isReadOnly = true;
            sRegDesc = "";
            sRegNotes = "";
            aBitFields = new List<aA2BRegBitsstruct>();
            sRegDoc = "";
        }
    }
    [Serializable()]
    public class aA2BRegBitsstruct
    {
        public string aBitField; // Name of BitField
        public string aBitFieldUID; // Bit Field UID
        public string sBitFieldDesc; // Bit Field Description
        /// <summary>
        /// Bit position and width together fix the field's bit span; both default to 0.
        /// </summary>
        public int nBitnum; // Bit Field Number
        public bool isPublic; // Bit field senstivity
        public int nWidth; //Bit Field Width
        public List<aEnumElemStruct> aEnumElements; // Enum element list
        public string sAccess; // Access
       
        public aA2BRegBitsstruct() //Constructor
        {
            aBitField = "";
            aBitFieldUID = "";
            sBitFieldDesc = "";
            aEnumElements = new List<aEnumElemStruct>();
            sAccess = "";

            // These repeat the earlier assignments with the same values.
            aBitField = "";
            aBitFieldUID = "";
            nBitnum = 0;
            // Hidden by default, so only fields explicitly marked public count as public.
            isPublic = false; //preferring false as a safer option
            nWidth = 0;
            sBitFieldDesc = "";
            aEnumElements = new List<aEnumElemStruct>();
            sAccess = "";

        }
    }

    [Serializable()]
    public class aEnumElemStruct
    {
        public string sEnumDescr; //description of enum
        public int nEnumVal; //value of it
        public bool isPublic; // hide or public
        public string sName; // enum name

        public aEnumElemStruct()
        {
            sEnumDescr = "";
            sName = "";
            // Repeats the assignments above; the net values are unchanged.
            sEnumDescr = "";
            nEnumVal = 0;
            // Enum values stay hidden unless marked public.
            isPublic = false; //Prefering false as a safer option
            sName = "";
        }
    }
    //Read All Button Backend
    [Serializable()]
    public class A2BRegNameValMap
    {
        public string sRegName; // mapping list holds name
        public uint nRegVal; //holds register value
        /// <summary>
        /// Keeps the current and reset values apart from nRegVal so a read-back can be compared
        /// with both.
        /// </summary>
        public uint nCurrRegVal;
        public uint nResetRegVal;
        public A2BRegNameValMap()
        {
            sRegName = "";
            nRegVal = 0;
            nCurrRegVal = 0;
            nResetRegVal = 0;
        }
    }

    //Our GUI Objects

    /*
     * Each Tab will be reflected by 1 Object
     */
    [Serializable()]
    public class aTabGUIComp
    {
        /// <summary>
        /// Fixed size 2; the panels themselves are not created here, so both slots start null.
        /// </summary>
        public Panel[] sTabPanels;
        /// <summary>
        /// nPortCmbbx and nPortCmbBx differ only in letter case and are separate controls; keep
        /// them distinct.
        /// </summary>
        public ComboBox  nPortCmbbx; // Advanced Node Tab does not have a Node port selection.(Servant ports display card is general to all node tabs at top right and will be added separately
        public aRegGUIComp aTabRegs; // For accessing Software Register controls
        public aBitFieldGUIComp aTabRegBitFields; // For Accesing Hardware Register Bit fields controls
        public Label[] nRegsLbl;
        
        
        public ComboBox nPortCmbBx; //Node port selection combo box of Display Card.
        public PictureBox picBoxReg; // Picture box of register for Reg tab
        public Label lblRegDesc; // label descrption of selected register and description in reg tabs
        public aTabGUIComp()
        {
            sTabPanels = new Panel[2];
            nPortCmbbx = new ComboBox();
            aTabRegs = new aRegGUIComp();
            aTabRegBitFields = new aBitFieldGUIComp();
            // Four null label slots; callers must fill them before use.
            nRegsLbl = new Label[4];
            
            
            nPortCmbBx = new ComboBox();
            picBoxReg = new PictureBox();
            lblRegDesc = new Label();
        }
    }


    [Serializable()]
    public class aRegGUIComp
    {
        /// <summary>
        /// These lists are parallel, one entry per register row, so they must be added to and
        /// removed from together to keep indexes aligned.
        /// </summary>
        public List<CheckBox> schkboxName; // List of Check boxes
        public List<RadioButton> sRbBtn; // List of Read Buttons
        public List<Label> sRegName; // Name of each register
        public List<Label> sRegAddName; // Name of each regsister's address
        public List<TextBox> sRegValName; // List of Register Value Text box controls
      
        public aRegGUIComp()
        {
            schkboxName = new List<CheckBox>();
            sRbBtn = new List<RadioButton>();
            sRegName = new List<Label>();
            sRegAddName = new List<Label>();
            sRegValName = new List<TextBox>();
        }
    }

    [Serializable()]
    public class aBitFieldGUIComp 
    {
        public Label sRegDescr; // Because register description will update on lower case b-tn selection
        /// <summary>
        /// Label and button lists are parallel per bit field and are indexed together.
        /// </summary>
        public List<Label> sBitFieldName; // BitField Name
        public List<Button> sNewBitField; // Bit Field selection button

        public aBitFieldGUIComp()
        {
            sBitFieldName = new List<Label>();
            sNewBitField = new List<Button>();
            sRegDescr = new Label();
        }
    }

    [Serializable()]
    public class CtrlToModelBridge
    {
        public int nTabFuncGrpIndex; // When clicked on a tab this will select corresponding index from registerDB aRegisters list for Tab group
        /// <summary>
        /// Holds register indexes within the group picked by nTabFuncGrpIndex; it starts empty.
        /// </summary>
        public List<int> nTabRegIndex; // When a register access is done, the aRegisters tab index needs to be passed

       public CtrlToModelBridge()
        {
            // Starts at the first tab group, so aRegisters must hold at least one group before
            // this index is used.
            nTabFuncGrpIndex = 0;
            nTabRegIndex = new List<int>();
        }
    }


}
