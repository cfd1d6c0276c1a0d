/*
 * Links one workflow Guid to one form Guid, and the pair itself is the identity, matching the
 * composite key declared in UfworkflowsToFormMap.
 */
namespace Contour.Addons.CourierSupport.EntityClasses
{
    using System;

    public class UfworkflowsToForm
    {
        private Guid _form;

        private Guid _workflow;

        #region Constructors and Destructors

        public UfworkflowsToForm()
        {
        }

        #endregion

        #region Public Properties

        public virtual Guid Form
        {
            get
            {
                return this._form;
            }

            set
            {
                this._form = value;
            }
        }


        public virtual Guid Workflow
        {
            get
            {
                return this._workflow;
            }

            set
            {
                this._workflow = value;
            }
        }

        #endregion

        #region Methods

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            var target = obj as UfworkflowsToForm;
            // Both Guids must match; an object of any other type gives false.
            return target != null && this.Form == target.Form && this.Workflow == target.Workflow;
        }

        public override int GetHashCode()
        {
            // XOR makes the hash symmetric: form A with workflow B hashes the same as form B with
            // workflow A, though Equals tells them apart. If both Guids are the same, x ^ x gives
            // 0.
            int hash = 0;
            hash ^= this.Form.GetHashCode();
            hash ^= this.Workflow.GetHashCode();
            return hash;
        }

        #endregion
    }
}
