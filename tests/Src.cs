using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Xunit;

namespace Q3.SL.Demos.Tests
{
    // Reads the project's own files: the views, their code-behind, the project file and web/.
    static class Src
    {
        public static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";
        public static readonly XNamespace T = "http://schemas.telerik.com/2008/xaml/presentation";
        /// <summary>
        /// Computed once, by walking up from the test binary until a directory holds
        /// src/Q3.SL.Demos.csproj.
        /// </summary>
        public static readonly string Root = FindRoot(new DirectoryInfo(AppContext.BaseDirectory));

        /// <summary>
        /// With no match, Parent turns null past the filesystem root and dir.FullName throws.
        /// </summary>
        static string FindRoot(DirectoryInfo dir) =>
            File.Exists(Path.Combine(dir.FullName, "src", "Q3.SL.Demos.csproj")) ? dir.FullName : FindRoot(dir.Parent);

        public static string Text(string path) => File.ReadAllText(Path.Combine(Root, path));

        public static XDocument Xml(string path) => XDocument.Parse(Text(path));

        // Namespace and name of the class that a .cs file declares.
        public static string ClassOf(string code) =>
            Regex.Match(code, @"namespace (\S+)").Groups[1].Value + "." + Regex.Match(code, @"class (\w+)").Groups[1].Value;

        /// <summary>
        /// Assert.Single fails the test if no element has this x:Name, or if several do.
        /// </summary>
        public static XElement Named(XDocument view, string name) =>
            Assert.Single(view.Descendants(), e => (string)e.Attribute(X + "Name") == name);

        // Loads src/{view}.xaml, checking that each x-named element that its code-behind uses is there.
        public static XDocument View(string view)
        {
            var doc = Xml("src/" + view + ".xaml");
            // Any token like "xPDF." in the code-behind counts as a use of a named element, and
            // that element must appear exactly once in the XAML.
            foreach (Match m in Regex.Matches(Text("src/" + view + ".xaml.cs"), @"\b(x[A-Z]\w*)\."))
                Named(doc, m.Groups[1].Value);
            return doc;
        }

        // Every binding path of the view, checked on the view model that the view creates as its DataContext,
        // or, inside templates, lists, grids and series and in property-name bindings (ValueBinding="Val1"), on the item type.
        public static HashSet<string> Bindings(XDocument view, Type item)
        {
            // The root needs exactly one *.DataContext property element with one child, the view
            // model.
            var context = view.Root.Elements().Single(e => e.Name.LocalName.EndsWith(".DataContext")).Elements().Single();
            // The view model is looked up in the item type's assembly, so both must live there.
            var vm = item.Assembly.GetType(context.Name.NamespaceName.Replace("clr-namespace:", "") + "." + context.Name.LocalName);
            Assert.NotNull(vm);
            var paths = new HashSet<string>();
            foreach (var a in view.Descendants().Attributes())
            {
                var m = Regex.Match(a.Value, @"^\{Binding (?:Path=)?(\w+)");
                // Covers properties that take a bare property name rather than a {Binding} markup
                // extension.
                bool named = a.Name.LocalName.EndsWith("Binding") && !a.Value.StartsWith("{");
                // ElementName bindings read another element, not data, so they are skipped.
                if (!(m.Success || named) || a.Value.Contains("ElementName=")) continue;
                string path = named ? a.Value : m.Groups[1].Value;
                // Only ancestors are checked, so an ItemsSource binding on a list is checked
                // against the view model, while bindings inside that list use the item type.
                var on = named || a.Parent.Ancestors().Any(e => e.Name.LocalName == "DataTemplate" || e.Attribute("ItemsSource") != null) ? item : vm;
                // Only the first word of the path is captured, so for "A.B" only A is checked.
                Assert.True(on.GetProperty(path) != null, path + " is not a property of " + on.Name);
                paths.Add(path);
            }
            return paths;
        }
    }
}
