/*
 * Code-behind for the PDF demo. The document is loaded only when the button is clicked, so the
 * viewer stays empty until then.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Telerik.Windows.Controls;
using Telerik.Windows.Documents.Fixed;
using Telerik.Windows.Documents.Fixed.Model;

namespace Q3.SL.Demos.Demos
{
    public partial class PDFViewer : UserControl
    {
        public PDFViewer()
        {
            InitializeComponent();
        }

        private void RadButton_Click(object sender, RoutedEventArgs e)
        {
            // Each click builds a new PdfDocumentSource, so repeated clicks reload the file from
            // this relative path.
            xPDF.DocumentSource = new PdfDocumentSource(new Uri("../Sample_SL.pdf", UriKind.Relative));
        }
    }
}
