/*
 * Holds the fixed string names the A2B node code uses: register keys, settings group names, XML
 * attribute and element names of the node configuration file, node type and tunnel position
 * values, window names, message captions and slave node file tags. Every member is a public const
 * string, so the text is compiled into each caller, and callers in other assemblies keep the old
 * text until they are rebuilt. Lookups against these values depend on the exact text, including
 * case and spaces.
 */
namespace A2B
{
    /// <summary>
    /// Register names, the keys of the node export map (a2b_slave_cell.CreateDictionary).
    /// </summary>
    public static class RegNames
    {
        /// <summary>
        /// Each value is the constant name without the REG_ prefix; REG_BSTCFG, for example, holds
        /// "BSTCFG". Keeping that match when adding entries means the constant name always shows
        /// the key text.
        /// </summary>
        public const string REG_BSTCFG = "BSTCFG";
        public const string REG_BSTISTS = "BSTISTS";
        public const string REG_BSTRXERR = "BSTRXERR";
        /// <summary>
        /// BSTRXSTS1 to BSTRXSTS5 are five separate keys. The digit is part of each key, so the
        /// text "BSTRXSTS" alone equals none of them.
        /// </summary>
        public const string REG_BSTRXSTS1 = "BSTRXSTS1";
        public const string REG_BSTRXSTS2 = "BSTRXSTS2";
        public const string REG_BSTRXSTS3 = "BSTRXSTS3";
        public const string REG_BSTRXSTS4 = "BSTRXSTS4";
        public const string REG_BSTRXSTS5 = "BSTRXSTS5";
        public const string REG_BSTSLOTSTS = "BSTSLOTSTS";
        public const string REG_CFGERR0 = "CFGERR0";
        public const string REG_CFGERR1 = "CFGERR1";
        public const string REG_CFGSHDW = "CFGSHDW";
        public const string REG_CONTROL = "CONTROL";
        public const string REG_DATCTL = "DATCTL";
        public const string REG_DETDBG = "DETDBG";
        public const string REG_DEVSTS = "DEVSTS";
        public const string REG_DISCDATA = "DISCDATA";
        public const string REG_DISCEVT = "DISCEVT";
        /// <summary>
        /// The key text is "DISCVERY", spelled this way in both the constant name and the value.
        /// Any lookup must use exactly this text.
        /// </summary>
        public const string REG_DISCVERY = "DISCVERY";
        public const string REG_ERRSTS = "ERRSTS";
        public const string REG_GENCTL = "GENCTL";
        public const string REG_GPIODAT = "GPIODAT";
        public const string REG_GPIODIR = "GPIODIR";
        public const string REG_GPIOIEN = "GPIOIEN";
        public const string REG_GPIOOEN = "GPIOOEN";
        public const string REG_GPIOOUT = "GPIOOUT";
        /// <summary>
        /// I2CADDR1 to I2CADDR4 are four separate keys, and I2CDADDR and I2CSADDR are two more
        /// distinct keys in the same family.
        /// </summary>
        public const string REG_I2CADDR1 = "I2CADDR1";
        public const string REG_I2CADDR2 = "I2CADDR2";
        public const string REG_I2CADDR3 = "I2CADDR3";
        public const string REG_I2CADDR4 = "I2CADDR4";
        public const string REG_I2CDADDR = "I2CDADDR";
        public const string REG_I2CMOD = "I2CMOD";
        public const string REG_I2CRCNT = "I2CRCNT";
        public const string REG_I2CRCTL = "I2CRCTL";
        public const string REG_I2CRDAT = "I2CRDAT";
        public const string REG_I2CSADDR = "I2CSADDR";
        public const string REG_I2SCFG = "I2SCFG";
        public const string REG_I2SGCFG = "I2SGCFG";
        public const string REG_I2SRATE = "I2SRATE";
        /// <summary>
        /// The list is ordered by text rather than by number, which is why INTEN10 comes before
        /// INTEN3. The key is "INTEN10" as written, not a number.
        /// </summary>
        public const string REG_INTEN10 = "INTEN10";
        public const string REG_INTEN3 = "INTEN3";
        public const string REG_INTI2C = "INTI2C";
        public const string REG_INTSRC = "INTSRC";
        public const string REG_INTSTEP = "INTSTEP";
        public const string REG_INTTYPE = "INTTYPE";
        public const string REG_MSTEPSTS = "MSTEPSTS";
        public const string REG_PDMCTL = "PDMCTL";
        public const string REG_PINCFG = "PINCFG";
        public const string REG_PINSTS = "PINSTS";
        public const string REG_PORTPD = "PORTPD";
        public const string REG_PRODUCTID = "PRODUCTID";
        public const string REG_PWRCTL = "PWRCTL";
        public const string REG_PWRSTS = "PWRSTS";
        public const string REG_REMVALR = "REMVALR";
        public const string REG_RXPABF = "RXPABF";
        public const string REG_RXPING = "RXPING";
        public const string REG_SLOTFMT = "SLOTFMT";
        /// <summary>
        /// SLVERRSTAT and SLVRERRSTAT differ by a single R and are separate keys, so a one-letter
        /// slip picks the other register.
        /// </summary>
        public const string REG_SLVERRSTAT = "SLVERRSTAT";
        public const string REG_SLVRERRSTAT = "SLVRERRSTAT";
        public const string REG_SLVSTEPSTS = "SLVSTEPSTS";
        public const string REG_SLVVALR = "SLVVALR";
        public const string REG_SOFTRST = "SOFTRST";
        public const string REG_SPIMOD = "SPIMOD";
        public const string REG_SWCLASS = "SWCLASS";
        public const string REG_SWCTL = "SWCTL";
        public const string REG_SWNFY = "SWNFY";
        public const string REG_SWTHRSH = "SWTHRSH";
        public const string REG_SYNCCFG = "SYNCCFG";
        public const string REG_SYNCSTS = "SYNCSTS";
        public const string REG_TDMCLKCFG = "TDMCLKCFG";
        public const string REG_TDMCTL = "TDMCTL";
        public const string REG_TESTMODE = "TESTMODE";
        public const string REG_USRCFG = "USRCFG";
        /// <summary>
        /// USRID0 to USRID7 are eight separate keys. The digit is part of the key text.
        /// </summary>
        public const string REG_USRID0 = "USRID0";
        public const string REG_USRID1 = "USRID1";
        public const string REG_USRID2 = "USRID2";
        public const string REG_USRID3 = "USRID3";
        public const string REG_USRID4 = "USRID4";
        public const string REG_USRID5 = "USRID5";
        public const string REG_USRID6 = "USRID6";
        public const string REG_USRID7 = "USRID7";
        public const string REG_VENDORID = "VENDORID";
        public const string REG_VERSION = "VERSION";
        public const string REG_VITAL = "VITAL";
        public const string REG_WAKE = "WAKE";
    }

    /// <summary>
    /// Settings group names the node export map files each register under.
    /// </summary>
    public static class RESOURCE
    {
        /// <summary>
        /// These values contain spaces ("A2B Config"), while the constant names do not. The name
        /// style also varies (A2BCONFIG against A2B_DEBUG), so only the value text has to match.
        /// </summary>
        public const string A2BCONFIG = "A2B Config";
        public const string A2BFAULTS = "A2B Faults";
        public const string A2BGPIO = "A2B GPIO";
        public const string A2BI2C = "A2B I2C";
        public const string A2BINTERRUPTS = "A2B Interrupts";
        /// <summary>
        /// A2BSWYTCH holds "A2B Switch". The constant name and its text are spelled differently, so
        /// searching for the constant name will not find places that use the literal text.
        /// </summary>
        public const string A2BSWYTCH = "A2B Switch";
        public const string A2B_DEBUG = "A2B Debug";
        public const string A2B_DISCOVERY = "A2B Discovery";
        /// <summary>
        /// GENERIC_SLAVE is the only group value here without the "A2B" prefix.
        /// </summary>
        public const string GENERIC_SLAVE = "Generic Slave";
    }

    /// <summary>
    /// Attribute names of the node configuration (NCD) XML; the same text is the key of the node export map.
    /// </summary>
    public static class AttribLiterals
    {
        /// <summary>
        /// Each value is the constant name without its leading s; sBclkRate, for example, holds
        /// "BclkRate". XML names are case-sensitive, so "A2BNetAnaVer" and "A2bDeviceModel" must
        /// keep their different capitalisation of the B.
        /// </summary>
        public const string sA2BNetAnaVer = "A2BNetAnaVer";
        public const string sA2bDeviceModel = "A2bDeviceModel";
        public const string sA2bNodeType = "A2bNodeType";
        public const string sAdvConfiguration = "AdvConfiguration";
        public const string sBclkRate = "BclkRate";
        public const string sBroadcastSlots = "BroadcastSlots";
        public const string sBusyPoll = "BusyPoll";
        public const string sChannel = "Channel";
        public const string sChannelCfgLbl = "ChannelCfgLbl";
        public const string sChannelMappingEnable = "ChannelMappingEnable";
        /// <summary>
        /// ClkOut1 and ClkOut2 each have four attributes: Div, Enable, Invert and PreDiv. The digit
        /// sits inside the name, as in "ClkOut2PreDiv".
        /// </summary>
        public const string sClkOut1Div = "ClkOut1Div";
        public const string sClkOut1Enable = "ClkOut1Enable";
        public const string sClkOut1Invert = "ClkOut1Invert";
        public const string sClkOut1PreDiv = "ClkOut1PreDiv";
        public const string sClkOut2Div = "ClkOut2Div";
        public const string sClkOut2Enable = "ClkOut2Enable";
        public const string sClkOut2Invert = "ClkOut2Invert";
        public const string sClkOut2PreDiv = "ClkOut2PreDiv";
        public const string sClkPllMode = "ClkPllMode";
        public const string sClkSource = "ClkSource";
        /// <summary>
        /// The Lbl partners of sCtrlData and sDirData are in VerbLiterals (sCtrlDataLbl,
        /// sDirDataLbl). Other Data/Lbl pairs, such as sFuncData and sFuncLbl, are both in this
        /// class.
        /// </summary>
        public const string sCtrlData = "CtrlData";
        public const string sDataSettingsMode = "DataSettingsMode";
        public const string sDevStackingMaxPos = "DevStackingMaxPos";
        public const string sDiffMode = "DiffMode";
        public const string sDirData = "DirData";
        public const string sDnMaskEnable = "DnMaskEnable";
        /// <summary>
        /// Most Dn attributes have an Up counterpart with the same suffix. sUpSlotCountLocal has no
        /// Dn counterpart, and sLocalDnSlots and sLocalUpSlots are separate attributes with a
        /// different word order.
        /// </summary>
        public const string sDnSlotCount = "DnSlotCount";
        public const string sDnSlotFormat = "DnSlotFormat";
        public const string sDnSlotMaskBit = "DnSlotMaskBit";
        public const string sDnSlotMaskMode = "DnSlotMaskMode";
        public const string sDnSlotOffset = "DnSlotOffset";
        public const string sDnSlotPack = "DnSlotPack";
        public const string sDnSlotSize = "DnSlotSize";
        public const string sDnSlotStart = "DnSlotStart";
        public const string sDnSlotsEnabled = "DnSlotsEnabled";
        public const string sDrvStrData = "DrvStrData";
        public const string sDrvStrLbl = "DrvStrLbl";
        public const string sFuncData = "FuncData";
        public const string sFuncLbl = "FuncLbl";
        public const string sFuncSelData = "FuncSelData";
        public const string sFuncSelLbl = "FuncSelLbl";
        public const string sGPIOCount = "GPIOCount";
        /// <summary>
        /// sGpio holds "Gpio", the same text as VerbLiterals.sGpio. An attribute name and an
        /// element name share this text, so the class used tells which one is meant.
        /// </summary>
        public const string sGpio = "Gpio";
        public const string sGpioValue = "GpioValue";
        public const string sInEnData = "InEnData";
        public const string sInEnLbl = "InEnLbl";
        public const string sIncompatibleNode = "IncompatibleNode";
        /// <summary>
        /// Each sInt value is a separate attribute name. sIntEnData, sIntEnLbl, sIntTypeData and
        /// sIntTypeLbl share the Int prefix but follow the Data/Lbl pairing instead.
        /// </summary>
        public const string sIntBecOvf = "IntBecOvf";
        public const string sIntCrcErr = "IntCrcErr";
        public const string sIntDdErr = "IntDdErr";
        public const string sIntDpErr = "IntDpErr";
        public const string sIntDscDone = "IntDscDone";
        public const string sIntEnData = "IntEnData";
        public const string sIntEnLbl = "IntEnLbl";
        public const string sIntHdCntErr = "IntHdCntErr";
        public const string sIntI2CErr = "IntI2CErr";
        public const string sIntIcrcErr = "IntIcrcErr";
        public const string sIntMbox0Empty = "IntMbox0Empty";
        public const string sIntMbox0Full = "IntMbox0Full";
        public const string sIntMbox1Empty = "IntMbox1Empty";
        public const string sIntMbox1Full = "IntMbox1Full";
        public const string sIntPwrErr = "IntPwrErr";
        public const string sIntSlaveIntReq = "IntSlaveIntReq";
        public const string sIntSrfCrcErr = "IntSrfCrcErr";
        public const string sIntSrfMissErr = "IntSrfMissErr";
        public const string sIntTypeData = "IntTypeData";
        public const string sIntTypeLbl = "IntTypeLbl";
        public const string sInvData = "InvData";
        public const string sInvLbl = "InvLbl";
        public const string sLineDiag = "LineDiag";
        public const string sLineTermination = "LineTermination";
        public const string sLocalDnSlots = "LocalDnSlots";
        public const string sLocalUpSlots = "LocalUpSlots";
        public const string sMST_OutNibble = "MST_OutNibble";
        public const string sMST_WakeupNIB = "MST_WakeupNIB";
        /// <summary>
        /// sMapChannel holds "MapChannel", the same text as VerbLiterals.sMapChannel.
        /// sMapChannelEnLbl is a distinct name.
        /// </summary>
        public const string sMapChannel = "MapChannel";
        public const string sMapChannelEnLbl = "MapChannelEnLbl";
        /// <summary>
        /// Mailboxes 0 and 1 each have Direction, Enable and Length attributes. The digit follows
        /// "Mbox", as in "Mbox1Length".
        /// </summary>
        public const string sMbox0Direction = "Mbox0Direction";
        public const string sMbox0Enable = "Mbox0Enable";
        public const string sMbox0Length = "Mbox0Length";
        public const string sMbox1Direction = "Mbox1Direction";
        public const string sMbox1Enable = "Mbox1Enable";
        public const string sMbox1Length = "Mbox1Length";
        /// <summary>
        /// The value keeps the underscores exactly as written: "N_equals_FFh".
        /// </summary>
        public const string sN_equals_FFh = "N_equals_FFh";
        public const string sNodeVariant = "NodeVariant";
        public const string sOutEnData = "OutEnData";
        public const string sOutEnLbl = "OutEnLbl";
        public const string sOverDistData = "OverDistData";
        public const string sOverDistLbl = "OverDistLbl";
        /// <summary>
        /// Pins 0 to 7 each have four attributes: Func, InInvert, OutInvert and OutValue. The digit
        /// follows "Pin", as in "Pin3OutValue", giving 32 numbered names.
        /// </summary>
        public const string sPin0Func = "Pin0Func";
        public const string sPin0InInvert = "Pin0InInvert";
        public const string sPin0OutInvert = "Pin0OutInvert";
        public const string sPin0OutValue = "Pin0OutValue";
        public const string sPin1Func = "Pin1Func";
        public const string sPin1InInvert = "Pin1InInvert";
        public const string sPin1OutInvert = "Pin1OutInvert";
        public const string sPin1OutValue = "Pin1OutValue";
        public const string sPin2Func = "Pin2Func";
        public const string sPin2InInvert = "Pin2InInvert";
        public const string sPin2OutInvert = "Pin2OutInvert";
        public const string sPin2OutValue = "Pin2OutValue";
        public const string sPin3Func = "Pin3Func";
        public const string sPin3InInvert = "Pin3InInvert";
        public const string sPin3OutInvert = "Pin3OutInvert";
        public const string sPin3OutValue = "Pin3OutValue";
        public const string sPin4Func = "Pin4Func";
        public const string sPin4InInvert = "Pin4InInvert";
        public const string sPin4OutInvert = "Pin4OutInvert";
        public const string sPin4OutValue = "Pin4OutValue";
        public const string sPin5Func = "Pin5Func";
        public const string sPin5InInvert = "Pin5InInvert";
        public const string sPin5OutInvert = "Pin5OutInvert";
        public const string sPin5OutValue = "Pin5OutValue";
        public const string sPin6Func = "Pin6Func";
        public const string sPin6InInvert = "Pin6InInvert";
        public const string sPin6OutInvert = "Pin6OutInvert";
        public const string sPin6OutValue = "Pin6OutValue";
        public const string sPin7Func = "Pin7Func";
        public const string sPin7InInvert = "Pin7InInvert";
        public const string sPin7OutInvert = "Pin7OutInvert";
        public const string sPin7OutValue = "Pin7OutValue";
        public const string sPinCfgData = "PinCfgData";
        public const string sPinCfgLbl = "PinCfgLbl";
        public const string sPinDriveStrength = "PinDriveStrength";
        /// <summary>
        /// sPinInInvert, sPinOutInvert and sPinOutValue have no digit. They are distinct names from
        /// the numbered Pin0 to Pin7 forms.
        /// </summary>
        public const string sPinInInvert = "PinInInvert";
        public const string sPinOutInvert = "PinOutInvert";
        public const string sPinOutValue = "PinOutValue";
        public const string sPinPullDown = "PinPullDown";
        public const string sPinPullUp = "PinPullUp";
        public const string sPinSettingsMode = "PinSettingsMode";
        public const string sPllBw = "PllBw";
        public const string sPullDnData = "PullDnData";
        public const string sPullDnLbl = "PullDnLbl";
        public const string sPullUpData = "PullUpData";
        public const string sPullUpLbl = "PullUpLbl";
        public const string sReduceRate = "ReduceRate";
        public const string sReduceRateFactor = "ReduceRateFactor";
        public const string sReduceRateSync = "ReduceRateSync";
        public const string sRespCycles = "RespCycles";
        public const string sRxBclkEdge = "RxBclkEdge";
        public const string sRxEq = "RxEq";
        public const string sRxGain = "RxGain";
        public const string sSerialClockMode = "SerialClockMode";
        public const string sSerialIfEnable = "SerialIfEnable";
        public const string sSerialIfFormat = "SerialIfFormat";
        public const string sSerialIfPinCfg = "SerialIfPinCfg";
        public const string sSerialRate = "SerialRate";
        public const string sSerialRateSel = "SerialRateSel";
        public const string sSigStackingMaxPos = "SigStackingMaxPos";
        public const string sSlotEnhance = "SlotEnhance";
        public const string sSlotEnhanceCount = "SlotEnhanceCount";
        public const string sSlotEnhanceMode = "SlotEnhanceMode";
        public const string sSlotFloatEnable = "SlotFloatEnable";
        public const string sSourceLbl = "SourceLbl";
        public const string sSpreadRate = "SpreadRate";
        public const string sSpreadSpectrum = "SpreadSpectrum";
        public const string sSwitchDiag = "SwitchDiag";
        public const string sSwitchMode = "SwitchMode";
        public const string sSyncDelay = "SyncDelay";
        public const string sSyncEarly = "SyncEarly";
        public const string sSyncInvert = "SyncInvert";
        public const string sSyncOffset = "SyncOffset";
        public const string sSyncOffsetEnable = "SyncOffsetEnable";
        public const string sSyncRate = "SyncRate";
        public const string sTDMChSize = "TDMChSize";
        public const string sTDMMode = "TDMMode";
        public const string sTestMode = "TestMode";
        public const string sTxBclkEdge = "TxBclkEdge";
        public const string sTxCrossTalk = "TxCrossTalk";
        public const string sTxLevel = "TxLevel";
        public const string sUpMaskEnable = "UpMaskEnable";
        public const string sUpSlotCount = "UpSlotCount";
        public const string sUpSlotCountLocal = "UpSlotCountLocal";
        public const string sUpSlotFormat = "UpSlotFormat";
        public const string sUpSlotMaskBit = "UpSlotMaskBit";
        public const string sUpSlotMaskMode = "UpSlotMaskMode";
        public const string sUpSlotOffset = "UpSlotOffset";
        public const string sUpSlotPack = "UpSlotPack";
        public const string sUpSlotSize = "UpSlotSize";
        public const string sUpSlotStart = "UpSlotStart";
        public const string sUpSlotsEnabled = "UpSlotsEnabled";
        public const string sVRegEn = "VRegEn";
        public const string sVRegLevel = "VRegLevel";
        public const string sXID_status = "XID_status";
    }

    /// <summary>
    /// Element names and fixed values of the node configuration (NCD) XML.
    /// </summary>
    public static class VerbLiterals
    {
        /// <summary>
        /// Most values are the constant name without its leading s, as sA2bNode holds "A2bNode".
        /// The exceptions are sFormatPDM, sFormatTDM, sPinInput, sPinOutput and sSerialIfDisabled,
        /// which hold "PDM", "TDM", "Input", "Output" and "Disabled".
        /// </summary>
        public const string sA2bNode = "A2bNode";
        public const string sChannelMapping = "ChannelMapping";
        public const string sClockSettings = "ClockSettings";
        public const string sCtrlDataLbl = "CtrlDataLbl";
        public const string sDataSettings = "DataSettings";
        public const string sDirDataLbl = "DirDataLbl";
        public const string sDnSlotMask = "DnSlotMask";
        public const string sEnable = "Enable";
        /// <summary>
        /// The value is just the three letters "PDM", with no "Format" in the text.
        /// </summary>
        public const string sFormatPDM = "PDM";
        public const string sFormatTDM = "TDM";
        public const string sGpio = "Gpio";
        public const string sGpioAttributeObj = "GpioAttributeObj";
        public const string sGpioValLbl = "GpioValLbl";
        public const string sGpios = "Gpios";
        public const string sIdLbl = "IdLbl";
        public const string sInterruptSettings = "InterruptSettings";
        public const string sMailboxSettings = "MailboxSettings";
        public const string sMapChannel = "MapChannel";
        public const string sMapSourceLbl = "MapSourceLbl";
        public const string sNoSigStacking = "NoSigStacking";
        public const string sNodeAttributeObj = "NodeAttributeObj";
        public const string sNodeAttributes = "NodeAttributes";
        public const string sPhySettings = "PhySettings";
        /// <summary>
        /// sPinInput and sPinOutput hold the short words "Input" and "Output", not "PinInput" or
        /// "PinOutput".
        /// </summary>
        public const string sPinInput = "Input";
        public const string sPinOutput = "Output";
        public const string sPinSettings = "PinSettings";
        public const string sSerialClockSettings = "SerialClockSettings";
        public const string sSerialIfDisabled = "Disabled";
        public const string sSerialInterface = "SerialInterface";
        public const string sSerialInterfaceObj = "SerialInterfaceObj";
        public const string sSigStackingUnused = "SigStackingUnused";
        public const string sSlotSettings = "SlotSettings";
        public const string sSyncOffsetSettings = "SyncOffsetSettings";
        public const string sUpSlotMask = "UpSlotMask";
        public const string sWakeupAttributeObj = "WakeupAttributeObj";
    }

    /// <summary>
    /// Node type values of the node configuration (NCD) XML.
    /// </summary>
    public static class A2BNodeType
    {
        /// <summary>
        /// Only "Slave", with a capital S, is defined here.
        /// </summary>
        public const string Slave = "Slave";
    }

    /// <summary>
    /// Tunnel positions as ADI_A2B_NODE.GetTunnelPosition names them: on the main path (sides A
    /// and B), on the isolated path (side B), or no tunnel.
    /// </summary>
    public static class TunnelPosition
    {
        /// <summary>
        /// Each value differs from its constant name: OnAB holds "MainPath", OnB holds "ISOPath"
        /// and OnNone holds "NoTunnel". Comparisons must use these values.
        /// </summary>
        public const string OnAB = "MainPath";
        public const string OnB = "ISOPath";
        public const string OnNone = "NoTunnel";
    }

    /// <summary>
    /// Captions of the error messages the cells show.
    /// </summary>
    public static class InstrumentationExceptions
    {
        /// <summary>
        /// Inside this class, the simple name InvalidOperationException resolves to this string
        /// constant rather than the exception type. Code placed here that means the type must write
        /// System.InvalidOperationException.
        /// </summary>
        public const string InvalidOperationException = "Invalid operation";
    }

    /// <summary>
    /// Window names of the target processor's menu.
    /// </summary>
    public static class TargetProcessorNodePropertiesProvider
    {
        /// <summary>
        /// The value begins with an underscore, and that character is part of the text that must
        /// match.
        /// </summary>
        public const string SAVE_EEPROM_WIN_NAME = "_EEPROM_Editor";
    }

    /// <summary>
    /// Holds a single window name. The value "Audio Routing" contains a space and must match
    /// exactly.
    /// </summary>
    public static class ADI_A2B_TARGET_PROPERTIES_PROVIDER
    {
        public const string AUDIO_ROUTING_WIN = "Audio Routing";
    }

    /// <summary>
    /// Kinds of change after which the schematic is saved (GraphUtility.SaveSchematicOnResponse).
    /// </summary>
    public static class StringResources
    {
        /// <summary>
        /// The value contains spaces and capitals, "Network Topology Changed", and must match
        /// exactly.
        /// </summary>
        public const string NWK_TOPOLOGY_CHANGED = "Network Topology Changed";
    }

    /// <summary>
    /// Names in the AD241x slave node file (a2b_slave_cell.ImportSlaveConfigFile).
    /// </summary>
    public static class SlaveNodeFileTags
    {
        /// <summary>
        /// XML_SCHEMA and the other tags here are element or attribute names in the slave node
        /// file. Because XML names are case-sensitive, "A2BSchema" and "PartNumber" must keep their
        /// exact case.
        /// </summary>
        public const string XML_SCHEMA = "A2BSchema";
        public const string XML_SCHEMA_ATTRIBUTE = "version";
        /// <summary>
        /// The value is held as text, so a string comparison treats "1.0" and "1.00" as different.
        /// </summary>
        public const string XML_SCHEMA_VER = "1.0";
        public const string XML_PART_NUM = "PartNumber";
        /// <summary>
        /// "IsPowered", "VersionNum" and "NodeName" are matched as exact text, like the other tags.
        /// </summary>
        public const string XML_IS_POWERED = "IsPowered";
        public const string XML_VERSION_NUM = "VersionNum";
        public const string XML_NODE_NAME = "NodeName";
    }
}
