/*
 * Represents a prevalue source: a Guid id, a name, an optional type Guid and a set of key/value
 * settings. Equality and hashing use Id alone. The settings set starts empty and each setting
 * refers back here through its own UfprevalueSource property.
 */
using System;
using Iesi.Collections.Generic;
using System.Collections.Generic;

namespace Contour.Addons.CourierSupport.EntityClasses
{
    public class UfprevalueSource
    {
        private ISet<UfprevalueSourceSetting> _ufprevalueSourceSettings;
        private Guid _id;
        private string _name;
        private Guid? _type;

        public UfprevalueSource()
        {
            _ufprevalueSourceSettings = new HashSet<UfprevalueSourceSetting>();
        }

        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            var compareTo = obj as UfprevalueSource;
            return compareTo != null && Id == compareTo.Id;
        }

        public virtual Guid Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public virtual string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Nullable, so a source may have no type; the Guid is kept as stored and is not
        /// interpreted here.
        /// </summary>
        public virtual Guid? Type
        {
            get { return _type; }
            set { _type = value; }
        }

        public virtual ISet<UfprevalueSourceSetting> UfprevalueSourceSettings
        {
            get { return _ufprevalueSourceSettings; }
            set { _ufprevalueSourceSettings = value; }
        }
    }
}
