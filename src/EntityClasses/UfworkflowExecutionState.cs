/*
 * Links a form state to a workflow execution. Form and Workflow hold only Guids, not entity
 * references, and equality is by reference, so separate instances with the same pair stay
 * distinct.
 */
using System;

namespace Contour.Addons.CourierSupport.EntityClasses
{
    public class UfworkflowExecutionState
    {
        private UfformState _ufformState;
        private Guid _form;
        private Guid _workflow;

        public UfworkflowExecutionState()
        { }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            return ReferenceEquals(this, obj);
        }

        public virtual Guid Form
        {
            get { return _form; }
            set { _form = value; }
        }

        public virtual Guid Workflow
        {
            get { return _workflow; }
            set { _workflow = value; }
        }

        /// <summary>
        /// Back reference to the state whose UfworkflowExecutionStates set holds this object;
        /// nothing here keeps the two sides in step.
        /// </summary>
        public virtual UfformState UfformState
        {
            get { return _ufformState; }
            set { _ufformState = value; }
        }
    }
}
