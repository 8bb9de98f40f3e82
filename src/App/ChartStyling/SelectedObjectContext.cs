/*
 * Works out which chart element a click or caller picked, and keeps that element together with the
 * area, series, axis, legend or title found for it. Resolve is the entry point. It takes a
 * HitTestResult or a bare element and passes the element to ResolveElement, which tests its type
 * in a fixed order and fills the matching fields and ElementType. When that finds nothing for a
 * hit test, Resolve retries from the axis or series the hit test names. GetElementObject,
 * GetSelectedObject, HasElements and GetChartElementType read the filled fields back, Clone and
 * IsSameAs copy and compare them by reference, and Invalidate clears them.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
namespace App.ChartStyling
{
	internal class SelectedObjectContext
	{
		/// <summary>
		/// Chart area owning the selection; set directly for an area, or looked up for an axis,
		/// series, data point, or legend item with a series.
		/// </summary>
		internal Dundas.Charting.WinControl.ChartArea Area;
		internal Dundas.Charting.WinControl.Legend Legend;
		internal Dundas.Charting.WinControl.LegendItem LegendItem;
		internal Dundas.Charting.WinControl.Axis Axis;
		/// <summary>
		/// Holds either a CustomLabel or a Label, hence typed object; LabelAxis is the axis that
		/// label belongs to.
		/// </summary>
		internal object LabelObject;
		internal Dundas.Charting.WinControl.Axis LabelAxis;
		internal Dundas.Charting.WinControl.Series Series;
		/// <summary>
		/// -1 means no point; filled from the hit test or from an IndexOf search over the series.
		/// </summary>
		internal int PointIndex = -1;
		internal Dundas.Charting.WinControl.DataPoint DataPoint;
		/// <summary>
		/// Holds whatever Resolve was given, a HitTestResult or a bare element, so it is typed
		/// object; it starts as an empty HitTestResult so the ChartElementType and Object getters
		/// have something to read on a fresh instance.
		/// </summary>
		internal object HitResult = new Dundas.Charting.WinControl.HitTestResult();
		internal Dundas.Charting.WinControl.Title Title;
		/// <summary>
		/// Names which field carries the selection and drives GetElementObject, GetSelectedObject
		/// and GetChartElementType; a resolved data point is recorded as Series.
		/// </summary>
		internal Dundas.Charting.WinControl.ContextElementType ElementType;
		internal SelectedObjectContext()
		{
		}

		/// <summary>
		/// Kind of the element hit, as the hit test tells it.
		/// </summary>
		internal Dundas.Charting.WinControl.ChartElementType ChartElementType
		{
			// A bare element or null in HitResult reports Nothing here, because only a
			// HitTestResult carries an element kind.
			get
			{
				Dundas.Charting.WinControl.HitTestResult hit = this.HitResult as Dundas.Charting.WinControl.HitTestResult;
				return (hit != null) ? hit.ChartElementType : Dundas.Charting.WinControl.ChartElementType.Nothing;
			}
		}

		/// <summary>
		/// The element hit, as the hit test tells it.
		/// </summary>
		internal object Object
		{
			// When HitResult is a bare element rather than a hit test, that element is returned
			// itself, so both input forms of Resolve read back the same way.
			get
			{
				Dundas.Charting.WinControl.HitTestResult hit = this.HitResult as Dundas.Charting.WinControl.HitTestResult;
				return (hit != null) ? hit.Object : this.HitResult;
			}
		}

		/// <summary>
		/// The titles of the chart of the title selected.
		/// </summary>
		internal Dundas.Charting.WinControl.TitleCollection Titles
		{
			// Null when no title is selected or the title has no chart; GetChart is called twice,
			// once to test and once to read.
			get { return (this.Title != null && this.Title.GetChart() != null) ? this.Title.GetChart().Titles : null; }
		}
		/// <summary>
		/// Shallow copy: the new context shares the same chart objects and HitResult reference, but
		/// clearing one context with Invalidate leaves the other intact.
		/// </summary>
		internal SelectedObjectContext Clone()
		{
			SelectedObjectContext contextCopy = new SelectedObjectContext();
			contextCopy.Axis = this.Axis;
			contextCopy.LabelObject = this.LabelObject;
			contextCopy.LabelAxis = this.LabelAxis;
			contextCopy.Area = this.Area;
			contextCopy.DataPoint = this.DataPoint;
			contextCopy.ElementType = this.ElementType;
			contextCopy.HitResult = this.HitResult;
			contextCopy.Legend = this.Legend;
			contextCopy.LegendItem = this.LegendItem;
			contextCopy.PointIndex = this.PointIndex;
			contextCopy.Series = this.Series;
			contextCopy.Title = this.Title;
			return contextCopy;
		}
		/// <summary>
		/// Every field is compared by reference with ==, so two contexts built from separate
		/// Resolve calls on the same element still match; isResult must not be null.
		/// </summary>
		internal bool IsSameAs(SelectedObjectContext isResult)
		{
			bool equalsResult = true;
			equalsResult = equalsResult && isResult.Axis == this.Axis;
			equalsResult = equalsResult && isResult.LabelObject == this.LabelObject;
			equalsResult = equalsResult && isResult.LabelAxis == this.LabelAxis;
			equalsResult = equalsResult && isResult.Area == this.Area;
			equalsResult = equalsResult && isResult.DataPoint == this.DataPoint;
			equalsResult = equalsResult && isResult.ElementType == this.ElementType;
			equalsResult = equalsResult && isResult.Legend == this.Legend;
			equalsResult = equalsResult && isResult.LegendItem == this.LegendItem;
			equalsResult = equalsResult && isResult.PointIndex == this.PointIndex;
			equalsResult = equalsResult && isResult.Series == this.Series;
			equalsResult = equalsResult && isResult.Title == this.Title;
			// The hit-test fields are compared only when this context's HitResult is a
			// HitTestResult.
			if (equalsResult && HitResult is Dundas.Charting.WinControl.HitTestResult)
			{
				Dundas.Charting.WinControl.HitTestResult thisHT = this.HitResult as Dundas.Charting.WinControl.HitTestResult;
				Dundas.Charting.WinControl.HitTestResult comparisonHT = isResult.HitResult as Dundas.Charting.WinControl.HitTestResult;
				if (thisHT != null && comparisonHT != null)
				{
					equalsResult = equalsResult && thisHT.Axis == comparisonHT.Axis;
					equalsResult = equalsResult && thisHT.ChartArea == comparisonHT.ChartArea;
					equalsResult = equalsResult && thisHT.ChartElementType == comparisonHT.ChartElementType;
					equalsResult = equalsResult && thisHT.PointIndex == comparisonHT.PointIndex;
					equalsResult = equalsResult && thisHT.Series == comparisonHT.Series;
					equalsResult = equalsResult && thisHT.Object == comparisonHT.Object;
				}
				else
				{
					// One side holds a hit test and the other a bare element or null, so they
					// count as different.
					equalsResult = false;
				}
			}
			return equalsResult;
		}
		/// <summary>
		/// Type tests run in this order: ChartArea, CustomLabel or Label, Axis, Series, DataPoint,
		/// Legend or LegendItem, Title, and the first match wins. A null or unmatched object leaves
		/// every field empty and ElementType at its default, which Resolve treats as Nothing.
		/// HitResult is left as the fresh empty one here.
		/// </summary>
		private static SelectedObjectContext ResolveElement(object istResult, Dundas.Charting.WinControl.Chart chart, Dundas.Charting.WinControl.HitTestResult result)
		{
			SelectedObjectContext newContext = new SelectedObjectContext();
			if (istResult != null)
			{
				if (istResult is Dundas.Charting.WinControl.ChartArea)
				{
					newContext.Area = (Dundas.Charting.WinControl.ChartArea)istResult;
					newContext.ElementType = Dundas.Charting.WinControl.ContextElementType.ChartArea;
				}
				else
				{
					if (istResult is Dundas.Charting.WinControl.CustomLabel || istResult is Dundas.Charting.WinControl.Label)
					{
						if (istResult is Dundas.Charting.WinControl.CustomLabel)
						{
							// The owning axis is kept so GetAxis2 and GetSelectedObject can return
							// it for a label.
							newContext.LabelAxis = ((Dundas.Charting.WinControl.CustomLabel) istResult).parentAxis;
						}
						if (istResult is Dundas.Charting.WinControl.Label)
						{
							newContext.LabelAxis = ((Dundas.Charting.WinControl.Label) istResult)._axis;
						}
						newContext.LabelObject = istResult;
						newContext.ElementType = Dundas.Charting.WinControl.ContextElementType.AxisLabel;
					}
					else
					{
						if (istResult is Dundas.Charting.WinControl.Axis)
						{
							newContext.Axis = (Dundas.Charting.WinControl.Axis)istResult;
							newContext.ElementType = Dundas.Charting.WinControl.ContextElementType.Axis;
							// The break only leaves the inner loop, so every area is still
							// scanned; if one axis were listed in two areas, the later area would
							// win.
							foreach (Dundas.Charting.WinControl.ChartArea ca in chart.ChartAreas)
							{
								foreach (Dundas.Charting.WinControl.Axis axis in ca.Axes)
								{
									if (axis == newContext.Axis)
									{
										newContext.Area = ca;
										break;
									}
								}
							}
						}
						else
						{
							if (istResult is Dundas.Charting.WinControl.Series)
							{
								newContext.Series = (Dundas.Charting.WinControl.Series)istResult;
								newContext.ElementType = Dundas.Charting.WinControl.ContextElementType.Series;
								// Looks the area up by the series' area name; any exception is
								// swallowed and Area stays null.
								try
								{
									newContext.Area = chart.ChartAreas[newContext.Series.ChartArea];
								}
								catch
								{
								}
							}
							else
							{
								if (istResult is Dundas.Charting.WinControl.DataPoint)
								{
									newContext.DataPoint = (Dundas.Charting.WinControl.DataPoint)istResult;
									// A hit test already knows the series and index; a bare point
									// is instead searched in every series with IndexOf.
									if (result != null)
									{
										newContext.Series = result.Series;
										newContext.PointIndex = result.PointIndex;
									}
									else
									{
										foreach (Dundas.Charting.WinControl.Series sr in chart.Series)
										{
											// PointIndex is overwritten on each pass, so if no
											// series holds the point it ends as the last series'
											// result, -1, and Series stays null.
											newContext.PointIndex = sr.Points.IndexOf(istResult);
											if (newContext.PointIndex >= 0)
											{
												newContext.Series = sr;
												break;
											}
										}
									}
									// Without an owning series, ElementType stays unset, so a lone
									// data point resolves to nothing; with one, the point is
									// selected as its whole series.
									if (newContext.Series != null)
									{
										newContext.Area = chart.ChartAreas[newContext.Series.ChartArea];
										newContext.ElementType = Dundas.Charting.WinControl.ContextElementType.Series;
									}
								}
								else
								{
									if (istResult is Dundas.Charting.WinControl.Legend || istResult is Dundas.Charting.WinControl.LegendItem)
									{
										if (istResult is Dundas.Charting.WinControl.LegendItem)
										{
											newContext.LegendItem = (Dundas.Charting.WinControl.LegendItem) istResult;
											newContext.Legend = newContext.LegendItem.Legend;
											newContext.ElementType = Dundas.Charting.WinControl.ContextElementType.Legend;
											// The item's series name, when not empty, links the
											// legend item to a series so its area can be found; a
											// failed lookup is swallowed.
											string seriesName = ((Dundas.Charting.WinControl.LegendItem) istResult).GetSeriesName();
											if (seriesName != string.Empty)
											{
												try
												{
													newContext.Series = chart.Series[seriesName];
												}
												catch
												{
												}
											}
										}
										else
										{
											newContext.Legend = (Dundas.Charting.WinControl.Legend) istResult;
											newContext.ElementType = Dundas.Charting.WinControl.ContextElementType.Legend;
										}
										// Only a legend item with a found series reaches this; a
										// plain Legend never sets Series, so its Area stays null.
										if (newContext.Series != null)
										{
											newContext.Area = chart.ChartAreas[newContext.Series.ChartArea];
										}
									}
									else
									{
										// A title gets no area, and its chart is reached later
										// through the Titles property.
										if (istResult is Dundas.Charting.WinControl.Title)
										{
											newContext.Title = (Dundas.Charting.WinControl.Title)istResult;
											newContext.ElementType = Dundas.Charting.WinControl.ContextElementType.Title;
										}
									}
								}
							}
						}
					}
				}
			}
			return newContext;
		}
		/// <summary>
		/// Accepts either a HitTestResult or a bare chart element and always returns a context
		/// whose HitResult is the original input.
		/// </summary>
		internal static SelectedObjectContext Resolve(object isResult, Dundas.Charting.WinControl.Chart chart)
		{
			SelectedObjectContext contextResult = new SelectedObjectContext();
			contextResult.HitResult = isResult;
			if (isResult != null)
			{
				if (isResult is Dundas.Charting.WinControl.HitTestResult)
				{
					// A hit on empty space returns a context with only HitResult set, unless the
					// hit object is a Series.
					if (((Dundas.Charting.WinControl.HitTestResult) isResult).ChartElementType == Dundas.Charting.WinControl.ChartElementType.Nothing && !(((Dundas.Charting.WinControl.HitTestResult) isResult).Object is Dundas.Charting.WinControl.Series))
						return contextResult;
					// The hit test is passed along so a data point hit takes its series and index
					// straight from it.
					contextResult = ResolveElement(((Dundas.Charting.WinControl.HitTestResult) isResult).Object,chart, (Dundas.Charting.WinControl.HitTestResult) isResult);
				}
				else
				{
					contextResult = ResolveElement(isResult, chart, null);
				}
				// Fallback when the hit object itself did not resolve. Grid or strip lines select
				// the axis's area, axis titles and tick marks select the axis, and point or
				// point-label hits select the series. For example, a GridLines hit resolves to
				// result.Axis.ParentChartArea. Axis, PlottingArea, legend and title kinds, and any
				// kind not listed, leave the context empty.
				if (isResult is Dundas.Charting.WinControl.HitTestResult && contextResult.ElementType == Dundas.Charting.WinControl.ContextElementType.Nothing)
				{
					Dundas.Charting.WinControl.HitTestResult result = (Dundas.Charting.WinControl.HitTestResult) isResult;
					switch (result.ChartElementType)
					{
						case Dundas.Charting.WinControl.ChartElementType.Axis:
							break;
						case Dundas.Charting.WinControl.ChartElementType.PlottingArea:
							break;
						case Dundas.Charting.WinControl.ChartElementType.LegendArea:
							break;
						case Dundas.Charting.WinControl.ChartElementType.LegendItem:
							break;
						case Dundas.Charting.WinControl.ChartElementType.Title:
							break;
						case Dundas.Charting.WinControl.ChartElementType.StripLines:
							// result.Axis is read without a null check for these kinds.
							contextResult = ResolveElement(result.Axis.ParentChartArea, chart, result);
							break;
						case Dundas.Charting.WinControl.ChartElementType.GridLines:
							contextResult = ResolveElement(result.Axis.ParentChartArea, chart, result);
							break;
						case Dundas.Charting.WinControl.ChartElementType.AxisTitle:
							contextResult = ResolveElement(result.Axis, chart, result);
							break;
						case Dundas.Charting.WinControl.ChartElementType.AxisLabelImage:
							contextResult = ResolveElement(result.Object, chart, result);
							break;
						case Dundas.Charting.WinControl.ChartElementType.AxisLabels:
							contextResult = ResolveElement(result.Object, chart, result);
							break;
						case Dundas.Charting.WinControl.ChartElementType.TickMarks:
							contextResult = ResolveElement(result.Axis, chart, result);
							break;
						case Dundas.Charting.WinControl.ChartElementType.DataPointLabel:
							contextResult = ResolveElement(result.Series, chart, result);
							break;
						case Dundas.Charting.WinControl.ChartElementType.DataPoint:
							contextResult = ResolveElement(result.Series, chart, result);
							break;
						}
				}
			}
			// ResolveElement returns a context with a fresh empty HitResult, so the input is
			// stored again here for the getters and IsSameAs.
			contextResult.HitResult = isResult;
			return contextResult;
		}
		/// <summary>
		/// Returns the field named by ElementType; Nothing or any unlisted type gives null, and a
		/// data point selection gives its Series.
		/// </summary>
		internal object GetElementObject()
		{
			object contextObject = null;
			switch (this.ElementType)
			{
				case Dundas.Charting.WinControl.ContextElementType.ChartArea:
					contextObject = this.Area;
					break;
				case Dundas.Charting.WinControl.ContextElementType.Series:
					contextObject = this.Series;
					break;
				case Dundas.Charting.WinControl.ContextElementType.Axis:
					contextObject = this.Axis;
					break;
				case Dundas.Charting.WinControl.ContextElementType.AxisLabel:
					contextObject = this.LabelObject;
					break;
				case Dundas.Charting.WinControl.ContextElementType.Title:
					contextObject = this.Title;
					break;
				case Dundas.Charting.WinControl.ContextElementType.Legend:
					contextObject = this.Legend;
					break;
			}
			return contextObject;
		}
		/// <summary>
		/// Axis is checked before LabelAxis; a context from ResolveElement sets at most one of
		/// them.
		/// </summary>
		internal Dundas.Charting.WinControl.Axis GetAxis2()
		{
			if (this.Axis != null)
			{
				return this.Axis;
			}
			else if (this.LabelAxis != null)
			{
				return this.LabelAxis;
			}
			return null;
		}
		/// <summary>
		/// Same as GetElementObject except for labels, where the owning axis is returned instead of
		/// the label object.
		/// </summary>
		internal object GetSelectedObject()
		{
			switch (this.ElementType)
			{
				case Dundas.Charting.WinControl.ContextElementType.AxisLabel:
					return this.LabelAxis;
				default:
					return this.GetElementObject();
			}
		}
		/// <summary>
		/// Type is read as flags; Nothing gives false and any value containing all bits of Any
		/// gives true without looking at the fields. Otherwise the result is true if any requested
		/// field is non-null. For example, ChartArea|Series on a context resolved from a series in
		/// an area gives true. DataPoint and LegendItem are never tested.
		/// </summary>
		internal bool HasElements(Dundas.Charting.WinControl.ContextElementType Type)
		{
			bool hasItem = false;
			if (Type == Dundas.Charting.WinControl.ContextElementType.Nothing)
				return false;
			if ((Type & Dundas.Charting.WinControl.ContextElementType.Any) == Dundas.Charting.WinControl.ContextElementType.Any)
				return true;
			if ((Type & Dundas.Charting.WinControl.ContextElementType.ChartArea) == Dundas.Charting.WinControl.ContextElementType.ChartArea)
				hasItem |= this.Area != null;
			if ((Type & Dundas.Charting.WinControl.ContextElementType.Axis) == Dundas.Charting.WinControl.ContextElementType.Axis)
				hasItem |= this.Axis != null;
			if ((Type & Dundas.Charting.WinControl.ContextElementType.AxisLabel) == Dundas.Charting.WinControl.ContextElementType.AxisLabel)
				hasItem |= this.LabelObject != null;
			if ((Type & Dundas.Charting.WinControl.ContextElementType.Legend) == Dundas.Charting.WinControl.ContextElementType.Legend)
				hasItem |= this.Legend != null;
			if ((Type & Dundas.Charting.WinControl.ContextElementType.Series) == Dundas.Charting.WinControl.ContextElementType.Series)
				hasItem |= this.Series != null;
			if ((Type & Dundas.Charting.WinControl.ContextElementType.Title) == Dundas.Charting.WinControl.ContextElementType.Title)
				hasItem |= this.Title != null;
			return hasItem;
		}
		/// <summary>
		/// Maps the stored kind back to a hit-test kind: AxisLabel becomes Axis, Legend becomes
		/// LegendArea, Series becomes DataPoint, and anything unlisted becomes Nothing.
		/// </summary>
		internal Dundas.Charting.WinControl.ChartElementType GetChartElementType()
		{
			Dundas.Charting.WinControl.ChartElementType rValue = Dundas.Charting.WinControl.ChartElementType.Nothing;
			switch (this.ElementType)
			{
				case Dundas.Charting.WinControl.ContextElementType.ChartArea:
					rValue = Dundas.Charting.WinControl.ChartElementType.PlottingArea;
					break;
				case Dundas.Charting.WinControl.ContextElementType.Series:
					rValue = Dundas.Charting.WinControl.ChartElementType.DataPoint;
					break;
				case Dundas.Charting.WinControl.ContextElementType.Axis:
					rValue = Dundas.Charting.WinControl.ChartElementType.Axis;
					break;
				case Dundas.Charting.WinControl.ContextElementType.AxisLabel:
					rValue = Dundas.Charting.WinControl.ChartElementType.Axis;
					break;
				case Dundas.Charting.WinControl.ContextElementType.Title:
					rValue = Dundas.Charting.WinControl.ChartElementType.Title;
					break;
				case Dundas.Charting.WinControl.ContextElementType.Legend:
					rValue = Dundas.Charting.WinControl.ChartElementType.LegendArea;
					break;
			}
			return rValue;
		}
		/// <summary>
		/// Empties the context once its element is gone from the chart: no element is picked.
		/// </summary>
		internal void Invalidate()
		{
			this.Area = null;
			this.Legend = null;
			this.LegendItem = null;
			this.Axis = null;
			this.LabelObject = null;
			this.LabelAxis = null;
			this.Series = null;
			// Back to -1, the same no-point value the field starts with.
			this.PointIndex = -1;
			this.DataPoint = null;
			// A new empty HitTestResult rather than null, matching the field's initial value so
			// the getters keep reporting Nothing.
			this.HitResult = new Dundas.Charting.WinControl.HitTestResult();
			this.Title = null;
			this.ElementType = Dundas.Charting.WinControl.ContextElementType.Nothing;
		}
	}
}
