/*
 * Declares the two multi-select modes; RowSelect is the tested default.
 */
namespace DevExpress.XtraGrid.Views.Grid {
	public enum GridMultiSelectMode { RowSelect, CellSelect }
}
