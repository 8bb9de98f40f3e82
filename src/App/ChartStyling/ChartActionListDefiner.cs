/*
 * Builds a fixed catalogue that pairs Dundas chart object types with named groups of property
 * entries. ChartObjectDescriptor.CreateDescriptors builds the whole tree in one pass. Each
 * descriptor holds PropertyGroup objects in the order written, and each group holds PropertyItem
 * objects. Every group name, member name, display text and target property name passes through
 * StringDecoder.Decode when it is built, so the catalogue stores only decoded strings.
 * PropertyItem constructors chain so that each overload sets its own field and leaves the member
 * name to the single-string constructor. Each call builds new lists and objects.
 */
using System;
using System.Collections.Generic;
using Dundas.Charting.WinControl;

namespace App.ChartStyling {
    /// <summary>
    /// Ties one chart object type to the ordered property groups that apply to it. Both fields are
    /// public to the assembly and mutable, and the constructor fills them.
    /// </summary>
    internal class ChartObjectDescriptor {
        /// <summary>
        /// Holds the type passed to the constructor. In CreateDescriptors it is always one of six
        /// Dundas.Charting.WinControl types.
        /// </summary>
        internal System.Type ChartObjectType;
        /// <summary>
        /// Initialised here so the constructor can append to it without a null check.
        /// </summary>
        internal List<PropertyGroup> Groups = new List<PropertyGroup>();

        /// <summary>
        /// Because of params, callers can pass groups inline. Passing none leaves Groups empty, and
        /// a null element in the array would be stored as null.
        /// </summary>
        internal ChartObjectDescriptor(System.Type chartObjectType, params PropertyGroup[] items) {
            ChartObjectType = chartObjectType;
            // Groups are copied one by one in argument order, so Groups keeps the order the caller
            // wrote them in.
            foreach (PropertyGroup item in items) {
                Groups.Add(item);
            }
        }

        /// <summary>
        /// Returns six descriptors in the order Chart, Legend, Title, ChartArea, Series, Axis. Each
        /// call decodes every string again and returns a fresh list, so a caller can change the
        /// result without affecting later calls.
        /// </summary>
        internal static List<ChartObjectDescriptor> CreateDescriptors() {
            List<ChartObjectDescriptor> chartObjectList = new List<ChartObjectDescriptor>();

            #region Target: Chart

            // Chart gets four groups. The item in its first group and four items in its third
            // group use the bool constructor, so they carry ActionListIsTarget set to true.
            chartObjectList.Add(
                new ChartObjectDescriptor(typeof(global::Dundas.Charting.WinControl.Chart),
                    new PropertyGroup(StringDecoder.Decode("ᒭᓊᓝᓊ"),
                        new PropertyItem(StringDecoder.Decode("ᒭᓊᓝᓊᒼᓘᓞᓛᓌᓎ"), true)),
                    new PropertyGroup(StringDecoder.Decode("ᒪᓙᓙᓎᓊᓛᓊᓗᓌᓎᒚ"),
                        new PropertyItem(StringDecoder.Decode("ᒹᓊᓕᓎᓝᓝᓎ")),
                        new PropertyItem(StringDecoder.Decode("ᒼᓔᓒᓗᒼᓝᓢᓕᓎ"), StringDecoder.Decode("ᒫᓘᓛᓍᓎᓛᒉᒼᓝᓢᓕᓎ"), StringDecoder.Decode("ᒫᓘᓛᓍᓎᓛᒼᓔᓒᓗ")),
                        new PropertyItem(StringDecoder.Decode("ᒯᓛᓊᓖᓎᒫᓊᓌᓔᒬᓘᓕᓘᓛ"), StringDecoder.Decode("ᒫᓘᓛᓍᓎᓛᒉᒬᓘᓕᓘᓛ"), StringDecoder.Decode("ᒫᓘᓛᓍᓎᓛᒼᓔᓒᓗ"))),
                    new PropertyGroup(StringDecoder.Decode("ᒬᓑᓊᓛᓝ"),
                        new PropertyItem(StringDecoder.Decode("ᒬᓑᓊᓛᓝᒪᓍᓍᒪᓛᓎᓊ"), StringDecoder.Decode("ᒪᓍᓍᒉᒬᓑᓊᓛᓝᒉᒪᓛᓎᓊᒗᒗᒗ"), true),
                        new PropertyItem(StringDecoder.Decode("ᒬᓑᓊᓛᓝᒽᓢᓙᓎ")),
                        new PropertyItem(StringDecoder.Decode("ᒲᓖᓊᓐᓎᒽᓢᓙᓎ")),
                        new PropertyItem(StringDecoder.Decode("ᒪᓗᓒᓖᓊᓝᓒᓘᓗᒽᓑᓎᓖᓎ")),
                        new PropertyItem(StringDecoder.Decode("ᒽᓒᓝᓕᓎ"), true),
                        new PropertyItem(StringDecoder.Decode("ᒽᓒᓝᓕᓎᒹᓕᓊᓌᓎᓖᓎᓗᓝ"), true),
                        new PropertyItem(StringDecoder.Decode("ᒼᓑᓘᓠᒵᓎᓐᓎᓗᓍ"), true),
                        new PropertyItem(StringDecoder.Decode("ᒵᓎᓐᓎᓗᓍᒹᓕᓊᓌᓎᓖᓎᓗᓝ"), true)),
                    new PropertyGroup(StringDecoder.Decode("ᒪᓙᓙᓎᓊᓛᓊᓗᓌᓎ"),
                        new PropertyItem(StringDecoder.Decode("ᒫᓊᓌᓔᒬᓘᓕᓘᓛ")),
                        new PropertyItem(StringDecoder.Decode("ᒫᓊᓌᓔᒰᓛᓊᓍᓒᓎᓗᓝᒮᓗᓍᒬᓘᓕᓘᓛ")),
                        new PropertyItem(StringDecoder.Decode("ᒫᓊᓌᓔᒰᓛᓊᓍᓒᓎᓗᓝᒽᓢᓙᓎ")),
                        new PropertyItem(StringDecoder.Decode("ᒫᓘᓛᓍᓎᓛᒵᓒᓗᓎᒬᓘᓕᓘᓛ")),
                        new PropertyItem(StringDecoder.Decode("ᒫᓘᓛᓍᓎᓛᒵᓒᓗᓎᓀᓒᓍᓝᓑ")))
            ));
            #endregion

            #region Target: Legend

            // Legend has three groups and uses only single-string items. None of them carries
            // display text, a target property or the ActionListIsTarget flag.
            chartObjectList.Add(
                new ChartObjectDescriptor(typeof(global::Dundas.Charting.WinControl.Legend),
                    new PropertyGroup(StringDecoder.Decode("ᒵᓎᓐᓎᓗᓍ"),
                        new PropertyItem(StringDecoder.Decode("ᒵᓎᓐᓎᓗᓍᒼᓝᓢᓕᓎ")),
                        new PropertyItem(StringDecoder.Decode("ᒪᓞᓝᓘᒯᓒᓝᒽᓎᓡᓝ")),
                        new PropertyItem(StringDecoder.Decode("ᒮᓚᓞᓊᓕᓕᓢᒼᓙᓊᓌᓎᓍᒲᓝᓎᓖᓜ"))),
                    new PropertyGroup(StringDecoder.Decode("ᒭᓘᓌᓔᓒᓗᓐ"),
                        new PropertyItem(StringDecoder.Decode("ᒭᓘᓌᓔᓒᓗᓐ")),
                        new PropertyItem(StringDecoder.Decode("ᒪᓕᓒᓐᓗᓖᓎᓗᓝ")),
                        new PropertyItem(StringDecoder.Decode("ᒭᓘᓌᓔᒽᓘᒬᓑᓊᓛᓝᒪᓛᓎᓊ")),
                        new PropertyItem(StringDecoder.Decode("ᒭᓘᓌᓔᒲᓗᓜᓒᓍᓎᒬᓑᓊᓛᓝᒪᓛᓎᓊ"))),
                    new PropertyGroup(StringDecoder.Decode("ᒪᓙᓙᓎᓊᓛᓊᓗᓌᓎ"),
                        new PropertyItem(StringDecoder.Decode("ᒯᓘᓗᓝᒬᓘᓕᓘᓛ")),
                        new PropertyItem(StringDecoder.Decode("ᒫᓊᓌᓔᒬᓘᓕᓘᓛ")),
                        new PropertyItem(StringDecoder.Decode("ᒫᓊᓌᓔᒰᓛᓊᓍᓒᓎᓗᓝᒮᓗᓍᒬᓘᓕᓘᓛ")),
                        new PropertyItem(StringDecoder.Decode("ᒫᓊᓌᓔᒰᓛᓊᓍᓒᓎᓗᓝᒽᓢᓙᓎ")),
                        new PropertyItem(StringDecoder.Decode("ᒫᓘᓛᓍᓎᓛᒬᓘᓕᓘᓛ")),
                        new PropertyItem(StringDecoder.Decode("ᒫᓘᓛᓍᓎᓛᓀᓒᓍᓝᓑ")),
                        new PropertyItem(StringDecoder.Decode("ᒼᓑᓊᓍᓘᓠᒸᓏᓏᓜᓎᓝ")),
                        new PropertyItem(StringDecoder.Decode("ᒯᓘᓗᓝ")))
            ));
            #endregion

            #region Target: Title

            // Title has three groups. The first item of its third group carries display text
            // through the two-string constructor, and all its other items are single-string.
            chartObjectList.Add(
                new ChartObjectDescriptor(typeof(global::Dundas.Charting.WinControl.Title),
                    new PropertyGroup(StringDecoder.Decode("ᒽᓒᓝᓕᓎ"),
                        new PropertyItem(StringDecoder.Decode("ᒽᓎᓡᓝ")),
                        new PropertyItem(StringDecoder.Decode("ᒼᓝᓢᓕᓎ"))),
                    new PropertyGroup(StringDecoder.Decode("ᒭᓘᓌᓔᓒᓗᓐ"),
                        new PropertyItem(StringDecoder.Decode("ᒭᓘᓌᓔᓒᓗᓐ")),
                        new PropertyItem(StringDecoder.Decode("ᒪᓕᓒᓐᓗᓖᓎᓗᓝ")),
                        new PropertyItem(StringDecoder.Decode("ᒭᓘᓌᓔᒽᓘᒬᓑᓊᓛᓝᒪᓛᓎᓊ")),
                        new PropertyItem(StringDecoder.Decode("ᒭᓘᓌᓔᒲᓗᓜᓒᓍᓎᒬᓑᓊᓛᓝᒪᓛᓎᓊ"))),
                    new PropertyGroup(StringDecoder.Decode("ᒪᓙᓙᓎᓊᓛᓊᓗᓌᓎ"),
                        new PropertyItem(StringDecoder.Decode("ᒬᓘᓕᓘᓛ"), StringDecoder.Decode("ᒯᓘᓗᓝᒉᒬᓘᓕᓘᓛ")),
                        new PropertyItem(StringDecoder.Decode("ᒫᓊᓌᓔᒬᓘᓕᓘᓛ")),
                        new PropertyItem(StringDecoder.Decode("ᒫᓊᓌᓔᒰᓛᓊᓍᓒᓎᓗᓝᒮᓗᓍᒬᓘᓕᓘᓛ")),
                        new PropertyItem(StringDecoder.Decode("ᒫᓊᓌᓔᒰᓛᓊᓍᓒᓎᓗᓝᒽᓢᓙᓎ")),
                        new PropertyItem(StringDecoder.Decode("ᒫᓘᓛᓍᓎᓛᒬᓘᓕᓘᓛ")),
                        new PropertyItem(StringDecoder.Decode("ᒫᓘᓛᓍᓎᓛᓀᓒᓍᓝᓑ")),
                        new PropertyItem(StringDecoder.Decode("ᒼᓑᓊᓍᓘᓠᒸᓏᓏᓜᓎᓝ")),
                        new PropertyItem(StringDecoder.Decode("ᒯᓘᓗᓝ")))
            ));
            #endregion

            #region Target: ChartArea

            // ChartArea has four groups. All three items in its first group are flagged through
            // the bool constructors. Every item in its third group uses the three-string
            // constructor, so each one names a target property as well as its member name.
            chartObjectList.Add(
                new ChartObjectDescriptor(typeof(global::Dundas.Charting.WinControl.ChartArea),
                    new PropertyGroup(StringDecoder.Decode("ᒬᓑᓊᓛᓝᒉᒪᓛᓎᓊ"),
                        new PropertyItem(StringDecoder.Decode("ᒬᓑᓊᓛᓝᒭᓎᓕᓎᓝᓎᒪᓛᓎᓊ"), StringDecoder.Decode("ᒭᓎᓕᓎᓝᓎᒉᒬᓑᓊᓛᓝᒉᒪᓛᓎᓊᒗᒗᒗ"), true),
                        new PropertyItem(StringDecoder.Decode("ᒬᓑᓊᓛᓝᒪᓛᓎᓊᒪᓍᓍᒼᓎᓛᓒᓎᓜ"), StringDecoder.Decode("ᒪᓍᓍᒉᒷᓎᓠᒉᒼᓎᓛᓒᓎᓜᒗᒗᒗ"), true),
                        new PropertyItem(StringDecoder.Decode("ᒪᓛᓎᓊᒼᓖᓊᓛᓝᒵᓊᓋᓎᓕᓜ"), true)),
                    new PropertyGroup(StringDecoder.Decode("ᒪᓕᓒᓐᓗᓖᓎᓗᓝ"),
                        new PropertyItem(StringDecoder.Decode("ᒪᓕᓒᓐᓗᒸᓛᓒᓎᓗᓝᓊᓝᓒᓘᓗ")),
                        new PropertyItem(StringDecoder.Decode("ᒪᓕᓒᓐᓗᒽᓢᓙᓎ")),
                        new PropertyItem(StringDecoder.Decode("ᒪᓕᓒᓐᓗᓀᓒᓝᓑᒬᓑᓊᓛᓝᒪᓛᓎᓊ"))),
                    new PropertyGroup(StringDecoder.Decode("ᒬᓑᓊᓛᓝᒉᒜᒭ"),
                        new PropertyItem(StringDecoder.Decode("ᒮᓗᓊᓋᓕᓎᒜᒭ"), StringDecoder.Decode("ᒮᓗᓊᓋᓕᓎᒉᒜᒭ"), StringDecoder.Decode("ᒪᓛᓎᓊᒜᒭᒼᓝᓢᓕᓎ")),
                        new PropertyItem(StringDecoder.Decode("ᒬᓕᓞᓜᓝᓎᓛᓎᓍ"), StringDecoder.Decode("ᒬᓕᓞᓜᓝᓎᓛᓎᓍ"), StringDecoder.Decode("ᒪᓛᓎᓊᒜᒭᒼᓝᓢᓕᓎ")),
                        new PropertyItem(StringDecoder.Decode("ᒻᓒᓐᓑᓝᒪᓗᓐᓕᓎᒪᓡᓎᓜ"), StringDecoder.Decode("ᒻᓒᓐᓑᓝᒉᒪᓗᓐᓕᓎᒉᒪᓡᓎᓜ"), StringDecoder.Decode("ᒪᓛᓎᓊᒜᒭᒼᓝᓢᓕᓎ"))),
                    new PropertyGroup(StringDecoder.Decode("ᒪᓙᓙᓎᓊᓛᓊᓗᓌᓎ"),
                        new PropertyItem(StringDecoder.Decode("ᒫᓊᓌᓔᒬᓘᓕᓘᓛ")),
                        new PropertyItem(StringDecoder.Decode("ᒫᓊᓌᓔᒰᓛᓊᓍᓒᓎᓗᓝᒮᓗᓍᒬᓘᓕᓘᓛ")),
                        new PropertyItem(StringDecoder.Decode("ᒫᓊᓌᓔᒰᓛᓊᓍᓒᓎᓗᓝᒽᓢᓙᓎ")),
                        new PropertyItem(StringDecoder.Decode("ᒫᓘᓛᓍᓎᓛᒬᓘᓕᓘᓛ")),
                        new PropertyItem(StringDecoder.Decode("ᒫᓘᓛᓍᓎᓛᓀᓒᓍᓝᓑ")),
                        new PropertyItem(StringDecoder.Decode("ᒼᓑᓊᓍᓘᓠᒸᓏᓏᓜᓎᓝ")))
            ));
            #endregion

            #region Target: Series

            // Series has four groups. The first item of its first group is flagged, and its second
            // group mixes one-, two- and three-string items.
            chartObjectList.Add(
                new ChartObjectDescriptor(typeof(global::Dundas.Charting.WinControl.Series),
                    new PropertyGroup(StringDecoder.Decode("ᒼᓎᓛᓒᓎᓜ"),
                        new PropertyItem(StringDecoder.Decode("ᒼᓎᓛᓒᓎᓜᒭᓎᓕᓎᓝᓎᒼᓎᓛᓒᓎᓜ"), StringDecoder.Decode("ᒭᓎᓕᓎᓝᓎᒉᒼᓎᓛᓒᓎᓜᒗᒗᒗ"), true),
                        new PropertyItem(StringDecoder.Decode("ᒽᓢᓙᓎ")),
                        new PropertyItem(StringDecoder.Decode("ᒬᓑᓊᓛᓝᒪᓛᓎᓊ")),
                        new PropertyItem(StringDecoder.Decode("ᒿᓊᓕᓞᓎᒶᓎᓖᓋᓎᓛᓁ")),
                        new PropertyItem(StringDecoder.Decode("ᒿᓊᓕᓞᓎᒶᓎᓖᓋᓎᓛᓜᓂ"))),
                    new PropertyGroup(StringDecoder.Decode("ᒵᓊᓋᓎᓕᓜ"),
                        new PropertyItem(StringDecoder.Decode("ᒽᓘᓘᓕᒽᓒᓙ"), StringDecoder.Decode("ᒽᓘᓘᓕᓝᓒᓙ")),
                        new PropertyItem(StringDecoder.Decode("ᒼᓑᓘᓠᒵᓊᓋᓎᓕᒪᓜᒿᓊᓕᓞᓎ")),
                        new PropertyItem(StringDecoder.Decode("ᒵᓊᓋᓎᓕᒯᓘᓛᓖᓊᓝ")),
                        new PropertyItem(StringDecoder.Decode("ᒯᓘᓗᓝᒬᓘᓕᓘᓛ"), StringDecoder.Decode("ᒯᓘᓗᓝᒉᒬᓘᓕᓘᓛ")),
                        new PropertyItem(StringDecoder.Decode("ᒯᓘᓗᓝ")),
                        new PropertyItem(StringDecoder.Decode("ᒮᓗᓊᓋᓕᓎᓍ"), StringDecoder.Decode("ᒼᓖᓊᓛᓝᒵᓊᓋᓎᓕᓜ"), StringDecoder.Decode("ᒼᓖᓊᓛᓝᒵᓊᓋᓎᓕᓜ"))),
                    new PropertyGroup(StringDecoder.Decode("ᒶᓊᓛᓔᓎᓛᓜ"),
                        new PropertyItem(StringDecoder.Decode("ᒶᓊᓛᓔᓎᓛᒼᓝᓢᓕᓎ")),
                        new PropertyItem(StringDecoder.Decode("ᒶᓊᓛᓔᓎᓛᒬᓘᓕᓘᓛ")),
                        new PropertyItem(StringDecoder.Decode("ᒶᓊᓛᓔᓎᓛᒼᓒᓣᓎ"))),
                    new PropertyGroup(StringDecoder.Decode("ᒪᓙᓙᓎᓊᓛᓊᓗᓌᓎ"),
                        new PropertyItem(StringDecoder.Decode("ᒬᓘᓕᓘᓛ")),
                        new PropertyItem(StringDecoder.Decode("ᒫᓊᓌᓔᒰᓛᓊᓍᓒᓎᓗᓝᒮᓗᓍᒬᓘᓕᓘᓛ")),
                        new PropertyItem(StringDecoder.Decode("ᒫᓊᓌᓔᒰᓛᓊᓍᓒᓎᓗᓝᒽᓢᓙᓎ")),
                        new PropertyItem(StringDecoder.Decode("ᒫᓘᓛᓍᓎᓛᒬᓘᓕᓘᓛ")),
                        new PropertyItem(StringDecoder.Decode("ᒫᓘᓛᓍᓎᓛᓀᓒᓍᓝᓑ")),
                        new PropertyItem(StringDecoder.Decode("ᒼᓑᓊᓍᓘᓠᒸᓏᓏᓜᓎᓝ")))
            ));
            #endregion

            #region Target: Axis

            // Axis has three groups. Two of its items pass string.Empty as display text along with
            // a target property, which leaves MemberText at the same value it starts with.
            chartObjectList.Add(
                new ChartObjectDescriptor(typeof(global::Dundas.Charting.WinControl.Axis),
                    new PropertyGroup(StringDecoder.Decode("ᒪᓡᓒᓜ"),
                        new PropertyItem(StringDecoder.Decode("ᒯᓘᓛᓖᓊᓝ"), StringDecoder.Decode("ᒵᓊᓋᓎᓕᒉᒯᓘᓛᓖᓊᓝ"), StringDecoder.Decode("ᒵᓊᓋᓎᓕᒼᓝᓢᓕᓎ")),
                        new PropertyItem(StringDecoder.Decode("ᒼᓑᓘᓠᒮᓗᓍᒵᓊᓋᓎᓕᓜ"), string.Empty, StringDecoder.Decode("ᒵᓊᓋᓎᓕᒼᓝᓢᓕᓎ")),
                        new PropertyItem(StringDecoder.Decode("ᒮᓗᓊᓋᓕᓎᓍ"), StringDecoder.Decode("ᒮᓗᓊᓋᓕᓎᒉᒶᓊᓓᓘᓛᒉᒰᓛᓒᓍ"), StringDecoder.Decode("ᒶᓊᓓᓘᓛᒰᓛᓒᓍ")),
                        new PropertyItem(StringDecoder.Decode("ᒽᓒᓌᓔᒶᓊᓛᓔᓜᒮᓗᓊᓋᓕᓎᓍ"), StringDecoder.Decode("ᒮᓗᓊᓋᓕᓎᒉᒶᓊᓓᓘᓛᒉᒽᓒᓌᓔᒉᒶᓊᓛᓔ"), true)),
                    new PropertyGroup(StringDecoder.Decode("ᒪᓡᓒᓜᒉᒿᓒᓎᓠ"),
                        new PropertyItem(StringDecoder.Decode("ᒵᓘᓐᓊᓛᓒᓝᓑᓖᓒᓌ")),
                        new PropertyItem(StringDecoder.Decode("ᒻᓎᓟᓎᓛᓜᓎ")),
                        new PropertyItem(StringDecoder.Decode("ᒼᓝᓊᓛᓝᒯᓛᓘᓖᓃᓎᓛᓘ"))),
                    new PropertyGroup(StringDecoder.Decode("ᒪᓙᓙᓎᓊᓛᓊᓗᓌᓎ"),
                        new PropertyItem(StringDecoder.Decode("ᒵᓒᓗᓎᒬᓘᓕᓘᓛ")),
                        new PropertyItem(StringDecoder.Decode("ᒵᓒᓗᓎᓀᓒᓍᓝᓑ")),
                        new PropertyItem(StringDecoder.Decode("ᒲᓗᓝᓎᓛᓕᓊᓌᓎᓍ")),
                        new PropertyItem(StringDecoder.Decode("ᒲᓗᓝᓎᓛᓕᓊᓌᓎᓍᒬᓘᓕᓘᓛ")),
                        new PropertyItem(StringDecoder.Decode("ᒯᓘᓗᓝᒬᓘᓕᓘᓛ"), StringDecoder.Decode("ᒯᓘᓗᓝᒉᒬᓘᓕᓘᓛ"), StringDecoder.Decode("ᒵᓊᓋᓎᓕᒼᓝᓢᓕᓎ")),
                        new PropertyItem(StringDecoder.Decode("ᒯᓘᓗᓝ"), string.Empty, StringDecoder.Decode("ᒵᓊᓋᓎᓕᒼᓝᓢᓕᓎ")))
            ));
            #endregion

            // The list is not cached anywhere, so each caller gets its own copy.
            return chartObjectList;
        }
    }

    /// <summary>
    /// A named, ordered set of PropertyItem entries inside a descriptor.
    /// </summary>
    internal class PropertyGroup {
        /// <summary>
        /// Starts empty and is replaced by the constructor argument. That argument is stored as
        /// given, even if it is null.
        /// </summary>
        internal String GroupName = String.Empty;
        /// <summary>
        /// Initialised here so the constructor can append items directly.
        /// </summary>
        internal List<PropertyItem> Items = new List<PropertyItem>();

        /// <summary>
        /// Works like the ChartObjectDescriptor constructor: the params items are copied in order,
        /// and passing none leaves Items empty.
        /// </summary>
        internal PropertyGroup(string groupName, params PropertyItem[] items) {
            this.GroupName = groupName;
            foreach (PropertyItem item in items) {
                Items.Add(item);
            }
        }
    }

    /// <summary>
    /// Describes one property entry: a member name, optional display text, an optional target
    /// property name and a flag. Every constructor chains down to PropertyItem(string), so
    /// MemberName is always set first. Fields a constructor does not touch keep their initialisers.
    /// </summary>
    internal class PropertyItem {
        /// <summary>
        /// Becomes true only through the two constructors that take a bool. Every other
        /// construction leaves it false.
        /// </summary>
        internal bool ActionListIsTarget = false;
        internal string MemberName = String.Empty;
        /// <summary>
        /// Set only by the two-string and three-string constructors.
        /// </summary>
        internal string MemberText = String.Empty;
        /// <summary>
        /// Set only by the three-string constructor.
        /// </summary>
        internal string TargetPropertyName = String.Empty;

        /// <summary>
        /// Every other overload ends up here, so this is the single place MemberName is assigned.
        /// </summary>
        internal PropertyItem(string memberName) {
            this.MemberName = memberName;
        }

        /// <summary>
        /// Chains to PropertyItem(string) and then sets ActionListIsTarget to true.
        /// CreateDescriptors only calls it with true.
        /// </summary>
        internal PropertyItem(string memberName, bool actionListIsTarget)
            : this(memberName) {
            this.ActionListIsTarget = true;
        }

        /// <summary>
        /// Chains through PropertyItem(string, string), so MemberName and MemberText are set before
        /// the flag. Overload resolution picks this constructor over the three-string one because
        /// the third argument is a bool.
        /// </summary>
        internal PropertyItem(string memberName, string memberText, bool actionListIsTarget)
            : this(memberName, memberText) {
            this.ActionListIsTarget = true;
        }

        /// <summary>
        /// Used as the base for the text-bearing overloads. Because of the chaining order,
        /// MemberName is assigned before MemberText.
        /// </summary>
        internal PropertyItem(string memberName, string memberText)
            : this(memberName) {
            this.MemberText = memberText;
        }

        /// <summary>
        /// Chains to PropertyItem(string, string), so a call such as (name, text, target) sets all
        /// three strings while ActionListIsTarget stays false.
        /// </summary>
        internal PropertyItem(string memberName, string memberText, string targetPropetyName)
            : this(memberName, memberText) {
            this.TargetPropertyName = targetPropetyName;
        }
    }
}
