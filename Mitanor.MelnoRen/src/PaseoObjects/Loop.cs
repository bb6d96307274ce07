/*
 * Runs its children as a repeatable block. TreatmentCollection.Run drives each pass, and when a
 * pass ends in Error or Complete and the RepeatCondition resolves true, ResetTreatmentStatus
 * prepares the children for the next pass and counts it in Iteration. Condition resolution and
 * scenario lookup go to the registered observer, and give false or null when no observer is
 * registered. Collect, Display and GetChildren walk the child tree depth-first. Clone creates an
 * instance of the runtime type, so subclasses clone through it as well.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using Mitanor.MelnoRen.Interfaces;
using Mitanor.MelnoRen.PaseoExecutionEngine;

namespace Mitanor.MelnoRen.PaseoObjects
{
    [Serializable]
    public class Loop : TreatmentCollection, IStatusObserver, ICloneable
    {
        #region Members

        private int iteration;

        #endregion

        #region Proprietes

        [XmlIgnore]
        public int Iteration
        {
            get { return iteration; }
            set { iteration = value; }
        }

        #endregion

        #region Contructeurs

        /// <summary>
        /// Iteration starts at 1 so the first pass counts as iteration 1; each repeat adds one.
        /// </summary>
        public Loop()
            : base()
        {
            triggered = false;
            iteration = 1;
            this.RepeatCondition = new Condition();
        }

        #endregion

        #region Methodes & Implementation
  
        /// <summary>
        /// Adds itself for ScenarioItem and Loop queries, then always recurses, so items nested
        /// below are collected for any query type.
        /// </summary>
        public override void Collect(ScenarioItemType type, ArrayList collector)
        {
            switch (type)
            {
                case ScenarioItemType.ScenarioItem:
                case ScenarioItemType.Loop:
                    collector.Add(this);
                    break;
            }

            foreach (ScenarioItem its in Children)
            {
                its.Collect(type, collector);
            }
        }
        
        public override void Display(int indentLevel)
        {
            Console.WriteLine(string.Format("{0}+{1}", new string(' ', indentLevel), this.name));

            foreach (ScenarioItem its in Children)
            {
                its.Display(indentLevel + 2);
            }
        }

        public override Scenario GetScenario()
        {
            if (this.Observer != null)
            {
                return this.Observer.GetScenario();
            }

            return null;
        }

        public override void Register(IStatusObserver observer)
        {
            base.Register(observer);
            UpdateObservers();
        }

        /// <summary>
        /// Each treatment is logged, has its execution cycles updated and is reset. Any other
        /// child, such as a nested collection, is only put back to Standby. For example, the first
        /// repeat moves Iteration from 1 to 2.
        /// </summary>
        public override void ResetTreatmentStatus()
        {
            iteration++;
            
            Console.WriteLine("\tIteration : {0}", this.Iteration);

            foreach (ScenarioItem its in Children)
            {
                if (its is Treatment)
                {
                    Treatment tts = (Treatment)its;

                    tts.AddMessage(
                        string.Format(
                            "#Engine Info# Treatment '{0}' has been reseted by loop '{1}'",
                            tts.Name,
                            this.Name
                        )
                    );

                    tts.UpdateExecutionCycles();
                    tts.Reset();
                    tts.AddMessage(
                        string.Format(
                            "#Engine Info# Execution cycle of '{0}' : {1}",
                            tts.Name,
                            tts.GetExecutionCycles()
                        )
                    );
                }
                else
                {
                    its.Status = PaseoStatus.Standby;
                }
            }
        }

        public override bool ResolveCondition(Condition condition)
        {
            if (Observer != null)
            {
                return Observer.ResolveCondition(condition);
            }
            
            return false;
        }

        public override void Synchronize()
        {
            base.Synchronize();

            if (properties.ContainsKey("Iteration"))
            {
                properties["Iteration"].Value = iteration.ToString();
            }
        }

        /// <summary>
        /// Checks its own ID first, then searches each child subtree in order and returns the first
        /// hit.
        /// </summary>
        public override ScenarioItem GetChildren(Guid itemID)
        {
            if (this.instanceID.Equals(itemID))
            {
                return this;
            }

            foreach (ScenarioItem its in Children)
            {
                ScenarioItem child = its.GetChildren(itemID);
                if (child != null)
                {
                    return child;
                }
            }

            return null;
        }

        #region Implements ICloneable interface

        /// <summary>
        /// Copies the instance ID, so the clone matches the same GetChildren lookups as the source.
        /// Children, conditions and properties are cloned, not shared. The clone is of the instance's
        /// own type.
        /// </summary>
        public override object Clone()
        {
            // Needs a public parameterless constructor on the runtime type. That constructor sets
            // Iteration to 1, and Iteration is not copied afterwards.
            Loop clone = (Loop)Activator.CreateInstance(this.GetType());
            clone.Children = new ArrayList();

            foreach (ScenarioItem its in this.Children)
            {
                clone.Children.Add(its.Clone());
            }

            clone.status = this.status;
            clone.description = this.description;
            // The GFX reference is assigned rather than cloned, so the clone and the source share
            // one GFX object.
            clone.gfx = this.gfx;
            clone.name = this.name;
            clone.instanceID = this.instanceID;
            clone.configured = this.configured;

            clone.RepeatCondition = (Condition)this.RepeatCondition.Clone();
            clone.Condition = (Condition)this.Condition.Clone();

            clone.properties = (PropertyCollection)this.properties.Clone();

            return clone;
        }

        #endregion

        #endregion
    }
}
