using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Drawing.Design;
using System.Drawing.Imaging;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Specialized;
using System.Drawing.Drawing2D;
using Dundas.Charting.WinControl;
using Dundas.Charting.WinControl.Utilities;

namespace Dundas.Charting.WinControl.Commands
{
	/// <summary>
	/// Internal class representing financial indicators related chart commands.
	/// </summary>
	/// 
	internal class CommandFinancialIndicators : CommandExecutor
	{
		/// <summary>
		/// Cached XML document : we won't need to read it more than once.
		/// </summary>
		private static XmlDocument _frmXml = null;

		// This is just to make the code more readable.
		private string formulaName = string.Empty;

		private SmartClientXmlFormatSerializer serializer = null;

		/// <summary>
		/// Constructor.
		/// </summary>
		internal CommandFinancialIndicators( ChartCommandType type ) : base( type )
		{
			// This is just to make the code more readable.
			this.EvalName();
		}

		#region CommandExecutor class members overrides

		/// <summary>
		/// Evaluates Name property from Type.
		/// </summary>
		internal void EvalName()
		{
			// Formula names are the enum name split before each capital letter, so MovingAverage
			// becomes "Moving Average", which is the form matched against the XML name element.
			string name = this.type.ToString();

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			
			foreach(char c in name )
			{
				// The length check keeps a leading capital from getting a space in front of it;
				// every later capital, including each letter of a run, gets a space.
				if(char.IsUpper(c) && sb.Length > 0 )
					sb.Append( ' ');
				sb.Append(c);
			}
			
			formulaName = sb.ToString();
		}

		/// <summary>
		/// Returns command type.
		/// </summary>
		/// <returns>Command type.</returns>
		protected internal override CommandInterfaceType GetCommandIType()
		{
			// Only the group entry acts as a container; every indicator command is a plain leaf
			// item.
			if( this.Type == ChartCommandType.FinancialIndicatorsGroup) return CommandInterfaceType.Container;
			else return base.GetCommandIType();
		}

		/// <summary>
		/// Returns command popup style.
		/// </summary>
		/// <returns>Command popup style.</returns>
		protected internal override CommandPopupStyle GetCommandPopupStyle()
		{
			if( this.Type == ChartCommandType.FinancialIndicatorsGroup) return CommandPopupStyle.Menu;
			else return base.GetCommandPopupStyle();
		}

		/// <summary>
		/// Returns sub-command types.
		/// </summary>
		/// <returns>Array of command types.</returns>
		protected internal override ChartCommandType[] GetSubCommandTypes()
		{
			if( this.Type == ChartCommandType.FinancialIndicatorsGroup)
			{
				// The order here is the order the items appear in the popup menu.
				return new ChartCommandType[]
					{
						ChartCommandType.MovingAverage,
						ChartCommandType.ExponentialMovingAverage,
						ChartCommandType.TriangularMovingAverage,
						ChartCommandType.WeightedMovingAverage,
						ChartCommandType.Forecasting,
						ChartCommandType.TypicalPrice,
						ChartCommandType.MedianPrice,
						ChartCommandType.WeightedClose,
						ChartCommandType.Envelopes,
						ChartCommandType.BollingerBands,
						ChartCommandType.ErrorBar
					};
			}
			else return base.GetSubCommandTypes();
		}

		/// <summary>
		/// Sets default properties.
		/// </summary>
		protected override void SetDefaultItems()
		{
			// This is just to make the code more readable.
			this.EvalName();

			// Base defaults run first, and text or description is filled from resources only when
			// still empty, so explicitly set values are kept.
			base.SetDefaultItems();

			if( this.type != ChartCommandType.FinancialIndicatorsGroup)
			{
				if(this.text == string.Empty)
				{
					this.text = CommandFinancialIndicators.GetFormulaDisplayText(this.type);
				}
				if(this.description == string.Empty)
				{
					this.description = CommandFinancialIndicators.GetFormulaDescriptionText(this.type);
				}
			}
		}


		/// <summary>
		/// Returns image name
		/// </summary>
		/// <returns>Image name</returns>
		protected override string GetImageName()
		{
			// Get image name from embedded data
			string name = this.type.ToString();
			// Build embedded image name
			string imageName = string.Format(
				System.Globalization.CultureInfo.InvariantCulture,
				"{0}.{1}::{2}",
				typeof(ChartUI).Namespace,
				"SourceCode.Commands.Images",
				name);
			return imageName;
		}

		#endregion


		#region Static methods

		/// <summary>
		/// Returns formula display name.
		/// </summary>
		/// <param name="commandType">Name of the formula.</param>
		/// <returns>Formula display name.</returns>
		internal static string GetFormulaDisplayText(ChartCommandType commandType)
		{
			string name = commandType.ToString();			
			// The resource key is the enum name plus a suffix, for example "BollingerBands.Text",
			// so each indicator needs Text, Description and Short entries.
			return ChartUI.GetStringRes( name + ".Text" );
		}

		
		/// <summary>
		/// Returns formula display description.
		/// </summary>
		/// <param name="name">Name of the formula.</param>
		/// <returns>Formula display description.</returns>
		internal static string GetFormulaDescriptionText(ChartCommandType commandType)
		{
			string name = commandType.ToString();			
			return ChartUI.GetStringRes( name + ".Description" );
		}

		
		/// <summary>
		/// Returns formula short display text.
		/// </summary>
		/// <param name="name">Name of the formula.</param>
		/// <returns>Formula short display text.</returns>
		internal static string GetFormulaShortText(ChartCommandType commandType)
		{
			string name = commandType.ToString();			
			return ChartUI.GetStringRes( name + ".Short" );
		}


		/// <summary>
		/// Static initialization - we read the formulas XML only once.
		/// </summary>
		private static XmlDocument GetXmlData()
		{
			// The document is loaded on first use and shared by all instances; this check is not
			// synchronized across threads.
			if( _frmXml == null )
			{
				// Read the XML document which contains the formulas description.
				_frmXml = new XmlDocument();
				System.IO.Stream frmStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream( typeof(ChartUI).Namespace +".SourceCode.Commands.formulas.xml");
				_frmXml.Load( frmStream );
			}
			
			return _frmXml;
		}

		#endregion

		#region Private methods
		
		/// <summary>
		/// This method parse the input series list into a string
		/// array of the series names and return it.
		/// </summary>
		/// <param name="outputSeries"></param>
		/// <returns></returns>
		private string[] ParseSeriesNames( string outputSeries )
		{
			// Some formulas have multiple output series.
			string[] outputSeriesNames = outputSeries.Split(',');
			// Each entry has the form "name:field", for example "S_MovingAverage:Y"; only the part
			// before the first colon is kept.
			for( int k=0; k<outputSeriesNames.Length; k++ )
				outputSeriesNames[k] = outputSeriesNames[k].Split(':')[0];

			return outputSeriesNames;
		}

		/// <summary>
		/// Returns formula name.
		/// </summary>
		/// <returns>Formula name,</returns>
		private string GetFormulaName()
		{
			return this.type.ToString();
		}

		/// <summary>
		/// Returns the number of Y values needed for this specific indicator : this should be used to validate 
		/// the incoming source series.
		/// </summary>
		/// <returns></returns>
		internal virtual int GetNeededYDepth()
		{
			return GetNeededYDepth( this.type );
		}
		
		/// <summary>
		/// Returns formula name.
		/// </summary>
		/// <param name="commandType">Chart command type.</param>
		/// <returns>Formula name,</returns>
		private static string GetFormulaName( ChartCommandType commandType )
		{
			string name = commandType.ToString();			
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			
			foreach(char c in name )
			{
				if(char.IsUpper(c) && sb.Length > 0 )
					sb.Append( ' ');
				sb.Append(c);
			}
			
			return sb.ToString();
		}

		/// <summary>
		/// Returns needed Y depth parameter from XML document.
		/// </summary>
		/// <param name="commandType">Command type.</param>
		/// <returns>Needed Y depth parameter.</returns>
		internal static int GetNeededYDepth( ChartCommandType commandType )
		{
			// Locates the correct formula parameters from the XML.
			string formulaName = CommandFinancialIndicators.GetFormulaName(commandType);
			// -1 is returned when the formula is not in the XML or its last input names no number,
			// so the YValuesPerPoint comparison then always passes.
			int neededYDepth = -1;

			XmlElement rootElem = CommandFinancialIndicators.GetXmlData().DocumentElement;
			// The formula name is placed in the XPath inside single quotes, so a name containing a
			// quote would break the query.
			XmlNode formulaNode = rootElem.SelectSingleNode( "//formula[name='"+ formulaName +"']"  );
			if( formulaNode != null )
			{
				string inputList = formulaNode.SelectSingleNode("input").InnerText;
				string[] inputs = inputList.Split(',');
				// The depth comes from the last input entry only, for example "in:Y3" gives 3 and
				// "in:Y" gives -1.
				string neededYDepthStr = inputs[inputs.Length-1].Replace("in:Y", "");
				if( neededYDepthStr != string.Empty )
					neededYDepth = int.Parse(neededYDepthStr);
			}
			return neededYDepth;
		}
		
		/// <summary>
		/// Setup and create a financial indicator for the specified input series
		/// depending on the type of financial indicator.
		/// </summary>
		/// <param name="chart">Parent chart object.</param>
		/// <param name="formulaName">String of the type of financial indicator to apply.</param>
		/// <param name="inputSeriesName">Input series name.</param>
		/// <param name="registry">Series formula registry.</param>
		/// <param name="externalParams">outside param that may influence the default behavior </param>
		/// <param name="seriesColor">Output series color.</param>
		/// <param name="lineWidth">Output series line width.</param>
		/// <param name="formulaParam">Returned formula parameters.</param>
		private void SetupSeries(
			Chart chart, 
			string formulaName, 
			string inputSeriesName, 
			SeriesFormulaRegistry registry, 
			string externalParams, 
			Color seriesColor,
			int lineWidth,
			out string formulaParam)
		{						
			Series inputSeries = chart.Series[inputSeriesName];
			
			XmlElement rootElem			= CommandFinancialIndicators.GetXmlData().DocumentElement;
			XmlNode formulaNode			= rootElem.SelectSingleNode( "//formula[name='"+ formulaName +"']"  );

			int startPeriod				= 1;
			string paramList			= string.Empty;
			formulaParam				= string.Empty;

			// Default period depends on the X values range of the input series
			double dDef = 1.0; 
			// Despite their names, these hold the points with the largest and smallest X value.
			DataPoint maxY = chart.Series[inputSeriesName].Points.FindMaxValue("X");
			DataPoint minY = chart.Series[inputSeriesName].Points.FindMinValue("X");

			if (maxY != null && minY != null && maxY.XValue == 0.0 && minY.XValue == 0.0) 
			{
				// All X values at zero means the points are in index order, so the range comes
				// from the count, for example 57 points give 57/10 = 5 with integer division.
				dDef = chart.Series[inputSeriesName].Points.Count / 10; //all point values are 0, that means sequential order, 
			} 
			else 
			{
				// With X values, the range sets the default, for example X from 0 to 230 gives
				// 23.0.
				dDef = (maxY.XValue - minY.XValue) / 10; 
			}
			// The period is rounded down to a multiple of 5, for example 23.0 gives 20 and 5 gives
			// 5; anything below 5 gives 0, which the parameter loop raises to 1.
			startPeriod = (int)(dDef/5) * 5;
									
			// outputSeries are created dynamically here usign the name of the selected input series
			// i.e. for the close price 'Bollinger Bands (Close)'
			// Reading all the definition from the XML
			foreach( XmlNode nodeParam in formulaNode.SelectNodes("parameter") )
			{
				// Parameters are joined with commas in the order they appear in the XML, so the
				// order must match what the formula expects.
				if ( paramList != String.Empty )
					paramList += ",";
				// Apply period value here		
				if(nodeParam.SelectSingleNode("name").InnerText == "period")
				{
					// Only the parameter named "period" gets the computed value; every other
					// parameter takes its XML default.
					paramList += Math.Max(1, startPeriod).ToString();
				}
				else
					paramList += nodeParam.SelectSingleNode("default").InnerText;				

			}

			// External parameters replace the whole computed list and are written with ";" as the
			// separator, so the semicolons are turned into commas here.
			if (externalParams != String.Empty) 
				paramList = externalParams.Replace(";", ","); //now we are using ";" as delimiter to avoid conflicts with formulas that have "," as parameters

			// Convert commas, as in ',' into '\,'
			formulaParam		= paramList.Replace(",","\\,");
			string strOutput	= inputSeriesName + "_" + this.type.ToString();

			// Every "in" in the XML input is replaced by the series name, so a series name that
			// itself contains "in" is used as is.
			string input		= formulaNode.SelectSingleNode("input").InnerText.Replace( "in", inputSeriesName );
			// Output series are named "<input>_<CommandType>", which is the same name the error
			// bar command uses for its own series.
			string output		= formulaNode.SelectSingleNode("output").InnerText.Replace("out", strOutput );
			formulaName			= formulaNode.SelectSingleNode("name").InnerText.Replace(" ", "");
			string type			= formulaNode.SelectSingleNode("type").InnerText;
				
			// Commas inside each value are escaped so the stored description can itself be a
			// comma-separated key=value list.
			formulaParam		= string.Format( "input={0}, output={1}, formula={2}, params={3}", 
				input.Replace(",","\\,"), 
				output.Replace(",","\\,"), 
				formulaName,  
				formulaParam );
				
			string strShortType = CommandFinancialIndicators.GetFormulaShortText(this.type);			

			if (formulaNode.SelectSingleNode("zerobased") != null)
			{
				bool useZeroBased	= formulaNode.SelectSingleNode("zerobased").InnerText == "true";
			}
			//OK now applying the formula itself - Calculate and Draw the formula.
			chart.DataManipulator.StartFromFirst = true;
			
			// Disable indexed X value for this operation.						
			bool bXValueIndexed		= chart.Series[inputSeriesName].XValueIndexed;
			try
			{
				// X indexing is switched off only while the formula runs; the finally block
				// restores the original flag even when the formula fails.
				chart.Series[inputSeriesName].XValueIndexed = false;
			
				FinancialFormula formula		=
					(FinancialFormula) Enum.Parse(typeof(FinancialFormula), formulaName, true );

				chart.DataManipulator.FormulaFinancial(
					formula,
					paramList,
					input,
					output);
						
				// An output series with no points counts as a failure, which turns it into the
				// ApplicationException below.
				foreach( string ser in this.ParseSeriesNames(output) )
					if( chart.Series[ser].Points.FindMaxValue() == null )
						throw new SystemException("There is no output data.");
			} 
			catch( System.SystemException ex )
			{
				// Every system failure is rethrown with the formula name in front, and Execute
				// shows that message to the user.
				throw  (new System.ApplicationException( String.Format( "Formula {0} : {1}", formulaName, ex.Message ) ));
			}
			finally
			{
				chart.Series[inputSeriesName].XValueIndexed = bXValueIndexed;
			}
		
			// Configure the output series.
			string[] outputSeriesNames = this.ParseSeriesNames(output);
			try
			{
				// Consecutive duplicate names are skipped because several outputs can write to the
				// same series; duplicates that are not next to each other are processed again.
				for( int index=0; index<outputSeriesNames.Length; index++ )
				{
					// Skip repeated series names
					if( index > 0 && outputSeriesNames[index] == outputSeriesNames[index-1] )
						continue;

					string serName	= outputSeriesNames[index];
					Series ser		= chart.Series[serName];

					// The chart type comes from the XML type element and must parse as a
					// SeriesChartType name.
					ser.Type			= (SeriesChartType)Enum.Parse(typeof(SeriesChartType), type, true);
					ser.XValueIndexed	= inputSeries.XValueIndexed;
					
					// Setting series order
					if( "area,range".IndexOf(type.ToLower() ) != -1 )
					{
						chart.Series.Remove(ser);
						chart.Series.Insert(chart.Series.IndexOf(inputSeries), ser);
					}

					// check if the source has x values and if not make the new series without it
					if (maxY != null && minY != null && maxY.XValue == 0.0 && minY.XValue == 0.0) 
					{
						//remod Y values
						DataPointCollection pts = ser.Points;
						// When the input has no X values, the output X values are cleared too so
						// both series line up by index.
						foreach (DataPoint pt in pts)
						{
							pt.XValue = 0;
						}
					}

					ser.LegendText			= String.Format( "{0} ({1})", strShortType,chart.Series[inputSeriesName].GetCaption());
					ser.ShowInLegend		= true;
					ser.ChartArea			= inputSeries.ChartArea;
					ser.Legend				= inputSeries.Legend;

					// Registering the output series ties it to the input series and command type,
					// which later runs use to find and replace it.
					registry.AddFormulaInfo( inputSeries, ser, this.type.ToString(), formulaParam );
				}
			}
			catch
			{
				// Remove the output series on failure
				for( int index=0; index<outputSeriesNames.Length; index++ )
				{
					// On failure, every output series is removed before the exception is rethrown,
					// so no partial indicator is left on the chart.
					if( index > 0 && outputSeriesNames[index] == outputSeriesNames[index-1] )
						continue;

					Series ser = chart.Series[outputSeriesNames[index]];
					chart.Series.Remove(ser);
				}
				throw;
			}
						
		}
		
		#endregion
		
		#region Support for the command/Context properties/state transitions
		/// <summary>
		///  Returns true if the command supports state : it depends on the selected item
		///  This method is used by the designer to set initial state, and also when the command is
		///  executed, to implement the interactive command
		/// </summary>
		/// <returns></returns>
		internal override bool IsSupportState()
		{
			return true;
		}

		/// <summary>
		/// Returns the enabled property of the command depending on the selected object and the current state
		/// </summary>
		/// <param name="cmd"></param>
		/// <param name="context"></param>
		/// <returns></returns>
		internal override bool GetEnableState( Command cmd, object context, string parameters )
		{
			
			// let,s try to use all the context objects
			if (this.type == ChartCommandType.FinancialIndicatorsGroup)
				return true;

			// The series comes first from the merged context and, when that is empty, from the
			// chart's selected series; in both cases it must have at least the number of Y values
			// the formula needs.
			ArrayList c = CreateMergeContext( cmd, context, parameters, ContextElementType.Series );
									
			if ( c.Count != 0 ) 
			{
				ObjectInfo objInfo = null;
				foreach (ObjectInfo ci in c)
				{
					// This indicator can be applied only to a Series
					if (ci.ElementType == ContextElementType.Series)
					{
						objInfo = ci;
						break;
					}
				}
				Series ser;
				if (objInfo != null) 
				{
					ser = objInfo.Series;
					if( this.CanApplyFormulaToSeries( ser ) )
						return ser.YValuesPerPoint >= this.GetNeededYDepth();
				}
			}
			else
			{
				c = GetChartElements(cmd, ContextElementType.Series, true);
				if (c.Count > 0)
				{
					if( this.CanApplyFormulaToSeries( ((ObjectInfo)c[0]).Series ) ) 
						return ((ObjectInfo)c[0]).Series.YValuesPerPoint >= this.GetNeededYDepth();
				}
			}
			return false;
		}

		private SmartClientXmlFormatSerializer GetSerializer()
		{
			if( this.serializer == null )
			{
				this.serializer = new SmartClientXmlFormatSerializer();
				// Only appearance properties are copied between series, so styling carries over to
				// a recalculated series while the data does not.
				serializer.SerializableContent = "*.Back*, *.Border*, *.Line*, *.Palette, *.Font*, *.Color, *.Shadow*, *.MarkerColor, *.MarkerBorderColor, *.MarkerImage, *.MarkerImageTranspColor, *.AntiAliasing, *.FontColor";
				// Loading does not reset properties first, so any property missing from the stream
				// keeps its current value.
				serializer.ResetWhenLoading	= false;
			}
			return this.serializer;
		}
					
		/// <summary>
		/// Gets graphic attributes of the existing formula series and saves them in the stream
		/// </summary>
		/// <param name="reg"></param>
		/// <param name="series"></param>
		internal void GetFormulaAttrubutes(SeriesFormulaRegistry reg, Series series, Stream stream)
		{
			SeriesFormulaRegistry.FormulaInfo info = reg.GetFormulaInfoNoInspect( series, this.type.ToString() );
			if (info != null)
			{
				GetSerializer().Serialize( info.FormulaSeries, stream );
			}
		}

		/// <summary>
		/// Applies the saved graphic attributes to the series
		/// </summary>
		/// <param name="reg"></param>
		/// <param name="series"></param>
		internal void ApplyFormulaAttrubutes(SeriesFormulaRegistry reg, Series series, Stream stream)
		{
			SeriesFormulaRegistry.FormulaInfo info = reg.GetFormulaInfoNoInspect( series, this.type.ToString() );
			// An empty stream means there was no earlier series, so the new series keeps its
			// defaults.
			if (info != null && stream.Length > 0)
			{
				stream.Position = 0;
				GetSerializer().Deserialize( info.FormulaSeries, stream );
			}
		}

		
		
		#endregion
		
		#region Support fo serialization
		
		/// <summary>
		/// This is used to check if the specificed series is applicable for certain financial indicator groups. 
		/// </summary>
		/// <param name="series"></param>
		internal bool CanApplyFormulaToSeries( Series series )
		{
			if(series == null
				|| series.Type == SeriesChartType.ErrorBar
				|| series.Type == SeriesChartType.Bar
				|| series.Type == SeriesChartType.Doughnut
				|| series.Type == SeriesChartType.Funnel
				|| series.Type == SeriesChartType.Gantt
				|| series.Type == SeriesChartType.Kagi
				|| series.Type == SeriesChartType.Pie
				|| series.Type == SeriesChartType.PointAndFigure
				|| series.Type == SeriesChartType.Polar
				|| series.Type == SeriesChartType.Pyramid
				|| series.Type == SeriesChartType.Radar
				|| series.Type == SeriesChartType.Renko
				|| series.Type == SeriesChartType.StackedBar
				|| series.Type == SeriesChartType.StackedBar100
				|| series.Type == SeriesChartType.ThreeLineBreak)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Applies the command to the selected series
		/// </summary>
		/// <param name="cmd"></param>
		/// <param name="selectedObject"></param>
		/// <param name="parameters"></param>
		/// <returns></returns>
		internal override CommandResult Execute( Command cmd, object selectedObject, string parameters )
		{
			CommandResult commandResult = base.Execute( cmd, selectedObject, parameters );

			if( commandResult.IsSuccess ) 
			{
				try 
				{
					ArrayList c = this.CreateMergeContext( cmd, selectedObject, parameters, ContextElementType.Series );
					StringDictionary args	= CommandExecutor.ParseParams(parameters);

					// If context is not found try using selected objects.
					if (c.Count == 0)
						c = GetChartElements(cmd, ContextElementType.Series, true );
					
					foreach( ObjectInfo dataObject in c ) 
					{																		
						SeriesFormulaRegistry reg		= cmd.ChartUI.SeriesFormulaRegistry;
						Chart chart						= cmd.ChartUI.ChartObject;
						Series inputSeries				= dataObject.Series;
						string formulaParam				= string.Empty;

						if( this.CanApplyFormulaToSeries( inputSeries ) )
						{
							if ( args.ContainsKey("params") ) 
								formulaParam				= args["params"];

							if (inputSeries != null)
							{												
								// Saving graphic attributes of the existing formula series
								string s = string.Empty;
								MemoryStream stream	= new MemoryStream();
								try
								{
									// The old series styling has to be captured before that series
									// is removed below; otherwise there is nothing to copy onto
									// the new one.
									GetFormulaAttrubutes(reg, inputSeries, stream);
								
									// if existing formula series -> delete it first
									if (reg.IsPresentFormula(inputSeries, this.type.ToString()))
									{								
										SeriesFormulaRegistry.FormulaInfo info = reg.GetFormulaInfo( inputSeries, this.type.ToString() );
										if (dataObject != null)
										{
											chart.Series.Remove( info.FormulaSeries );
											reg.DeleteFormulaInfo( inputSeries, this.type.ToString() );
										}
									}						
												
									// The formulaName field holds the spaced display form built by
									// EvalName, which is the form matched against the XML.
									SetupSeries(chart, formulaName, inputSeries.Name, reg, formulaParam, Color.Empty, 3, out s);
									// Applying graphic attributes of saved formula series to the new one
									ApplyFormulaAttrubutes(reg, inputSeries, stream);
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
					}
				} 
				catch( Exception ex )
				{
					// Any failure for any series stops the loop and is reported as a failed
					// result; series processed before it stay on the chart.
					return new CommandResult( false, ex.Message );
				}
			}

			return commandResult;
		}

#endregion
	}
}
