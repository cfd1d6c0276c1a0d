/*
 * Holds a key/value string pair tied to a Guid. Its identity is the pair of Id and Key, not Id
 * alone. UfsettingMap uses those same two properties as its composite key, and Equals and
 * GetHashCode combine exactly those two, as NHibernate requires for classes with a composite key.
 */
namespace Contour.Addons.CourierSupport.EntityClasses
{
    using System;

    public class Ufsetting
    {
        private Guid _id;

        private string _key;

        private string _value;

        #region Constructors and Destructors

        public Ufsetting()
        {
        }

        #endregion

        #region Public Properties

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

        /// <summary>
        ///   Gets or sets Key.
        /// </summary>
        /// <value> The Key. </value>
        public virtual string Key
        {
            get
            {
                return this._key;
            }

            set
            {
                this._key = value;
            }
        }

        /// <summary>
        ///   Gets or sets Value.
        /// </summary>
        /// <value> The Value. </value>
        public virtual string Value
        {
            get
            {
                return this._value;
            }

            set
            {
                this._value = value;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Value is ignored, so two settings with the same Id and Key are equal even when their
        /// Values differ.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            var target = obj as Ufsetting;
            return target != null && this.Id == target.Id && this.Key == target.Key;
        }

        public override int GetHashCode()
        {
            // The result is the XOR of the two hashes. Key must be non-null before hashing,
            // because calling Key.GetHashCode on null throws NullReferenceException.
            int hash = 0;
            hash ^= this.Id.GetHashCode();
            hash ^= this.Key.GetHashCode();
            return hash;
        }

        #endregion
    }
}
