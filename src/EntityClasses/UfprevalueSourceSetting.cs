/*
 * Holds one key/value setting that belongs to a prevalue source through a back reference. Equality
 * is by reference, so settings with the same key and value stay distinct members of the source's
 * set.
 */
namespace Contour.Addons.CourierSupport.EntityClasses
{
    public class UfprevalueSourceSetting
    {
        private UfprevalueSource _ufprevalueSource;
        private string _key;
        private string _value;

        public UfprevalueSourceSetting()
        { }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            return ReferenceEquals(this, obj);
        }

        /// <summary>
        /// Nothing here enforces unique keys within one source's settings.
        /// </summary>
        public virtual string Key
        {
            get { return _key; }
            set { _key = value; }
        }

        public virtual string Value
        {
            get { return _value; }
            set { _value = value; }
        }

        public virtual UfprevalueSource UfprevalueSource
        {
            get { return _ufprevalueSource; }
            set { _ufprevalueSource = value; }
        }
    }
}
