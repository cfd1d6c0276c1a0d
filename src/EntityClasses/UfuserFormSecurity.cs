namespace Contour.Addons.CourierSupport.EntityClasses
{
    /// <summary>
    /// Holds one user's access entry for a form: whether access is granted, whether the form is
    /// allowed in the editor, an integer security type and the user as a string. Equality is by
    /// object reference, and every member is virtual for NHibernate proxying.
    /// </summary>
    public class UfuserFormSecurity
    {
        private Ufform _ufform;
        private bool _allowInEditor;
        private bool _hasAccess;
        private int _securityType;
        private string _user;

        public UfuserFormSecurity()
        { }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            return ReferenceEquals(this, obj);
        }

        public virtual bool AllowInEditor
        {
            get { return _allowInEditor; }
            set { _allowInEditor = value; }
        }

        public virtual bool HasAccess
        {
            get { return _hasAccess; }
            set { _hasAccess = value; }
        }

        /// <summary>
        /// A plain int, with no mapping to named values in this class.
        /// </summary>
        public virtual int SecurityType
        {
            get { return _securityType; }
            set { _securityType = value; }
        }

        public virtual string User
        {
            get { return _user; }
            set { _user = value; }
        }

        public virtual Ufform Ufform
        {
            get { return _ufform; }
            set { _ufform = value; }
        }
    }
}
