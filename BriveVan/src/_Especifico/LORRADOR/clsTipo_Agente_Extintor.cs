/*
 * Holds four settable values, a code, a description, a quantity and an agent group, with no
 * database access and no checks; every field starts empty or zero.
 */
using System.Data.SqlClient;

namespace BriveVan._Especifico.LORRADOR
{
    public class clsTipo_Agente_Extintor
    {

        private string myCodigo = string.Empty;
        private string myDescricao = string.Empty;
        /// <summary>
        /// Starts at 0, and the setter accepts any int, negative values included.
        /// </summary>
        private int myQuantidade = 0;
        private string myGrupoAgentes = string.Empty;
        public clsTipo_Agente_Extintor()
        {}
        public string Codigo
        {
            get { return myCodigo; }
            set { myCodigo = value; }
        }
        public string Descricao
        {
            get { return myDescricao; }
            set { myDescricao = value; }
        }
        public int Quantidade
        {
            get { return myQuantidade; }
            set { myQuantidade = value; }
        }
        public string GrupoAgentes
        {
            get { return myGrupoAgentes; }
            set { myGrupoAgentes = value; }
        }
    }
}
