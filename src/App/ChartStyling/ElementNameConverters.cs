/*
 * Supplies property-grid suggestions and a drop-down editor for chart elements: chart area names,
 * the sub-axis names of a series' axis, and data source member names, plus a checked-list editor
 * whose checked items are joined into the new value. Each member first finds an IServiceContainer
 * from the edited instance, which may be a series, an array from a multi-selection (only its first
 * series is used), a chart, or an action list, depending on the class. It then asks that container
 * for the ChartImage and reads its lists from it. When no container or ChartImage is found, the
 * converters return an empty list and the editor returns the value unchanged.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel.Design;
using Dundas.Charting.WinControl;
using Dundas.Charting.WinControl.Design;
using System.IO.IsolatedStorage;

namespace App.ChartStyling
{
	/// <summary>
	/// Suggests the name of each chart area on the ChartImage reached through the edited object's
	/// service container.
	/// </summary>
	internal class ChartAreaNameConverter : StringConverter
	{
		public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		/// <summary>
		/// Returning false lets the grid accept a typed name that is not in the list, so the list
		/// is only a suggestion.
		/// </summary>
		public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) 
		{
			return false;
		}

		public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context) 
		{
			ArrayList arrayList = new ArrayList();
			// With no context or no instance, an empty collection is returned.
			if(context != null && context.Instance != null)
			{
				IServiceContainer serviceContainer = null;
				if(context.Instance is Series)
				{
					if(((Series)context.Instance).serviceContainer != null)
					{
						serviceContainer = ((Series)context.Instance).serviceContainer;
					}
				}
				// The action list's component is cast with "as", so a component that is not a
				// Chart leaves the container unset.
				if(context.Instance is ChartActionList)
				{
					Chart chart = (((ChartActionList)context.Instance).Component) as Chart;
					if(chart != null)
					{
						serviceContainer = chart.serviceContainer;
					}
				}
				// For a multi-selection the grid passes an array, and only its first element is
				// checked; for example, three selected series yield the areas of the first one's
				// container.
				if(serviceContainer == null && context.Instance is System.Array)
				{
					Array intArray = (Array)context.Instance;
					if(intArray.Length > 0)
					{
						if(intArray.GetValue(0) is Series)
						{
							if(((Series)intArray.GetValue(0)).serviceContainer != null)
							{
								serviceContainer = ((Series)intArray.GetValue(0)).serviceContainer;
							}
						}
					}
				}
				if(serviceContainer != null)
				{
					// If the container offers no ChartImage, the list stays empty.
					ChartImage cstCharts = (ChartImage)serviceContainer.GetService(typeof(ChartImage));
					if(cstCharts != null)
					{
						foreach(ChartArea ca in cstCharts.ChartAreas)
						{
							arrayList.Add(ca.Name);
						}
					}
				}
			}
			return new TypeConverter.StandardValuesCollection(arrayList);
		}
	}

	/// <summary>
	/// Suggests the names of the sub-axes on the axis a series is plotted against, within that
	/// series' chart area.
	/// </summary>
	internal class AxisSubAxisConverter : StringConverter
	{
		public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) 
		{
			return false;
		}

		public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context) 
		{
			ArrayList arrayList = new ArrayList();
			if(context != null && context.Instance != null)
			{
				IServiceContainer serviceContainer = null;
				if(context.Instance is Series)
				{
					if(((Series)context.Instance).serviceContainer != null)
					{
						serviceContainer = ((Series)context.Instance).serviceContainer;
					}
				}
				if(context.Instance is ChartActionList)
				{
					Chart chart = (((ChartActionList)context.Instance).Component) as Chart;
					if(chart != null)
					{
						serviceContainer = chart.serviceContainer;
					}
				}
				if(serviceContainer == null && context.Instance is System.Array)
				{
					Array intArray = (Array)context.Instance;
					if(intArray.Length > 0)
					{
						if(intArray.GetValue(0) is Series)
						{
							if(((Series)intArray.GetValue(0)).serviceContainer != null)
							{
								serviceContainer = ((Series)intArray.GetValue(0)).serviceContainer;
							}
						}
					}
				}
				if(serviceContainer != null)
				{
					ChartImage cstCharts = (ChartImage)serviceContainer.GetService(typeof(ChartImage));
					if(cstCharts != null)
					{
						// A multi-selection array uses its first series; an action list has no
						// series, so the list stays empty.
						Series series = context.Instance as Series;
						if(series == null && context.Instance is System.Array && ((Array)context.Instance).Length > 0)
							series = ((Array)context.Instance).GetValue(0) as Series;
						if(series == null)
							return new TypeConverter.StandardValuesCollection(arrayList);
						string ca = series.ChartArea;
						Axis axis = null;
						// The property name is compared case-insensitively with a decoded name to
						// pick the X axis; the series' XAxisType chooses between them, so a series
						// with a secondary X type lists AxisX2's sub-axes.
						if(string.Compare(context.PropertyDescriptor.Name, StringDecoder.Decode("ᓁᒼᓞᓋᒪᓡᓒᓜᒷᓊᓖᓎ"),true) == 0)
						{
							if(series.XAxisType == AxisType.Primary)
								axis = cstCharts.ChartAreas[ca].AxisX;
							else 
								axis = cstCharts.ChartAreas[ca].AxisX2;
						}
						// The Y axis is picked the same way from YAxisType; if the property
						// matches neither name, axis stays null and the list is empty.
						if(string.Compare(context.PropertyDescriptor.Name, StringDecoder.Decode("ᓂᒼᓞᓋᒪᓡᓒᓜᒷᓊᓖᓎ"),true) == 0)
						{
							if(series.YAxisType == AxisType.Primary)
								axis = cstCharts.ChartAreas[ca].AxisY;
							else 
								axis = cstCharts.ChartAreas[ca].AxisY2;
						}
						if(axis != null)
						{
							foreach(SubAxis sa in axis.SubAxes)
							{
								arrayList.Add(sa.Name);
							}
						}
					}
				}
			}
			return new TypeConverter.StandardValuesCollection(arrayList);
		}
	}

	/// <summary>
	/// Suggests member names of the chart's design-time data source.
	/// </summary>
	internal class DataSourceMemberConverter : StringConverter
	{
		public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) 
		{
			return false;
		}

		public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context) 
		{
			ArrayList arrayList = new ArrayList();
			if(context != null && context.Instance != null)
			{
				IServiceContainer serviceContainer = null;
				if(context.Instance is Series)
				{
					if(((Series)context.Instance).serviceContainer != null)
					{
						serviceContainer = ((Series)context.Instance).serviceContainer;
					}
				}
				if(serviceContainer == null && context.Instance is System.Array)
				{
					Array intArray = (Array)context.Instance;
					if(intArray.Length > 0)
					{
						if(intArray.GetValue(0) is Series)
						{
							if(((Series)intArray.GetValue(0)).serviceContainer != null)
							{
								serviceContainer = ((Series)intArray.GetValue(0)).serviceContainer;
							}
						}
					}
				}
				// The sources are tried in order: series, first array element, chart, then action
				// list; each later step runs only while the container is still null, so the first
				// one found wins.
				if(serviceContainer == null && context.Instance is Chart)
				{
					serviceContainer = ((Chart)context.Instance).serviceContainer;
				}
				// Check if this is an action list.
				if(serviceContainer == null && context.Instance is ChartActionList)
				{
					serviceContainer = ((Chart)((ChartActionList)context.Instance).Component).serviceContainer;
				}
				if(serviceContainer != null)
				{
					ChartImage cstCharts = (ChartImage)serviceContainer.GetService(typeof(ChartImage));
					if(cstCharts != null)
					{
						object dataSource = null;
						// Try to get data source from the service provider
						if(WinChartDesigner.DefaultDesigner != null)
						{
							// The data source comes from the default designer when one exists;
							// otherwise null is passed to GetDataSourceMemberNames.
							dataSource = WinChartDesigner.DefaultDesigner.GetDesignTimeDataSource((Chart)cstCharts);
						}
						bool columnSelectionMode = false;
						// This comparison is exact and case-sensitive, unlike the sub-axis
						// converter's; a match turns on column selection mode for the member
						// lookup.
						if(context.PropertyDescriptor != null && context.PropertyDescriptor.Name == StringDecoder.Decode("ᒿᓊᓕᓞᓎᒶᓎᓖᓋᓎᓛᓜᓂ"))
						{
							columnSelectionMode = true;
						}
						ArrayList memberList = ChartImage.GetDataSourceMemberNames(dataSource, columnSelectionMode);
						foreach(string member in memberList)
						{
							arrayList.Add(member);
						}
						// One decoded entry is appended after the members, so it is always last
						// and is present even when the data source yields no members.
						arrayList.Add(StringDecoder.Decode("ᒑᓗᓘᓗᓎᒒ"));
					}
				}
			}
			return new TypeConverter.StandardValuesCollection(arrayList);
		}
	}

	/// <summary>
	/// Edits a value by dropping down a MemberCheckedListBox and turning the checked items into the
	/// new value.
	/// </summary>
	internal class ChartDropDownEditor : UITypeEditor
	{
		/// <summary>
		/// This virtual factory lets a derived editor supply its own list box; EditValue passes
		/// true for the flag.
		/// </summary>
		internal virtual MemberCheckedListBox GetDropDownControl(Chart chart, ITypeDescriptorContext context, object value, bool flag)
		{
			return new MemberCheckedListBox(chart, context.Instance, value, flag);
		}

		/// <summary>
		/// The container lookup matches the data source converter's, without the action-list case.
		/// </summary>
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			if(context != null && context.Instance != null && provider != null)
			{
				IWindowsFormsEditorService service = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
				if(service != null)
				{
					IServiceContainer serviceContainer = null;
					if(context.Instance is Series)
					{
						if(((Series)context.Instance).serviceContainer != null)
						{
							serviceContainer = ((Series)context.Instance).serviceContainer;
						}
					}
					if(serviceContainer == null && context.Instance is System.Array)
					{
						Array intArray = (Array)context.Instance;
						if(intArray.Length > 0)
						{
							if(intArray.GetValue(0) is Series)
							{
								if(((Series)intArray.GetValue(0)).serviceContainer != null)
								{
									serviceContainer = ((Series)intArray.GetValue(0)).serviceContainer;
								}
							}
						}
					}
					if(serviceContainer == null && context.Instance is Chart)
					{
						serviceContainer = ((Chart)context.Instance).serviceContainer;
					}
					if(serviceContainer != null)
					{
						ChartImage cstCharts = (ChartImage)serviceContainer.GetService(typeof(ChartImage));
						if(cstCharts != null)
						{
							// DropDownControl returns only after the drop-down closes, so
							// JoinCheckedItems reads the user's final checks.
							MemberCheckedListBox control = GetDropDownControl((Chart)cstCharts, context, value, true);
							service.DropDownControl(control);
							value = control.JoinCheckedItems();
						}
					}
				}
			}
			return value;
		}

		/// <summary>
		/// A drop-down is offered only when the Y-values-per-point count differs from 1; for
		/// example, a series with 4 gets DropDown and one with 1 gets None.
		/// </summary>
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			if(context != null && context.Instance != null)
			{
				int yValuePerPointCount = 1;
				if(context.Instance is Series)
				{
					yValuePerPointCount = ((Series)context.Instance).YValuesPerPoint;
				}
				else if(context.Instance is System.Array)
				{
					Array intArray = (Array)context.Instance;
					if(intArray.Length > 0)
					{
						if(intArray.GetValue(0) is Series)
						{
							// Starting from 1 with Math.Max means a first series reporting fewer
							// than 1 is treated as 1, giving None.
							yValuePerPointCount = Math.Max(yValuePerPointCount, ((Series)intArray.GetValue(0)).YValuesPerPoint);
						}
					}
				}

				if(yValuePerPointCount != 1)
				{
					return UITypeEditorEditStyle.DropDown;
				}
				return UITypeEditorEditStyle.None;
			}
			// Without context or instance, the base editor decides the style.
			return base.GetEditStyle(context);
		}
	}
}
