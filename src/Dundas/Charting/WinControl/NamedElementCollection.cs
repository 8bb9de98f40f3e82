/*
 * Keeps chart elements in lists where each element has a name, and each subclass supplies the
 * element type, the default name prefix and how to read and write an element's name.
 * CollectionBase calls the hooks around every change. OnValidate rejects null and wrong types, and
 * OnInsert and OnSet keep names unique and give unnamed elements a default name. The complete
 * hooks hand each stored element the chart's common elements and ask the chart to repaint. The
 * typed collections add indexers by position and by name on top of these checks.
 */
using System;
using System.Collections;
using System.Globalization;

namespace Dundas.Charting.WinControl
{
	/// <summary>
	/// Base of the chart's collections of named elements (chart areas, legends, titles):
	/// look-up by index and by name, default names and unique names.
	/// </summary>
	public abstract class NamedElementCollection : CollectionBase
	{
		// Common elements of the chart that holds the collection
		internal CommonElements common = null;

		internal NamedElementCollection(CommonElements common)
		{
			this.common = common;
		}

		/// <summary>
		/// Name prefix of the default names ("ChartArea" gives ChartArea1, ChartArea2, ...).
		/// </summary>
		internal abstract string DefaultNamePrefix { get; }

		internal abstract Type ElementType { get; }

		internal abstract string GetName(object element);

		internal abstract void SetName(object element, string name);

		/// <summary>
		/// Index of the element with the given name, or -1.
		/// </summary>
		public int GetIndex(string name)
		{
			// Linear search with case-sensitive ordinal string equality; the first match wins, and
			// a null name matches an element whose name is null.
			for(int i = 0; i < this.List.Count; i++)
			{
				if(GetName(this.List[i]) == name)
				{
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// Element found by its name; an unknown name gives an ArgumentException.
		/// </summary>
		internal object GetByName(string name)
		{
			int index = GetIndex(name);
			if(index < 0)
			{
				throw new ArgumentException(SR.ExceptionNameNotFound(DefaultNamePrefix, name));
			}
			return this.List[index];
		}

		/// <summary>
		/// Replaces the element found by name in place. The replacement passes through OnSet, so it
		/// may keep that name or take a new one that no other element uses; an unknown name throws
		/// instead of adding.
		/// </summary>
		internal void SetByName(string name, object value)
		{
			int index = GetIndex(name);
			if(index < 0)
			{
				throw new ArgumentException(SR.ExceptionNameNotFound(DefaultNamePrefix, name));
			}
			this.List[index] = value;
		}

		protected override void OnValidate(object value)
		{
			// CollectionBase calls OnValidate before inserting, setting or removing, so a wrong
			// element fails before the list changes.
			if(value == null || !ElementType.IsInstanceOfType(value))
			{
				throw new ArgumentException(SR.ExceptionIndexerTypeInvalid);
			}
		}

		protected override void OnInsert(int index, object value)
		{
			string name = GetName(value);
			if(name == null || name.Length == 0)
			{
				// Counting starts at Count + 1 and skips taken names: with Legend1 and Legend3 in
				// the list, Count is 2, so Legend3 is tried and found taken, and Legend4 is given.
				// The name is set before the element is stored.
				int counter = this.List.Count + 1;
				do
				{
					name = DefaultNamePrefix + counter.ToString(CultureInfo.InvariantCulture);
					++counter;
				}
				while(GetIndex(name) >= 0);
				SetName(value, name);
			}
			else if(GetIndex(name) >= 0)
			{
				throw new ArgumentException(SR.ExceptionNameAlreadyExists(DefaultNamePrefix, name));
			}
		}

		protected override void OnSet(int index, object oldValue, object newValue)
		{
			// Only another position holding the same name is a clash, so putting back an element
			// with the name of the one it replaces is allowed. An empty name is not replaced by a
			// default here.
			int found = GetIndex(GetName(newValue));
			if(found >= 0 && found != index)
			{
				throw new ArgumentException(SR.ExceptionNameAlreadyExists(DefaultNamePrefix, GetName(newValue)));
			}
		}

		/// <summary>
		/// Runs after the element is stored; the cast expects every element type to derive from
		/// ChartElement.
		/// </summary>
		protected override void OnInsertComplete(int index, object value)
		{
			((ChartElement)value).common = this.common;
			this.Invalidate();
		}

		protected override void OnSetComplete(int index, object oldValue, object newValue)
		{
			((ChartElement)newValue).common = this.common;
			this.Invalidate();
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			this.Invalidate();
		}

		protected override void OnClearComplete()
		{
			this.Invalidate();
		}

		private void Invalidate()
		{
			// Without common elements, as before the collection belongs to a chart, changes
			// repaint nothing.
			if(this.common != null)
			{
				this.common.Invalidate();
			}
		}
	}

	/// <summary>
	/// Chart areas of the chart.
	/// </summary>
	public class ChartAreaCollection : NamedElementCollection
	{
		internal ChartAreaCollection(CommonElements common) : base(common)
		{
		}

		internal override string DefaultNamePrefix { get { return "ChartArea"; } }
		internal override Type ElementType { get { return typeof(ChartArea); } }
		internal override string GetName(object element) { return ((ChartArea)element).Name; }
		internal override void SetName(object element, string name) { ((ChartArea)element).Name = name; }

		public ChartArea this[int index]
		{
			get { return (ChartArea)this.List[index]; }
			set { this.List[index] = value; }
		}

		public ChartArea this[string name]
		{
			get { return (ChartArea)GetByName(name); }
			set { SetByName(name, value); }
		}

		public ChartArea Add(string name)
		{
			// The name goes through OnInsert: an empty one gets a default name, and a taken one
			// throws before the area is added.
			ChartArea area = new ChartArea();
			area.Name = name;
			this.List.Add(area);
			return area;
		}

		public int Add(ChartArea area)
		{
			return this.List.Add(area);
		}

		public void Insert(int index, ChartArea area)
		{
			this.List.Insert(index, area);
		}

		public int IndexOf(ChartArea area)
		{
			return this.List.IndexOf(area);
		}

		public void Remove(ChartArea area)
		{
			this.List.Remove(area);
		}
	}

	/// <summary>
	/// Legends of the chart.
	/// </summary>
	public class LegendCollection : NamedElementCollection
	{
		internal LegendCollection(CommonElements common) : base(common)
		{
		}

		internal override string DefaultNamePrefix { get { return "Legend"; } }
		internal override Type ElementType { get { return typeof(Legend); } }
		internal override string GetName(object element) { return ((Legend)element).Name; }
		internal override void SetName(object element, string name) { ((Legend)element).Name = name; }

		public Legend this[int index]
		{
			get { return (Legend)this.List[index]; }
			set { this.List[index] = value; }
		}

		public Legend this[string name]
		{
			get { return (Legend)GetByName(name); }
			set { SetByName(name, value); }
		}

		public Legend Add(string name)
		{
			Legend legend = new Legend();
			legend.Name = name;
			this.List.Add(legend);
			return legend;
		}

		public int Add(Legend legend)
		{
			return this.List.Add(legend);
		}

		/// <summary>
		/// Takes any object; an object not in the list gives -1.
		/// </summary>
		public int IndexOf(object legend)
		{
			return this.List.IndexOf(legend);
		}

		public void Remove(Legend legend)
		{
			this.List.Remove(legend);
		}
	}

	/// <summary>
	/// Titles of the chart.
	/// </summary>
	public class TitleCollection : NamedElementCollection
	{
		internal TitleCollection(CommonElements common) : base(common)
		{
		}

		internal override string DefaultNamePrefix { get { return "Title"; } }
		internal override Type ElementType { get { return typeof(Title); } }
		internal override string GetName(object element) { return ((Title)element).Name; }
		internal override void SetName(object element, string name) { ((Title)element).Name = name; }

		public Title this[int index]
		{
			get { return (Title)this.List[index]; }
			set { this.List[index] = value; }
		}

		public Title this[string name]
		{
			get { return (Title)GetByName(name); }
			set { SetByName(name, value); }
		}

		public Title Add(string name)
		{
			Title title = new Title();
			title.Name = name;
			this.List.Add(title);
			return title;
		}

		public int Add(Title title)
		{
			return this.List.Add(title);
		}

		public void Remove(Title title)
		{
			this.List.Remove(title);
		}
	}
}
