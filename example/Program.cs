using System;
using System.Drawing;
using System.Windows.Forms;
using Dundas.Charting.WinControl;

namespace ChartExample
{
	/// <summary>
	/// The library's start: a form with a chart of two stacked column series, a legend, a
	/// title and a callout annotation, its toolbar (with the paste, save, load and 3D view
	/// commands) and its context menu.
	/// </summary>
	internal static class Program
	{
		[STAThread]
		private static void Main()
		{
			Application.EnableVisualStyles();
			Form form = new Form();
			form.Text = "Chart example";
			form.ClientSize = new Size(640, 480);

			Chart chart = new Chart();
			chart.Dock = DockStyle.Fill;
			chart.ChartAreas.Add("Default").BorderStyle = ChartDashStyle.Solid;
			chart.Legends.Add("Default");
			chart.Titles.Add("Title").Text = "Sales by quarter";
			chart.BorderSkinAttributes.SkinStyle = BorderSkinStyle.FrameThin6;

			string[] quarters = { "Q1", "Q2", "Q3", "Q4" };
			double[][] values = { new double[] { 12, 15, 9, 20 }, new double[] { 7, 4, 11, 6 } };
			Color[] colors = { Color.SteelBlue, Color.Orange };
			for(int index = 0; index < 2; index++)
			{
				Series series = chart.Series.Add("Product " + (index + 1));
				series.Type = SeriesChartType.StackedColumn;
				series.Color = colors[index];
				for(int point = 0; point < quarters.Length; point++)
				{
					series.Points.AddXY(point + 1, values[index][point]);
					series.Points[point].AxisLabel = quarters[point];
				}
			}

			CalloutAnnotation callout = new CalloutAnnotation();
			callout.Text = "Best quarter";
			callout.BackColor = Color.LightYellow;
			callout.AnchorDataPoint = chart.Series[0].Points[3];
			chart.Annotations.Add(callout);

			chart.UI.Toolbar.Enabled = true;
			// Besides the default buttons: paste, save and load, and the 3D view's steps
			foreach(ChartCommandType type in new ChartCommandType[] { ChartCommandType.Paste, ChartCommandType.SaveGroup, ChartCommandType.LoadGroup, ChartCommandType.Rotate3DGroup, ChartCommandType.Modify3DPerspectiveGroup, ChartCommandType.Modify3DPointDepthGroup, ChartCommandType.Modify3DPointGapGroup })
			{
				chart.UI.Toolbar.Items.Add(new CommandUIItem(type.ToString(), ""));
			}
			chart.UI.ContextMenu.Enabled = true;

			form.Controls.Add(chart);
			Application.Run(form);
		}
	}
}
