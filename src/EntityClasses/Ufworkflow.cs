/*
 * Represents a workflow attached to a form, with an active flag, optional execution trigger, sort
 * order and type Guid. Equality and hashing rely on Id alone, so renaming a workflow or reordering
 * it does not change its identity in sets or dictionaries.
 */
using System;

namespace Contour.Addons.CourierSupport.EntityClasses
{
    public class Ufworkflow
    {
        private Ufform _ufform;
        private bool _active;
        private int? _executesOn;
        private Guid _id;
        private string _name;
        private int _sortOrder;
        private Guid _type;

        public Ufworkflow()
        {
        }

        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            var compareTo = obj as Ufworkflow;
            return compareTo != null && Id == compareTo.Id;
        }

        public virtual bool Active
        {
            get { return _active; }
            set { _active = value; }
        }

        /// <summary>
        /// Nullable, so a workflow may have no trigger set; the integer is not interpreted here.
        /// </summary>
        public virtual int? ExecutesOn
        {
            get { return _executesOn; }
            set { _executesOn = value; }
        }

        public virtual Guid Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public virtual string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Unlike ExecutesOn, this is a non-nullable int and defaults to 0 on a new instance.
        /// </summary>
        public virtual int SortOrder
        {
            get { return _sortOrder; }
            set { _sortOrder = value; }
        }

        /// <summary>
        /// Required Guid; an unset value is the Guid default, not null.
        /// </summary>
        public virtual Guid Type
        {
            get { return _type; }
            set { _type = value; }
        }

        public virtual Ufform Ufform
        {
            get { return _ufform; }
            set { _ufform = value; }
        }
    }
}
