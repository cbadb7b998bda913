/*
 * Record with an ID, a name and notes. It can be loaded by ID into its properties, or listed in
 * full as a DataSet, both through stored procedures; it has no save method.
 */
using System;
using System.Data;
using CALTARIX.Exceptions;
using EVRANO;

namespace BriveVan.Objetos
{
    public class clsCanal_Atendimento : ClasseBase
    {
        #region Campos

        public string ID { get; set; } = string.Empty;
        public string Nome { get; set; } = string.Empty;
        public string Observacoes { get; set; } = string.Empty;

        #endregion

        #region Construtores
        public clsCanal_Atendimento(clsSessao objSessao) : base(objSessao) { }
        public clsCanal_Atendimento(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsCanal_Atendimento(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion

        #region Métodos comuns
        /// <summary>
        /// Throws for a blank ID. Otherwise it returns whether a row came back, and fills the
        /// properties from the first row only when one did.
        /// </summary>
        public new bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure sp = new Stored_Procedure("sp_clsCanal_Atendimento_Carregar_ID");
            // Sent as SqlDbType.Char, so the ID goes to the database as text rather than as a
            // parsed GUID.
            sp.Adicionar_Parametro("@ID", SqlDbType.Char, ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(sp, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception exc)
            {
                throw Erros.Traduzir_Erro(exc);
            }

            if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(sp.Retorno_DataSet);
            }

            bool ret = sp.Retorno_DataSet.Tables[0].Rows.Count > 0;
            sp.Retorno_DataSet.Dispose();
            sp = null;
            return ret;
        }
        private void _Carregar_Campos(System.Data.DataSet dsQry)
        {
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["canat_id"].ToString();
            Nome = dsQry.Tables[0].Rows[0]["canat_nome"].ToString();
            Observacoes = dsQry.Tables[0].Rows[0]["canat_observacoes"].ToString();
        }
        #endregion

        #region Métodos de classe
        /// <summary>
        /// Static, so it needs a connection passed in. Database errors propagate untranslated, and
        /// the returned DataSet is not disposed here, which leaves that to the caller.
        /// </summary>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            Stored_Procedure sp = new Stored_Procedure("sp_clsCanal_Atendimento_Carregar_Todos");
            objConexao.Carregar_Stored_Procedure(sp);
            return sp.Retorno_DataSet;
        }
        #endregion
    }
}
