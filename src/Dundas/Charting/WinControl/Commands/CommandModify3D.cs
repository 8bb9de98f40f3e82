/*
 * Adjusts the 3D view of chart areas by raising or lowering one setting by a step: the rotation
 * angles, perspective, point depth or point gap depth. Four group command types act as mixed
 * containers, and their sub-commands are the single-step commands. GetEnableState reports the
 * command as enabled only when the targeted areas have 3D turned on. Execute gathers the target
 * areas from the merged context, or from all areas, and reads an optional step and direction from
 * the parameters. It maps the command type to a direction and hands the areas to one of four
 * workers.
 */
namespace Dundas.Charting.WinControl.Commands
{
    using System;
    using System.Collections;
    using System.Collections.Specialized;
    using System.Drawing;

    /// <summary>
    /// Execult command to modify the 3D style of the chart area.
    /// </summary>
    internal class CommandModify3D : CommandExecutor
    {
        #region Enum
        /// <summary>
        /// Direction.
        /// </summary>
        protected internal enum Directions
        {
            /// <summary>
            /// Left
            /// </summary>
            Left,
            /// <summary>
            /// Right
            /// </summary>
            Right,
            /// <summary>
            /// Up
            /// </summary>
            Up,
            /// <summary>
            /// Down
            /// </summary>
            Down,
        }

        #endregion // Enum
                
        #region Constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="type">Command type.</param>
        internal CommandModify3D(ChartCommandType type): base(type)
        {
        }
        #endregion // Constructor
        
        #region Overrides

        /// <summary>
        /// Return interface type of the command.
        /// </summary>
        /// <returns>Interface type.</returns>
        protected internal override CommandInterfaceType GetCommandIType()
        {
            // Only the four group types are Mixed; single-step types such as RotateLeft fall
            // through to the base interface type.
            switch(Type)
            {
                case ChartCommandType.Rotate3DGroup:
                    return Dundas.Charting.WinControl.CommandInterfaceType.Mixed;
                case ChartCommandType.Modify3DPerspectiveGroup:
                    return Dundas.Charting.WinControl.CommandInterfaceType.Mixed;
                case ChartCommandType.Modify3DPointDepthGroup:
                    return Dundas.Charting.WinControl.CommandInterfaceType.Mixed;
                case ChartCommandType.Modify3DPointGapGroup:
                    return Dundas.Charting.WinControl.CommandInterfaceType.Mixed;
                default:
                    return base.GetCommandIType(); 
            }
        }

        /// <summary>
        /// Return sub commands.
        /// </summary>
        /// <returns>Sub commands.</returns>
        protected internal override ChartCommandType[] GetSubCommandTypes()
        {
            ChartCommandType type = this.Type;
            switch(type)
            {
                // Sub-commands are listed in the order shown, and Execute maps each to a
                // direction: for example, RotateUp maps to Up and Modify3DPerspectiveDec maps to
                // Down.
                case ChartCommandType.Rotate3DGroup:
                    return new ChartCommandType[]
                        {
                            ChartCommandType.RotateLeft,
                            ChartCommandType.RotateRight,
                            ChartCommandType.RotateUp,
                            ChartCommandType.RotateDown
                        };
                case ChartCommandType.Modify3DPerspectiveGroup:
                    return new ChartCommandType[]
                        {
                            ChartCommandType.Modify3DPerspectiveDec,
                            ChartCommandType.Modify3DPerspectiveInc,
                        };
                case ChartCommandType.Modify3DPointDepthGroup:
                    return new ChartCommandType[]
                        {
                            ChartCommandType.Modify3DPointDepthDec,
                            ChartCommandType.Modify3DPointDepthInc,
                        };
                case ChartCommandType.Modify3DPointGapGroup:
                    return new ChartCommandType[]
                        {
                            ChartCommandType.Modify3DPointGapDec,
                            ChartCommandType.Modify3DPointGapInc,
                        };
                default:
                    return base.GetSubCommandTypes(); 
            }
        }

        /// <summary>
        /// Return true.
        /// </summary>
        /// <returns>True.</returns>
        internal override bool IsSupportState()
        {
            // Every type handled here reports state support, group and single-step alike.
            return true;
        }
        #endregion // Overrides

        #region GetEnableState
        /// <summary>
        /// Return enable state of the command.
        /// </summary>
        /// <param name="cmd">Command object.</param>
        /// <param name="context">Selected object.</param>
        /// <param name="parameters">Parameters.</param>
        /// <returns>True if 3D is enabled in the chart areas.</returns>
        internal override bool GetEnableState(Command cmd, object context, string parameters)
        {
            // With no selection and no parameters, only the first chart area decides, and a chart
            // with no areas is disabled. A null parameters string does not equal string.Empty, so
            // it takes the merged-context path below.
            if(context == null && parameters == string.Empty)
            {
                Chart chart = cmd.ChartUI.ChartObject;
                return chart.ChartAreas.Count > 0 &&  chart.ChartAreas[0].Area3DStyle.Enable3D;
            }

            ArrayList arr = this.CreateMergeContext(cmd, context, parameters, ContextElementType.ChartArea);
            
            Chart chartControl = cmd.ChartUI.ChartObject;
            if(arr.Count == 0)
            {
                // Nothing in the context resolved to a chart area, so every chart area of the
                // chart is checked instead.
                arr = this.GetChartElements(cmd, ContextElementType.ChartArea, false);
            }

            // The command is enabled only if at least one area was found and every one of them has
            // 3D on; for example, two areas with Enable3D true and false give false.
            bool retValue = arr.Count > 0;
            foreach(ObjectInfo info in arr)
			{
                retValue = retValue && info.ChartArea.Area3DStyle.Enable3D;
			}
            return retValue;
        }
        #endregion GetEnableState


        #region Execute

        /// <summary>
        /// Execute command.
        /// </summary>
        /// <param name="cmd">Command object.</param>
        /// <param name="selectedObject">Selected object.</param>
        /// <param name="parameters">Parameters.</param>
        /// <returns>True if command executed successfully.</returns>
        internal override CommandResult Execute(Command cmd, object selectedObject, string parameters)
        {
            // Without a ChartUI there is no chart to reach, so a failed result with a localized
            // message is returned before anything else.
            if(cmd.ChartUI == null) 
            {
                return new CommandResult(false, ChartUI.GetStringRes("CommandChartNotInitialized"));
            }
            Chart chartControl = cmd.ChartUI.ChartObject;

            ArrayList resultAreas = new ArrayList();
            ArrayList arr = this.CreateMergeContext(cmd, selectedObject, parameters, ContextElementType.ChartArea);
            if(arr.Count == 0)
            {
                arr = this.GetChartElements(cmd, ContextElementType.ChartArea, false);
            }

			// Several context entries can point to the same area, so only distinct, non-null areas
			// are kept and each is changed once per run.
			foreach(ObjectInfo info in arr)
			{
                if(info.ChartArea != null && !resultAreas.Contains(info.ChartArea))
                {
                    resultAreas.Add(info.ChartArea);
                }
			}
            
            StringDictionary dictParams = CommandExecutor.ParseParams(parameters);
            
            // The default step is 5. A "step" value that int.Parse rejects, such as "abc", is
            // swallowed and 5 stays. A negative step reverses the change, because the workers only
            // add or subtract it.
            int step = 5;
            if(dictParams.ContainsKey("step"))
            {
                try
                {
                    step = int.Parse(dictParams["step"]);
                }
                catch
                {
                }
            }
            
            // Group types match no case below and keep Right unless a direction parameter is
            // given. For rotation Right turns YAngle down, and in StepNewValue Right subtracts the
            // step.
            Directions direction =  Directions.Right;
            switch(this.type)
            {
                case ChartCommandType.RotateDown:
                case ChartCommandType.Modify3DPointGapDec:
                case ChartCommandType.Modify3DPointDepthDec:
                case ChartCommandType.Modify3DPerspectiveDec:
                    direction = Directions.Down;
                    break;
                case ChartCommandType.RotateUp:
                case ChartCommandType.Modify3DPointGapInc:                                    
                case ChartCommandType.Modify3DPointDepthInc:                                    
                case ChartCommandType.Modify3DPerspectiveInc:
                    direction = Directions.Up;
                    break;
                case ChartCommandType.RotateLeft:
                    direction = Directions.Left;
                    break;
                case ChartCommandType.RotateRight:
                    direction = Directions.Right;
                    break;
            }

            if(dictParams.ContainsKey("direction"))
            {
                // Only the first letter counts, compared after ToUpper and Trim, so "up", "Upward"
                // and " u" all mean Up. Any other letter leaves the direction taken from the
                // command type.
                string dir = dictParams["direction"].ToUpper().Trim();
                if(dir.Length > 0)
                {
                    switch(dir[0])
                    {
                        case 'L':
                            direction = Directions.Left;
                            break;
                        case 'R':
                            direction = Directions.Right;
                            break;
                        case 'U':
                            direction = Directions.Up;
                            break;
                        case 'D':
                            direction = Directions.Down;
                            break;
                    }
                }
            }

            // The direction chosen above is passed on unchanged. A type outside these groups
            // returns a default result without touching any area.
            switch(this.type)
            {
                case ChartCommandType.Rotate3DGroup:
                case ChartCommandType.RotateLeft:
                case ChartCommandType.RotateRight:
                case ChartCommandType.RotateUp:
                case ChartCommandType.RotateDown:                                    
                    return this.RotateCommands(resultAreas, direction, step);
                case ChartCommandType.Modify3DPerspectiveGroup:
                case ChartCommandType.Modify3DPerspectiveInc:                                    
                case ChartCommandType.Modify3DPerspectiveDec:                                    
                    return this.PerspectiveCommand(resultAreas, direction, step);
                case ChartCommandType.Modify3DPointDepthGroup:                                    
                case ChartCommandType.Modify3DPointDepthInc:                                    
                case ChartCommandType.Modify3DPointDepthDec:                                    
                    return this.PointDepthCommand(resultAreas, direction, step);
                case ChartCommandType.Modify3DPointGapGroup:
                case ChartCommandType.Modify3DPointGapInc:                                    
                case ChartCommandType.Modify3DPointGapDec:                                    
                    return this.PointGapCommand(resultAreas, direction, step);
                default:
                    return new CommandResult();
            }                        
            
        }

        /// <summary>
        /// Rotate chart area.
        /// </summary>
        /// <param name="areas">List of areas.</param>
        /// <param name="direction">Direction.</param>
        /// <param name="step">Stpe.</param>
        /// <returns>Execute result.</returns>
        private CommandResult RotateCommands(ArrayList areas, Directions direction, int step)
        {
            // Each area's two angles are read, one of them is moved by the step, and both are
            // written back, so the unmoved angle is rewritten with its own value.
            foreach(ChartArea area in areas)
            {
                int xAngle = area.Area3DStyle.XAngle;
                int yAngle = area.Area3DStyle.YAngle;
                switch(direction)
                {
                    case Directions.Left:
                        yAngle += step;
                        break;
                    case Directions.Right:
                        yAngle -= step;
                        break;
                    case Directions.Up:
                        xAngle += step;
                        break;
                    case Directions.Down:
                        xAngle -= step;
                        break;
                }
                // YAngle is kept within -180..180 by jumping to the other end rather than
                // clamping. For example, 178 turned Left by 5 is 183 and becomes -180, and -178
                // turned Right by 5 is -183 and becomes 180.
                if(yAngle < -180 || yAngle > 180)
                {
                    yAngle = direction == Directions.Left? -180: 180;
                }
                // XAngle is kept within -90..90 the same way. For example, 88 moved Up by 5 is 93
                // and becomes -90, and -88 moved Down by 5 is -93 and becomes 90.
                if(xAngle < -90 || xAngle > 90)
                {
                    xAngle = direction == Directions.Up? -90: 90;
                }
                area.Area3DStyle.XAngle = xAngle;
                area.Area3DStyle.YAngle = yAngle;
            }
            // Rotation has no failure path, so the default result is returned once all areas are
            // processed.
            return new CommandResult();
        }

        /// <summary>
        /// Return new value.
        /// </summary>
        /// <param name="oldValue">Old value.</param>
        /// <param name="direction">Direction.</param>
        /// <param name="step">Step.</param>
        /// <returns>New value.</returns>
        private int StepNewValue(int oldValue, Directions direction, int step)
        {
            // Left and Up add the step, while Right and Down subtract it. Inc commands, mapped to
            // Up, therefore raise the value and Dec commands, mapped to Down, lower it; for
            // example, 30 with Down and step 5 gives 25. No range check happens here, because each
            // caller applies its own.
            int newValue = oldValue;
            switch(direction)
            {
                case Directions.Left:
                    newValue += step;
                    break;
                case Directions.Right:
                    newValue -= step;
                    break;
                case Directions.Up:
                    newValue += step;
                    break;
                case Directions.Down:
                    newValue -= step;
                    break;
            }
            return newValue;
        }
        /// <summary>
        /// Perspective command.
        /// </summary>
        /// <param name="areas">List of areas.</param>
        /// <param name="direction">Direction.</param>
        /// <param name="step">Step.</param>
        /// <returns>Execute result.</returns>
        private CommandResult PerspectiveCommand(ArrayList areas, Directions direction, int step)
        {
            foreach(ChartArea area in areas)
            {
                // Perspective must stay within 0..100, and an out-of-range value is not clamped.
                // The method returns at once, so 98 raised by 5 leaves 98, later areas in the list
                // stay unchanged and earlier ones keep their new value.
                int newValue = this.StepNewValue(area.Area3DStyle.Perspective, direction, step);
                if(newValue < 0 || newValue > 100)
                {
                    return new CommandResult();
                }
                area.Area3DStyle.Perspective = newValue;
            }
            return new CommandResult();
        }

        /// <summary>
        /// Point gap command.
        /// </summary>
        /// <param name="areas">List of areas.</param>
        /// <param name="direction">Direction.</param>
        /// <param name="step">Step.</param>
        /// <returns>Execute result.</returns>
        private CommandResult PointGapCommand(ArrayList areas, Directions direction, int step)
        {
            foreach(ChartArea area in areas)
            {
                // PointGapDepth follows the same stop-at-first-out-of-range rule with the range
                // 0..1000. For example, 3 lowered by 5 would be -2, so nothing more is written.
                int newValue = this.StepNewValue(area.Area3DStyle.PointGapDepth, direction, step);
                if(newValue < 0 || newValue > 1000)
                {
                    return new CommandResult();
                }
                area.Area3DStyle.PointGapDepth = newValue;
            }
            return new CommandResult();
        }

        /// <summary>
        /// Point depth command.
        /// </summary>
        /// <param name="areas">List of areas.</param>
        /// <param name="direction">Direction.</param>
        /// <param name="step">Step.</param>
        /// <returns>Execute result.</returns>
        private CommandResult PointDepthCommand(ArrayList areas, Directions direction, int step)
        {
            foreach(ChartArea area in areas)
            {
                // PointDepth uses the same 0..1000 range and rule; for example, 100 raised by 5 is
                // stored as 105.
                int newValue = this.StepNewValue(area.Area3DStyle.PointDepth, direction, step);
                if(newValue < 0 || newValue > 1000)
                {
                    return new CommandResult();
                }
                area.Area3DStyle.PointDepth = newValue;
            }
            return new CommandResult();
        }
        #endregion // Execute
    }
}
