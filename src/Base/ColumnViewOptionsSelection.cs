/*
 * Holds the option that says whether more than one row or card may be selected, and reports
 * changes to it through OnChanged with the old and new value.
 */
namespace DevExpress.XtraGrid.Views.Base {
	using System.ComponentModel;
	using DevExpress.Utils;
	using DevExpress.Utils.Controls;
	using DevExpress.XtraGrid;
	using DevExpress.XtraGrid.Localization;
	using DevExpress.Utils.Serializing;
	using DevExpress.XtraGrid.Columns;

	public class ColumnViewOptionsSelection : ViewBaseOptions {
		private bool multiSelect;
		public ColumnViewOptionsSelection() {
			multiSelect = false;
		}
		[DefaultValue(false), XtraSerializableProperty, Description("Gets or sets whether multiple rows (cards) can be selected.")]
		public virtual bool MultiSelect {
			get { return multiSelect; }
			set {
				if(MultiSelect == value) return;
				bool old = MultiSelect;
				multiSelect = value;
				OnChanged(new BaseOptionChangedEventArgs("MultiSelect", old, MultiSelect));
			}
		}
		public override void Assign(BaseOptions options) {
			BeginUpdate();
			try {
				base.Assign(options);
				ColumnViewOptionsSelection opt = options as ColumnViewOptionsSelection;
				// A source of another options type copies only the base settings; the return still
				// passes through finally, so EndUpdate runs.
				if(opt == null) return;
				multiSelect = opt.MultiSelect;
			}
			finally {
				EndUpdate();
			}
		}
	}
}
