/*
 * Loads one bank record into an object whose ID, Codigo and Nome are strings. The caller sets ID
 * and calls Carregar, which runs a stored procedure on the connection held by ClasseBase. When at
 * least one row comes back, _Carregar_Campos copies the first row's key, code and description into
 * the properties and sets the base-class loaded flag.
 */
using EVRANO;
using CALTARIX.Exceptions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Objeto que representa um Banco que esta armazenado no BAANCO DE DADOS.
    /// </summary>
    public class clsBanco : ClasseBase
    {
        #region Propriedades
        /// <summary>
        /// Nome do Banco.
        /// </summary>
        public string Nome { get; set; } = String.Empty;

        /// <summary>
        /// Código do Banco.
        /// </summary>
        public string Codigo { get; set; } = String.Empty;

        /// <summary>
        /// ID do Banco.
        /// </summary>
        public string ID { get; set; } = String.Empty;
        #endregion

        #region Construtores

        public clsBanco(clsSessao objSessao) : base(objSessao)
        {

        }
        public clsBanco(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }
        public clsBanco(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }
        #endregion

        #region "Métodos"

        public void Salvar()
        {

        }


        /// <summary>
        /// Carrega o Banco através do ID
        /// </summary>
        /// <returns></returns>
        public bool Carregar()
        {
            bool bCarregado = false;

            // A blank or whitespace ID fails before any database call, and the exception is
            // wrapped through Erros.Traduzir_Erro like the other failures here.
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure spCarregar = new Stored_Procedure("sp_EVRANO_clsBanco_Carregar_ID");
            spCarregar.Adicionar_Parametro("@ID", System.Data.SqlDbType.Char, this.ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(spCarregar, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception E)
            {
                throw Erros.Traduzir_Erro(E);
            }

            // With no rows, the properties keep whatever the caller set and false is returned.
            // Only the first row is ever read.
            if (spCarregar.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(spCarregar.Retorno_DataSet);
                bCarregado = true;
            }

            spCarregar.Retorno_DataSet.Dispose();
            spCarregar = null;

            return bCarregado;
        }

        /// <summary>
        /// Maps bank_pkey to ID, bank_code to Codigo and bank_desc to Nome, so ID is overwritten
        /// with the stored key as text.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            this.ID = dsQry.Tables[0].Rows[0]["bank_pkey"].ToString();
            this.Codigo = dsQry.Tables[0].Rows[0]["bank_code"].ToString();
            this.Nome = dsQry.Tables[0].Rows[0]["bank_desc"].ToString();
        }

        #endregion

    }
}
