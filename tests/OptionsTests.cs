/*
 * Tests the option classes through reflection. Listen records each Changed event, and Serializable
 * with Other drives every property marked XtraSerializableProperty to a different value. Together
 * they check single named events for real changes, one nameless batch event from Assign and from
 * nested BeginUpdate/EndUpdate, copying between types, the ShowFilterPanel mapping, enum checks,
 * and that new objects serialize nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using DevExpress.Utils.Controls;
using DevExpress.Utils.Serializing;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

public class OptionsTests {
	/// <summary>
	/// The handler also asserts that the sender is this exact object, so an event forwarded from
	/// another object fails the test.
	/// </summary>
	static List<BaseOptionChangedEventArgs> Listen(BaseOptions options) {
		List<BaseOptionChangedEventArgs> events = new List<BaseOptionChangedEventArgs>();
		options.Changed += (sender, e) => { Assert.Same(options, sender); events.Add(e); };
		return events;
	}
	static IEnumerable<PropertyInfo> Serializable(object options) {
		return options.GetType().GetProperties().Where(p => p.IsDefined(typeof(XtraSerializablePropertyAttribute)));
	}
	/// <summary>
	/// Bools flip; enums take the last defined value unequal to the current one, e.g.
	/// ShowFilterPanelMode.Default gives Never and Never gives ShowAlways. An enum with one value
	/// makes Last throw.
	/// </summary>
	static object Other(object value) {
		if(value is bool) return !(bool)value;
		return Enum.GetValues(value.GetType()).Cast<object>().Last(v => !v.Equals(value));
	}
	// Sets every setting to another value: one notification keyed on the property's own name,
	// then none for the same value again.
	[Theory]
	[InlineData(typeof(GridOptionsCustomization)), InlineData(typeof(GridOptionsNavigation))]
	[InlineData(typeof(GridOptionsSelection)), InlineData(typeof(ColumnViewOptionsView))]
	public void EachSettingNotifiesOnRealChangesOnly(Type type) {
		BaseOptions options = (BaseOptions)Activator.CreateInstance(type);
		List<BaseOptionChangedEventArgs> events = Listen(options);
		foreach(PropertyInfo p in Serializable(options)) {
			object old = p.GetValue(options), value = Other(old);
			// Cleared per property so Single counts only this assignment.
			events.Clear();
			p.SetValue(options, value);
			BaseOptionChangedEventArgs e = Assert.Single(events);
			Assert.Equal(p.Name, e.Name);
			Assert.Equal(old, e.OldValue);
			Assert.Equal(value, e.NewValue);
			Assert.Equal(value, p.GetValue(options));
			// Setting the same value again must add nothing, so the list still holds one event.
			p.SetValue(options, value);
			Assert.Single(events);
		}
	}
	[Fact]
	public void ShowFilterPanelModeRejectsUndefinedValueWithoutChange() {
		ColumnViewOptionsView view = new ColumnViewOptionsView();
		view.ShowFilterPanelMode = ShowFilterPanelMode.ShowAlways;
		List<BaseOptionChangedEventArgs> events = Listen(view);
		// 99 is not a defined member, so the setter must throw before storing or notifying.
		Assert.Throws<InvalidEnumArgumentException>(() => view.ShowFilterPanelMode = (ShowFilterPanelMode)99);
		Assert.Equal(ShowFilterPanelMode.ShowAlways, view.ShowFilterPanelMode);
		Assert.Empty(events);
	}
	[Fact]
	public void ObsoleteShowFilterPanelMapsOntoTheMode() {
		ColumnViewOptionsView view = new ColumnViewOptionsView();
		view.ShowFilterPanelMode = ShowFilterPanelMode.ShowAlways;
		List<BaseOptionChangedEventArgs> events = Listen(view);
		// The panel already shows under ShowAlways, so true changes nothing and raises nothing.
		view.ShowFilterPanel = true;
		Assert.Equal(ShowFilterPanelMode.ShowAlways, view.ShowFilterPanelMode);
		Assert.Empty(events);
		view.ShowFilterPanel = false;
		Assert.Equal(ShowFilterPanelMode.Never, view.ShowFilterPanelMode);
		Assert.False(view.ShowFilterPanel);
		// From Never, true gives Default rather than ShowAlways, so only two events are recorded.
		view.ShowFilterPanel = true;
		Assert.Equal(ShowFilterPanelMode.Default, view.ShowFilterPanelMode);
		Assert.Equal(new[] { "ShowFilterPanelMode", "ShowFilterPanelMode" }, events.Select(e => e.Name));
	}
	[Fact]
	public void GetAnimationTypeResolvesDefaultOnly() {
		ColumnViewOptionsView view = new ColumnViewOptionsView();
		// Default resolves to AnimateFocusedItem, while any other value, even the undefined 5,
		// passes through unvalidated.
		Assert.Equal(GridAnimationType.AnimateFocusedItem, view.GetAnimationType());
		view.AnimationType = (GridAnimationType)5;
		Assert.Equal((GridAnimationType)5, view.GetAnimationType());
	}
	/// <summary>
	/// Unlike the InlineData theory, this set includes ColumnViewOptionsSelection.
	/// </summary>
	public static TheoryData<Type> OptionTypes = new TheoryData<Type> {
		typeof(GridOptionsCustomization), typeof(GridOptionsNavigation), typeof(ColumnViewOptionsSelection),
		typeof(GridOptionsSelection), typeof(ColumnViewOptionsView)
	};
	[Theory, MemberData(nameof(OptionTypes))]
	public void AssignCopiesEverySettingWithOneBatchNotification(Type type) {
		BaseOptions source = (BaseOptions)Activator.CreateInstance(type), target = (BaseOptions)Activator.CreateInstance(type);
		// Every serializable setting is moved off its default so Assign has something to copy.
		foreach(PropertyInfo p in Serializable(source)) p.SetValue(source, Other(p.GetValue(source)));
		List<BaseOptionChangedEventArgs> events = Listen(target);
		target.Assign(source);
		// One nameless event is the shape the outermost EndUpdate raises, so Assign reports as a
		// batch.
		BaseOptionChangedEventArgs e = Assert.Single(events);
		Assert.Null(e.Name);
		foreach(PropertyInfo p in Serializable(source)) Assert.Equal(p.GetValue(source), p.GetValue(target));
	}
	[Fact]
	public void AssignFromAnotherTypeCopiesOnlyWhatBothHold() {
		GridOptionsCustomization customization = new GridOptionsCustomization();
		// Navigation options hold no AllowSort, so the target keeps true.
		customization.Assign(new GridOptionsNavigation());
		Assert.True(customization.AllowSort);
		ColumnViewOptionsSelection plain = new ColumnViewOptionsSelection();
		plain.MultiSelect = true;
		GridOptionsSelection selection = new GridOptionsSelection();
		selection.InvertSelection = true;
		// The plain source lacks InvertSelection and MultiSelectMode, so those keep the target's
		// values: true and RowSelect.
		selection.Assign(plain);
		Assert.True(selection.MultiSelect);
		Assert.True(selection.InvertSelection);
		Assert.Equal(GridMultiSelectMode.RowSelect, selection.MultiSelectMode);
	}
	[Fact]
	public void NestedUpdatesRaiseOnceAtTheOutermostEnd() {
		GridOptionsNavigation navigation = new GridOptionsNavigation();
		List<BaseOptionChangedEventArgs> events = Listen(navigation);
		navigation.BeginUpdate();
		navigation.BeginUpdate();
		navigation.UseTabKey = false;
		// The counter goes from 2 to 1, not 0, so nothing is raised; the setter on the next line
		// is also swallowed by OnChanged.
		navigation.EndUpdate();
		navigation.AutoFocusNewRow = true;
		Assert.Empty(events);
		// Reaching 0 raises exactly one nameless event for both suppressed changes.
		navigation.EndUpdate();
		Assert.Null(Assert.Single(events).Name);
		// With the lock released, named events resume, landing at index 1.
		navigation.UseTabKey = true;
		Assert.Equal("UseTabKey", events[1].Name);
	}
	[Theory, MemberData(nameof(OptionTypes))]
	public void NewObjectsPersistNothing(Type type) {
		object options = Activator.CreateInstance(type);
		// TypeDescriptor is used because ShouldSerializeValue consults ShouldSerialize methods or
		// DefaultValue attributes, which plain reflection ignores; the property name is the
		// failure message.
		PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(options);
		foreach(PropertyInfo p in Serializable(options)) Assert.False(properties[p.Name].ShouldSerializeValue(options), p.Name);
	}
}
