/*
 * Represents one prevalue of a form field: its Guid id, optional sort order, text and owning
 * field. Equality and hashing both use Id alone, so two instances with the same Id are equal even
 * when their Value or SortOrder differ.
 */
using System;

namespace Contour.Addons.CourierSupport.EntityClasses
{
    public class Ufprevalue
    {
        private Uffield _uffield;
        private Guid _id;
        private int? _sortOrder;
        private string _value;

        public Ufprevalue()
        { }
        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            var compareTo = obj as Ufprevalue;
            return compareTo != null && Id == compareTo.Id;
        }

        /// <summary>
        /// PreValueHelper.Update assigns this, and it defines identity for Equals and GetHashCode.
        /// Changing it while the object is in a hash set strands the entry under its old hash.
        /// </summary>
        public virtual Guid Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public virtual int? SortOrder
        {
            get { return _sortOrder; }
            set { _sortOrder = value; }
        }

        public virtual string Value
        {
            get { return _value; }
            set { _value = value; }
        }

        public virtual Uffield Uffield
        {
            get { return _uffield; }
            set { _uffield = value; }
        }
    }
}
