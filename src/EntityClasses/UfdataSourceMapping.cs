/*
 * Holds one data-source mapping row for a form: the source field, data type, default value and
 * prevalue lookup settings, with references to its data source and form. Equality is by reference,
 * so two instances with identical field values compare unequal and count separately in hash sets.
 * All members are virtual, as NHibernate's lazy-loading proxies need.
 */
namespace Contour.Addons.CourierSupport.EntityClasses
{
    public class UfdataSourceMapping
    {
        private UfdataSource _ufdataSource;
        private Ufform _ufform;
        private string _dataSourceField;
        private int? _dataType;
        private string _defaultValue;
        private string _prevalueKeyField;
        private string _prevalueTable;
        private string _prevalueValueField;

        public UfdataSourceMapping()
        { }

        /// <summary>
        /// Uses object identity to match the reference-based Equals below; hashing on field values
        /// instead would break that pairing.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            return ReferenceEquals(this, obj);
        }

        public virtual string DataSourceField
        {
            get { return _dataSourceField; }
            set { _dataSourceField = value; }
        }

        public virtual int? DataType
        {
            get { return _dataType; }
            set { _dataType = value; }
        }

        public virtual string DefaultValue
        {
            get { return _defaultValue; }
            set { _defaultValue = value; }
        }

        public virtual string PrevalueKeyField
        {
            get { return _prevalueKeyField; }
            set { _prevalueKeyField = value; }
        }

        public virtual string PrevalueTable
        {
            get { return _prevalueTable; }
            set { _prevalueTable = value; }
        }

        public virtual string PrevalueValueField
        {
            get { return _prevalueValueField; }
            set { _prevalueValueField = value; }
        }

        /// <summary>
        /// Reference to the owning data source; only this class holds it, and nothing here keeps it
        /// in step with the other side.
        /// </summary>
        public virtual UfdataSource UfdataSource
        {
            get { return _ufdataSource; }
            set { _ufdataSource = value; }
        }

        public virtual Ufform Ufform
        {
            get { return _ufform; }
            set { _ufform = value; }
        }
    }
}
