/*
 * Declares serializable data holders: a version pair, a set of counters, stream descriptions and
 * settings, a description of where a node ID is read from, and register group classes whose fields
 * are ushort values named after device registers. None of these types has behavior beyond its
 * constructor, which fills in starting values. Most register fields start at zero, and the few
 * non-zero ones are set explicitly. RALDAREN_A2B_NODE_PROPERTIES ties fourteen of the register
 * groups together with two I2C address fields and builds each group in its constructor, so a new
 * instance can be walked without null checks.
 */
using System;
using System.Collections.Generic;

namespace A2B.NodeProperties
{
	/// <summary>
	/// Holds the GUI version both as a number and as a string. The two fields are separate and
	/// nothing here derives one from the other, so a version change must update both.
	/// </summary>
	public static class VersionInfo
	{
		public static uint nGUIVerisionID = 1638912;
		public static string sGUIVersion = "19.2.0";
	}

	/// <summary>
	/// Twelve int counters, each set to zero by its field initializer, so a new instance is an
	/// all-zero tally. The names pair Up and Dwn with A and B, and the class computes none of the
	/// values itself.
	/// </summary>
	[Serializable]
	public class BW_Info
	{
		public int nUpBWA = 0;
		public int nDwnBWB = 0;
		public int nUpBWB = 0;
		public int nDwnBWA = 0;
		public int nTotalDN_B = 0;
		public int nTotalDN_A = 0;
		public int nTotalUP_B = 0;
		public int nTotalUP_A = 0;
		public int nContributedUP = 0;
		public int nContributedDwn = 0;
		public int nConsumeUP = 0;
		public int nConsumeDwn = 0;
	}

	/// <summary>
	/// Describes one stream: its format (rate, channel count, width, slot count), its source by
	/// name and by node ID, and its destinations both as an ID list and as a name-to-int map. The
	/// two destination collections are independent, and nothing here keeps DestID and DestNode in
	/// step.
	/// </summary>
	[Serializable]
	public class RALDAREN_A2B_STREAM
	{
		public int SamplingRate;
		public int nNumCh;
		public int nWidth;
		public string StreamSource;
		public int StreamSourceNodeID;
		public int nNumSlots;
        public List<int> DestID;
        public Dictionary<string, int> DestNode;
        public string StreamName { get; set; }
        public int StreamID { get; set; }

        /// <summary>
        /// Creates both destination collections empty so callers can add to them at once. It sets
        /// nNumCh 2, nNumSlots 2, nWidth 24 and SamplingRate 48. StreamSourceNodeID starts at -1
        /// while StreamSource is the empty string.
        /// </summary>
        public RALDAREN_A2B_STREAM()
        {
            DestID                 = new List<int>();
            DestNode               = new Dictionary<string, int>();
            StreamSource           = "";         
            nNumSlots              = 2;
            SamplingRate           = 48;
            nWidth                 = 24;
            nNumCh                 = 2;
            StreamName             = "";
            StreamSource           = "";
            StreamSourceNodeID     = -1;
            StreamID               = 0;

        }

    }

    /// <summary>
    /// Two flags, both false after construction.
    /// </summary>
    [Serializable]
    public class RALDAREN_A2B_STREAM_SETTINGS
    {
        public bool bAutoSlotCalc;
        public bool bViewByName;

        public RALDAREN_A2B_STREAM_SETTINGS()
        {
            bAutoSlotCalc = false;
            bViewByName = false;
        }

    }

	/// <summary>
	/// Identity register values. The constructor sets fixed non-zero vendor, product, version and
	/// capability numbers and zeroes all six CHIPID fields.
	/// </summary>
	[Serializable]
	public class RALDAREN_A2B_ID_REGISTERS
	{
		public ushort nREG_A2B_VENDOR;
		public ushort nREG_A2B_PRODUCT;
		public ushort nREG_A2B_VERSION;
		public ushort nREG_A2B_CAPABILITY;
		public ushort nREG_A2B_CHIPID0;
		public ushort nREG_A2B_CHIPID1;
		public ushort nREG_A2B_CHIPID2;
		public ushort nREG_A2B_CHIPID3;
		public ushort nREG_A2B_CHIPID4;
		public ushort nREG_A2B_CHIPID5;

		public RALDAREN_A2B_ID_REGISTERS ()
		{
			nREG_A2B_VENDOR = 173;
			nREG_A2B_PRODUCT = 16;
			nREG_A2B_VERSION = 33;
			nREG_A2B_CAPABILITY = 1;
			nREG_A2B_CHIPID0 = 0;
			nREG_A2B_CHIPID1 = 0;
			nREG_A2B_CHIPID2 = 0;
			nREG_A2B_CHIPID3 = 0;
			nREG_A2B_CHIPID4 = 0;
			nREG_A2B_CHIPID5 = 0;
		}
	}

	/// <summary>
	/// Describes where a node ID comes from: memory at nMemDevAddr and nMemAddr, GPIO values, or a
	/// mailbox, chosen by the three bReadFrom flags. The flags are separate bools, so nothing here
	/// stops more than one of them from being true at once.
	/// </summary>
	[Serializable]
	public class RALDAREN_A2B_NODE_SUPP_ID
	{
		public bool bEnableNodeId;
		public bool bReadFromMem;
		public byte[] NodeId;
		public byte nMemDevAddr;
		public int nMemDevAddrWidth;
		public uint nMemAddr;
		public bool bStringNodeId;
		public int nNodeIdLen;
		public bool bReadFromGpio;
		public byte[] aGpioVal;
		public bool bReadFromMailbox;
		public int nMaxTimeOut;

		/// <summary>
		/// The defaults pick memory as the source (bReadFromMem true, GPIO and mailbox false) but
		/// leave bEnableNodeId off. NodeId is allocated at 14 bytes while nNodeIdLen starts at 0,
		/// so the length in use is kept apart from the array size. aGpioVal gets eight entries,
		/// each 2.
		/// </summary>
		public RALDAREN_A2B_NODE_SUPP_ID ()
		{
			bEnableNodeId = false;
			bReadFromMem = true;
			NodeId = new byte[14];
			nMemDevAddr = 80;
			nMemDevAddrWidth = 2;
			nMemAddr = 256;
			bStringNodeId = true;
			nNodeIdLen = 0;
			bReadFromGpio = false;
			aGpioVal = new byte[] { 2, 2, 2, 2, 2, 2, 2, 2 };
			bReadFromMailbox = false;
			nMaxTimeOut = 100;
		}
	}

	/// <summary>
	/// Control register group. The constructor zeroes every field except nREG_A2B_RESPCYCS, which
	/// starts at 64.
	/// </summary>
	[Serializable]
	public class RALDAREN_A2B_CTL_REGISTERS
	{
		public ushort nREG_A2B_NODEADR;
		public ushort nREG_A2B_SWCTL;
		public ushort nREG_A2B_BCDNSLOTS;
		public ushort nREG_A2B_LDNSLOTS;
		public ushort nREG_A2B_LUPSLOTS;
		public ushort nREG_A2B_DNSLOTS;
		public ushort nREG_A2B_UPSLOTS;
		public ushort nREG_A2B_RESPCYCS;
		public ushort nREG_A2B_SLOTFMT;
		public ushort nREG_A2B_DATCTL;
		public ushort nREG_A2B_CONTROL;
		public ushort nREG_A2B_DISCVRY;
		public ushort nREG_AD242X0_UPMASK0;
		public ushort nREG_AD242X0_UPMASK1;
		public ushort nREG_AD242X0_UPMASK2;
		public ushort nREG_AD242X0_UPMASK3;
		public ushort nREG_AD242X0_DNMASK0;
		public ushort nREG_AD242X0_DNMASK1;
		public ushort nREG_AD242X0_DNMASK2;
		public ushort nREG_AD242X0_DNMASK3;
		public ushort nREG_AD242X0_UPOFFSET;
		public ushort nREG_AD242X0_DNOFFSET;
		public ushort nREG_AD242X0_BMMCFG;

		public RALDAREN_A2B_CTL_REGISTERS ()
		{
			nREG_A2B_NODEADR = 0;
			nREG_A2B_SWCTL = 0;
			nREG_A2B_BCDNSLOTS = 0;
			nREG_A2B_LDNSLOTS = 0;
			nREG_A2B_LUPSLOTS = 0;
			nREG_A2B_DNSLOTS = 0;
			nREG_A2B_UPSLOTS = 0;
			nREG_A2B_RESPCYCS = 64;
			nREG_A2B_SLOTFMT = 0;
			nREG_A2B_DATCTL = 0;
			nREG_A2B_CONTROL = 0;
			nREG_A2B_DISCVRY = 0;
			nREG_AD242X0_UPMASK0 = 0;
			nREG_AD242X0_UPMASK1 = 0;
			nREG_AD242X0_UPMASK2 = 0;
			nREG_AD242X0_UPMASK3 = 0;
			nREG_AD242X0_DNMASK0 = 0;
			nREG_AD242X0_DNMASK1 = 0;
			nREG_AD242X0_DNMASK2 = 0;
			nREG_AD242X0_DNMASK3 = 0;
			nREG_AD242X0_UPOFFSET = 0;
			nREG_AD242X0_DNOFFSET = 0;
			nREG_AD242X0_BMMCFG = 0;
		}
	}

	/// <summary>
	/// Interrupt-related register group; every field starts at zero.
	/// </summary>
	[Serializable]
	public class RALDAREN_A2B_INT_REGISTERS
	{
		public ushort nREG_A2B_INTSTAT;
		public ushort nREG_A2B_INTSRC;
		public ushort nREG_A2B_INTTYPE;
		public ushort nREG_A2B_INTPND0;
		public ushort nREG_A2B_INTPND1;
		public ushort nREG_A2B_INTPND2;
		public ushort nREG_A2B_INTMSK0;
		public ushort nREG_A2B_INTMSK1;
		public ushort nREG_A2B_INTMSK2;
		public ushort nREG_A2B_BECCTL;
		public ushort nREG_A2B_BECNT;
		public ushort nREG_A2B_RAISE;
		public ushort nREG_A2B_GENERR;
		public ushort nREG_AD242X0_LINTTYPE;

		public RALDAREN_A2B_INT_REGISTERS ()
		{
			nREG_A2B_INTSTAT = 0;
			nREG_A2B_INTSRC = 0;
			nREG_A2B_INTTYPE = 0;
			nREG_A2B_INTPND0 = 0;
			nREG_A2B_INTPND1 = 0;
			nREG_A2B_INTPND2 = 0;
			nREG_A2B_INTMSK0 = 0;
			nREG_A2B_INTMSK1 = 0;
			nREG_A2B_INTMSK2 = 0;
			nREG_A2B_BECCTL = 0;
			nREG_A2B_BECNT = 0;
			nREG_A2B_RAISE = 0;
			nREG_A2B_GENERR = 0;
			nREG_AD242X0_LINTTYPE = 0;
		}
	}

	/// <summary>
	/// The constructor is empty, so every field keeps the ushort default of 0. The result matches
	/// the groups that zero their fields explicitly.
	/// </summary>
	[Serializable]
	public class RALDAREN_A2B_GPIOD_REGISTERS
	{
		public ushort nREG_AD242X0_GPIODEN;
		public ushort nREG_AD242X0_GPIOD0MSK;
		public ushort nREG_AD242X0_GPIOD1MSK;
		public ushort nREG_AD242X0_GPIOD2MSK;
		public ushort nREG_AD242X0_GPIOD3MSK;
		public ushort nREG_AD242X0_GPIOD4MSK;
		public ushort nREG_AD242X0_GPIOD5MSK;
		public ushort nREG_AD242X0_GPIOD6MSK;
		public ushort nREG_AD242X0_GPIOD7MSK;
		public ushort nREG_AD242X0_GPIODDAT;
		public ushort nREG_AD242X0_GPIODINV;

		public RALDAREN_A2B_GPIOD_REGISTERS ()
		{
		}
	}

	/// <summary>
	/// Two mailboxes, each with a control field, a status field and four byte fields. The empty
	/// constructor leaves every field at 0.
	/// </summary>
	[Serializable]
	public class RALDAREN_A2B_MAILBOX_REGISTERS
	{
		public ushort nREG_AD242X0_MBOX0CTL;
		public ushort nREG_AD242X0_MBOX0STAT;
		public ushort nREG_AD242X0_MBOX0B0;
		public ushort nREG_AD242X0_MBOX0B1;
		public ushort nREG_AD242X0_MBOX0B2;
		public ushort nREG_AD242X0_MBOX0B3;

		public ushort nREG_AD242X0_MBOX1CTL;
		public ushort nREG_AD242X0_MBOX1STAT;
		public ushort nREG_AD242X0_MBOX1B0;
		public ushort nREG_AD242X0_MBOX1B1;
		public ushort nREG_AD242X0_MBOX1B2;
		public ushort nREG_AD242X0_MBOX1B3;

		public RALDAREN_A2B_MAILBOX_REGISTERS ()
		{
		}
	}

	/// <summary>
	/// Test mode, error count and seed fields. All start at zero except nREG_A2B_SEED0, which is
	/// set to 121.
	/// </summary>
	[Serializable]
	public class RALDAREN_A2B_PRBS_REGISTERS
	{
		public ushort nREG_A2B_TESTMODE;
		public ushort nREG_A2B_ERRCNT0;
		public ushort nREG_A2B_ERRCNT1;
		public ushort nREG_A2B_ERRCNT2;
		public ushort nREG_A2B_ERRCNT3;
		public ushort nREG_A2B_SEED0;
		public ushort nREG_A2B_SEED1;
		public ushort nREG_A2B_SEED2;
		public ushort nREG_A2B_SEED3;

		public RALDAREN_A2B_PRBS_REGISTERS ()
		{
			nREG_A2B_TESTMODE = 0;
			nREG_A2B_ERRCNT0 = 0;
			nREG_A2B_ERRCNT1 = 0;
			nREG_A2B_ERRCNT2 = 0;
			nREG_A2B_ERRCNT3 = 0;
			nREG_A2B_SEED0 = 121;
			nREG_A2B_SEED1 = 0;
			nREG_A2B_SEED2 = 0;
			nREG_A2B_SEED3 = 0;
		}
	}

	/// <summary>
	/// All five fields start at zero.
	/// </summary>
	[Serializable]
	public class RALDAREN_A2B_TUNING_REGISTERS
	{
		public ushort nREG_A2B_VREGCTL;
		public ushort nREG_A2B_TXACTL;
		public ushort nREG_A2B_RXACTL;
		public ushort nREG_A2B_TXBCTL;
		public ushort nREG_A2B_RXBCTL;

		public RALDAREN_A2B_TUNING_REGISTERS ()
		{
			nREG_A2B_VREGCTL = 0;
			nREG_A2B_TXACTL = 0;
			nREG_A2B_RXACTL = 0;
			nREG_A2B_TXBCTL = 0;
			nREG_A2B_RXBCTL = 0;
		}
	}

	/// <summary>
	/// Status register group; only nREG_A2B_NODE starts non-zero, at 128.
	/// </summary>
	[Serializable]
	public class RALDAREN_A2B_STAT_REGISTERS
	{
		public ushort nREG_A2B_SWSTAT;
		public ushort nREG_A2B_NODE;
		public ushort nREG_A2B_TRANSTAT;
		public ushort nREG_A2B_DISCSTAT;
		public ushort nREG_A2B_NSCURCNT;

		public RALDAREN_A2B_STAT_REGISTERS ()
		{
			nREG_A2B_SWSTAT = 0;
			nREG_A2B_NODE = 128;
			nREG_A2B_TRANSTAT = 0;
			nREG_A2B_DISCSTAT = 0;
			nREG_A2B_NSCURCNT = 0;
		}
	}

	/// <summary>
	/// The constructor zeroes every field except nREG_A2B_CHIP (80) and nREG_AD242X0_I2SRRATE (1).
	/// </summary>
	[Serializable]
	public class RALDAREN_A2B_I2CI2S_REGISTERS
	{
		public ushort nREG_A2B_CHIP;
		public ushort nREG_A2B_I2CCFG;
		public ushort nREG_A2B_PLLCTL;
		public ushort nREG_A2B_I2SGCFG;
		public ushort nREG_A2B_I2SCFG;
		public ushort nREG_A2B_I2SRATE;
		public ushort nREG_A2B_I2STXOFFSET;
		public ushort nREG_A2B_I2SRXOFFSET;
		public ushort nREG_A2B_SYNCOFFSET;
		public ushort nREG_A2B_PDMCTL;
		public ushort nREG_A2B_ERRMGMT;
		public ushort nREG_A2B_I2STEST;
		public ushort nREG_AD242X0_SUSCFG;
		public ushort nREG_AD242X0_I2SRRSOFFS;
		public ushort nREG_AD242X0_I2SRRCTL;
		public ushort nREG_AD242X0_I2SRRATE;
		public ushort nREG_A2B_PDMCTL2;

		public RALDAREN_A2B_I2CI2S_REGISTERS ()
		{
			nREG_A2B_CHIP = 80;
			nREG_A2B_I2CCFG = 0;
			nREG_A2B_PLLCTL = 0;
			nREG_A2B_I2SGCFG = 0;
			nREG_A2B_I2SCFG = 0;
			nREG_A2B_I2SRATE = 0;
			nREG_A2B_I2STXOFFSET = 0;
			nREG_A2B_I2SRXOFFSET = 0;
			nREG_A2B_SYNCOFFSET = 0;
			nREG_A2B_PDMCTL = 0;
			nREG_A2B_ERRMGMT = 0;
			nREG_A2B_I2STEST = 0;
			nREG_AD242X0_SUSCFG = 0;
			nREG_AD242X0_I2SRRSOFFS = 0;
			nREG_AD242X0_I2SRRCTL = 0;
			nREG_AD242X0_I2SRRATE = 1;
			nREG_A2B_PDMCTL2 = 0;
		}
	}

	/// <summary>
	/// Every field starts at zero except nREG_A2B_PINCFG, which is set to 1.
	/// </summary>
	[Serializable]
	public class RALDAREN_A2B_PINIO_REGISTERS
	{
		public ushort nREG_A2B_CLKCFG;
		public ushort nREG_A2B_GPIODAT;
		public ushort nREG_A2B_GPIODATSET;
		public ushort nREG_A2B_GPIODATCLR;
		public ushort nREG_A2B_GPIOOEN;
		public ushort nREG_A2B_GPIOIEN;
		public ushort nREG_A2B_GPIOIN;
		public ushort nREG_A2B_PINTEN;
		public ushort nREG_A2B_PINTINV;
		public ushort nREG_A2B_PINCFG;
		public ushort nREG_AD242X0_CLK1CFG;
		public ushort nREG_AD242X0_CLK2CFG;

		public RALDAREN_A2B_PINIO_REGISTERS ()
		{
			nREG_A2B_CLKCFG = 0;
			nREG_A2B_GPIODAT = 0;
			nREG_A2B_GPIODATSET = 0;
			nREG_A2B_GPIODATCLR = 0;
			nREG_A2B_GPIOOEN = 0;
			nREG_A2B_GPIOIEN = 0;
			nREG_A2B_GPIOIN = 0;
			nREG_A2B_PINTEN = 0;
			nREG_A2B_PINTINV = 0;
			nREG_A2B_PINCFG = 1;
			nREG_AD242X0_CLK1CFG = 0;
			nREG_AD242X0_CLK2CFG = 0;
		}
	}

	/// <summary>
	/// All eight fields start at zero.
	/// </summary>
	[Serializable]
	public class RALDAREN_A2B_SHADOW_REGISTERS
	{
		public ushort nREG_A2B_RESPCCC;
		public ushort nREG_A2B_DCTLCC;
		public ushort nREG_A2B_DNSCC;
		public ushort nREG_A2B_LDNSCC;
		public ushort nREG_A2B_UPSCC;
		public ushort nREG_A2B_LUPSCC;
		public ushort nREG_A2B_BCDNSCC;
		public ushort nREG_A2B_SFMTCC;

		public RALDAREN_A2B_SHADOW_REGISTERS ()
		{
			nREG_A2B_RESPCCC = 0;
			nREG_A2B_DCTLCC = 0;
			nREG_A2B_DNSCC = 0;
			nREG_A2B_LDNSCC = 0;
			nREG_A2B_UPSCC = 0;
			nREG_A2B_LUPSCC = 0;
			nREG_A2B_BCDNSCC = 0;
			nREG_A2B_SFMTCC = 0;
		}
	}

	/// <summary>
	/// Both fields start at zero.
	/// </summary>
	[Serializable]
	public class RALDAREN_A2B_CHIPTEST_REGISTERS
	{
		public ushort nREG_A2B_PTSTMODE;
		public ushort nREG_A2B_STRAPVAL;

		public RALDAREN_A2B_CHIPTEST_REGISTERS ()
		{
			nREG_A2B_PTSTMODE = 0;
			nREG_A2B_STRAPVAL = 0;
		}
	}

	/// <summary>
	/// All three fields start at zero.
	/// </summary>
	[Serializable]
	public class RALDAREN_A2B_EFUSE_REGISTERS
	{
		public ushort nREG_A2B_EFUSEADDR;
		public ushort nREG_A2B_EFUSERDAT;
		public ushort nREG_A2B_EFUSEWDAT;

		public RALDAREN_A2B_EFUSE_REGISTERS ()
		{
			nREG_A2B_EFUSEADDR = 0;
			nREG_A2B_EFUSERDAT = 0;
			nREG_A2B_EFUSEWDAT = 0;
		}
	}

	/// <summary>
	/// Holds one SWCTL value and two AMSCTL values for each of three phases: before, during and
	/// after discovery. Only the SWCTL values are non-zero by default: 1 before, 33 during and 1
	/// after, so the during phase is the one that differs.
	/// </summary>
	[Serializable]
	public class RALDAREN_A2B_XANTHUS_DISCVRY_FLOW_CONTROL
	{
		public ushort nREG_A2B_PRE_DISCOVERY_SWCTL;
		public ushort nREG_A2B_PRE_DISCOVERY_AMSCTL0;
		public ushort nREG_A2B_PRE_DISCOVERY_AMSCTL1;
		public ushort nREG_A2B_DURING_DISCOVERY_SWCTL;
		public ushort nREG_A2B_DURING_DISCOVERY_AMSCTL0;
		public ushort nREG_A2B_DURING_DISCOVERY_AMSCTL1;
		public ushort nREG_A2B_POST_DISCOVERY_SWCTL;
		public ushort nREG_A2B_POST_DISCOVERY_AMSCTL0;
		public ushort nREG_A2B_POST_DISCOVERY_AMSCTL1;

		public RALDAREN_A2B_XANTHUS_DISCVRY_FLOW_CONTROL ()
		{
			nREG_A2B_PRE_DISCOVERY_SWCTL = 1;
			nREG_A2B_PRE_DISCOVERY_AMSCTL0 = 0;
			nREG_A2B_PRE_DISCOVERY_AMSCTL1 = 0;
			nREG_A2B_DURING_DISCOVERY_SWCTL = 33;
			nREG_A2B_DURING_DISCOVERY_AMSCTL0 = 0;
			nREG_A2B_DURING_DISCOVERY_AMSCTL1 = 0;
			nREG_A2B_POST_DISCOVERY_SWCTL = 1;
			nREG_A2B_POST_DISCOVERY_AMSCTL0 = 0;
			nREG_A2B_POST_DISCOVERY_AMSCTL1 = 0;
		}
	}

	/// <summary>
	/// Control, status and clear fields, all zero at start. This group, like the discovery-flow
	/// group, is not a member of RALDAREN_A2B_NODE_PROPERTIES, so it is saved only where some other
	/// object holds it.
	/// </summary>
	[Serializable]
	public class RALDAREN_A2B_XANTHUS_AMS_REGISTERS
	{
		public ushort nREG_A2B_AMSCTL0;
		public ushort nREG_A2B_AMSCTL1;
		public ushort nREG_A2B_AMSCTL2;
		public ushort nREG_A2B_AMSCTL3;
		public ushort nREG_A2B_AMSCTL4;
		public ushort nREG_A2B_AMSSTAT0;
		public ushort nREG_A2B_AMSSTAT1;
		public ushort nREG_A2B_AMSSTAT2;
		public ushort nREG_A2B_AMSSTAT3;
		public ushort nREG_A2B_AMSSTAT4;
		public ushort nREG_A2B_AMSCLR;

		public RALDAREN_A2B_XANTHUS_AMS_REGISTERS ()
		{
			nREG_A2B_AMSCTL0 = 0;
			nREG_A2B_AMSCTL1 = 0;
			nREG_A2B_AMSCTL2 = 0;
			nREG_A2B_AMSCTL3 = 0;
			nREG_A2B_AMSCTL4 = 0;
			nREG_A2B_AMSSTAT0 = 0;
			nREG_A2B_AMSSTAT1 = 0;
			nREG_A2B_AMSSTAT2 = 0;
			nREG_A2B_AMSSTAT3 = 0;
			nREG_A2B_AMSSTAT4 = 0;
			nREG_A2B_AMSCLR = 0;
		}
	}

	/// <summary>
	/// Three key fields: TM1KEY starts at 212, TM2KEY at 0 and TM3KEY at 232.
	/// </summary>
	[Serializable]
	public class RALDAREN_A2B_KEY_REGISTERS
	{
        public ushort nREG_A2B_TM1KEY;
        public ushort nREG_A2B_TM2KEY;
		public ushort nREG_A2B_TM3KEY;

		public RALDAREN_A2B_KEY_REGISTERS ()
		{
			nREG_A2B_TM1KEY = 212;
            nREG_A2B_TM2KEY = 0;
			nREG_A2B_TM3KEY = 232;
		}
	}

	/// <summary>
	/// Gathers one node's register groups with two I2C addresses. The stream, counter, node ID
	/// source and XANTHUS types are not referenced here, so serializing this object does not carry
	/// them.
	/// </summary>
	[Serializable]
	public class RALDAREN_A2B_NODE_PROPERTIES
	{
		public ushort nMasterI2CAddress;
		public ushort nBusI2CAddress;

		/// <summary>
		/// These group fields are public, so they can be replaced or set to null after
		/// construction. Only the constructor guarantees that they start non-null.
		/// </summary>
		public RALDAREN_A2B_ID_REGISTERS nIDRegister;
		public RALDAREN_A2B_CTL_REGISTERS nCTLRegister;
		public RALDAREN_A2B_STAT_REGISTERS nSTATRegister;
		public RALDAREN_A2B_INT_REGISTERS nINTRegister;
		public RALDAREN_A2B_PRBS_REGISTERS nPRBSRegister;
		public RALDAREN_A2B_GPIOD_REGISTERS nGPIODRegister;
		public RALDAREN_A2B_MAILBOX_REGISTERS nMailBoxRegister;
		public RALDAREN_A2B_TUNING_REGISTERS nTUNINGRegister;
		public RALDAREN_A2B_SHADOW_REGISTERS nSHADOWRegister;
		public RALDAREN_A2B_I2CI2S_REGISTERS nI2CI2SRegister;
		public RALDAREN_A2B_PINIO_REGISTERS nPINIORegister;
		public RALDAREN_A2B_CHIPTEST_REGISTERS nCHIPTSTRegister;
		public RALDAREN_A2B_EFUSE_REGISTERS nEFUSERegister;
		public RALDAREN_A2B_KEY_REGISTERS nKeyRegister;

		/// <summary>
		/// Builds a fresh instance of each group rather than sharing one, so a register change in
		/// one node's object does not affect another node's object. The addresses default to 104
		/// for nMasterI2CAddress and 105 for nBusI2CAddress.
		/// </summary>
		public RALDAREN_A2B_NODE_PROPERTIES ()
		{
			nMasterI2CAddress = 104;
			nBusI2CAddress = 105;
			nIDRegister = new RALDAREN_A2B_ID_REGISTERS ();
			nCTLRegister = new RALDAREN_A2B_CTL_REGISTERS ();
			nSTATRegister = new RALDAREN_A2B_STAT_REGISTERS ();
			nINTRegister = new RALDAREN_A2B_INT_REGISTERS ();
			nPRBSRegister = new RALDAREN_A2B_PRBS_REGISTERS ();
			nGPIODRegister = new RALDAREN_A2B_GPIOD_REGISTERS ();
			nMailBoxRegister = new RALDAREN_A2B_MAILBOX_REGISTERS ();
			nTUNINGRegister = new RALDAREN_A2B_TUNING_REGISTERS ();
			nSHADOWRegister = new RALDAREN_A2B_SHADOW_REGISTERS ();
			nI2CI2SRegister = new RALDAREN_A2B_I2CI2S_REGISTERS ();
			nPINIORegister = new RALDAREN_A2B_PINIO_REGISTERS ();
			nCHIPTSTRegister = new RALDAREN_A2B_CHIPTEST_REGISTERS ();
			nEFUSERegister = new RALDAREN_A2B_EFUSE_REGISTERS ();
			nKeyRegister = new RALDAREN_A2B_KEY_REGISTERS ();
		}
	}
}
