namespace Dundas.Charting.WinControl
{
	using System;
	using System.Data;
	using System.Data.OleDb;
	using System.Data.SqlClient;
	using System.Windows.Forms;
	using System.Xml;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.IO;
	using System.Collections;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Reflection;
	using System.Globalization;
	using Microsoft.Win32;
	
	#region Chart image class

	/// <summary>
	/// Special control class that is used by Chart control to save its appearance to image file.
	/// </summary>
	public class ChartImage : Dundas.Charting.WinControl.ChartPicture
	{
		#region Fields

		// Member variables
		internal bool	dataBound = false;
		private int		_compression = 0;
		private object	_dataSource = null;

		#endregion Fields

		#region Constructor

		/// <summary>
		/// ChartImage default constructor.
		/// </summary>
		/// <param name="container">A component collection.</param>
		public ChartImage( IServiceContainer container )
			: base( container )
		{
		}

		#endregion Constructor
		#region Properties

		/// <summary>
		/// Data source used to populate series data.
		/// </summary>
		/// <remarks>
		/// Only following Data Sources are supported: AnyObjectsCollection, DataView, 
		/// DataTable, DataSet, SqlCommand, OleDbCommand, SqlDataAdapter and OleDbDataAdapter.
		/// </remarks>
		[
		Bindable(true),
		Category("Data"),
		DefaultValue(null),
		Description("The data source used to populate series data. Series ValueMember properties must be also set."),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Utilities.SerializationVisibility(Utilities.SerializationVisibility.Hidden),
		TypeConverter(typeof(Design.ChartDataSourceConverter))
		]
		public object DataSource 
		{ 
			get { return _dataSource; }
			set 
			{
				// Only a change of reference resets dataBound. Assigning the same object again
				// does not force a rebind.
				if(_dataSource != value)
				{
					_dataSource = value;
					dataBound = false;
				}
			}
		}

		/// <summary>
		/// Compression of image.
		/// </summary>
		[
		Bindable(true),
		Category("Image"),
		DefaultValue(0),
		Description("Image compression value.")
		]
		public int Compression
		{
			get { return this._compression; }
			set 
			{
				// The range is inclusive: both 0 and 100 are accepted.
				if(value < 0 || value > 100)
				{
					throw(new ArgumentOutOfRangeException("Compression", "Compression has to be in 0 - 100 range."));
				}
				
				this._compression = value;
			}
		}

		#endregion Properties
		#region Methods

		/// <summary>
		/// Saves the chart as a metafile into specified stream.
		/// </summary>
		/// <param name="imageStream">Stream used to save chart image.</param>
		/// <param name="emfType">Metafile type.</param>
		public void SaveIntoMetafile(Stream imageStream, EmfType emfType)
		{
			// The metafile needs a reference device context, taken here from a throwaway bitmap of
			// the chart's size. That handle must stay acquired until the metafile is disposed, so
			// ReleaseHdc comes after metafile.Dispose below.
			Bitmap bitmap = new Bitmap(this.Width, this.Height);
			Graphics graph = Graphics.FromImage(bitmap);
			IntPtr hdc = graph.GetHdc();
			// The frame is the chart's full pixel size, so a 400x300 chart records a 400x300 pixel
			// frame into imageStream.
			Metafile metafile = new Metafile(imageStream, hdc, new Rectangle(0,0,this.Width, this.Height), MetafileFrameUnit.Pixel, emfType);
			Graphics metafileGraphics = Graphics.FromImage(metafile);
			if (this.BorderSkinAttributes.SkinStyle != BorderSkinStyle.None) 
			{
				// With a border skin, the drawing is clipped to the chart rectangle so the skin
				// cannot draw outside the recorded frame.
				metafileGraphics.Clip = new Region(new Rectangle(0, 0, this.Width, this.Height));
			}
			// This static flag is set only for the duration of this Paint call and cleared right
			// after, so other renders are not affected by it.
			ChartPictureConverter.isClipboadFormatMetaFile = true;
			Paint(metafileGraphics, false);
			ChartPictureConverter.isClipboadFormatMetaFile = false;

			// Add a comment
			byte[] comment = {86, 101, 120, 111, 114, 32, 67, 104, 97, 114, 116};
			// The comment is added while the metafile graphics are still open. Records are only
			// written before metafileGraphics is disposed.
			try
			{
				metafileGraphics.AddMetafileComment(comment);
			}
			catch(NotImplementedException)
			{
				// libgdiplus (Mono) records no metafile comments; the metafile is kept without it.
			}

			// Clenup
			metafileGraphics.Dispose();
			metafile.Dispose();
			graph.ReleaseHdc(hdc);
			graph.Dispose();
			bitmap.Dispose();
		}

		/// <summary>
		/// Gets chart image as a bitmap.
		/// </summary>
		/// <returns>Bitmap object which has the same size as chart - it contains chart image.</returns>
		public Bitmap GetImage()
		{
			// The caller owns the returned bitmap and must dispose it. Only the temporary Graphics
			// is disposed here.
			Bitmap			image = new Bitmap( this.Width , this.Height );
			Graphics		graph = Graphics.FromImage( image );

			// The toolbar takes no space in an image of the chart
			this.isSavingImage = true;
			this.Paint( graph, false );
			this.isSavingImage = false;

			graph.Dispose();
			graph = null;

			return( image );
		}

		/// <summary>
		/// Writes chart image as an SVG document.
		/// </summary>
		/// <param name="svgTextWriter">XmlTextWriter object for the SVG document.</param>
		/// <param name="documentTitle">Document title.</param>
		/// <param name="resizable">Indicates whether or not the SVG image will be resizable.</param>
		/// <param name="preserveAspectRatio">Indicates whether or not the SVG image will preserve the aspect ratio when it is resized.</param>
		public void GetSvgImage(System.Xml.XmlTextWriter svgTextWriter, string documentTitle, bool resizable, bool preserveAspectRatio)
		{
            // Disable soft shadows while rendering
            bool previousSoftShadows = this.SoftShadows;
            // Soft shadows are turned off for the SVG pass and the previous value is put back
            // afterwards. The bitmap only supplies a Graphics; the output goes to svgTextWriter.
            this.SoftShadows = false;
			using( Bitmap image = new Bitmap( this.Width , this.Height ) )
			{
				using( Graphics graph = Graphics.FromImage( image ) )
				{
					this.Paint( graph,false, RenderingType.Svg, svgTextWriter, null, documentTitle, resizable, preserveAspectRatio );
				}
			}
            // Restore soft shadows setting
            this.SoftShadows = previousSoftShadows;
		}

		/// <summary>
		/// Checks if the object can be used as a chart data source.
		/// </summary>
		/// <param name="dataSource">Data source to check.</param>
		/// <returns>Returns true if selected object can be used as a chart data source.</returns>
		internal static bool IsBindableSource( object dataSource )
		{
			// IEnumerable is tested first, so any collection passes. IListSource is matched by
			// interface name, so a type implementing an interface of that name from any namespace
			// also passes.
			if(dataSource is IEnumerable || 
				dataSource is DataSet || 
				dataSource is DataView || 
				dataSource is DataTable ||
				dataSource is OleDbCommand || 
				dataSource is SqlCommand ||
				dataSource is OleDbDataAdapter || 
				dataSource is SqlDataAdapter || 
				dataSource.GetType().GetInterface("IListSource") != null)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// This method retrieves a collection of available data source members from a data source.
		/// </summary>
		/// <param name="dataSource">Data source object.</param>
		/// <param name="usedForYValue">This parameter is used to filter only the GetFieldType equals typeof(string) types.</param>
		internal static ArrayList GetDataSourceMemberNames(object dataSource, bool usedForYValue)
		{
			ArrayList dataSourceMemberNames = new ArrayList();

			if(dataSource != null)
			{
				try
				{
					#region IListSource Unwrapping
					// An IListSource is replaced by its list before the type checks below. If
					// unwrapping throws, the original object is kept and examined as is.
					if(dataSource.GetType().GetInterface("IListSource") != null)
					{
						try
						{
							MethodInfo getListMethod = dataSource.GetType().GetMethod("GetList");
							if(getListMethod != null)
							{
								if(getListMethod.GetParameters().Length == 1)
								{
									// For the one-parameter GetList overload, a resolver is
									// created by name from the data source's own assembly. The
									// "true" argument makes a missing type throw, and that
									// exception is swallowed by the catch below.
									Type resolverType = dataSource.GetType().Assembly.GetType("System.Data.DataListResolver", true);
									ConstructorInfo resolverConstructor = resolverType.GetConstructor(new Type[0]);
									dataSource = getListMethod.Invoke(dataSource, new object[1] { resolverConstructor.Invoke(new object[0]) });
								}
								else
								{
									dataSource = getListMethod.Invoke(dataSource, new object[0]);
								}
							}
						}
						catch
						{
							// do nothing if unwrapping failed
						}
					}
					#endregion // IListSource Unwrapping

					DataTable dataTable = null;
					
					#region Data Source Conversions
					if(dataSource is DataTable)
					{
						dataTable = (DataTable)dataSource;
					}
					else if(dataSource is DataView)
					{
						dataTable = ((DataView)dataSource).Table;
					}
					else if(dataSource is DataSet && ((DataSet)dataSource).Tables.Count > 0)
					{
						dataTable = ((DataSet)dataSource).Tables[0];
					}
					else if(dataSource is OleDbDataAdapter)
					{
						dataTable = new DataTable();
						// FillSchema loads columns only, without rows, so member names come from
						// the adapter's mapped schema and no data is fetched.
						dataTable = ((OleDbDataAdapter)dataSource).FillSchema(dataTable, SchemaType.Mapped);
					}
					else if(dataSource is SqlDataAdapter)
					{
						dataTable = new DataTable();
						dataTable = ((SqlDataAdapter)dataSource).FillSchema(dataTable, SchemaType.Mapped);
					}
					else if(dataSource is OleDbDataReader)
					{
						for(int index=0;index<((OleDbDataReader)dataSource).FieldCount;index++)
						{
							if(!usedForYValue || ((OleDbDataReader)dataSource).GetFieldType(index) != typeof(string))	//cannot use the fields of the string type for YValue
							{
								dataSourceMemberNames.Add(((OleDbDataReader)dataSource).GetName(index));
							}
						}
					}
					else if(dataSource is SqlDataReader)
					{
						for(int index=0;index<((SqlDataReader)dataSource).FieldCount;index++)
						{
							if(!usedForYValue || ((SqlDataReader)dataSource).GetFieldType(index) != typeof(string))	//cannot use the fields of the string type for YValue
							{
								dataSourceMemberNames.Add(((SqlDataReader)dataSource).GetName(index));
							}
						}
					}
					else if(dataSource is OleDbCommand)
					{
						OleDbCommand oleDbCommand = (OleDbCommand)dataSource;
						if(oleDbCommand.Connection != null)
						{
							oleDbCommand.Connection.Open();
							OleDbDataReader reader = oleDbCommand.ExecuteReader();
							// Names are collected only when the command returns at least one row.
							// An empty result yields no names, so the list falls back to the
							// single empty entry.
							if(reader.Read())
							{
								for(int index=0;index<reader.FieldCount;index++)
								{
									if(!usedForYValue || reader.GetFieldType(index) != typeof(string))	//cannot use the fields of the string type for YValue
									{
										dataSourceMemberNames.Add(reader.GetName(index));
									}
								}
							}
							reader.Close();
							oleDbCommand.Connection.Close();
						}
					}
					else if(dataSource is SqlCommand)
					{
						SqlCommand sqlCommand = (SqlCommand)dataSource;
						if(sqlCommand.Connection != null)
						{
							sqlCommand.Connection.Open();
							SqlDataReader reader = sqlCommand.ExecuteReader();
							if(reader.Read())
							{
								for(int index=0;index<reader.FieldCount;index++)
								{
									if(!usedForYValue || reader.GetFieldType(index) != typeof(string))	//cannot use the fields of the string type for YValue
									{
										dataSourceMemberNames.Add(reader.GetName(index));
									}
								}
							}
							reader.Close();
							sqlCommand.Connection.Close();
						}
					}

					#endregion // Data Source Conversions

					#region Data Table
					// A DataTable found above takes precedence. The ITypedList and IEnumerable
					// branches run only when neither a table nor a reader or command produced
					// names.
					if(dataTable != null)
					{
						foreach(DataColumn dataColumn in dataTable.Columns)
						{
							if(!usedForYValue || dataColumn.DataType != typeof(string))	//cannot use the fields of the string type for YValue
							{
								dataSourceMemberNames.Add(dataColumn.ColumnName);
							}
						}
					}
					#endregion // DataTable

					#region ITypedList
					else if(dataSourceMemberNames.Count == 0 && dataSource is ITypedList)
					{
						foreach(PropertyDescriptor property in ((ITypedList)dataSource).GetItemProperties(null))
						{
							if(!usedForYValue || property.PropertyType != typeof(string))	//cannot use the fields of the string type for YValue
							{
								dataSourceMemberNames.Add(property.Name);
							}
						}
					}
					#endregion // ITypedList

					#region IEnumerable
					else if(dataSourceMemberNames.Count == 0 && dataSource is IEnumerable)
					{
						IEnumerator enumerator1 = ((IEnumerable)dataSource).GetEnumerator();
						enumerator1.Reset();
						// Member names come from the properties of the first item only. An empty
						// collection makes Current throw, which the outer catch swallows.
						enumerator1.MoveNext();
						foreach(PropertyDescriptor property in TypeDescriptor.GetProperties(enumerator1.Current))
						{
							if(!usedForYValue || property.PropertyType != typeof(string))	//cannot use the fields of the string type for YValue
							{
								dataSourceMemberNames.Add(property.Name);
							}
						}
					}
					#endregion // IEnumerable
				}
				catch(Exception)
				{
					// Exception ignored
				}

				// Empty column
				if(dataSourceMemberNames.Count == 0)
				{
					// A non-null source always yields at least one entry, an empty string when
					// nothing was found. A null source returns an empty list.
					dataSourceMemberNames.Add("");
				}
			}

			// Return name of group columns
			return dataSourceMemberNames;
		}

		/// <summary>
		/// Convert DataSource property to Points property.
		/// </summary>
		internal void BindDataSource()
		{
			// Mark data source as bound
			this.dataBound = true;

			// Check if data source was set
			object dataSourceObject = this.DataSource;
			if(dataSourceObject != null)
			{
				ArrayList validSeries = null;

				// For data adapters use their select command
				if(dataSourceObject is OleDbDataAdapter)
				{
					// An adapter is bound through its SelectCommand, so it falls into the command
					// branch below and is read with a forward-only reader.
					dataSourceObject = ((OleDbDataAdapter)dataSourceObject).SelectCommand;
				}
				else if(dataSourceObject is SqlDataAdapter)
				{
					dataSourceObject = ((SqlDataAdapter)dataSourceObject).SelectCommand;
				}

				// DataSet use it's first table
				if(dataSourceObject is DataSet && ((DataSet)dataSourceObject).Tables.Count > 0)
				{
					// For a DataSet only the first table is bound, through a view made by the
					// set's DefaultViewManager. A DataSet with no tables matches no branch here
					// and ends up binding nothing.
					dataSourceObject = ((DataSet)dataSourceObject).DefaultViewManager.CreateDataView(((DataSet)dataSourceObject).Tables[0]);
				}
				else if(dataSourceObject is DataTable)
				{
					dataSourceObject = new DataView((DataTable)dataSourceObject);
				}
				else if(dataSourceObject is OleDbCommand)
				{
					OleDbCommand oleDbCommand = (OleDbCommand)dataSourceObject;
					// The connection is opened for this read and closed afterwards.
					oleDbCommand.Connection.Open();
					OleDbDataReader reader = oleDbCommand.ExecuteReader();
					this.BindSeriesPoints(reader, validSeries);
					reader.Close();
					oleDbCommand.Connection.Close();
					return;
				}
				else if(dataSourceObject is SqlCommand)
				{
					SqlCommand sqlCommand = (SqlCommand)dataSourceObject;
					sqlCommand.Connection.Open();
					SqlDataReader reader = sqlCommand.ExecuteReader();
					this.BindSeriesPoints(reader, validSeries);
					reader.Close();
					sqlCommand.Connection.Close();
					return;
				}
				else
				{
					// A source that is neither IList nor IEnumerable becomes null here, and
					// BindSeriesPoints then does nothing.
					if(dataSourceObject is IList)
						dataSourceObject = dataSourceObject as IList;
					else
						dataSourceObject = dataSourceObject as IEnumerable;
				}
				
				// Bind series to the enumerable data source
				this.BindSeriesPoints(dataSourceObject as IEnumerable, validSeries);
			}
		}

		/// <summary>
		/// Creates series data from data source.
		/// </summary>
		/// <param name="enumerable">Enumerable data source.</param>
		/// <param name="validSeries">Only those series will be populated with data.</param>
		internal void BindSeriesPoints(IEnumerable enumerable, ArrayList validSeries)
		{
			// With validSeries null, every chart series is a candidate. During web rendering, only
			// series with Y value members are candidates.
			if(enumerable != null && Common != null)
			{
				// Create list of series which will be converted
				if(validSeries == null)
				{
					validSeries = new ArrayList();
					foreach(Series series in Common.Chart.Series )
					{
						// On web rendering only series with Y value members are bound
						if( Common.Chart.is_active_web_rendering())
						{
							if( series.ValueMembersY.Length > 0 )
								validSeries.Add( series );
						}
						else
						{
							validSeries.Add(series);
						}
					}
				}

				// Clear points
				foreach( Series series in validSeries )
				{
					// Only series with an X or Y member are cleared and filled. Series without
					// members keep their existing points.
					if(series.ValueMemberX.Length > 0 || series.ValueMembersY.Length > 0)
					{
						series.Points.Clear();
					}
				}

				// Add points
				System.Collections.IEnumerator enumerator = enumerable.GetEnumerator();
				// A DbEnumerator from a data reader is forward only, so Reset is not attempted on
				// it. Reset failures on other enumerators are ignored.
				if(enumerator.GetType() != typeof(System.Data.Common.DbEnumerator))
				{
					// Needed for some collections (Boxable.Collections.AnyObjectsCollection)
					try
					{
						enumerator.Reset();
					}
					catch(Exception)
					{
						// ignored
					}
				}

				bool	nextPoint = true;
				bool	firstPoint = true;

				// The body runs once more after MoveNext returns false. The member checks below
				// still run on that pass, so a bad ValueMembersY throws even for an empty source,
				// but no point is added.
				do
				{
					// Get next data point
					nextPoint = enumerator.MoveNext();

					foreach(Series series in validSeries)
					{
						if(series.ValueMemberX.Length > 0 || series.ValueMembersY.Length > 0)
						{
							//Utilize a replace function so that commas don't get treated as 
							//delimitters for a split function, but instead they are saved as
							//commas in data strings
							string[] YMembers = null;

							if(series.ValueMembersY.Length > 0)
							{		
								// Members are comma separated and trimmed. For example, "Sales,
								// Cost" gives ["Sales", "Cost"].
								YMembers = series.ValueMembersY.Replace("/comma", ",").Split(',');
								for(int i = 0; i < YMembers.Length; i++)
								{
									YMembers[i] = YMembers[i].Replace(",", "/comma").Trim();
								}
							}

							// String can't be used as a data source
							if(enumerable is string)
							{
								throw(new ArgumentException("A string cannot be used as a data source.", "dataSource"));
							}

							// Check number of Y value members
							if(YMembers == null || YMembers.GetLength(0) > series.YValuesPerPoint)
							{
								throw(new ArgumentOutOfRangeException("ValueMembersY", "Too many Y value members. The series accepts only " + series.YValuesPerPoint.ToString(CultureInfo.InvariantCulture) + " Y values per point."));
							}

							if(nextPoint)
							{
								#region Setup AxisLabel property
								// firstPoint is shared across all series, so axis label info is
								// set up once, for the first series that binds. It uses that
								// series' first non-empty Y member.
								if(firstPoint)
								{
									firstPoint = false;

									string firstYValueMember = YMembers[0];
									int i = 1;
									while( firstYValueMember.Length == 0 && i < YMembers.Length )
									{
										firstYValueMember = YMembers[i++];
									}

									DataPointCollection.SetupAxisLabelInfo( series, enumerator, series.ValueMemberX.Trim() , enumerator , firstYValueMember ); 
								}
								#endregion // Setup AxisLabel property

								DataPoint point = new DataPoint( series );
								bool valueMissing = false;
								bool xML = false;
								object[] yValue = new object[ YMembers.Length ];
								object xValue = null;

								// Setup X value
								if(series.ValueMemberX.Length > 0)
								{
									xValue = DataPointCollection.ExtractValueFromDataBoundObject(enumerator.Current, series.ValueMemberX.Trim());
									// A missing X value drops the row entirely for this series,
									// because xML blocks the add below. A missing Y value still
									// adds an empty point with zeros.
									if(xValue is System.DBNull || xValue == null)
									{
										xML = true;
										valueMissing = true;
										xValue = (double)0;
									}
								}

								// Setup Y values
								if (YMembers.Length == 0) 
								{
									yValue[0] = DataPointCollection.ExtractValueFromDataBoundObject(enumerator.Current, null);
									if(yValue[0] is System.DBNull || yValue[0] == null)
									{
										valueMissing = true;
										yValue[0] = (double) 0;
									}
								} 
								else 
								{
									for(int i2 = 0; i2 < YMembers.Length; i2++) 
									{
										if (YMembers[i2].Length > 0)
										{
											yValue[i2] = DataPointCollection.ExtractValueFromDataBoundObject(enumerator.Current, YMembers[i2]);
											if(yValue[i2] is System.DBNull || yValue[i2] == null)
											{
												valueMissing = true;
												yValue[i2] = (double) 0;
											}
										}
										else
										{
											// An empty Y member slot gets today's date as an OLE
											// date when the first valid series uses DateTime X
											// values, otherwise 0.
											yValue[i2] = ((Series)validSeries[0]).ShouldUseDateTimeAsXAxisValue() ? (double)System.DateTime.Now.Date.ToOADate() : 0;
										}
									}
								}
						
								// Add point only when it has value
								if(!xML)
								{
									if(valueMissing)
									{
										if (xValue != null)
											point.SetValueXY( xValue , yValue );
										else
											point.SetValueXY( 0 , yValue );
										
										series.Points.EliminateInvalidCustomPropertyValues(ref point);
										point.Empty = true;
										series.Points.Add( point );
									}
									else
									{
										if (xValue != null)
											point.SetValueXY( xValue , yValue );
										else
											point.SetValueXY( 0 , yValue );
										
										series.Points.EliminateInvalidCustomPropertyValues(ref point);
										series.Points.Add(point);
									}
								}

								if (Common.Chart.is_active_web_rendering())
								{
									// In web rendering the series is flagged with a custom
									// property after each bound point.
									series["YValueMembers"] = "Added";
								}
							}
						}
					}
				} while(nextPoint);
			}
		}

		/// <summary>
		/// Indexes series of each visible chart area by their axis labels.
		/// </summary>
		/// <param name="indexedSeries">indexed Series.</param>
		/// <param name="sortingOrder">Sorting order.</param>
		internal void SortSeriesByChartArea( bool indexedSeries , PointsSortOrder sortingOrder)
		{
			string defaultChartAreaName = String.Empty;

			// Get one chart area name
			foreach(ChartArea area in this.ChartAreas)
			{
				// The first area is the default unless an area named "@asppagearea" exists, which
				// then wins.
				if(defaultChartAreaName.Length == 0)
				{
					defaultChartAreaName = area.Name;
				}
				if(area.Name == "@asppagearea")
				{
					defaultChartAreaName = area.Name;
					break;
				}
			}

			// Index series of each visible chart area
			foreach(ChartArea area in this.ChartAreas)
			{
				// Area visible
				if(area.Visible)
				{
					ArrayList numericSeries = new ArrayList();
					ArrayList dateSeries = new ArrayList();

					// Go thru all series
					foreach( Series series in Common.Chart.Series )
					{
						// Only for current area
						if(series.ChartArea == area.Name || (series.ChartArea == "@asppagearea" && area.Name == defaultChartAreaName) )
						{
							// Series without X sub-axis
							if(series.XSubAxisName.Length == 0)
							{
								// Primary X axis
								if(series.XAxisType == AxisType.Primary)
								{
									// Add series
									numericSeries.Add(series);
								}
									// Secondary X axis
								else
								{
									// Add series
									dateSeries.Add(series);
								}
							}
						}
					}
					this.IndexSeriesByAxisLabel( numericSeries , indexedSeries , sortingOrder );
					this.IndexSeriesByAxisLabel( dateSeries , indexedSeries , sortingOrder );
				}
			}
		}

		/// <summary>
		/// Sets X values of series points from their axis labels and adds empty points for missing labels.
		/// </summary>
		/// <param name="series">Series.</param>
		/// <param name="indexSeries">Index series.</param>
		/// <param name="sortingOrder">Sorting order.</param>
		internal void IndexSeriesByAxisLabel(ArrayList series, bool indexSeries, PointsSortOrder sortingOrder)
		{
			// Empty array list - exit
			if(series.Count == 0)
			{
				// An empty group is left unchanged and raises no error.
				return;
			}

			// Check if all points have X value equal to zero(indexed), and have 
			// non empty axis label and series is indexed.
			bool	indexedPoints = true;
			bool	validAxisLabels = true;

			// Array of unique axis labels.
			ArrayList axisLabels = new ArrayList();

			// Check each point
			foreach(Series ser in series)
			{
				ArrayList				axisLabelSeries = new ArrayList();

				// Check each point
				foreach(DataPoint point in ser.Points)
				{
					// Point is not indexed
					if(!ser.XValueIndexed && point.XValue != 0.0)
					{
						indexedPoints = false;
						// This break leaves only the current series. The flag stays false, so the
						// exception below is still thrown after all series are checked.
						break;
					}

					// Empty blank label
					if(point.AxisLabel.Length == 0)
					{
						validAxisLabels = false;
						break;
					}

					// Unique label on single series
					if(axisLabelSeries.Contains(point.AxisLabel))
					{
						// A label repeated within one series invalidates the whole group. The same
						// label in different series is allowed and shared.
						validAxisLabels = false;
						break;
					}

					// Unique label on all series
					if(!axisLabels.Contains(point.AxisLabel))
					{
						axisLabels.Add(point.AxisLabel);
					}

					// Collect all valid labels in the series
					axisLabelSeries.Add(point.AxisLabel);
				}
			}

			// Sort axis labels
			if( indexSeries )
			{
				// Without indexSeries, labels keep their order of first appearance across the
				// series in list order.
				axisLabels.Sort();
				if(sortingOrder == PointsSortOrder.Descending)
				{
					axisLabels.Reverse();
				}
			}

			// Series should be indexed
			if(!indexedPoints)
			{
				throw(new InvalidOperationException("Its not possible to add series that have points with non zero X value to the area where index series are already added. Enable AutoAdjustDataPoints to index existing series."));
			}

			// Series should have unique labels
			if(!validAxisLabels)
			{
				throw(new InvalidOperationException("Its not possible to add series that don't use unique blank axis labels to the area where index series are already added. Enable AutoAdjustDataPoints to index existing series."));
			}

			// Valid
			else if(indexedPoints && validAxisLabels)
			{
				foreach(Series ser in series)
				{
					// Update 'XValue' of data points based on axis label string
					foreach(DataPoint point in ser.Points)
					{
						// Each point's X becomes the 1-based position of its label. With labels
						// sorted to ["A", "B", "C"], a "C" point gets X = 3.
						point.XValue = axisLabels.IndexOf(point.AxisLabel) + 1;
					}
					// After this sort, point i should hold X = i + 1 wherever no label is missing,
					// which the gap check below relies on.
					ser.Sort(PointsSortOrder.Ascending, "X");
				}

				// Add empty points for missing axis labels
				foreach(Series ser in series)
				{
					ser.XValueIndexed = true;
					for(int i = 0; i < axisLabels.Count; i++)
					{
						// Point has missing label value
						if(i >= ser.Points.Count || ser.Points[i].XValue != i + 1)
						{
							DataPoint point = new DataPoint(ser);
							point.AxisLabel = (string)axisLabels[i];
							point.XValue = i + 1;
							point.YValues[0] = 0.0;
							point.Empty = true;
							ser.Points.Insert(i, point);
						}
					}
				}
			}
		}

        /// <summary>
		/// Populate series from data source.
		/// </summary>
		/// <param name="enumerable">Enumerable data source.</param>
		/// <param name="groupMember">Name of data source member used to split values into groups.</param>
		/// <param name="xValueMember">Name of data source which contains X data values.</param>
		/// <param name="yValueMembers">Name of data source members which contains Y data values.</param>
		/// <param name="otherFields">Data source members bound to custom point properties.</param>
		/// <param name="sortSeriesByGroupValue">Object sorted by groupping members.</param>
		/// <param name="sortingOrder">How the series sould be sorted.</param>
		internal void BindGroupedSeries(IEnumerable enumerable, string groupMember, string xValueMember, string yValueMembers,
			string otherFields, bool sortSeriesByGroupValue, PointsSortOrder sortingOrder )
		{
			ArrayList				groupValues = new ArrayList();
			ArrayList				groupSeries = new ArrayList();

			//Utilize a replace function so that commas don't get treated as 
			//delimitters for a split function, but instead they are saved as
			//commas in data strings
			string[] YMembers = null;

			if(yValueMembers != null)
			{
				// yValueMembers is split on commas into one entry per Y value. At least one entry
				// always results, so the empty check below only matters for a null argument.
				YMembers = yValueMembers.Replace("/comma", ",").Split(',');

				for (int i = 0; i < YMembers.Length; i++) 
				{
					YMembers[i] = YMembers[i].Replace(",", "/comma");
				}
			}

			// Parse members bound to custom point properties
			string[] otherAttributeNames = null;
			string[] otherFieldNames = null;
			string[] otherValueFormat = null;
			DataPointCollection.ParseOtherFields(otherFields, ref otherAttributeNames, ref otherFieldNames, ref otherValueFormat);

			// No data source exist - exit
			if(enumerable == null)
			{
				throw( new ArgumentNullException("dataSource", "No data source was specified. Please set DataSource property to valid data source like DataSet or custom collection/list."));
			}
			// Check if value member columns are of correct types
			if(enumerable is String)
			{
				throw(new ArgumentException("String is not a valid data source.", "dataSource"));
			}
			if(YMembers == null || YMembers.Length == 0)
			{
				throw(new ArgumentOutOfRangeException( "yValueMembers", "Cannot create Points when no Y value members have been specified. There must be at least one Y value member."));
			}
			// Group member is required
			if(groupMember == null || groupMember.Length == 0)
			{
				throw(new ArgumentException("Group member cannot be empty. Specify the data source member used to group data into series.", "groupMember"));
			}

			// Create points
			{
				// The enumerator comes from DataPointCollection.GetEnumerator rather than directly
				// from the source. The same DbEnumerator rule for Reset applies as in
				// BindSeriesPoints.
				System.Collections.IEnumerator enumerator = DataPointCollection.GetEnumerator(enumerable);
				if(enumerator.GetType() != typeof(System.Data.Common.DbEnumerator))
				{
					// Needed for some collections (Boxable.Collections.AnyObjectsCollection)
					try
					{
						enumerator.Reset();
					}
					catch(Exception)
					{
						//ignored
					}
				}
				bool	nextPoint = true;
				object[] yValue = new object[YMembers.Length];
				// xValue is declared outside the loop. With an empty xValueMember it stays null,
				// and points get X = 0.
				object xValue = null;
				bool	firstPoint = true;

				do
				{
					// Get next data point
					if(nextPoint)
					{
						nextPoint = enumerator.MoveNext();
					}
					if(nextPoint)
					{
						object					groupValue = DataPointCollection.ExtractValueFromDataBoundObject(enumerator.Current, groupMember);
						Series					column = null;

						#region Locate series
						// Groups are matched with Equals on the extracted value. Each distinct
						// value creates one series, in order of first appearance.
						int groupIndex = groupValues.IndexOf(groupValue);
						if(groupIndex >= 0)
						{
							// When group column with given value already exist
							column = (Series)groupSeries[groupIndex];
						}
						else
						{
							// When new group column must be created
							column = new Series();
							column.YValuesPerPoint = YMembers.GetLength(0);
							if(groupSeries.Count > 0)
							{
								// Every new group series copies the value types of the first group
								// series, so all groups share X and Y value types.
								column.XValueType = ((Series)groupSeries[0]).XValueType;
								column.autoXValueType = ((Series)groupSeries[0]).autoXValueType;
								column.YValueType = ((Series)groupSeries[0]).YValueType;
								column.autoYValueType = ((Series)groupSeries[0]).autoYValueType;
							}

							// Item name based on group value
							string						seriesName;
							if(groupValue is string)
							{
								seriesName = (string)groupValue;
							}
							else
							{
								// Non-string group values are named as member_value. For example,
								// group member "Year" with value 2 gives "Year_2".
								seriesName = groupMember + "_" + groupValue.ToString();
							}

							// Add named column
							column.Name = seriesName;

							// Save group value
							groupValues.Add(groupValue);
							groupSeries.Add(column);
						}
						#endregion // Locate series

						#region Setup AxisLabel property
						if(firstPoint)// Take only the first item
						{
							firstPoint = false;
							// Axis label info is set up once, from the first row, on the series of
							// that row's group.
							DataPointCollection.SetupAxisLabelInfo( column, enumerator, xValueMember, enumerator , YMembers [0] ); 
						}
						#endregion // Setup AxisLabel property

						#region Create new DataPoint
						DataPoint point = new DataPoint( column );

						bool valueMissing = false;

						// Setup X value
						if(xValueMember.Length > 0)
						{
							xValue = DataPointCollection.ExtractValueFromDataBoundObject(enumerator.Current, xValueMember);
							if(DataPointCollection.IsMissingData(xValue))
							{
								valueMissing = true;
								xValue = (double)0;
							}
						}

						// Setup Y value
						if(YMembers.Length == 0) 
						{
							yValue[0] = DataPointCollection.ExtractValueFromDataBoundObject(enumerator.Current, null);
							if(DataPointCollection.IsMissingData(yValue[0]))
							{
								valueMissing = true;
								yValue[0] = (double)0;
							}
						} 
						else 
						{
							for(int yIndex = 0; yIndex < YMembers.Length; yIndex++) 
							{
								yValue[yIndex] = DataPointCollection.ExtractValueFromDataBoundObject(enumerator.Current, YMembers[yIndex]);
								if(DataPointCollection.IsMissingData(yValue[yIndex]))
								{
									valueMissing = true;
									yValue[yIndex] = (double)0;
								}
							}
						}

						#endregion // Create new DataPoint

						#region Custom point properties
						if(otherAttributeNames != null && otherAttributeNames.Length > 0)
						{
							// Set custom properties of the point
							for(int fieldIndex = 0; fieldIndex < otherFieldNames.Length; fieldIndex++ )
							{
								object customPropertyValue = DataPointCollection.ExtractValueFromDataBoundObject(enumerator.Current, otherFieldNames[fieldIndex]);
								if(!DataPointCollection.IsMissingData(customPropertyValue))
								{
									point.SetCustomProperty( customPropertyValue, otherAttributeNames[fieldIndex], otherValueFormat[fieldIndex]);
								}
							}
						}
						#endregion // Custom point properties

						#region Add Point into series
						// Add point only when it has value
						if(valueMissing)
						{
							if (xValue != null)
							{
								point.SetValueXY( xValue, yValue );
							}
							else
							{
								point.SetValueXY( 0 , yValue );
							}

							DataPointCollection.EliminateInvalidCustomPropertyValues(column , ref point);
							point.Empty = true;
							column.Points.Add(point);
						}
						else
						{
							if (xValue != null)
							{
								point.SetValueXY(xValue, yValue);
							}
							else
							{
								point.SetValueXY(0, yValue);
							}

							DataPointCollection.EliminateInvalidCustomPropertyValues(column , ref point);
							column.Points.Add(point);
						}
						#endregion // Add Point into series
					}
				} while(nextPoint);

				// Sort array list
				if(sortSeriesByGroupValue)
				{
					// The clone keeps the original order so each sorted value can be mapped back
					// to its series. Sort requires the group values to be mutually comparable.
					ArrayList					sortedGroup = (ArrayList)groupValues.Clone();

					groupValues.Sort();

					if (sortingOrder==PointsSortOrder.Descending)
					{
						groupValues.Reverse();
					}


					// Sort Column names by group values
					ArrayList	sortedColumnsList = new ArrayList();
					foreach(object valueName in groupValues)
					{
						sortedColumnsList.Add(groupSeries[sortedGroup.IndexOf(valueName)]);
					}
					groupSeries = sortedColumnsList;
				}

				// Add created series in to series collection
				foreach(Series series in groupSeries)
				{
					// Check - that series with same name don't exist
					int index = Common.Chart.Series.GetIndex(series.Name);
					// A series name that already exists in the chart is not added again. Its
					// points are appended to the existing series.
					if(index == -1)
					{
						Common.Chart.Series.Add(series);
					}
					else
					{
						Series newSeries = Common.Chart.Series[index];
						foreach(DataPoint point in series.Points)
						{
							newSeries.Points.Add(point);
						}
					}
				}
			}
		}

		/// <summary>
		/// Populate series from data source.
		/// </summary>
		/// <param name="dataSource">Enumerable data source.</param>
		/// <param name="yValueMember">Name of data source member which contains Y values.</param>
		internal void BindSeriesByMembers(IEnumerable dataSource, string yValueMember)
		{
			if(dataSource != null)
			{
				// Use all valid data source members as a Y value members
				ArrayList memberList = ChartImage.GetDataSourceMemberNames(dataSource, true);
				
				int removedIndex;

				// Remove Y values from there
				if(yValueMember != null && yValueMember.Length > 0)
				{
					// First - try remove by name
					removedIndex = memberList.IndexOf(yValueMember);
					if(removedIndex >= 0)
					{
						memberList.RemoveAt(removedIndex);
					}
					else
					{
						// Second - try remove by index
						try
						{
							removedIndex = Int32.Parse(yValueMember);
							if(removedIndex >= 0 && removedIndex < memberList.Count)
							{
								memberList.RemoveAt(removedIndex);
							}
						}
						catch(Exception)
						{
							// Exception ignored
						}
					}
				}

				int dataSeriesCount = memberList.Count;
				if(dataSeriesCount > 0)
				{
					ArrayList seriesArray = new ArrayList();
					Series dataSeries;
					foreach(string member in memberList)
					{
						// Create series object with all Y values
						dataSeries = new Series(member);
						dataSeries.ValueMembersY = member;
						dataSeries.ValueMemberX = yValueMember;// can be ""

						// Add series into the array
						seriesArray.Add(dataSeries);
					}

					// Populate created series with data
					this.BindSeriesPoints(dataSource, seriesArray);
					
					// Add series in to series collection
					foreach(Series dataSeriesAdded in seriesArray)
					{
						// Members are cleared after binding, so the added series keep their static
						// points and are not rebound from the data source.
						dataSeriesAdded.ValueMembersY = String.Empty;
						dataSeriesAdded.ValueMemberX = String.Empty;
						this.Common.Chart.Series.Add(dataSeriesAdded);
					}
				}
			}
		}

		/// <summary>
		/// Checks whether the chart designer is installed.
		/// </summary>
		/// <returns>True if the designer assembly was found.</returns>
		internal static bool IsInstalledInRegistry()
		{
			bool isInstalled = false;
			try
			{
				string registryKeyStr = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\Chart for Windows v3";
				string dllName = @"\Dundas.Charting.Designer.dll";
				// The 64-bit registry view is checked first, then the Wow6432Node view. Any
				// exception, including a missing InstallLocation value, results in false.
				isInstalled = IsIsInstalled(registryKeyStr, dllName);
				
				if (!isInstalled)
				{
					registryKeyStr = @"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall\Chart for Windows v3";
					isInstalled = IsIsInstalled(registryKeyStr, dllName);
				}
			} 
			catch
			{
			}

			return isInstalled;
		}

		/// <summary>
		/// Checks whether the designer assembly exists in the install location stored under the registry key.
		/// </summary>
		/// <returns>True if the designer assembly was found.</returns>
		private static bool IsIsInstalled(string registryKeyStr, string dllName)
		{
			bool isInstalled = false;

			RegistryKey key = Registry.LocalMachine.OpenSubKey(registryKeyStr);
			if(key != null) 
			{	
				// Add the path to the Chart for Windows generated DLLs
				string s = (string) key.GetValue("InstallLocation");
				// A backslash is appended when missing. For example, "C:\App" gives
				// "C:\App\Designer" plus dllName.
				if (!s.EndsWith("\\")) 
					s += "\\";
				s += "Designer";
				if(System.IO.File.Exists(s + dllName))
				{
					isInstalled = true;
				}
			}

			return isInstalled;
		}
		#endregion Methods
	}

	#endregion Chart image class
}
