/*
 * Declares an empty internal class, with no fields, methods or behaviour.
 */
using CALTARIX.IO;
using CALTARIX.WSUTIL;
using System.IO.Compression;
using System.Windows.Forms;


namespace BriveVan._Especifico.BRIRETO
{
    class Class1
    {



    }



}
