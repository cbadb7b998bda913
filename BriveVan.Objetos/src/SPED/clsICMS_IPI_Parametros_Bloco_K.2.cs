/*
 * Holds the Block K generation options: flags for Block K, K230/K235 and K250/K255. It also holds
 * the inventory list whose keys select the K200 stock counts; that list starts empty, not null.
 */
using System.Collections.Generic;
using BriveVan.Objetos.Inventario;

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
