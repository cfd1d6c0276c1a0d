/*
 * Lists the ways a form can mark its required or optional fields.
 */
namespace Contour.Addons.CourierSupport.ItemProviders.Entities
{
    public enum FormFieldIndication
    {
        /// <summary>
        /// The explicit numbers keep stored integer values stable if members are reordered.
        /// </summary>
        NoIndicator = 0,
        MarkMandatoryFields = 1,
        MarkOptionalFields = 2
    }
}
