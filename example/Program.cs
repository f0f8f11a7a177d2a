/*
 * Shows how option objects report changes. Print, attached to each Changed event, writes the
 * property with its old and new values, or a batch line when the name is null, as the outermost
 * EndUpdate raises it.
 */
using System;
using DevExpress.Utils.Controls;
using DevExpress.XtraGrid.Views.Grid;

class Program {
	static void Print(object sender, BaseOptionChangedEventArgs e) {
		if(e.Name == null) Console.WriteLine("  {0} changed: a batch of settings", sender.GetType().Name);
		else Console.WriteLine("  {0} changed: {1}, {2} -> {3}", sender.GetType().Name, e.Name, e.OldValue, e.NewValue);
	}
	static void Main() {
		GridOptionsCustomization customization = new GridOptionsCustomization();
		GridOptionsSelection selection = new GridOptionsSelection();
		customization.Changed += Print;
		selection.Changed += Print;
		Console.WriteLine("Setting switches:");
		customization.AllowSort = false;
		customization.AllowRowSizing = true;
		// Same value again; the tests expect this to print nothing.
		customization.AllowSort = false;
		selection.MultiSelect = true;
		selection.MultiSelectMode = GridMultiSelectMode.CellSelect;
		Console.WriteLine("Assigning the customization to a new object:");
		GridOptionsCustomization copy = new GridOptionsCustomization();
		copy.Changed += Print;
		// The tests expect Assign to raise one nameless event, printed as the batch line.
		copy.Assign(customization);
		Console.WriteLine("Copy: AllowSort={0}, AllowRowSizing={1}, AllowFilter={2}", copy.AllowSort, copy.AllowRowSizing, copy.AllowFilter);
	}
}
