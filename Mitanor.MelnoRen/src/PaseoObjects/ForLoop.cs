using System;
using System.Collections;
using Mitanor;
using Mitanor.MelnoRen;
using System.Xml.Serialization;

namespace Mitanor.MelnoRen.PaseoObjects
{
    /// <summary>
    /// Loop that repeats while Factor is a whole number. The default formula compares Factor with
    /// its ceiling.
    /// </summary>
    public class ForLoop : Loop
    {
        #region Members

        /// <summary>
        /// Starts at 1. ComputeFactor divides by it, so setting it to 0 makes Factor infinite or
        /// NaN on the next ComputeFactor call.
        /// </summary>
        private int index;
        private float factor;
        
        #endregion

        #region EventHandler

        #endregion
  
        #region Properties

        public int Index
        {
            get { return index; }
            set 
            { 
                index = value;
                Synchronize();
            }
        }
        #endregion

        #region Constructors

        public ForLoop()
            : base()
        {
            this.RepeatCondition = new Condition();
            // Builds a formula that points at this instance's Factor property, inside braces, by
            // its InstanceID.
            this.RepeatCondition.Formula = string.Format("{1}{0}.Factor{2} == $Ceil({1}{0}.Factor{2})", this.InstanceID, "{", "}");
            this.index = 1;
            this.factor = 0;
            PublicProperties.CreateProperty(this.Properties, "Index", this.index.ToString(), PaseoCustomType.Numeric, true);
            PublicProperties.CreateProperty(this.Properties, "Factor", "0", PaseoCustomType.Numeric, true);
        }

        #endregion

        #region Methods

        public void ComputeFactor()
        { 
            // Float division keeps the fraction. For example,
            // Iteration 5 and Index 2 give 2.5.
            factor = (float)this.Iteration / this.index; 
            Synchronize();
        }

        /// <summary>
        /// Adds itself for the ForLoop query; Loop.Collect adds it for the generic and Loop queries.
        /// </summary>
        public override void Collect(ScenarioItemType type, ArrayList collector)
        {
            switch (type)
            {
                case ScenarioItemType.ForLoop:
                    collector.Add(this);
                    break;
            }

            base.Collect(type, collector);
        }
        
        /// <summary>
        /// Pushes Index and Factor into the public properties so that formulas read the current
        /// values.
        /// </summary>
        public override void Synchronize()
        {
            base.Synchronize();

            if (properties.ContainsKey("Index"))
            {
                properties["Index"].Value = this.Index.ToString();
            }

            if (properties.ContainsKey("Factor"))
            {
                properties["Factor"].Value = this.factor.ToString();
            }
        }

        /// <summary>
        /// Loop.Clone makes a ForLoop; Index and Factor are copied onto it.
        /// </summary>
        public override object Clone()
        {
            ForLoop clone = (ForLoop)base.Clone();
            clone.index = this.index;
            clone.factor = this.factor;
            return clone;
        }

        #endregion
    }
}
