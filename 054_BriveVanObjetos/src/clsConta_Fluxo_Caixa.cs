using System;
using System.Data;
using EVRANO;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Objeto que representa uma Conta de Fluxo de Caixa que esta armazenada no BAANCO DE DADOS.
    /// </summary>
    public class clsConta_Fluxo_Caixa : ClasseBase
    {
        #region Propriedades
        /// <summary>
        /// Nome da Conta de Fluxo de Caixa.
        /// </summary>
        public string Nome { get; set; } = String.Empty;

        /// <summary>
        /// Código da Conta de Fluxo de Caixa.
        /// </summary>
        public string Codigo { get; set; } = String.Empty;

        /// <summary>
        /// ID da Conta de Fluxo de Caixa.
        /// </summary>
        public string ID { get; set; } = String.Empty;
        #endregion

        private string myID = string.Empty;

        #region Construtores

        public clsConta_Fluxo_Caixa(clsSessao objSessao) : base(objSessao)
        {

        }
        public clsConta_Fluxo_Caixa(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }
        public clsConta_Fluxo_Caixa(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }
        #endregion

        #region "Métodos"

        public void Salvar()
        {

        }


        /// <summary>
        /// Carrega a Conta de Fluxo de Caixa através do ID
        /// </summary>
        /// <returns></returns>
        public bool Carregar()
        {
            bool bCarregado = false;

            // A blank ID throws before the stored procedure is built.
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure spCarregar = new Stored_Procedure("sp_clsConta_Fluxo_Caixa_Carregar_ID");
            // The key goes in as @cafl_pkey with VarChar type, the same name as the column read
            // back in _Carregar_Campos.
            spCarregar.Adicionar_Parametro("@cafl_pkey", System.Data.SqlDbType.VarChar, ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(spCarregar, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception E)
            {
                throw Erros.Traduzir_Erro(E);
            }

            // No rows means false. The properties, including the searched ID, keep their earlier
            // values.
            if (spCarregar.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(spCarregar.Retorno_DataSet);
                bCarregado = true;
            }

            // The properties already hold the values, so the DataSet can be released.
            spCarregar.Retorno_DataSet.Dispose();

            return bCarregado;
        }

        /// <summary>
        /// Only the first row is read, and myCarregado is set before the fields are copied.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            this.ID = dsQry.Tables[0].Rows[0]["cafl_pkey"].ToString();
            this.Codigo = dsQry.Tables[0].Rows[0]["cafl_code"].ToString();
            this.Nome = dsQry.Tables[0].Rows[0]["cafl_desc"].ToString();
        }

        #endregion

    }
}
