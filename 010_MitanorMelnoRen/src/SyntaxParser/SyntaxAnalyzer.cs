// SKELETON: replaced by the formula engine.
using System;
using Mitanor.MelnoRen.Events;
using Mitanor.MelnoRen.PaseoObjects;

namespace Mitanor.MelnoRen.SyntaxParser
{
	public class SyntaxAnalyzer
	{
		public SyntaxAnalyzer(Scenario scenario) { }
		public ParsingErrorEventArgs LastError { get { return null; } }
		public string Evaluate(string expression) { throw new NotImplementedException(); }
		public bool ValidExpression(string expression) { throw new NotImplementedException(); }
	}

	public class PrintRangeAnalyser : IDisposable
	{
		public System.Collections.Generic.List<int> Results = new System.Collections.Generic.List<int>();
		public void Parse(string range) { throw new NotImplementedException(); }
		public void Dispose() { }
	}
}
