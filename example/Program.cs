// The host's part, as a console program: it finds the add-on's item providers, data resolvers and
// UI task providers, points the persistence provider at a database file, packs and extracts items
// as JSON files, and commits after each command.
using System;
using System.IO;
using System.Linq;
using System.Text.Json;
using Contour.Addons.CourierSupport.ItemProviders.Entities;
using Umbraco.Courier.Core;
using Umbraco.Courier.Core.Enums;
using Umbraco.Courier.ItemProviders;
using Umbraco.Courier.Persistence.V4.NHibernate;
using Umbraco.Courier.UI.CourierTasks;

// Indented output keeps packed JSON files readable, and the same options are used to read incoming
// files.
var json = new JsonSerializerOptions { WriteIndented = true };
// Only concrete types from the assembly that defines Form are scanned. Find then builds one
// instance of each type assignable to T through its parameterless constructor, so a matching type
// without one makes Activator.CreateInstance throw.
var types = typeof(Form).Assembly.GetTypes().Where(t => !t.IsAbstract).ToList();
T[] Find<T>() => types.Where(typeof(T).IsAssignableFrom).Select(t => (T)Activator.CreateInstance(t)).ToArray();
var providers = Find<ItemProvider>();
var resolvers = Find<ItemDataResolverProvider>();
var tasks = Find<ItemTaskProvider>();

// Every command reads the database path and one file or node argument, so fewer than three
// arguments ends with exit code 2 before anything is opened.
if (args.Length < 3)
{
    Console.WriteLine("usage: extract DB FILE | pack DB NODEID FILE | content DB FILE OUTDIR");
    return 2;
}
// This must be set before any provider call, because the session factory is built and cached for
// this connection string on first use.
NHibernateProvider.ConnectionString = "Data Source=" + args[1];

switch (args[0])
{
    case "extract":
        var form = JsonSerializer.Deserialize<Form>(File.ReadAllText(args[2]), json);
        // Single throws unless exactly one provider's Id matches, so the JSON must carry the
        // form's ItemId with its ProviderId.
        providers.Single(p => p.Id == form.ItemId.ProviderId).HandleExtract(form);
        NHibernateProvider.Commit();
        Console.WriteLine("extracted " + Summary(form));
        return 0;
    case "pack":
        // The forms tree's task turns the node id into item id text, and its ItemProviderId later
        // selects the provider in Pack.
        var task = tasks.Single(t => t.TreeAlias == "forms");
        return Pack(new ItemIdentifier(task.GetItemIdentifier(args[2]), task.ItemProviderId), args[3]);
    case "content":
        var content = JsonSerializer.Deserialize<ContentPropertyData>(File.ReadAllText(args[2]), json);
        // A resolver runs only if its ResolvableTypes contain the exact runtime type
        // ContentPropertyData and ShouldExecute agrees. Packaging is what fills
        // content.Dependencies.
        foreach (var resolver in resolvers.Where(r => r.ResolvableTypes.Contains(content.GetType()) && r.ShouldExecute(content, ItemEvent.Packaging)))
            resolver.Packaging(content);
        Directory.CreateDirectory(args[3]);
        // Each Pack returns 0 or 1, so OR-ing them gives 1 if any dependency failed. Every
        // dependency is still attempted, and an empty list returns 0.
        var failed = 0;
        foreach (var dependency in content.Dependencies)
        {
            Console.WriteLine("dependency: " + dependency.Name + " " + dependency.ItemId.Id + " (provider " + dependency.ItemId.ProviderId + ")");
            failed |= Pack(dependency.ItemId, Path.Combine(args[3], dependency.ItemId.Id + ".json"));
        }
        return failed;
}
Console.WriteLine("unknown command " + args[0]);
return 2;

int Pack(ItemIdentifier itemId, string file)
{
    // Commit runs before the null check, so the unit of work is closed even when nothing was
    // found.
    var item = providers.Single(p => p.Id == itemId.ProviderId).HandlePack(itemId);
    NHibernateProvider.Commit();
    if (item == null)
    {
        Console.WriteLine("no form has the id " + itemId.Id);
        return 1;
    }
    // Serializing with the runtime type writes all of Form's members, not only those of Item.
    File.WriteAllText(file, JsonSerializer.Serialize(item, item.GetType(), json));
    Console.WriteLine("packed " + Summary((Form)item) + " into " + file);
    return 0;
}

static string Summary(Form form)
{
    // The sample test form has 2 pages, each with one set of 2 fields, and each field has 2
    // values, which gives "2 pages, 4 fields, 8 preset values".
    var fields = form.Pages.SelectMany(p => p.FieldSets).SelectMany(s => s.Fields).ToList();
    return "form \"" + form.Name + "\": " + form.Pages.Count + " pages, " + fields.Count + " fields, " + fields.Sum(f => f.PreValues.Count) + " preset values";
}
