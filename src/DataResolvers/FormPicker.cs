/*
 * Makes Courier content transfers carry along the Contour forms that form-picker properties point
 * to. ResolvableTypes limits the resolver to ContentPropertyData items, which is why each override
 * casts the item without checking its type. ShouldExecute lets the resolver run only when a
 * property uses the picker editor. Packaging then turns each picker value that parses as a Guid
 * into a dependency on the form item provider.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Umbraco.Courier.Core;
using Umbraco.Courier.Core.Enums;
using Umbraco.Courier.ItemProviders;

namespace Contour.Addons.CourierSupport.DataResolvers
{
    public class FormPicker : ItemDataResolverProvider
    {
        public override List<Type> ResolvableTypes
        {
            get { return new List<Type> { typeof(ContentPropertyData) }; }
        }

        public override bool ShouldExecute(Item item, ItemEvent itemEvent)
        {
            var contentItem = (ContentPropertyData)item;
            // True as soon as any property's editor matches FormPickerGuid; an item with no
            // properties gives false.
            return contentItem.Data.Where(x => x.DataTypeEditor == FormPickerGuid).Count() > 0;
        }

        public override void Packaging(Item item)
        {
            var contentItem = (ContentPropertyData)item;
            foreach (var p in contentItem.Data)
            {
                Guid formGuid;
                // Null values and values that don't parse as a Guid are skipped silently. Each
                // matching property adds its own dependency, so two pickers naming the same form
                // add two entries.
                if (p.Value != null && p.DataTypeEditor == FormPickerGuid && Guid.TryParse(p.Value.ToString(), out formGuid))
                {
                    var dependency = new Dependency();
                    dependency.ItemId = new ItemIdentifier(formGuid.ToString(), ProviderIDCollection.formItemProviderGuid);
                    dependency.Name = "Form from form picker";
                    item.Dependencies.Add(dependency);
                }
            }
        }

        private Guid FormPickerGuid = new Guid("60A73E32-C48D-11DE-B452-FC9F55D89593");

        public override void Extracting(Item item)
        {
            var contentItem = (ContentPropertyData)item;
            foreach (var p in contentItem.Data)
            {
                if (p.Value != null && p.DataTypeEditor == FormPickerGuid)
                {
                }
            }
        }
    }
}
