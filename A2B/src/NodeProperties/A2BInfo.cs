/*
 * Holds the default register values and settings of one node as plain serializable data, with no
 * logic beyond constructors. Each register group is its own class whose constructor sets that
 * group's start-up values, mostly zero. RALDAREN_A2B_NODE_PROPERTIES ties the groups together: its
 * constructor creates one new instance of every group and sets the node's I2C addresses, so each
 * node owns its own register objects. The other classes hold data for a peripheral attached to a
 * node, a pin's name and function, a logged command override, and lists of pin assignments. Every
 * class is marked [Serializable], so an instance and the objects it references can be written and
 * read as one graph.
 */
using System;
using System.Collections.Generic;


using System.Windows.Forms;

using System.Runtime.Serialization.Formatters.Binary;




using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using A2B;
using static Communications.ROMGenerate;
using Communications;

namespace A2B.NodeProperties
{
    // RALDAREN_A2B_PINIO_REGISTERS Class
    // Contains Definitions for Pin IO Register programming Information

    [Serializable()]
    public class RALDAREN_A2B_PINIO_REGISTERS
    {
        /// <summary>
        /// Pin and clock configuration values for one node. The constructor zeroes all of them
        /// except nREG_A2B_PINCFG. They are stored as UInt16, though every default here fits in one
        /// byte.
        /// </summary>
        public UInt16 nREG_A2B_CLKCFG;
        public UInt16 nREG_A2B_GPIODAT;
        public UInt16 nREG_A2B_GPIODATSET;
        public UInt16 nREG_A2B_GPIODATCLR;
        public UInt16 nREG_A2B_GPIOOEN;
        public UInt16 nREG_A2B_GPIOIEN;
        public UInt16 nREG_A2B_GPIOIN;
        public UInt16 nREG_A2B_PINTEN;
        public UInt16 nREG_A2B_PINTINV;
        public UInt16 nREG_A2B_PINCFG;
        public UInt16 nREG_AD242X0_CLK1CFG;
        public UInt16 nREG_AD242X0_CLK2CFG;

        public RALDAREN_A2B_PINIO_REGISTERS()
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
            // This is the group's only non-zero default. It sets bit 0 of PINCFG and clears the
            // rest, so a new node reads PINCFG = 1 and every other field in this group reads 0.
            nREG_A2B_PINCFG = 0x1;
            nREG_AD242X0_CLK1CFG = 0;
            nREG_AD242X0_CLK2CFG = 0;
        }
    }
    // RALDAREN_A2B_SHADOW_REGISTERS Class
    // Contains Definitions for Shadow Register programming Information

    [Serializable()]
    public class RALDAREN_A2B_SHADOW_REGISTERS
    {
        /// <summary>
        /// Shadow register values. The constructor sets all eight to zero, so a new node carries no
        /// shadow settings until they are assigned.
        /// </summary>
        public UInt16 nREG_A2B_RESPCCC;
        public UInt16 nREG_A2B_DCTLCC;
        public UInt16 nREG_A2B_DNSCC;
        public UInt16 nREG_A2B_LDNSCC;
        public UInt16 nREG_A2B_UPSCC;
        public UInt16 nREG_A2B_LUPSCC;
        public UInt16 nREG_A2B_BCDNSCC;
        public UInt16 nREG_A2B_SFMTCC;

        public RALDAREN_A2B_SHADOW_REGISTERS()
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


    // RALDAREN_A2B_CHIPTEST_REGISTERS Class
    // Contains Definitions for Chip Test Register programming Information

    [Serializable()]
    public class RALDAREN_A2B_CHIPTEST_REGISTERS
    {
        /// <summary>
        /// Chip test values. Both start at zero, so test mode and strap value stay clear unless
        /// code sets them.
        /// </summary>
        public UInt16 nREG_A2B_PTSTMODE;
        public UInt16 nREG_A2B_STRAPVAL;

        public RALDAREN_A2B_CHIPTEST_REGISTERS()
        {
            nREG_A2B_PTSTMODE = 0;
            nREG_A2B_STRAPVAL = 0;
        }
    }

    // RALDAREN_A2B_EFUSE_REGISTERS Class
    // Contains Definitions for Efuse Register programming Information

    [Serializable()]
    public class RALDAREN_A2B_EFUSE_REGISTERS
    {
        /// <summary>
        /// Efuse access values: an address, a read-data field and a write-data field. All three
        /// start at zero.
        /// </summary>
        public UInt16 nREG_A2B_EFUSEADDR;
        public UInt16 nREG_A2B_EFUSERDAT;
        public UInt16 nREG_A2B_EFUSEWDAT;

        public RALDAREN_A2B_EFUSE_REGISTERS()
        {
            nREG_A2B_EFUSEADDR = 0;
            nREG_A2B_EFUSERDAT = 0;
            nREG_A2B_EFUSEWDAT = 0;
        }
    }

    // RALDAREN_A2B_XANTHUS_DISCVRY_FLOW_CONTROL Class
    // Contains Definitions to control the Discovery FLow
    // Programming Type - Optional

    [Serializable()]
    public class RALDAREN_A2B_XANTHUS_DISCVRY_FLOW_CONTROL
    {
        /// <summary>
        /// Discovery control values in three phases (pre, during, post). Each phase has one SWCTL
        /// value and two AMSCTL values. The constructor gives all three AMSCTL pairs zero and only
        /// the SWCTL values differ between phases.
        /// </summary>
        public UInt16 nREG_A2B_PRE_DISCOVERY_SWCTL;
        public UInt16 nREG_A2B_PRE_DISCOVERY_AMSCTL0;
        public UInt16 nREG_A2B_PRE_DISCOVERY_AMSCTL1;
        public UInt16 nREG_A2B_DURING_DISCOVERY_SWCTL;
        public UInt16 nREG_A2B_DURING_DISCOVERY_AMSCTL0;
        public UInt16 nREG_A2B_DURING_DISCOVERY_AMSCTL1;
        public UInt16 nREG_A2B_POST_DISCOVERY_SWCTL;
        public UInt16 nREG_A2B_POST_DISCOVERY_AMSCTL0;
        public UInt16 nREG_A2B_POST_DISCOVERY_AMSCTL1;

        public RALDAREN_A2B_XANTHUS_DISCVRY_FLOW_CONTROL()
        {
            nREG_A2B_PRE_DISCOVERY_SWCTL = 0x01;
            nREG_A2B_PRE_DISCOVERY_AMSCTL0 = 0x00;
            nREG_A2B_PRE_DISCOVERY_AMSCTL1 = 0x00;
            // 0x21 is 0x01 | 0x20. During discovery SWCTL keeps the bit 0 that is set before and
            // after discovery and adds bit 5. Before and after discovery it is plain 0x01.
            nREG_A2B_DURING_DISCOVERY_SWCTL = 0x21;
            nREG_A2B_DURING_DISCOVERY_AMSCTL0 = 0x00;
            nREG_A2B_DURING_DISCOVERY_AMSCTL1 = 0x00;
            nREG_A2B_POST_DISCOVERY_SWCTL = 0x01;
            nREG_A2B_POST_DISCOVERY_AMSCTL0 = 0x00;
            nREG_A2B_POST_DISCOVERY_AMSCTL1 = 0x00;
        }
    }


    // RALDAREN_A2B_XANTHUS_AMS_REGISTERS Class
    // Contains Definitions for AMS Register programming Information

    [Serializable()]
    public class RALDAREN_A2B_XANTHUS_AMS_REGISTERS
    {
        /// <summary>
        /// AMS values: five control fields (CTL0–CTL4), five status fields (STAT0–STAT4) and one
        /// clear field. The constructor zeroes all eleven.
        /// </summary>
        public UInt16 nREG_A2B_AMSCTL0;
        public UInt16 nREG_A2B_AMSCTL1;
        public UInt16 nREG_A2B_AMSCTL2;
        public UInt16 nREG_A2B_AMSCTL3;
        public UInt16 nREG_A2B_AMSCTL4;
        public UInt16 nREG_A2B_AMSSTAT0;
        public UInt16 nREG_A2B_AMSSTAT1;
        public UInt16 nREG_A2B_AMSSTAT2;
        public UInt16 nREG_A2B_AMSSTAT3;
        public UInt16 nREG_A2B_AMSSTAT4;
        public UInt16 nREG_A2B_AMSCLR;

        public RALDAREN_A2B_XANTHUS_AMS_REGISTERS()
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


    // RALDAREN_A2B_KEY_REGISTERS Class

    [Serializable()]
    public class RALDAREN_A2B_KEY_REGISTERS
    {
        /// <summary>
        /// Three key values. Unlike most groups here, two of them start non-zero.
        /// </summary>
        public UInt16 nREG_A2B_TM1KEY;
        public UInt16 nREG_A2B_TM2KEY;
        public UInt16 nREG_A2B_TM3KEY;

        public RALDAREN_A2B_KEY_REGISTERS()
        {
            // These literals are the only source of the key defaults. Every node builds its own
            // instance through this constructor, so changing a value here changes every node
            // created afterwards.
            nREG_A2B_TM1KEY = 0xD4;
            nREG_A2B_TM2KEY = 0x00;
            nREG_A2B_TM3KEY = 0xE8;
        }
    }

    // RALDAREN_A2B_SPI_REGISTERS Class

    [Serializable()]
    public class RALDAREN_A2B_SPI_REGISTERS
    {
        /// <summary>
        /// SPI configuration values. All nine fields, from command to interrupt mask, start at
        /// zero.
        /// </summary>
        public UInt16 nREG_A2B_SPIDTLCMD;
        public UInt16 nREG_A2B_SPICFG;
        public UInt16 nREG_A2B_SPISTAT;
        public UInt16 nREG_A2B_SPICKDIV;
        public UInt16 nREG_A2B_SPIFDSIZE;
        public UInt16 nREG_A2B_SPIFDTARG;
        public UInt16 nREG_A2B_SPIPINCFG;
        public UInt16 nREG_A2B_SPIINT;
        public UInt16 nREG_A2B_SPIMSK;

        public RALDAREN_A2B_SPI_REGISTERS()
        {
            nREG_A2B_SPIDTLCMD = 0;
            nREG_A2B_SPICFG = 0;
            nREG_A2B_SPISTAT = 0;
            nREG_A2B_SPICKDIV = 0;
            nREG_A2B_SPIFDSIZE = 0;
            nREG_A2B_SPIFDTARG = 0;
            nREG_A2B_SPIPINCFG = 0;
            nREG_A2B_SPIINT = 0;
            nREG_A2B_SPIMSK = 0;
        }
    }

    // RALDAREN_A2B_TXXBAR_REGISTERS Class
    [Serializable()]
    public class RALDAREN_A2B_TXXBAR_REGISTERS
    {
        /// <summary>
        /// Thirty-two TX crossbar entries, numbered 0 to 31. Each one starts out equal to its own
        /// index.
        /// </summary>
        public UInt16 nREG_A2B_TXXBAR0;
        public UInt16 nREG_A2B_TXXBAR1;
        public UInt16 nREG_A2B_TXXBAR2;
        public UInt16 nREG_A2B_TXXBAR3;
        public UInt16 nREG_A2B_TXXBAR4;
        public UInt16 nREG_A2B_TXXBAR5;
        public UInt16 nREG_A2B_TXXBAR6;
        public UInt16 nREG_A2B_TXXBAR7;
        public UInt16 nREG_A2B_TXXBAR8;
        public UInt16 nREG_A2B_TXXBAR9;
        public UInt16 nREG_A2B_TXXBAR10;
        public UInt16 nREG_A2B_TXXBAR11;
        public UInt16 nREG_A2B_TXXBAR12;
        public UInt16 nREG_A2B_TXXBAR13;
        public UInt16 nREG_A2B_TXXBAR14;
        public UInt16 nREG_A2B_TXXBAR15;
        public UInt16 nREG_A2B_TXXBAR16;
        public UInt16 nREG_A2B_TXXBAR17;
        public UInt16 nREG_A2B_TXXBAR18;
        public UInt16 nREG_A2B_TXXBAR19;
        public UInt16 nREG_A2B_TXXBAR20;
        public UInt16 nREG_A2B_TXXBAR21;
        public UInt16 nREG_A2B_TXXBAR22;
        public UInt16 nREG_A2B_TXXBAR23;
        public UInt16 nREG_A2B_TXXBAR24;
        public UInt16 nREG_A2B_TXXBAR25;
        public UInt16 nREG_A2B_TXXBAR26;
        public UInt16 nREG_A2B_TXXBAR27;
        public UInt16 nREG_A2B_TXXBAR28;
        public UInt16 nREG_A2B_TXXBAR29;
        public UInt16 nREG_A2B_TXXBAR30;
        public UInt16 nREG_A2B_TXXBAR31;

        public RALDAREN_A2B_TXXBAR_REGISTERS()
        {
            // Identity defaults. For example, TXXBAR10 = 0x0A = 10 and TXXBAR31 = 0x1F = 31, so
            // every entry n starts with the value n until it is remapped.
            nREG_A2B_TXXBAR0 = 0x00;
            nREG_A2B_TXXBAR1 = 0x01;
            nREG_A2B_TXXBAR2 = 0x02;
            nREG_A2B_TXXBAR3 = 0x03;
            nREG_A2B_TXXBAR4 = 0x04;
            nREG_A2B_TXXBAR5 = 0x05;
            nREG_A2B_TXXBAR6 = 0x06;
            nREG_A2B_TXXBAR7 = 0x07;
            nREG_A2B_TXXBAR8 = 0x08;
            nREG_A2B_TXXBAR9 = 0x09;
            nREG_A2B_TXXBAR10 = 0x0A;
            nREG_A2B_TXXBAR11 = 0x0B;
            nREG_A2B_TXXBAR12 = 0x0C;
            nREG_A2B_TXXBAR13 = 0x0D;
            nREG_A2B_TXXBAR14 = 0x0E;
            nREG_A2B_TXXBAR15 = 0x0F;
            nREG_A2B_TXXBAR16 = 0x10;
            nREG_A2B_TXXBAR17 = 0x11;
            nREG_A2B_TXXBAR18 = 0x12;
            nREG_A2B_TXXBAR19 = 0x13;
            nREG_A2B_TXXBAR20 = 0x14;
            nREG_A2B_TXXBAR21 = 0x15;
            nREG_A2B_TXXBAR22 = 0x16;
            nREG_A2B_TXXBAR23 = 0x17;
            nREG_A2B_TXXBAR24 = 0x18;
            nREG_A2B_TXXBAR25 = 0x19;
            nREG_A2B_TXXBAR26 = 0x1A;
            nREG_A2B_TXXBAR27 = 0x1B;
            nREG_A2B_TXXBAR28 = 0x1C;
            nREG_A2B_TXXBAR29 = 0x1D;
            nREG_A2B_TXXBAR30 = 0x1E;
            nREG_A2B_TXXBAR31 = 0x1F;
        }
    }


    // RALDAREN_A2B_RXXBAR_REGISTERS Class
    [Serializable()]
    public class RALDAREN_A2B_RXXBAR_REGISTERS
    {
        /// <summary>
        /// Eight RX mask entries, RXMASK0 to RXMASK7.
        /// </summary>
        public UInt16 nREG_A2B_RXMASK0;
        public UInt16 nREG_A2B_RXMASK1;
        public UInt16 nREG_A2B_RXMASK2;
        public UInt16 nREG_A2B_RXMASK3;
        public UInt16 nREG_A2B_RXMASK4;
        public UInt16 nREG_A2B_RXMASK5;
        public UInt16 nREG_A2B_RXMASK6;
        public UInt16 nREG_A2B_RXMASK7;

        public RALDAREN_A2B_RXXBAR_REGISTERS()
        {
            // 0xFF sets bits 0 to 7 of each mask, so all eight masks start with every bit of their
            // low byte set.
            nREG_A2B_RXMASK0 = 0xFF;
            nREG_A2B_RXMASK1 = 0xFF;
            nREG_A2B_RXMASK2 = 0xFF;
            nREG_A2B_RXMASK3 = 0xFF;
            nREG_A2B_RXMASK4 = 0xFF;
            nREG_A2B_RXMASK5 = 0xFF;
            nREG_A2B_RXMASK6 = 0xFF;
            nREG_A2B_RXMASK7 = 0xFF;
        }
    }


    // RALDAREN_A2B_VMTR_REGISTERS Class

    [Serializable()]
    public class RALDAREN_A2B_VMTR_REGISTERS
    {
        /// <summary>
        /// Voltage meter values. The first nine are control and status fields. Then come eight
        /// channels, 0 to 7, each with a VLTG, VMAX and VMIN field.
        /// </summary>
        public UInt16 nREG_A2B_VMTR_VEN;
        public UInt16 nREG_A2B_VMTR_INTEN;
        public UInt16 nREG_A2B_VMTR_MXSTAT;
        public UInt16 nREG_A2B_VMTR_MNSTAT;
        public UInt16 nREG_A2B_VMTR_CHP1L;
        public UInt16 nREG_A2B_VMTR_CHP1H;
        public UInt16 nREG_A2B_VMTR_CHP0L;
        public UInt16 nREG_A2B_VMTR_CHP0H;
        public UInt16 nREG_A2B_VMTR_ENG;
        public UInt16 nREG_A2B_VMTR_VLTG0;
        public UInt16 nREG_A2B_VMTR_VMAX0;
        public UInt16 nREG_A2B_VMTR_VMIN0;
        public UInt16 nREG_A2B_VMTR_VLTG1;
        public UInt16 nREG_A2B_VMTR_VMAX1;
        public UInt16 nREG_A2B_VMTR_VMIN1;
        public UInt16 nREG_A2B_VMTR_VLTG2;
        public UInt16 nREG_A2B_VMTR_VMAX2;
        public UInt16 nREG_A2B_VMTR_VMIN2;
        public UInt16 nREG_A2B_VMTR_VLTG3;
        public UInt16 nREG_A2B_VMTR_VMAX3;
        public UInt16 nREG_A2B_VMTR_VMIN3;
        public UInt16 nREG_A2B_VMTR_VLTG4;
        public UInt16 nREG_A2B_VMTR_VMAX4;
        public UInt16 nREG_A2B_VMTR_VMIN4;
        public UInt16 nREG_A2B_VMTR_VLTG5;
        public UInt16 nREG_A2B_VMTR_VMAX5;
        public UInt16 nREG_A2B_VMTR_VMIN5;
        public UInt16 nREG_A2B_VMTR_VLTG6;
        public UInt16 nREG_A2B_VMTR_VMAX6;
        public UInt16 nREG_A2B_VMTR_VMIN6;
        public UInt16 nREG_A2B_VMTR_VLTG7;
        public UInt16 nREG_A2B_VMTR_VMAX7;
        public UInt16 nREG_A2B_VMTR_VMIN7;

        public RALDAREN_A2B_VMTR_REGISTERS()
        {
            nREG_A2B_VMTR_VEN = 0x00;
            nREG_A2B_VMTR_INTEN = 0x00;
            nREG_A2B_VMTR_MXSTAT = 0x00;
            nREG_A2B_VMTR_MNSTAT = 0x00;
            nREG_A2B_VMTR_CHP1L = 0x00;
            nREG_A2B_VMTR_CHP1H = 0x00;
            nREG_A2B_VMTR_CHP0L = 0x00;
            nREG_A2B_VMTR_CHP0H = 0x00;
            nREG_A2B_VMTR_ENG = 0x00;
            nREG_A2B_VMTR_VLTG0 = 0x00;
            // In every channel VMAX starts at 0xFF and VMIN at 0x00, the widest range one byte can
            // hold. VLTG starts at 0.
            nREG_A2B_VMTR_VMAX0 = 0xFF;
            nREG_A2B_VMTR_VMIN0 = 0x00;
            nREG_A2B_VMTR_VLTG1 = 0x00;
            nREG_A2B_VMTR_VMAX1 = 0xFF;
            nREG_A2B_VMTR_VMIN1 = 0x00;
            nREG_A2B_VMTR_VLTG2 = 0x00;
            nREG_A2B_VMTR_VMAX2 = 0xFF;
            nREG_A2B_VMTR_VMIN2 = 0x00;
            nREG_A2B_VMTR_VLTG3 = 0x00;
            nREG_A2B_VMTR_VMAX3 = 0xFF;
            nREG_A2B_VMTR_VMIN3 = 0x00;
            nREG_A2B_VMTR_VLTG4 = 0x00;
            nREG_A2B_VMTR_VMAX4 = 0xFF;
            nREG_A2B_VMTR_VMIN4 = 0x00;
            nREG_A2B_VMTR_VLTG5 = 0x00;
            nREG_A2B_VMTR_VMAX5 = 0xFF;
            nREG_A2B_VMTR_VMIN5 = 0x00;
            nREG_A2B_VMTR_VLTG6 = 0x00;
            nREG_A2B_VMTR_VMAX6 = 0xFF;
            nREG_A2B_VMTR_VMIN6 = 0x00;
            nREG_A2B_VMTR_VLTG7 = 0x00;
            nREG_A2B_VMTR_VMAX7 = 0xFF;
            nREG_A2B_VMTR_VMIN7 = 0x00;
        }
    }


    // RALDAREN_A2B_DATATUNL_REGISTERS Class

    [Serializable()]
    public class RALDAREN_A2B_DATATUNL_REGISTERS
    {
        /// <summary>
        /// Data tunnel values: configuration, slots, and downstream and upstream offsets. All start
        /// at zero.
        /// </summary>
        public UInt16 nREG_A2B_DTCFG;
        public UInt16 nREG_A2B_DTSLOTS;
        public UInt16 nREG_A2B_DTDNOFFS;
        public UInt16 nREG_A2B_DTUPOFFS;

        public RALDAREN_A2B_DATATUNL_REGISTERS()
        {
            nREG_A2B_DTCFG = 0x00;
            nREG_A2B_DTSLOTS = 0x00;
            nREG_A2B_DTDNOFFS = 0x00;
            nREG_A2B_DTUPOFFS = 0x00;
        }
    }


    // RALDAREN_A2B_PWM_REGISTERS Class

    [Serializable()]
    public class RALDAREN_A2B_PWM_REGISTERS
    {
        /// <summary>
        /// PWM values. Configuration, frequency and two blink fields come first, then value pairs
        /// split into L and H fields for PWM1–PWM3 and for OE. All twelve start at zero.
        /// </summary>
        public UInt16 nREG_A2B_PWMCFG;
        public UInt16 nREG_A2B_PWMFREQ;
        public UInt16 nREG_A2B_PWMBLINK1;
        public UInt16 nREG_A2B_PWMBLINK2;
        public UInt16 nREG_A2B_PWM1VALL;
        public UInt16 nREG_A2B_PWM1VALH;
        public UInt16 nREG_A2B_PWM2VALL;
        public UInt16 nREG_A2B_PWM2VALH;
        public UInt16 nREG_A2B_PWM3VALL;
        public UInt16 nREG_A2B_PWM3VALH;
        public UInt16 nREG_A2B_PWMOEVALL;
        public UInt16 nREG_A2B_PWMOEVALH;

        public RALDAREN_A2B_PWM_REGISTERS()
        {
            nREG_A2B_PWMCFG = 0x00;
            nREG_A2B_PWMFREQ = 0x00;
            nREG_A2B_PWMBLINK1 = 0x00;
            nREG_A2B_PWMBLINK2 = 0x00;
            nREG_A2B_PWM1VALL = 0x00;
            nREG_A2B_PWM1VALH = 0x00;
            nREG_A2B_PWM2VALL = 0x00;
            nREG_A2B_PWM2VALH = 0x00;
            nREG_A2B_PWM3VALL = 0x00;
            nREG_A2B_PWM3VALH = 0x00;
            nREG_A2B_PWMOEVALL = 0x00;
            nREG_A2B_PWMOEVALH = 0x00;
        }
    }

    // RALDAREN_A2B_MISC_REGISTERS Class

    [Serializable()]
    public class RALDAREN_A2B_MISC_REGISTERS
    {
        /// <summary>
        /// Miscellaneous values, including two MMR page fields. All four start at zero.
        /// </summary>
        public UInt16 nREG_A2B_TERMCTL;
        public UInt16 nREG_A2B_LVDSTM;
        public UInt16 nREG_A2B_MMRPAGE;
        public UInt16 nREG_A2B_MMRPAGE1;

        public RALDAREN_A2B_MISC_REGISTERS()
        {
            nREG_A2B_TERMCTL = 0x00;
            nREG_A2B_LVDSTM = 0x00;
            nREG_A2B_MMRPAGE = 0x00;
            nREG_A2B_MMRPAGE1 = 0x00;
        }
    }


    /// <summary>The processor that programs the I2C command list.</summary>
    public enum RENNOBEX_PROCESSOR_TYPES
    {
        /// <summary>
        /// NONE is the first member, so its underlying value is 0 and it is the default of any
        /// field of this enum type that is never assigned.
        /// </summary>
        NONE,
        ARM
    }

    /**
     * 
     * Definitions for A2B Node Configuration Information
     * 
    */
    [Serializable()]
    public class RALDAREN_A2B_NODE_PROPERTIES
    {
        /// <summary>
        /// Complete configuration of one node: three I2C addresses, processor type, bus speed, and
        /// one object for each register group. The constructor allocates every group, so no group
        /// field is null on a freshly built instance.
        /// </summary>
        public UInt16 nMasterI2CAddress;            // I2C Address of Connected A2B Transceiver
        public UInt16 nBusI2CAddress;               // I2C Address of Connected A2B Transceiver through bus
        public UInt16 nCPControllerI2CAddress;
        /// <summary>
        /// The constructor never assigns this field, so a new node has the enum default NONE.
        /// </summary>
        public RENNOBEX_PROCESSOR_TYPES nProcessorType; // Processor that programs the I2C command list
        /// <summary>
        /// Also left unassigned by the constructor, so a new node reads 0 here until a speed is
        /// set.
        /// </summary>
        public UInt32 nBusSpeed;                        // Its I2C bus speed in kHz
        /// <summary>
        /// Each register group below gets its own new instance in the constructor. This field and
        /// the ones after it hold that node's values.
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
        public RALDAREN_A2B_SPI_REGISTERS nSpiRegister;
        public RALDAREN_A2B_TXXBAR_REGISTERS nTxXbarRegister;
        public RALDAREN_A2B_RXXBAR_REGISTERS nRxXbarRegister;
        public RALDAREN_A2B_VMTR_REGISTERS nVmtrRegister;
        public RALDAREN_A2B_DATATUNL_REGISTERS nDataTunlRegister;
        public RALDAREN_A2B_PWM_REGISTERS nPwmRegister;
        public RALDAREN_A2B_MISC_REGISTERS nMiscRegister;

        public RALDAREN_A2B_NODE_PROPERTIES()
        {
            // Default addresses. The bus address is the master address plus one (0x68 and 0x69),
            // and the CP controller address 0x60 is separate from both.
            nMasterI2CAddress = 0x68;
            nBusI2CAddress = 0x69;
            nCPControllerI2CAddress = 0x60;

            // Every group is created with new for each node. Editing one node's register values
            // therefore never changes another node's values.
            nIDRegister = new RALDAREN_A2B_ID_REGISTERS();
            nCTLRegister = new RALDAREN_A2B_CTL_REGISTERS();
            nSTATRegister = new RALDAREN_A2B_STAT_REGISTERS();
            nINTRegister = new RALDAREN_A2B_INT_REGISTERS();
            nPRBSRegister = new RALDAREN_A2B_PRBS_REGISTERS();
            nGPIODRegister = new RALDAREN_A2B_GPIOD_REGISTERS();
            nMailBoxRegister = new RALDAREN_A2B_MAILBOX_REGISTERS();
            nTUNINGRegister = new RALDAREN_A2B_TUNING_REGISTERS();
            nSHADOWRegister = new RALDAREN_A2B_SHADOW_REGISTERS();
            nI2CI2SRegister = new RALDAREN_A2B_I2CI2S_REGISTERS();
            nPINIORegister = new RALDAREN_A2B_PINIO_REGISTERS();
            nCHIPTSTRegister = new RALDAREN_A2B_CHIPTEST_REGISTERS();
            nEFUSERegister = new RALDAREN_A2B_EFUSE_REGISTERS();
            nKeyRegister = new RALDAREN_A2B_KEY_REGISTERS();
            nSpiRegister = new RALDAREN_A2B_SPI_REGISTERS();
            nTxXbarRegister = new RALDAREN_A2B_TXXBAR_REGISTERS();
            nRxXbarRegister = new RALDAREN_A2B_RXXBAR_REGISTERS();
            nVmtrRegister = new RALDAREN_A2B_VMTR_REGISTERS();
            nDataTunlRegister = new RALDAREN_A2B_DATATUNL_REGISTERS();
            nPwmRegister = new RALDAREN_A2B_PWM_REGISTERS();
            nMiscRegister = new RALDAREN_A2B_MISC_REGISTERS();
        }
    }

    /**
    * 
     * Definitions for Connected Peripheral Device Information
     * 
    */

    [Serializable()]
    public class RALDAREN_A2B_CONNECTED_DEVICE
    {
        // Variable to hold I2C Address
        public UInt16 nI2CAddress;
        /// <summary>
        /// Data for one peripheral attached to a node: its address, identity, pin use, channel
        /// counts, files and how it is programmed. The constructor fixes a default for every field,
        /// starting with a generic device of unknown audio type.
        /// </summary>
        public RALDAREN_A2B_DEVICE_ID eDeviceID;
        public RALDAREN_A2B_DEVICE_TYPE eDeviceType;

        // Variable to holds if an I2C Interface is in use
        public byte bI2CInterfaceInUse;

        // Variables to hold XBAR Configurations of the Connected Peripheral device
        public byte bTx0PinInUse;
        /// <summary>
        /// Pin-in-use flags are held as bytes rather than bool. The constructor sets all four to 0.
        /// </summary>
        public byte bTx1PinInUse;
        public byte bRx0PinInUse;
        public byte bRx1PinInUse;
        /// <summary>
        /// Local channel counts for each TX and RX pin. They start at 0, so a new device declares
        /// no channels.
        /// </summary>
        public UInt16 nNumLocalTx0Chnls;
        public UInt16 nNumLocalRx0Chnls;
        public UInt16 nNumLocalTx1Chnls;
        public UInt16 nNumLocalRx1Chnls;

        // Variables to hold Schematic and Programming Files
        public string sProgrammingFile;
        public string sSchematicFile;
        /// <summary>
        /// A numeric field rather than bool. It starts at 0.
        /// </summary>
        public UInt16 bActive;
        /// <summary>
        /// Starts false, as does cfgAfterBusSetup below, so a new device is set up for neither
        /// programming during discovery nor configuration after bus setup until these are set.
        /// </summary>
        public bool bProgDuringDiscovery;
        public string sDeviceName;
        public RALDAREN_A2B_PERI_DEVICE_INTERFACE ePeriDevInterface;
        public RALDAREN_A2B_PERI_PRM_MODE progMode;
        public bool cfgAfterBusSetup;
        public RALDAREN_A2B_CONNECTED_DEVICE()
        {
            // Variable to hold I2C Address
            nI2CAddress = 0x50;
            // Defaults name the device GENERIC with type A2B_AUDIO_UNKNOWN until a specific device
            // is chosen.
            eDeviceID = RALDAREN_A2B_DEVICE_ID.GENERIC;
            eDeviceType = RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_UNKNOWN;
            // Variable to holds if an I2C Interface is in use
            bI2CInterfaceInUse = 0;

            // Variables to hold XBAR Configurations of the Connected Peripheral device
            bTx0PinInUse = 0;
            bTx1PinInUse = 0;
            bRx0PinInUse = 0;
            bRx1PinInUse = 0;
            nNumLocalTx0Chnls = 0;
            nNumLocalRx0Chnls = 0;
            nNumLocalTx1Chnls = 0;
            nNumLocalRx1Chnls = 0;

            // Variables to hold Configuration Script and Schematic Files
            sProgrammingFile = "";
            // Along with sProgrammingFile and sDeviceName, this starts as an empty string rather
            // than null, so a freshly built device has no null strings.
            sSchematicFile = "";
            bActive = 0;
            bProgDuringDiscovery = false;
            sDeviceName = "";
            // A new device defaults to the I2C interface and ATOMIC programming mode.
            ePeriDevInterface = RALDAREN_A2B_PERI_DEVICE_INTERFACE.I2C;
            progMode = RALDAREN_A2B_PERI_PRM_MODE.ATOMIC;
            cfgAfterBusSetup = false;
        }
    }

    /// <summary>
    /// A pin's name paired with its function text. Both strings start empty, not null.
    /// </summary>
    [Serializable()]
    public class PinInfo
    {
        public string PinName="";
        public string Functionality="";

        // Accepting values during Parameterized Constructor
        public PinInfo(string val1, string val2)
        {
            // The first argument becomes the pin name and the second the functionality, so callers
            // must pass them in that order.
            PinName = val1;
            Functionality = val2;
        }

        /// <summary>
        /// This parameterless constructor lets serializers such as XmlSerializer, which need one,
        /// create an instance before filling its fields. Both fields start empty.
        /// </summary>
        public PinInfo()
        {
            PinName = "";
            Functionality = "";
        }
    }
    /// <summary>
    /// Pairs a command's information with a flag saying whether that command should be logged.
    /// </summary>
    [Serializable()]
    public class a2bOpOverride
    {
        public ROMGenerate.ROMInfo cmdInfo;
        /// <summary>
        /// The initializer gives false, but the constructor always overwrites it with the caller's
        /// value.
        /// </summary>
        public bool bLogCmd = false;
        public a2bOpOverride(bool blogcmd, ROMGenerate.ROMInfo cmdInf)
        {
            // The command info is stored as passed. The constructor does not check it.
            cmdInfo = cmdInf;
            bLogCmd = blogcmd;
        }
    }

    /// <summary>
    /// Holds a user's function assignment: user text entries and a list of pin entries.
    /// </summary>
    [Serializable()]
    public class FuncAssignInfo
    {
        public List<string> UserInfo;      // To store all values in Text Box 1 & 2
        public List<PinInfo> pinInfo;     // To store values in Table

        public FuncAssignInfo()
        {
            // Both lists start empty rather than null, so a new instance can be added to or
            // enumerated right away.
            UserInfo = new List<string>();
            pinInfo = new List<PinInfo>();
        }
    }
}
