using System;

namespace LINQ2XML_pro
{
    // class that has all features of type Tutorial with getters and setters 
    public class Tutorial
    {
        public string Author { get; set; }
        public string Title { get; set; }
        public DateTime Date { get; set; }
    }

    // 40 in Arabic part , use Extension method defined on a string and on others 
    public static class StringExtensions
    {
        /// <summary>
        /// Int32.Parse throws ArgumentNullException on null, FormatException on non-numeric text,
        /// and OverflowException outside the int range.
        /// </summary>
        public static int ToInt(this string number)
        {
            return Int32.Parse(number);
        }

        // just experiment on all types ( one public just for test  )

        public static string DoubleToDollars(this double number)
        {
            // The "c" format follows the current culture, so 1234.5 gives "$1,234.50" under en-US.
            return String.Format("{0:c}", number);
        }

        public static string IntToDollars(this int number)
        {
            return String.Format("{0:c}", number);
        }
        public static string FloatToDollars(this float number)
        {
            return String.Format("{0:c}", number);
        }




    }


}
