namespace EldaRia
{
    using BarcodeLib;
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Threading;
    using System.Windows.Forms;

    public static class CreateBarcodes
    {
        /// <summary>
        /// Picks the 13-digit numeric barcode for an item, makes it unique in inventory, saves it
        /// and then renders its image. Only input that is already 13 digits is kept as is; every
        /// other path pads to 13 and re-checks uniqueness.
        /// </summary>
        public static void CreateNewBarcode(string Pcode, string Itemcode)
        {

            string Barcode;
            // check if barcde is 13 in length or less                            
            if (Pcode.Length > 13)
            {
                // Keeps the rightmost 13 characters, so the end of a long code survives and its
                // start is dropped.
                Pcode = Pcode.Substring(Pcode.Length - 13, 13);
            }

            // A numeric code of exactly 13 digits is used as given and is not checked for
            // duplicates.
            if (Pcode.Length == 13 && IsNumeric(Pcode))
            {
                Barcode = Pcode;
            }
            else if ((Pcode.Length < 13) && (Pcode.Length > 8 && IsNumeric(Pcode)))
            {
                // Pads a 9 to 12 digit numeric code to 13, then makes it unique.
                Pcode = PadZerosAtStart(Pcode);
                Pcode = AddRandomThreeAtEnd(Pcode);
                Barcode = Pcode;

            }
            else if (Pcode == "")
            {
                // With no product code, the item code is used instead, so an item code with
                // letters still becomes all digits.
                Pcode = Itemcode.Trim();
                if (Pcode.Length > 13)
                {
                    Pcode = Pcode.Substring(Pcode.Length - 13, 13);
                }
                // Each letter becomes one digit, so the length does not change. For example
                // "ABC123" becomes "666123", and padding then brings it to 13.
                Pcode = StringBCToNumBC(Pcode);
                Pcode = PadZerosAtStart(Pcode);
                Pcode = AddRandomThreeAtEnd(Pcode);
                Barcode = Pcode;
            }
            else
            {
                // Numeric codes of 8 digits or fewer also land here; the conversion leaves their
                // digits as they are.
                Pcode = StringBCToNumBC(Pcode);
                Pcode = PadZerosAtStart(Pcode);
                Pcode = AddRandomThreeAtEnd(Pcode);
                Barcode = Pcode;
            }

            // The string is stored before the image is built, so a failure while rendering still
            // leaves the barcode string saved.
            InventoryDL.UpdateInventoryBarcodeString(Itemcode, Barcode.Trim());

            // create an image for the string stored in BarcodeString of inventory table
            CreateTheBarcode(Barcode, Itemcode);

        }

        /// <summary>
        /// Renders BString as a labelled Code128 PNG and stores the bytes against the item.
        /// </summary>
        public static void CreateTheBarcode(string BString, string ItemCode)
        {
            // Instance of Barcode
            Barcode B = new Barcode();
            byte[] ImageByteArray = new byte[0];
            int BarHeight = 130;
            int BarWidth = 45;
            // Instance of Code128 type for easier referencing
            TYPE BarType = TYPE.CODE128;
            //Get Barcode as Image
            B.IncludeLabel = true;

            Image img = B.Encode(BarType, BString.Trim(), BarHeight, BarWidth);

            // set barcode height and width for print                       
            B.Width = 135;
            B.Height = 52;

            using (MemoryStream ms = new MemoryStream())
            {
                img.Save(ms, ImageFormat.Png);
                ImageByteArray = ms.GetBuffer();
                ms.Close();
            }

            // update database with barcode image
            InventoryDL.UpdateInventoryBarcodeImage(ItemCode, ImageByteArray);
            //Pause program to allow barcode image to build up and db to be refreshed. pause for half a second
            Thread.Sleep(500);
        }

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


        /// <summary>
        /// check for duplicate barcodes and replace the last digits until unique
        /// </summary>
        /// <param name="BCode"></param>
        /// <returns></returns>
        public static string AddRandomThreeAtEnd(string BCode)
        {
            // Expects a code of at least 9 characters, because a clash keeps the first 9 and
            // appends 4 random digits. The result stays 13 long.
            string Barcode = "";
            //1. need to take barcode and check if it's in inventory table, if not then assign to variable
            //2. if found, replace the last digits and check again.

            bool BarcodeInTableAlt;
            // Repeats until the code is not in inventory. A code that is free on the first check
            // is returned unchanged.
            do
            {
                bool BarcodeInTable = InventoryDL.IsBarcodeInInv(BCode);

                if (BarcodeInTable)
                {
                    Random R = new Random();
                    BCode = BCode.Substring(0, 9);
                    for (int x = 0; x < 4; x++)
                    {
                        BCode = BCode + R.Next(0, 9).ToString();
                    }

                }

                BarcodeInTableAlt = InventoryDL.IsBarcodeInInv(BCode);
            } while (BarcodeInTableAlt);

            Barcode = BCode;

            return Barcode;
        }

        /// <summary>
        /// to ensure all barcodes are 13 in length
        /// </summary>
        /// <param name="BCode"></param>
        /// <returns></returns>
        public static string PadZerosAtStart(string BCode)
        {

            // Brings a code up to 13 characters. For "123456789", T is 4: two random digits are
            // prepended, then "00", giving "00" + two random digits + "123456789". A code that is
            // already 13 long has its first character replaced by "0". A code longer than 13 is
            // returned as is.
            string Barcode = "";
            int L = BCode.Length;
            int T = 13 - L;

            Random R = new Random();

            if (T > 2)
            {
                for (int x = 0; x < T - 2; x++)
                {
                    BCode = R.Next(0, 9) + BCode;
                }
                BCode = "00" + BCode;
            }
            else
            {
                if (T == 0)
                {
                    BCode = "0" + BCode.Substring(1, 12);
                }
                if (T == 1)
                {
                    BCode = "0" + BCode;
                }
                if (T == 2)
                {
                    BCode = "00" + BCode;
                }
            }
            Barcode = BCode;
            return Barcode;
        }

        public static string StringBCToNumBC(string BCode)
        {
            // Turns each non-digit into the first digit of its UTF-16 code. "A" (65) becomes "6",
            // so the output has the same length as the input.
            string Barcode = "";

            foreach (char C in BCode)
            {
                if (IsNumeric(C.ToString()))
                {
                    Barcode = Barcode + C.ToString();
                }
                else
                {
                    string CharString = "";
                    CharString = Convert.ToUInt16(C).ToString();
                    Barcode = Barcode + CharString.Substring(0, 1);
                }
            }

            return Barcode;

        }

        public static bool IsNumeric(string NumericText)
        {
            // An empty string counts as numeric. Char.IsNumber also accepts numerals outside 0-9.
            bool State = true;
            foreach (char C in NumericText)
            {
                State = Char.IsNumber(C);
                if (State == false)
                {
                    return State;

                }
            }
            return State;
        }

        /// <summary>
        /// Builds a 13-digit alias from 7 item characters, 3 colour characters and 3 size
        /// characters, converted to digits. The result is unique against both alias and main
        /// barcodes.
        /// </summary>
        public static string CreateNewAliasBarcode(string ItemCode, string ColourCode, string SizeCode)
        {
            bool alreadyExists = false;
            string compAlias = "";
            string givenitemCode = "";
            // check colour is 3 chars
            string coloursCode = ColourCode.Length > 3 ? ColourCode.Substring(0, 3) : ColourCode.Length < 3 ? ColourCode + GetRandomText(3 - ColourCode.Length) : ColourCode;
            string sizesCode = SizeCode.Length > 3 ? SizeCode.Substring(0, 3) : SizeCode.Length < 3 ? SizeCode + GetRandomText(3 - SizeCode.Length) : SizeCode;


            // make sure itemcode is 7 chars long
            int inumOfChars = ItemCode.Length;

            // Short item codes are filled with random digits up to 7.
            if (inumOfChars < 7)
            {
                string randomChars = GetRandomText(7 - inumOfChars);
                givenitemCode = ItemCode + randomChars;
            }
            if (inumOfChars == 7)
            {
                givenitemCode = ItemCode;
            }
            if (inumOfChars > 7)
            {
                // ignore first 3 chars and pick 4 randomly from rest
                string randomFromRest = CreateBarcodes.GetNRandomFromText(ItemCode.Substring(3, inumOfChars - 3), 4);
                // Keeps the first 3 characters and adds 4 characters drawn, with repeats, from the
                // rest.
                givenitemCode = ItemCode.Substring(0, 3) + randomFromRest;
            }

            //append first 3 chars of colour code and first 3 chars of size code to give alias of 13 chars long
            //check if already exists
            do
            {
                if (alreadyExists)
                {
                    // On a clash only the 4 characters after the item prefix change; colour and
                    // size stay fixed. This needs ItemCode to be at least 3 long.
                    string Replace4Chars = GetRandomText(4);
                    givenitemCode = ItemCode.Substring(0, 3) + Replace4Chars;
                }
                compAlias = StringBCToNumBC(givenitemCode + coloursCode + sizesCode);

                alreadyExists = InventoryDL.IsAliasBarcodeInInv(compAlias) || InventoryDL.IsBarcodeInInv(compAlias);


            } while (alreadyExists);  // end the do-while loop  

            return compAlias;

        }

        public static string GetRandomText(int NumOfChars)
        {

            string RetString = "";
            Random R = new Random();

            for (int x = 0; x < NumOfChars; x++)
            {
                RetString = RetString + R.Next(0, 9).ToString();
            }

            return RetString;
        }

        /// <summary>
        /// Picks with replacement, so characters can repeat. TextString must not be empty.
        /// </summary>
        public static string GetNRandomFromText(string TextString, int NumOfChars)
        {
            var RandomText = new Random();
            var resultText = new System.Text.StringBuilder(NumOfChars);

            for (int i = 0; i < NumOfChars; i++)
            {
                resultText.Append(TextString[RandomText.Next(TextString.Length)]);
            }

            return resultText.ToString();
        }

        public static string GetRandomNumber()
        {
            Random R = new Random();
            return R.Next(0, 10).ToString();
        }


        /// <summary>
        /// Builds a 12-digit base ("901" plus 9 digits from a hash of item, colour and size), then
        /// adds a check digit to make 13.
        /// </summary>
        public static string GenerateAliasBarcode(string itemCode, string color, string size)
        {
            bool alreadyExists = false;

            //1. include a 3 digit barcode prefix
            string prefix = "901";

            //2. create unique ID using color and size
            string uniqueID = string.Format("{0}-{1}-{2}", itemCode, color, size).GetHashCode().ToString().PadLeft(9, '0').Substring(0, 9);

            //3. seed base barcode
            string baseBarcode = prefix + uniqueID;
            

            // A negative hash yields a "-", which is replaced here by a random digit so that the
            // base is all digits.
            do
            {


                //4. create random number 0 - 9.  replace hypen (-) with result.
                string randomNumber = CreateBarcodes.GetRandomNumber();

                // GetHashCode is not guaranteed to be stable between runs, so the same inputs can
                // give different aliases.
                baseBarcode = baseBarcode.Replace("-", randomNumber);

                if (alreadyExists)
                {
                    //Replace every occurrence of the 3rd digit
                    baseBarcode = baseBarcode.Replace(baseBarcode.Substring(2, 1), randomNumber);
                    alreadyExists = false;
                }



                //5. calculate check digit.
                string extensionDigit = CalculateCheckDigit(baseBarcode);

                //6. check if already exists
                alreadyExists = InventoryDL.IsAliasBarcodeInInv(baseBarcode + extensionDigit) || InventoryDL.IsBarcodeInInv(baseBarcode + extensionDigit);

            } while (alreadyExists);

            return baseBarcode + CalculateCheckDigit(baseBarcode);
        }


        /// <summary>
        /// Weights the digits 1,3,1,3 from the left. For "901000000000" the sum is 9 + 0 + 1 = 10,
        /// so the digit is (10 - 0) % 10 = 0. A non-digit character leaves the result at "0".
        /// </summary>
        private static string CalculateCheckDigit(string baseBarcode)
        {
            int checkDigit = 0; // Default
            try
            {
                int sum = 0;
                for (int i = 0; i < baseBarcode.Length; i++)
                {
                    int digit = int.Parse(baseBarcode[i].ToString());
                    sum += (i % 2 == 0) ? digit : digit * 3;
                }
                checkDigit = (10 - sum % 10) % 10;
            }
            catch (Exception)
            {

            }


            return checkDigit.ToString();
        }

    }
}
