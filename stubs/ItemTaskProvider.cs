// Stand-in for the deployment host's UI task provider (Umbraco.Courier.UI.CourierTasks), which ties a
// backend tree to an item provider. Only the members the add-on calls.
using System;

namespace Umbraco.Courier.UI.CourierTasks
{
    public abstract class ItemTaskProvider
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public Guid Id { get; set; }
        public Guid ItemProviderId { get; set; }
        public string TreeAlias { get; set; }
        public string TreeNodeTypeAlias { get; set; }

        public abstract string GetItemIdentifier(object treeNodeId);
    }
}
