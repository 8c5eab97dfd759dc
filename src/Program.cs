/*
 * Downloads the page named by the first argument, finds each occurrence of a fixed marker in its
 * text, and prints the comma-terminated value after it when that value has no backslash.
 */
using System;
using System.Net;
using System.IO;

namespace gscrapper
{
    class Program
    {
        public static void Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.Error.WriteLine("Usage: gscrapper <url>");
                Environment.ExitCode = 1;
                return;
            }

            WebClient client = new WebClient();

            Byte[] pageData = client.DownloadData(args[0]);
            MemoryStream stream = new MemoryStream(pageData);
            StreamReader reader = new StreamReader(stream);

            string all = reader.ReadToEnd();

            reader.Close();

            // Backslashes are escaped, so the text must hold a literal backslash before n and at
            // the end.
            string TRIGGER = "\\n,null,null,null,null,\\";

            bool capturing = false;

            string temp = "";

            int dumps = 0;           

            for (int c = 0; c < all.Length; c++)
            {
                // Only a span equal to the whole TRIGGER starts a capture.
                bool atTrigger = (c + (TRIGGER.Length - 1) < all.Length && all.Substring(c, TRIGGER.Length) == TRIGGER);

                if (atTrigger) {
                    capturing = true;
                    // Skips the marker plus one more character; the same iteration then captures
                    // at the new c.
                    c = c + TRIGGER.Length + 1;
            }

            if (capturing) {
                // Reading past the end of the text throws, and the empty catch ignores it.
                try {
                    temp = temp + all[c];

                    // temp includes the ending comma, so "ab," prints ab while "a," is dropped by
                    // the length check.
                    if (all[c] == ',') {

                        if (temp.Contains("\\"))
                        {

                        }
                        else {
                            if (temp.Length > 2) {
                            temp = temp.Replace(",","");
                            Console.WriteLine(temp);
                            dumps++;
                            }
                        }

                        temp = "";
                        capturing = false;
                    }

                } catch {

                }
            }
        }
    }
}

}
