using CALTARIX.IO;
using CALTARIX.WSUTIL;
using DevExpress.XtraSpreadsheet.Commands;
using DevExpress.XtraSpreadsheet.Model.History;
using System.IO.Compression;
using System.Windows.Forms;


namespace BriveVan._Especifico.BRIRETO
{
    class Class1
    {



    }



}
