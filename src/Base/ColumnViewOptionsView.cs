/*
 * Holds view display options: whether the view caption shows, when the filter panel shows, and the
 * animation mode. Each setter ignores a value equal to the current one and otherwise reports the
 * property name with its old and new values through OnChanged. Assign copies all three settings
 * from another instance between BeginUpdate and EndUpdate. GetAnimationType turns the Default
 * animation mode into a concrete one for callers.
 */
namespace DevExpress.XtraGrid.Views.Base {
	using System;
	using System.ComponentModel;
	using System.Reflection;
	using DevExpress.Utils;
	using DevExpress.Utils.Controls;
	using DevExpress.Utils.Serializing;

	public class ColumnViewOptionsView : ViewBaseOptions {
		private ShowFilterPanelMode showFilterPanelMode;
		private GridAnimationType animationType;
		private bool showViewCaption;
		public ColumnViewOptionsView() {
			this.showFilterPanelMode = ShowFilterPanelMode.Default;
			this.showViewCaption = false;
		}
		public override void Assign(BaseOptions options) {
			BeginUpdate();
			try {
				base.Assign(options);
				ColumnViewOptionsView opt = options as ColumnViewOptionsView;
				if(opt == null) return;
				// Fields are written directly, so the setters' equality checks, enum validation
				// and OnChanged calls are all skipped for the copied values.
				this.showViewCaption = opt.ShowViewCaption;
				this.showFilterPanelMode = opt.ShowFilterPanelMode;
				this.animationType = opt.AnimationType;
			}
			finally {
				EndUpdate();
			}
		}
		[DefaultValue(false), Description("Gets or sets whether the View Caption is displayed above the View."), XtraSerializableProperty]
		public virtual bool ShowViewCaption {
			get { return showViewCaption; }
			set {
				if(ShowViewCaption == value) return;
				bool old = ShowViewCaption;
				showViewCaption = value;
				OnChanged(new BaseOptionChangedEventArgs("ShowViewCaption", old, ShowViewCaption));
			}
		}
		[Description("Gets or sets a value which specifies when the Filter Panel is shown."), DefaultValue(ShowFilterPanelMode.Default), XtraSerializableProperty]
		public ShowFilterPanelMode ShowFilterPanelMode {
			get { return showFilterPanelMode; }
			set {
				// Validation runs before the equality check, so an integer cast to the enum that
				// is not one of its members throws InvalidEnumArgumentException instead of being
				// stored.
				if(Enum.IsDefined(typeof(ShowFilterPanelMode), value) == false)
					throw new InvalidEnumArgumentException("value", (int)value, typeof(ShowFilterPanelMode));
				if(ShowFilterPanelMode == value)
					return;
				ShowFilterPanelMode oldValue = ShowFilterPanelMode;
				showFilterPanelMode = value;
				OnChanged(new BaseOptionChangedEventArgs("ShowFilterPanelMode", oldValue, ShowFilterPanelMode));
			}
		}
		[DefaultValue(GridAnimationType.Default), Description("Gets or sets animation mode, which identifies cells within which animation is enabled."), XtraSerializableProperty]
		public GridAnimationType AnimationType {
			get { return animationType; } 
			set {
				if(AnimationType == value) return;
				GridAnimationType oldValue = AnimationType;
				animationType = value;
				OnChanged(new BaseOptionChangedEventArgs("AnimationType", oldValue, AnimationType));
			}
		}
		public GridAnimationType GetAnimationType() {
			// Default is resolved here rather than in the getter, so AnimationType keeps returning
			// Default, in line with its DefaultValue attribute, while callers get
			// AnimateFocusedItem; any other value passes through unchanged.
			if(AnimationType == GridAnimationType.Default) return GridAnimationType.AnimateFocusedItem;
			return AnimationType;
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use the OptionsView.ShowFilterPanelMode property instead.")]
		public virtual bool ShowFilterPanel {
			// Maps the boolean onto the mode: any mode other than Never counts as shown. Setting
			// true while a non-Never mode is set returns early and keeps that mode. Setting true
			// from Never selects Default, and setting false selects Never.
			get { return this.ShowFilterPanelMode != ShowFilterPanelMode.Never; }
			set {
				if(ShowFilterPanel == value) return;
				this.ShowFilterPanelMode = value ? ShowFilterPanelMode.Default : ShowFilterPanelMode.Never;
			}
		}
	}
}
