// Stand-in for the ordering web service that the client calls; draws an order's receipt as a PNG
// of the asked width from the order's and the store's own data.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;

namespace OrderServiceStub
{
    internal static class ReceiptImage
    {
        private const int Margin = 4;

        public static byte[] Draw(GetRestaurantInfoResponse store, OrderApiResponseInfo order, int width, int factor)
        {
            List<string> lines = Lines(store, order);
            float fontSize = 6f * Math.Min(Math.Max(factor, 1), 3);
            using (var font = new Font(FontFamily.GenericMonospace, fontSize, GraphicsUnit.Pixel))
            {
                float textWidth = Math.Max(width - 2 * Margin, 1);
                var format = new StringFormat();
                var heights = new List<float>();
                using (var probe = new Bitmap(1, 1))
                using (Graphics g = Graphics.FromImage(probe))
                {
                    foreach (string line in lines)
                        heights.Add(g.MeasureString(line.Length == 0 ? " " : line, font, (int)textWidth, format).Height);
                }

                int height = 2 * Margin;
                foreach (float h in heights)
                    height += (int)Math.Ceiling(h);

                using (var bitmap = new Bitmap(width, height))
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.Clear(Color.White);
                    float y = Margin;
                    for (int i = 0; i < lines.Count; i++)
                    {
                        g.DrawString(lines[i], font, Brushes.Black, new RectangleF(Margin, y, textWidth, heights[i]), format);
                        y += (float)Math.Ceiling(heights[i]);
                    }

                    using (var stream = new MemoryStream())
                    {
                        bitmap.Save(stream, ImageFormat.Png);
                        return stream.ToArray();
                    }
                }
            }
        }

        private static List<string> Lines(GetRestaurantInfoResponse store, OrderApiResponseInfo order)
        {
            CultureInfo us = CultureInfo.GetCultureInfo("en-US");
            var lines = new List<string>
            {
                store?.BusinessName ?? "",
                "",
                "Order #" + order.OrderID + "  " + order.OrderTypeName,
                "Requested: " + order.OrderRequestTime.ToString("MM/dd/yyyy h:mm tt", us),
                "Customer: " + (order.FirstName + " " + order.LastName).Trim(),
                "Phone: " + Phone(order.AreaCode, order.SwitchCode, order.PhoneCode)
            };
            if (!string.IsNullOrEmpty(order.Address))
            {
                string street = order.Address + (string.IsNullOrEmpty(order.AptUnitSuite) ? "" : " " + order.AptUnitSuite);
                lines.Add("Address: " + street);
                lines.Add("         " + order.City + ", " + order.State + " " + order.Zipcode);
            }
            if (!string.IsNullOrEmpty(order.Note))
                lines.Add("Note: " + order.Note);
            lines.Add("");
            lines.Add("Tip: " + order.TipAmountUsed.ToString("C", us));
            lines.Add("Delivery fee: " + order.DeliveryFee.ToString("C", us));
            lines.Add("Amount due: " + order.AmountDue.ToString("C", us));
            lines.Add(order.PayCreditCardOnline ? "PAID ONLINE" : "CASH / PAY AT STORE");
            return lines;
        }

        private static string Phone(string area, string switchCode, string line)
        {
            if (string.IsNullOrEmpty(area) && string.IsNullOrEmpty(line))
                return "";
            return "(" + area + ") " + switchCode + "-" + line;
        }
    }
}
