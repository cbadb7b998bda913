/*
 * Loads one record by ID through a stored procedure and copies its first row into the ID, Nome and
 * Observacoes properties. Carregar needs ID set beforehand and uses the connection held by the
 * base class. Carregar_Todos is static and returns every row on a connection the caller passes in.
 */
using System;

using CALTARIX;

using CALTARIX.Extensions;

using CALTARIX.Exceptions;

using System.Data;


using BriveVan.Objetos.Eventos;

namespace BriveVan.Objetos
{
    public class clsCanal_Atendimento : ClasseBase
    {
        #region "Atributos e Propriedades Locais"
        public string ID { get; set; } = string.Empty;
        public string Nome { get; set; } = string.Empty;
        public string Observacoes { get; set; } = string.Empty;
        #endregion

        #region "Construtores"
        public clsCanal_Atendimento(clsSessao objSessao) :
            base(objSessao)
        {

        }

        public clsCanal_Atendimento(clsSessao objSessao, string sString_Conexao) :
            base(objSessao, sString_Conexao)
        {


        }

        public clsCanal_Atendimento(clsSessao objSessao, ConexaoSqlClient objConexao) :
            base(objSessao, objConexao)
        {


        }


        #endregion

        #region "Métodos Públicos"
        /// <summary>
        /// Throws a translated CampoNaoPreenchido_Exception when ID is blank, and rethrows provider
        /// errors through Erros.Traduzir_Erro. When the procedure returns no rows, it returns false
        /// and leaves every property as it was.
        /// </summary>
        public bool Carregar()
        {
            // Valida para ver se a classe tem toda as informações necessárias para carregar
            if (string.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objSP = new Stored_Procedure("sp_clsCanal_Atendimento_Carregar_ID");

            objSP.Adicionar_Parametro("@ID", SqlDbType.Char, ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
                _Carregar_Campos(objSP.Retorno_DataSet);

            // The row count is taken here because the DataSet is disposed on the next line.
            bool bCarregou = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return bCarregou;
        }

        /// <summary>
        /// Reads only Rows[0] and ignores any further rows. Callers must make sure at least one row
        /// exists. myCarregado is set before the columns are read, so it is already true if a
        /// column lookup throws.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            this.ID = dsQry.Tables[0].Rows[0]["canat_id"].ToString();
            this.Nome = dsQry.Tables[0].Rows[0]["canat_nome"].ToString();
            this.Observacoes = dsQry.Tables[0].Rows[0]["canat_observacoes"].ToString();

        }

        /// <summary>
        /// Nothing is disposed here, unlike Carregar, and exceptions are not passed through
        /// Erros.Traduzir_Erro. The DataSet goes back to the caller as the procedure left it.
        /// </summary>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsCanal_Atendimento_Carregar_Todos");

            objConexao.Carregar_Stored_Procedure(objSP);

            return objSP.Retorno_DataSet;
        }
        #endregion
    }
}
