// Constant and string holders the node property windows read. Register names map to the
// register addresses in the register map; a message holds the plain text its name says; a tab
// name or caption the windows compare with is the one their layout gives the tab.

namespace A2B
{
    using A2B.NodeProperties;

    public static partial class MyConstants
    {
        /// <summary>
        /// Each GenericTab_ text is its name with that prefix dropped and underscores turned into
        /// spaces, e.g. GenericTab_NUM_NODES1 holds "NUM NODES1", so a lookup must use the spaced
        /// form. Being const, each text is compiled into the code that reads it, so a change
        /// reaches another assembly only when that assembly is rebuilt.
        /// </summary>
        public const string GenericTab_MasterString = "MasterString";
        public const string GenericTab_NUM_NODES1 = "NUM NODES1";
        public const string GenericTab_BUS_CONFIG = "BUS CONFIG";
        public const string GenericTab_INT_MASK0 = "INT MASK0";
        public const string GenericTab_BUS_CONFIG_EXT_TIMING = "BUS CONFIG EXT TIMING";
        public const string GenericTab_GPIO_CONFIG = "GPIO CONFIG";
        public const string GenericTab_GPIO_MASTER2 = "GPIO MASTER2";
        public const string GenericTab_INT_MASK0_EN = "INT MASK0 EN";
        public const string GenericTab_INT_MASK0_SET = "INT MASK0 SET";
        /// <summary>
        /// MCTL and MCTL_EXTCLK have no GenericTab_ prefix but follow the same rule: underscores in
        /// the name become spaces in the text.
        /// </summary>
        public const string MCTL = "MCTL";
        public const string MCTL_EXTCLK = "MCTL EXTCLK";
        public const string GenericTab_NI = "NI";
        public const string GenericTab_BUCKCTL1 = "BUCKCTL1";
        public const string GenericTab_INT_MASK1_EN = "INT MASK1 EN";
        public const string GenericTab_INT_MASK0_CLEAR = "INT MASK0 CLEAR";
        public const string GenericTab_BUCKSTS0 = "BUCKSTS0";
        public const string GenericTab_BUCKSTS1 = "BUCKSTS1";
        /// <summary>
        /// GenericTab_CONTROL is the string "CONTROL". It is unrelated to the uint CONTROL register
        /// aliases further down, and C# will not compare a string with a uint.
        /// </summary>
        public const string GenericTab_CONTROL = "CONTROL";
        public const string GenericTab_C_MessageMaster = "C MessageMaster";
        public const string GenericTab_BUCKCNFG = "BUCKCNFG";
        public const string GenericTab_GPIO_MASTER1 = "GPIO MASTER1";
        public const string GenericTab_INTTYPE = "INTTYPE";
        public const string GenericTab_BUCKTHRSH01 = "BUCKTHRSH01";
        public const string GenericTab_GPIO_MASTER0 = "GPIO MASTER0";
        public const string GenericTab_NUM_NODES2 = "NUM NODES2";
        public const string GenericTab_INT_MASK1_SET = "INT MASK1 SET";
        public const string GenericTab_INT_MASK1_CLEAR = "INT MASK1 CLEAR";
        public const string GenericTab_GPIO = "GPIO";
        public const string GenericTab_InitMemPattern1 = "InitMemPattern1";
        public const string GenericTab_InitMemPattern2 = "InitMemPattern2";
        public const string GenericTab_BUCKCHK0 = "BUCKCHK0";
        public const string GenericTab_BUCKCHK1 = "BUCKCHK1";
        public const string GenericTab_BUCKCHK2 = "BUCKCHK2";
        public const string GenericTab_BUCKCHK3 = "BUCKCHK3";
        /// <summary>
        /// The BMode series runs from 1 to 13 but is declared out of order. Declaration order has
        /// no effect on const values, so a new entry can go anywhere as long as its name is unique
        /// across every partial declaration of MyConstants.
        /// </summary>
        public const string GenericTab_InitMemPatternBMode1 = "InitMemPatternBMode1";
        public const string GenericTab_BUCKCHK4 = "BUCKCHK4";
        public const string GenericTab_MasterItem1 = "MasterItem1";
        public const string GenericTab_BUCKCHK5 = "BUCKCHK5";
        public const string GenericTab_BUCKLIM0 = "BUCKLIM0";
        public const string GenericTab_BUCKLIM1 = "BUCKLIM1";
        public const string GenericTab_BUCKLIM2 = "BUCKLIM2";
        public const string GenericTab_BUCKLIM3 = "BUCKLIM3";
        public const string GenericTab_BUCKLIM4 = "BUCKLIM4";
        public const string GenericTab_BUCKLIM5 = "BUCKLIM5";
        /// <summary>
        /// The DebugItem, MasterItem and SlaveItem series hold exactly their names, so each text is
        /// unique as long as each name is.
        /// </summary>
        public const string GenericTab_DebugItem1 = "DebugItem1";
        public const string GenericTab_DebugItem2 = "DebugItem2";
        public const string GenericTab_DebugItem3 = "DebugItem3";
        public const string GenericTab_DebugItem4 = "DebugItem4";
        public const string GenericTab_DebugItem5 = "DebugItem5";
        public const string GenericTab_DebugItem6 = "DebugItem6";
        public const string GenericTab_DebugItem7 = "DebugItem7";
        public const string GenericTab_DebugItem8 = "DebugItem8";
        public const string GenericTab_DebugItem9 = "DebugItem9";
        public const string GenericTab_InitMemPatternBMode2 = "InitMemPatternBMode2";
        public const string GenericTab_InitMemPatternBMode3 = "InitMemPatternBMode3";
        public const string GenericTab_BUCKCTL0 = "BUCKCTL0";
        public const string GenericTab_BUCKCHKEN0 = "BUCKCHKEN0";
        public const string GenericTab_MasterItem2 = "MasterItem2";
        public const string GenericTab_MasterItem3 = "MasterItem3";
        public const string GenericTab_DISCOVERY = "DISCOVERY";
        public const string GenericTab_InitMemPatternBMode4 = "InitMemPatternBMode4";
        public const string GenericTab_InitMemPatternBMode5 = "InitMemPatternBMode5";
        public const string GenericTab_InitMemPatternBMode6 = "InitMemPatternBMode6";
        public const string GenericTab_InitMemPatternBMode7 = "InitMemPatternBMode7";
        public const string GenericTab_InitMemPatternBMode8 = "InitMemPatternBMode8";
        public const string GenericTab_InitMemPatternBMode9 = "InitMemPatternBMode9";
        public const string GenericTab_InitMemPatternBMode10 = "InitMemPatternBMode10";
        public const string GenericTab_InitMemPatternBMode11 = "InitMemPatternBMode11";
        public const string GenericTab_InitMemPatternBMode12 = "InitMemPatternBMode12";
        public const string GenericTab_InitMemPatternBMode13 = "InitMemPatternBMode13";
        /// <summary>
        /// These texts keep their spaces and trailing digit, e.g. "Cable DC Resistance0". A lookup
        /// by the unsuffixed words finds neither entry.
        /// </summary>
        public const string GenericTab_Cable_DC_Resistance0 = "Cable DC Resistance0";
        public const string GenericTab_BUCKTHRSH23 = "BUCKTHRSH23";
        public const string GenericTab_DIGMETHOD = "DIGMETHOD";
        public const string GenericTab_Cable_DC_Resistance1 = "Cable DC Resistance1";
        public const string GenericTab_DebugItem10 = "DebugItem10";
        public const string GenericTab_DebugItem11 = "DebugItem11";
        public const string GenericTab_DebugItem12 = "DebugItem12";
        public const string GenericTab_CROSSCONTROL = "CROSSCONTROL";
        public const string GenericTab_SlaveString = "SlaveString";
        public const string GenericTab_SlaveItem1 = "SlaveItem1";
        public const string GenericTab_SlaveItem2 = "SlaveItem2";
        public const string GenericTab_SlaveItem3 = "SlaveItem3";
        public const string GenericTab_BUCKCHKEN1 = "BUCKCHKEN1";
        public const string GenericTab_BUCKTHRSH45 = "BUCKTHRSH45";
    }
    public static partial class Warnings
    {
        /// <summary>
        /// Each Warnings text is its name without the leading s and with underscores as spaces,
        /// e.g. sWRONG_INPUT holds "WRONG INPUT". Because partial declarations merge into one
        /// class, a name declared here must not be declared again in another part of Warnings.
        /// </summary>
        public const string sWRONG_INPUT = "WRONG INPUT";
        public const string sTITLE_ERROR = "TITLE ERROR";
        /// <summary>
        /// sConnected holds "Connected" with its mixed case kept, unlike the upper-case texts
        /// around it.
        /// </summary>
        public const string sConnected = "Connected";
        public const string sUSB_COMMUNICATION_ERROR_MSG = "USB COMMUNICATION ERROR MSG";
        public const string sREGISTER_ACCESS_FAIL_MSG = "REGISTER ACCESS FAIL MSG";
        public const string sDEVICE_NOT_RESPONDING_MSG = "DEVICE NOT RESPONDING MSG";
        public const string sCOMMUNICATION_ERROR_MSG = "COMMUNICATION ERROR MSG";
    }
    public static partial class ADI_SigmaStudio
    {
        /// <summary>
        /// Each text here equals its member name exactly, with no spaces added, e.g. NodeNotFound
        /// holds "NodeNotFound".
        /// </summary>
        public const string NoNodeAttached = "NoNodeAttached";
        public const string DortaTor = "DortaTor";
        public const string HWStatusConnected = "HWStatusConnected";
        public const string HWReadError = "HWReadError";
        public const string NodeNotFound = "NodeNotFound";
    }
    public static partial class LanguageResources
    {
        /// <summary>
        /// Each text equals its member name exactly, case included: enableText holds "enableText"
        /// and pin7 holds "pin7".
        /// </summary>
        public const string disableText = "disableText";
        public const string enableText = "enableText";
        public const string AuxText = "AuxText";
        public const string DryText = "DryText";
        public const string RisingText = "RisingText";
        public const string FallingText = "FallingText";
        public const string pin1 = "pin1";
        public const string pin7 = "pin7";
    }
    public static partial class Varmgr
    {
        /// <summary>
        /// Every text except someString2 equals its member name. The members are declared out of
        /// numeric order, which has no effect on their values.
        /// </summary>
        public const string someString11 = "someString11";
        public const string someString13 = "someString13";
        /// <summary>
        /// someString2 is the only member of this class whose text is a full sentence.
        /// </summary>
        public const string someString2 = "IC Communication Setup (USBi) Successful.";
        public const string someString9 = "someString9";
        public const string someString6 = "someString6";
        public const string someString5 = "someString5";
        public const string someString12 = "someString12";
        public const string someString1 = "someString1";
        public const string someString7 = "someString7";
        public const string someString10 = "someString10";
        public const string someString3 = "someString3";
        public const string someString8 = "someString8";
        public const string someString4 = "someString4";
    }
    public static partial class FormMain
    {
        /// <summary>
        /// Returns the decimal digits of the ID and nothing else: GetLangString(12) gives "12", and
        /// a negative ID gets the current culture's minus sign. No lookup takes place, so callers
        /// always get the number back as text.
        /// </summary>
        public static string GetLangString(int id) { return id.ToString(); }
        public const string sTabAppend = "TabAppend";
        /// <summary>
        /// Each text is the name without its leading s, e.g. sI2CAddr holds "I2CAddr". The
        /// exceptions are s2403I2CMasterAddr and s2403I2CAddr, which keep the s in their text.
        /// </summary>
        public const string sI2CMasterAddr = "I2CMasterAddr";
        public const string sI2CAddr = "I2CAddr";
        public const string s2403I2CMasterAddr = "s2403I2CMasterAddr";
        public const string s2403I2CAddr = "s2403I2CAddr";
        public const string sI2CMaster1Addr = "I2CMaster1Addr";
        public const string sI2CMaster1Addr2 = "I2CMaster1Addr2";
        public const string sI2CMaster2Addr = "I2CMaster2Addr";
        public const string sI2CMaster2Addr2 = "I2CMaster2Addr2";
    }
    public static partial class Constants
    {
        /// <summary>
        /// Joined with a value formatted by "X2", this prefix turns 26 into "0x1A". It holds a
        /// lowercase x, so a check for this prefix must match it exactly, case included.
        /// </summary>
        public const string hexNumberSymbol = "0x";
    }
    public static partial class NodePropHelper
    {
        /// <summary>
        /// The generic tab's text keeps its underscores, "ADI_A2B_INFO", unlike the spaced
        /// GenericTab_ texts above.
        /// </summary>
        public const string GENERIC_TAB_NAME = "ADI_A2B_INFO";
    }
    public static partial class ProgrammingEngine
    {
        /// <summary>
        /// Always returns the fixed text "GetPCComPort". It reads no port and does no I/O, so every
        /// call gives the same string.
        /// </summary>
        public static string GetPCComPort() { return "GetPCComPort"; }
    }
    public static partial class RegID
    {
        /// <summary>
        /// NodeProperties here resolves to A2B.NodeProperties because the code sits inside
        /// namespace A2B. Several classes below alias the same map entries, so RegID.A2B_CHIP,
        /// ADI_A2B_REGISTER.ADI_A2B_CHIP and ERegisterEntries.EREGISTER_CHIP are all equal.
        /// </summary>
        public const uint A2B_CHIP = NodeProperties.RALDAREN_A2B_RegAddress.REG_A2B0_CHIP;
        public const uint A2B_NODEADR = NodeProperties.RALDAREN_A2B_RegAddress.REG_A2B0_NODEADR;
        public const uint A2B_VENDOR = NodeProperties.RALDAREN_A2B_RegAddress.REG_A2B0_VENDOR;
        public const uint A2B_PRODUCT = NodeProperties.RALDAREN_A2B_RegAddress.REG_A2B0_PRODUCT;
        public const uint A2B_VERSION = NodeProperties.RALDAREN_A2B_RegAddress.REG_A2B0_VERSION;
        public const uint A2B_CAPABILITY = NodeProperties.RALDAREN_A2B_RegAddress.REG_A2B0_CAPABILITY;
        public const uint A2B_SWCTL = NodeProperties.RALDAREN_A2B_RegAddress.REG_A2B0_SWCTL;
        public const uint A2B_BCDNSLOTS = NodeProperties.RALDAREN_A2B_RegAddress.REG_A2B0_BCDNSLOTS;
        public const uint A2B_LDNSLOTS = NodeProperties.RALDAREN_A2B_RegAddress.REG_A2B0_LDNSLOTS;
        public const uint A2B_LUPSLOTS = NodeProperties.RALDAREN_A2B_RegAddress.REG_A2B0_LUPSLOTS;
        public const uint A2B_DNSLOTS = NodeProperties.RALDAREN_A2B_RegAddress.REG_A2B0_DNSLOTS;
        public const uint A2B_UPSLOTS = NodeProperties.RALDAREN_A2B_RegAddress.REG_A2B0_UPSLOTS;
        public const uint A2B_RESPCYCS = NodeProperties.RALDAREN_A2B_RegAddress.REG_A2B0_RESPCYCS;
        public const uint A2B_SLOTFMT = NodeProperties.RALDAREN_A2B_RegAddress.REG_A2B0_SLOTFMT;
        public const uint A2B_DATCTL = NodeProperties.RALDAREN_A2B_RegAddress.REG_A2B0_DATCTL;
        public const uint A2B_CONTROL = NodeProperties.RALDAREN_A2B_RegAddress.REG_A2B0_CONTROL;
        public const uint A2B_DISCVRY = NodeProperties.RALDAREN_A2B_RegAddress.REG_A2B0_DISCVRY;
        public const uint A2B_SWSTAT = NodeProperties.RALDAREN_A2B_RegAddress.REG_A2B0_SWSTAT;
        public const uint A2B_INTSTAT = NodeProperties.RALDAREN_A2B_RegAddress.REG_A2B0_INTSTAT;
        public const uint A2B_INTSRC = NodeProperties.RALDAREN_A2B_RegAddress.REG_A2B0_INTSRC;
        public const uint A2B_INTTYPE = NodeProperties.RALDAREN_A2B_RegAddress.REG_A2B0_INTTYPE;
        public const uint A2B_INTPND0 = NodeProperties.RALDAREN_A2B_RegAddress.REG_A2B0_INTPND0;
        public const uint A2B_INTPND1 = NodeProperties.RALDAREN_A2B_RegAddress.REG_A2B0_INTPND1;
        public const uint A2B_INTPND2 = NodeProperties.RALDAREN_A2B_RegAddress.REG_A2B0_INTPND2;
        public const uint A2B_INTMSK0 = NodeProperties.RALDAREN_A2B_RegAddress.REG_A2B0_INTMSK0;
        public const uint A2B_INTMSK1 = NodeProperties.RALDAREN_A2B_RegAddress.REG_A2B0_INTMSK1;
        public const uint A2B_INTMSK2 = NodeProperties.RALDAREN_A2B_RegAddress.REG_A2B0_INTMSK2;
        public const uint A2B_BECCTL = NodeProperties.RALDAREN_A2B_RegAddress.REG_A2B0_BECCTL;
        public const uint A2B_BECNT = NodeProperties.RALDAREN_A2B_RegAddress.REG_A2B0_BECNT;
        public const uint A2B_TESTMODE = NodeProperties.RALDAREN_A2B_RegAddress.REG_A2B0_TESTMODE;
        public const uint A2B_ERRCNT0 = NodeProperties.RALDAREN_A2B_RegAddress.REG_A2B0_ERRCNT0;
        public const uint A2B_ERRCNT1 = NodeProperties.RALDAREN_A2B_RegAddress.REG_A2B0_ERRCNT1;
        public const uint A2B_ERRCNT2 = NodeProperties.RALDAREN_A2B_RegAddress.REG_A2B0_ERRCNT2;
        public const uint A2B_ERRCNT3 = NodeProperties.RALDAREN_A2B_RegAddress.REG_A2B0_ERRCNT3;
        public const uint A2B_NODE = NodeProperties.RALDAREN_A2B_RegAddress.REG_A2B0_NODE;
        public const uint A2B_DISCSTAT = NodeProperties.RALDAREN_A2B_RegAddress.REG_A2B0_DISCSTAT;
        /// <summary>
        /// Entries from the REG_AD242X0_ part of the map keep an AD242X0_ prefix here, while
        /// REG_A2B0_ entries take A2B_, so the prefix shows which part of the map an alias comes
        /// from.
        /// </summary>
        public const uint AD242X0_LINTTYPE = NodeProperties.RALDAREN_A2B_RegAddress.REG_AD242X0_LINTTYPE;
        public const uint A2B_I2CCFG = NodeProperties.RALDAREN_A2B_RegAddress.REG_A2B0_I2CCFG;
        public const uint A2B_I2SGCFG = NodeProperties.RALDAREN_A2B_RegAddress.REG_A2B0_I2SGCFG;
        public const uint A2B_I2SCFG = NodeProperties.RALDAREN_A2B_RegAddress.REG_A2B0_I2SCFG;
        public const uint A2B_I2SRATE = NodeProperties.RALDAREN_A2B_RegAddress.REG_A2B0_I2SRATE;
        public const uint A2B_I2STXOFFSET = NodeProperties.RALDAREN_A2B_RegAddress.REG_A2B0_I2STXOFFSET;
        public const uint A2B_I2SRXOFFSET = NodeProperties.RALDAREN_A2B_RegAddress.REG_A2B0_I2SRXOFFSET;
        public const uint A2B_SYNCOFFSET = NodeProperties.RALDAREN_A2B_RegAddress.REG_A2B0_SYNCOFFSET;
        public const uint A2B_PDMCTL = NodeProperties.RALDAREN_A2B_RegAddress.REG_A2B0_PDMCTL;
        public const uint A2B_ERRMGMT = NodeProperties.RALDAREN_A2B_RegAddress.REG_A2B0_ERRMGMT;
        public const uint A2B_GPIODAT = NodeProperties.RALDAREN_A2B_RegAddress.REG_A2B0_GPIODAT;
        public const uint A2B_GPIODATSET = NodeProperties.RALDAREN_A2B_RegAddress.REG_A2B0_GPIODATSET;
        public const uint A2B_GPIODATCLR = NodeProperties.RALDAREN_A2B_RegAddress.REG_A2B0_GPIODATCLR;
        public const uint A2B_GPIOOEN = NodeProperties.RALDAREN_A2B_RegAddress.REG_A2B0_GPIOOEN;
        public const uint A2B_GPIOIEN = NodeProperties.RALDAREN_A2B_RegAddress.REG_A2B0_GPIOIEN;
        public const uint A2B_GPIOIN = NodeProperties.RALDAREN_A2B_RegAddress.REG_A2B0_GPIOIN;
        public const uint A2B_PINTEN = NodeProperties.RALDAREN_A2B_RegAddress.REG_A2B0_PINTEN;
        public const uint A2B_PINTINV = NodeProperties.RALDAREN_A2B_RegAddress.REG_A2B0_PINTINV;
        public const uint A2B_PINCFG = NodeProperties.RALDAREN_A2B_RegAddress.REG_A2B0_PINCFG;
        public const uint A2B_I2STEST = NodeProperties.RALDAREN_A2B_RegAddress.REG_A2B0_I2STEST;
        /// <summary>
        /// A2B_RAISE and A2B_GENERR come after the pin registers here but sit elsewhere in other
        /// classes. Declaration order has no effect on the values.
        /// </summary>
        public const uint A2B_RAISE = NodeProperties.RALDAREN_A2B_RegAddress.REG_A2B0_RAISE;
        public const uint A2B_GENERR = NodeProperties.RALDAREN_A2B_RegAddress.REG_A2B0_GENERR;
        public const uint AD242X0_I2SRRATE = NodeProperties.RALDAREN_A2B_RegAddress.REG_AD242X0_I2SRRATE;
        public const uint AD242X0_I2SRRCTL = NodeProperties.RALDAREN_A2B_RegAddress.REG_AD242X0_I2SRRCTL;
        public const uint AD242X0_I2SRRSOFFS = NodeProperties.RALDAREN_A2B_RegAddress.REG_AD242X0_I2SRRSOFFS;
        public const uint AD242X0_CLK1CFG = NodeProperties.RALDAREN_A2B_RegAddress.REG_AD242X0_CLK1CFG;
        public const uint AD242X0_CLK2CFG = NodeProperties.RALDAREN_A2B_RegAddress.REG_AD242X0_CLK2CFG;
        public const uint AD242X0_BMMCFG = NodeProperties.RALDAREN_A2B_RegAddress.REG_AD242X0_BMMCFG;
        public const uint AD242X0_SUSCFG = NodeProperties.RALDAREN_A2B_RegAddress.REG_AD242X0_SUSCFG;
        public const uint AD242X0_UPMASK0 = NodeProperties.RALDAREN_A2B_RegAddress.REG_AD242X0_UPMASK0;
        public const uint AD242X0_UPMASK1 = NodeProperties.RALDAREN_A2B_RegAddress.REG_AD242X0_UPMASK1;
        public const uint AD242X0_UPMASK2 = NodeProperties.RALDAREN_A2B_RegAddress.REG_AD242X0_UPMASK2;
        public const uint AD242X0_UPMASK3 = NodeProperties.RALDAREN_A2B_RegAddress.REG_AD242X0_UPMASK3;
        public const uint AD242X0_UPOFFSET = NodeProperties.RALDAREN_A2B_RegAddress.REG_AD242X0_UPOFFSET;
        public const uint AD242X0_DNMASK0 = NodeProperties.RALDAREN_A2B_RegAddress.REG_AD242X0_DNMASK0;
        public const uint AD242X0_DNMASK1 = NodeProperties.RALDAREN_A2B_RegAddress.REG_AD242X0_DNMASK1;
        public const uint AD242X0_DNMASK2 = NodeProperties.RALDAREN_A2B_RegAddress.REG_AD242X0_DNMASK2;
        public const uint AD242X0_DNMASK3 = NodeProperties.RALDAREN_A2B_RegAddress.REG_AD242X0_DNMASK3;
        public const uint AD242X0_DNOFFSET = NodeProperties.RALDAREN_A2B_RegAddress.REG_AD242X0_DNOFFSET;
        public const uint AD242X0_GPIODEN = NodeProperties.RALDAREN_A2B_RegAddress.REG_AD242X0_GPIODEN;
        public const uint AD242X0_GPIOD0MSK = NodeProperties.RALDAREN_A2B_RegAddress.REG_AD242X0_GPIOD0MSK;
        public const uint AD242X0_GPIOD1MSK = NodeProperties.RALDAREN_A2B_RegAddress.REG_AD242X0_GPIOD1MSK;
        public const uint AD242X0_GPIOD2MSK = NodeProperties.RALDAREN_A2B_RegAddress.REG_AD242X0_GPIOD2MSK;
        public const uint AD242X0_GPIOD3MSK = NodeProperties.RALDAREN_A2B_RegAddress.REG_AD242X0_GPIOD3MSK;
        public const uint AD242X0_GPIOD4MSK = NodeProperties.RALDAREN_A2B_RegAddress.REG_AD242X0_GPIOD4MSK;
        public const uint AD242X0_GPIOD5MSK = NodeProperties.RALDAREN_A2B_RegAddress.REG_AD242X0_GPIOD5MSK;
        public const uint AD242X0_GPIOD6MSK = NodeProperties.RALDAREN_A2B_RegAddress.REG_AD242X0_GPIOD6MSK;
        public const uint AD242X0_GPIOD7MSK = NodeProperties.RALDAREN_A2B_RegAddress.REG_AD242X0_GPIOD7MSK;
        public const uint AD242X0_GPIODDAT = NodeProperties.RALDAREN_A2B_RegAddress.REG_AD242X0_GPIODDAT;
        public const uint AD242X0_GPIODINV = NodeProperties.RALDAREN_A2B_RegAddress.REG_AD242X0_GPIODINV;
        /// <summary>
        /// Mailboxes 0 and 1 each have a control alias, a status alias and four byte aliases, B0 to
        /// B3, all taken from the map.
        /// </summary>
        public const uint AD242X0_MBOX0CTL = NodeProperties.RALDAREN_A2B_RegAddress.REG_AD242X0_MBOX0CTL;
        public const uint AD242X0_MBOX0STAT = NodeProperties.RALDAREN_A2B_RegAddress.REG_AD242X0_MBOX0STAT;
        public const uint AD242X0_MBOX0B0 = NodeProperties.RALDAREN_A2B_RegAddress.REG_AD242X0_MBOX0B0;
        public const uint AD242X0_MBOX0B1 = NodeProperties.RALDAREN_A2B_RegAddress.REG_AD242X0_MBOX0B1;
        public const uint AD242X0_MBOX0B2 = NodeProperties.RALDAREN_A2B_RegAddress.REG_AD242X0_MBOX0B2;
        public const uint AD242X0_MBOX0B3 = NodeProperties.RALDAREN_A2B_RegAddress.REG_AD242X0_MBOX0B3;
        public const uint AD242X0_MBOX1CTL = NodeProperties.RALDAREN_A2B_RegAddress.REG_AD242X0_MBOX1CTL;
        public const uint AD242X0_MBOX1STAT = NodeProperties.RALDAREN_A2B_RegAddress.REG_AD242X0_MBOX1STAT;
        public const uint AD242X0_MBOX1B0 = NodeProperties.RALDAREN_A2B_RegAddress.REG_AD242X0_MBOX1B0;
        public const uint AD242X0_MBOX1B1 = NodeProperties.RALDAREN_A2B_RegAddress.REG_AD242X0_MBOX1B1;
        public const uint AD242X0_MBOX1B2 = NodeProperties.RALDAREN_A2B_RegAddress.REG_AD242X0_MBOX1B2;
        public const uint AD242X0_MBOX1B3 = NodeProperties.RALDAREN_A2B_RegAddress.REG_AD242X0_MBOX1B3;
        /// <summary>
        /// An exception to the prefix rule: A2B_PDMCTL2 takes REG_AD242X0_PDMCTL2, the same value
        /// as A2BRegister.A2B_REG_PDMCTL2.
        /// </summary>
        public const uint A2B_PDMCTL2 = NodeProperties.RALDAREN_A2B_RegAddress.REG_AD242X0_PDMCTL2;
        /// <summary>
        /// TXACTL, TXBCTL and PLLCTL come from the REG_A2B0_ part of the map. They equal
        /// ADI_A2B_REGISTER.ADI_A2B_TXACTL, ADI_A2B_TXBCTL and ADI_A2B_PLLCTL.
        /// </summary>
        public const uint A2B_TXACTL = NodeProperties.RALDAREN_A2B_RegAddress.REG_A2B0_TXACTL;
        public const uint A2B_TXBCTL = NodeProperties.RALDAREN_A2B_RegAddress.REG_A2B0_TXBCTL;
        public const uint A2B_PLLCTL = NodeProperties.RALDAREN_A2B_RegAddress.REG_A2B0_PLLCTL;
    }
    public static partial class A2BRegister
    {
        /// <summary>
        /// A smaller alias set with the A2B_REG_ prefix. Each value equals the RegID member for the
        /// same register, e.g. A2B_REG_GPIOIEN equals RegID.A2B_GPIOIEN, so values from both sets
        /// can be mixed in comparisons. Two names with the same value cannot both be case labels in
        /// one switch.
        /// </summary>
        public const uint A2B_REG_GPIOIEN = NodeProperties.RALDAREN_A2B_RegAddress.REG_A2B0_GPIOIEN;
        public const uint A2B_REG_GPIOOEN = NodeProperties.RALDAREN_A2B_RegAddress.REG_A2B0_GPIOOEN;
        public const uint A2B_REG_I2SCFG = NodeProperties.RALDAREN_A2B_RegAddress.REG_A2B0_I2SCFG;
        public const uint A2B_REG_GPIODAT = NodeProperties.RALDAREN_A2B_RegAddress.REG_A2B0_GPIODAT;
        public const uint A2B_REG_PDMCTL = NodeProperties.RALDAREN_A2B_RegAddress.REG_A2B0_PDMCTL;
        public const uint A2B_REG_PDMCTL2 = NodeProperties.RALDAREN_A2B_RegAddress.REG_AD242X0_PDMCTL2;
        public const uint A2B_REG_PINTEN = NodeProperties.RALDAREN_A2B_RegAddress.REG_A2B0_PINTEN;
    }
    public static partial class A2BApplicationConstants
    {
        /// <summary>
        /// A nested static class, reached as A2BApplicationConstants.ERegisterEntries. The using
        /// directive at the top of this namespace block lets RALDAREN_A2B_RegAddress appear here
        /// without qualification.
        /// </summary>
        public static class ERegisterEntries
        {
            public const uint EREGISTER_CHIP = RALDAREN_A2B_RegAddress.REG_A2B0_CHIP;
            public const uint EREGISTER_VENDOR = RALDAREN_A2B_RegAddress.REG_A2B0_VENDOR;
            public const uint EREGISTER_PRODUCT = RALDAREN_A2B_RegAddress.REG_A2B0_PRODUCT;
            public const uint EREGISTER_VERSION = RALDAREN_A2B_RegAddress.REG_A2B0_VERSION;
            public const uint EREGISTER_CAPABILITY = RALDAREN_A2B_RegAddress.REG_A2B0_CAPABILITY;
            public const uint EREGISTER_NODEADR = RALDAREN_A2B_RegAddress.REG_A2B0_NODEADR;
            public const uint EREGISTER_SWCTL = RALDAREN_A2B_RegAddress.REG_A2B0_SWCTL;
            public const uint EREGISTER_BCDNSLOTS = RALDAREN_A2B_RegAddress.REG_A2B0_BCDNSLOTS;
            public const uint EREGISTER_LDNSLOTS = RALDAREN_A2B_RegAddress.REG_A2B0_LDNSLOTS;
            public const uint EREGISTER_LUPSLOTS = RALDAREN_A2B_RegAddress.REG_A2B0_LUPSLOTS;
            public const uint EREGISTER_DNSLOTS = RALDAREN_A2B_RegAddress.REG_A2B0_DNSLOTS;
            public const uint EREGISTER_UPSLOTS = RALDAREN_A2B_RegAddress.REG_A2B0_UPSLOTS;
            public const uint EREGISTER_RESPCYCS = RALDAREN_A2B_RegAddress.REG_A2B0_RESPCYCS;
            public const uint EREGISTER_SLOTFMT = RALDAREN_A2B_RegAddress.REG_A2B0_SLOTFMT;
            public const uint EREGISTER_DATCTL = RALDAREN_A2B_RegAddress.REG_A2B0_DATCTL;
            public const uint EREGISTER_CONTROL = RALDAREN_A2B_RegAddress.REG_A2B0_CONTROL;
            /// <summary>
            /// EREGISTER_DISCOVERY takes the map's DISCVRY entry, so the spelled-out name and the
            /// map's short name refer to the same value.
            /// </summary>
            public const uint EREGISTER_DISCOVERY = RALDAREN_A2B_RegAddress.REG_A2B0_DISCVRY;
            public const uint EREGISTER_SWSTAT = RALDAREN_A2B_RegAddress.REG_A2B0_SWSTAT;
            public const uint EREGISTER_NODE = RALDAREN_A2B_RegAddress.REG_A2B0_NODE;
            public const uint EREGISTER_DISCSTAT = RALDAREN_A2B_RegAddress.REG_A2B0_DISCSTAT;
            public const uint EREGISTER_INTSTAT = RALDAREN_A2B_RegAddress.REG_A2B0_INTSTAT;
            public const uint EREGISTER_INTSRC = RALDAREN_A2B_RegAddress.REG_A2B0_INTSRC;
            public const uint EREGISTER_INTTYPE = RALDAREN_A2B_RegAddress.REG_A2B0_INTTYPE;
            public const uint EREGISTER_INTPND0 = RALDAREN_A2B_RegAddress.REG_A2B0_INTPND0;
            public const uint EREGISTER_INTPND1 = RALDAREN_A2B_RegAddress.REG_A2B0_INTPND1;
            public const uint EREGISTER_INTPND2 = RALDAREN_A2B_RegAddress.REG_A2B0_INTPND2;
            public const uint EREGISTER_INTMSK0 = RALDAREN_A2B_RegAddress.REG_A2B0_INTMSK0;
            public const uint EREGISTER_INTMSK1 = RALDAREN_A2B_RegAddress.REG_A2B0_INTMSK1;
            public const uint EREGISTER_INTMSK2 = RALDAREN_A2B_RegAddress.REG_A2B0_INTMSK2;
            public const uint EREGISTER_BECCTL = RALDAREN_A2B_RegAddress.REG_A2B0_BECCTL;
            public const uint EREGISTER_BECNT = RALDAREN_A2B_RegAddress.REG_A2B0_BECNT;
            public const uint EREGISTER_RAISE = RALDAREN_A2B_RegAddress.REG_A2B0_RAISE;
            public const uint EREGISTER_GENERR = RALDAREN_A2B_RegAddress.REG_A2B0_GENERR;
            public const uint EREGISTER_TESTMODE = RALDAREN_A2B_RegAddress.REG_A2B0_TESTMODE;
            public const uint EREGISTER_ERRCNT0 = RALDAREN_A2B_RegAddress.REG_A2B0_ERRCNT0;
            public const uint EREGISTER_ERRCNT1 = RALDAREN_A2B_RegAddress.REG_A2B0_ERRCNT1;
            public const uint EREGISTER_ERRCNT2 = RALDAREN_A2B_RegAddress.REG_A2B0_ERRCNT2;
            public const uint EREGISTER_ERRCNT3 = RALDAREN_A2B_RegAddress.REG_A2B0_ERRCNT3;
            public const uint EREGISTER_I2CCFG = RALDAREN_A2B_RegAddress.REG_A2B0_I2CCFG;
            public const uint EREGISTER_I2SGCFG = RALDAREN_A2B_RegAddress.REG_A2B0_I2SGCFG;
            public const uint EREGISTER_I2SCFG = RALDAREN_A2B_RegAddress.REG_A2B0_I2SCFG;
            public const uint EREGISTER_I2SRATE = RALDAREN_A2B_RegAddress.REG_A2B0_I2SRATE;
            public const uint EREGISTER_I2STXOFFSET = RALDAREN_A2B_RegAddress.REG_A2B0_I2STXOFFSET;
            public const uint EREGISTER_I2SRXOFFSET = RALDAREN_A2B_RegAddress.REG_A2B0_I2SRXOFFSET;
            public const uint EREGISTER_SYNCOFFSET = RALDAREN_A2B_RegAddress.REG_A2B0_SYNCOFFSET;
            public const uint EREGISTER_PDMCTL = RALDAREN_A2B_RegAddress.REG_A2B0_PDMCTL;
            public const uint EREGISTER_ERRMGMT = RALDAREN_A2B_RegAddress.REG_A2B0_ERRMGMT;
            public const uint EREGISTER_I2STEST = RALDAREN_A2B_RegAddress.REG_A2B0_I2STEST;
            /// <summary>
            /// EREGISTER_GPIOD, GPIODSET and GPIODCLR are 0 rather than map addresses. All three
            /// compare equal to each other and to every other zero entry in this class, so code
            /// cannot tell them apart by value, and no two of them can be case labels in the same
            /// switch.
            /// </summary>
            public const uint EREGISTER_GPIOD = 0;
            public const uint EREGISTER_GPIODSET = 0;
            public const uint EREGISTER_GPIODCLR = 0;
            public const uint EREGISTER_GPIOOEN = RALDAREN_A2B_RegAddress.REG_A2B0_GPIOOEN;
            public const uint EREGISTER_GPIOIEN = RALDAREN_A2B_RegAddress.REG_A2B0_GPIOIEN;
            public const uint EREGISTER_GPIOIN = RALDAREN_A2B_RegAddress.REG_A2B0_GPIOIN;
            public const uint EREGISTER_PINTEN = RALDAREN_A2B_RegAddress.REG_A2B0_PINTEN;
            public const uint EREGISTER_PINTINV = RALDAREN_A2B_RegAddress.REG_A2B0_PINTINV;
            public const uint EREGISTER_PINCFG = RALDAREN_A2B_RegAddress.REG_A2B0_PINCFG;
            public const uint EREGISTER_CLK1CFG = RALDAREN_A2B_RegAddress.REG_AD242X0_CLK1CFG;
            public const uint EREGISTER_CLK2CFG = RALDAREN_A2B_RegAddress.REG_AD242X0_CLK2CFG;
            public const uint EREGISTER_BMMCFG = RALDAREN_A2B_RegAddress.REG_AD242X0_BMMCFG;
            public const uint EREGISTER_I2SRRATE = RALDAREN_A2B_RegAddress.REG_AD242X0_I2SRRATE;
            public const uint EREGISTER_I2SRRCTL = RALDAREN_A2B_RegAddress.REG_AD242X0_I2SRRCTL;
            public const uint EREGISTER_MBOX0CTL = RALDAREN_A2B_RegAddress.REG_AD242X0_MBOX0CTL;
            public const uint EREGISTER_MBOX0STAT = RALDAREN_A2B_RegAddress.REG_AD242X0_MBOX0STAT;
            /// <summary>
            /// The eight mailbox byte entries are 0 as well, while RegID gives its MBOX0B0 to
            /// MBOX1B3 aliases map addresses. A value from one class therefore does not match the
            /// other class's name for the same byte.
            /// </summary>
            public const uint EREGISTER_MBOX0BYTE3 = 0;
            public const uint EREGISTER_MBOX0BYTE2 = 0;
            public const uint EREGISTER_MBOX0BYTE1 = 0;
            public const uint EREGISTER_MBOX0BYTE0 = 0;
            public const uint EREGISTER_MBOX1CTL = RALDAREN_A2B_RegAddress.REG_AD242X0_MBOX1CTL;
            public const uint EREGISTER_MBOX1STAT = RALDAREN_A2B_RegAddress.REG_AD242X0_MBOX1STAT;
            public const uint EREGISTER_MBOX1BYTE3 = 0;
            public const uint EREGISTER_MBOX1BYTE2 = 0;
            public const uint EREGISTER_MBOX1BYTE1 = 0;
            public const uint EREGISTER_MBOX1BYTE0 = 0;
            /// <summary>
            /// EREGISTER_GPIOD_GPIODEN is 0 here, whereas RegID.AD242X0_GPIODEN takes the map
            /// address.
            /// </summary>
            public const uint EREGISTER_GPIOD_GPIODEN = 0;
            public const uint EREGISTER_GPIOD0MSK = RALDAREN_A2B_RegAddress.REG_AD242X0_GPIOD0MSK;
            public const uint EREGISTER_GPIOD1MSK = RALDAREN_A2B_RegAddress.REG_AD242X0_GPIOD1MSK;
            public const uint EREGISTER_GPIOD2MSK = RALDAREN_A2B_RegAddress.REG_AD242X0_GPIOD2MSK;
            public const uint EREGISTER_GPIOD3MSK = RALDAREN_A2B_RegAddress.REG_AD242X0_GPIOD3MSK;
            public const uint EREGISTER_GPIOD4MSK = RALDAREN_A2B_RegAddress.REG_AD242X0_GPIOD4MSK;
            public const uint EREGISTER_GPIOD5MSK = RALDAREN_A2B_RegAddress.REG_AD242X0_GPIOD5MSK;
            public const uint EREGISTER_GPIOD6MSK = RALDAREN_A2B_RegAddress.REG_AD242X0_GPIOD6MSK;
            public const uint EREGISTER_GPIOD7MSK = RALDAREN_A2B_RegAddress.REG_AD242X0_GPIOD7MSK;
            /// <summary>
            /// GPIODWT and GPIODIN share the value 0 with the other zero entries above.
            /// </summary>
            public const uint EREGISTER_GPIODWT = 0;
            public const uint EREGISTER_GPIODIN = 0;
            public const uint EREGISTER_A2B_UPMASK0 = RALDAREN_A2B_RegAddress.REG_AD242X0_UPMASK0;
            public const uint EREGISTER_A2B_UPMASK1 = RALDAREN_A2B_RegAddress.REG_AD242X0_UPMASK1;
            public const uint EREGISTER_A2B_UPMASK2 = RALDAREN_A2B_RegAddress.REG_AD242X0_UPMASK2;
            public const uint EREGISTER_A2B_UPMASK3 = RALDAREN_A2B_RegAddress.REG_AD242X0_UPMASK3;
            public const uint EREGISTER_A2B_UPOFFSET = RALDAREN_A2B_RegAddress.REG_AD242X0_UPOFFSET;
            public const uint EREGISTER_A2B_DNMASK0 = RALDAREN_A2B_RegAddress.REG_AD242X0_DNMASK0;
            public const uint EREGISTER_A2B_DNMASK1 = RALDAREN_A2B_RegAddress.REG_AD242X0_DNMASK1;
            public const uint EREGISTER_A2B_DNMASK2 = RALDAREN_A2B_RegAddress.REG_AD242X0_DNMASK2;
            public const uint EREGISTER_A2B_DNMASK3 = RALDAREN_A2B_RegAddress.REG_AD242X0_DNMASK3;
            public const uint EREGISTER_A2B_DNOFFSET = RALDAREN_A2B_RegAddress.REG_AD242X0_DNOFFSET;
            /// <summary>
            /// EREGISTER_A2B_LINTTYPE takes REG_AD242X0_LINTTYPE, the same value as
            /// RegID.AD242X0_LINTTYPE.
            /// </summary>
            public const uint EREGISTER_A2B_LINTTYPE = RALDAREN_A2B_RegAddress.REG_AD242X0_LINTTYPE;
            /// <summary>
            /// EREGISTER_A2B_PDMCTL2_CFG is 0, so it is not equal to RegID.A2B_PDMCTL2 or
            /// A2BRegister.A2B_REG_PDMCTL2, which take REG_AD242X0_PDMCTL2.
            /// </summary>
            public const uint EREGISTER_A2B_PDMCTL2_CFG = 0;
            public const uint EREGISTER_A2B_PLLCTL = RALDAREN_A2B_RegAddress.REG_A2B0_PLLCTL;
            /// <summary>
            /// The six CHIPID entries are the only aliases of the map's REG_AD242X0_CHIPID
            /// registers among these classes.
            /// </summary>
            public const uint EREGISTER_A2B_CHIPID0 = RALDAREN_A2B_RegAddress.REG_AD242X0_CHIPID0;
            public const uint EREGISTER_A2B_CHIPID1 = RALDAREN_A2B_RegAddress.REG_AD242X0_CHIPID1;
            public const uint EREGISTER_A2B_CHIPID2 = RALDAREN_A2B_RegAddress.REG_AD242X0_CHIPID2;
            public const uint EREGISTER_A2B_CHIPID3 = RALDAREN_A2B_RegAddress.REG_AD242X0_CHIPID3;
            public const uint EREGISTER_A2B_CHIPID4 = RALDAREN_A2B_RegAddress.REG_AD242X0_CHIPID4;
            public const uint EREGISTER_A2B_CHIPID5 = RALDAREN_A2B_RegAddress.REG_AD242X0_CHIPID5;
            public const uint EREGISTER_A2B_TXACTL = RALDAREN_A2B_RegAddress.REG_A2B0_TXACTL;
            public const uint EREGISTER_A2B_TXBCTL = RALDAREN_A2B_RegAddress.REG_A2B0_TXBCTL;
        }
        public static class EDataPacketSizes
        {
            /// <summary>
            /// emaxTransfer is a uint, so adding an int to it gives a long, and comparing it with
            /// an int is done as long. A cast may be needed where it meets int lengths or loop
            /// counters.
            /// </summary>
            public const uint emaxTransfer = 512;
        }
        public static class ESTATUS
        {
            /// <summary>
            /// ESTATUS_DATA_EMPTY is 0, the same number as
            /// ADI_A2B_USB_BUFFER_STATUS_PARAMETER.ADI_A2B_STATUS_OK. One is a uint constant and
            /// the other an enum member, so comparing them needs a cast.
            /// </summary>
            public const uint ESTATUS_DATA_EMPTY = 0;
        }
        /// <summary>
        /// A three-entry subset whose values and names repeat ERegisterEntries.EREGISTER_NODEADR,
        /// EREGISTER_DATCTL and EREGISTER_CONTROL, so only the class name shows which set a use
        /// comes from.
        /// </summary>
        public static class ESPA2B_DevRegValues
        {
            public const uint EREGISTER_NODEADR = RALDAREN_A2B_RegAddress.REG_A2B0_NODEADR;
            public const uint EREGISTER_DATCTL = RALDAREN_A2B_RegAddress.REG_A2B0_DATCTL;
            public const uint EREGISTER_CONTROL = RALDAREN_A2B_RegAddress.REG_A2B0_CONTROL;
        }
    }
}

namespace NodeProperties_A2B
{
    public static partial class NodeProperties_A2B_Msgs
    {
        /// <summary>
        /// This class lives in its own namespace, NodeProperties_A2B, so callers outside need that
        /// namespace or the full name. The first texts equal their names; the view and tab entries
        /// further down hold captions or control names instead.
        /// </summary>
        public const string ParticularDevice = "ParticularDevice";
        public const string MessageBoxErrorCaption = "MessageBoxErrorCaption";
        public const string DeviceReadFail = "DeviceReadFail";
        public const string NodeDissappear = "NodeDissappear";
        public const string PluginCablecheck = "PluginCablecheck";
        /// <summary>
        /// RegisterView and GeneralView hold spaced captions, "Register View" and "General View",
        /// which differ from their member names.
        /// </summary>
        public const string RegisterView = "Register View";
        public const string GeneralView = "General View";
        /// <summary>
        /// GPIOD holds "tb_GviewGPIOD" and GPIODTabName holds "tbPg_GPIOD". These are different
        /// texts, so a search for one name never finds a control named with the other.
        /// </summary>
        public const string GPIOD = "tb_GviewGPIOD";
        public const string RegisterFileLableName = "Node Level StreamView";
        /// <summary>
        /// Each TabName holds a control name beginning with tbPg_, e.g. I2CTabName holds
        /// "tbPg_I2CI2SPDMControlandConfig". A lookup by control Name must match it exactly, case
        /// included.
        /// </summary>
        public const string IdTabName = "tbPg_ID";
        public const string A2BConfigControlTabName = "tbPg_ConfigandControl";
        public const string A2BStatusTabName = "tbPg_Status";
        public const string InternalEventTabName = "tbPg_InterruptandError";
        public const string I2CTabName = "tbPg_I2CI2SPDMControlandConfig";
        public const string PRBSTabName = "tbPg_PRBS";
        public const string GPIOTabName = "tbPg_PinIOandInterrupt";
        public const string MailBoxTabName = "tbPg_MailBox";
        public const string GPIODTabName = "tbPg_GPIOD";
        /// <summary>
        /// GenericSlotTabName begins with taPg_ rather than tbPg_, so use it exactly as written
        /// when matching a tab.
        /// </summary>
        public const string GenericSlotTabName = "taPg_SlotEnhance";
        /// <summary>
        /// RegisterName holds the tab control name "tbPg_GenReg", not a register name.
        /// </summary>
        public const string RegisterName = "tbPg_GenReg";
        public const string ComboBoxUserSelection = "ComboBoxUserSelection";
        /// <summary>
        /// Upstream_Disabled and Upstream_Enabled hold spaced captions that differ only in their
        /// second word.
        /// </summary>
        public const string Upstream_Disabled = "Upstream Disabled";
        public const string Upstream_Enabled = "Upstream Enabled";
        public const string Duplex_NodeConnection_MsgCaption = "Duplex NodeConnection MsgCaption";
        public const string MessageBoxWarningCaption = "MessageBoxWarningCaption";
    }
}

namespace Sigmastudio_Resources
{
    public static partial class Strings
    {
        /// <summary>
        /// Each text is its member name with underscores turned into spaces, e.g. ADI_GPIO1_IN_USE
        /// holds "ADI GPIO1 IN USE". The class sits in its own namespace, so callers outside must
        /// import that namespace or qualify the name.
        /// </summary>
        public const string Warning_SDL_AllNodes_ChangesApplied = "Warning SDL AllNodes ChangesApplied";
        public const string Warning = "Warning";
        public const string ADI_SEQ_CNTL_CLOSING = "ADI SEQ CNTL CLOSING";
        public const string ADI_GPIO1_IN_USE = "ADI GPIO1 IN USE";
        public const string ADI_GPIO2_IN_USE = "ADI GPIO2 IN USE";
        public const string ADI_GPIO3_IN_USE = "ADI GPIO3 IN USE";
        public const string ADI_GPIO4_IN_USE = "ADI GPIO4 IN USE";
        /// <summary>
        /// The mode-specific entries (I2SMODE, PDM0, PDMALT) are separate texts from the plain
        /// GPIOn entries, so each pin-and-mode pair has its own key.
        /// </summary>
        public const string ADI_GPIO4_I2SMODE_IN_USE = "ADI GPIO4 I2SMODE IN USE";
        public const string ADI_GPIO5_IN_USE = "ADI GPIO5 IN USE";
        public const string ADI_GPIO5_PDM0_IN_USE = "ADI GPIO5 PDM0 IN USE";
        public const string ADI_GPIO6_IN_USE = "ADI GPIO6 IN USE";
        public const string ADI_GPIO6_PDM0_IN_USE = "ADI GPIO6 PDM0 IN USE";
        public const string ADI_GPIO7_PDMALT_IN_USE = "ADI GPIO7 PDMALT IN USE";
        public const string ADI_WARNING_MSG_CAPTION = "ADI WARNING MSG CAPTION";
        public const string ADI_A2B_REG_VIEW_DLG_FILTER = "ADI A2B REG VIEW DLG FILTER";
        public const string ADI_A2B_REG_VIEW_DLG_TITLE = "ADI A2B REG VIEW DLG TITLE";
        public const string ADI_A2B_REG_VIEW_FILE_TYPE = "ADI A2B REG VIEW FILE TYPE";
        public const string ADI_MASTER_NODE = "ADI MASTER NODE";
        public const string ADI_SLAVE_NODE = "ADI SLAVE NODE";
        public const string ADI_NODE_TYPE_MASTER = "ADI NODE TYPE MASTER";
        public const string ADI_NODE_TYPE_SLAVE = "ADI NODE TYPE SLAVE";
        public const string ADI_NODE_TYPE_HDR = "ADI NODE TYPE HDR";
        public const string ADI_PART_NO_HDR = "ADI PART NO HDR";
        public const string ADI_REG_ADDRESS_HDR = "ADI REG ADDRESS HDR";
        public const string ADI_A2B_REG_VIEW_ERROR_WRITING = "ADI A2B REG VIEW ERROR WRITING";
        public const string ADI_A2B_READ_DUMP_DLG_TITLE = "ADI A2B READ DUMP DLG TITLE";
        /// <summary>
        /// ADI_A2B_REG_VIEW_REGEX holds plain spaced words and no pattern syntax.
        /// </summary>
        public const string ADI_A2B_REG_VIEW_REGEX = "ADI A2B REG VIEW REGEX";
        /// <summary>
        /// The three INVALID_REG_FILE texts differ only in their final digit, and the QUESTION text
        /// is a fourth, separate key.
        /// </summary>
        public const string ADI_A2B_INVALID_REG_FILE_1 = "ADI A2B INVALID REG FILE 1";
        public const string ADI_A2B_INVALID_REG_FILE_2 = "ADI A2B INVALID REG FILE 2";
        public const string ADI_A2B_INVALID_REG_FILE_3 = "ADI A2B INVALID REG FILE 3";
        public const string ADI_A2B_INVALID_REG_FILE_QUESTION = "ADI A2B INVALID REG FILE QUESTION";
        public const string ADI_A2B_REG_VIEW_ERROR_READING = "ADI A2B REG VIEW ERROR READING";
        public const string ADI_A2B_REG_VIEW_UPLOAD = "ADI A2B REG VIEW UPLOAD";
        public const string ADI_ANLYZR_CLICK_FAILED_PREFIX = "ADI ANLYZR CLICK FAILED PREFIX";
        public const string ADI_ANLYZR_CLICK_FAILED_POSTFIX = "ADI ANLYZR CLICK FAILED POSTFIX";
        public const string ADI_WHAT_IS_NODEID = "ADI WHAT IS NODEID";
        public const string ADI_INFO_MSG_CAPTION = "ADI INFO MSG CAPTION";
        public const string ADI_A2B_ZM_TAB_APPLYTO_ALLNODES = "ADI A2B ZM TAB APPLYTO ALLNODES";
        public const string ADI_SLAVE_NODE_LIST_STR = "ADI SLAVE NODE LIST STR";
        public const string ADI_MASTER_NODE_LIST_STR = "ADI MASTER NODE LIST STR";
        public const string ADI_APPLY_ALL_TOOLTIP_ALL = "ADI APPLY ALL TOOLTIP ALL";
    }
}

namespace A2B.NodeProperties
{
    public static partial class ADI_A2B_REGISTERS
    {
        /// <summary>
        /// A third alias set, with the REG_A2B_ prefix. Its nine values repeat ADI_A2B_REGISTER
        /// entries, e.g. REG_A2B_PLLCTL equals ADI_A2B_REGISTER.ADI_A2B_PLLCTL. This is the map's
        /// own namespace, so RALDAREN_A2B_RegAddress needs no using directive.
        /// </summary>
        public const uint REG_A2B_PLLCTL = RALDAREN_A2B_RegAddress.REG_A2B0_PLLCTL;
        public const uint REG_A2B_I2CCFG = RALDAREN_A2B_RegAddress.REG_A2B0_I2CCFG;
        public const uint REG_A2B_NODEADR = RALDAREN_A2B_RegAddress.REG_A2B0_NODEADR;
        public const uint REG_A2B_DATCTL = RALDAREN_A2B_RegAddress.REG_A2B0_DATCTL;
        public const uint REG_A2B_CONTROL = RALDAREN_A2B_RegAddress.REG_A2B0_CONTROL;
        public const uint REG_A2B_SLOTFMT = RALDAREN_A2B_RegAddress.REG_A2B0_SLOTFMT;
        public const uint REG_A2B_BCDNSLOTS = RALDAREN_A2B_RegAddress.REG_A2B0_BCDNSLOTS;
        public const uint REG_A2B_GPIOIEN = RALDAREN_A2B_RegAddress.REG_A2B0_GPIOIEN;
        public const uint REG_A2B_GPIOOEN = RALDAREN_A2B_RegAddress.REG_A2B0_GPIOOEN;
    }
    public static partial class ADI_A2B_REGISTER
    {
        /// <summary>
        /// The fullest alias set over the REG_A2B0_ part of the map. ADI_A2B_REGISTERS, with an S,
        /// is a different class whose names start with REG_A2B_, so the two are easy to confuse.
        /// </summary>
        public const uint ADI_A2B_CHIP = RALDAREN_A2B_RegAddress.REG_A2B0_CHIP;
        public const uint ADI_A2B_VENDOR = RALDAREN_A2B_RegAddress.REG_A2B0_VENDOR;
        public const uint ADI_A2B_PRODUCT = RALDAREN_A2B_RegAddress.REG_A2B0_PRODUCT;
        public const uint ADI_A2B_VERSION = RALDAREN_A2B_RegAddress.REG_A2B0_VERSION;
        public const uint ADI_A2B_CAPABILITY = RALDAREN_A2B_RegAddress.REG_A2B0_CAPABILITY;
        public const uint ADI_A2B_NODEADR = RALDAREN_A2B_RegAddress.REG_A2B0_NODEADR;
        public const uint ADI_A2B_SWCTL = RALDAREN_A2B_RegAddress.REG_A2B0_SWCTL;
        public const uint ADI_A2B_BCDNSLOTS = RALDAREN_A2B_RegAddress.REG_A2B0_BCDNSLOTS;
        public const uint ADI_A2B_LDNSLOTS = RALDAREN_A2B_RegAddress.REG_A2B0_LDNSLOTS;
        public const uint ADI_A2B_LUPSLOTS = RALDAREN_A2B_RegAddress.REG_A2B0_LUPSLOTS;
        public const uint ADI_A2B_DNSLOTS = RALDAREN_A2B_RegAddress.REG_A2B0_DNSLOTS;
        public const uint ADI_A2B_UPSLOTS = RALDAREN_A2B_RegAddress.REG_A2B0_UPSLOTS;
        public const uint ADI_A2B_RESPCYCS = RALDAREN_A2B_RegAddress.REG_A2B0_RESPCYCS;
        public const uint ADI_A2B_SLOTFMT = RALDAREN_A2B_RegAddress.REG_A2B0_SLOTFMT;
        public const uint ADI_A2B_DATCTL = RALDAREN_A2B_RegAddress.REG_A2B0_DATCTL;
        public const uint ADI_A2B_CONTROL = RALDAREN_A2B_RegAddress.REG_A2B0_CONTROL;
        public const uint ADI_A2B_DISCVRY = RALDAREN_A2B_RegAddress.REG_A2B0_DISCVRY;
        public const uint ADI_A2B_SWSTAT = RALDAREN_A2B_RegAddress.REG_A2B0_SWSTAT;
        public const uint ADI_A2B_NODE = RALDAREN_A2B_RegAddress.REG_A2B0_NODE;
        public const uint ADI_A2B_DISCSTAT = RALDAREN_A2B_RegAddress.REG_A2B0_DISCSTAT;
        public const uint ADI_A2B_INTSTAT = RALDAREN_A2B_RegAddress.REG_A2B0_INTSTAT;
        public const uint ADI_A2B_INTSRC = RALDAREN_A2B_RegAddress.REG_A2B0_INTSRC;
        public const uint ADI_A2B_INTTYPE = RALDAREN_A2B_RegAddress.REG_A2B0_INTTYPE;
        public const uint ADI_A2B_INTPND0 = RALDAREN_A2B_RegAddress.REG_A2B0_INTPND0;
        public const uint ADI_A2B_INTPND1 = RALDAREN_A2B_RegAddress.REG_A2B0_INTPND1;
        public const uint ADI_A2B_INTPND2 = RALDAREN_A2B_RegAddress.REG_A2B0_INTPND2;
        public const uint ADI_A2B_INTMSK0 = RALDAREN_A2B_RegAddress.REG_A2B0_INTMSK0;
        public const uint ADI_A2B_INTMSK1 = RALDAREN_A2B_RegAddress.REG_A2B0_INTMSK1;
        public const uint ADI_A2B_INTMSK2 = RALDAREN_A2B_RegAddress.REG_A2B0_INTMSK2;
        public const uint ADI_A2B_BECCTL = RALDAREN_A2B_RegAddress.REG_A2B0_BECCTL;
        public const uint ADI_A2B_BECNT = RALDAREN_A2B_RegAddress.REG_A2B0_BECNT;
        public const uint ADI_A2B_RAISE = RALDAREN_A2B_RegAddress.REG_A2B0_RAISE;
        public const uint ADI_A2B_GENERR = RALDAREN_A2B_RegAddress.REG_A2B0_GENERR;
        public const uint ADI_A2B_TESTMODE = RALDAREN_A2B_RegAddress.REG_A2B0_TESTMODE;
        public const uint ADI_A2B_ERRCNT0 = RALDAREN_A2B_RegAddress.REG_A2B0_ERRCNT0;
        public const uint ADI_A2B_ERRCNT1 = RALDAREN_A2B_RegAddress.REG_A2B0_ERRCNT1;
        public const uint ADI_A2B_ERRCNT2 = RALDAREN_A2B_RegAddress.REG_A2B0_ERRCNT2;
        public const uint ADI_A2B_ERRCNT3 = RALDAREN_A2B_RegAddress.REG_A2B0_ERRCNT3;
        /// <summary>
        /// SEED0 to SEED3 appear only here and in the PRBS group; RegID and ERegisterEntries have
        /// no names for them.
        /// </summary>
        public const uint ADI_A2B_SEED0 = RALDAREN_A2B_RegAddress.REG_A2B0_SEED0;
        public const uint ADI_A2B_SEED1 = RALDAREN_A2B_RegAddress.REG_A2B0_SEED1;
        public const uint ADI_A2B_SEED2 = RALDAREN_A2B_RegAddress.REG_A2B0_SEED2;
        public const uint ADI_A2B_SEED3 = RALDAREN_A2B_RegAddress.REG_A2B0_SEED3;
        public const uint ADI_A2B_I2CCFG = RALDAREN_A2B_RegAddress.REG_A2B0_I2CCFG;
        public const uint ADI_A2B_PLLCTL = RALDAREN_A2B_RegAddress.REG_A2B0_PLLCTL;
        public const uint ADI_A2B_I2SGCFG = RALDAREN_A2B_RegAddress.REG_A2B0_I2SGCFG;
        public const uint ADI_A2B_I2SCFG = RALDAREN_A2B_RegAddress.REG_A2B0_I2SCFG;
        public const uint ADI_A2B_I2SRATE = RALDAREN_A2B_RegAddress.REG_A2B0_I2SRATE;
        public const uint ADI_A2B_I2STXOFFSET = RALDAREN_A2B_RegAddress.REG_A2B0_I2STXOFFSET;
        public const uint ADI_A2B_I2SRXOFFSET = RALDAREN_A2B_RegAddress.REG_A2B0_I2SRXOFFSET;
        public const uint ADI_A2B_SYNCOFFSET = RALDAREN_A2B_RegAddress.REG_A2B0_SYNCOFFSET;
        public const uint ADI_A2B_PDMCTL = RALDAREN_A2B_RegAddress.REG_A2B0_PDMCTL;
        public const uint ADI_A2B_ERRMGMT = RALDAREN_A2B_RegAddress.REG_A2B0_ERRMGMT;
        public const uint ADI_A2B_I2STEST = RALDAREN_A2B_RegAddress.REG_A2B0_I2STEST;
        /// <summary>
        /// ADI_A2B_CLKCFG takes REG_A2B0_CLKCFG, while RegID and ERegisterEntries alias the
        /// separate CLK1CFG and CLK2CFG entries.
        /// </summary>
        public const uint ADI_A2B_CLKCFG = RALDAREN_A2B_RegAddress.REG_A2B0_CLKCFG;
        public const uint ADI_A2B_GPIODAT = RALDAREN_A2B_RegAddress.REG_A2B0_GPIODAT;
        public const uint ADI_A2B_GPIODATSET = RALDAREN_A2B_RegAddress.REG_A2B0_GPIODATSET;
        public const uint ADI_A2B_GPIODATCLR = RALDAREN_A2B_RegAddress.REG_A2B0_GPIODATCLR;
        public const uint ADI_A2B_GPIOOEN = RALDAREN_A2B_RegAddress.REG_A2B0_GPIOOEN;
        public const uint ADI_A2B_GPIOIEN = RALDAREN_A2B_RegAddress.REG_A2B0_GPIOIEN;
        public const uint ADI_A2B_GPIOIN = RALDAREN_A2B_RegAddress.REG_A2B0_GPIOIN;
        public const uint ADI_A2B_PINTEN = RALDAREN_A2B_RegAddress.REG_A2B0_PINTEN;
        public const uint ADI_A2B_PINTINV = RALDAREN_A2B_RegAddress.REG_A2B0_PINTINV;
        public const uint ADI_A2B_PINCFG = RALDAREN_A2B_RegAddress.REG_A2B0_PINCFG;
        /// <summary>
        /// From RXACTL on, these entries have aliases in this class and nowhere else in this file,
        /// apart from TXACTL and TXBCTL.
        /// </summary>
        public const uint ADI_A2B_RXACTL = RALDAREN_A2B_RegAddress.REG_A2B0_RXACTL;
        public const uint ADI_A2B_TRANSTAT = RALDAREN_A2B_RegAddress.REG_A2B0_TRANSTAT;
        public const uint ADI_A2B_NSCURCNT = RALDAREN_A2B_RegAddress.REG_A2B0_NSCURCNT;
        public const uint ADI_A2B_VREGCTL = RALDAREN_A2B_RegAddress.REG_A2B0_VREGCTL;
        public const uint ADI_A2B_TXACTL = RALDAREN_A2B_RegAddress.REG_A2B0_TXACTL;
        public const uint ADI_A2B_TXBCTL = RALDAREN_A2B_RegAddress.REG_A2B0_TXBCTL;
        public const uint ADI_A2B_RXBCTL = RALDAREN_A2B_RegAddress.REG_A2B0_RXBCTL;
        public const uint ADI_A2B_RESPCCC = RALDAREN_A2B_RegAddress.REG_A2B0_RESPCCC;
        public const uint ADI_A2B_DCTLCC = RALDAREN_A2B_RegAddress.REG_A2B0_DCTLCC;
        public const uint ADI_A2B_DNSCC = RALDAREN_A2B_RegAddress.REG_A2B0_DNSCC;
        public const uint ADI_A2B_LDNSCC = RALDAREN_A2B_RegAddress.REG_A2B0_LDNSCC;
        public const uint ADI_A2B_UPSCC = RALDAREN_A2B_RegAddress.REG_A2B0_UPSCC;
        public const uint ADI_A2B_LUPSCC = RALDAREN_A2B_RegAddress.REG_A2B0_LUPSCC;
        public const uint ADI_A2B_BCDNSCC = RALDAREN_A2B_RegAddress.REG_A2B0_BCDNSCC;
        public const uint ADI_A2B_SFMTCC = RALDAREN_A2B_RegAddress.REG_A2B0_SFMTCC;
        public const uint ADI_A2B_PTSTMODE = RALDAREN_A2B_RegAddress.REG_A2B0_PTSTMODE;
        public const uint ADI_A2B_STRAPVAL = RALDAREN_A2B_RegAddress.REG_A2B0_STRAPVAL;
        public const uint ADI_A2B_EFUSEADDR = RALDAREN_A2B_RegAddress.REG_A2B0_EFUSEADDR;
        public const uint ADI_A2B_EFUSERDAT = RALDAREN_A2B_RegAddress.REG_A2B0_EFUSERDAT;
        public const uint ADI_A2B_EFUSEWDAT = RALDAREN_A2B_RegAddress.REG_A2B0_EFUSEWDAT;
    }
}

namespace A2B
{
    using A2B.NodeProperties;

    /// <summary>
    /// Register names of the AD241x generic tab. Names found in the register map take its address;
    /// the others have no address in this product's map and get distinct values above the 8-bit
    /// register space, so no register read back is named after them.
    /// </summary>
    public enum ADI_A2B_I2C_REG_TYPES
    {
        /// <summary>
        /// The (int) cast is needed because the map's entries are uint while the enum's underlying
        /// type is int. A map value above int.MaxValue would stop this from compiling.
        /// </summary>
        ADI_A2B_REG_DISCVRY = (int)RALDAREN_A2B_RegAddress.REG_A2B0_DISCVRY,
        /// <summary>
        /// Numbering of the unmapped members starts here at 0x100 and runs without gaps up to the
        /// last member.
        /// </summary>
        ADI_A2B_REG_LDDETECT = 0x100,
        ADI_A2B_REG_IODATA0_36 = 0x101,
        ADI_A2B_REG_SWCTL = (int)RALDAREN_A2B_RegAddress.REG_A2B0_SWCTL,
        ADI_A2B_EEPROM_END = 0x102,
        ADI_A2B_ADVSWCTL = 0x103,
        ADI_A2B_IOSWCTL = 0x104,
        ADI_A2B_GPIO_DATA = 0x105,
        ADI_A2B_GPIO_OEN = 0x106,
        ADI_A2B_IRQMODE = 0x107,
        ADI_A2B_SWYCTL = 0x108,
        ADI_A2B_GENCTL = 0x109,
        ADI_A2B_PWRCTL = 0x10A,
        ADI_A2B_IOSTAT = 0x10B,
        ADI_A2B_I2SCLKTX = 0x10C,
        ADI_A2B_I2SDATCTL = 0x10D,
        ADI_A2B_PWMDTY1 = 0x10E,
        ADI_A2B_SRFSIZE = 0x10F,
        ADI_A2B_SRCTL1 = 0x110,
        ADI_A2B_SRCTL2 = 0x111,
        ADI_A2B_PINCFG1 = 0x112,
        ADI_A2B_PINCFG2 = 0x113,
        ADI_A2B_GENFRM = 0x114,
        ADI_A2B_SLOTFRMT = 0x115,
        ADI_A2B_PDMCLKCTL = 0x116,
        ADI_A2B_I2SCLKTRAN = 0x117,
        /// <summary>
        /// ADI_A2B_I2SGCFG, ADI_A2B_I2SRATE and ADI_A2B_BCDNSLOTS take map addresses, so once cast
        /// to uint they equal the matching entries of the I2C/I2S and control group classes.
        /// </summary>
        ADI_A2B_I2SGCFG = (int)RALDAREN_A2B_RegAddress.REG_A2B0_I2SGCFG,
        /// <summary>
        /// The numbered run continues across mapped members: ADI_A2B_I2SCLKTRAN is 0x117, the
        /// mapped ADI_A2B_I2SGCFG sits between, and ADI_A2B_TDM4ITXCTL takes the next number,
        /// 0x118.
        /// </summary>
        ADI_A2B_TDM4ITXCTL = 0x118,
        ADI_A2B_I2SRATE = (int)RALDAREN_A2B_RegAddress.REG_A2B0_I2SRATE,
        ADI_A2B_BCDNSLOTS = (int)RALDAREN_A2B_RegAddress.REG_A2B0_BCDNSLOTS,
        ADI_A2B_I2SOFFSET = 0x119,
        ADI_A2B_GPIODAT64 = 0x11A,
        ADI_A2B_GPIODAT72 = 0x11B,
        ADI_A2B_GPIODAT80 = 0x11C,
        ADI_A2B_GPIODAT88 = 0x11D,
        ADI_A2B_MSTRSLOTS = 0x11E,
        ADI_A2B_MSTRADDR = 0x11F,
        ADI_A2B_SLADDR = 0x120,
        ADI_A2B_SLOTINITCTL = 0x121,
        ADI_A2B_DISVABLSLT = 0x122,
        /// <summary>
        /// ADI_A2B_SWSTAT is the fourth and last mapped member, and the members after it continue
        /// the run from 0x123.
        /// </summary>
        ADI_A2B_SWSTAT = (int)RALDAREN_A2B_RegAddress.REG_A2B0_SWSTAT,
        ADI_A2B_TUNE_RESPCYCS = 0x123,
        ADI_A2B_REG_CNTRLDIS = 0x124,
        ADI_A2B_REG_CNTRLREQ = 0x125,
        ADI_A2B_REG_CNTRLALTRNT = 0x126,
        ADI_A2B_REG_NODEADRCONFIG = 0x127,
        ADI_A2B_REG_VSLOTCNTRL = 0x128,
        ADI_A2B_REG_DNSLAVES = 0x129,
        ADI_A2B_TDM4ISTAT = 0x12A,
        ADI_A2B_PD_CLK = 0x12B,
        ADI_A2B_PD_CTL = 0x12C,
        ADI_A2B_PU_CLK = 0x12D,
        ADI_A2B_REG_PINTEST = 0x12E,
        /// <summary>
        /// ADI_A2B_REG_HSTAT takes 0x12F, the highest value used. A new unmapped member should take
        /// 0x130 to keep every value distinct, since C# allows duplicate enum values and would not
        /// flag a clash.
        /// </summary>
        ADI_A2B_REG_HSTAT = 0x12F,
    }

    /// <summary>
    /// Each group class lists its registers in alphabetical order, not by address. The values
    /// repeat ADI_A2B_REGISTER entries, so ADI_A2B_ID_CONTROL equals
    /// ADI_A2B_REGISTER.ADI_A2B_CONTROL and either can be used to match a register.
    /// </summary>
    public static class ADI_A2B_CONTROL_REGISTER_GROUP_ID
    {
        public const uint ADI_A2B_ID_BCDNSLOTS = RALDAREN_A2B_RegAddress.REG_A2B0_BCDNSLOTS;
        public const uint ADI_A2B_ID_CONTROL = RALDAREN_A2B_RegAddress.REG_A2B0_CONTROL;
        public const uint ADI_A2B_ID_DATCTL = RALDAREN_A2B_RegAddress.REG_A2B0_DATCTL;
        public const uint ADI_A2B_ID_DISCVRY = RALDAREN_A2B_RegAddress.REG_A2B0_DISCVRY;
        public const uint ADI_A2B_ID_DNSLOTS = RALDAREN_A2B_RegAddress.REG_A2B0_DNSLOTS;
        public const uint ADI_A2B_ID_LDNSLOTS = RALDAREN_A2B_RegAddress.REG_A2B0_LDNSLOTS;
        public const uint ADI_A2B_ID_LUPSLOTS = RALDAREN_A2B_RegAddress.REG_A2B0_LUPSLOTS;
        public const uint ADI_A2B_ID_NODEADR = RALDAREN_A2B_RegAddress.REG_A2B0_NODEADR;
        public const uint ADI_A2B_ID_RESPCYCS = RALDAREN_A2B_RegAddress.REG_A2B0_RESPCYCS;
        public const uint ADI_A2B_ID_SLOTFMT = RALDAREN_A2B_RegAddress.REG_A2B0_SLOTFMT;
        public const uint ADI_A2B_ID_SWCTL = RALDAREN_A2B_RegAddress.REG_A2B0_SWCTL;
        public const uint ADI_A2B_ID_UPSLOTS = RALDAREN_A2B_RegAddress.REG_A2B0_UPSLOTS;
    }

    /// <summary>
    /// ADI_A2B_ID_CHIP and ADI_A2B_ID_PLLCTL belong to this group, and no other group class repeats
    /// their addresses.
    /// </summary>
    public static class ADI_A2B_I2C_I2S_REGISTER_GROUP_ID
    {
        public const uint ADI_A2B_ID_CHIP = RALDAREN_A2B_RegAddress.REG_A2B0_CHIP;
        public const uint ADI_A2B_ID_I2CCFG = RALDAREN_A2B_RegAddress.REG_A2B0_I2CCFG;
        public const uint ADI_A2B_ID_I2SCFG = RALDAREN_A2B_RegAddress.REG_A2B0_I2SCFG;
        public const uint ADI_A2B_ID_I2SGCFG = RALDAREN_A2B_RegAddress.REG_A2B0_I2SGCFG;
        public const uint ADI_A2B_ID_I2SRATE = RALDAREN_A2B_RegAddress.REG_A2B0_I2SRATE;
        public const uint ADI_A2B_ID_I2SRXOFFSET = RALDAREN_A2B_RegAddress.REG_A2B0_I2SRXOFFSET;
        public const uint ADI_A2B_ID_I2STXOFFSET = RALDAREN_A2B_RegAddress.REG_A2B0_I2STXOFFSET;
        public const uint ADI_A2B_ID_PDMCTL = RALDAREN_A2B_RegAddress.REG_A2B0_PDMCTL;
        public const uint ADI_A2B_ID_PLLCTL = RALDAREN_A2B_RegAddress.REG_A2B0_PLLCTL;
        public const uint ADI_A2B_ID_SYNCOFFSET = RALDAREN_A2B_RegAddress.REG_A2B0_SYNCOFFSET;
    }

    /// <summary>
    /// This group lists masks and pending registers 0 to 2. INTSTAT, INTSRC and INTTYPE have no
    /// entry in any group class.
    /// </summary>
    public static class ADI_A2B_INTERRUPT_AND_ERROR_REGISTER_GROUP_ID
    {
        public const uint ADI_A2B_ID_BECCTL = RALDAREN_A2B_RegAddress.REG_A2B0_BECCTL;
        public const uint ADI_A2B_ID_BECNT = RALDAREN_A2B_RegAddress.REG_A2B0_BECNT;
        public const uint ADI_A2B_ID_GENERR = RALDAREN_A2B_RegAddress.REG_A2B0_GENERR;
        public const uint ADI_A2B_ID_INTMSK0 = RALDAREN_A2B_RegAddress.REG_A2B0_INTMSK0;
        public const uint ADI_A2B_ID_INTMSK1 = RALDAREN_A2B_RegAddress.REG_A2B0_INTMSK1;
        public const uint ADI_A2B_ID_INTMSK2 = RALDAREN_A2B_RegAddress.REG_A2B0_INTMSK2;
        public const uint ADI_A2B_ID_INTPND0 = RALDAREN_A2B_RegAddress.REG_A2B0_INTPND0;
        public const uint ADI_A2B_ID_INTPND1 = RALDAREN_A2B_RegAddress.REG_A2B0_INTPND1;
        public const uint ADI_A2B_ID_INTPND2 = RALDAREN_A2B_RegAddress.REG_A2B0_INTPND2;
        public const uint ADI_A2B_ID_RAISE = RALDAREN_A2B_RegAddress.REG_A2B0_RAISE;
    }

    /// <summary>
    /// CLKCFG sits in this pin group. The class a register is listed in has no effect on its value.
    /// </summary>
    public static class ADI_A2B_PIN_IO_AND_INTERRUPT_REGISTER_GROUP_ID
    {
        public const uint ADI_A2B_ID_CLKCFG = RALDAREN_A2B_RegAddress.REG_A2B0_CLKCFG;
        public const uint ADI_A2B_ID_GPIODAT = RALDAREN_A2B_RegAddress.REG_A2B0_GPIODAT;
        public const uint ADI_A2B_ID_GPIODATCLR = RALDAREN_A2B_RegAddress.REG_A2B0_GPIODATCLR;
        public const uint ADI_A2B_ID_GPIODATSET = RALDAREN_A2B_RegAddress.REG_A2B0_GPIODATSET;
        public const uint ADI_A2B_ID_GPIOIEN = RALDAREN_A2B_RegAddress.REG_A2B0_GPIOIEN;
        public const uint ADI_A2B_ID_GPIOOEN = RALDAREN_A2B_RegAddress.REG_A2B0_GPIOOEN;
        public const uint ADI_A2B_ID_PINCFG = RALDAREN_A2B_RegAddress.REG_A2B0_PINCFG;
        public const uint ADI_A2B_ID_PINTEN = RALDAREN_A2B_RegAddress.REG_A2B0_PINTEN;
        public const uint ADI_A2B_ID_PINTINV = RALDAREN_A2B_RegAddress.REG_A2B0_PINTINV;
    }

    /// <summary>
    /// The PRBS group pairs the four SEED registers with TESTMODE.
    /// </summary>
    public static class ADI_A2B_PRBS_CONTROL_REGISTER_GROUP_ID
    {
        public const uint ADI_A2B_ID_SEED0 = RALDAREN_A2B_RegAddress.REG_A2B0_SEED0;
        public const uint ADI_A2B_ID_SEED1 = RALDAREN_A2B_RegAddress.REG_A2B0_SEED1;
        public const uint ADI_A2B_ID_SEED2 = RALDAREN_A2B_RegAddress.REG_A2B0_SEED2;
        public const uint ADI_A2B_ID_SEED3 = RALDAREN_A2B_RegAddress.REG_A2B0_SEED3;
        public const uint ADI_A2B_ID_TESTMODE = RALDAREN_A2B_RegAddress.REG_A2B0_TESTMODE;
    }

    /// <summary>
    /// ERRMGMT and I2STEST belong to none of the themed groups above and are kept in this catch-all
    /// class.
    /// </summary>
    public static class ADI_A2B_REGISTER_GROUP_ID
    {
        public const uint ADI_A2B_ERRMGMT = RALDAREN_A2B_RegAddress.REG_A2B0_ERRMGMT;
        public const uint ADI_A2B_I2STEST = RALDAREN_A2B_RegAddress.REG_A2B0_I2STEST;
    }

    /// <summary>Presets of the master address box, in the order of its items.</summary>
    public enum A2BADDRESSES
    {
        /// <summary>
        /// Values follow declaration order: MASTERI2CADDR is 0, SLAVEI2CADDR 1, MASTER1I2CADDR 2
        /// and MASTER2I2CADDR 3, so an index of 2 casts to MASTER1I2CADDR. Reordering the members
        /// changes that mapping.
        /// </summary>
        MASTERI2CADDR,
        SLAVEI2CADDR,
        MASTER1I2CADDR,
        MASTER2I2CADDR
    }

    public enum ADI_A2B_NODE_ACTIVE
    {
        /// <summary>
        /// Explicit values 0 and 1 let a stored flag cast straight to a member, so
        /// (ADI_A2B_NODE_ACTIVE)1 is NODE_ACTIVE. Any other integer also casts without error, but
        /// to an unnamed value.
        /// </summary>
        NODE_INACTIVE = 0,
        NODE_ACTIVE = 1
    }

    /// <summary>
    /// Request word of the target processor's message: the request ID in the upper bits, the
    /// status below. A write-registers request is 0x3006 and its reply carries the paired
    /// response ID (request ID + 0x1000).
    /// </summary>
    public static class ADI_A2B_MODE_TYPE
    {
        /// <summary>
        /// ADI_A2B_MODE_TYPE_READ is the same number, 0x3005, as
        /// SHARC_FW_COMMANDS.READ_A2B_REGISTER. One is a uint constant and the other an enum
        /// member.
        /// </summary>
        public const uint ADI_A2B_MODE_TYPE_READ = 0x3005;
        public const uint ADI_A2B_MODE_TYPE_WRITE = 0x3006;
    }

    public static class ADI_A2B_USB_BUFFER_CONTENT_OFFSET
    {
        /// <summary>
        /// Offset 0 places the request word first in the buffer.
        /// </summary>
        public const int ADI_A2B_USB_BUFFER_REQUEST_TYPE_OFFSET = 0;
    }

    public enum ADI_A2B_USB_BUFFER_STATUS_PARAMETER : uint
    {
        /// <summary>
        /// ADI_A2B_STATUS_OK is 0, and because it is a uint enum member it needs a cast to compare
        /// with a raw uint or int status.
        /// </summary>
        ADI_A2B_STATUS_OK = 0
    }

    public enum ADI_A2B_USB_BUFFER_RESPONSE_TYPE : uint
    {
        /// <summary>
        /// Being a uint enum member, this response ID compares with a raw uint word only after a
        /// cast.
        /// </summary>
        ADI_A2B_USB_BUFFER_RESPONSE_REGISTERS = 0x4006
    }

    public partial class adi_a2b_nodeproperties_win
    {
        /// <summary>A node ID of 0xFFFF marks no node selected.</summary>
        private const uint ADI_A2B_DEVICE_ADDRESS_MAX = 0xFFFF;
    }
}

namespace A2B
{
    /// <summary>Pin functions the AD242x GPIO combo items are named after.</summary>
    public enum PinName
    {
        /// <summary>
        /// Implicit values run from 0 to 5 in declaration order, with DISABLE as 0. Casting an
        /// index yields the right member only while the index follows this order.
        /// </summary>
        DISABLE,
        INPUT,
        OUTPUT,
        I2C_ADDR3,
        PDMCLK,
        PDMDATA
    }

    /// <summary>Request IDs of the SHARC/BF527 target's register read.</summary>
    public enum SHARC_FW_COMMANDS : uint
    {
        /// <summary>
        /// READ_A2B_REGISTER_TOTAL_SIZE is 0, the default value of this enum, so an uninitialised
        /// field of this type reads as this member.
        /// </summary>
        READ_A2B_REGISTER_TOTAL_SIZE = 0,
        /// <summary>
        /// This is the same number as ADI_A2B_MODE_TYPE.ADI_A2B_MODE_TYPE_READ, but switch cases on
        /// one type do not accept the other without a cast.
        /// </summary>
        READ_A2B_REGISTER = 0x3005
    }
}

namespace A2B.NodeProperties
{
    /// <summary>Node ID 0xFFFF marks no node selected.</summary>
    public enum ADI_A2B_NODE_ADDRESSES : uint
    {
        /// <summary>
        /// INVALID holds the same value as adi_a2b_nodeproperties_win.ADI_A2B_DEVICE_ADDRESS_MAX.
        /// That one is a private uint constant and this is an enum member, so outside that class a
        /// uint node ID is compared with (uint)ADI_A2B_NODE_ADDRESSES.INVALID.
        /// </summary>
        INVALID = 0xFFFF
    }
}

namespace A2B
{
    using A2B.NodeProperties;

    /// <summary>Discovery view of a node; its node-type names are those of the node model.</summary>
    public struct RALDAREN_A2B_DISCOVERY_STRUCT
    {
        /// <summary>
        /// The struct declares no instance fields, and the nested static class only renames two
        /// node-type values. As a result,
        /// RALDAREN_A2B_DISCOVERY_STRUCT._RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_NODE_TYPE_MASTER
        /// equals RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER.
        /// </summary>
        public static class _RALDAREN_A2B_NODE_TYPE
        {
            /// <summary>
            /// An enum-typed const is allowed because enum values are compile-time constants. The
            /// alias keeps the enum type, so it needs no cast where a RALDAREN_A2B_NODE_TYPE is
            /// expected.
            /// </summary>
            public const RALDAREN_A2B_NODE_TYPE RALDAREN_A2B_NODE_TYPE_MASTER = RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER;
            public const RALDAREN_A2B_NODE_TYPE RALDAREN_A2B_NODE_TYPE_SLAVE = RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE;
        }
    }
}
