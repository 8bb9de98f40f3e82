using System;
using System.Collections;
using System.IO;
using System.IO.Compression;
using System.Drawing.Design;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Drawing.Drawing2D;
using Dundas.Charting.WinControl;
using Dundas.Charting.WinControl.Utilities;

namespace Dundas.Charting.WinControl.Commands
{
	/// <summary>
	/// Internal class representing the error bar financial indicator command.
	/// </summary>
	internal class CommandErrorBarFinancialIndicator : CommandFinancialIndicators
	{

		/// <summary>
		/// Constructor.
		/// </summary>
		internal CommandErrorBarFinancialIndicator() : base( ChartCommandType.ErrorBar )
		{
			// This is just to make the code more readable.
			this.EvalName();
		}


		internal override CommandResult Execute( Command cmd, object selectedObject, string parameters )
		{
			// This override does not call the base Execute, so it does not check the base result
			// before running.
			CommandResult commandResult = new CommandResult();

			ArrayList c = this.CreateMergeContext( cmd, selectedObject, parameters, ContextElementType.Series );

			// If context is not found try using selected objects.
			if (c.Count == 0)
				c = GetChartElements(cmd, ContextElementType.Series, true );
	

			foreach( ObjectInfo dataObject in c ) 
			{																		
				SeriesFormulaRegistry reg		= cmd.ChartUI.SeriesFormulaRegistry;
				Chart chart						= cmd.ChartUI.ChartObject;
				Series series					= dataObject.Series;
				
				// The error bar is built by hand rather than from the formula XML, but the same
				// registry key lets it be replaced and restyled like the other indicators.
				if( null != series && CanApplyFormulaToSeries( series ) )
				{
				
					MemoryStream stream	= new MemoryStream();
					
					try 
					{
					
						GetFormulaAttrubutes(reg, series, stream);
								
						// if existing formula series -> delete it first
						if (reg.IsPresentFormula(series, this.type.ToString()))
						{								
							SeriesFormulaRegistry.FormulaInfo info = reg.GetFormulaInfo( series, this.type.ToString() );
						
							if (info != null)
							{
								chart.Series.Remove( info.FormulaSeries );
								reg.DeleteFormulaInfo( series, this.type.ToString() );
							}
						}						

						// create the error bar series
						Series s = new Series( series.Name+"_"+this.type.ToString() );
						s.ChartType			= "ErrorBar";
						
						s.ChartArea		= series.ChartArea;

						// Non-empty parameters replace all custom attributes, so the three
						// defaults below are applied only when no parameters are given.
						if( parameters != null && parameters != string.Empty )
							s.CustomAttributes	= parameters;
						else
						{
							// By default the standard error is computed from the Y values of the
							// source series and drawn on both sides.
							s["ErrorBarSeries"]	=   series.Name +":Y";
							s["ErrorBarType"]	= "StandardError";
							s["ErrorBarStyle"]	= "Both";
						}
						s.LegendText		= String.Format( "{0} ({1})", "Error Bar", series.GetCaption() );

						chart.Series.Add(s);

						// ",formula=ErrorBar" is appended to the stored description so the formula
						// can be identified from it.
						reg.AddFormulaInfo( series, s, this.type.ToString(), s.CustomAttributes +",formula=ErrorBar" );
					
						// Applying graphic attributes of saved formula series to the new one
						ApplyFormulaAttrubutes(reg, series, stream);
					} 
					finally
					{
						if(stream != null)
						{
							stream.Dispose();
						}
					}
				}
			}

			return commandResult;
		}

	}
}
