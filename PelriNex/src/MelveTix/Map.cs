/*
 * Turns a QR encoder's output into text of 0 and 1 digits, with every other character replaced by
 * a line break.
 */
using Microsoft.VisualBasic;
using System;
using PelriNex.BarcodeFonts2D;

namespace MelveTix
{
    public class Map
    {
        public Map()
        {
        }

        public string QrEncode(string DataToEncode, string ErrCorrection, int MaskPattern)
        {
            QR qr = new QR(DataToEncode, ErrCorrection.ToString(), MaskPattern);
            // An empty encoding skips the loop, so null is returned.
            string enc = null;
            string msg = qr.Encode();
            int len = Strings.Len(msg);
            int i = 1;
            for (int itr = len, _i = i; _i <= itr; _i++)
            {
                string num = Strings.Mid(msg, _i, 1);
                // Strings.Mid is 1-based, so _i runs 1 to len; "01x10" becomes "01", NewLine,
                // "10".
                if (!((num ?? "") == "0") && !((num ?? "") == "1"))
                {
                    num = Environment.NewLine;
                }
                enc = enc + num;
            }
            return enc;
        }
    }
}
