/*
 * Options for block K: Gerar_Bloco_K decides whether Montar_SPED calls the block K builder, which
 * receives this whole object; Inventarios starts as an empty list.
 */
using CALTARIX;
using CPDSAT_Report;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BriveVan.Objetos.SPED
{
    public class clsICMS_IPI_Parametros_Bloco_K
    {
        public bool Gerar_Bloco_K { get; set; }
        private List<clsInventario> myInventarios = new List<clsInventario>();
        public List<clsInventario> Inventarios
        {
            get { return myInventarios; }
            set { myInventarios = value; }
        }
        public bool Gerar_K230_235 { get; set; }
        public bool Gerar_K250_255 { get; set; }
    }
}
