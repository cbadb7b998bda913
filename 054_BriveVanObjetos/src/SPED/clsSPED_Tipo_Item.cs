/*
 * Item-type code for SPED: ID holds the two-character text code and Tipo turns it into the
 * eTIPO_ITEM value used by the records. Carregar returns true without a query and Salvar does
 * nothing; Carregar_Todos runs the list procedure and returns its DataSet to the caller.
 */
using EVRANO;
using EVRANO.SPED;
using CALTARIX.Exceptions;
using System.Data;

namespace BriveVan.Objetos.SPED
{
    public class clsSPED_Tipo_Item : ClasseBase
    {
        /// <summary>
        /// Exact string match on the zero-padded codes 00 to 10 and 99. Any other text, such as 7
        /// without the leading zero, falls through to Outras, the same result as 99.
        /// </summary>
        public EVRANO.SPED.Util.eTIPO_ITEM Tipo
        {
            get
            {
                if (myID == "00") return EVRANO.SPED.Util.eTIPO_ITEM.Meterial_Revenda;
                else if (myID == "01") return EVRANO.SPED.Util.eTIPO_ITEM.Materia_Prima;
                else if (myID == "02") return EVRANO.SPED.Util.eTIPO_ITEM.Embalagem;
                else if (myID == "03") return EVRANO.SPED.Util.eTIPO_ITEM.Produto_Processo_Em_Andamento;
                else if (myID == "04") return EVRANO.SPED.Util.eTIPO_ITEM.Produto_Acabado;
                else if (myID == "05") return EVRANO.SPED.Util.eTIPO_ITEM.SubProduto;
                else if (myID == "06") return EVRANO.SPED.Util.eTIPO_ITEM.Produto_Intermediario;
                else if (myID == "07") return EVRANO.SPED.Util.eTIPO_ITEM.Materia_Uso_Consumo;
                else if (myID == "08") return EVRANO.SPED.Util.eTIPO_ITEM.Ativo_Immobilizado;
                else if (myID == "09") return EVRANO.SPED.Util.eTIPO_ITEM.Ser_vicos;
                else if (myID == "10") return EVRANO.SPED.Util.eTIPO_ITEM.Outros_Insumos;
                else if (myID == "99") return EVRANO.SPED.Util.eTIPO_ITEM.Outras;
                else return EVRANO.SPED.Util.eTIPO_ITEM.Outras;
            }
        }

        private EVRANO.SPED.Util.eTIPO_ITEM myTipo;
        /// <summary>
        /// A new instance has no matching code, so Tipo reports Outras until ID is set.
        /// </summary>
        private string myID = string.Empty;
        public string ID
        {
            get
            {
                return myID;
            }
            set
            {
                myID = value;
            }
        }

        public clsSPED_Tipo_Item(clsSessao objSessao) : base(objSessao)
        {
        }
        public clsSPED_Tipo_Item(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }
        public clsSPED_Tipo_Item(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        private void Salvar()
        {
        }
        public bool Carregar()
        {
            return true;
        }
        /// <summary>
        /// The caller owns the returned DataSet and must dispose it.
        /// </summary>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            EVRANO.Stored_Procedure objStored = new EVRANO.Stored_Procedure("sp_clsSPED_Tipo_Item_Carregar_Todos");
            objConexao.Carregar_Stored_Procedure(objStored);

            return objStored.Retorno_DataSet;
        }
    }
}
