/*
 * Loads one production order type, as an ID and a Nome, by its text key through a stored
 * procedure. It can also return all types as a DataSet. Carregar copies the first returned row
 * into the properties.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
    public class clsOrdem_Producao_Tipo : ClasseBase
    {
        #region Propriedades

        public string ID { get; set; } = string.Empty;

        public string Nome { get; set; } = string.Empty;

        #endregion

        #region Construtores

        public clsOrdem_Producao_Tipo(clsSessao objSessao) : base(objSessao)
        {
        }
        public clsOrdem_Producao_Tipo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }
        public clsOrdem_Producao_Tipo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #endregion

        #region Métodos

        #region Persistência

        public void Salvar()
        {
        }

        #endregion

        #region Carga

        /// <summary>
        /// Requires a non-blank ID. Returns true only when a row exists, and on a miss leaves the
        /// properties unchanged. The result DataSet is disposed afterwards.
        /// </summary>
        public Boolean Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure Cmd = new Stored_Procedure("sp_clsOrdem_Producao_Tipo_Carregar_ID");
            Cmd.Adicionar_Parametro("@poty_pkey", SqlDbType.VarChar, ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(Cmd, ConexaoSqlClient.eTipo_Retorno_SP.Somente_Dados);
            }
            catch (System.Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (Cmd.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(Cmd.Retorno_DataSet);
            }

            Boolean Retorno = Cmd.Retorno_DataSet.Tables[0].Rows.Count > 0;
            Cmd.Retorno_DataSet.Dispose();

            return Retorno;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            // Both values come from the first row only. ID is replaced with the stored key.
            ID = dsQry.Tables[0].Rows[0]["poty_pkey"].ToString();
            Nome = dsQry.Tables[0].Rows[0]["poty_desc"].ToString();
        }

        /// <summary>
        /// Uses the connection it is given, not any instance state. The caller owns the returned
        /// DataSet and must dispose it.
        /// </summary>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            Stored_Procedure Cmd = new Stored_Procedure("sp_clsOrdem_Producao_Tipo_Carregar_Todos");
            objConexao.Carregar_Stored_Procedure(Cmd);
            return Cmd.Retorno_DataSet;
        }

        #endregion

        #endregion
    }
}
