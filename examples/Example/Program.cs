using System;
using Common;

namespace Example
{
    /// <summary>
    /// Saves the cookie given as the first argument, reads it back and prints it.
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            ZTCHelper.SetZTCCookieStr(args.Length > 0 ? args[0] : "");
            Console.WriteLine(ZTCHelper.GetZTCCookieStr());
        }
    }
}
