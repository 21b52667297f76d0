// Stand-in for PdfiumViewer's PdfDocument, which no registry serves here: only Load,
// CreatePrintDocument and disposal, which ReferralSelection's PrinterService calls. Each page is
// rendered through PDFium by the served Docnet.Core package and printed one page a PrintPage.
using Docnet.Core;
using Docnet.Core.Models;
using Docnet.Core.Readers;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Runtime.InteropServices;

namespace PdfiumViewer
{
    public class PdfDocument : IDisposable
    {
        // Pages are rendered at 200 dpi: PDF points are 1/72 inch.
        const double Scaling = 200.0 / 72.0;

        readonly IDocReader docReader;

        PdfDocument(IDocReader docReader)
        {
            this.docReader = docReader;
        }

        public static PdfDocument Load(string path)
        {
            return new PdfDocument(DocLib.Instance.GetDocReader(path, new PageDimensions(Scaling)));
        }

        public PrintDocument CreatePrintDocument()
        {
            var printDocument = new PrintDocument();
            var pageIndex = 0;

            printDocument.BeginPrint += (sender, e) => pageIndex = 0;
            printDocument.PrintPage += (sender, e) =>
            {
                using (var page = RenderPage(pageIndex))
                {
                    // Fit the page into the printable area, keeping its proportions.
                    var area = e.MarginBounds;
                    var scale = Math.Min((float)area.Width / page.Width, (float)area.Height / page.Height);
                    e.Graphics.DrawImage(page, area.X, area.Y, page.Width * scale, page.Height * scale);
                }

                pageIndex++;
                e.HasMorePages = pageIndex < docReader.GetPageCount();
            };

            return printDocument;
        }

        Bitmap RenderPage(int index)
        {
            using (var pageReader = docReader.GetPageReader(index))
            {
                var width = pageReader.GetPageWidth();
                var height = pageReader.GetPageHeight();
                // Not RenderAnnotations: with it Docnet opens PDFium's form-fill environment, whose
                // info block Mono frees after the call, and closing the document then crashes.
                var bgra = pageReader.GetImage(RenderFlags.RenderForPrinting);

                var bitmap = new Bitmap(width, height, PixelFormat.Format32bppArgb);
                var data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
                for (var row = 0; row < height; row++)
                {
                    Marshal.Copy(bgra, row * width * 4, data.Scan0 + row * data.Stride, width * 4);
                }
                bitmap.UnlockBits(data);

                // PDFium leaves the page background transparent: lay it on white paper.
                var paper = new Bitmap(width, height);
                using (var graphics = Graphics.FromImage(paper))
                {
                    graphics.Clear(Color.White);
                    graphics.DrawImage(bitmap, 0, 0, width, height);
                }
                bitmap.Dispose();

                return paper;
            }
        }

        public void Dispose()
        {
            docReader.Dispose();
        }
    }
}
