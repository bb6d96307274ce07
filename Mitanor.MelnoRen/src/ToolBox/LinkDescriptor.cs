using System;
using Mitanor.MelnoRen.PaseoObjects;

namespace Mitanor.MelnoRen.ToolBox
{
	/// <summary>
	/// A link of the flow read back from a condition: its model (Success, Finish, Error) and the
	/// treatment it starts from.
	/// </summary>
	public class LinkDescriptor
	{
		private LinkModelType model;
		private Guid origin;

		public LinkDescriptor(LinkModelType model, Guid origin)
		{
			this.model = model;
			this.origin = origin;
		}

		public LinkModelType Model
		{
			get { return this.model; }
			set { this.model = value; }
		}

		public Guid Origin
		{
			get { return this.origin; }
			set { this.origin = value; }
		}
	}
}
