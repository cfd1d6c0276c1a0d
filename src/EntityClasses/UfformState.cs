/*
 * Represents a named form state that owns a set of workflow execution states. Unlike most of the
 * neighbouring entities, equality and hashing are by the State string rather than by reference or
 * by a Guid.
 */
using Iesi.Collections.Generic;
using System.Collections.Generic;

namespace Contour.Addons.CourierSupport.EntityClasses
{
    public class UfformState
    {
        private ISet<UfworkflowExecutionState> _ufworkflowExecutionStates;
        private string _state;

        public UfformState()
        {
            // Starts with an empty set, so a new instance never exposes a null collection unless
            // the setter assigns one.
            _ufworkflowExecutionStates = new HashSet<UfworkflowExecutionState>();
        }

        public override int GetHashCode()
        {
            // Throws a NullReferenceException while State is null, so State must be set before the
            // instance goes into a hashed collection.
            return State.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            var compareTo = obj as UfformState;
            // Two instances whose State is null compare equal, because null == null is true for
            // strings.
            return compareTo != null && State == compareTo.State;
        }

        public virtual string State
        {
            get { return _state; }
            set { _state = value; }
        }

        public virtual ISet<UfworkflowExecutionState> UfworkflowExecutionStates
        {
            get { return _ufworkflowExecutionStates; }
            set { _ufworkflowExecutionStates = value; }
        }
    }
}
