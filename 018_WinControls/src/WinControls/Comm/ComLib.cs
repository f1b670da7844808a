using System;

namespace WinControls.Comm
{
    public class ComLib
    {
        /// <summary>
        /// Get the Left position of a Label in Arabic depending on width of the control
        /// </summary>
        /// <param name="left"></param>
        /// <param name="width"></param>
        /// <param name="labelLength"></param>
        /// <returns></returns>
        public static int GetArabicLabelLeft(int left, int width, int labelLength)
        {
            // Captions longer than two characters go 91% of the width right of left, so left 100
            // and width 200 give 282. Shorter ones use 20% of left plus 10% of width, giving 40.
            // Convert.ToInt16 rounds half to even and throws above 32767.
            if (labelLength > 2)
                return Convert.ToInt16(left + (width * .91));
            else
                return Convert.ToInt16((left * .2) + (width * .1));
        }

        /// <summary>
        /// Get the Left position of a Label in English depending on width of the control
        /// </summary>
        /// <param name="left"></param>
        /// <param name="width"></param>
        /// <param name="labelLength"></param>
        /// <returns></returns>
        public static int GetEnglishLabelLeft(int left, int width, int labelLength)
        {

            // Under 400 wide, the label sits 0.59995 of the width left of left, made non-negative,
            // so left 300 and width 200 give 180. Wider controls shift 9.1 pixels per character,
            // so 10 characters give 91.
            if (width < 400)
                return Math.Abs(Convert.ToInt16(left - (width * .59995)));
            else
                return left - Convert.ToInt16((labelLength) * 9.1);
        }
    }
}
