/*
 * Declares two plain classes of public fields with no methods, constructors or checks, so every
 * field holds zero or null until a caller sets it. Neither class refers to the other.
 */
using System.Windows.Forms;

namespace A2B
{
    /// <summary>
    /// Every member is a float except ASideUpslots and BsideDwnslots, which are int counts, so a
    /// new instance reads as all zeros.
    /// </summary>
    class PowerCalcOutPuts
    {
        public float Ivout1;
        public float Ivout2;
        public float Ivin;
        public float Vin;
        public float Vnode;
        public float Ia;
        public float Ib;
        public float NodePowerDis;
        public float ConnectionRsum;
        public float IBRXVDD;
        public float IBTXVDD;
        public float IARXVDD;
        public float IATXVDD;
        public float IABTRXVDDIddle;
        public int ASideUpslots;
        public int BsideDwnslots;
        public float AsideUpstreamlevel;
        public float BsideDwnstreamlevel;
        public float Rbetween;
    }

    /// <summary>
    /// nodeName is the only reference field and stays null unless set. Each float, including Vout1
    /// and Vout2, starts at 0.
    /// </summary>
    class PowerCalcParams 
    {
        public string nodeName;
        public float fVoltageRegulatorM;
        public float fCableLength;
        public float  fSwitchOnResistance;
        public float  fIovdd;
        public float  fPeripheralCurrent1;
        public float  fPeripheralCurrent2;
        public float  fIOSupplyRegulator;
        public float  nupPllActive;
        public float  nupVinq;
        public float  nupLvdsTx;
        public float  nupLvdsRx;
        public float  nupDigitalLogic;
        public float  nupCableResistance;
        public float  nupSchottKey;
        public float Vout1;
        public float Vout2;
        public float  fConnectionResistance;
        public float  fIVRegPeri;
        public float fVDoide1;
        public float fVDoide3;
        public float  fILvdsTRxIddle;
        public float  fInRush;
    }
}
