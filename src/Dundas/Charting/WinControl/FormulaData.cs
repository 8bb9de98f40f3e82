/*
 * Holds formula settings for a chart: a flag for whether empty points are ignored, and a check
 * that several series line up point for point. CheckSeriesAlignment compares each series with the
 * next one, first by point count and then by the X value at each index. At the first mismatch it
 * throws an ArgumentException naming both series.
 */
namespace Dundas.Charting.WinControl
{
    using System;
    using App.ChartStyling;

    public class FormulaData : ChartElement
    {
        /// <summary>
        /// Defaults to true and is only read and written through IgnoreEmptyPoints.
        /// </summary>
        private bool ignoreEmptyPoints = true;
        public FormulaData() {

        }

        /// <summary>
        /// With zero or one series nothing is compared. Only adjacent pairs are checked, so for A,
        /// B, C it checks A against B, then B against C.
        /// </summary>
        internal void CheckSeriesAlignment(Series[] series) {
            if (series.Length > 1)
            {
                for (int i = 0; i < (series.Length - 1); i++)
                {
                    if (series[i].Points.Count != series[i + 1].Points.Count)
                    {
                        string[] messageParts = new string[] { StringDecoder.TextResources.Decode("ᒼᓎᓛᓒᓎᓜᒉᒐ"), series[i].Name, StringDecoder.TextResources.Decode("ᒐᒉᓊᓗᓍᒉᒼᓎᓛᓒᓎᓜᒉᒐ"), series[i + 1].Name, StringDecoder.TextResources.Decode("ᒐᒉᒶᒾᒼᒽᒉᓋᓎᒉᓊᓕᓒᓐᓗᓎᓍᒉᓝᓘᒉᓙᓎᓛᓏᓘᓛᓖᒉᓝᓑᓎᒉᓘᓙᓎᓛᓊᓝᓒᓘᓗᒗᒉᒽᓑᓎᒉᓜᓎᓛᓒᓎᓜᒉᓌᓞᓛᓛᓎᓗᓝᓕᓢᒉᓑᓊᓟᓎᒉᓊᒉᓍᓒᓏᓏᓎᓛᓎᓗᓝᒉᓗᓞᓖᓋᓎᓛᒉᓘᓏᒉᓍᓊᓝᓊᒉᓙᓘᓒᓗᓝᓜᒗ") };
                        throw new ArgumentException(string.Concat(messageParts));
                    }
                    // Runs only after the counts match, so index j is valid in both series.
                    for (int j = 0; j < series[i].Points.Count; j++)
                    {
                        // Uses exact equality, so X values of 1.0 and 1.0000001 count as a
                        // mismatch.
                        if (series[i].Points[j].XValue != series[i + 1].Points[j].XValue)
                        {
                            string[] valueMessageParts = new string[] { StringDecoder.TextResources.Decode("ᒼᓎᓛᓒᓎᓜᒉᒐ"), series[i].Name, StringDecoder.TextResources.Decode("ᒐᒉᓊᓗᓍᒉᒼᓎᓛᓒᓎᓜᒉᒐ"), series[i + 1].Name, StringDecoder.TextResources.Decode("ᒐᒉᒶᒾᒼᒽᒉᓋᓎᒉᓊᓕᓒᓐᓗᓎᓍᒉᓝᓘᒉᓙᓎᓛᓏᓘᓛᓖᒉᓝᓑᓎᒉᓘᓙᓎᓛᓊᓝᓒᓘᓗᒗᒉᒽᓑᓎᒉᓜᓎᓛᓒᓎᓜᒉᓌᓞᓛᓛᓎᓗᓝᓕᓢᒉᓑᓊᓟᓎᒉᓍᓒᓏᓏᓎᓛᓎᓗᓝᒉᓁᒉᓟᓊᓕᓞᓎᓜᒗ") };
                            throw new ArgumentException(string.Concat(valueMessageParts));
                        }
                    }
                }
            }
        }

        public bool IgnoreEmptyPoints {
            get {
                return this.ignoreEmptyPoints;
            }
            set {
                this.ignoreEmptyPoints = value;
            }
        }
    }
}
