/*
 * Registers a stock chart type whose open and close values are drawn as candlesticks by handing
 * that mark style to the base class; its icon is loaded from the registry's resource manager under
 * the type's Name plus a fixed suffix.
 */
using Dundas.Charting.WinControl.ChartTypes;
using System.Drawing;

namespace App.ChartStyling
{
    internal class CandleStickChartType : StockChartTypeBase
    {
        public CandleStickChartType()
            : base(StockOpenCloseMarkStyle.CandleStick)
        {
            auv = true;
        }

        public override string Name
        {
            get
            {
                return StringDecoder.Decode("");
            }
        }

        public override Image GetImage(ChartTypeRegistry registry)
        {
            return (Image)registry.ResourceManager.GetObject(Name + StringDecoder.Decode("ᒬᓑᓊᓛᓝᒽᓢᓙᓎ"));
        }
    }
}
