/*
 * Carries the Variable before and after a change to event handlers. Both references are fixed in
 * the constructor and exposed only through read-only properties.
 */
using System;



using Mitanor.MelnoRen.PaseoObjects;

namespace Mitanor.MelnoRen.Events
{
    /// <summary>
    /// Arguments de l'événement de modification d'une variable
    /// </summary>
    public class VariableChangedEventArgs : EventArgs
    {
        #region [ PRIVATES MEMBERS ]

		/// <summary>
		/// Variable avant modification
		/// </summary>
        private Variable oldVariable;

		/// <summary>
		/// Variable après modification
		/// </summary>
        private Variable newVariable;

        #endregion

        #region [ PUBLIC PROPERTIES ]

		/// <summary>
		/// Accéder à la variable avant modification
		/// </summary>
        public Variable OldVariable
        {
            get
            {
                // Null when the default constructor was used, since it passes null for both
                // values; handlers must allow for that.
                return oldVariable;
            }
        }

		/// <summary>
		/// Accéder à la nouvelle variable modifiée
		/// </summary>
        public Variable NewVariable
        {
            get
            {
                // Returns exactly what was handed to the constructor as the second argument, with
                // nothing added or checked.
                return newVariable;
            }
        }

        #endregion

        #region [ PUBLIC METHODS ]

		/// <summary>
		/// Constructeur par défaut
		/// </summary>
        public VariableChangedEventArgs()
            : this(null, null)
        {
        }

		/// <summary>
		/// Constructeur avec valorisation 
		/// </summary>
		/// <param name="oldVariable">Variable avant modification</param>
		/// <param name="newVariable">Variable après modification</param>
        public VariableChangedEventArgs(Variable oldVariable, Variable newVariable)
        {
			this.oldVariable = oldVariable;
            // The two arguments are stored independently. Nothing checks that they differ or that
            // both are set, so either one may be null.
            this.newVariable = newVariable;
        }

        #endregion
    }
}
