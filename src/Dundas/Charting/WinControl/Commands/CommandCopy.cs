using System;
using System.Collections;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Dundas.Charting.WinControl.Commands
{
	/// <summary>
	/// Descendant of <see cref="CommandExecutor"/> offering copy to clipboard functionality.
	/// </summary>
	internal class CommandCopy : CommandExecutor, ICommandChartReadOnly
	{
		/// <summary>
		/// Constructs CommandCopy.
		/// </summary>
		internal CommandCopy( ):base( ChartCommandType.Copy )
		{
			
		}

		#region Helper Methods

        /// <summary>
        /// Copy image to clipboard.
        /// </summary>
        /// <param name="chart">Chart instance.</param>
        /// <param name="dataObject">DataObject instance.</param>
		private void CopyImage(Chart chart, DataObject dataObject)
        {
			using( System.IO.MemoryStream ms = new System.IO.MemoryStream() )
			{
 				 // The chart is rendered to BMP in memory, and the Bitmap is built from the stream
 				 // before the stream is disposed.
 				 chart.SaveAsImage( ms, ChartImageFormat.Bmp );
				 dataObject.SetData(new Bitmap(ms));
			}
		}


        /// <summary>
        /// Copy text to clipboard.
        /// </summary>
        /// <param name="chart">Chart instance.</param>
        /// <param name="dataObject">DataObject instance.</param>
        /// <param name="context">ObjectInfo instance.</param>
        /// <returns>True if operation successfull.</returns>
		private bool CopyCSV(Chart chart, DataObject dataObject, ObjectInfo context )
		{
			// A context without a series adds nothing to the clipboard object, and false is
			// returned.
			Series series = context.Series;
			if( series != null )
			{
				System.Text.StringBuilder sb = new System.Text.StringBuilder();
                string strVal = string.Empty;
				foreach(DataPoint dp in series.Points)
				{
					// Add X value with appropriate formatting
                    strVal = App.ChartStyling.LabelFormatter.FormatLabel(dp.series.chart, dp,dp.XValue, string.Empty, dp.series.XValueType, ChartElementType.DataPoint);
					// Each row is "x,y1,y2,...", with X and Y values formatted by the series' own
					// value types.
					sb.AppendFormat( "{0},", strVal );
					//copy Y values
					for( int i = 0; i < dp.YValues.Length; ++i )
					{
						strVal = App.ChartStyling.LabelFormatter.FormatLabel(dp.series.chart, dp,dp.YValues[i], string.Empty, dp.series.YValueType, ChartElementType.DataPoint);
						sb.AppendFormat( "{0}",strVal);
						// No comma follows the last Y value, so a point with Y values 1 and 2 at X
						// 5 gives "5,1,2".
						if( i < dp.YValues.Length - 1 ) 
						{
							sb.Append( "," );
						}
					}
					sb.Append( System.Environment.NewLine );
				}

				byte[] byteArr = System.Text.Encoding.UTF8.GetBytes( sb.ToString() );
				System.IO.MemoryStream ms = new System.IO.MemoryStream( byteArr );
				// The CSV goes onto the clipboard as a UTF-8 stream under the CommaSeparatedValue
				// format, which CommandPaste reads back.
				dataObject.SetData( DataFormats.CommaSeparatedValue, ms );
				
				return true;
			}
			return false;
		}
		#endregion

		#region Overrides

        /// <summary>
        /// Execute command..
        /// </summary>
        /// <param name="cmd">Command initiator.</param>
        /// <param name="selectedObject">Command target.</param>
        /// <param name="parameters">Command parameters.</param>
        /// <returns>CommandResult instance.</returns>
		override internal CommandResult Execute( Command cmd, object selectedObject, string parameters )
		{
            if (cmd.ChartUI == null)
            {
                return new CommandResult(false, ChartUI.GetStringRes("CommandChartNotInitialized"));
            }
            Chart chart = cmd.ChartUI.ChartObject;

			DataObject clip = new DataObject();
			
			//copy image
			CopyImage( chart, clip );
			
			//copy annotation and CSV of selected (or clicked) series
			ObjectInfo context = null;
			// The selected or clicked series comes first; without one, the first series of the
			// chart is used.
			ArrayList list = CreateMergeContext( cmd, selectedObject, parameters, ContextElementType.Series );
			
			if( list.Count > 0 )
			{
				context = (ObjectInfo) list[0];
			}
			else if( chart.Series.Count > 0 )
			{
				context = ObjectInfo.Get( chart.Series[0], chart );
			}
			else
			{
				context = null;
			}

			if( context != null )
			{
				CopyCSV( chart, clip,context );

				// The image is always added first, so formats are present whenever the image copy
				// succeeded, even for an empty series.
				if( clip.GetFormats().Length > 0 )
				{
					Clipboard.SetDataObject( clip );
					return new CommandResult();
				}
				else
				{
					return new CommandResult(false, ChartUI.GetStringRes( "CommandInvalidObjects", type.ToString() ) );
				}
			}
			else
			{
				// do nothing for empty context
				return new CommandResult();
			}
		}
		#endregion
	}
}
