/*
 * Keeps the ordered list of Group objects for a Navigator control. When a Navigator is attached,
 * adding and removing groups redraws the control, raises its group added or removed notifications,
 * and clears its selection when the selected group leaves. OnInsert runs inside each List.Add and
 * List.Insert and points the group at this collection's Navigator. GroupCollectionEditor lets the
 * Windows Forms designer edit the list: it reads the groups out as an array and rebuilds the list
 * through Clear and Add.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace ObriRex.Navigator
{
	[
	Editor(typeof(GroupCollectionEditor), typeof(System.Drawing.Design.UITypeEditor))
	]
	public class GroupCollection : CollectionBase
	{
		/// <summary>
		/// Null until the constructor or Parent supplies one; while it is null, the list changes
		/// with no redraw, notifications or selection handling.
		/// </summary>
		internal Navigator Navigator = null;
		Group m_oNull = new Group();

		public GroupCollection()
		{
		}
		public GroupCollection(Navigator oNavigator)
		{
			this.Navigator = oNavigator;
		}
		/// <summary>
		/// Runs while Navigator is still null, so OnInsert gives each copied group a null Navigator
		/// and no events fire. A group listed twice in the source throws, because the design-mode
		/// allowance needs a Navigator.
		/// </summary>
		public GroupCollection(GroupCollection oCollection)
		{
			AddRange(oCollection);
		}

		public GroupCollection(Group[] aItems)
		{
			AddRange(aItems);
		}

		internal Group Null
		{
			get { return m_oNull; }
		}

		public Group this[int index]
		{
			get { return (Group) List[index]; }
			// Assignment runs OnSet, not OnInsert, so the new group's Navigator is left unchanged
			// and the Navigator is neither redrawn nor notified.
			set { List[index] = (Group) value; }
		}

		public Group Add(string sGroupName)
		{
			Group oNew = new Group(this.Navigator);
			oNew.Text = sGroupName;
			Add(oNew);

			return oNew;
		}

		public int Add(Group value)
		{
			// A group already in the list is accepted only in design mode, where its existing
			// index is returned and nothing else happens; otherwise it throws.
			if (List.Contains(value))
			{
				if (this.Navigator != null && this.Navigator.IsDesignMode) return List.IndexOf(value);
				throw new System.Exception("Group is already in collection.");
			}

			if (value.Navigator == null) value.Navigator = this.Navigator;
			// The returned position is the old Count, so adding to a list of 3 groups gives 3.
			int nIndex = List.Add(value);

			if (this.Navigator == null) return nIndex;
			this.Navigator.Invalidate();
			
			// A false CanFireNodeEvent holds back only the notification; the redraw and the layout
			// pass still happen.
			if (this.Navigator.CanFireNodeEvent)this.Navigator.InvokeGroupAdded(value);
			this.Navigator.RecalcLayout();
			return nIndex;
		}

		public void AddRange(Group[] value)
		{
			foreach(Group oGroup in value) Add(oGroup);
		}

		public void AddRange(GroupCollection value)
		{
			foreach(Group n in value) Add(n);
		}

		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public void AddRange(string[] aGroups)
		{
			foreach(string sGroup in aGroups) Add(sGroup);
		}

		public bool Contains(Group value)
		{
			return List.Contains(value);
		}

		public void CopyTo(Group[] array, int index)
		{
			((ICollection)List).CopyTo(array, index);
		}

		public int IndexOf(Group value)
		{
			return List.IndexOf(value);
		}

		public void Insert(int index, Group value)
		{
			// Unlike Add, a duplicate always throws, the notification ignores CanFireNodeEvent,
			// and RecalcLayout is not called.
			if (List.Contains(value))  throw new System.Exception("Group is already in collection.");

			if (value.Navigator == null) value.Navigator = this.Navigator;
			List.Insert(index, value);

			if (this.Navigator == null) return;
			this.Navigator.Invalidate();
			this.Navigator.InvokeGroupAdded(value);
		}

		public GroupEnumerator GetEnumerator()
		{
			return new GroupEnumerator(this);
		}

		public void Remove(Group value)
		{
			// CollectionBase throws ArgumentException for a group that is not in the list, before
			// any Navigator work.
			List.Remove(value);
			if (this.Navigator == null) return;
			
			this.Navigator.Invalidate();
			this.Navigator.InvokeGroupRemoved(value);
			if (this.Navigator.SelectedGroup == value) this.Navigator.SetSelectedGroup(null);
		}

		public void RemoveAt(int nIndex)
		{
			// Read before removal so the group can still be reported and compared with the
			// selection; a bad index throws here and leaves the list untouched.
			Group oGroup = List[nIndex] as Group;
			List.RemoveAt(nIndex);

			if (this.Navigator == null) return;
			this.Navigator.Invalidate();
			if (this.Navigator.CanFireNodeEvent)this.Navigator.InvokeGroupRemoved(oGroup);
			if (this.Navigator.SelectedGroup == oGroup) this.Navigator.SetSelectedGroup(null);
		}

		public void Clear()
		{
            // Each group's own Remove is called instead of clearing the list directly; looping
            // over a copy keeps the loop valid if those calls shrink this list.
            Group[] aGroups = this.ToGroupArray();
            foreach (Group oGroup in aGroups)
            {
                oGroup.Remove();
            }

			if (this.Navigator == null) return;
			this.Navigator.SetSelectedGroup(null);
			this.Navigator.Invalidate();
		}

		public Group[] ToGroupArray()
		{
			Group[] aCollection = new Group[((ICollection)List).Count];
			((ICollection)List).CopyTo(aCollection, 0);
			return aCollection;
		}

		public void SetGroupsStyle(GroupStyle Style)
		{
			// Each SetGroups method applies one value to every group now in the list; groups added
			// later do not get it.
			foreach(Group oGroup in List) oGroup.GroupStyle = Style;
		}

		public void SetGroupsUseDefaultStyle(bool UseDefaultStyle)
		{
			foreach(Group oGroup in List) oGroup.UseDefaultStyle = UseDefaultStyle;
		}

		public void SetGroupsTag(Object Tag)
		{
			foreach(Group oGroup in List) oGroup.Tag = Tag;
		}

		public void SetGroupsImage(Image Image)
		{
			foreach(Group oGroup in List) oGroup.Image = Image;
		}

		public void SetGroupsImageIndex(int ImageIndex)
		{
			foreach(Group oGroup in List) oGroup.ImageIndex = ImageIndex;
		}

		public void SetGroupsContextMenu(System.Windows.Forms.ContextMenu ContextMenu)
		{
			foreach(Group oGroup in List) oGroup.ContextMenu = ContextMenu;
		}

		public void SetGroupsContextMenuSource(ContextMenuSource ContextMenuSource)
		{
			foreach(Group oGroup in List) oGroup.ContextMenuSource = ContextMenuSource;
		}

		protected override void OnSet(int index, Object oldValue, Object newValue)
		{
			base.OnSet(index, oldValue, newValue);
		}

		protected override void OnInsert(int index, Object value)
		{
			if (value != null)
			{
				Group oGroup = (Group) value;
				// Overwrites any Navigator the group already had, including with null when this
				// collection has none.
				oGroup.Navigator = this.Navigator; 
			}

			base.OnInsert (index, value);
		}

		protected override void OnClear()
		{
			base.OnClear ();		
		}

		protected override void OnRemove(int index, Object value)
		{
			base.OnRemove (index, value);
		}

		protected override void OnValidate(Object value)
		{
			base.OnValidate (value);
		}
	
		//Handling Properties:
		
		// #############################################################################################################################
		//Property: Parent
		public Navigator Parent
		{
			get{return(this.Navigator);}

			set
			{
				// Only the field changes; groups already in the list keep their previous
				// Navigator.
				this.Navigator = value;
			}
		}
	}
	
	//##################################################################################
	// Type GroupCollection Editor
	//##################################################################################
	internal class GroupCollectionEditor : CollectionEditor
	{
		public GroupCollectionEditor() : base(typeof(GroupCollection))
		{
		}
	
		protected override object[] GetItems(object editValue)
		{
			GroupCollection oCollection = (GroupCollection) editValue;
			Group[] aItems = new Group[oCollection.Count];
			// CopyTo is skipped when the collection is empty, leaving a zero-length array.
			if (oCollection.Count > 0) oCollection.CopyTo(aItems, 0);
			return aItems;
		}
		
		protected override object SetItems(object editValue, object[] value)
		{
			GroupCollection oCollection = (GroupCollection) editValue;
			// The list is rebuilt, not merged: every current group is removed, the editor's items
			// are added back in the editor's order, and the same instance is returned.
			oCollection.Clear();
			foreach(object oNewGroup in value) 
				oCollection.Add((Group) oNewGroup);
			return oCollection;
		}
	}
}
