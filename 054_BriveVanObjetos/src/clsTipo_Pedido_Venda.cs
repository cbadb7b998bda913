/*
 * Reads sales order types through stored procedures. Carregar fills one instance by its character
 * key, and Carregar_Todos returns the raw data set from its procedure. There is no save or delete,
 * so changed properties are never written back.
 */
using System;
using System.Data;
using EVRANO;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsTipo_Pedido_Venda : ClasseBase
    {
        #region Atributos públicos

        public string ID { get; set; } = string.Empty;
        public string Nome { get; set; } = string.Empty;
        /// <summary>
        /// Colour is kept as the double read from sopo_color, not turned into a Color.
        /// </summary>
        public double Cor { get; set; } = 0;
        /// <summary>
        /// Filled through Convert.ToInt32, so the value arrives as a whole number of days.
        /// </summary>
        public double Entrega_Padrao_Dias { get; set; } = 0;
        public bool Posicao_Default { get; set; } = false;

        #endregion

        #region Construtor

        public clsTipo_Pedido_Venda(clsSessao objSessao) : base(objSessao)
        {
        }
        public clsTipo_Pedido_Venda(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }
        public clsTipo_Pedido_Venda(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Throws a translated exception when ID is blank or only spaces. Otherwise it returns
        /// whether a row was found, and the properties keep their values when none is.
        /// </summary>
        public bool Carregar()
        {
            if (this.ID.Trim() == string.Empty) {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsTipo_Pedido_Venda_Carregar_ID");
            objSP.Adicionar_Parametro("@sopo_pkey", SqlDbType.Char, this.ID, false);

            try {
                this.myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.TABELAS);
            }
            catch (Exception objException) {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(objException);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0) {
                this._Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return bRetorno;
        }

        /// <summary>
        /// Copies the first row; colour, delivery days and the default flag are converted directly,
        /// so a null in any of them would throw.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            this.myCarregado = true;
            this.ID = dsQry.Tables[0].Rows[0]["sopo_pkey"].ToString();
            this.Nome = dsQry.Tables[0].Rows[0]["sopo_desc"].ToString();
            this.Cor = Convert.ToDouble(dsQry.Tables[0].Rows[0]["sopo_color"]);
            this.Entrega_Padrao_Dias = Convert.ToInt32(dsQry.Tables[0].Rows[0]["sopo_entrega_padrao"]);
            this.Posicao_Default = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["sopo_default"]);
        }

        /// <summary>
        /// The caller owns the returned data set and is responsible for disposing it.
        /// </summary>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsTipo_Pedido_Venda_Carregar_Todos");
            objConexao.Carregar_Stored_Procedure(objSP);
            return objSP.Retorno_DataSet;
        }

        #endregion
    }
}
