using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Bootstrapper.Models
{
    static class Conversion
    {
        public static ImageSource BytesToImage(byte[] bytes)
        {
            using (var stream = new MemoryStream(bytes))
            {
                var image = new BitmapImage();
                image.BeginInit();
                image.StreamSource = stream;
                image.CacheOption = BitmapCacheOption.OnLoad;
                image.EndInit();
                image.Freeze(); // 使图像可以跨线程访问
                return image;
            }
        }

        /*WPF has no native way to load rtf, but we can do it with FlowDocument and TextRange.
         * 
         * Any RichTextBox-style object can have its contents, or part thereof, saved to a stream 
         * or loaded from a stream in rtf format (if it contains only text, no pictures, see note 
         * below). This uses the Save() and Load() methods of the TextRange class.
         * 
         * This is useful for saving part of a FlowDocument. A FlowDocument can be constructed from
         * an rtf stream using these methods, then used as the contents of any control derived from
         * RichTextBoxBase, such as FlowDocumentScrollViewer.
         * 
         * NOTE: Although the Rich Text Format specification allows for images to be included, TextRange
         * rewrites all images as \{pict\}, ie. blank space. Therefore, you lose all pictures by using TextRange.
         * However, images placed into one of these objects may be captured by Copy-pasting it into MS Word for example.
         */
        public static FlowDocument BytesToFlowDocument_Rtf(byte[] bytes)
        {
            var result = new FlowDocument
            {
                PagePadding = new Thickness(0),
                TextAlignment = TextAlignment.Left,
                LineHeight = double.NaN
            };

            string rtfContent = Encoding.UTF8.GetString(bytes);
            string cleanedRtf = StripImagesFromRtf(rtfContent);

            using (var rtfStream = new MemoryStream(Encoding.UTF8.GetBytes(cleanedRtf)))
            {
                var range = new TextRange(result.ContentStart, result.ContentEnd);
                try
                {
                    range.Load(rtfStream, DataFormats.Rtf);
                }
                catch
                {
                    rtfStream.Position = 0;
                    using (var textReader = new StreamReader(rtfStream))
                    {
                        range.Text = textReader.ReadToEnd();
                    }
                }
            }

            return result;
        }

        private static string StripImagesFromRtf(string rtfContent)
        {
            // Step 1: Remove image objects {\*\nonshppict ...} or {\*\shppict ...}
            // Step 2: Remove image objects {\pict ...}

            string imageGroupPattern = @"\{\\(?:\*\\)?(?:pict|shppict|nonshppict)(?:[^{}]|\{[^{}]*\})*\}";
            string withoutImageGroups = Regex.Replace(rtfContent, imageGroupPattern, "", RegexOptions.IgnoreCase);

            string objectGroupPattern = @"\{\\(?:\*\\)?(?:object|objdata|objclass)(?:[^{}]|\{[^{}]*\})*\}";
            string withoutObjectGroups = Regex.Replace(withoutImageGroups, objectGroupPattern, "", RegexOptions.IgnoreCase);

            string imageCommandPattern = @"\\(?:pict|picw|pich|picwgoal|pichgoal|picscalex|picscaley|piccropl|piccropr|piccropt|piccropb|blipupi|blipuid)\d*";
            return Regex.Replace(withoutObjectGroups, imageCommandPattern, "", RegexOptions.IgnoreCase);
        }

        public static Visibility BooleanToVisibility(bool value)
        {
            return value ? Visibility.Visible : Visibility.Hidden;
        }

        public static string LongSizeToString(long size)
        {
            if (size >= 1024 * 1024 * 1024)
            {
                return $"{size / (1024.0 * 1024.0 * 1024.0):F1} GB";
            }
            else if (size >= 1024 * 1024)
            {
                return $"{size / (1024.0 * 1024.0):F1} MB";
            }
            else if (size >= 1024)
            {
                return $"{size / (1024.0):F1} KB";
            }
            else
            {
                return $"{size} Bytes";
            }
        }
    }
}
