/*
 * Builds a per-side snapshot of bandwidth figures from a node's BW_Info, reading the A fields when
 * the side is "A" and the B fields for any other side string. If that side has no positive nDSData
 * or nUSData, every numeric field is zeroed. Otherwise the bit counts, margins and delay are
 * copied, and the remaining fields are filled from BwCalcConsts. The constructor then sets bwres
 * from the signs of the two guards, and IndicatorRepr reads that result for sides A and B.
 */
namespace A2B.utility;

using System;
using A2B.calc;

[Serializable]
public class BWRepr
{
    /// <summary>
    /// Each private field only backs the public property of the same stem. The constructor sets all
    /// of them, so no field is left at its default after construction.
    /// </summary>
    private string TrxSide_Absoluted;

    private int dwnstreambits_Absoluted;

    private int upstreambits_Absoluted;

    private int dwnstreamguard_Absoluted;

    private int upstreamguard_Absoluted;

    private int scfbits_Absoluted;

    private int srfbits_Absoluted;

    private int dsdelay_Absoluted;

    private int dsturnaround_Absoluted;

    private int usturnaround_Absoluted;

    private string bwres_Absoluted;

    public string TrxSide
    {
        get
        {
            return TrxSide_Absoluted;
        }
        set
        {
            TrxSide_Absoluted = value;
        }
    }

    public int dwnstreambits
    {
        get
        {
            return dwnstreambits_Absoluted;
        }
        set
        {
            dwnstreambits_Absoluted = value;
        }
    }

    public int upstreambits
    {
        get
        {
            return upstreambits_Absoluted;
        }
        set
        {
            upstreambits_Absoluted = value;
        }
    }

    public int dwnstreamguard
    {
        get
        {
            return dwnstreamguard_Absoluted;
        }
        set
        {
            dwnstreamguard_Absoluted = value;
        }
    }

    public int upstreamguard
    {
        get
        {
            return upstreamguard_Absoluted;
        }
        set
        {
            upstreamguard_Absoluted = value;
        }
    }

    public int scfbits
    {
        get
        {
            return scfbits_Absoluted;
        }
        set
        {
            scfbits_Absoluted = value;
        }
    }

    public int srfbits
    {
        get
        {
            return srfbits_Absoluted;
        }
        set
        {
            srfbits_Absoluted = value;
        }
    }

    public int dsdelay
    {
        get
        {
            return dsdelay_Absoluted;
        }
        set
        {
            dsdelay_Absoluted = value;
        }
    }

    public int dsturnaround
    {
        get
        {
            return dsturnaround_Absoluted;
        }
        set
        {
            dsturnaround_Absoluted = value;
        }
    }

    public int usturnaround
    {
        get
        {
            return usturnaround_Absoluted;
        }
        set
        {
            usturnaround_Absoluted = value;
        }
    }

    public string bwres
    {
        get
        {
            return bwres_Absoluted;
        }
        set
        {
            bwres_Absoluted = value;
        }
    }

    /// <summary>
    /// Every value is computed once here. The properties can still be overwritten later, but bwres
    /// is not recomputed when they are.
    /// </summary>
    public BWRepr(A2B.NodeProperties.BW_Info res, string trxSide, int respcycle)
    {
        TrxSide = trxSide;
        // The comparison is exact and ordinal, so any other value, including null or "a", takes
        // the B branch.
        if (trxSide == "A")
        {
            // One positive direction is enough to take this branch. For example, nDSDataA 0 and
            // nUSDataA 8 copies the real figures, with 0 for dwnstreambits.
            if (res.nDSDataA > 0 || res.nUSDataA > 0)
            {
                dwnstreambits = res.nDSDataA;
                upstreambits = res.nUSDataA;
                scfbits = BwCalcConsts.Scf;
                srfbits = BwCalcConsts.Srf;
                dwnstreamguard = res.nDSMarginA;
                upstreamguard = res.nUSMarginA;
                dsdelay = res.nDSDelayA;
                dsturnaround = BwCalcConsts.TT;
                usturnaround = BwCalcConsts.TT;
            }
            else
            {
                // With no data on this side, the guards are 0. The check at the end therefore
                // reports "possible" for an unused side.
                dwnstreambits = 0;
                upstreambits = 0;
                scfbits = 0;
                srfbits = 0;
                dwnstreamguard = 0;
                upstreamguard = 0;
                dsdelay = 0;
                dsturnaround = 0;
                usturnaround = 0;
            }
        }
        else if (res.nDSDataB > 0 || res.nUSDataB > 0)
        {
            dwnstreambits = res.nDSDataB;
            upstreambits = res.nUSDataB;
            scfbits = BwCalcConsts.Scf;
            srfbits = BwCalcConsts.Srf;
            dwnstreamguard = res.nDSMarginB;
            // Only side B adds nUSTDMIdleB to its upstream guard. For example, a margin of -3 plus
            // an idle value of 5 gives 2, which is not negative, so the side still counts as
            // possible.
            upstreamguard = res.nUSMarginB + res.nUSTDMIdleB;
            dsdelay = res.nDSDelayB;
            dsturnaround = BwCalcConsts.TT;
            usturnaround = BwCalcConsts.TT;
        }
        else
        {
            dwnstreambits = 0;
            upstreambits = 0;
            scfbits = 0;
            srfbits = 0;
            dwnstreamguard = 0;
            upstreamguard = 0;
            dsdelay = 0;
            dsturnaround = 0;
            usturnaround = 0;
        }
        // IndicatorRepr compares against these exact strings. Changing the text here would
        // silently stop it from detecting the failing case.
        if (dwnstreamguard < 0 || upstreamguard < 0)
        {
            bwres = "not possible";
        }
        else
        {
            bwres = "possible";
        }
    }
}
