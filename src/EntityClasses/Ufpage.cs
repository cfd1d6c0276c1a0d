using System;
using System.Collections.Generic;
using Iesi.Collections.Generic;

namespace Contour.Addons.CourierSupport.EntityClasses {
    /// <summary>
    /// Database entity for a form page, owning its field groups and pointing back to its form.
    /// </summary>
    public class Ufpage
    {
        private ISet<Uffieldset> _uffieldsets = new HashSet<Uffieldset>();

        private Ufform _ufform;

        private string _caption;

        private Guid _id;

        private int _sortOrder;

        #region Ctors

        /// <summary>Initializes a new instance of the <see cref="Ufpage" /> class.</summary>
        public Ufpage()
        {
        }

        #endregion

        #region Methods

        /// <summary>Returns a <see cref="T:System.Int32" /> which represents the HashCode for the current instance.</summary>
        public override int GetHashCode()
        {
            // Hash goes by Id alone, so equal pages loaded as separate instances hash alike.
            return Id.GetHashCode();
        }

        /// <summary>Determines whether the specified object is equal to the current instance.</summary>
        public override bool Equals(object obj)
        {

            if (obj == null)
            {
                return false;
            }

            var objectToCompare = obj as Ufpage;
            // Equal when both are pages with the same Id, including two unsaved pages that still
            // hold the default Id.
            return (((objectToCompare != null) && (Id == objectToCompare.Id)));
        }

        #endregion

        #region Custom Properties

        /// <summary>Gets or sets Caption.</summary>
        public virtual string Caption
        {
            get
            {
                return _caption;
            }
            set
            {
                _caption = value;
            }
        }

        /// <summary>Gets or sets Id.</summary>
        public virtual Guid Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        /// <summary>Gets or sets SortOrder.</summary>
        public virtual int SortOrder
        {
            get
            {
                return _sortOrder;
            }
            set
            {
                _sortOrder = value;
            }
        }

        /// <summary>Gets or sets Uffieldsets.</summary>
        public virtual ISet<Uffieldset> Uffieldsets
        {
            get
            {
                return _uffieldsets;
            }
            set
            {
                _uffieldsets = value;
            }
        }

        /// <summary>Gets or sets Ufform.</summary>
        public virtual Ufform Ufform
        {
            get
            {
                return _ufform;
            }
            set
            {
                _ufform = value;
            }
        }
        #endregion
    }
}
