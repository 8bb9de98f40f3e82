/*
 * Works out, for chart objects, which property sets apply to them, and walks their child objects
 * and collections by short numeric property id. GetSerializableProperties caches, per runtime
 * type, the merged list that CollectSerializableProperties builds from the static property arrays.
 * IsPropertyIncluded and GetPropertyValue take the same target and id pair. The first rejects some
 * ids for some target types; the second returns the nested object or collection an id names, or
 * null. ResolveListItem hands back an item for a collection: either an existing item whose name
 * matches, taken out of the list, or a new element of the single type that collection accepts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.Design.Serialization;
using System.Reflection.Emit;
namespace App.ChartStyling
{
    partial class ChartPropertyAccessor
    {
        /// <summary>
        /// Returns the property sets for the target, building them only the first time a given
        /// runtime type is seen. The cache key is target.GetType(), not the instance, so every
        /// Series, for example, shares one array, and callers must not change it. A null target
        /// throws here, because GetType is called on it.
        /// </summary>
        internal static Dundas.Charting.WinControl.Utilities.SerializableProperties[] GetSerializableProperties(object target)
        {
            // A null result from the cache lookup counts as a miss, so a type is added to
            // ValueCache only after its array has been built below.
            Dundas.Charting.WinControl.Utilities.SerializableProperties[] result = (Dundas.Charting.WinControl.Utilities.SerializableProperties[])ValueCache[target.GetType()];
            if (result == null)
            {
                // CollectSerializableProperties returns an array even when no type test matches,
                // so an empty array is what gets cached for unrelated types.
                result = CollectSerializableProperties(target);
                ValueCache.Add(target.GetType(), result);
            }
            return result;
        }
        /// <summary>
        /// Concatenates the static property arrays for every type test the target passes, then
        /// removes repeats while keeping the first occurrence and the original order. The tests are
        /// independent ifs, not else-ifs. An object that passes several of them, through
        /// inheritance or interfaces, gets the union of those arrays. The pairing of each type with
        /// its array is fixed by this code as written, so adding a chart type means adding another
        /// test here.
        /// </summary>
        internal static Dundas.Charting.WinControl.Utilities.SerializableProperties[] CollectSerializableProperties(object target)
        {
            // Begin a list
            ArrayList al = new ArrayList();

            // Append the type-specific properties, if available
            if (target is Dundas.Charting.WinControl.Chart )
                al.AddRange(ChartProperties);
            // From here on, each test appends one array with AddRange. Moving or reordering these
            // tests changes the order of the returned array.
            if (target is Dundas.Charting.WinControl.NamedImage )
                al.AddRange(NamedImageProperties);
            if (target is Dundas.Charting.WinControl.Series )
                al.AddRange(SeriesProperties);
            if (target is Dundas.Charting.WinControl.DataPoint )
                al.AddRange(DataPointValueProperties);
            if (target is Dundas.Charting.WinControl.DataPointAttributes )
                al.AddRange(DataPointLabelProperties);
            if (target is Dundas.Charting.WinControl.Legend )
                al.AddRange(LegendProperties);
            if (target is Dundas.Charting.WinControl.ElementPosition )
                al.AddRange(AreaPositionProperties);
            if (target is Dundas.Charting.WinControl.LegendCellColumn )
                al.AddRange(GridColumnProperties);
            if (target is Dundas.Charting.WinControl.LegendItem )
                al.AddRange(GridRowProperties);
            if (target is Dundas.Charting.WinControl.LegendCell )
                al.AddRange(GridCellProperties);
            if (target is Dundas.Charting.WinControl.Title )
                al.AddRange(DockedPanelProperties);
            if (target is Dundas.Charting.WinControl.BorderSkinAttributes )
                al.AddRange(PageSkinProperties);
            // ChartArea and ChartArea3D are tested separately, so an object that is both gets
            // AxisAlignmentProperties and also Area3DStyleProperties.
            if (target is Dundas.Charting.WinControl.ChartArea )
                al.AddRange(AxisAlignmentProperties);
            if (target is Dundas.Charting.WinControl.Cursor )
                al.AddRange(AxisScrollProperties);
            if (target is Dundas.Charting.WinControl.Axis )
                al.AddRange(AxisGridProperties);
            if (target is Dundas.Charting.WinControl.Grid )
                al.AddRange(AxisIntervalProperties);
            if (target is Dundas.Charting.WinControl.TickMark )
                al.AddRange(ChartStyleProperties);
            if (target is Dundas.Charting.WinControl.StripLine )
                al.AddRange(StripLineProperties);
            if (target is Dundas.Charting.WinControl.AxisLabels )
                al.AddRange(AxisLabelStyleProperties);
            if (target is Dundas.Charting.WinControl.Label )
                al.AddRange(AxisLabelProperties);
            if (target is Dundas.Charting.WinControl.CustomLabel )
                al.AddRange(CustomLabelProperties);
            if (target is Dundas.Charting.WinControl.AxisScale )
                al.AddRange(ScaleProperties);
            if (target is Dundas.Charting.WinControl.AxisScaleBreakStyle )
                al.AddRange(ScaleBreakProperties);
            if (target is Dundas.Charting.WinControl.AxisDataView )
                al.AddRange(ChartAreaSizeProperties);
            if (target is Dundas.Charting.WinControl.AxisScrollBar )
                al.AddRange(ScrollBarProperties);
            if (target is Dundas.Charting.WinControl.ChartArea3D )
                al.AddRange(Area3DStyleProperties);
            if (target is Dundas.Charting.WinControl.ChartArea3DStyle )
                al.AddRange(Area3DProperties);

            // Remove duplicates
            for (int first = 0; first < al.Count; first++)
            {
                // Quadratic scan: each element is compared with every element after it. This is
                // fine for the few dozen entries these arrays hold, but costly for long lists.
                for (int second = first + 1; second < al.Count; second++)
                {
                    // Entries are compared with the == operator of SerializableProperties as cast
                    // here. Values that are equal by that operator count as duplicates, and the
                    // earlier one is kept.
                    if ((Dundas.Charting.WinControl.Utilities.SerializableProperties)al[first] == (Dundas.Charting.WinControl.Utilities.SerializableProperties)al[second])
                    {
                        al.RemoveAt(second);
                        // Decrementing after RemoveAt makes the loop look again at the index that
                        // the next element has just shifted into. Trace: for [A,B,A,C,A] with
                        // first at 0, the A at index 2 is removed giving [A,B,C,A], C is checked
                        // next, then the last A is removed, leaving [A,B,C].
                        second--;
                    }
                }
            }

            // Array-ize and return
            return (Dundas.Charting.WinControl.Utilities.SerializableProperties[])al.ToArray(typeof(Dundas.Charting.WinControl.Utilities.SerializableProperties));
        }
        /// <summary>
        /// Returns false for some id and target-type pairs and true for everything else, including
        /// unknown ids and non-chart targets. Most rejected ids are ones that GetPropertyValue maps
        /// to a single nested object, such as positions, axes, cursors, grids and tick marks. Ids
        /// it maps to collections, such as Series or StripLines, are never rejected here.
        /// </summary>
        internal static bool IsPropertyIncluded(object target, short propertyId)
        {
            // Each check stands alone, so a target matching several types is rejected if any one
            // of its checks matches.
            if ((target is Dundas.Charting.WinControl.Chart )&& ((propertyId == 12554)||(propertyId == 29629)))
                return false;
            if ((target is Dundas.Charting.WinControl.Series )&& ((propertyId == 22601)||(propertyId == -25377)))
                return false;
            // The id -15060 is rejected for Legend, Title and ChartArea alike. It is the same id
            // GetPropertyValue uses for each of their Position objects.
            if ((target is Dundas.Charting.WinControl.Legend )&& (propertyId == -15060))
                return false;
            if ((target is Dundas.Charting.WinControl.Title )&& (propertyId == -15060))
                return false;
            // The nested ORs reduce to membership in eight ids: both cursors, all four axes,
            // Position and InnerPlotPosition, matching the ChartArea branch of GetPropertyValue.
            if ((target is Dundas.Charting.WinControl.ChartArea )&& ((((((((propertyId == 6661)||(propertyId == 6660))||(propertyId == 4585))||(propertyId == 4584))||(propertyId == 19896))||(propertyId == 19865))||(propertyId == -15060))||(propertyId == 1799)))
                return false;
            if ((target is Dundas.Charting.WinControl.Axis )&& ((((propertyId == 29432)||(propertyId == 8444))||(propertyId == 23960))||(propertyId == 20108)))
                return false;
            if ((target is Dundas.Charting.WinControl.AxisLabels )&& (propertyId == -16600))
                return false;
            if ((target is Dundas.Charting.WinControl.AxisScale )&& ((propertyId == -6861)||((propertyId == -9552)||(propertyId == -27157))))
                return false;
            if ((target is Dundas.Charting.WinControl.ChartArea3D )&& (propertyId == 31688))
                return false;
            return true;
        }
        /// <summary>
        /// Maps an id to the child object or collection of the target that it names. It returns
        /// null when no branch matches, so callers cannot tell an unknown id from a property whose
        /// value is null. The per-type blocks are separate ifs, so when a target passes several
        /// type tests with the same id, the last matching block decides the result.
        /// </summary>
        internal static object GetPropertyValue(object target, short propertyId)
        {
            object result = null;
            // Within a type, the else-chain means at most one property is read. For example, a
            // Chart with id 30401 skips the first four tests and returns ChartAreas.
            if (target is Dundas.Charting.WinControl.Chart )
            {
                if (propertyId == -21251)
                    result = ((Dundas.Charting.WinControl.Chart)target).Images;
                else
                {
                    if (propertyId == -6742)
                        result = ((Dundas.Charting.WinControl.Chart)target).Series;
                    else
                    {
                        if (propertyId == 29637)
                            result = ((Dundas.Charting.WinControl.Chart)target).Legends;
                        else
                        {
                            if (propertyId == 2434)
                                result = ((Dundas.Charting.WinControl.Chart)target).Titles;
                            else
                            {
                                if (propertyId == 30401)
                                    result = ((Dundas.Charting.WinControl.Chart)target).ChartAreas;
                                else
                                {
                                    // Only the ids listed return a value. Any other id on a Chart
                                    // leaves result null unless a later type block sets it.
                                    if (propertyId == 12554)
                                        result = ((Dundas.Charting.WinControl.Chart)target).BorderSkinAttributes;
                                }
                            }
                        }
                    }
                }
            }
            if (target is Dundas.Charting.WinControl.Series )
            {
                if (propertyId == -11322)
                    result = ((Dundas.Charting.WinControl.Series)target).Points;
                else
                {
                    if (propertyId == 22601)
                        result = ((Dundas.Charting.WinControl.Series)target).EmptyPointStyle;
                }
            }
            if (target is Dundas.Charting.WinControl.Legend )
            {
                if (propertyId == -15060)
                    result = ((Dundas.Charting.WinControl.Legend)target).Position;
                else
                {
                    if (propertyId == 22748)
                        result = ((Dundas.Charting.WinControl.Legend)target).CellColumns;
                    else
                    {
                        if (propertyId == 12582)
                            result = ((Dundas.Charting.WinControl.Legend)target).CustomItems;
                    }
                }
            }
            // The id -15014 is checked only together with LegendItem, so the same number on any
            // other target gives null.
            if ((target is Dundas.Charting.WinControl.LegendItem )&& (propertyId == -15014))
                result = ((Dundas.Charting.WinControl.LegendItem)target).Cells;
            // Title shares the id -15060 with Legend and ChartArea, and each returns its own
            // Position.
            if ((target is Dundas.Charting.WinControl.Title )&& (propertyId == -15060))
                result = ((Dundas.Charting.WinControl.Title)target).Position;
            if (target is Dundas.Charting.WinControl.ChartArea )
            {
                if (propertyId == 6661)
                    result = ((Dundas.Charting.WinControl.ChartArea)target).CursorX;
                else
                {
                    if (propertyId == 6660)
                        result = ((Dundas.Charting.WinControl.ChartArea)target).CursorY;
                    else
                    {
                        if (propertyId == 4585)
                            result = ((Dundas.Charting.WinControl.ChartArea)target).AxisY;
                        else
                        {
                            if (propertyId == 4584)
                                result = ((Dundas.Charting.WinControl.ChartArea)target).AxisX;
                            else
                            {
                                if (propertyId == 19896)
                                    result = ((Dundas.Charting.WinControl.ChartArea)target).AxisX2;
                                else
                                {
                                    if (propertyId == 19865)
                                        result = ((Dundas.Charting.WinControl.ChartArea)target).AxisY2;
                                    else
                                    {
                                        if (propertyId == -15060)
                                            result = ((Dundas.Charting.WinControl.ChartArea)target).Position;
                                        else
                                        {
                                            if (propertyId == 1799)
                                                result = ((Dundas.Charting.WinControl.ChartArea)target).InnerPlotPosition;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // The four grid and tick-mark ids here are the ones IsPropertyIncluded rejects for
            // Axis. StripLines and CustomLabels are not rejected, and they are the collections
            // that ResolveListItem can fill.
            if (target is Dundas.Charting.WinControl.Axis)
            {
                if (propertyId == 29432)
                    result = ((Dundas.Charting.WinControl.Axis)target).MajorGrid;
                else
                {
                    if (propertyId == 8444)
                        result = ((Dundas.Charting.WinControl.Axis)target).MinorGrid;
                    else
                    {
                        if (propertyId == 23960)
                            result = ((Dundas.Charting.WinControl.Axis)target).MajorTickMark;
                        else
                        {
                            if (propertyId == 20108)
                                result = ((Dundas.Charting.WinControl.Axis)target).MinorTickMark;
                            else
                            {
                                if (propertyId == -16824)
                                    result = ((Dundas.Charting.WinControl.Axis)target).StripLines;
                                else
                                {
                                    if (propertyId == -19397)
                                        result = ((Dundas.Charting.WinControl.Axis)target).CustomLabels;
                                }
                            }
                        }
                    }
                }
            }
            // A single id maps to LabelStyle, so every other id on an AxisLabels target stays
            // null.
            if ((target is Dundas.Charting.WinControl.AxisLabels )&& (propertyId == -16600))
                result = ((Dundas.Charting.WinControl.AxisLabels)target).LabelStyle;
            if (target is Dundas.Charting.WinControl.AxisScale )
            {
                if (propertyId == -6861)
                    result = ((Dundas.Charting.WinControl.AxisScale)target).ScaleBreakStyle;
                else
                {
                    if (propertyId == -9552)
                        result = ((Dundas.Charting.WinControl.AxisScale)target).ScaleView;
                    else
                    {
                        if (propertyId == -27157)
                            result = ((Dundas.Charting.WinControl.AxisScale)target).ScrollBar;
                    }
                }
            }
            // Area3DStyle is reachable only through this id on a ChartArea3D target; other
            // chart-area ids are handled in the ChartArea block above.
            if ((target is Dundas.Charting.WinControl.ChartArea3D )&& (propertyId == 31688))
                result = ((Dundas.Charting.WinControl.ChartArea3D)target).Area3DStyle;

            // Null here means no branch matched, or the property itself was null.
            return result;
        }
        /// <summary>
        /// Returns an item for a collection, in one of two ways. If name is non-empty and target is
        /// an IList, the first item whose name, read through Read with id 21674, equals name
        /// exactly is taken out of the list. Then removed is set to true and the item is returned.
        /// Otherwise a fresh element is created for the matching collection type, but it is not
        /// added to the list here. The removed flag is only ever set to true, never cleared, and
        /// name is not changed. name must not be null, since its Length is read first.
        /// </summary>
        internal static object ResolveListItem(object target, short propertyId, ref string name, ref bool removed)
        {
            // Decoded once per call and used as the start of every exception message thrown below.
            string messagePrefix = StringDecoder.Decode("ᒼᓎᓛᓒᓊᓕᓒᓣᓎᓛᒉᓌᓊᓗᒉᓗᓘᓝᒉᓌᓛᓎᓊᓝᓎᒉᓗᓎᓠᒉᓌᓘᓕᓕᓎᓌᓝᓒᓘᓗᒉᓒᓝᓎᓖᒉᓏᓘᓛᒉᓘᓋᓓᓎᓌᓝᒉ");
            // An empty name skips the search, so an item is always newly created, or an exception
            // thrown, in that case.
            if (name.Length > 0)
            {
                if (target is System.Collections.IList)
                {
                    foreach (object item in (System.Collections.IList)target)
                    {
                        // Items whose Read result is not a string, including null, never match,
                        // and the comparison is ordinal and case-sensitive.
                        object itemName = Read(item, 21674);
                        if (((itemName is string )&& ((string)itemName == name)))
                        {
                            // The method returns right after Remove, so the foreach enumerator is
                            // never advanced over the changed list.
                            removed = true;
                            ((System.Collections.IList)target).Remove(item);
                            return item;
                        }
                    }
                }
            }
            // Each collection accepts only the one item id returned by
            // SerializationHost.GetStringHashCode for its element name. Any other id throws instead of
            // creating an object of the wrong type.
            if (target is Dundas.Charting.WinControl.NamedImagesCollection )
            {
                // The id must equal the hash of this collection's element name. With any other id
                // the method throws rather than returning null.
                if (propertyId == SerializationHost.GetStringHashCode(StringDecoder.Decode("ᒷᓊᓖᓎᓍᒲᓖᓊᓐᓎ")))
                    return new Dundas.Charting.WinControl.NamedImage();
                else
                    throw new InvalidOperationException(messagePrefix + StringDecoder.Decode("ᒭᓞᓗᓍᓊᓜᒗᒬᓑᓊᓛᓝᓒᓗᓐᒗᓀᓒᓗᒬᓘᓗᓝᓛᓘᓕᒗᒷᓊᓖᓎᓍᒲᓖᓊᓐᓎᓜᒬᓘᓕᓕᓎᓌᓝᓒᓘᓗ"));
            }
            // A name that matched no existing item also ends up here, so a named lookup that fails
            // still yields a new, unnamed Series.
            if (target is Dundas.Charting.WinControl.SeriesCollection )
            {
                if (propertyId == SerializationHost.GetStringHashCode(StringDecoder.Decode("ᒼᓎᓛᓒᓎᓜ")))
                    return new Dundas.Charting.WinControl.Series();
                else
                    throw new InvalidOperationException(messagePrefix + StringDecoder.Decode("ᒭᓞᓗᓍᓊᓜᒗᒬᓑᓊᓛᓝᓒᓗᓐᒗᓀᓒᓗᒬᓘᓗᓝᓛᓘᓕᒗᒼᓎᓛᓒᓎᓜᒬᓘᓕᓕᓎᓌᓝᓒᓘᓗ"));
            }
            if (target is Dundas.Charting.WinControl.DataPointCollection )
            {
                if (propertyId == SerializationHost.GetStringHashCode(StringDecoder.Decode("ᒭᓊᓝᓊᒹᓘᓒᓗᓝ")))
                    return new Dundas.Charting.WinControl.DataPoint();
                else
                    throw new InvalidOperationException(messagePrefix + StringDecoder.Decode("ᒭᓞᓗᓍᓊᓜᒗᒬᓑᓊᓛᓝᓒᓗᓐᒗᓀᓒᓗᒬᓘᓗᓝᓛᓘᓕᒗᒭᓊᓝᓊᒹᓘᓒᓗᓝᒬᓘᓕᓕᓎᓌᓝᓒᓘᓗ"));
            }
            if (target is Dundas.Charting.WinControl.LegendCollection )
            {
                if (propertyId == SerializationHost.GetStringHashCode(StringDecoder.Decode("ᒵᓎᓐᓎᓗᓍ")))
                    return new Dundas.Charting.WinControl.Legend();
                else
                    throw new InvalidOperationException(messagePrefix + StringDecoder.Decode("ᒭᓞᓗᓍᓊᓜᒗᒬᓑᓊᓛᓝᓒᓗᓐᒗᓀᓒᓗᒬᓘᓗᓝᓛᓘᓕᒗᒵᓎᓐᓎᓗᓍᒬᓘᓕᓕᓎᓌᓝᓒᓘᓗ"));
            }
            if (target is Dundas.Charting.WinControl.LegendCellColumnCollection )
            {
                if (propertyId == SerializationHost.GetStringHashCode(StringDecoder.Decode("ᒵᓎᓐᓎᓗᓍᒬᓎᓕᓕᒬᓘᓕᓞᓖᓗ")))
                    return new Dundas.Charting.WinControl.LegendCellColumn();
                else
                    throw new InvalidOperationException(messagePrefix + StringDecoder.Decode("ᒭᓞᓗᓍᓊᓜᒗᒬᓑᓊᓛᓝᓒᓗᓐᒗᓀᓒᓗᒬᓘᓗᓝᓛᓘᓕᒗᒵᓎᓐᓎᓗᓍᒬᓎᓕᓕᒬᓘᓕᓞᓖᓗᒬᓘᓕᓕᓎᓌᓝᓒᓘᓗ"));
            }
            if (target is Dundas.Charting.WinControl.LegendItemsCollection )
            {
                if (propertyId == SerializationHost.GetStringHashCode(StringDecoder.Decode("ᒵᓎᓐᓎᓗᓍᒲᓝᓎᓖ")))
                    return new Dundas.Charting.WinControl.LegendItem();
                else
                    throw new InvalidOperationException(messagePrefix + StringDecoder.Decode("ᒭᓞᓗᓍᓊᓜᒗᒬᓑᓊᓛᓝᓒᓗᓐᒗᓀᓒᓗᒬᓘᓗᓝᓛᓘᓕᒗᒵᓎᓐᓎᓗᓍᒲᓝᓎᓖᓜᒬᓘᓕᓕᓎᓌᓝᓒᓘᓗ"));
            }
            if (target is Dundas.Charting.WinControl.LegendCellCollection )
            {
                if (propertyId == SerializationHost.GetStringHashCode(StringDecoder.Decode("ᒵᓎᓐᓎᓗᓍᒬᓎᓕᓕ")))
                    return new Dundas.Charting.WinControl.LegendCell();
                else
                    throw new InvalidOperationException(messagePrefix + StringDecoder.Decode("ᒭᓞᓗᓍᓊᓜᒗᒬᓑᓊᓛᓝᓒᓗᓐᒗᓀᓒᓗᒬᓘᓗᓝᓛᓘᓕᒗᒵᓎᓐᓎᓗᓍᒬᓎᓕᓕᒬᓘᓕᓕᓎᓌᓝᓒᓘᓗ"));
            }
            if (target is Dundas.Charting.WinControl.TitleCollection )
            {
                if (propertyId == SerializationHost.GetStringHashCode(StringDecoder.Decode("ᒽᓒᓝᓕᓎ")))
                    return new Dundas.Charting.WinControl.Title();
                else
                    throw new InvalidOperationException(messagePrefix + StringDecoder.Decode("ᒭᓞᓗᓍᓊᓜᒗᒬᓑᓊᓛᓝᓒᓗᓐᒗᓀᓒᓗᒬᓘᓗᓝᓛᓘᓕᒗᒽᓒᓝᓕᓎᒬᓘᓕᓕᓎᓌᓝᓒᓘᓗ"));
            }
            if (target is Dundas.Charting.WinControl.ChartAreaCollection )
            {
                if (propertyId == SerializationHost.GetStringHashCode(StringDecoder.Decode("ᒬᓑᓊᓛᓝᒪᓛᓎᓊ")))
                    return new Dundas.Charting.WinControl.ChartArea();
                else
                    throw new InvalidOperationException(messagePrefix + StringDecoder.Decode("ᒭᓞᓗᓍᓊᓜᒗᒬᓑᓊᓛᓝᓒᓗᓐᒗᓀᓒᓗᒬᓘᓗᓝᓛᓘᓕᒗᒬᓑᓊᓛᓝᒪᓛᓎᓊᒬᓘᓕᓕᓎᓌᓝᓒᓘᓗ"));
            }
            if (target is Dundas.Charting.WinControl.StripLinesCollection )
            {
                if (propertyId == SerializationHost.GetStringHashCode(StringDecoder.Decode("ᒼᓝᓛᓒᓙᒵᓒᓗᓎ")))
                    return new Dundas.Charting.WinControl.StripLine();
                else
                    throw new InvalidOperationException(messagePrefix + StringDecoder.Decode("ᒭᓞᓗᓍᓊᓜᒗᒬᓑᓊᓛᓝᓒᓗᓐᒗᓀᓒᓗᒬᓘᓗᓝᓛᓘᓕᒗᒼᓝᓛᓒᓙᒵᓒᓗᓎᓜᒬᓘᓕᓕᓎᓌᓝᓒᓘᓗ"));
            }
            if (target is Dundas.Charting.WinControl.CustomLabelsCollection )
            {
                if (propertyId == SerializationHost.GetStringHashCode(StringDecoder.Decode("ᒬᓞᓜᓝᓘᓖᒵᓊᓋᓎᓕ")))
                    return new Dundas.Charting.WinControl.CustomLabel();
                else
                    throw new InvalidOperationException(messagePrefix + StringDecoder.Decode("ᒭᓞᓗᓍᓊᓜᒗᒬᓑᓊᓛᓝᓒᓗᓐᒗᓀᓒᓗᒬᓘᓗᓝᓛᓘᓕᒗᒬᓞᓜᓝᓘᓖᒵᓊᓋᓎᓕᓜᒬᓘᓕᓕᓎᓌᓝᓒᓘᓗ"));
            }
            // Reached when target is none of the listed collection types, for example a plain
            // IList with no name match. The message ends with the target's runtime type name.
            throw new InvalidOperationException(messagePrefix + target.GetType());
        }
    }
}
