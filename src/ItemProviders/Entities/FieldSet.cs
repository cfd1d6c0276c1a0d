/*
 * Carries one field set between providers: its caption, sort order, Guid id, the Guid of its page
 * and a list of Field items.
 */
using System.Collections.Generic;

namespace Contour.Addons.CourierSupport.ItemProviders.Entities
{
    public class FieldSet
    {
        private List<Field> _fields;
        private string _caption;
        private int _sortOrder;
        private System.Guid _id;
        /// <summary>
        /// Holds the page's Guid rather than a Page object, so the link is by identifier.
        /// </summary>
        private System.Guid _page;

        /// <summary>
        /// Fields is set through the property, so a new FieldSet starts with an empty list rather
        /// than null.
        /// </summary>
        public FieldSet()
        {
            this.Fields = new List<Field>();
        }

        public List<Field> Fields
        {
            get { return this._fields; }
            set { this._fields = value; }
        }

        public string Caption
        {
            get { return this._caption; }
            set { this._caption = value; }
        }

        public int SortOrder
        {
            get { return this._sortOrder; }
            set { this._sortOrder = value; }
        }

        public System.Guid Id
        {
            get { return this._id; }
            set { this._id = value; }
        }

        public System.Guid Page
        {
            get { return this._page; }
            set { this._page = value; }
        }
    }
}
