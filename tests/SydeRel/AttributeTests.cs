/*
 * Checks that SydeRel's attributes keep their constructor arguments, expose their default values,
 * and declare the AttributeUsage targets and multiplicity shown.
 */
using System;
using System.Reflection;
using SydeRel;
using Xunit;

namespace SydeRelTests
{
	public class AttributeTests
	{
		[Fact]
		public void AttributesKeepTheirDataAndDefaults()
		{
			var title = new TitleAttribute("t");
			Assert.Equal(11, title.FontSize);
			Assert.Equal(0.705f, title.R);
			Assert.True(new SceneNameAttribute().EnableOnly);
			Assert.Empty(new PopupAttribute().List);
			var help = new HelpBoxAttribute("m", HelpBoxType.Warning, 2);
			Assert.Equal(2, help.order);
			Assert.Equal(HelpBoxType.Warning, help.Type);
			Assert.Equal(ComponentOrderType.Number, new ComponentOrderAttribute(3u).ComponentOrderType);
			var byType = new ComponentOrderAttribute(typeof(string));
			Assert.Equal(ComponentOrderType.Type, byType.ComponentOrderType);
			Assert.Equal(typeof(string), byType.Type);
			var button = new ButtonAttribute("Go", "Run", 1, "x");
			// Arguments after the label and method name are collected in order into Parameters, so
			// 1 and "x" come back as a two-element array.
			Assert.Equal(new object[] { 1, "x" }, button.Parameters);
			Assert.False(new ReorderableListAttribute().doubleComponentRefSizeInChildren);

			// AllowMultiple lets ButtonAttribute be placed more than once on the same target.
			Assert.True(typeof(ButtonAttribute).GetCustomAttribute<AttributeUsageAttribute>().AllowMultiple);
			Assert.Equal(AttributeTargets.All, typeof(TitleAttribute).GetCustomAttribute<AttributeUsageAttribute>().ValidOn);
			// EnumLabelAttribute is limited to fields and enums, and ComponentOrderAttribute is
			// limited to classes.
			Assert.Equal(AttributeTargets.Field | AttributeTargets.Enum, typeof(EnumLabelAttribute).GetCustomAttribute<AttributeUsageAttribute>().ValidOn);
			Assert.Equal(AttributeTargets.Class, typeof(ComponentOrderAttribute).GetCustomAttribute<AttributeUsageAttribute>().ValidOn);
		}
	}
}
