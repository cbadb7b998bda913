using System;
using CALTARIX;
using CALTARIX.FCI;
using System.Data;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Canal que uma Solicitação pode receber
    /// </summary>
    public class clsCanal_Atendimento : ClasseBase
    {
        

        /// <summary>
        /// Chave Primária da Tabela
        /// </summary>
        public String ID { get; set; } = string.Empty;

        /// <summary>
        /// Nome do Canal
        /// </summary>
        public String Nome { get; set; } = string.Empty;

        /// <summary>
        /// Observações
        /// </summary>
        public String Observacoes { get; set; } = string.Empty;

        
        public clsCanal_Atendimento(clsSessao objSessao) : base(objSessao) { }

        public clsCanal_Atendimento(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao) { }

        public clsCanal_Atendimento(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        
        /// <summary>
        /// Carrega os dados baseado na ID atual
        /// </summary>
        /// <returns>Se a carga foi realizada com sucesso.</returns>
        
        public bool Carregar()
        {
            // An ID that is null, empty or only whitespace is rejected before any database call,
            // so the procedure is never run with a blank key.
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsCanal_Atendimento_Carregar_ID");
            objSP.Adicionar_Parametro("@ID", SqlDbType.Char, this.ID);
            try
            {
                this.myConexao.Carregar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            // When no row comes back the properties keep their current values and the method
            // returns false instead of throwing.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }
            // The row count is read before the DataSet is disposed, because the result must not
            // depend on the DataSet after disposal.
            bool s = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return s;
        }


        private void _Carregar_Campos(System.Data.DataSet dsQry)
        {
            this.myCarregado = true;

            this.ID = dsQry.Tables[0].Rows[0]["canat_id"].ToString();
            this.Nome = dsQry.Tables[0].Rows[0]["canat_nome"].ToString();
            this.Observacoes = dsQry.Tables[0].Rows[0]["canat_observacoes"].ToString();
        }
        

        /// <summary>
        /// Carrega todos os registros da tabela
        /// </summary>
        /// <param name="objConexao">Conexão com o Banco de Dados</param>
        /// <returns>DataSet contendo todas os registros da tabela.</returns>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            // Static helper that uses the connection it is given, not a session, so the caller
            // owns it. Database errors are not translated here.
            Stored_Procedure objSP;
            objSP = new Stored_Procedure("sp_clsCanal_Atendimento_Carregar_Todos");
            objConexao.Carregar_Stored_Procedure(objSP);

            return objSP.Retorno_DataSet;
        }
    }
}
