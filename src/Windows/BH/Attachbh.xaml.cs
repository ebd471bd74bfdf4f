/*
 * Composes a document from typed text and chosen JPEG or PNG pictures, then saves it as one PNG
 * image in a new row of Dset.BHAttach. The constructor receives the project id, the selected field
 * test row and the data set. The add-text and add-image handlers append paragraphs to flowdoc. The
 * add-attachment handler clones flowdoc, lays the copy out as 768 by 1024 unit pages, renders the
 * first page at 200 dpi, encodes it as PNG and stores the bytes.
 */
using Rallafen;
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Windows.BH
{
    /// <summary>
    /// Interaction logic for Attachbh.xaml
    /// </summary>
    public partial class Attachbh : Window
    {
        public Dset Dset;
        public int projectId;
        public System.Data.DataRowView fieldtestData;

        /// <summary>
        /// Keeps the three arguments in fields so Addbhattach_Click can read the field test name
        /// and type and fill the new row.
        /// </summary>
        public Attachbh(int id, System.Data.DataRowView data, Dset dset)
        {
            InitializeComponent();
            projectId = id;
            Dset = dset;
            fieldtestData = data;
        }

        private void Addbhattach_Click(object sender, RoutedEventArgs e)
        {
            string fieldtestname = fieldtestData["Name"].ToString();
            string type = fieldtestData["Type"].ToString();
            string attachedname = Attachnametext.Text;


            // Only the first page at this size is captured, so content that runs past 1024 units
            // is not in the image.
            var renderedImage = FlowDocumentToBitmap(flowdoc, new Size(768, 1024));
            var encoder = new PngBitmapEncoder();
            encoder.Frames.Add(BitmapFrame.Create(renderedImage));

            using (var stream = new MemoryStream())
            {
                encoder.Save(stream);
                byte[] renderedImageBytes = stream.ToArray();

                // NewRow gives a row with the table's columns that stays detached until Rows.Add
                // below. Page is set to 1 because one rendered page is stored.
                System.Data.DataRow attachRow = Dset.BHAttach.NewRow();
                attachRow["ID"] = this.projectId;
                attachRow["Type"] = type;
                attachRow["Fieldtestname"] = fieldtestname;
                attachRow["Name"] = attachedname;
                attachRow["Page"] = 1;
                attachRow["Image"] = renderedImageBytes;
                Dset.BHAttach.Rows.Add(attachRow);
            }

            // The window closes only after the row has been added.
            this.Close();

        }

        private void closebhattach_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        public byte[] imgToByteArray(System.Drawing.Image img)
        {
            using (var mStream = new System.IO.MemoryStream())
            {
                img.Save(mStream, img.RawFormat);
                return mStream.ToArray();
            }
        }

        private void Addtext_Click(object sender, RoutedEventArgs e)
        {
            // Each click appends the text as a new 14-point paragraph at the end of flowdoc.
            Run txt = new Run(textadded.Text);
            txt.FontSize = 14;
            Paragraph para = new Paragraph(txt);
            flowdoc.Blocks.Add(para);
        }

        private void Addimage_Click(object sender, RoutedEventArgs e)
        {
            // Choose a picture
            Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();
            dlg.Title = "Select a picture";
            dlg.Filter = "All supported graphics|*.jpg;*.jpeg;*.png|" +
              "JPEG (*.jpg;*.jpeg)|*.jpg;*.jpeg|Portable Network Graphic (*.png)|*.png";

            // ShowDialog returns a nullable bool, so comparing it to true treats both cancel and
            // null as no selection.
            if (dlg.ShowDialog() == true)
            {
                BitmapImage bitmapImage = new BitmapImage(new Uri(dlg.FileName, UriKind.Absolute));
                var image = new Image
                {
                    Source = bitmapImage
                };
                // Wrapping the Image in an InlineUIContainer inside a Paragraph lets the picture
                // sit in the flow content as its own block.
                InlineUIContainer imageContainer = new InlineUIContainer(image);
                Paragraph paragraph = new Paragraph(imageContainer);

                flowdoc.Blocks.Add(paragraph);

            }
        }

        public BitmapSource FlowDocumentToBitmap(FlowDocument document, Size size)
        {
            // Clone the source document's content into a new FlowDocument,
            // because the original FlowDocument is already shown in the
            // RichTextBox and can't be paginated in a second viewport.
            document = CloneDocument(document);
            // FlowDocument implements IDocumentPaginatorSource explicitly, hence the cast.
            DocumentPaginator paginator = ((IDocumentPaginatorSource)document).DocumentPaginator;

            // Setting PageSize makes the paginator lay the document out in pages of this size, in
            // device-independent units.
            paginator.PageSize = size;

            var visual = new DrawingVisual();

            using (var drawingContext = visual.RenderOpen())
            {
                // The white rectangle is the visual's own content and is drawn beneath its child,
                // so the PNG gets an opaque white background.
                drawingContext.DrawRectangle(Brushes.White, null, new Rect(size));
            }
            visual.Children.Add(paginator.GetPage(0).Visual);

            // Scaling by 200/96 keeps the page's physical size at 200 dpi. For example, 768 by
            // 1024 units become 1600 by 2133 pixels, with the height of 2133.33 cut down by the
            // int cast.
            var renderTarget = new RenderTargetBitmap((int)(size.Width * 200 / 96), (int)(size.Height * 200 / 96), 200, 200, PixelFormats.Pbgra32);

            renderTarget.Render(visual);

            return renderTarget;
        }

        public FlowDocument CloneDocument(FlowDocument document)
        {
            // Copy the content of the FlowDocument into a new one by saving
            // and loading it through an in-memory stream, which could be
            // problematic if the document is very large.

            FlowDocument newDocument = new FlowDocument();

            TextRange sourceRange = new TextRange(
                document.ContentStart,
                document.ContentEnd);
            TextRange newDocumentRange = new TextRange(
                newDocument.ContentStart,
                newDocument.ContentEnd);

            // Copy document content using WPF XamlPackage-
            using (var stream = new MemoryStream())
            {
                sourceRange.Save(stream, DataFormats.XamlPackage);
                newDocumentRange.Load(stream, DataFormats.XamlPackage);
            }

            return newDocument;
        }
    }
}
