/*
 * Stores a delay as a value plus a time unit, converts it to seconds and renders it as localized
 * text. The parameterless constructor yields a delay of zero seconds.
 */
using System;
using System.Globalization;

using Mitanor.MelnoRen.Ressources;

namespace Mitanor.MelnoRen.PaseoObjects
{
	/// <summary>
	/// Summary description for Delay.
	/// </summary>
	[Serializable]
	public class Delay
	{
		#region Properties
		[System.Xml.Serialization.XmlAttribute("unit")]
		public TimeUnit DelayUnit
		{
			set
			{
				this.delayUnit = value;
			}
			get
			{
				return this.delayUnit;
			}
		}

		[System.Xml.Serialization.XmlAttribute("value")]
		public double DelayValue
		{
			set
			{
				this.delayValue = value;
			}
			get
			{
				return this.delayValue;
			}
		}
		#endregion
		#region Constructors
		public Delay()
		{
			delayUnit = TimeUnit.Seconds;
			delayValue = 0;
		}

		public Delay(double Value, TimeUnit unit)
		{
			delayValue = Value;
			delayUnit = unit;
		}
		#endregion
		#region Methods
		/// <summary>
		/// Scales by unit: 2.5 minutes gives 150 and 2 hours gives 7200. An unrecognized unit
		/// returns the value unchanged, as if it were already in seconds.
		/// </summary>
		public double GetDelayInSeconds()
		{
			switch(delayUnit)
			{
				case TimeUnit.Seconds:
					return delayValue;
				case TimeUnit.Minutes:
					return delayValue * 60;
				case TimeUnit.Hours:
					return delayValue * 3600;
				default:
					return delayValue;
			}
		}
		#endregion
		#region Object Properties
		/// <summary>
		/// Picks one resource format string per unit and inserts the value formatted for the
		/// current culture. An unrecognized unit falls back to the default object text.
		/// </summary>
		public override string ToString()
		{
			PaseoRessourcesManager manager = new PaseoRessourcesManager();
			switch(DelayUnit)
			{
				case TimeUnit.Seconds:
					return string.Format(manager.GetRessource("Common.Info.Seconds"), DelayValue.ToString(CultureInfo.CurrentCulture));
				case TimeUnit.Minutes:
					return string.Format(manager.GetRessource("Common.Info.Minutes"), DelayValue.ToString(CultureInfo.CurrentCulture));
				case TimeUnit.Hours:
					return string.Format(manager.GetRessource("Common.Info.Hours"), DelayValue.ToString(CultureInfo.CurrentCulture));
				default:
					return base.ToString ();
			}
		}
		#endregion

		private double delayValue;
		private TimeUnit delayUnit;
	}
}
