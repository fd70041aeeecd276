// Stand-in for the unserved DYMO.Label.Framework library: a label template with named text and image
// objects, rendered to PNG with System.Drawing and "printed" to a text file in a folder.
//
// Template format (plain XML; Width/Height in pixels are optional, default 640 x 320):
//   <Label Width="640" Height="320">
//     <Object Name="FirstName" Type="Text">default text</Object>
//     <Object Name="QrCode" Type="Image" />
//   </Label>
// Text objects are drawn as lines down the left side, image objects side by side at the right.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace DYMO.Label.Framework
{
    public class Label
    {
        private sealed class LabelObject
        {
            public string Name;
            public bool IsImage;
            public string Text = "";
            public byte[] Png;
        }

        private readonly List<LabelObject> objects = new List<LabelObject>();
        private int width = 640, height = 320;

        /// <summary>Reads a label template file (format above).</summary>
        public static Label Open(string fileName)
        {
            XElement root = XDocument.Load(fileName).Root;
            var label = new Label();
            if (int.TryParse((string)root.Attribute("Width"), out int w) && w > 0) label.width = w;
            if (int.TryParse((string)root.Attribute("Height"), out int h) && h > 0) label.height = h;
            foreach (XElement element in root.Elements("Object"))
                label.objects.Add(new LabelObject
                {
                    Name = (string)element.Attribute("Name") ?? "",
                    IsImage = string.Equals((string)element.Attribute("Type"), "Image", StringComparison.OrdinalIgnoreCase),
                    Text = element.Value.Trim()
                });
            return label;
        }

        private LabelObject Find(string objectName, bool image)
        {
            LabelObject found = objects.FirstOrDefault(o => o.Name == objectName && o.IsImage == image);
            if (found == null) throw new ArgumentException($"The label has no {(image ? "image" : "text")} object named '{objectName}'.", nameof(objectName));
            return found;
        }

        public void SetObjectText(string objectName, string text) => Find(objectName, false).Text = text ?? "";

        public void SetImagePngData(string objectName, Stream png)
        {
            var copy = new MemoryStream();
            if (png.CanSeek) png.Position = 0;
            png.CopyTo(copy);
            Find(objectName, true).Png = copy.ToArray();
        }

        /// <summary>Draws the label (white background, texts left, images right) and returns PNG bytes.</summary>
        public byte[] RenderAsPng(object renderParams, object printerName)
        {
            using (var bitmap = new Bitmap(width, height))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.White);
                List<LabelObject> images = objects.Where(o => o.IsImage && o.Png != null).ToList();
                List<LabelObject> texts = objects.Where(o => !o.IsImage).ToList();
                int side = images.Count == 0 ? 0 : Math.Min(height - 10, (width / 2) / images.Count);
                for (int i = 0; i < images.Count; i++)
                    using (var image = Image.FromStream(new MemoryStream(images[i].Png)))
                        g.DrawImage(image, width - (images.Count - i) * (side + 5), (height - side) / 2, side, side);
                int textWidth = width - images.Count * (side + 5) - 10;
                if (texts.Count > 0 && textWidth > 0)
                {
                    float lineHeight = (height - 10f) / texts.Count;
                    using (var font = new Font(FontFamily.GenericSansSerif, Math.Max(6f, Math.Min(28f, lineHeight * 0.5f)), GraphicsUnit.Pixel))
                        for (int i = 0; i < texts.Count; i++)
                            g.DrawString(texts[i].Text, font, Brushes.Black, new RectangleF(5, 5 + i * lineHeight, textWidth, lineHeight));
                }
                using (var output = new MemoryStream())
                {
                    bitmap.Save(output, ImageFormat.Png);
                    return output.ToArray();
                }
            }
        }

        /// <summary>Printer stand-in: writes "Name=Text" per text object and "Name=[image ...]" per image
        /// object to a new .txt file in the folder named by GARROFEN_DYMO_DIR.</summary>
        public void Print(string printerName)
        {
            string folder = Environment.GetEnvironmentVariable("GARROFEN_DYMO_DIR");
            if (string.IsNullOrEmpty(folder))
                throw new InvalidOperationException("No printer output folder is set (environment variable GARROFEN_DYMO_DIR).");
            Directory.CreateDirectory(folder);
            var text = new StringBuilder();
            foreach (LabelObject o in objects)
                text.AppendLine(o.Name + "=" + (o.IsImage ? (o.Png == null ? "[no image]" : $"[image {o.Png.Length} bytes]") : o.Text));
            string safeName = string.Concat((printerName ?? "").Select(c => Path.GetInvalidFileNameChars().Contains(c) ? '_' : c));
            string stem = Path.Combine(folder, $"{DateTime.Now:yyyyMMdd-HHmmss-fff}_{safeName}");
            string file = stem + ".txt";
            for (int n = 2; File.Exists(file); n++) file = $"{stem}_{n}.txt";
            File.WriteAllText(file, text.ToString(), Encoding.UTF8);
        }
    }
}
