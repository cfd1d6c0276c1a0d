// Stand-in for the deployment host's content property item (Umbraco.Courier.ItemProviders): the
// properties of one content item, each with its editor and value. Only the members the add-on calls.
using System;
using System.Collections.Generic;
using Umbraco.Courier.Core;

namespace Umbraco.Courier.ItemProviders
{
    public class ContentProperty
    {
        public Guid DataTypeEditor { get; set; }
        public object Value { get; set; }
    }

    public class ContentPropertyData : Item
    {
        public List<ContentProperty> Data { get; set; } = new List<ContentProperty>();
    }
}
