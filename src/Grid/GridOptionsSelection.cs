/*
 * Extends the column-view selection options with grid-specific settings. These cover the
 * multiple-selection mode, whether the row indicator can select rows, whether the focused-cell,
 * focused-row and hide-selection appearances apply, and whether the focused style is inverted. The
 * MultiSelect switch and its copy come from the base class, and this class adds only its own
 * fields. Setters follow the skip-if-equal, store, then OnChanged pattern, and Assign layers its
 * copy on top of the base Assign.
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

	public class GridOptionsSelection : ColumnViewOptionsSelection {
		private bool invertSelection, enableAppearanceFocusedRow, enableAppearanceFocusedCell, enableAppearanceHideSelection,
			useIndicatorForSelection;
		private GridMultiSelectMode multiSelectMode;
		/// <summary>
		/// base() sets MultiSelect to false; MultiSelectMode then starts at RowSelect, matching its
		/// DefaultValue attribute.
		/// </summary>
		public GridOptionsSelection() : base() {
			multiSelectMode = GridMultiSelectMode.RowSelect;
			invertSelection = false;
			// Chained assignment turns on the three appearance switches and indicator selection;
			// only invertSelection starts false.
			enableAppearanceHideSelection = enableAppearanceFocusedRow = enableAppearanceFocusedCell = useIndicatorForSelection = true;
		}
		[DefaultValue(true), Description("Gets or sets whether rows can be selected via the Row Indicator Panel when the grid is in multiple selection mode."), XtraSerializableProperty]
		public virtual bool UseIndicatorForSelection {
			get { return useIndicatorForSelection; }
			set {
				if(UseIndicatorForSelection == value) return;
				// Reads the field rather than the property for the old value; the two agree unless
				// a subclass overrides the getter.
				bool old = useIndicatorForSelection;
				useIndicatorForSelection = value;
				OnChanged(new BaseOptionChangedEventArgs("UseIndicatorForSelection", old, UseIndicatorForSelection));
			}
		}
		[DefaultValue(GridMultiSelectMode.RowSelect), Description("Gets or sets whether multiple cells or rows can be selected."), XtraSerializableProperty]
		public virtual GridMultiSelectMode MultiSelectMode {
			get { return multiSelectMode; }
			set {
				if(MultiSelectMode == value) return;
				GridMultiSelectMode old = multiSelectMode;
				multiSelectMode = value;
				OnChanged(new BaseOptionChangedEventArgs("MultiSelectMode", old, MultiSelectMode));
			}
		}
		[XtraSerializableProperty, DefaultValue(true), Description("Gets or sets whether the appearance settings for focused cell are enabled.")]
		public virtual bool EnableAppearanceFocusedCell {
			get { return enableAppearanceFocusedCell; }
			set {
				if(EnableAppearanceFocusedCell == value) return;
				bool old = EnableAppearanceFocusedCell;
				enableAppearanceFocusedCell = value;
				OnChanged(new BaseOptionChangedEventArgs("EnableAppearanceFocusedCell", old, EnableAppearanceFocusedCell));
			}
		}
		[DefaultValue(true), Description("Gets or sets whether the appearance settings for focused row are enabled."), XtraSerializableProperty]
		public virtual bool EnableAppearanceFocusedRow {
			get { return enableAppearanceFocusedRow; }
			set {
				if(EnableAppearanceFocusedRow == value) return;
				bool old = EnableAppearanceFocusedRow;
				enableAppearanceFocusedRow = value;
				OnChanged(new BaseOptionChangedEventArgs("EnableAppearanceFocusedRow", old, EnableAppearanceFocusedRow));
			}
		}
		[DefaultValue(true), Description("Gets or sets whether the appearance settings used to paint the selected row(s) when the grid control is not focused are enabled."), XtraSerializableProperty]
		public virtual bool EnableAppearanceHideSelection {
			get { return enableAppearanceHideSelection; }
			set {
				if(EnableAppearanceHideSelection == value) return;
				bool old = EnableAppearanceHideSelection;
				enableAppearanceHideSelection = value;
				OnChanged(new BaseOptionChangedEventArgs("EnableAppearanceHideSelection", old, EnableAppearanceHideSelection));
			}
		}
		[Description("Gets or sets a value specifying whether the focused style is applied to the focused cell only or to all but the focused row cell."), DefaultValue(false), XtraSerializableProperty]
		public virtual bool InvertSelection {
			get { return invertSelection; }
			set {
				if(InvertSelection == value) return;
				bool old = InvertSelection;
				invertSelection = value;
				OnChanged(new BaseOptionChangedEventArgs("InvertSelection", old, InvertSelection));
			}
		}
		public override void Assign(BaseOptions options) {
			BeginUpdate();
			try {
				// base.Assign copies MultiSelect along with the base settings, so that field is
				// not repeated in the list below.
				base.Assign(options);
				GridOptionsSelection opt = options as GridOptionsSelection;
				// Only another GridOptionsSelection supplies the six grid-specific fields; for a
				// plain ColumnViewOptionsSelection the base part is still copied and EndUpdate
				// still runs.
				if(opt == null) return;
				// Fields are set directly, bypassing each setter's OnChanged; MultiSelectMode is
				// copied whatever the value of MultiSelect.
				enableAppearanceHideSelection = opt.EnableAppearanceHideSelection;
				multiSelectMode = opt.MultiSelectMode;
				useIndicatorForSelection = opt.UseIndicatorForSelection;
				invertSelection = opt.InvertSelection;
				enableAppearanceFocusedCell = opt.EnableAppearanceFocusedCell;
				enableAppearanceFocusedRow = opt.EnableAppearanceFocusedRow;
			}
			finally {
				EndUpdate();
			}
		}
	}
}
