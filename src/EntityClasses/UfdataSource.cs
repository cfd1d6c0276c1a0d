/*
 * Holds one data-source record: a Guid identity, a name, an optional Guid type, and two sets that
 * link it to UfdataSourceMapping and Ufform entities. Every property is virtual, which NHibernate
 * needs in order to build lazy-loading proxies over the class. Equality and hashing rest on Id
 * alone.
 */
namespace Contour.Addons.CourierSupport.EntityClasses
{
    using System;

    using Iesi.Collections.Generic;
    using System.Collections.Generic;

    public class UfdataSource
    {
        private ISet<UfdataSourceMapping> _ufdataSourceMappings;

        private ISet<Ufform> _ufforms;

        private Guid _id;

        private string _name;

        private Guid? _type;

        #region Constructors and Destructors

        /// <summary>
        /// Both sets start empty, so callers can add mappings or forms to a new instance without a
        /// null check; a setter can still replace either set later.
        /// </summary>
        public UfdataSource()
        {
            this._ufdataSourceMappings = new HashSet<UfdataSourceMapping>();
            this._ufforms = new HashSet<Ufform>();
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


        public virtual string Name
        {
            get
            {
                return this._name;
            }

            set
            {
                this._name = value;
            }
        }

        public virtual Guid? Type
        {
            get
            {
                return this._type;
            }

            set
            {
                this._type = value;
            }
        }

        public virtual ISet<UfdataSourceMapping> UfdataSourceMappings
        {
            get
            {
                return this._ufdataSourceMappings;
            }

            set
            {
                this._ufdataSourceMappings = value;
            }
        }

        public virtual ISet<Ufform> Ufforms
        {
            get
            {
                return this._ufforms;
            }

            set
            {
                this._ufforms = value;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Only Id is compared, so Name, Type and both sets play no part. Two new objects whose Id
        /// is still Guid.Empty count as equal, so adding both to a HashSet keeps only one of them.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            var target = obj as UfdataSource;
            return target != null && this.Id == target.Id;
        }

        public override int GetHashCode()
        {
            return this.Id.GetHashCode();
        }

        #endregion
    }
}
