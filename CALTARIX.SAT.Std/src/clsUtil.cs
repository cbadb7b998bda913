/*
 * Appends one line, "SAT: " plus the current local time and the message, to a log file under
 * C:\TEMP\SAT, creating the folders first when they are absent.
 */
using System;
using System.IO;

namespace CALTARIX.SAT.Std
{
    public class clsUtil
    {
        public static void Atualiza_log(string sMsn)
        {
            
            // Any failure, such as a missing permission on C:\, is swallowed, so logging never
            // throws to the caller.
            try
            {
                if (!Directory.Exists("C:\\TEMP\\"))
                { Directory.CreateDirectory("C:\\TEMP\\"); }
                if (!Directory.Exists("C:\\TEMP\\SAT\\"))
                { Directory.CreateDirectory("C:\\TEMP\\SAT\\"); }

                StreamWriter sw;

                if (System.IO.File.Exists("C:\\TEMP\\sat\\Log_sat.txt"))
                    sw = new StreamWriter("C:\\TEMP\\sat\\Log_sat.txt", true);
                else
                {
                    sw = new StreamWriter("C:\\TEMP\\sat\\Log_sat.txt", false);
                }

                sw.WriteLine(string.Format("SAT: {0} {1}", DateTime.Now, sMsn));
                sw.Flush();
                sw.Close();

            }
            catch { }
        }
    }
}
