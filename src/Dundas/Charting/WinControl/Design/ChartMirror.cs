using System;
using System.Drawing.Design;
using Dundas.Charting.WinControl;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace Dundas.Charting.WinControl.Design
{
	/// <summary>
	/// Mirrors chart properties so that they show up correctly in the actionlist.
	/// </summary>
	internal class ChartMirror
	{
		/// <summary>
		/// All chart access goes through this action list. Its Component must be a Chart, otherwise
		/// the Chart property returns null and every member here throws.
		/// </summary>
		private ChartActionList actionList;

		/// <summary>
		/// ChartMirror contructor. 
		/// </summary>
		/// <param name="actionList">ChartActionList object</param>
		internal ChartMirror(ChartActionList actionList)
		{
			this.actionList = actionList;
		}

		/// <summary>
		/// Convenience property to give easy access to the selected chart
		/// </summary>
		private Chart Chart
		{
			get
			{
				return this.actionList.Component as Chart;
			}
		}

		/// <summary>
		/// Convenience property that gives the designer the selected Object.
		/// </summary>
		private object Context
		{
			get
			{
				// The selection can be any chart element, so members that depend on it check the
				// type first.
				return this.actionList.GetSelectedObject();
			}
		}

		#region Chart
		/// <summary>
		/// Property Grid exposed property to set the Chart title.
		/// </summary>
		[
		Browsable(true),
		Category("Chart"),
		DefaultValue(""),
		Description("Sets and gets the Chart Title")
		]
		public string Title
		{
			get
			{
				return this.Chart.Title;
			}
			set
			{
				this.Chart.Title = value;
			}
		}

		/// <summary>
		/// Property Grid exposed property to set the Title placement.
		/// </summary>
		[
		Browsable(true),
		Category("Chart"),
		DefaultValue(CustomPlacement.TopCenter),
		Description("Determines the title placement")
		]
		public CustomPlacement TitlePlacement
		{
			get
			{
				//Since there is no real "Titleplacement" property, we need to reconstruct
				//the placement by combining the title's alignment and docking properties.
				Title t = this.Chart.TitleManager.GetTitle(false);

				//if there is no title in the chart, placement will always be "TopCenter"
				if (t == null)
				{
					return CustomPlacement.TopCenter;
				}

				// The placement name is docking followed by alignment. For example, docking Top
				// with alignment Center parses as TopCenter.
				string docking = t.Docking.ToString();
				string alignment = t.Alignment.ToString();

				// The test with IndexOf is a substring check against the decoded list of docking
				// names. It picks which word replaces the alignment, depending on whether the
				// title is docked to a side.
				if (alignment.EndsWith(App.ChartStyling.StringDecoder.Decode("ᒵᓎᓏᓝ")))
				{
					alignment = App.ChartStyling.StringDecoder.Decode("ᒵᓎᓏᓝᒕᒻᓒᓐᓑᓝ").IndexOf(docking) != -1
								? App.ChartStyling.StringDecoder.Decode("ᒽᓘᓙ") : App.ChartStyling.StringDecoder.Decode("ᒵᓎᓏᓝ");
				}

				if (alignment.EndsWith(App.ChartStyling.StringDecoder.Decode("ᒻᓒᓐᓑᓝ")))
				{
					alignment = App.ChartStyling.StringDecoder.Decode("ᒵᓎᓏᓝᒕᒻᓒᓐᓑᓝ").IndexOf(docking) != -1
								? App.ChartStyling.StringDecoder.Decode("ᒫᓘᓝᓝᓘᓖ") : App.ChartStyling.StringDecoder.Decode("ᒻᓒᓐᓑᓝ");
				}

				if (alignment.EndsWith(App.ChartStyling.StringDecoder.Decode("ᒬᓎᓗᓝᓎᓛ")))
				{
					alignment = App.ChartStyling.StringDecoder.Decode("ᒬᓎᓗᓝᓎᓛ");
				}

				// Enum.Parse ignores case and throws ArgumentException if the combined name is not
				// a CustomPlacement member.
				CustomPlacement result = (CustomPlacement)Enum.Parse(typeof(CustomPlacement), docking + alignment, true);


				return result;
			}
			set
			{
				// The setter compares against the getter first, so setting the current placement
				// changes nothing.
				if (value != this.TitlePlacement)
				{
					Title t = this.Chart.TitleManager.GetTitle(false);
					if (t == null)
					{
						// With no title there is nothing to place, so the value is dropped
						// silently.
						return;
					}

					string names = ChartActionList.ExpandNames(value.ToString());

					// ExpandNames must produce at least two space-separated words. With fewer,
					// reading index 1 throws.
					string[] splitPlacement = names.Split(' ');

					t.Docking = (Docking)Enum.Parse(typeof(Docking), splitPlacement[0], true);
					// The second word is joined onto a fixed decoded prefix to form a
					// ContentAlignment name, so it must match that enum after the prefix.
					t.Alignment = (System.Drawing.ContentAlignment)Enum.Parse(typeof(System.Drawing.ContentAlignment),
						App.ChartStyling.StringDecoder.Decode("ᒶᓒᓍᓍᓕᓎ") + splitPlacement[1],
						true);
				}
			}
		}

		/// <summary>
		/// Property Grid exposed property to set the Legend placement.
		/// </summary>
		[
		Browsable(true),
		Category("Chart"),
		DefaultValue(CustomPlacement.RightTop),
		Description("Determines the Legend placement")
		]
		public CustomPlacement LegendPlacement
		{
			get
			{
				//Since there is no real "Legendplacement" property, we need to reconstruct
				//the placement by combining the legends's alignment and docking properties.
				Legend legend = this.Chart.Legend;
				// The null legend case returns the same value as this property's DefaultValue.
				if (legend == null)
				{
					return CustomPlacement.RightTop;
				}

				//Reconstruct the placement from the legend alignment and docking properties
				string docking = legend.Docking.ToString();
				string alignment = legend.Alignment.ToString();

				// Legend alignment is a StringAlignment. Its Near and Far values are mapped to
				// edge words according to whether the legend is docked to a side.
				if (alignment.EndsWith(App.ChartStyling.StringDecoder.Decode("ᒷᓎᓊᓛ")))
				{
					alignment = App.ChartStyling.StringDecoder.Decode("ᒵᓎᓏᓝᒕᒻᓒᓐᓑᓝ").IndexOf(docking) != -1
						? App.ChartStyling.StringDecoder.Decode("ᒽᓘᓙ") : App.ChartStyling.StringDecoder.Decode("ᒵᓎᓏᓝ");
				}

				if (alignment.EndsWith(App.ChartStyling.StringDecoder.Decode("ᒯᓊᓛ")))
				{
					alignment = App.ChartStyling.StringDecoder.Decode("ᒵᓎᓏᓝᒕᒻᓒᓐᓑᓝ").IndexOf(docking) != -1
						? App.ChartStyling.StringDecoder.Decode("ᒫᓘᓝᓝᓘᓖ") : App.ChartStyling.StringDecoder.Decode("ᒻᓒᓐᓑᓝ");
				}

				if (alignment.EndsWith(App.ChartStyling.StringDecoder.Decode("ᒬᓎᓗᓝᓎᓛ")))
				{
					alignment = App.ChartStyling.StringDecoder.Decode("ᒬᓎᓗᓝᓎᓛ");
				}

				CustomPlacement result = (CustomPlacement)Enum.Parse(typeof(CustomPlacement), docking + alignment, true);


				return result;
			}
			set
			{
				if (value != this.LegendPlacement)
				{
					Legend legend = this.Chart.Legend;
					if (legend == null)
					{
						return;
					}

					string names = ChartActionList.ExpandNames(value.ToString());

					string[] splitPlacement = names.Split(' ');

					// Parsing throws if the first word is not a LegendDocking name.
					legend.Docking = (LegendDocking)Enum.Parse(typeof(LegendDocking), splitPlacement[0], true);

					// This is a substring test of the second word against decoded lists. Anything
					// not matched falls through to Center.
					if (App.ChartStyling.StringDecoder.Decode("ᒽᓘᓙᒕᒵᓎᓏᓝ").IndexOf(splitPlacement[1]) != -1)
					{
						legend.Alignment = System.Drawing.StringAlignment.Near;
					}
					else if (App.ChartStyling.StringDecoder.Decode("ᒫᓘᓝᓝᓘᓖᒕᒻᓒᓐᓑᓝ").IndexOf(splitPlacement[1]) != -1)
					{
						legend.Alignment = System.Drawing.StringAlignment.Far;
					}
					else
					{
						legend.Alignment = System.Drawing.StringAlignment.Center;
					}
				}
			}
		}

		/// <summary>
		/// Property Grid exposed property that gets or sets the data source for populating the chart.
		/// </summary>
		[
		Bindable(true),
		Category("Data"),
		AttributeProvider(typeof(IListSource)),
		DefaultValue(null),
		Description("The data source used to populate series data. Series ValueMember properties must be also set.")
		]
		public object DataSource
		{
			get
			{
				return this.Chart.DataSource;
			}
			set
			{
				// This is a reference comparison. Assigning the same object again does nothing and
				// does not reset the component defaults.
				if (this.Chart.DataSource != value)
				{
					this.Chart.DataSource = value;
					// The designer applies its defaults again only after the data source has
					// actually changed.
					this.actionList.GetDesigner().SetComponentDefault(this.Chart);
				}
			}
		}

		/// <summary>
		/// Property Grid exposed property that sets the visibility of the chart legend object.
		/// </summary>
		[
		Browsable(true),
		Category("Chart"),
		Description("Enables or disables the Chart Legend"),
		DefaultValue(true)
		]
		public bool ShowLegend
		{
			get
			{
				return this.Chart.Legend.Enabled;
			}
			set
			{
				this.Chart.Legend.Enabled = value;
			}
		}
		#endregion Chart

		#region Axis
		/// <summary>
		/// Property Grid exposed property that sets the visibility of the axis tick marks.
		/// </summary>
		[
		Browsable(true),
		Category("Tick Marks"),
		DefaultValue(true),
		Description("Enables or disables the major tick marks.")
		]
		public bool TickMarksEnabled
		{
			get
			{
				// Returns false when the selection is not an Axis, so the panel shows the option
				// unchecked.
				return this.Context is Axis && ((Axis)this.Context).MajorTickMark.Enabled;
			}
			set
			{
				// When the selection is not an Axis, the value is ignored without raising an
				// error.
				if (this.Context is Axis)
				{
					((Axis)this.Context).MajorTickMark.Enabled = value;
				}
			}
		}
		#endregion Axis
	}
}
