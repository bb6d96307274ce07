/*
 * Event data carrying one success flag that the constructor sets and Success exposes read-only.
 */
using System;

namespace Mitanor.Controls.CommonForms
{
   public class APIExecutorFinishEventArgs : EventArgs
    {
        /// <summary>
        /// Protected, so derived classes can also write it.
        /// </summary>
        protected bool status;

        public bool Success
        {
            get { return status; }
        }


        public APIExecutorFinishEventArgs( bool success )
        {
            status = success;
        }

    }
}
