/*
 * Loads chart settings from an XML file or resets them to defaults, and also describes the load
 * menu group. Execute takes an optional file parameter and, by the executor's type, routes
 * LoadAppearance, LoadAll or ResetAppearance to ChartLoad or ChartReset; any exception becomes a
 * failed CommandResult carrying its message. Both helpers save the serializer's
 * SerializableContent and NonSerializableContent, change them for one operation and write them
 * back afterwards. The open-file dialog is created on first use and kept for later loads.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.IO.IsolatedStorage;
using System.Windows.Forms;
namespace Dundas.Charting.WinControl.Commands
{
	/// <summary>
	/// Descendant of <see cref="CommandExecutor"/> offering load appearance or all from XML 
	/// (or reset back to defaults) functionality.
	/// </summary>
    internal class CommandLoad : CommandExecutor
	{
        /// <summary>
        /// Assigned as NonSerializableContent while loading, so the chart size and the UI, toolbar,
        /// context-menu and command objects named here are left out of what a file sets.
        /// </summary>
        private const string nonSerialContent = "Chart.Width, Chart.Height, Chart.Size, Chart.UI, ChartUI.*, ToolbarAttributes.*, ContextMenuAttributes.*, Command.*, CommandUIItem.*";

        /// <summary>
        /// Created on the first GetFile call and reused by every later one.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog openFileDialog = null;
        /// <summary>
		/// Constructs CommandLoad.
		/// </summary>
		///<param name="type">ChartCommandType</param>
		internal CommandLoad( ChartCommandType type) : base(type)
		{
			// Throws ArgumentException for any type outside the load and reset family.
			CheckCommandType( type );
		}

		#region Helper Methods

		/// <summary>
		/// Gets the type of the command.
		/// </summary>
		/// <returns></returns>
        protected internal override CommandInterfaceType GetCommandIType()
		{
			// The group shows as a container for the sub-commands from GetSubCommandTypes; every
			// other type keeps the base interface type.
			if(this.Type == ChartCommandType.LoadGroup)
			{
				return CommandInterfaceType.Container;
			}			
			else
			{
				return base.GetCommandIType();
			}
		}

		/// <summary>
		/// Gets sub command executors.
		/// </summary>
		/// <returns>ChartCommandType array.</returns>
        protected internal override ChartCommandType[] GetSubCommandTypes()
		{
			if(this.Type == ChartCommandType.LoadGroup )
			{
				// Menu order: appearance load, full load, a separator, then the appearance reset.
				return new ChartCommandType[] { ChartCommandType.LoadAppearance,
											   ChartCommandType.LoadAll,
											   ChartCommandType.Separator,
											   ChartCommandType.ResetAppearance };
			}
			else
			{
				return base.GetSubCommandTypes();
			}
		}
		#endregion

		#region Helper Methods
		/// <summary>
		/// Validates command type.
		/// </summary>
		/// <param name="type">ChartCommandType instance.</param>
		void CheckCommandType( ChartCommandType type )
		{
			// Checks only the enum name's prefix, so LoadAppearance, LoadAll, LoadGroup and
			// ResetAppearance all pass, while a type such as SaveAll fails.
			if( !type.ToString().StartsWith("Load") && !type.ToString().StartsWith("Reset") )
			{						
				throw new ArgumentException( ChartUI.GetStringRes( "CommandTypeMessedUp", type.ToString(),typeof( CommandLoad).ToString() ));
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
			
			ChartCommandType type = this.Type;

			string fileName				= string.Empty;

			// A file key supplies the path and skips the dialog; without it fileName stays empty
			// and ChartLoad asks the user.
			StringDictionary param = ParseParams( parameters );

			if( param.ContainsKey( "file" ) )
			{
				fileName					= param["file"];
			}

			try
			{
				// LoadGroup matches no case and falls through to a successful result without
				// changing the chart.
				switch( type )
				{
					case ChartCommandType.LoadAppearance:
						ChartLoad(chart, true,fileName,cmd);
						break;
					case ChartCommandType.LoadAll:
						ChartLoad(chart, false,fileName,cmd);
						break;
					case ChartCommandType.ResetAppearance:
						ChartReset(chart, true);
						break;
				}
			}
			catch( Exception ex )
			{
				return new CommandResult( false, ex.Message );
			}

			return new CommandResult();
		}

		/// <summary>
		/// appearanceOnly selects Appearance content in template mode; false selects All content
		/// with template mode off.
		/// </summary>
		private void ChartLoad( Chart chart, bool appearanceOnly, string fileName, Command cmd )
		{
			if(fileName == string.Empty)
			{
				// A cancelled dialog returns quietly, and Execute still reports success.
				if(GetFile(ref fileName) == false)
				{
					return ;
				}
			}

			IsolatedStorageFile storageFile = null;
			Stream stream					= null;

			try
			{						
				if(stream == null)
				{
					stream = System.IO.File.Open( fileName, FileMode.Open, FileAccess.Read );
				}

				// Saved so they can be written back after Load; the write-back runs only when Load
				// returns normally, since an exception goes straight to the finally block.
				string tempSerializableCont = chart.Serializer.SerializableContent;
				string tempNonSerializableCont = chart.Serializer.NonSerializableContent;

				chart.Serializer.Content = ( appearanceOnly ) ? SerializationContent.Appearance : SerializationContent.All;
				chart.Serializer.TemplateMode = appearanceOnly;
                chart.Serializer.NonSerializableContent = nonSerialContent;


				// An empty SerializableContent is widened to the wildcard for this load.
				if(chart.Serializer.SerializableContent.Length == 0) 
				{
					chart.Serializer.SerializableContent = "*.*";
				}
				chart.Serializer.IgnoreUnknownXmlAttributes = true;	
				chart.Serializer.Load( stream );
				chart.Serializer.SerializableContent = tempSerializableCont;
				chart.Serializer.NonSerializableContent = tempNonSerializableCont;				
				// Invalidate followed by Update repaints the control at once with the loaded
				// settings.
				chart.Invalidate();
				chart.Update();
			}
			finally
			{ 			
				// The file stream is closed here whether Load succeeds or throws.
				if(stream != null)
					((IDisposable)stream).Dispose();
				
				if(storageFile != null)			
					storageFile.Dispose();
			}
		}


		private bool GetFile(ref string fileName)
		{
			if(openFileDialog == null) 
			{
				openFileDialog		= new OpenFileDialog();
				openFileDialog.DefaultExt = ChartUI.GetStringRes( "CommandOpenFileFilterExt" );
				openFileDialog.Filter = ChartUI.GetStringRes( "CommandOpenFileFilter" );
				openFileDialog.RestoreDirectory = true;
			}

			if(openFileDialog.ShowDialog() == DialogResult.OK)
			{
				fileName				= openFileDialog.FileName;
				return true;
			}


			return false;
		}

		private void ChartReset(Chart chart, bool appearanceOnly)
		{
			string tempSerializableCont = chart.Serializer.SerializableContent;
			string tempNonSerializableCont = chart.Serializer.NonSerializableContent;

			// A full reset uses Default content; an appearance reset touches only Appearance.
			chart.Serializer.Content = (!appearanceOnly) ? (SerializationContent.Default) : ( SerializationContent.Appearance );     			
			
			// Cleared so that no property is kept out of the reset.
			chart.Serializer.NonSerializableContent = string.Empty;

			if(chart.Serializer.SerializableContent.Length == 0 ) 
			{
				chart.Serializer.SerializableContent = "*.*";
			}
			chart.Serializer.Reset();
			
			// When a full reset leaves no series, one chart area, series and legend named Default
			// are added.
			if( !appearanceOnly && chart.Series.Count == 0 )
			{
				chart.ChartAreas.Add("Default");
				chart.Series.Add( "Default" );
				chart.Legends.Add( "Default" );
			}


			// Only the two content strings are restored; Content stays at the value set above.
			chart.Serializer.SerializableContent = tempSerializableCont;
			chart.Serializer.NonSerializableContent = tempNonSerializableCont;
		}
		#endregion
	}
}
