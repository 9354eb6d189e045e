/*
 * Turns a stock item's product code or item code into a 13-digit numeric barcode, rejects it if
 * the code is already in use, and stores both the digit string and a Code 128 PNG image of it
 * against the item. CreateNewBarcode picks a route by the input's length and content, chains
 * StringBCToNumBC, PadZerosAtStart and AddRandomThreeAtEnd, then passes the result to
 * CreateTheBarcode. The two alias generators build colour/size barcodes and loop until InventoryDL
 * finds the code in neither the barcode list nor the alias barcode list. Each call makes its own
 * Random, and no state is kept between calls.
 */
using System;
using System.Data.Linq;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using BarcodeLib;


namespace EldaRia
{
    public static partial class CreateBarcodes
    {
        /// <summary>
        /// Requires Pcode to be non-null, and Itemcode too when Pcode is empty. Every branch ends
        /// with 13 characters: for example the 11-digit code 12345678901 is padded to 0012345678901
        /// and kept as is unless an inventory item already uses that code.
        /// </summary>
        public static void CreateNewBarcode(string Pcode, string Itemcode)
        {
            string NewPcode = "";

            //if string is more than 13 chars we only need the last 13 chars
            if (Pcode.Length > 13)
            {
                // Keeps the rightmost 13 characters, so 123456789012345 becomes 3456789012345.
                Pcode = Pcode.Substring(Pcode.Length - 13, 13);
            }


            //if its already 13 numeric GOOD and we're done

            if ((Pcode.Length == 13) && IsNumeric(Pcode))
            {
                NewPcode = Pcode;

            }
            else if ((Pcode.Length < 13) && (Pcode.Length > 8) && (IsNumeric(Pcode)))
            {
               
                //reaonable length and IS numbers we pad with zeros and random numbers and we'r done
                Pcode = PadZerosAtStart(Pcode);

                // A 9-digit code such as 123456789 is four characters short, so two random digits
                // go in front and then 00, giving 00rr123456789 before the uniqueness step.
                Pcode = AddRandomThreeAtEnd(Pcode);
                NewPcode = Pcode;
            }
            else if (Pcode == "")
            {

                //the barcode comes from the partnumber and is less than 13 chars
                Pcode = Itemcode.Trim();
                // The item code is cut from the right like Pcode, because the digit conversion
                // below keeps one output character per input character.
                if (Pcode.Length > 13)
                {
                    Pcode = Pcode.Substring(Pcode.Length - 13, 13);
                }

                // An empty item code converts to an empty string, which PadZerosAtStart then fills
                // with 11 random digits behind 00.
                Pcode = StringBCToNumBC(Pcode);
                Pcode = PadZerosAtStart(Pcode);

                Pcode = AddRandomThreeAtEnd(Pcode);

                NewPcode = Pcode;
            }
            else
            {
                //the barcode contains letters or no letters bus is not equl to 13 chars long shorto or less or nothing

                Pcode = StringBCToNumBC(Pcode);
                // Reached for any non-empty code that is not all digits, and for all-digit codes
                // of 1 to 8 characters; for example AB12 converts to 6612 and then gets seven
                // random digits and a leading 00.
                Pcode = PadZerosAtStart(Pcode);

                Pcode = AddRandomThreeAtEnd(Pcode);
                NewPcode = Pcode;

            
            }

            // The in-use check runs before either update, so a rejected code leaves the item's
            // stored barcode string and image unchanged; the text returned by the check is put
            // into the exception message.
            string codeInUse = InventoryDLLINQ.FindCodeInUse(NewPcode, Itemcode, 0);
            if (codeInUse != null)
                throw new InvalidOperationException("The barcode " + NewPcode.Trim() + " is already " + codeInUse + ".");

            //UPDATE the inventory table
            InventoryDL.UpdateInventoryBarcodeString(Itemcode, NewPcode.Trim());

            // The image is made after the string update, so both stored values describe the same
            // code.
            CreateTheBarcode(NewPcode, Itemcode);
        }

        /// <summary>
        /// Encodes the trimmed string as Code 128 with its text label and writes the PNG bytes to
        /// the item's barcode image.
        /// </summary>
        public static void CreateTheBarcode(string BString, string ItemCode)
        {


            Barcode b = new Barcode();
            byte[] ImageToSave = new byte[] { };


            //Always Create the photo at a fixed point because bcode is variable length and therefore will change in size when 
            //different lengths are passed
            //i.e. numbers are smaller than letters

            int Width = 130;
            int Height = 45;
            BarcodeLib.TYPE myType = TYPE.CODE128;

            b.IncludeLabel = true;
            Image img = b.Encode(myType, BString.Trim(), Width, Height);
            // These are set after Encode has already returned img, so the saved image keeps the
            // 130 by 45 size passed to Encode.
            b.Width = 135;
            b.Height = 52;

            using (MemoryStream ms = new MemoryStream())
            {
                img.Save(ms, ImageFormat.Png);
                ImageToSave = ms.GetBuffer();
                ms.Close();
            }

            //Update Inventory
            InventoryDL.UpdateInventoryBarcodeImage(ItemCode, ImageToSave);
        }


        /// <summary>
        /// Returns BCode unchanged when no inventory item uses it; otherwise keeps the first nine
        /// characters and appends four random digits, repeating until the result is unused. On a
        /// collision BCode needs at least nine characters, which the 13-character inputs from
        /// CreateNewBarcode have.
        /// </summary>
        public static string AddRandomThreeAtEnd(string BCode)
        {

            while (InventoryDL.IsBarcodeInInv(BCode))
            {
                Random r = new Random();

                BCode = BCode.Substring(0, 9);

                for (int i = 0; i < 4; i++)
                {
                    BCode = BCode + r.Next(0, 9);
                }

            }

            return BCode;

        }

        /// <summary>
        /// Brings a code of up to 13 characters to exactly 13 by prepending: when three or more are
        /// missing, random digits fill all but two places and 00 goes in front. A full 13-character
        /// code instead has its first character replaced by 0, so 1234567890123 becomes
        /// 0234567890123.
        /// </summary>
        public static string PadZerosAtStart(string BCode)
        {

            int BCodeCurrLen = BCode.Length;
            int NumToPad = 13 - BCodeCurrLen;

            Random r = new Random();

            if (NumToPad > 2)
            {
                for (int i = 0; i < (NumToPad - 2); i++)
                {
                    BCode = r.Next(0, 9) + BCode;
                }
                BCode = "00" + BCode;
            }
            else
            {
                if (NumToPad == 0)
                {
                    BCode = "0" + BCode.Substring(1, 12);
                }
                if (NumToPad == 1)
                {
                    BCode = "0" + BCode;
                }
                if (NumToPad == 2)
                {
                    BCode = "00" + BCode;
                }
            }

            return BCode;
        }

        /// <summary>
        /// Keeps digits and replaces every other character with the first digit of its UTF-16 code
        /// value, so output length equals input length; for example A (65) becomes 6 and z (122)
        /// becomes 1, so AB12 becomes 6612.
        /// </summary>
        public static string StringBCToNumBC(string BCode)
        {
            //everytime there is a string replace with the numeric value
            string retStr = "";

            var enumerator = (BCode.GetEnumerator());

            while (enumerator.MoveNext())
            {
                if (IsNumeric(enumerator.Current.ToString()))
                {
                    retStr = retStr + enumerator.Current.ToString();
                }
                else
                {
                    string ThisStrChar = "";
                    ThisStrChar = System.Convert.ToUInt16(enumerator.Current).ToString();
                    retStr = retStr + ThisStrChar.Substring(0, 1);

                }
               
            }
            return retStr;
        }

        /// <summary>
        /// Returns true for an empty string because the loop never runs, and char.IsNumber also
        /// accepts numeric Unicode characters other than 0 to 9.
        /// </summary>
        public static bool IsNumeric(string NumericText)
        {
            bool isNumeric = true;

            var enumerator = (NumericText.GetEnumerator());

            while (enumerator.MoveNext())
            {
                isNumeric = char.IsNumber(enumerator.Current);

                if (!isNumeric) { return isNumeric; }
            }

            return isNumeric;
        }


        /// <summary>
        /// Builds a 13-character stem of 7 item characters, 3 colour characters and 3 size
        /// characters, then converts it to digits; for example item AB123, colour RD and size 10
        /// give AB123 plus two random digits, RD plus one and 10 plus one. If a conflict occurs,
        /// ItemCode must have at least three characters.
        /// </summary>
        public static string CreateNewAliasBarcode(string ItemCode, string ColourCode, string SizeCode)
        {
            bool colsizeuniqueconflict = false;

            string retStr = "";
            string BCode = "";

            string myColCode = "";
            if (ColourCode.Length > 3)
            { myColCode = ColourCode.Substring(0, 3); }
            else if (ColourCode.Length < 3)
            {
                myColCode = ColourCode + GetRandomText(3 - ColourCode.Length);
            }
            else
            { myColCode = ColourCode; }


            string mySizeCode = "";
            if (SizeCode.Length > 3)
            { mySizeCode = SizeCode.Substring(0, 3); }
            else if (SizeCode.Length < 3)
            {
                mySizeCode = SizeCode + GetRandomText(3 - SizeCode.Length);
            }
            else
            { mySizeCode = SizeCode; }

            int lenOfItemCode = ItemCode.Length;

            if (lenOfItemCode < 7)
            {
                //pad it BC = part num + pad
                string padzeros = GetRandomText(7 - lenOfItemCode);

                BCode = ItemCode + padzeros;

            }

            if (lenOfItemCode == 7)
            {
                BCode = ItemCode;
            }

            if (lenOfItemCode > 7)
            {



                // Long item codes keep their first three characters and add four characters picked
                // at random from the rest, with repeats allowed.
                string randomPart = GetNRandomFromText(ItemCode.Substring(3, lenOfItemCode - 3), 4);
                BCode = ItemCode.Substring(0, 3) + randomPart;


            }



           // if it exists go and use thee random Num Generator 
            while (true)
            {
                //if its a colsize conflct we needto regenerate the BC too or the conflict wijll comtinue
                if (colsizeuniqueconflict)
                {

                    // Only the item part is regenerated; the colour and size parts chosen above
                    // stay fixed across retries.
                    string random4 = GetRandomText(4);

                    BCode = ItemCode.Substring(0, 3) + random4;
                }



                retStr = StringBCToNumBC(BCode + myColCode + mySizeCode);

                // The loop exits only once neither the barcode list nor the alias barcode list
                // holds the converted 13-digit string.
                if (!InventoryDL.IsAliasBarcodeInInv(retStr) && !InventoryDL.IsBarcodeInInv(retStr))
                    break;

                colsizeuniqueconflict = true;

            }



            return retStr;
        }

        /// <summary>
        /// Each call makes a fresh Random, and Next(0, 9) yields digits 0 to 8 only.
        /// </summary>
        public static string GetRandomText(int NumOfChars)
        {
            string text = "";

            Random r = new Random();

            for (int i = 0; i < NumOfChars; i++)
            {
                text = text + r.Next(0, 9);
            }

            return text;
        }

        /// <summary>
        /// Characters are drawn independently, so repeats are possible; an empty TextString makes
        /// the index lookup throw.
        /// </summary>
        public static string GetNRandomFromText(string TextString, int NumOfChars)
        {

            Random randomGenerator = new Random();

            System.Text.StringBuilder randomString = new System.Text.StringBuilder(NumOfChars);
            for (int j = 0; j < NumOfChars; j++)
                randomString.Append(TextString[randomGenerator.Next(TextString.Length)]);
            return randomString.ToString();
        }

        public static string GetRandomNumber()
        {

            Random randomGenerator = new Random();
            // Next(0, 10) gives one digit from 0 to 9.
            return randomGenerator.Next(0, 10).ToString();


        }






        /// <summary>
        /// Generates an EAN-13 alias barcode for the given inventory item and color/size combination.
        /// The barcode uses prefix "901" plus 9 hash-derived digits; on a collision the 9 digits move
        /// one place left and a random digit is added at the end. The 13th digit is a GS1 Modulo-10
        /// check digit calculated from the first 12 digits.
        /// </summary>
        /// <param name="itemCode">The inventory item code (FER_Code).</param>
        /// <param name="color">The color code (FCL_ColourCode).</param>
        /// <param name="size">The size code (SZ_ShortSizeDescription).</param>
        /// <returns>A 13-digit alias barcode string.</returns>
        public static string GenerateAliasBarcode(string itemCode, string color, string size)
        {
            bool collisiondetected = false;
            string countrycode = "901";
            // GetHashCode can be negative, which gives a leading minus sign; PadLeft and Substring
            // then keep exactly nine characters, and the loop replaces the minus sign with a
            // digit.
            string basebarcode = (itemCode + "-" + color + "-" + size).GetHashCode().ToString().PadLeft(9, '0').Substring(0, 9);
            string barcode = countrycode + basebarcode;
            string newbaseBarcode;
            string checkDigit;
            while (true)
            {
                newbaseBarcode = GetRandomNumber();
                // Only the first pass can find a minus sign to replace; later passes leave the
                // string as is unless a collision was flagged.
                barcode = barcode.Replace("-", newbaseBarcode);
                if (collisiondetected)
                {
                    // The 901 prefix stays; the nine hash digits move one place left and the
                    // random digit goes last, so each retry gives a new candidate.
                    barcode = countrycode + barcode.Substring(4) + newbaseBarcode;
                    collisiondetected = false;
                }

                checkDigit = CalculateCheckDigit(barcode);


                if (!InventoryDL.IsAliasBarcodeInInv(barcode + checkDigit) && !InventoryDL.IsBarcodeInInv(barcode + checkDigit))
                    break;
                collisiondetected = true;
            }

            return barcode + checkDigit;

        }


        /// <summary>
        /// Calculates the GS1 Modulo-10 check digit for the first 12 digits of an EAN-13 barcode.
        /// Odd positions (1st, 3rd, 5th...) are multiplied by 1, even positions are multiplied by 3.
        /// The check digit makes the total sum divisible by 10.
        /// </summary>
        /// <param name="baseBarcode">The first 12 digits of the barcode.</param>
        /// <returns>The check digit as a string.</returns>
        private static string CalculateCheckDigit(string baseBarcode)
        {
            int checkDigit = 0;
            // A non-digit makes int.Parse throw, and the catch swallows it, so the method returns
            // 0 in that case.
            try
            {
                int sum = 0;
                for (int i = 0; i < baseBarcode.Length; i++)
                {
                    int digit = int.Parse(baseBarcode[i].ToString());
                    sum += (i % 2 == 0) ? digit : digit * 3;
                }
                // Worked example: 901234567890 sums to 94, so the check digit is (10 - 4) % 10 =
                // 6.
                checkDigit = (10 - (sum % 10)) % 10;
            }
            catch (Exception)
            {
            }
            return checkDigit.ToString();
        }

    }
}
