/*
 * Stores four boolean permission flags for one user, covering data sources, forms, pre-value
 * sources and workflows. All flags are false until they are set. Records are compared and hashed
 * by the User string alone, so a set of these holds at most one record per user name.
 */
namespace Contour.Addons.CourierSupport.EntityClasses
{
    using Iesi.Collections.Generic;

    public class UfuserSecurity
    {
        private bool _manageDataSources;

        private bool _manageForms;

        private bool _managePreValueSources;

        private bool _manageWorkflows;

        /// <summary>
        /// The identity of the record. Unlike the Guid-keyed entity classes it is a string, and it
        /// stays null until assigned.
        /// </summary>
        private string _user;

        #region Constructors and Destructors

        public UfuserSecurity()
        {
        }

        #endregion

        #region Public Properties

        public virtual bool ManageDataSources
        {
            get
            {
                return this._manageDataSources;
            }

            set
            {
                this._manageDataSources = value;
            }
        }

        public virtual bool ManageForms
        {
            get
            {
                return this._manageForms;
            }

            set
            {
                this._manageForms = value;
            }
        }

        public virtual bool ManagePreValueSources
        {
            get
            {
                return this._managePreValueSources;
            }

            set
            {
                this._managePreValueSources = value;
            }
        }

        public virtual bool ManageWorkflows
        {
            get
            {
                return this._manageWorkflows;
            }

            set
            {
                this._manageWorkflows = value;
            }
        }

        public virtual string User
        {
            get
            {
                return this._user;
            }

            set
            {
                this._user = value;
            }
        }

        #endregion

        #region Methods

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            var target = obj as UfuserSecurity;
            // String == compares ordinally and is case-sensitive, so "Admin" and "admin" are
            // different users; two records whose User is null compare equal.
            return target != null && this.User == target.User;
        }

        public override int GetHashCode()
        {
            // User must be set first, because with a null User this call throws
            // NullReferenceException.
            return this.User.GetHashCode();
        }

        #endregion
    }
}
