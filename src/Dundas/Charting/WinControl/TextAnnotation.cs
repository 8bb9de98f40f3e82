using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// An annotation that shows a text.
	/// </summary>
	public class TextAnnotation : Annotation
	{
		#region Fields

		// Text box over the annotation while its text is edited, or null
		private TextBox textBox = null;

		#endregion

		#region Properties

		[Category("Appearance"), DefaultValue(""), Description("Text of the annotation.")]
		public string Text { get; set; } = string.Empty;

		[Category("Appearance"), DefaultValue(false), Description("Indicates that the text may hold several lines.")]
		public bool Multiline { get; set; }

		#endregion

		#region Text editing

		/// <summary>
		/// Opens a text box over the annotation in which the user types its text; Enter (with
		/// Ctrl for a multiline text) or leaving the box ends the editing. The annotation must
		/// be in the chart's annotations.
		/// </summary>
		public void BeginTextEditing()
		{
			Chart chart = this.GetChart();
			RectangleF position;
			using(Bitmap bitmap = new Bitmap(1, 1))
			using(Graphics graphics = Graphics.FromImage(bitmap))
			{
				ChartGraphics graph = new ChartGraphics(this.common, graphics, chart.Width, chart.Height);
				position = graph.GetAbsoluteRectangle(this.GetRectangle(graph));
			}
			this.textBox = new TextBox();
			this.textBox.Multiline = this.Multiline;
			this.textBox.Font = this.TextFont;
			this.textBox.Text = this.Text;
			this.textBox.Bounds = new Rectangle((int)position.X, (int)position.Y, Math.Max(60, (int)Math.Ceiling(position.Width) + 16), Math.Max(this.textBox.Height, (int)Math.Ceiling(position.Height)));
			this.textBox.KeyDown += new KeyEventHandler(this.OnTextBoxKeyDown);
			this.textBox.LostFocus += new EventHandler(this.OnTextBoxLostFocus);
			chart.Annotations.editingAnnotation = this;
			chart.Controls.Add(this.textBox);
			this.textBox.SelectAll();
			this.textBox.Focus();
		}

		/// <summary>
		/// Ends the text editing: the annotation takes the typed text and the chart raises
		/// AnnotationTextChanged.
		/// </summary>
		internal void EndTextEditing()
		{
			if(this.textBox == null)
			{
				return;
			}
			this.Text = this.textBox.Text;
			this.CloseTextBox();
			Chart chart = this.GetChart();
			if(chart.Annotations.editingAnnotation == this)
			{
				chart.Annotations.editingAnnotation = null;
			}
			chart.Invalidate();
			chart.OnAnnotationTextChanged(this);
		}

		/// <summary>
		/// Removes the text box of the text editing, if any.
		/// </summary>
		internal void CloseTextBox()
		{
			TextBox box = this.textBox;
			if(box == null)
			{
				return;
			}
			this.textBox = null;
			if(box.Parent != null)
			{
				box.Parent.Controls.Remove(box);
			}
			box.Dispose();
		}

		private void OnTextBoxKeyDown(object sender, KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Enter && (!this.Multiline || e.Control))
			{
				e.Handled = true;
				this.EndTextEditing();
			}
		}

		private void OnTextBoxLostFocus(object sender, EventArgs e)
		{
			this.EndTextEditing();
		}

		#endregion

		#region Painting

		/// <summary>
		/// Size of the text with a margin round it, in percents.
		/// </summary>
		internal override SizeF GetContentSize(ChartGraphics graph)
		{
			SizeF text = graph.MeasureStringRel(this.Text, this.TextFont);
			SizeF margin = graph.GetRelativeSize(new SizeF(6, 4));
			return new SizeF(text.Width + margin.Width, text.Height + margin.Height);
		}

		/// <summary>
		/// Paints the text.
		/// </summary>
		internal override void PaintAnnotation(ChartGraphics graph, PointF location, SizeF size, PointF anchorLocation)
		{
			this.PaintText(graph, GetNormalRectangle(location, size));
		}

		/// <summary>
		/// Paints the text in a rectangle in percents, placed by Alignment.
		/// </summary>
		internal void PaintText(ChartGraphics graph, RectangleF rectangle)
		{
			string alignment = this.Alignment.ToString();
			using(StringFormat format = new StringFormat())
			{
				format.Alignment = alignment.EndsWith("Left") ? StringAlignment.Near : alignment.EndsWith("Right") ? StringAlignment.Far : StringAlignment.Center;
				format.LineAlignment = alignment.StartsWith("Top") ? StringAlignment.Near : alignment.StartsWith("Bottom") ? StringAlignment.Far : StringAlignment.Center;
				graph.DrawStringRel(this.Text, this.TextFont, this.TextColor, rectangle, format);
			}
		}

		#endregion
	}
}
