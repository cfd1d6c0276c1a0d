/*
 * Carries one pre-value: its text, its sort position and the Guid of the field it belongs to.
 */
using System;

namespace Contour.Addons.CourierSupport.ItemProviders.Entities
{
    /// <summary>
    ///   Represents a pre-value.
    /// </summary>
    public class PreValue
    {
        /// <summary>
        /// Typed as object, so the identifier can hold any kind of value and needs a cast when
        /// read; it is null on a new PreValue.
        /// </summary>
        private object _id;
        private Guid _field;
        private string _value;
        private int _sortOrder;

        public object Id
        {
            get { return this._id; }
            set { this._id = value; }
        }

        public Guid Field
        {
            get { return this._field; }
            set { this._field = value; }
        }

        public string Value
        {
            get { return this._value; }
            set { this._value = value; }
        }

        public int SortOrder
        {
            get { return this._sortOrder; }
            set { this._sortOrder = value; }
        }
    }
}
