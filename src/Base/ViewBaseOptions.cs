/*
 * Declares an empty view-level option base and two view enums whose Default values each setter
 * resolves.
 */
namespace DevExpress.XtraGrid.Views.Base {
	using DevExpress.Utils.Controls;

	public class ViewBaseOptions : BaseOptions {
	}
	public enum ShowFilterPanelMode { Default, ShowAlways, Never }
	public enum GridAnimationType { Default, AnimateFocusedItem }
}
namespace DevExpress.XtraGrid.Localization {
}
namespace DevExpress.XtraGrid.Columns {
}
