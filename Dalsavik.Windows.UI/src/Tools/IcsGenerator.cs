/*
 * Fills an embedded iCalendar template with one day and writes it to a file under the temp folder,
 * returning that file's path.
 */
using System;
using System.IO;
using System.Reflection;

namespace Dalsavik.Windows.UI.Tools
{
    class IcsGenerator
    {
        public static string Generate(DateTime date)
        {
            var outFile = Path.Combine(Path.GetTempPath(), "New dalsavik appointment.ics");
            var frmIcs = Assembly.Load("Dalsavik.Windows.Resources");

            string stream;
            using (var st = frmIcs.GetManifestResourceStream(@"Dalsavik.Windows.Resources.Schedule.icalendar.ics"))
            {
                TextReader txt = new StreamReader(st);
                stream = txt.ReadToEnd();
            }

            // Formats the date as eight digits, year then month then day; both placeholders get
            // this same value.
            var strFormatedDate = String.Format("{0:yyyyMMdd}", date);


            stream = stream.Replace("{DateStart}", strFormatedDate);
            stream = stream.Replace("{DateEnd}", strFormatedDate);
            // The file name is fixed, so each call overwrites the file from the previous call.
            using (var tw = new StreamWriter(outFile))
            {
                tw.Write(stream);
            }


            return outFile;
        }
    }
}
