/*
 * Registers Courier UI tasks for the "forms" backend tree and ties them to the form item provider,
 * the same provider FormPicker's dependencies point to.
 */
using System;
using Umbraco.Courier.UI.CourierTasks;

namespace Contour.Addons.CourierSupport.UITasks
{
    public class FormTasks : ItemTaskProvider
    {
        public FormTasks()
        {
            Name = "Contour form tasks";
            Description = "Provides UI Tasks for the Umbraco backend";
            Id = new Guid("D2C26C8E-82CC-40D2-974F-1E65282A47E3");
            ItemProviderId = ProviderIDCollection.formItemProviderGuid;
            TreeAlias = "forms";
            TreeNodeTypeAlias = "forms";
        }

        public override string GetItemIdentifier(Object treeNodeId)
        {
            // A tree node id is used directly as the item identifier, so form nodes must carry the
            // form's identifier. A null node id throws.
            return treeNodeId.ToString();
        }
    }
}
