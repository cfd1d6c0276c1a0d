/*
 * Holds one fieldset: its caption, sort order, owning page and its fields, identified by a Guid
 * Id. Equality and hashing both follow Id alone, so two instances loaded separately for the same
 * Id count as one in sets.
 */
using System;
using Iesi.Collections.Generic;
using System.Collections.Generic;

namespace Contour.Addons.CourierSupport.EntityClasses
{
    public partial class Uffieldset
    {
        private Ufpage _ufpage;
        private string _caption;
        private Guid _id;
        private int _sortOrder;

        public Uffieldset()
        {
            // Puts a fresh empty set in place, so a new fieldset starts with no fields.
            _uffields = new HashSet<Uffield>();
        }

        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            var compareTo = obj as Uffieldset;
            // The as cast also accepts subclasses, so a proxy subclass with the same Id equals a
            // plain instance.
            return compareTo != null && Id == compareTo.Id;
        }

        public virtual string Caption
        {
            get { return _caption; }
            set { _caption = value; }
        }

        public virtual Guid Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public virtual int SortOrder
        {
            get { return _sortOrder; }
            set { _sortOrder = value; }
        }

        public virtual ISet<Uffield> Uffields
        {
            get { return _uffields; }
            set { _uffields = value; }
        }

        public virtual Ufpage Ufpage
        {
            get { return _ufpage; }
            set { _ufpage = value; }
        }
    }
}
