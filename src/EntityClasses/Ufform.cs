/*
 * Holds one form's stored settings together with its related pages, data source mappings, user
 * security entries and workflows. Equality and hashing follow Id alone, so instances loaded
 * separately for the same Id count as one in sets and comparisons. The collection fields start as
 * empty sets, so children can be added to a new form at once, but the setters may replace them or
 * set them to null. The members are virtual and can be overridden by a subclass such as a proxy.
 */
namespace Contour.Addons.CourierSupport.EntityClasses {
    using Iesi.Collections.Generic;
    using System.Collections.Generic;
    using System;
    using System.Runtime.CompilerServices;



    /// <summary>
    /// Plain data holder: apart from Equals and GetHashCode it has no logic, so any rule about
    /// which values are valid is up to the callers.
    /// </summary>
    public class Ufform
    {
        /// <summary>
        /// Single linked data source; null until assigned, and nothing here keeps it in step with
        /// UfdataSourceMappings.
        /// </summary>
        private UfdataSource _ufdataSource;

        /// <summary>
        /// Starts as an empty set, so a new form can take mappings without assigning a set first;
        /// membership in the HashSet depends on each element's own Equals and GetHashCode.
        /// </summary>
        private ISet<UfdataSourceMapping> _ufdataSourceMappings = new HashSet<UfdataSourceMapping>();

        /// <summary>
        /// Pages of this form; each Ufpage also points back through its Ufform property, and this
        /// class does not keep the two sides in step.
        /// </summary>
        private ISet<Ufpage> _ufpages = new HashSet<Ufpage>();

        /// <summary>
        /// User security entries for this form, empty until filled.
        /// </summary>
        private ISet<UfuserFormSecurity> _ufuserFormSecurities = new HashSet<UfuserFormSecurity>();

        /// <summary>
        /// Workflows attached to the form, also empty at construction.
        /// </summary>
        private ISet<Ufworkflow> _ufworkflows = new HashSet<Ufworkflow>();

        private bool _archived;

        /// <summary>
        /// Holds the DateTime default until assigned; the constructor does not stamp the current
        /// time.
        /// </summary>
        private DateTime _created;

        private bool _disableDefaultStylesheet;

        /// <summary>
        /// Entries and Views are plain counters with no range check; incrementing them is up to the
        /// callers.
        /// </summary>
        private int _entries;

        /// <summary>
        /// Nullable: null means no indication type is stored, which differs from a stored 0.
        /// </summary>
        private int? _fieldIndicationType;

        /// <summary>
        /// An int page target; this class does not check it against the number of pages.
        /// </summary>
        private int _gotoPageOnSubmit;

        private bool _hideFieldValidation;

        /// <summary>
        /// The identity: Equals and GetHashCode read only this value.
        /// </summary>
        private Guid _id;

        private string _indicator;

        private string _invalidErrorMessage;

        private bool _manualApproval;

        private string _messageOnSubmit;

        private string _name;

        private string _requiredErrorMessage;

        private bool _showValidationSummary;

        private bool _storeRecordsLocally;

        private int _views;

        #region Ctors

        /// <summary>Initializes a new instance of the <see cref="Ufform" /> class.</summary>
        public Ufform()
        {
        }
        #endregion

        #region Methods

        /// <summary>Returns a <see cref="T:System.Int32" /> which represents the HashCode for the current instance.</summary>
        public override int GetHashCode()
        {
            // Hash goes by Id alone, like Equals, so two instances with the same Id hash alike.
            return Id.GetHashCode();
        }

        /// <summary>Determines whether the specified object is equal to the current instance.</summary>
        public override bool Equals(object obj)
        {

            // x.Equals(null) must be false, so null is ruled out first.
            if (obj == null)
            {
                return false;
            }

            // The as cast also accepts subclasses, so a proxy subclass with the same Id equals a
            // plain Ufform; any other type gives null and therefore false.
            var objectToCompare = obj as Ufform;
            return (((objectToCompare != null) && (Id == objectToCompare.Id)));
        }
        #endregion

        #region Custom Properties

        /// <summary>Gets or sets Archived.</summary>
        public virtual bool Archived
        {
            get
            {
                return _archived;
            }
            set
            {
                _archived = value;
            }
        }

        /// <summary>Gets or sets Created.</summary>
        public virtual DateTime Created
        {
            get
            {
                return _created;
            }
            set
            {
                _created = value;
            }
        }

        /// <summary>Gets or sets DisableDefaultStylesheet.</summary>
        public virtual bool DisableDefaultStylesheet
        {
            get
            {
                return _disableDefaultStylesheet;
            }
            set
            {
                _disableDefaultStylesheet = value;
            }
        }

        /// <summary>Gets or sets Entries.</summary>
        public virtual int Entries
        {
            get
            {
                return _entries;
            }
            // Accepts negative values as well; nothing here limits the count.
            set
            {
                _entries = value;
            }
        }

        /// <summary>Gets or sets FieldIndicationType.</summary>
        public virtual int? FieldIndicationType
        {
            get
            {
                return _fieldIndicationType;
            }
            // Assigning null clears the stored indication type.
            set
            {
                _fieldIndicationType = value;
            }
        }

        /// <summary>Gets or sets GotoPageOnSubmit.</summary>
        public virtual int GotoPageOnSubmit
        {
            get
            {
                return _gotoPageOnSubmit;
            }
            set
            {
                _gotoPageOnSubmit = value;
            }
        }

        /// <summary>Gets or sets HideFieldValidation.</summary>
        public virtual bool HideFieldValidation
        {
            get
            {
                return _hideFieldValidation;
            }
            set
            {
                _hideFieldValidation = value;
            }
        }

        /// <summary>Gets or sets Id.</summary>
        public virtual Guid Id
        {
            get
            {
                return _id;
            }
            // Changing Id after the form is in a hash-based set or dictionary leaves it under its
            // old hash, so lookups for it then fail.
            set
            {
                _id = value;
            }
        }

        /// <summary>Gets or sets Indicator.</summary>
        public virtual string Indicator
        {
            get
            {
                return _indicator;
            }
            set
            {
                _indicator = value;
            }
        }

        /// <summary>Gets or sets InvalidErrorMessage.</summary>
        public virtual string InvalidErrorMessage
        {
            get
            {
                return _invalidErrorMessage;
            }
            set
            {
                _invalidErrorMessage = value;
            }
        }

        /// <summary>Gets or sets ManualApproval.</summary>
        public virtual bool ManualApproval
        {
            get
            {
                return _manualApproval;
            }
            set
            {
                _manualApproval = value;
            }
        }

        /// <summary>Gets or sets MessageOnSubmit.</summary>
        public virtual string MessageOnSubmit
        {
            get
            {
                return _messageOnSubmit;
            }
            set
            {
                _messageOnSubmit = value;
            }
        }

        /// <summary>Gets or sets Name.</summary>
        public virtual string Name
        {
            get
            {
                return _name;
            }
            // Name may be null; no trimming or length check happens here.
            set
            {
                _name = value;
            }
        }

        /// <summary>Gets or sets RequiredErrorMessage.</summary>
        public virtual string RequiredErrorMessage
        {
            get
            {
                return _requiredErrorMessage;
            }
            set
            {
                _requiredErrorMessage = value;
            }
        }

        /// <summary>Gets or sets ShowValidationSummary.</summary>
        public virtual bool ShowValidationSummary
        {
            get
            {
                return _showValidationSummary;
            }
            set
            {
                _showValidationSummary = value;
            }
        }

        /// <summary>Gets or sets StoreRecordsLocally.</summary>
        public virtual bool StoreRecordsLocally
        {
            get
            {
                return _storeRecordsLocally;
            }
            set
            {
                _storeRecordsLocally = value;
            }
        }

        /// <summary>Gets or sets Views.</summary>
        public virtual int Views
        {
            get
            {
                return _views;
            }
            set
            {
                _views = value;
            }
        }

        /// <summary>Gets or sets UfdataSource.</summary>
        public virtual UfdataSource UfdataSource
        {
            get
            {
                return _ufdataSource;
            }
            set
            {
                _ufdataSource = value;
            }
        }

        /// <summary>Gets or sets UfdataSourceMappings.</summary>
        public virtual ISet<UfdataSourceMapping> UfdataSourceMappings
        {
            get
            {
                return _ufdataSourceMappings;
            }
            // A caller may put in null or a set shared with other code; the initial empty set is
            // only the default.
            set
            {
                _ufdataSourceMappings = value;
            }
        }

        /// <summary>Gets or sets Ufpages.</summary>
        public virtual ISet<Ufpage> Ufpages
        {
            get
            {
                return _ufpages;
            }
            // Replacing the set drops this form's reference to the old one, while the pages keep
            // their own Ufform link.
            set
            {
                _ufpages = value;
            }
        }

        /// <summary>Gets or sets UfuserFormSecurities.</summary>
        public virtual ISet<UfuserFormSecurity> UfuserFormSecurities
        {
            get
            {
                return _ufuserFormSecurities;
            }
            set
            {
                _ufuserFormSecurities = value;
            }
        }

        /// <summary>Gets or sets Ufworkflows.</summary>
        public virtual ISet<Ufworkflow> Ufworkflows
        {
            get
            {
                return _ufworkflows;
            }
            set
            {
                _ufworkflows = value;
            }
        }
        #endregion
    }
}
