using System.Collections;

using Mitanor.MelnoRen.PaseoComponents.BaseClasses;

using Mitanor.Controls.ListView;

namespace Mitanor.Controls.PaseoUserControls.Rules
{
	/// <summary>
	/// How a rule attribute is compared: by order (sizes, dates), by equality with one of its values,
	/// or against a name pattern.
	/// </summary>
	public enum RuleAttributeBehavior
	{
		Comparison,
		Equality,
		Pattern
	}

	/// <summary>
	/// An attribute a wrapper's rules can test (one of its handled data), with the control that edits
	/// its value and, for an attribute taking one of a list, the values offered. It shows as its
	/// handled data key, which is what the rules table stores.
	/// </summary>
	public class PaseoRuleAttribute
	{
		private HandledData handledData;
		private PaseoEditingControlType editingControlType;
		private RuleAttributeBehavior behavior;
		private ArrayList values = new ArrayList();

		public PaseoRuleAttribute()
		{
		}

		public PaseoRuleAttribute(HandledData handledData, PaseoEditingControlType editingControlType, RuleAttributeBehavior behavior)
		{
			this.handledData = handledData;
			this.editingControlType = editingControlType;
			this.behavior = behavior;
		}

		public void AddValue(string value)
		{
			this.values.Add(value);
		}

		public override string ToString()
		{
			return this.handledData != null ? this.handledData.Key : string.Empty;
		}
	}
}
