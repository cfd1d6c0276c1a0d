/*
 * Holds one form field. It stores plain strings for the caption, default value, RegEx, the two
 * error messages, the tool tip and the data-source field name. It also stores a field-type Guid, a
 * mandatory flag, a sort order and an optional pre-value provider Guid. It keeps a reference to
 * its owning Uffieldset and two child sets, UffieldSettings and Ufprevalues, which the constructor
 * starts empty. Members are virtual so NHibernate can proxy the class. As in UfdataSource,
 * equality and hashing use Id only.
 */
namespace Contour.Addons.CourierSupport.EntityClasses
{
    using System;

    using Iesi.Collections.Generic;
    using System.Collections.Generic;

    public class Uffield
    {
        /// <summary>
        /// A single parent reference; assigning it only stores the object and updates nothing on
        /// the Uffieldset side.
        /// </summary>
        private Uffieldset _uffieldset;

        private ISet<UffieldSetting> _uffieldSettings;

        private ISet<Ufprevalue> _ufprevalues;

        private string _caption;

        private string _dataSourceField;

        private string _defaultValue;

        /// <summary>
        /// A non-nullable Guid, so a new Uffield holds Guid.Empty here until a type is assigned.
        /// </summary>
        private Guid _fieldtype;

        private Guid _id;

        private string _invalidErrorMessage;

        private bool _mandatory;

        /// <summary>
        /// Nullable, unlike Fieldtype; null stands for no provider being set.
        /// </summary>
        private Guid? _preValueProvider;

        private string _regEx;

        private string _requiredErrorMessage;

        /// <summary>
        /// A plain int with no range check; it defaults to 0 on a new instance.
        /// </summary>
        private int _sortOrder;

        private string _toolTip;

        #region Constructors and Destructors

        /// <summary>
        /// Seeding both sets lets settings and pre-values be added straight away without a null
        /// check.
        /// </summary>
        public Uffield()
        {
            this._uffieldSettings = new HashSet<UffieldSetting>();
            this._ufprevalues = new HashSet<Ufprevalue>();
        }

        #endregion

        #region Public Properties

        public virtual string Caption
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

        public virtual string DataSourceField
        {
            get
            {
                return this._dataSourceField;
            }

            set
            {
                this._dataSourceField = value;
            }
        }

        public virtual string DefaultValue
        {
            get
            {
                return this._defaultValue;
            }

            set
            {
                this._defaultValue = value;
            }
        }

        public virtual Guid Fieldtype
        {
            get
            {
                return this._fieldtype;
            }

            set
            {
                this._fieldtype = value;
            }
        }

        public virtual Guid Id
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

        public virtual string InvalidErrorMessage
        {
            get
            {
                return this._invalidErrorMessage;
            }

            set
            {
                this._invalidErrorMessage = value;
            }
        }

        public virtual bool Mandatory
        {
            get
            {
                return this._mandatory;
            }

            set
            {
                this._mandatory = value;
            }
        }

        public virtual Guid? PreValueProvider
        {
            get
            {
                return this._preValueProvider;
            }

            set
            {
                this._preValueProvider = value;
            }
        }

        public virtual string RegEx
        {
            get
            {
                return this._regEx;
            }

            set
            {
                this._regEx = value;
            }
        }

        public virtual string RequiredErrorMessage
        {
            get
            {
                return this._requiredErrorMessage;
            }

            set
            {
                this._requiredErrorMessage = value;
            }
        }

        public virtual int SortOrder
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

        public virtual string ToolTip
        {
            get
            {
                return this._toolTip;
            }

            set
            {
                this._toolTip = value;
            }
        }

        public virtual Uffieldset Uffieldset
        {
            get
            {
                return this._uffieldset;
            }

            set
            {
                this._uffieldset = value;
            }
        }

        /// <summary>
        /// The setter replaces the whole set, so items in the previous set are no longer reachable
        /// through this field.
        /// </summary>
        public virtual ISet<UffieldSetting> UffieldSettings
        {
            get
            {
                return this._uffieldSettings;
            }

            set
            {
                this._uffieldSettings = value;
            }
        }

        public virtual ISet<Ufprevalue> Ufprevalues
        {
            get
            {
                return this._ufprevalues;
            }

            set
            {
                this._ufprevalues = value;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// The as cast also accepts subclasses, so an NHibernate proxy of a Uffield compares equal
        /// to a loaded Uffield with the same Id. Caption, SortOrder and every other value are
        /// ignored.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            var target = obj as Uffield;
            return target != null && this.Id == target.Id;
        }

        /// <summary>
        /// Derived from Id only, to stay consistent with Equals. Changing Id on an object already
        /// held in a HashSet leaves it filed under its old hash, so lookups no longer find it.
        /// </summary>
        public override int GetHashCode()
        {
            return this.Id.GetHashCode();
        }

        #endregion
    }
}
