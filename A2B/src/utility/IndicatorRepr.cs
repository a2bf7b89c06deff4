/*
 * Condenses one node into a row of summary indicators: the worst violated rule severity, a
 * bandwidth status of 0, 1 or 2, a display label, rule counts, a part-number string and a
 * bandwidth utilization percentage. All values are derived once in the constructor from pNode. The
 * bandwidth status comes from two BWRepr instances, one per side, and BWInfoVerbose turns that
 * status into text.
 */
namespace A2B.utility;

using NodeProperties;
using System;
using System.Linq;

[Serializable]
public class IndicatorRepr
{
    private int nodeRule_Absoluted;

    private int nodebandwidth_Absoluted;

    private string nodeInfo_Absoluted;

    private int numberOfRules_Absoluted;

    private int numberOfViolations_Absoluted;

    private double BwUtilization_Absoluted;

    private string partNum_Absoluted;

    public int nodeRule
    {
        get
        {
            return nodeRule_Absoluted;
        }
        set
        {
            nodeRule_Absoluted = value;
        }
    }

    public int nodebandwidth
    {
        get
        {
            return nodebandwidth_Absoluted;
        }
        set
        {
            nodebandwidth_Absoluted = value;
        }
    }

    public string nodeInfo
    {
        get
        {
            return nodeInfo_Absoluted;
        }
        set
        {
            nodeInfo_Absoluted = value;
        }
    }

    public int numberOfRules
    {
        get
        {
            return numberOfRules_Absoluted;
        }
        set
        {
            numberOfRules_Absoluted = value;
        }
    }

    public int numberOfViolations
    {
        get
        {
            return numberOfViolations_Absoluted;
        }
        set
        {
            numberOfViolations_Absoluted = value;
        }
    }

    public double BwUtilization
    {
        get
        {
            return BwUtilization_Absoluted;
        }
        set
        {
            BwUtilization_Absoluted = value;
        }
    }

    /// <summary>
    /// Computed from nodebandwidth on each read: 0 gives "OK", 1 gives "Possible", and any other
    /// value gives "Not Possible". Assignments are discarded.
    /// </summary>
    public string BWInfoVerbose
    {
        get
        {
            if (nodebandwidth == 0)
            {
                return "OK";
            }
            if (nodebandwidth == 1)
            {
                return "#Bandwidth issue in bit: Possible";
            }
            return "#Bandwidth issue in bit: Not Possible";
        }
        set
        {
        }
    }

    public string partNum
    {
        get
        {
            return partNum_Absoluted;
        }
        set
        {
            partNum_Absoluted = value;
        }
    }

    public IndicatorRepr(A2B.NodeProperties.ADI_A2B_NODE pNode, bool dispByName)
    {
        // A guard of at least 20 is required only in a direction that carries bandwidth. With
        // nDwnBWA 0, the threshold is 0, so a zero guard passes.
        int minDwnGuardA = ((pNode.BWInfo.nDwnBWA == 0) ? 0 : 20);
        int minDwnGuardB = ((pNode.BWInfo.nDwnBWB == 0) ? 0 : 20);
        int minUpGuardA = ((pNode.BWInfo.nUpBWA == 0) ? 0 : 20);
        int minUpGuardB = ((pNode.BWInfo.nUpBWB == 0) ? 0 : 20);
        // Severity 1 is checked first, so it wins when a node has violations of both severity 1
        // and severity 2. Compliant results never count.
        if (pNode.validationRes.Any((nodevalidationRes x) => !x.compliance && ValidationDB.NoderuleDB[x.ruleKey].ruleSeverity == 1))
        {
            nodeRule = 1;
        }
        else if (pNode.validationRes.Any((nodevalidationRes x) => !x.compliance && ValidationDB.NoderuleDB[x.ruleKey].ruleSeverity == 2))
        {
            nodeRule = 2;
        }
        else
        {
            nodeRule = 0;
        }
        BWRepr bwReprA = new BWRepr(pNode.BWInfo, "A", pNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS);
        BWRepr bwReprB = new BWRepr(pNode.BWInfo, "B", pNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS);
        // A negative guard on either side gives 2. The status is 0 only when all four guards meet
        // their thresholds. Anything else gives 1; for example, a guard of 10 on a side with
        // nonzero bandwidth.
        if (bwReprA.bwres == "not possible" || bwReprB.bwres == "not possible")
        {
            nodebandwidth = 2;
        }
        else if (bwReprA.dwnstreamguard >= minDwnGuardA && bwReprA.upstreamguard >= minUpGuardA && bwReprB.dwnstreamguard >= minDwnGuardB && bwReprB.upstreamguard >= minUpGuardB)
        {
            nodebandwidth = 0;
        }
        else
        {
            nodebandwidth = 1;
        }
        if (dispByName)
        {
            nodeInfo = pNode.NodeName;
        }
        else
        {
            // The label is "M" for the master type. Otherwise it is "S" plus the low 8 bits of
            // nID, so nID 0x105 gives "S5".
            nodeInfo = ((pNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER) ? "M" : ("S" + (pNode.nID & 0xFF)));
        }
        numberOfRules = pNode.validationRes.Count;
        numberOfViolations = pNode.validationRes.Count((nodevalidationRes x) => !x.compliance);
        // The enum name is shown without its prefix, and names lacking the prefix are left
        // unchanged.
        partNum = pNode.ePartNum.ToString().Replace("AD2425W_Device_", "");
        // The larger of the A/B down values is added to the larger of the up values, scaled to a
        // percentage of 1024 and rounded to 2 places. For example, 300 and 212 give 50, and 100
        // and 0 give 9.77.
        BwUtilization = Math.Round((Math.Max(pNode.BWInfo.nDwnBWA, pNode.BWInfo.nDwnBWB) + Math.Max(pNode.BWInfo.nUpBWA, pNode.BWInfo.nUpBWB)) * 100 / 1024.0, 2);
    }
}
