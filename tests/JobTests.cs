/*
 * Checks the Silverlight demo app by reading its source files instead of running it. Each test
 * parses a view's XAML and code-behind, and for the app wiring also the project file and
 * web/index.html, then asserts that these files agree. Src finds the repository root and supplies
 * the parsing helpers. Src.View also requires every x-named field that the code-behind touches to
 * be declared in the XAML, and Src.Bindings resolves each binding path on the view model or on the
 * item type. Several tests also construct a view model to check the size or range of its sample
 * data.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Q3.SL.Demos.ExClasses;
using Q3.SL.Demos.ViewModels;
using Xunit;

namespace Q3.SL.Demos.Tests
{
    public class JobTests
    {
        [Fact]
        public void Start_ProjectBuildsEveryViewIntoTheXapThatThePageLoads()
        {
            // Project elements are looked up in the MSBuild 2003 namespace, so a project without
            // it yields no matches and Single throws.
            XNamespace b = "http://schemas.microsoft.com/developer/msbuild/2003";
            var project = Src.Xml("src/Q3.SL.Demos.csproj");
            // The entry class named in the project must be the class that App.xaml declares
            // through x:Class.
            Assert.Equal(project.Descendants(b + "SilverlightAppEntry").Single().Value, (string)Src.Xml("src/App.xaml").Root.Attribute(Src.X + "Class"));
            var xap = project.Descendants(b + "XapFilename").Single().Value;
            // The host page's source parameter must point at the built xap under ClientBin. For
            // example, with XapFilename Q3.SL.Demos.xap the captured value must be
            // ClientBin/Q3.SL.Demos.xap.
            Assert.Equal("ClientBin/" + xap, Regex.Match(Src.Text("web/index.html"), "name=\"source\" value=\"([^\"]+)\"").Groups[1].Value);
            // Exactly one Copy task must place the built xap in web/ClientBin, which is where the
            // page above loads it from.
            var copy = project.Descendants(b + "Copy").Single();
            Assert.Equal("$(OutDir)$(XapFilename)", (string)copy.Attribute("SourceFiles"));
            Assert.Equal(@"..\web\ClientBin\", (string)copy.Attribute("DestinationFolder"));

            var src = Path.Combine(Src.Root, "src");
            // Paths are made relative and use forward slashes so they compare with Include values.
            // The obj/ and Bin/ build output is dropped by case-sensitive prefix.
            var files = Directory.EnumerateFiles(src, "*", SearchOption.AllDirectories)
                .Select(f => Path.GetRelativePath(src, f).Replace('\\', '/'))
                .Where(f => (f.EndsWith(".cs") || f.EndsWith(".xaml")) && !f.StartsWith("obj/") && !f.StartsWith("Bin/")).ToList();
            // Semicolon-joined Include values are split apart. Since both sides are sorted and
            // compared as sequences, a file listed twice, left out or extra makes the test fail.
            var listed = project.Descendants().Where(e => e.Name.LocalName is "Compile" or "Page" or "ApplicationDefinition")
                .SelectMany(e => e.Attribute("Include").Value.Split(';')).Select(f => f.Replace('\\', '/'));
            Assert.Equal(files.OrderBy(f => f), listed.OrderBy(f => f));
            Assert.Equal("App.xaml", project.Descendants(b + "ApplicationDefinition").Single().Attribute("Include").Value);
            // ClassOf takes the first namespace and class matches in the code-behind, and these
            // must equal the view's x:Class.
            foreach (var xaml in files.Where(f => f.EndsWith(".xaml")))
                Assert.Equal(Src.ClassOf(Src.Text("src/" + xaml + ".cs")), (string)Src.Xml("src/" + xaml).Root.Attribute(Src.X + "Class"));
        }

        [Fact]
        public void Navigation_EachButtonShowsItsTitleAndDemo()
        {
            var page = Src.View("MainPage");
            var code = Src.Text("src/MainPage.xaml.cs");
            var buttons = page.Descendants(Src.T + "RadButton").ToList();
            // The button Tags and the code-behind's case labels must form the same multiset, so a
            // button without a case, or a case without a button, fails.
            Assert.Equal(Regex.Matches(code, "case \"(\\w+)\":").Select(m => m.Groups[1].Value).OrderBy(t => t),
                buttons.Select(e => (string)e.Attribute("Tag")).OrderBy(t => t));
            Assert.All(buttons, e => Assert.Equal("RadButton_Click", (string)e.Attribute("Click")));
            Assert.Equal(Src.T + "RadTransitionControl", Src.Named(page, "xTitleTransition").Name);
            Assert.Equal(Src.T + "RadTransitionControl", Src.Named(page, "xContentTransition").Name);
            // Only the first Resources["..."] key in the code-behind is checked. App.xaml must
            // hold exactly one resource with that key, and it must be a TextBlock style.
            var key = Regex.Match(code, "Resources\\[\"(\\w+)\"\\]").Groups[1].Value;
            var style = Src.Xml("src/App.xaml").Descendants().Single(e => (string)e.Attribute(Src.X + "Key") == key);
            Assert.Equal("TextBlock", (string)style.Attribute("TargetType"));
        }

        [Fact]
        public void Barcode_ListsTwentyProductsWhoseCodesItShows()
        {
            var view = Src.View("Demos/Barcode");
            var list = Src.Named(view, "xProductListBox");
            Assert.Equal("ListBox", list.Name.LocalName);
            Assert.Equal("xProductListBox_SelectionChanged", (string)list.Attribute("SelectionChanged"));
            Assert.Equal(Src.T + "RadTransitionControl", Src.Named(view, "xTransition").Name);
            // Superset only requires these three paths among those that Bindings found, and each
            // one has already been checked as a property.
            Assert.Superset(new HashSet<string> { "Products", "Name", "UPCValue" }, Src.Bindings(view, typeof(Product)));
            var products = new BarcodeViewModel().Products;
            Assert.Equal(20, products.Count);
            // Each UPC must be exactly five digits.
            Assert.All(products, p => Assert.Matches("^[0-9]{5}$", p.UPCValue));
        }

        [Fact]
        public void PdfViewer_LoadsTheSamplePdfBesideClientBin()
        {
            var view = Src.View("Demos/PDFViewer");
            Assert.Equal("RadButton_Click", (string)view.Descendants(Src.T + "RadButton").Single().Attribute("Click"));
            Assert.Equal(Src.T + "RadPdfViewer", Src.Named(view, "xPDF").Name);
            var relative = Regex.Match(Src.Text("src/Demos/PDFViewer.xaml.cs"), "new Uri\\(\"([^\"]+)\"").Groups[1].Value;
            // The code-behind's Uri is resolved relative to the xap's address. For example,
            // ../sample.pdf against /ClientBin/Q3.SL.Demos.xap becomes /sample.pdf, which is then
            // read from web/sample.pdf, where it must start with the PDF header.
            var file = new Uri(new Uri("http://localhost/ClientBin/Q3.SL.Demos.xap"), relative).AbsolutePath;
            Assert.StartsWith("%PDF", Src.Text("web" + file));
        }

        [Fact]
        public void ChartView_DrawsTheFourDataSets()
        {
            var view = Src.View("Demos/ChartView");
            Assert.Superset(new HashSet<string> { "chartDataOne", "chartDataTwo", "polarData", "polarData2" }, Src.Bindings(view, typeof(DataByte)));
            // The series are taken to be the polar chart's descendants that carry ItemsSource.
            // There must be two, and each must take its angle from Val2.
            var polar = view.Descendants(Src.T + "RadPolarChart").Descendants().Where(e => e.Attribute("ItemsSource") != null).ToList();
            Assert.Equal(2, polar.Count);
            Assert.All(polar, s => Assert.Equal("Val2", (string)s.Attribute("AngleBinding")));
            var vm = new ChartViewModel();
            Assert.Equal(2000, vm.chartDataOne.Count);
            Assert.Equal(2000, vm.chartDataTwo.Count);
            // Angles may range from 0 to 360 inclusive.
            Assert.All(vm.polarData.Concat(vm.polarData2), d => Assert.InRange(d.Val2, 0, 360));
        }

        [Fact]
        public void Calculator_RevealsTheGridOfTenItems()
        {
            var view = Src.View("Demos/Calculator");
            var grid = Src.Named(view, "xRadGrid");
            Assert.Equal(Src.T + "RadGridView", grid.Name);
            Assert.Equal("Collapsed", (string)grid.Attribute("Visibility"));
            // Exactly one TextBlock may be wired to this handler.
            Assert.Single(view.Descendants(), e => e.Name.LocalName == "TextBlock" && (string)e.Attribute("MouseLeftButtonDown") == "TextBlock_MouseLeftButtonDown");
            Assert.Superset(new HashSet<string> { "CalcCollection", "Id", "Name", "CalcValue" }, Src.Bindings(view, typeof(CalcItem)));
            // The binding must be TwoWay so that the picker writes its value back to the bound
            // item.
            Assert.Equal("{Binding CalcValue, Mode=TwoWay}", (string)view.Descendants(Src.T + "RadCalculatorPicker").Single().Attribute("Value"));
            Assert.Equal(10, new CalcViewModel().CalcCollection.Count);
        }

        [Fact]
        public void ColorEditor_PaintsTheShapeWithTheSelectedColor()
        {
            var view = Src.View("Demos/ColorEditor");
            // Exactly one Fill or Background attribute must bind SelectedColor through ElementName
            // and a StaticResource converter. Group 1 is the source element and group 2 is the
            // converter key.
            var fill = view.Descendants().Attributes().Where(a => a.Name.LocalName is "Fill" or "Background")
                .Select(a => Regex.Match(a.Value, @"^\{Binding SelectedColor, ElementName=(\w+), Converter=\{StaticResource (\w+)\}\}$")).Single(m => m.Success);
            Assert.Equal(Src.T + "RadColorEditor", Src.Named(view, fill.Groups[1].Value).Name);
            var converter = view.Descendants().Single(e => (string)e.Attribute(Src.X + "Key") == fill.Groups[2].Value).Name;
            // The converter element's clr-namespace plus its local name must equal the class
            // declared in ColorToBrushConverter.cs.
            Assert.Equal(Src.ClassOf(Src.Text("src/ExClasses/ColorToBrushConverter.cs")), converter.NamespaceName.Replace("clr-namespace:", "") + "." + converter.LocalName);
        }

        [Fact]
        public void VirtualPanel_WrapsFiftyThousandProducts()
        {
            var view = Src.View("Demos/VirtualPanel");
            // The single ItemsPanelTemplate must contain exactly one child, and that child must be
            // the virtualizing wrap panel.
            Assert.Equal(Src.T + "VirtualizingWrapPanel", view.Descendants().Single(e => e.Name.LocalName == "ItemsPanelTemplate").Elements().Single().Name);
            Assert.Superset(new HashSet<string> { "ProductList", "Name", "Quantity", "UPCValue" }, Src.Bindings(view, typeof(Product)));
            Assert.Equal(50000, new VirtualViewModel().ProductList.Count);
        }
    }
}
