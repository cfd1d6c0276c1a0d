/*
 * A mutable key/value struct; as a value type it is copied on assignment, so changing a copy read
 * from a List leaves the stored element unchanged.
 */
namespace Contour.Addons.CourierSupport.ItemProviders.Entities
{
    public struct Setting<K,V>
    {
        private K _key;
        public K Key
        {
            get {return _key;}
            set {_key = value;}
        }
        private V _value;

        public V Value
        {
            get { return _value; }
            set { _value = value; }
        }
    }
}
