using System;
using System.IO;
using System.Net;
using System.Text;
using Microsoft.VisualBasic;

namespace EVRANO.Funcoes
{
    public class Web
    {

        /// <summary>
        /// Efetua a leitura de uma URL
        /// </summary>
        /// <param name="sURL">Endereço contendo a URL a ser lida</param>
        /// <param name="sQueryString">Dados a serem informados a URL</param>
        /// <returns>O HTML da URL</returns>
        /// <remarks>Utilizado para ler sites da Internet</remarks>
        public static StringBuilder Pegar_Pagina(string sURL, string sQueryString)
        {
            Stream objStream = default(Stream);
            // .NET webrequest object
            WebRequest objRequest;
            // .NET webresponse object
            WebResponse objResponse = null;
            // streamreader object
            StreamReader objStreamReader = null;
            try
            {
                // request the URL contained here
                objRequest = WebRequest.Create(sURL);
                // must use POST, as GET fails occassionally
                objRequest.Method = "POST";
                objRequest.ContentType = "application/x-www-form-urlencoded";
                StringBuilder sDados = new StringBuilder();
                char[] delim_pos = new char[] { '?', '=', '&' };
                byte[] bytes = null;
                // When sQueryString is null, an empty body is posted with ContentLength 0. An
                // empty string skips the loop and also posts zero bytes.
                if ((sQueryString != null))
                {
                    int pos = 0;
                    // Each segment and its delimiter ('?', '=' or '&') are copied unchanged, so
                    // the body ends up equal to sQueryString. For example, "a=1&b=2" is posted as
                    // "a=1&b=2". Nothing is URL-encoded here, so callers must pass data that is
                    // already encoded.
                    while ((pos < sQueryString.Length))
                    {
                        int newpos = sQueryString.IndexOfAny(delim_pos, pos);
                        if ((newpos == -1))
                        {
                            sDados.Append(sQueryString.Substring(pos, sQueryString.Length - pos));
                            break;
                        }
                        sDados.Append(sQueryString.Substring(pos, newpos - pos));
                        // adds the delimiter to the string to maintain the querystring structure
                        sDados.Append(sQueryString.Substring(newpos, 1));
                        // increase position
                        pos = newpos + 1;
                    }
                    // convert the string data into a byte array
                    // set the length of that byte array into the content length of the
                    // page were going to request
                    bytes = Encoding.UTF8.GetBytes(sDados.ToString());
                    // ContentLength has to be set before GetRequestStream is called, or the
                    // request cannot be sent with that length.
                    objRequest.ContentLength = bytes.Length;
                    // get the stream writer and write the querystring
                    objStream = objRequest.GetRequestStream();
                    objStream.Write(bytes, 0, bytes.Length);
                    // close stream
                    objStream.Close();
                }
                else
                {
                    objRequest.ContentLength = 0;
                }

                objResponse = objRequest.GetResponse();
                Stream dataStream = objResponse.GetResponseStream();
                // Open the stream using a StreamReader for easy access.
                Encoding enc = System.Text.Encoding.Default;
                objStreamReader = new StreamReader(dataStream, enc);

                //chars - number of characters read - 0 if at end of stream
                char[] cCharRead = new char[256];

                //add characters read+add that to "chars" which will return content
                int iCharRead = objStreamReader.Read(cCharRead, 0, cCharRead.Length);
                // The page is read 256 characters at a time. Read returns 0 only at the end of the
                // stream, which ends the loop.
                StringBuilder sConteudo = new StringBuilder();
                while ((iCharRead > 0))
                {
                    sConteudo.Append(new string(cCharRead, 0, iCharRead));
                    iCharRead = objStreamReader.Read(cCharRead, 0, cCharRead.Length);
                }
                return sConteudo;
            }
            catch (Exception)
            {
                // A bare throw rethrows the exception with its original stack trace, and the
                // finally block still runs first.
                throw;
            }
            finally
            {
                // The finally block releases the request stream, response and reader on both
                // success and failure. Each one is checked for null because an exception can occur
                // before it is assigned.
                if (objStream != null)
                    objStream.Close();
                if ((objResponse != null))
                    objResponse.Close();
                if ((objStreamReader != null))
                    objStreamReader.Close();
            }
        }

        public static string Consumir_WebService()
        {
            string sRetorno = null;
            return sRetorno;
        }
    }
}
