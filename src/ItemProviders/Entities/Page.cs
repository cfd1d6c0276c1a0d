/*
 * Plain container for one page of a form: its caption, sort order, its own Guid, the Guid of its
 * form and a list of FieldSet items. Unlike the entity classes it has no virtual members and no
 * Equals override, so two Page objects are equal only when they are the same reference.
 * PageHelper.Update reads its Id, Caption and SortOrder.
 */
namespace Contour.Addons.CourierSupport.ItemProviders.Entities
{
    using System;
    using System.Collections.Generic;

    public class Page
    {
        private List<FieldSet> _fieldSets;

        private string _caption;

        private int _sortOrder;

        private Guid _id;

        private Guid _form;

        #region Constructors and Destructors

        public Page()
        {
            // FieldSets starts empty, so callers can add to it without a null check.
            this.FieldSets = new List<FieldSet>();
        }

        #endregion

        #region Public Properties

        public Guid Form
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

        public Guid Id
        {
            get
            {
                return this._id;
            }

            set
            {
                this._id = value;
            }
        }

        /// <summary>
        /// The list keeps the order in which items are added; it is never sorted by their SortOrder
        /// values here.
        /// </summary>
        public List<FieldSet> FieldSets
        {
            get
            {
                return this._fieldSets;
            }

            set
            {
                this._fieldSets = value;
            }
        }

        public string Caption
        {
            get
            {
                return this._caption;
            }

            set
            {
                this._caption = value;
            }
        }

        public int SortOrder
        {
            get
            {
                return this._sortOrder;
            }

            set
            {
                this._sortOrder = value;
            }
        }
        #endregion
    }
}
