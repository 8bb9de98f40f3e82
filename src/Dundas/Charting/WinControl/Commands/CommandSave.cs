/*
 * Writes the chart to a file either as an image or as serialized XML settings, and describes the
 * save menu group. Execute takes the path from a file parameter or a save dialog, has SaveChart
 * render into a memory stream according to the executor's type and the file extension, and only
 * then opens and writes the file. SaveChart's serialization branch changes the serializer's
 * content settings for one call and restores the two content strings afterwards. Exceptions turn
 * into a failed CommandResult with their message.
 */
using System;
using System.Collections.Specialized;
using System.Windows.Forms;
using System.IO.IsolatedStorage;
using System.IO;

namespace Dundas.Charting.WinControl.Commands
{
	/// <summary>
	/// Descendant of <see cref="CommandExecutor"/> offering save command and image, 
	/// and save image commands.
	/// </summary>
	internal class CommandSave : CommandExecutor, ICommandChartReadOnly, ICommandUsePostBack
	{
        /// <summary>
        /// Built on the first GetFile call that needs a dialog; its filter is fixed at that point
        /// from the executor's type.
        /// </summary>
        private System.Windows.Forms.SaveFileDialog saveFileDialog = null;
		
        /// <summary>
		/// Constructs CommandSave instance.
		/// </summary>
		/// <param name="type">ChartCommandType.</param>
		internal CommandSave( ChartCommandType type):base(type)
		{
		}

		#region Helper Methods
		/// <summary>
		/// Gets the type of the command.
		/// </summary>
		/// <returns></returns>
        protected internal override CommandInterfaceType GetCommandIType()
		{
			// SaveGroup acts as a container whose sub-commands are SaveImage, SaveAppearance and
			// SaveAll.
			if( this.Type == ChartCommandType.SaveGroup )
			{
				return CommandInterfaceType.Container;
			}
			else
			{
				return base.GetCommandIType();
			}
		}

		/// <summary>
		/// Gets the sub command executors
		/// </summary>
		/// <returns>ChartCommandType array.</returns>
        protected internal override ChartCommandType[] GetSubCommandTypes()
		{
			if( this.Type == ChartCommandType.SaveGroup )
			{
				return new ChartCommandType[] 
					{
						ChartCommandType.SaveImage,
						ChartCommandType.SaveAppearance,
						ChartCommandType.SaveAll
					};
			}
			else
			{
				return base.GetSubCommandTypes();
			}
		}
		#endregion

		#region Helper Methods
        /// <summary>
        /// Saves chart instance.
        /// </summary>
        /// <param name="chart">Chart instance.</param>
        /// <param name="imageExt">Image extension.</param>
        /// <param name="memStream">Memory stream.</param>
		private void SaveChart(Chart chart, string imageExt, MemoryStream memStream) 
		{
			// Only SaveImage goes through SaveAsImage; every other type, including SaveAppearance
			// and SaveAll, is serialized.
			if(type == ChartCommandType.SaveImage)			
			{
				// Png is the fallback, so an unknown or empty extension such as txt still produces
				// a PNG.
				ChartImageFormat imageFormat = ChartImageFormat.Png;
				
				if( "jpg" == imageExt || "jpeg" == imageExt )
				{
					imageFormat = ChartImageFormat.Jpeg;
				}
				else if( "bmp" == imageExt )
				{
					imageFormat = ChartImageFormat.Bmp;
				}
				else if( "tif" == imageExt )
				{
					imageFormat = ChartImageFormat.Tiff;
				}
				else if( "gif" == imageExt )
				{
					imageFormat = ChartImageFormat.Gif;
				}
				else if( "svg" == imageExt )
				{
					imageFormat = ChartImageFormat.Svg;
				}
				else if( "png" == imageExt )
				{
					imageFormat = ChartImageFormat.Png;
				}
				else if( "emf" == imageExt )
				{
					// The emf extension maps to the EmfPlus format.
					imageFormat = ChartImageFormat.EmfPlus;
				}
				
				chart.SaveAsImage( memStream, imageFormat );
			}
			else
			{					
				string tempSerializableCont = chart.Serializer.SerializableContent;
				string tempNonSerializableCont = chart.Serializer.NonSerializableContent;

				// SaveAll writes all content; any other non-image type writes only appearance in
				// template mode.
				if( type == ChartCommandType.SaveAll )
				{
					chart.Serializer.Content = SerializationContent.All;  
					// Like LoadAll, without the template mode that an appearance save or load left
					chart.Serializer.TemplateMode = false;
				}
				else
				{
					chart.Serializer.Content = SerializationContent.Appearance;
					chart.Serializer.TemplateMode = true;
				}
				// Emptied so nothing is excluded from the saved output.
				chart.Serializer.NonSerializableContent = "";
				if(chart.Serializer.SerializableContent.Length == 0 ) 
				{
					chart.Serializer.SerializableContent = "*.*";
				}
				
				chart.Serializer.Save( memStream );

				// Content and TemplateMode keep the values set above; only the two content strings
				// are put back.
				chart.Serializer.SerializableContent = tempSerializableCont;
				chart.Serializer.NonSerializableContent = tempNonSerializableCont;
			}
		}
		#endregion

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
			string fileName				= string.Empty;

            StringDictionary param = ParseParams(parameters);

			if(param.ContainsKey( "file" ) )
			{
				fileName					= param["file"];
			}
            
			{
				try
				{
                    // chart image.
                    using (System.IO.MemoryStream memStream = new System.IO.MemoryStream()) 
                    {
                        // Rendering into memory happens only after a path is chosen, and the file
                        // is opened only after rendering succeeds, so a failed render leaves an
                        // existing file untouched; a cancelled dialog skips both and still returns
                        // success.
                        if (GetFile(ref fileName))
                        {
                            // Example: Chart.JPEG gives .JPEG, then .jpeg, then jpeg, which
                            // SaveChart maps to Jpeg.
                            string imageExt = System.IO.Path.GetExtension(fileName).ToLower().Replace(".", "");

                            // serialized content.					   
                            SaveChart(chart, imageExt, memStream);

                            // OpenOrCreate keeps an existing file's bytes, so SetLength cuts the
                            // file at the end of what was just written; a 10-byte save over a
                            // 50-byte file would otherwise leave 40 old bytes behind.
                            using (System.IO.FileStream fileStream = System.IO.File.Open(fileName, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Write))
                            {
                                memStream.WriteTo(fileStream);
                                fileStream.SetLength(fileStream.Position);
                            }
                        }
                    }
				}
				catch( Exception ex )
				{
					return new CommandResult( false, ex.Message );
				}
			}	

			return new CommandResult();
		}

		private bool GetFile(ref string fileName)
		{
			// A path from the file parameter is used as is and the dialog is skipped.
			if(fileName != string.Empty)
			{
				return true;
			}
			if(saveFileDialog == null) 
			{
				saveFileDialog				= new SaveFileDialog();
				saveFileDialog.AddExtension = true;
				
				// SaveImage gets the image filter; every other type gets the serialized-file
				// filter.
				if(type == ChartCommandType.SaveImage)
				{						
					saveFileDialog.DefaultExt	= ChartUI.GetStringRes( "CommandSaveImageFileFilterExt" );
					saveFileDialog.Filter		= ChartUI.GetStringRes( "CommandSaveImageFileFilter" );
				}
				else
				{
					saveFileDialog.DefaultExt	= ChartUI.GetStringRes( "CommandSaveFileFilterExt");
					saveFileDialog.Filter		= ChartUI.GetStringRes( "CommandSaveFileFilter");
				}

				saveFileDialog.RestoreDirectory = true;
			}

			if(saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				fileName				= saveFileDialog.FileName;
				return true;
			}

			return false;
		}
		#endregion
	}
}
