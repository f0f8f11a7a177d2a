namespace DevExpress.Utils.Controls {
	using System;

	public class BaseOptionChangedEventArgs : EventArgs {
		private string name;
		private object oldValue, newValue;
		public BaseOptionChangedEventArgs(string name, object oldValue, object newValue) {
			this.name = name;
			this.oldValue = oldValue;
			this.newValue = newValue;
		}
		public string Name { get { return name; } }
		public object OldValue { get { return oldValue; } }
		public object NewValue { get { return newValue; } }
	}
	/// <summary>
	/// Root of the option classes. Setters report through OnChanged; between BeginUpdate and the
	/// outermost EndUpdate nothing is raised, and that EndUpdate raises Changed once, with no name
	/// and no values.
	/// </summary>
	public class BaseOptions {
		private int lockUpdate;
		public event EventHandler<BaseOptionChangedEventArgs> Changed;
		public virtual void Assign(BaseOptions options) {
		}
		public virtual void BeginUpdate() {
			lockUpdate++;
		}
		public virtual void EndUpdate() {
			if(--lockUpdate == 0) OnChanged(new BaseOptionChangedEventArgs(null, null, null));
		}
		protected virtual void OnChanged(BaseOptionChangedEventArgs e) {
			if(lockUpdate > 0) return;
			if(Changed != null) Changed(this, e);
		}
	}
}
namespace DevExpress.Utils.Serializing {
	using System;

	/// <summary>
	/// Marks a property whose value is saved with a layout.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class XtraSerializablePropertyAttribute : Attribute {
	}
}
