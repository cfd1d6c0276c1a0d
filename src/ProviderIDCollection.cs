/*
 * Exposes a fixed Guid for the form item provider as a static field, so code can read it without
 * creating an instance.
 */
namespace Contour.Addons.CourierSupport
{
    using System;

    public class ProviderIDCollection
    {
        #region Constructors and Destructors

        public ProviderIDCollection()
        {
        }

        #endregion

        #region Public Properties

        public static Guid formItemProviderGuid = new Guid("99456C6D-C943-4741-8B9A-052FDB5F7845");

        #endregion
    }
}
