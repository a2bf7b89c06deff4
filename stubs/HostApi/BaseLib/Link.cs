// Stand-in for the host's schematic link (Analog.BaseLib): the link drawn between two pins, and
// the cell label text. Written from the plug-in's calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using Northwoods.Go;

namespace Analog.BaseLib
{
    /// <summary>A link between two pins; cells may set its pens.</summary>
    [Serializable]
    public class BaseLink : GoLink
    {
        public BaseLink()
        {
            Pen = new Pen(Color.Black, 1);
            HighlightPen = new Pen(Color.Orange, 3);
        }

        /// <summary>The text shown as the link's tooltip when <see cref="CustomToolTipEnabled"/>.</summary>
        public string CustomToolTip { get; set; }

        public bool CustomToolTipEnabled { get; set; }

        public override string GetToolTip(GoView view)
        {
            return CustomToolTipEnabled ? CustomToolTip : null;
        }

        /// <summary>The connections this link makes: itself once both its ends are joined.</summary>
        public List<IGoLink> Links
        {
            get
            {
                List<IGoLink> l = new List<IGoLink>();
                if (FromPort != null && ToPort != null) l.Add(this);
                return l;
            }
        }

        public override void Paint(Graphics g, GoView view)
        {
            CalculateStroke();
            if (PointsCount < 2) return;
            PointF[] pts = new PointF[PointsCount];
            for (int i = 0; i < pts.Length; i++) pts[i] = GetPoint(i);
            if (HighlightPen != null) g.DrawLines(HighlightPen, pts);
            g.DrawLines(Pen ?? Pens.Black, pts);
        }
    }

    /// <summary>A cell's label that keeps the size its first text gave it.</summary>
    [Serializable]
    public class BaseCellText : GoText
    {
        protected override bool AutoResizes
        {
            get { return false; }
        }
    }
}
