/*
 * Checks how the add-on's parts fit together. A form extracted by FormItemProvider and packed
 * through the id that FormTasks builds comes back with the same tree. The FormPicker resolver
 * declines content that has no form-picker property. Given such properties, it adds one dependency
 * per value that reads as a Guid, in property order, each pointing at the form item provider. The
 * first test reuses the database and form helpers from FormItemTests.
 */
using System;
using System.Collections.Generic;
using Contour.Addons.CourierSupport;
using Contour.Addons.CourierSupport.DataResolvers;
using Contour.Addons.CourierSupport.ItemProviders;
using Contour.Addons.CourierSupport.ItemProviders.Entities;
using Contour.Addons.CourierSupport.UITasks;
using Umbraco.Courier.Core;
using Umbraco.Courier.Core.Enums;
using Umbraco.Courier.ItemProviders;
using Umbraco.Courier.Persistence.V4.NHibernate;
using Xunit;

namespace Tests
{
    public class ProviderTests
    {
        /// <summary>
        /// The editor Guid that the resolver treats as a form picker. Properties with any other
        /// editor are ignored.
        /// </summary>
        private static readonly Guid FormPickerEditor = new Guid("60A73E32-C48D-11DE-B452-FC9F55D89593");

        [Fact]
        public void FormsTreeNodeIsPackedByTheFormItemProvider()
        {
            FormItemTests.UseNewDatabase();
            var form = FormItemTests.SampleForm();
            var provider = new FormItemProvider();
            provider.HandleExtract(form);
            NHibernateProvider.Commit();

            var tasks = new FormTasks();
            // The host chooses the provider by the task's ItemProviderId, so the two ids must
            // match.
            Assert.Equal(tasks.ItemProviderId, provider.Id);
            // The form's Guid plays the tree node id, and the task turns it into the id text the
            // provider retrieves by.
            var packed = (Form)provider.HandlePack(new ItemIdentifier(tasks.GetItemIdentifier(form.Id), tasks.ItemProviderId));
            NHibernateProvider.Commit();

            Assert.Equal(FormItemTests.Describe(form), FormItemTests.Describe(packed));
        }

        [Fact]
        public void FormPickerRunsOnlyWithAFormPickerProperty()
        {
            // The only property has an unknown editor, even though its value is a Guid, so the
            // resolver must not run.
            var content = new ContentPropertyData { Data = new List<ContentProperty> { new ContentProperty { DataTypeEditor = Guid.NewGuid(), Value = Guid.NewGuid() } } };

            Assert.False(new FormPicker().ShouldExecute(content, ItemEvent.Packaging));
        }

        [Fact]
        public void FormPickerAddsOneDependencyPerChosenForm()
        {
            var chosen = new[] { Guid.NewGuid(), Guid.NewGuid() };
            // Five properties: a Guid as text and a Guid object count, while null, non-Guid text
            // and a foreign editor are skipped, which gives 2 dependencies in the order chosen[0],
            // chosen[1].
            var content = new ContentPropertyData
            {
                Data = new List<ContentProperty>
                {
                    new ContentProperty { DataTypeEditor = FormPickerEditor, Value = chosen[0].ToString() },
                    new ContentProperty { DataTypeEditor = FormPickerEditor, Value = null },
                    new ContentProperty { DataTypeEditor = FormPickerEditor, Value = "not a form" },
                    new ContentProperty { DataTypeEditor = Guid.NewGuid(), Value = Guid.NewGuid() },
                    new ContentProperty { DataTypeEditor = FormPickerEditor, Value = chosen[1] },
                }
            };
            var resolver = new FormPicker();

            Assert.True(resolver.ShouldExecute(content, ItemEvent.Packaging));
            resolver.Packaging(content);

            Assert.Equal(chosen.Length, content.Dependencies.Count);
            for (var i = 0; i < chosen.Length; i++)
            {
                // The dependency id is the Guid's default text form, whether the property held
                // text or a Guid.
                Assert.Equal(chosen[i].ToString(), content.Dependencies[i].ItemId.Id);
                Assert.Equal(ProviderIDCollection.formItemProviderGuid, content.Dependencies[i].ItemId.ProviderId);
            }
        }
    }
}
