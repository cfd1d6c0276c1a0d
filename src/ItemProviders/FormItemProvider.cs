using Contour.Addons.CourierSupport.ItemProviders.Entities;
using Umbraco.Courier.Core;

namespace Contour.Addons.CourierSupport.ItemProviders
{
    /// <summary>
    /// The form item provider: packs and extracts forms through the persister registered for the
    /// transfer form.
    /// </summary>
    public class FormItemProvider : ItemProvider
    {
        public FormItemProvider()
        {
            Id = ProviderIDCollection.formItemProviderGuid;
            Name = "Forms";
        }

        /// <summary>
        /// Null when no form has the identifier's id.
        /// </summary>
        public override Item HandlePack(ItemIdentifier itemId)
        {
            return RetrieveItem<Form>(itemId);
        }

        public override Item HandleExtract(Item item)
        {
            return PersistItem((Form)item);
        }
    }
}
