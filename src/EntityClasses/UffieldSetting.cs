using System;

namespace Contour.Addons.CourierSupport.EntityClasses {
    /// <summary>
    /// A key and value setting attached to one field. Identity is by reference only, so two
    /// instances with the same key and value are distinct.
    /// </summary>
    public class UffieldSetting
    {
        private Uffield _uffield;

        private string _key;

        private string _value;

        #region Ctors
        /// <summary>Initializes a new instance of the <see cref="UffieldSetting" /> class.</summary>
        public UffieldSetting()
        {
        }
        #endregion

        #region Methods
        /// <summary>Returns a <see cref="T:System.Int32" /> which represents the HashCode for the current instance.</summary>
        public override int GetHashCode()
        {
            // Uses the base object hash, matching the reference equality in Equals.
            return base.GetHashCode();
        }

        /// <summary>Determines whether the specified object is equal to the current instance.</summary>
        public override bool Equals(object obj)
        {
            // Reference equality keeps separate setting instances apart in a set even when their
            // contents match.
            return object.ReferenceEquals(this, obj);
        }
        #endregion

        #region Custom Properties

        /// <summary>Gets or sets Key.</summary>
        public virtual string Key
        {
            get
            {
                return _key;
            }

            set
            {
                _key = value;
            }
        }

        /// <summary>Gets or sets Value.</summary>
        public virtual string Value
        {
            get
            {
                return _value;
            }

            set
            {
                _value = value;
            }
        }

        /// <summary>Gets or sets Uffield.</summary>
        public virtual Uffield Uffield
        {
            get
            {
                return _uffield;
            }

            set
            {
                _uffield = value;
            }
        }
        #endregion
    }
}
