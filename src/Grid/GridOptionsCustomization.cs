/*
 * Two groups of grid options share one pattern. The first is a set of customization switches that
 * say which end-user actions are allowed: filter, group, sort, move, resize and quick-hide
 * columns, and resize rows. The second is a set of navigation switches for keyboard and focus
 * behavior. Each setter returns early when the value is unchanged and otherwise stores it and
 * calls OnChanged with the property name and the old and new values. Each Assign copies every
 * field from a source of the same type between BeginUpdate and EndUpdate, and every constructor
 * default matches its property's DefaultValue attribute.
 */
namespace DevExpress.XtraGrid.Views.Grid {
	using System.ComponentModel;
	using DevExpress.Utils;
	using DevExpress.Utils.Controls;
	using DevExpress.XtraGrid;
	using DevExpress.XtraGrid.Localization;
	using DevExpress.Utils.Serializing;
	using DevExpress.XtraGrid.Columns;
	using DevExpress.XtraGrid.Views.Base;

	public class GridOptionsCustomization : ViewBaseOptions {
		private bool allowFilter, allowGroup, allowRowSizing, allowSort, allowColumnMoving,
			allowColumnResizing, allowQuickHideColumns;
		public GridOptionsCustomization() {
			allowFilter = true;
			allowGroup = true;
			allowRowSizing = false;
			allowSort = true;
			// Chained assignment sets the three column-header permissions to true in one
			// statement.
			allowColumnMoving = allowColumnResizing = allowQuickHideColumns = true;
		}
		[DefaultValue(true), XtraSerializableProperty(), Description("Gets or sets a value which specifies whether end-users can filter data using the filter dropdowns.")]
		public virtual bool AllowFilter {
			get { return allowFilter; }
			set {
				// The early return keeps OnChanged from firing when nothing changes, so setting
				// the same value again raises no further notification.
				if(AllowFilter == value) return;
				// The old value is captured before the field is overwritten so the event args can
				// carry both the previous and the new setting; every setter below repeats this
				// sequence.
				bool old = AllowFilter;
				allowFilter = value;
				OnChanged(new BaseOptionChangedEventArgs("AllowFilter", old, AllowFilter));
			}
		}
		[Description("Gets or sets whether a column/band can be hidden by dragging it away from the Column Header Panel, even if the Customization Form is not open."), DefaultValue(true), XtraSerializableProperty]
		public virtual bool AllowQuickHideColumns {
			get { return allowQuickHideColumns; }
			set {
				if(AllowQuickHideColumns == value) return;
				bool old = AllowQuickHideColumns;
				allowQuickHideColumns = value;
				OnChanged(new BaseOptionChangedEventArgs("AllowQuickHideColumns", old, AllowQuickHideColumns));
			}
		}
		[DefaultValue(true), XtraSerializableProperty, Description("Gets or sets whether end-users are allowed to change the width of grid columns.")]
		public virtual bool AllowColumnResizing {
			get { return allowColumnResizing; }
			set {
				if(AllowColumnResizing == value) return;
				bool old = AllowColumnResizing;
				allowColumnResizing = value;
				OnChanged(new BaseOptionChangedEventArgs("AllowColumnResizing", old, AllowColumnResizing));
			}
		}
		[DefaultValue(true), XtraSerializableProperty, Description("Gets or sets whether end-users are allowed to move columns by dragging their headers.")]
		public virtual bool AllowColumnMoving {
			get { return allowColumnMoving; }
			set {
				if(AllowColumnMoving == value) return;
				bool old = AllowColumnMoving;
				allowColumnMoving = value;
				OnChanged(new BaseOptionChangedEventArgs("AllowColumnMoving", old, AllowColumnMoving));
			}
		}
		[DefaultValue(true), Description("Gets or sets a value specifying whether end-users can apply data grouping."), XtraSerializableProperty]
		public virtual bool AllowGroup {
			get { return allowGroup; }
			set {
				if(AllowGroup == value) return;
				bool old = AllowGroup;
				allowGroup = value;
				OnChanged(new BaseOptionChangedEventArgs("AllowGroup", old, AllowGroup));
			}
		}
		[Description("Gets or sets a value specifying whether end-users can resize data rows vertically."), DefaultValue(false), XtraSerializableProperty]
		public virtual bool AllowRowSizing {
			get { return allowRowSizing; }
			set {
				if(AllowRowSizing == value) return;
				bool old = AllowRowSizing;
				allowRowSizing = value;
				OnChanged(new BaseOptionChangedEventArgs("AllowRowSizing", old, AllowRowSizing));
			}
		}
		[DefaultValue(true), Description("Gets or sets a value specifying whether end-users can apply data sorting."), XtraSerializableProperty]
		public virtual bool AllowSort {
			get { return allowSort; }
			set {
				if(AllowSort == value) return;
				bool old = AllowSort;
				allowSort = value;
				OnChanged(new BaseOptionChangedEventArgs("AllowSort", old, AllowSort));
			}
		}
		public override void Assign(BaseOptions options) {
			BeginUpdate();
			try {
				// base.Assign runs first so the shared base settings are copied before this
				// class's own fields.
				base.Assign(options);
				GridOptionsCustomization opt = options as GridOptionsCustomization;
				// A source of another options type copies only the base settings; returning from
				// inside try still runs EndUpdate in finally, so the update bracket is always
				// closed.
				if(opt == null) return;
				// Direct field writes bypass the setters, so none of these seven assignments calls
				// OnChanged itself.
				allowColumnResizing = opt.AllowColumnResizing;
				allowFilter = opt.AllowFilter;
				allowGroup = opt.AllowGroup;
				allowRowSizing = opt.AllowRowSizing;
				allowSort = opt.AllowSort;
				allowColumnMoving = opt.AllowColumnMoving;
				allowQuickHideColumns = opt.AllowQuickHideColumns;
			}
			finally {
				EndUpdate();
			}
		}
	}
	/// <summary>
	/// Navigation options: Office-style page navigation, focusing a newly added row, moving row
	/// focus with horizontal keys at a row's first or last cell, ENTER moving to the next column,
	/// and TAB moving between cells. The setters and Assign follow the same pattern as the
	/// customization options above.
	/// </summary>
	public class GridOptionsNavigation : ViewBaseOptions {
		private bool autoFocusNewRow, autoMoveRowFocus, enterMoveNextColumn, useOfficePageNavigation, useTabKey;
		public GridOptionsNavigation() {
			useOfficePageNavigation = true;
			autoFocusNewRow = false;
			autoMoveRowFocus = true;
			enterMoveNextColumn = false;
			useTabKey = true;
		}
		[XtraSerializableProperty, Description("Enables the Office 2007 navigation mode, where pressing the PAGE DOWN key moves focus to the bottom visible record."), DefaultValue(true)]
		public virtual bool UseOfficePageNavigation {
			get { return useOfficePageNavigation; }
			set {
				if(UseOfficePageNavigation == value) return;
				bool old = UseOfficePageNavigation;
				useOfficePageNavigation = value;
				OnChanged(new BaseOptionChangedEventArgs("UseOfficePageNavigation", old, UseOfficePageNavigation));
			}
		}
		[XtraSerializableProperty, DefaultValue(false), Description("Gets or sets a value specifying whether adding a new record automatically moves focus to the corresponding row.")]
		public virtual bool AutoFocusNewRow {
			get { return autoFocusNewRow; }
			set {
				if(AutoFocusNewRow == value) return;
				bool old = AutoFocusNewRow;
				autoFocusNewRow = value;
				OnChanged(new BaseOptionChangedEventArgs("AutoFocusNewRow", old, AutoFocusNewRow));
			}
		}
		[XtraSerializableProperty, DefaultValue(true), Description("Gets or sets a value specifying whether horizontal navigation keys move focus to the next/previous row when the current row's last/first cell is focused.")]
		public virtual bool AutoMoveRowFocus {
			get { return autoMoveRowFocus; }
			set {
				if(AutoMoveRowFocus == value) return;
				bool old = AutoMoveRowFocus;
				autoMoveRowFocus = value;
				OnChanged(new BaseOptionChangedEventArgs("AutoMoveRowFocus", old, AutoMoveRowFocus));
			}
		}
		[DefaultValue(false), Description("Gets or sets a value specifying whether the ENTER key can be used to move cell focus."), XtraSerializableProperty]
		public virtual bool EnterMoveNextColumn {
			get { return enterMoveNextColumn; }
			set {
				if(EnterMoveNextColumn == value) return;
				bool old = EnterMoveNextColumn;
				enterMoveNextColumn = value;
				OnChanged(new BaseOptionChangedEventArgs("EnterMoveNextColumn", old, EnterMoveNextColumn));
			}
		}
		[XtraSerializableProperty, DefaultValue(true), Description("Gets or sets a value specifying whether the TAB/SHIFT+TAB key combinations move focus to the next/previous row cell or to the next/previous control in tab order.")]
		public virtual bool UseTabKey {
			get { return useTabKey; }
			set {
				if(UseTabKey == value) return;
				bool old = UseTabKey;
				useTabKey = value;
				OnChanged(new BaseOptionChangedEventArgs("UseTabKey", old, UseTabKey));
			}
		}
		public override void Assign(BaseOptions options) {
			BeginUpdate();
			try {
				base.Assign(options);
				GridOptionsNavigation opt = options as GridOptionsNavigation;
				// As in GridOptionsCustomization, a source of a different type leaves these five
				// fields untouched, while the base settings are still copied.
				if(opt == null) return;
				autoFocusNewRow = opt.AutoFocusNewRow;
				autoMoveRowFocus = opt.AutoMoveRowFocus;
				enterMoveNextColumn = opt.EnterMoveNextColumn;
				useOfficePageNavigation = opt.UseOfficePageNavigation;
				useTabKey = opt.UseTabKey;
			}
			finally {
				EndUpdate();
			}
		}
	}
}
