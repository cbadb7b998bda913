/*
 * Represents an item type. ID holds a two-character code, and Tipo translates it into
 * Util.eTIPO_ITEM through a fixed table each time it is read. Carregar makes no database call and
 * always returns true, so the object is used by setting ID directly. Carregar_Todos lists every
 * item type from the database through the caller's connection.
 */
using System.Data;
using System.Data.Common;

using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using CALTARIX.Communication;
using CALTARIX.SPED.Std;

namespace BriveVan.Objetos.SPED
{
    public class clsSPED_Tipo_Item : ClasseBase
    {
        #region " Propriedades "

        private Util.eTIPO_ITEM myTipo;

        /// <summary>
        /// The match is an exact string comparison. For example, "03" gives Produto_Processo, while
        /// "3", an empty ID or any unlisted code falls to Outras, the same as "99".
        /// </summary>
        public Util.eTIPO_ITEM Tipo
        {
            get
            {
                if (myID == "00") return Util.eTIPO_ITEM.Mercadoria;
                else if (myID == "01") return Util.eTIPO_ITEM.Materia_Prima;
                else if (myID == "02") return Util.eTIPO_ITEM.Embalagem;
                else if (myID == "03") return Util.eTIPO_ITEM.Produto_Processo;
                else if (myID == "04") return Util.eTIPO_ITEM.Produto_Acabado;
                else if (myID == "05") return Util.eTIPO_ITEM.Subproduto;
                else if (myID == "06") return Util.eTIPO_ITEM.Produto_Intermediario;
                else if (myID == "07") return Util.eTIPO_ITEM.Material_Uso_Consumo;
                else if (myID == "08") return Util.eTIPO_ITEM.Ativo_Imobilizado;
                else if (myID == "09") return Util.eTIPO_ITEM.Servicos;
                else if (myID == "10") return Util.eTIPO_ITEM.Outros_insumos;
                else if (myID == "99") return Util.eTIPO_ITEM.Outras;
                else return Util.eTIPO_ITEM.Outras;
            }
        }


        private string myID = string.Empty;
        /// <summary>
        /// The setter does no checking. Because Tipo is computed on each read, changing ID changes
        /// Tipo at once.
        /// </summary>
        public string ID
        {
            get => myID;
            set
            {
                myID = value;
            }
        }

        #endregion // #Propriedades

        #region " Construtores "

        public clsSPED_Tipo_Item(clsSessao objSessao) : base(objSessao) { }
        public clsSPED_Tipo_Item(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsSPED_Tipo_Item(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion // #Construtores

        #region " Métodos - #Código "

        private void Salvar() { }
        #endregion //'#Código

        #region " Métodos - Banco de Dados "

        /// <summary>
        /// Returns true without querying the database, so ID and Tipo stay as the caller set them.
        /// </summary>
        public bool Carregar()
        {
            return true;
        }
        /// <summary>
        /// The procedure is run on the caller's connection with no error translation. The caller
        /// owns the returned DataSet.
        /// </summary>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            var _cmd = new Stored_Procedure("sp_clsSPED_Tipo_Item_Carregar_Todos");
            objConexao.Carregar_Stored_Procedure(_cmd);
            return _cmd.Retorno_DataSet;
        }

        #endregion // #DB
    }


}
