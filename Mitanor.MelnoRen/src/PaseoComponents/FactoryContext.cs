/*
 * Holds the job, component and treatment identifiers of a factory's render operation in one
 * mutable object. The constructor sets all three, and each property reads or replaces a single
 * one.
 */
using System;

namespace Mitanor.MelnoRen.PaseoComponents
{
    /// <summary>
    /// Context of a factory during render operation.
    /// </summary>
    public class FactoryContext
    {
        private Guid jobID;
        private Guid componentID;
        private Guid treatmentID;

        public Guid JobID
        {
            get
            {
                return jobID;
            }
            set
            {
                jobID = value;
            }
        }

        public Guid ComponentID
        {
            get
            {
                return componentID;
            }
            set
            {
                componentID = value;
            }
        }

        public Guid TreatmentID
        {
            get
            {
                return treatmentID;
            }
            set
            {
                treatmentID = value;
            }
        }

        /// <summary>
        /// The constructor does no validation, so Guid.Empty values are stored exactly as given.
        /// </summary>
        public FactoryContext(Guid jobID, Guid componentID, Guid treatmentID)
        {
            this.jobID = jobID;
            this.componentID = componentID;
            this.treatmentID = treatmentID;
        }
    }
}
