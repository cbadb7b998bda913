using BriveVan.Objetos.Inventario;
using System.Collections.Generic;

namespace BriveVan.Objetos.SPED
{
    /// <summary>
    /// Option settings for generating block K, including which inventories supply K200 and whether
    /// to emit production records.
    /// </summary>
    public class clsICMS_IPI_Parametros_Bloco_K
    {
        #region Contrutor

        public clsICMS_IPI_Parametros_Bloco_K() { }

        #endregion

        #region Propriedades

        public bool Gerar_Bloco_K
        {
            get;
            set;
        }

        /// <summary>
        /// Starts as an empty list, so callers can Add directly. The setter replaces the whole
        /// list.
        /// </summary>
        private List<clsInventario> myInventarios = new List<clsInventario>();
        /// <summary>
        /// Inventarios que serão consultados para preenchimento do bloco K
        /// </summary>
        public List<clsInventario> Inventarios
        {
            get { return myInventarios; }
            set { myInventarios = value; }
        }

        /// <summary>
        /// Gerar registro K230 e K235
        /// </summary>
        public bool Gerar_K230_235
        {
            get;
            set;
        }

        /// <summary>
        /// Gerar registro K250 e K255
        /// </summary>
        public bool Gerar_K250_255
        {
            get;
            set;
        }

        #endregion
    }
}
