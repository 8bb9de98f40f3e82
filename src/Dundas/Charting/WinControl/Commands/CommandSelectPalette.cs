/*
 * Applies a color appearance style to the chart, with one command type per style. The group type
 * is a menu container listing every SelectPalette member except itself. Each other type maps at
 * construction to a ChartAppearanceStyle, and SelectPaletteDefault maps to Current. Execute resets
 * the chart's appearance for Current and applies the style otherwise, and the command's image is
 * drawn from the style and cached.
 */
namespace Dundas.Charting.WinControl.Commands
{
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Text;

    /// <summary>
    /// Select data point color palette.
    /// </summary>
    internal class CommandSelectPalette: CommandExecutor, ICommandSupplyImage
	{
        #region Constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="type">Command type.</param>
        internal CommandSelectPalette(ChartCommandType type): base(type)
        {
            this.EvalColorPaletteName();
        }
        #endregion // Constructor

        /// <summary>
        /// Holds the display name placed into the default text and description.
        /// EvalColorPaletteName sets it, giving "Default" for both the group and
        /// SelectPaletteDefault.
        /// </summary>
        string colorPaletteName = "Current";
		ChartAppearanceStyle colorPalette;
		/// <summary>
		/// Holds the image built once by GetImage and reused on later calls.
		/// </summary>
		Image cacheImage;

		private void EvalColorPaletteName()
		{
			if(this.type != ChartCommandType.SelectPaletteGroup)
			{
				string value = "Default";
				// SelectPaletteDefault has no style name of its own, so it maps to Current, which
				// Execute treats as a reset.
				if(this.type != ChartCommandType.SelectPaletteDefault)
				{
					string typeName = this.type.ToString().Replace("SelectPalette", "");
					// The rest of the command name after "SelectPalette" is parsed
					// case-insensitively; a name with no matching style makes Enum.Parse throw
					// ArgumentException.
					this.colorPalette = (ChartAppearanceStyle)(Enum.Parse(typeof(ChartAppearanceStyle), typeName, true));
					value = this.colorPalette.ToString();
				}
				else
				{
					this.colorPalette = ChartAppearanceStyle.Current;
				}
				StringBuilder builder = new StringBuilder();
				char[] chars = value.ToCharArray();
				foreach(char ch in chars)
				{
					// A space goes before each upper-case letter after the first, so a two-word
					// style name is shown with a space between the words.
					if(char.IsUpper(ch) && builder.Length > 0) builder.Append(' ');
					builder.Append(ch);
				}
				this.colorPaletteName = builder.ToString();
			}
			else
			{
				this.colorPaletteName = "Default";			
			}
		}

		protected override void SetDefaultItems()
		{
			this.EvalColorPaletteName();
			base.SetDefaultItems();
			if(this.type != ChartCommandType.SelectPaletteGroup)
			{
				string format;
				// Besides empty values, text or description still holding a {0} placeholder is
				// also replaced with the formatted default.
				if(this.text == string.Empty || text.IndexOf("{0}") != -1)
				{
					format = ChartUI.GetStringRes("SelectPaletteDefault.Text");
					this.text = string.Format(format, this.colorPaletteName);
				}
				if(this.description == string.Empty || description.IndexOf("{0}") != -1)
				{
					format = ChartUI.GetStringRes("SelectPaletteDefault.Description");
					this.description = string.Format(format, this.colorPaletteName);
				}
			}
		}

        /// <summary>
        /// Return interface type of the command.
        /// </summary>
        /// <returns>Interface type.</returns>
        protected internal override CommandInterfaceType GetCommandIType()
        {
            if(Type == ChartCommandType.SelectPaletteGroup)
            {
                return Dundas.Charting.WinControl.CommandInterfaceType.Container;
            }
            return base.GetCommandIType();
        }

        /// <summary>
        /// Return popup type of the command.
        /// </summary>
        /// <returns>Popup type.</returns>
        protected internal override CommandPopupStyle GetCommandPopupStyle()
        {
            if(Type == ChartCommandType.SelectPaletteGroup)
            {
                return CommandPopupStyle.Menu;
            }
            return base.GetCommandPopupStyle();
        }

        /// <summary>
        /// Return sub commands.
        /// </summary>
        /// <returns>Sub commands.</returns>
        protected internal override ChartCommandType[] GetSubCommandTypes()
        {
            if(Type == ChartCommandType.SelectPaletteGroup)
            {
                ArrayList arr = new ArrayList();
                string[] commandsName = Enum.GetNames(typeof(ChartCommandType));
                foreach(string cmdName in commandsName)
                {
                    if(cmdName.StartsWith("SelectPalette") && cmdName.CompareTo("SelectPaletteGroup") != 0)
                    {
                        arr.Add(Enum.Parse(typeof(ChartCommandType), cmdName));
                    }
                }
                return (ChartCommandType[])arr.ToArray(typeof(ChartCommandType));
            }
            return base.GetSubCommandTypes();
        }

        /// <summary>
        /// Select color palette.
        /// </summary>
        /// <param name="cmd">Command object.</param>
        /// <param name="selectedObject">Selected object.</param>
        /// <param name="parameters">Parameters.</param>
        /// <returns>True if command executed successfully.</returns>
        internal override CommandResult Execute(Command cmd, object selectedObject, string parameters)
        {
			Chart chartControl = cmd.ChartUI.ChartObject;
			// Current, which comes from SelectPaletteDefault, resets the appearance properties;
			// any other style is applied by the helper.
			if(this.colorPalette == ChartAppearanceStyle.Current)
			{
				this.ResetPalette(chartControl);
			}
			else
			{
				ChartAppearanceStyleHelper.ApplyStyle(chartControl, this.colorPalette);
			}
            return new CommandResult();
        }

        private void ResetPalette(Chart chart)
        {
            // The serializer is limited to appearance properties such as back, border, line, font,
            // color, shadow and marker settings. Size, UI, data points, legends and custom items
            // are excluded, so Reset runs within these filters.
            chart.Serializer.SerializableContent =
                "*.Name, *.Back*, *.Border*, *.Line*, *.Palette, *.Font*, *.Color, *.Shadow*, *.MarkerColor, *.MarkerBorderColor, *.MarkerImage, *.MarkerImageTranspColor, *.AntiAliasing, *.FontColor";

            chart.Serializer.NonSerializableContent =
                "Chart.Width, Chart.Height, Chart.Size, Chart.UI, ChartUI.*, DataPoint.*, *.UnusedColor, *.SkinStyle*, *.Frame*, *.PageColor*, *.Legends, *.CustomItems, LegendItem.Name, LegendItem.Color, LegendItem.Back*, LegendItem.Border*, LegendItem.Line*, LegendItem.Font*, LegendItem.Shadow*, LegendItem.MarkerColor, LegendItem.MarkerBorderColor, LegendItem.MarkerImage, LegendItem.MarkerImageTranspColor, LegendItem.FontColor";

            chart.Serializer.Reset();
            // Both filters are cleared afterwards so that later serializer use is not limited by
            // them, and Invalidate then makes the chart repaint.
            chart.Serializer.SerializableContent = "";
            chart.Serializer.NonSerializableContent = "";
			chart.Invalidate();
        }
		/// <summary>
		/// SelectPalette command images are stored in embedded resources and need special preparing.
		/// </summary>
		/// <returns>Name of embedded resource.</returns>
		protected override string GetImageName()
		{
			if(this.type != ChartCommandType.SelectPaletteGroup) 
			{
			// The "$$$" prefix marks a palette command whose image is produced in code by GetImage
			// rather than loaded from resources.
			return "$$$" + this.type.ToString();
			}
			return base.GetImageName();
		}

		Image ICommandSupplyImage.GetImage()
		{
		    // Only prefixed names get an image, so the group gets null here.
		    if(GetImageName().StartsWith("$$$"))
		    {
		        if(cacheImage == null)
		        {
		            cacheImage = ChartAppearanceStyleHelper.GetStyleImage(null, this.colorPalette);
		        }
		        return cacheImage;
		    }
		    return null;
		}
	}
}
