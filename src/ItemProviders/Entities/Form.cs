/*
 * Transferred form, and the only item type the form item provider packs and extracts. It derives
 * from Item, so it also carries ItemId and Dependencies. Pages holds the tree of pages, field
 * sets, fields and preset values, linked downward by lists and upward by Guids. Every other member
 * is a plain get/set over a private backing field, and the constructor starts Pages empty so a new
 * form can be filled at once.
 */
using System;
using System.Collections.Generic;
using Umbraco.Courier.Core;

namespace Contour.Addons.CourierSupport.ItemProviders.Entities
{
    /// <summary>
    /// Transferred form: the item the form item provider packs and extracts; Pages holds its content.
    /// </summary>
    public class Form : Item
    {
        /// <summary>
        /// Code that reads a form, such as the host's Summary and the tests' Describe, reads Pages
        /// directly, so the list is expected to be non-null.
        /// </summary>
        private List<Page> _pages;
        /// <summary>
        /// The form's own Guid. It is separate from the inherited ItemId, which the host uses to
        /// choose a provider when extracting.
        /// </summary>
        private Guid _id;
        private string _name;
        /// <summary>
        /// The tests compare this through its text after a round trip through the database.
        /// </summary>
        private DateTime _created;
        private string _indicator;
        private bool _showValidationSummary;
        private bool _hideFieldValidation;
        private string _requiredErrorMessage;
        private string _invalidErrorMessage;
        private string _messageOnSubmit;
        /// <summary>
        /// A page number held as an int. The tests give it a nonzero value so that a lost value
        /// would show.
        /// </summary>
        private int _goToPageOnSubmit;
        private bool _manualApproval;
        private bool _archived;
        private bool _storeRecordsLocally;
        private bool _disableDefaultStylesheet;

        public Form()
        {
            // Starting with an empty list lets JSON without a Pages member still produce a form
            // with zero pages.
            this.Pages = new List<Page>();
        }

        /// <summary>
        /// The setter replaces the whole list. Pages that were in the old list are not kept
        /// anywhere else on the form.
        /// </summary>
        public List<Page> Pages
        {
            get { return this._pages; }
            set { this._pages = value; }
        }

        public Guid Id
        {
            get { return this._id; }
            set { this._id = value; }
        }

        public string Name
        {
            get { return this._name; }
            set { this._name = value; }
        }

        public DateTime Created
        {
            get { return this._created; }
            set { this._created = value; }
        }

        public string Indicator
        {
            get { return this._indicator; }
            set { this._indicator = value; }
        }

        public bool ShowValidationSummary
        {
            get { return this._showValidationSummary; }
            set { this._showValidationSummary = value; }
        }

        public bool HideFieldValidation
        {
            get { return this._hideFieldValidation; }
            set { this._hideFieldValidation = value; }
        }

        public string RequiredErrorMessage
        {
            get { return this._requiredErrorMessage; }
            set { this._requiredErrorMessage = value; }
        }

        public string InvalidErrorMessage
        {
            get { return this._invalidErrorMessage; }
            set { this._invalidErrorMessage = value; }
        }

        public string MessageOnSubmit
        {
            get { return this._messageOnSubmit; }
            set { this._messageOnSubmit = value; }
        }

        public int GoToPageOnSubmit
        {
            get { return this._goToPageOnSubmit; }
            set { this._goToPageOnSubmit = value; }
        }

        public bool ManualApproval
        {
            get { return this._manualApproval; }
            set { this._manualApproval = value; }
        }

        public bool Archived
        {
            get { return this._archived; }
            set { this._archived = value; }
        }

        public bool StoreRecordsLocally
        {
            get { return this._storeRecordsLocally; }
            set { this._storeRecordsLocally = value; }
        }

        public bool DisableDefaultStylesheet
        {
            get { return this._disableDefaultStylesheet; }
            set { this._disableDefaultStylesheet = value; }
        }
    }
}
