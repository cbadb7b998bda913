/*
 * Represents one SPED item type identified by a two-character code string. Tipo is computed from
 * ID on each read rather than stored, so changing ID changes Tipo at once. Carregar does no
 * database work and always returns true, so an instance is usable as soon as ID is set.
 * Carregar_Todos returns the list of types from a stored procedure as a DataSet.
 */
using static CALTARIX.SPED.Std.Util;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

namespace BriveVan.Objetos.SPED
{
    public class clsSPED_Tipo_Item : ClasseBase
    {
        /// <summary>
        /// Backing store read by both ID and Tipo. It starts as an empty string.
        /// </summary>
        private string myID = string.Empty;
        private eTIPO_ITEM myTipo;
        /// <summary>
        /// Only the exact strings "00" to "10" map to a specific type. Anything else, including
        /// "7", " 07", lower-case variants or an empty string, gives Outras. For example, "07"
        /// gives Material_de_Uso_e_Consumo, while "7" gives Outras.
        /// </summary>
        public eTIPO_ITEM Tipo
        {
            get
            {
                // Each comparison is ordinal and case-sensitive, and they are checked in order.
                // The first match returns at once.
                if (myID == "00")
                {
                    return eTIPO_ITEM.Mercadoria_para_Revenda;
                }
                else if (myID == "01")
                {
                    return eTIPO_ITEM.Materia_Prima;
                }
                else if (myID == "02")
                {
                    return eTIPO_ITEM.Embalagem;
                }
                else if (myID == "03")
                {
                    return eTIPO_ITEM.Produto_em_Processo;
                }
                else if (myID == "04")
                {
                    return eTIPO_ITEM.Produto_Acabado;
                }
                else if (myID == "05")
                {
                    return eTIPO_ITEM.Subproduto;
                }
                else if (myID == "06")
                {
                    return eTIPO_ITEM.Produto_Intermediario;
                }
                else if (myID == "07")
                {
                    return eTIPO_ITEM.Material_de_Uso_e_Consumo;
                }
                else if (myID == "08")
                {
                    return eTIPO_ITEM.Ativo_Imobilizado;
                }
                else if (myID == "09")
                {
                    return eTIPO_ITEM.Servicos;
                }
                else if (myID == "10")
                {
                    return eTIPO_ITEM.Outros_Insumos;
                }

                return eTIPO_ITEM.Outras;
            }
        }

        /// <summary>
        /// A plain pass-through to myID with no trimming or validation, so Tipo compares exactly
        /// the string stored here. A null is also stored, and Tipo then returns Outras.
        /// </summary>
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

        #region Construtores
        public clsSPED_Tipo_Item(clsSessao objSessao) : base(objSessao)
        {

        }
        public clsSPED_Tipo_Item(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }
        public clsSPED_Tipo_Item(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }
        #endregion

        private void Salvar()
        {
            
        }

        /// <summary>
        /// Returns true for any ID, including an empty one, without touching the connection or
        /// myCarregado.
        /// </summary>
        public bool Carregar()
        {
            return true;
        }

        //-----------------------------------------------------------------------------------------
        // CARREGAR
        //-----------------------------------------------------------------------------------------
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            // The returned DataSet belongs to the caller, since this method does not release it.
            Stored_Procedure objSP = new Stored_Procedure("sp_clsSPED_Tipo_Item_Carregar_Todos");

            objConexao.Carregar_Stored_Procedure(objSP);

            return objSP.Retorno_DataSet;
        }
    }
}
