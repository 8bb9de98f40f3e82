namespace Dundas.Charting.WinControl.ChartTypes
{
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using System.Drawing.Drawing2D;

    /// <summary>
    /// Collection of variables, which represent segment information, including point data
    /// like location, height, and width at the top and bottom. This also includes other
    /// information like continuance of a neighboring segment.
    /// </summary>
    internal class FunnelSegmentInfo
    {
        #region Segment Attributes

        /// <summary>
        /// Data point.
        /// </summary>
        public DataPoint Point;

        /// <summary>
        /// Point index.
        /// </summary>
        public int PointIndex;

        /// <summary>
        /// Segment location.
        /// </summary>
        public float Location;

        /// <summary>
        /// Segment height.
        /// </summary>
        public float Height;

        /// <summary>
        /// Segment width at the top.
        /// </summary>
        public float StartWidth;

        /// <summary>
        /// Segment width at the bottom.
        /// </summary>
        public float EndWidth;

        /// <summary>
        /// Boolean value indicating whether there is a segment at the top.
        /// </summary>
        public bool NothingOnTop;

        /// <summary>
        /// Boolean value indicating whether there is a segment on the bottom.
        /// </summary>
        public bool NothingOnBottom;

        #endregion


    }
}
