/*
 * Plain data holder for one field of a transferred form, a get/set property over a private backing
 * field for each value. The constructor starts PreValues as an empty list, so callers can add
 * values at once. FieldSet and Form store the owners' Guids rather than references, so the tree is
 * walked downward through lists and upward only by id.
 */
using System;
using System.Collections.Generic;

namespace Contour.Addons.CourierSupport.ItemProviders.Entities
{
    /// <summary>
    /// Transferred field; FieldSet and Form hold the owners' Guids and PreValues holds its preset values.
    /// </summary>
    public class Field
    {
        /// <summary>
        /// The constructor sets this, but the setter accepts any list, including null, and replaces
        /// it outright.
        /// </summary>
        private List<PreValue> _preValues;
        private Guid _id;
        private string _caption;
        /// <summary>
        /// Typed as object. The tests store either null or a string here and compare it through its
        /// text.
        /// </summary>
        private object _dataSourceFieldKey;
        private Guid _fieldSet;
        private Guid _fieldTypeId;
        /// <summary>
        /// The form's Guid is repeated on each field, in addition to the field set link.
        /// </summary>
        private Guid _form;
        private string _invalidErrorMessage;
        private bool _mandatory;
        private string _regEx;
        private string _requiredErrorMessage;
        /// <summary>
        /// Children are ordered by this when compared. Equal values keep their list order, because
        /// OrderBy is stable.
        /// </summary>
        private int _sortOrder;
        private string _toolTip;
        private Guid _preValueSourceId;

        public Field()
        {
            // Without this, PreValues.Add on a new field would throw.
            this.PreValues = new List<PreValue>();
        }

        public List<PreValue> PreValues
        {
            get { return this._preValues; }
            set { this._preValues = value; }
        }

        public Guid Id
        {
            get { return this._id; }
            set { this._id = value; }
        }

        public string Caption
        {
            get { return this._caption; }
            set { this._caption = value; }
        }

        public object DataSourceFieldKey
        {
            get { return this._dataSourceFieldKey; }
            set { this._dataSourceFieldKey = value; }
        }

        public Guid FieldSet
        {
            get { return this._fieldSet; }
            set { this._fieldSet = value; }
        }

        public Guid FieldTypeId
        {
            get { return this._fieldTypeId; }
            set { this._fieldTypeId = value; }
        }

        public Guid Form
        {
            get { return this._form; }
            set { this._form = value; }
        }

        public string InvalidErrorMessage
        {
            get { return this._invalidErrorMessage; }
            set { this._invalidErrorMessage = value; }
        }

        public bool Mandatory
        {
            get { return this._mandatory; }
            set { this._mandatory = value; }
        }

        public string RegEx
        {
            get { return this._regEx; }
            set { this._regEx = value; }
        }

        public string RequiredErrorMessage
        {
            get { return this._requiredErrorMessage; }
            set { this._requiredErrorMessage = value; }
        }

        public int SortOrder
        {
            get { return this._sortOrder; }
            set { this._sortOrder = value; }
        }

        public string ToolTip
        {
            get { return this._toolTip; }
            set { this._toolTip = value; }
        }

        public Guid PreValueSourceId
        {
            get { return this._preValueSourceId; }
            set { this._preValueSourceId = value; }
        }
    }
}
