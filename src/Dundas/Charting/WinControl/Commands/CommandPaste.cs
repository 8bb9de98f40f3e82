using System;
using System.Text;
using System.Windows.Forms;
namespace Dundas.Charting.WinControl.Commands
{
	/// <summary>
	/// Descendant of <see cref="CommandExecutor"/> providing paste data functionality.
	/// </summary>
	internal class CommandPaste : CommandExecutor
	{
		/// <summary>
		/// Constructs CommandPaste.
		/// </summary>
		internal CommandPaste():base( ChartCommandType.Paste)
			{
				
			}

		#region Overrides
		/// <summary>
		/// Executes command.
		/// </summary>
		/// <param name="cmd">Command initiator.</param>
		/// <param name="selectedObject">Command target.</param>
		/// <param name="parameters">Command parameters.</param>
		/// <returns>CommandResult instance.</returns>
        override internal CommandResult Execute(Command cmd, object selectedObject, string parameters)
        {
            if (cmd.ChartUI == null)
            {
                return new CommandResult(false, ChartUI.GetStringRes("CommandChartNotInitialized"));
            }
            Chart chart = cmd.ChartUI.ChartObject;
			
			// Only CSV data held as a MemoryStream is read; any other clipboard content leaves the
			// chart unchanged and still reports success.
			IDataObject clipData = Clipboard.GetDataObject();		
			
			// try to load data table
			object dataTable = clipData != null ? clipData.GetData( DataFormats.CommaSeparatedValue ) : null;
			if( dataTable != null && dataTable is System.IO.MemoryStream )
			{
				System.IO.MemoryStream ms = ((System.IO.MemoryStream)dataTable);
				byte[] byteArr = new byte[ms.Length];
				ms.Read( byteArr, 0, (int)ms.Length );
				string dataStr = new string( System.Text.Encoding.UTF8.GetChars( byteArr ) );
				// convert the dataStr into a table
				string[] records = dataStr.Split( '\n' );

				Series series = new Series();
				try
				{	
					foreach( string record in records )
					{
						// Records of two characters or fewer, such as blank lines or a stray "\r",
						// are skipped.
						if( record.Length > 2 )
						{				
							if( record.IndexOf( ",")!=-1 )
							{
								// Text before the first comma must parse as a double; everything
								// after it, "\r" removed, is passed as the Y value string.
								string pointX = record.Substring( 0, record.IndexOf( ","));
								string pointY = record.Substring( record.IndexOf( "," )+1).Replace("\r","");
								DataPoint point = new DataPoint( Double.Parse( pointX ), pointY );
								series.Points.Add( point );
							}
							else
							{
								// A non-empty record without a comma aborts the whole paste, and
								// the partly built series is discarded.
								throw new ApplicationException( ChartUI.GetStringRes( "CommandPasteErrorFormat") );
							}
						}
					}

					if( series.Points.Count > 0 )
					{
						bool foundValid = false;
						// Tries "Series1" up to "Series" plus count+1; with n series at most n
						// names can be taken, so a free name is normally found.
						for( int i = 1; i < chart.Series.Count+2; ++i )
						{
							if( chart.Series.GetIndex( "Series" + i.ToString() ) == -1 )
							{
								series.Name = "Series" + i.ToString();
								foundValid = true;
								break;
							}
						}
						if( foundValid )
						{
							// The new series copies chart type, Y values per point, X indexing and chart
							// area from the first series so it is drawn alongside it.
							if( chart.Series.Count > 0)
							{
								series.ChartType = chart.Series[0].ChartType;
								series.YValuesPerPoint = chart.Series[0].YValuesPerPoint;
								series.XValueIndexed = chart.Series[0].XValueIndexed;
								series.ChartArea = chart.Series[0].ChartArea;
							}
							chart.Series.Add( series );
						}
						else
						{
							throw new ApplicationException( ChartUI.GetStringRes("CommandPasteErrorSeriesName") );
						}
					}
				}
				catch( Exception ex )
				{
					return new CommandResult(false, ex.Message );
				}
			}

			return new CommandResult();
		}
		#endregion
	}
}
