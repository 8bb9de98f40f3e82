namespace Dundas.Charting.WinControl.Utilities
{
	using System;
	using System.Collections;
	using System.ComponentModel.Design.Serialization;
	using System.Resources;


	#region SmartClientSerializerHelper class

	internal partial class SmartClientSerializerHelper
	{
		#region Properties, methods and events

		/// <summary>
		/// Main method to get serializable properties
		/// </summary>
		/// <param name="obj">Object</param>
		/// <returns>Serializable properties array</returns>
		internal static SerializableProperties[] GetPropertiesID(object obj)
		{
			// Get properties array from hash table
			SerializableProperties[] properties = typePropertiesHashTable[obj.GetType()] as SerializableProperties[];
			// The lookup is keyed by the object's exact runtime type, so each concrete type builds
			// its property list once and later calls reuse the cached array. Two types that share
			// a base class each get their own entry.
			if (properties == null)
			{
                // On a cache miss the full list is built from the type checks below before it is
                // stored. Callers get back the same array instance on every later call for that
                // type.
                properties = SmartClientSerializerHelper.GetPropertiesIDHelper(obj);
				typePropertiesHashTable.Add(obj.GetType(), properties);
			}

			// Return properties array
			return properties;
		}

		/// <summary>
		/// Get serializable properties list for spcecified object
		/// </summary>
		/// <param name="obj">Object</param>
		/// <returns>Serializable properties array</returns>
		internal static SerializableProperties[] GetPropertiesIDHelper(object obj)
		{
			// Create array of serializable properties 
			ArrayList properties = new ArrayList();

			// Check object type and add appropriate serializable properties

			// Get serializable properties for Chart type
			if (obj is Chart)
				properties.AddRange(Chart_Properties);

			// Get serializable properties for NamedImage type
			if (obj is NamedImage)
				properties.AddRange(NamedImage_Properties);

			// Get serializable properties for Series type
			if (obj is Series)
				properties.AddRange(Series_Properties);

			// Get serializable properties for DataPoint type
			if (obj is DataPoint)
				properties.AddRange(DataPoint_Properties);

			// Get serializable properties for DataPointAttributes type
			if (obj is DataPointAttributes)
				properties.AddRange(DataPointAttributes_Properties);

			// Get serializable properties for FinancialMarker type
			if (obj is FinancialMarker)
				properties.AddRange(FinancialMarker_Properties);

			// Get serializable properties for SmartLabelsStyle type
			if (obj is SmartLabelsStyle)
				properties.AddRange(SmartLabelsStyle_Properties);

			// Get serializable properties for Legend type
			if (obj is Legend)
				properties.AddRange(Legend_Properties);

			// Get serializable properties for ElementPosition type
			if (obj is ElementPosition)
				properties.AddRange(ElementPosition_Properties);

			// Get serializable properties for LegendCellColumn type
			if (obj is LegendCellColumn)
				properties.AddRange(LegendCellColumn_Properties);

			// Get serializable properties for LegendItem type
			if (obj is LegendItem)
				properties.AddRange(LegendItem_Properties);

			// Get serializable properties for LegendCell type
			if (obj is LegendCell)
				properties.AddRange(LegendCell_Properties);

			// Get serializable properties for Title type
			if (obj is Title)
				properties.AddRange(Title_Properties);

			// Get serializable properties for ArrowAnnotation type
			if (obj is ArrowAnnotation)
				properties.AddRange(ArrowAnnotation_Properties);

			// Get serializable properties for Annotation type
			if (obj is Annotation)
				properties.AddRange(Annotation_Properties);

			// Get serializable properties for AnnotationSmartLabelsStyle type
			if (obj is AnnotationSmartLabelsStyle)
				properties.AddRange(AnnotationSmartLabelsStyle_Properties);

			// Get serializable properties for TextAnnotation type
			if (obj is TextAnnotation)
				properties.AddRange(TextAnnotation_Properties);

			// Get serializable properties for CalloutAnnotation type
			if (obj is CalloutAnnotation)
				properties.AddRange(CalloutAnnotation_Properties);

			// Get serializable properties for AnnotationGroup type
			if (obj is AnnotationGroup)
				properties.AddRange(AnnotationGroup_Properties);

			// Get serializable properties for ImageAnnotation type
			if (obj is ImageAnnotation)
				properties.AddRange(ImageAnnotation_Properties);

			// Get serializable properties for LineAnnotation type
			if (obj is LineAnnotation)
				properties.AddRange(LineAnnotation_Properties);

			// Get serializable properties for PolylineAnnotation type
			if (obj is PolylineAnnotation)
				properties.AddRange(PolylineAnnotation_Properties);

			// Get serializable properties for AnnotationPathPoint type
			if (obj is AnnotationPathPoint)
				properties.AddRange(AnnotationPathPoint_Properties);

			// Get serializable properties for PolygonAnnotation type
			if (obj is PolygonAnnotation)
				properties.AddRange(PolygonAnnotation_Properties);

			// Get serializable properties for RectangleAnnotation type
			if (obj is RectangleAnnotation)
				properties.AddRange(RectangleAnnotation_Properties);

			// Get serializable properties for Border3DAnnotation type
			if (obj is Border3DAnnotation)
				properties.AddRange(Border3DAnnotation_Properties);

			// Get serializable properties for BorderSkinAttributes type
			if (obj is BorderSkinAttributes)
				properties.AddRange(BorderSkinAttributes_Properties);

			// Get serializable properties for ChartArea type
			if (obj is ChartArea)
				properties.AddRange(ChartArea_Properties);

			// Get serializable properties for Cursor type
			if (obj is Cursor)
				properties.AddRange(Cursor_Properties);

			// Get serializable properties for Axis type
			if (obj is Axis)
				properties.AddRange(Axis_Properties);

			// Get serializable properties for Grid type
			if (obj is Grid)
				properties.AddRange(Grid_Properties);

			// Get serializable properties for TickMark type
			if (obj is TickMark)
				properties.AddRange(TickMark_Properties);

			// Get serializable properties for StripLine type
			if (obj is StripLine)
				properties.AddRange(StripLine_Properties);

			// Get serializable properties for AxisLabels type
			if (obj is AxisLabels)
				properties.AddRange(AxisLabels_Properties);

			// Get serializable properties for Label type
			if (obj is Label)
				properties.AddRange(Label_Properties);

			// Get serializable properties for CustomLabel type
			if (obj is CustomLabel)
				properties.AddRange(CustomLabel_Properties);

			// Get serializable properties for AxisScale type
			if (obj is AxisScale)
				properties.AddRange(AxisScale_Properties);

			// Get serializable properties for AxisScaleBreakStyle type
			if (obj is AxisScaleBreakStyle)
				properties.AddRange(AxisScaleBreakStyle_Properties);

			// Get serializable properties for AxisDataView type
			if (obj is AxisDataView)
				properties.AddRange(AxisDataView_Properties);

			// Get serializable properties for AxisScrollBar type
			if (obj is AxisScrollBar)
				properties.AddRange(AxisScrollBar_Properties);

			// Get serializable properties for ChartArea3D type
			if (obj is ChartArea3D)
				properties.AddRange(ChartArea3D_Properties);

			// Get serializable properties for ChartArea3DStyle type
			if (obj is ChartArea3DStyle)
				properties.AddRange(ChartArea3DStyle_Properties);

			// Get serializable properties for ChartUI type
			if (obj is ChartUI)
				properties.AddRange(ChartUI_Properties);

			// Get serializable properties for ContextMenuAttributes type
			if (obj is ContextMenuAttributes)
				properties.AddRange(ContextMenuAttributes_Properties);

			// Get serializable properties for CommandUIItem type
			if (obj is CommandUIItem)
				properties.AddRange(CommandUIItem_Properties);

			// Get serializable properties for ToolbarAttributes type
			if (obj is ToolbarAttributes)
				properties.AddRange(ToolbarAttributes_Properties);

			// Get serializable properties for Command type
			if (obj is Command)
				properties.AddRange(Command_Properties);

			// Remove duplicated properties
			for (int i = 0; i < properties.Count; i++)
			{
				// An object can match several of the type checks above; for example, an
				// ArrowAnnotation is also an Annotation. Both lists are then appended, so entries
				// shared by the two lists appear more than once.
				for (int j = i + 1; j < properties.Count; j++)
				{
					// Only later copies are removed, so each entry keeps the position of its first
					// occurrence. The final order therefore follows the order of the type checks
					// above.
					if (((SerializableProperties)properties[i]) == ((SerializableProperties)properties[j]))
					{
						// Removing at j shifts the remaining items left by one. Stepping j back
						// keeps the item that moved into slot j from being skipped.
						properties.RemoveAt(j);
						--j;
					}
				}
			}

			// Return properties array
			return (SerializableProperties[])properties.ToArray(typeof(SerializableProperties));
		}

		/// <summary>
		/// Check serialization value and hash code assignments as attribute.
		/// </summary>
		/// <param name="obj">Parent object.</param>
		/// <param name="propertyId">Serialization value or hash code.</param>
		/// <returns></returns>
		internal static bool SerializeAsAttribute(object obj, short propertyId)
		{
			// Check Chart object
			if (obj is Chart)
			{
				// Every listed ID names a nested object that is written as a child element rather
				// than as an attribute. GetPropertyObjectByName must return an object for the same
				// ID and type, or that child cannot be fetched.
				if (propertyId == 12554) return false;	// BorderSkin
				if (propertyId == 29629) return false;	// UI
			}

			// Check Series object
			if (obj is Series)
			{
				if (propertyId == 22601) return false;	// EmptyPointStyle
				// The casts do not change the result: propertyId is widened to int before it is
				// compared, so a plain negative literal gives the same answer. Later checks use
				// the bare literal for the same IDs.
				if (propertyId == -25377) return false;		// SmartLabels
			}

			// Check Legend object
			if (obj is Legend)
			{
				// The same ID is used for Position on Legend, Title, ChartArea and
				// ToolbarAttributes. An ID only has meaning together with the type of the parent
				// object.
				if (propertyId == -15060) return false;	// Position
			}

			// Check Title object
			if (obj is Title)
			{
				if (propertyId == -15060) return false;	// Position
			}

			// Check Annotation object
			if (obj is Annotation)
			{
				if (propertyId == -25377) return false;	// SmartLabels
			}

			// Check Border3DAnnotation object
			if (obj is Border3DAnnotation)
			{
				if (propertyId == 12554) return false;	// BorderSkin
			}

			// Check ChartArea object
			if (obj is ChartArea)
			{
				// These checks are separate ifs, not else-ifs, so an object that is several of
				// these types is checked against every matching group. The first ID that matches
				// returns false.
				if (propertyId == 6661) return false;	// CursorX
				if (propertyId == 6660) return false;	// CursorY
				if (propertyId == 4585) return false;	// AxisY
				if (propertyId == 4584) return false;	// AxisX
				if (propertyId == 19896) return false;	// AxisX2
				if (propertyId == 19865) return false;	// AxisY2
				if (propertyId == -15060) return false;	// Position
				if (propertyId == 1799) return false;	// InnerPlotPosition
			}

			// Check Axis object
			if (obj is Axis)
			{
				if (propertyId == 29432) return false;	// MajorGrid
				if (propertyId == 8444) return false;	// MinorGrid
				if (propertyId == 23960) return false;	// MajorTickMark
				if (propertyId == 20108) return false;	// MinorTickMark
            }

			// Check AxisLabels object
			if (obj is AxisLabels)
			{
				// An ID that is not listed for any matching type falls through to the default at
				// the end and is written as an attribute.
				if (propertyId == -16600) return false;	// LabelStyle
			}

			// Check AxisScale object
			if (obj is AxisScale)
			{
				if (propertyId == -6861) return false;	// ScaleBreakStyle
				if (propertyId == -9552) return false;	// View
				if (propertyId == -27157) return false;	// ScrollBar
			}

			// Check ChartArea3D object
			if (obj is ChartArea3D)
			{
				if (propertyId == 31688) return false;	// Area3DStyle
			}

			// Check ChartUI object
			if (obj is ChartUI)
			{
				if (propertyId == -28929) return false;	// ContextMenu
				if (propertyId == 11450) return false;	// Toolbar
            }

			// Check ToolbarAttributes object
			if (obj is ToolbarAttributes)
			{
				if (propertyId == -15060) return false;	// Position
				if (propertyId == 12554) return false;	// BorderSkin
			}

			// By default, properties are serialized as attributes
			return true;
		}

		/// <summary>
		/// Returns serialization object by name and serializable object.
		/// </summary>
		/// <param name="obj">Parent object.</param>
		/// <param name="propertyId">Serialization value or hash code.</param>
		/// <returns>Requested object or null.</returns>
		internal static object GetPropertyObjectByName(object obj, short propertyId)
		{
			// Property object
			object objValue = null;

			// Check Chart object
			if (obj is Chart)
			{
				// These branches run in sequence, not as else-ifs, so a later matching type block
				// can overwrite objValue. Null is returned when no type and ID pair matches.
				if (propertyId == -21251) objValue = ((Chart)obj).Images; // Images
				else if (propertyId == -6742) objValue = ((Chart)obj).Series; // Series
				else if (propertyId == 29637) objValue = ((Chart)obj).Legends; // Legends
				else if (propertyId == 2434) objValue = ((Chart)obj).Titles; // Titles
				else if (propertyId == 5927) objValue = ((Chart)obj).Annotations; // Annotations
				else if (propertyId == 30401) objValue = ((Chart)obj).ChartAreas; // ChartAreas
				else if (propertyId == 12554) objValue = ((Chart)obj).BorderSkinAttributes; // BorderSkin
				else if (propertyId == 29629) objValue = ((Chart)obj).UI; // UI
			}
			// Check Series object
			if (obj is Series)
			{
				// Collections such as Points, FinancialMarkers and StripLines are returned here
				// even though they are not listed in SerializeAsAttribute. Only single nested
				// objects appear in that list.
				if (propertyId == -11322) objValue = ((Series)obj).Points; // Points
				else if (propertyId == 22601) objValue = ((Series)obj).EmptyPointStyle; // EmptyPointStyle
				else if (propertyId == 15069) objValue = ((Series)obj).FinancialMarkers; // FinancialMarkers
				else if (propertyId == -25377) objValue = ((Series)obj).SmartLabels; // SmartLabels
			}
			// Check Legend object
			if (obj is Legend)
			{
				if (propertyId == -15060) objValue = ((Legend)obj).Position; // Position
				else if (propertyId == 22748) objValue = ((Legend)obj).CellColumns; // CellColumns
				else if (propertyId == 12582) objValue = ((Legend)obj).CustomItems; // CustomItems
			}
			// Check LegendItem object
			if (obj is LegendItem)
			{
				// Cells is a collection of the legend item; new entries for it are created through
				// LegendCellCollection in GetNewListItem.
				if (propertyId == -15014) objValue = ((LegendItem)obj).Cells; // Cells
			}
			// Check Title object
			if (obj is Title)
			{
				if (propertyId == -15060) objValue = ((Title)obj).Position; // Position
			}
			// Check Annotation object
			if (obj is Annotation)
			{
				if (propertyId == -25377) objValue = ((Annotation)obj).SmartLabels; // SmartLabels
			}
			// Check AnnotationGroup object
			if (obj is AnnotationGroup)
			{
				// An annotation group holds its own Annotations collection, so nested annotations
				// are fetched the same way as the chart's top-level list.
				if (propertyId == 5927) objValue = ((AnnotationGroup)obj).Annotations; // Annotations
			}
			// Check PolylineAnnotation object
			if (obj is PolylineAnnotation)
			{
				// Polyline and polygon annotations share the PathPoints ID. Each has its own check
				// because each is cast to its own type.
				if (propertyId == 26891) objValue = ((PolylineAnnotation)obj).PathPoints; // PathPoints
			}
			// Check PolygonAnnotation object
			if (obj is PolygonAnnotation)
			{
				if (propertyId == 26891) objValue = ((PolygonAnnotation)obj).PathPoints; // PathPoints
			}
			// Check Border3DAnnotation object
			if (obj is Border3DAnnotation)
			{
				if (propertyId == 12554) objValue = ((Border3DAnnotation)obj).BorderSkin; // BorderSkin
			}
			// Check ChartArea object
			if (obj is ChartArea)
			{
				if (propertyId == 6661) objValue = ((ChartArea)obj).CursorX; // CursorX
				else if (propertyId == 6660) objValue = ((ChartArea)obj).CursorY; // CursorY
				else if (propertyId == 4585) objValue = ((ChartArea)obj).AxisY; // AxisY
				else if (propertyId == 4584) objValue = ((ChartArea)obj).AxisX; // AxisX
				else if (propertyId == 19896) objValue = ((ChartArea)obj).AxisX2; // AxisX2
				else if (propertyId == 19865) objValue = ((ChartArea)obj).AxisY2; // AxisY2
				else if (propertyId == -15060) objValue = ((ChartArea)obj).Position; // Position
				else if (propertyId == 1799) objValue = ((ChartArea)obj).InnerPlotPosition; // InnerPlotPosition
			}
			// Check Axis object
			if (obj is Axis)
			{
				if (propertyId == 29432) objValue = ((Axis)obj).MajorGrid; // MajorGrid
				else if (propertyId == 8444) objValue = ((Axis)obj).MinorGrid; // MinorGrid
				else if (propertyId == 23960) objValue = ((Axis)obj).MajorTickMark; // MajorTickMark
				else if (propertyId == 20108) objValue = ((Axis)obj).MinorTickMark; // MinorTickMark
				else if (propertyId == -16824) objValue = ((Axis)obj).StripLines; // StripLines
                else if (propertyId == -19397) objValue = ((Axis)obj).CustomLabels; // CustomLabels
            }
			// Check AxisLabels object
			if (obj is AxisLabels)
			{
				if (propertyId == -16600) objValue = ((AxisLabels)obj).LabelStyle; // LabelStyle
			}
			// Check AxisScale object
			if (obj is AxisScale)
			{
				if (propertyId == -6861) objValue = ((AxisScale)obj).ScaleBreakStyle; // ScaleBreakStyle
				else if (propertyId == -9552) objValue = ((AxisScale)obj).ScaleView; // View
				else if (propertyId == -27157) objValue = ((AxisScale)obj).ScrollBar; // ScrollBar
			}
			// Check ChartArea3D object
			if (obj is ChartArea3D)
			{
				if (propertyId == 31688) objValue = ((ChartArea3D)obj).Area3DStyle; // Area3DStyle
			}
			// Check ChartUI object
			if (obj is ChartUI)
			{
				if (propertyId == -28929) objValue = ((ChartUI)obj).ContextMenu; // ContextMenu
				else if (propertyId == 11450) objValue = ((ChartUI)obj).Toolbar; // Toolbar
				else if (propertyId == 24385) objValue = ((ChartUI)obj).Commands; // Commands
			}
			// Check ContextMenuAttributes object
			if (obj is ContextMenuAttributes)
			{
				// ContextMenuAttributes and ToolbarAttributes both use the Items ID. The parent
				// type selects which Items collection is returned.
				if (propertyId == 29709) objValue = ((ContextMenuAttributes)obj).Items; // Items
			}
			// Check ToolbarAttributes object
			if (obj is ToolbarAttributes)
			{
				if (propertyId == 29709) objValue = ((ToolbarAttributes)obj).Items; // Items
				else if (propertyId == -15060) objValue = ((ToolbarAttributes)obj).Position; // Position
				else if (propertyId == 12554) objValue = ((ToolbarAttributes)obj).BorderSkin; // BorderSkin
			}
			// Check Command object
			if (obj is Command)
			{
				// SubCommands lets commands nest inside commands, so command lists can be loaded
				// recursively.
				if (propertyId == -9397) objValue = ((Command)obj).SubCommands; // SubCommands
			}
			
			// Return property object
			return objValue;
		}

		/// <summary>
		/// Creates new list elements.
		/// </summary>
		/// <param name="obj"></param>
		/// <param name="itemTypeId"></param>
		/// <param name="itemName"></param>
		/// <param name="reusedObject"></param>
		/// <returns></returns>
		internal static Object GetNewListItem(Object obj, short itemTypeId, ref string itemName, ref bool reusedObject)
		{
            //
            // Check if object with the same name alreay exists in the collection
            // and return this item.
            //
            if (itemName.Length > 0 && obj is IList)
            {
                // Reuse is tried only when itemName is non-empty and the target is an IList. An
                // empty name always leads to a new item, and a null name throws on the Length
                // access.
                foreach (object listItem in (IList)obj)
                {
                    // Each item's value for this ID is compared with itemName. An item whose value
                    // is not a string never matches.
                    object itemNameVal = SmartClientSerializerHelper.GetPropertyValue(listItem, 21674);
                    if (itemNameVal is string && ((string)itemNameVal) == itemName)
                    {
                        // reusedObject tells the caller that the returned item came from the list
                        // and already existed, so its current state is carried into the load.
                        reusedObject = true;
                        ((IList)obj).Remove(listItem);
                        // Returning right after Remove ends the foreach loop before the enumerator
                        // can step over the changed list. The item is no longer in the collection
                        // when it is returned.
                        return listItem;
                    }
                }
            }

			// Create collection item base on item type
			if (obj is NamedImagesCollection)
			{
				// itemTypeId is compared with SerializerBase.GetStringHashCode of the item's type
				// name. The type name written when saving must hash to the same value, or no item
				// can be created.
				if( itemTypeId == SerializerBase.GetStringHashCode("NamedImage"))
					return new NamedImage();
				else 
					throw new System.InvalidOperationException("Serializer can not create new collection item for object " + "Dundas.Charting.WinControl.NamedImagesCollection");
			}
			// Each collection type accepts only the item type it holds. Any other type ID throws
			// instead of returning an item of the wrong kind.
			if (obj is SeriesCollection)
			{
				if( itemTypeId == SerializerBase.GetStringHashCode("Series"))
					return new Series();
				else 
					throw new System.InvalidOperationException("Serializer can not create new collection item for object " + "Dundas.Charting.WinControl.SeriesCollection");
			}
			// Data points have this same branch shape: one accepted type ID, otherwise an
			// InvalidOperationException.
			if (obj is DataPointCollection)
			{
				if( itemTypeId == SerializerBase.GetStringHashCode("DataPoint"))
					return new DataPoint();
				else 
					throw new System.InvalidOperationException("Serializer can not create new collection item for object " + "Dundas.Charting.WinControl.DataPointCollection");
			}
			// Financial markers accept only FinancialMarker items.
			if (obj is FinancialMarkersCollection)
			{
				if( itemTypeId == SerializerBase.GetStringHashCode("FinancialMarker"))
					return new FinancialMarker();
				else 
					throw new System.InvalidOperationException("Serializer can not create new collection item for object " + "Dundas.Charting.WinControl.FinancialMarkersCollection");
			}
			// Legends accept only Legend items.
			if (obj is LegendCollection)
			{
				if( itemTypeId == SerializerBase.GetStringHashCode("Legend"))
					return new Legend();
				else 
					throw new System.InvalidOperationException("Serializer can not create new collection item for object " + "Dundas.Charting.WinControl.LegendCollection");
			}
			// Legend cell columns accept only LegendCellColumn items.
			if (obj is LegendCellColumnCollection)
			{
				if( itemTypeId == SerializerBase.GetStringHashCode("LegendCellColumn"))
					return new LegendCellColumn();
				else 
					throw new System.InvalidOperationException("Serializer can not create new collection item for object " + "Dundas.Charting.WinControl.LegendCellColumnCollection");
			}
			// Custom legend items accept only LegendItem items.
			if (obj is LegendItemsCollection)
			{
				if( itemTypeId == SerializerBase.GetStringHashCode("LegendItem"))
					return new LegendItem();
				else 
					throw new System.InvalidOperationException("Serializer can not create new collection item for object " + "Dundas.Charting.WinControl.LegendItemsCollection");
			}
			// Legend cells accept only LegendCell items.
			if (obj is LegendCellCollection)
			{
				if( itemTypeId == SerializerBase.GetStringHashCode("LegendCell"))
					return new LegendCell();
				else 
					throw new System.InvalidOperationException("Serializer can not create new collection item for object " + "Dundas.Charting.WinControl.LegendCellCollection");
			}
			// Titles accept only Title items.
			if (obj is TitleCollection)
			{
				if( itemTypeId == SerializerBase.GetStringHashCode("Title"))
					return new Title();
				else 
					throw new System.InvalidOperationException("Serializer can not create new collection item for object " + "Dundas.Charting.WinControl.TitleCollection");
			}
			// This is the only collection that accepts several item types. The type ID picks which
			// annotation subclass is built, so every annotation type that can be saved needs a
			// branch here.
			if (obj is AnnotationCollection)
			{
				if( itemTypeId == SerializerBase.GetStringHashCode("ArrowAnnotation"))
					return new ArrowAnnotation();
				else if( itemTypeId == SerializerBase.GetStringHashCode("TextAnnotation"))
					return new TextAnnotation();
				else if( itemTypeId == SerializerBase.GetStringHashCode("CalloutAnnotation"))
					return new CalloutAnnotation();
				else if( itemTypeId == SerializerBase.GetStringHashCode("AnnotationGroup"))
					return new AnnotationGroup();
				else if( itemTypeId == SerializerBase.GetStringHashCode("ImageAnnotation"))
					return new ImageAnnotation();
				else if( itemTypeId == SerializerBase.GetStringHashCode("LineAnnotation"))
					return new LineAnnotation();
				else if( itemTypeId == SerializerBase.GetStringHashCode("VerticalLineAnnotation"))
					return new VerticalLineAnnotation();
				else if( itemTypeId == SerializerBase.GetStringHashCode("HorizontalLineAnnotation"))
					return new HorizontalLineAnnotation();
				else if( itemTypeId == SerializerBase.GetStringHashCode("PolylineAnnotation"))
					return new PolylineAnnotation();
				else if( itemTypeId == SerializerBase.GetStringHashCode("PolygonAnnotation"))
					return new PolygonAnnotation();
				else if( itemTypeId == SerializerBase.GetStringHashCode("RectangleAnnotation"))
					return new RectangleAnnotation();
				else if( itemTypeId == SerializerBase.GetStringHashCode("EllipseAnnotation"))
					return new EllipseAnnotation();
				else if( itemTypeId == SerializerBase.GetStringHashCode("Border3DAnnotation"))
					return new Border3DAnnotation();
				else 
					throw new System.InvalidOperationException("Serializer can not create new collection item for object " + "Dundas.Charting.WinControl.AnnotationCollection");
			}
			// Path points for polyline and polygon annotations accept only AnnotationPathPoint
			// items.
			if (obj is AnnotationPathPointCollection)
			{
				if( itemTypeId == SerializerBase.GetStringHashCode("AnnotationPathPoint"))
					return new AnnotationPathPoint();
				else 
					throw new System.InvalidOperationException("Serializer can not create new collection item for object " + "Dundas.Charting.WinControl.AnnotationPathPointCollection");
			}
			// Chart areas accept only ChartArea items.
			if (obj is ChartAreaCollection)
			{
				if( itemTypeId == SerializerBase.GetStringHashCode("ChartArea"))
					return new ChartArea();
				else 
					throw new System.InvalidOperationException("Serializer can not create new collection item for object " + "Dundas.Charting.WinControl.ChartAreaCollection");
			}
			// Strip lines accept only StripLine items.
			if (obj is StripLinesCollection)
			{
				if( itemTypeId == SerializerBase.GetStringHashCode("StripLine"))
					return new StripLine();
				else 
					throw new System.InvalidOperationException("Serializer can not create new collection item for object " + "Dundas.Charting.WinControl.StripLinesCollection");
			}
			// Custom labels accept only CustomLabel items.
			if (obj is CustomLabelsCollection)
			{
				if( itemTypeId == SerializerBase.GetStringHashCode("CustomLabel"))
					return new CustomLabel();
				else 
					throw new System.InvalidOperationException("Serializer can not create new collection item for object " + "Dundas.Charting.WinControl.CustomLabelsCollection");
			}
			// Context menu and toolbar item lists accept only CommandUIItem items.
			if (obj is CommandUIItemCollection)
			{
				if( itemTypeId == SerializerBase.GetStringHashCode("CommandUIItem"))
					return new CommandUIItem();
				else 
					throw new System.InvalidOperationException("Serializer can not create new collection item for object " + "Dundas.Charting.WinControl.CommandUIItemCollection");
			}
			// Command lists, including sub-command lists, accept only Command items.
			if (obj is CommandCollection)
			{
				if( itemTypeId == SerializerBase.GetStringHashCode("Command"))
					return new Command();
				else 
					throw new System.InvalidOperationException("Serializer can not create new collection item for object " + "Dundas.Charting.WinControl.CommandCollection");
			}
			// This is reached when obj is not one of the collection types above. The message uses
			// the runtime type name, and a null obj throws on GetType before this message is
			// built.
			throw new System.InvalidOperationException("Serializer can not create new collection item for object " + obj.GetType().ToString());
		}

		#endregion
	}

	#endregion
}
