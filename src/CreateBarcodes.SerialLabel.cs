namespace EldaRia
{
    using BarcodeLib;
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Threading;
    using System.Windows.Forms;

    public static partial class CreateBarcodes
    {


        /// <summary>
        /// Renders a serial number as an unlabelled, left-aligned Code128 PNG. Any exception is
        /// swallowed, so a failed label leaves no image and raises no error.
        /// </summary>
        public static void CreateSerialLabel(string SerialNumber)
        {
            try
            {

                // Instance of Barcode
                Barcode B = new Barcode();
                byte[] ImageByteArray = new byte[0];
                int BarHeight = 240;
                int BarWidth = 80;
                // Instance of Code128 type for easier referencing
                TYPE BarType = TYPE.CODE128;
                //Get Barcode as Image
                B.IncludeLabel = false;
                B.Alignment = AlignmentPositions.LEFT;
                Image img = B.Encode(BarType, SerialNumber.Trim(), BarHeight, BarWidth);

                // set barcode height and width for print                       
                B.Width = 243;
                B.Height = 85;
              

                using (MemoryStream ms = new MemoryStream())
                {
                    img.Save(ms, ImageFormat.Png);
                    ImageByteArray = ms.GetBuffer();
                    ms.Close();
                }

                // update database with barcode image
                InventoryDL.UpdateInventorySerialBarcode(ImageByteArray, SerialNumber.Trim());
                //Pause program to allow barcode image to build up and db to be refreshed. pause for half a second
                Thread.Sleep(500);
          
            }
            catch (Exception)
            { }
        }














    }
}
