/*
 * Names five function categories: Convert, Date, Math, System and Text.
 */
using System;

namespace Mitanor.MelnoRen.ToolBox
{
	public enum FunctionGroup
	{
		Convert,
		Date,
		Math,
		System,
		Text
	}
}
