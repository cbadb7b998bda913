/*
 * Represents an activity-sector record (ID, Codigo, Nome) and saves, loads, deletes and lists it
 * through stored procedures on the ClasseBase connection. A blank ID makes Salvar insert and take
 * the new key from the procedure. A non-blank ID makes it update that row. Database errors are
 * rethrown through Traduzir_Erro.
 */
using System;
using System.Data;
using CALTARIX.Std;
using CALTARIX.Std.Extensions;
using CALTARIX.Atmos;
using CALTARIX.Atmos.Extensions;

namespace BriveVan.Objetos
{
    public class clsRamo_Atividade : ClasseBase
    {
        #region Propriedades
        /// <summary>
        /// The properties have no initial values, so they start as null until they are set or
        /// loaded.
        /// </summary>
        public String ID { get; set; }
        public String Codigo { get; set; }
        public String Nome { get; set; }
        #endregion

        #region Contrutores
        public clsRamo_Atividade(clsSessao objSessao) : base(objSessao) { }
        public clsRamo_Atividade(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsRamo_Atividade(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region Métodos
        public void Salvar()
        {
            EVRANO.Stored_Procedure sp;

            if (string.IsNullOrWhiteSpace(ID))
            {
                sp = new EVRANO.Stored_Procedure("sp_clsRamo_Atividade_Salvar_Inserir");
                sp.Adicionar_Parametro_Retorno("@chave", SqlDbType.Char, 6);
            }
            else
            {
                sp = new EVRANO.Stored_Procedure("sp_clsRamo_Atividade_Salvar_Atualizar");
                sp.Adicionar_Parametro("@ramo_pkey", SqlDbType.Char, ID, false);
            }

            sp.Adicionar_Parametro("@ramo_desc", SqlDbType.VarChar, Nome, false);

            try
            {
                myConexao.Executar_Stored_Procedure(sp);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            // Runs only on insert. The key returned by the procedure becomes ID and the object
            // counts as loaded, so a second Salvar call on the same object updates the row instead
            // of inserting a new one.
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                ID = sp.Retorno_Valor.ToString();
                this.myCarregado = true;
            }
        }

        /// <summary>
        /// Throws on a blank ID. It returns true and fills the fields when a row exists, and
        /// returns false with the fields unchanged when none does.
        /// </summary>
        public bool Carregar()
        {
            if (String.IsNullOrWhiteSpace(ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure sp = new EVRANO.Stored_Procedure("sp_clsRamo_Atividade_Carregar_ID");
            sp.Adicionar_Parametro("@ID", SqlDbType.Char, ID, false);

            try
            {
                this.myConexao.Carregar_Stored_Procedure(sp, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(sp.Retorno_DataSet);
            }

            bool Result = sp.Retorno_DataSet.Tables[0].Rows.Count > 0;

            sp.Retorno_DataSet.Dispose();
            sp = null;

            return Result;
        }

        /// <summary>
        /// Uses only the first row. Database nulls become empty strings through ToString.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            this.myCarregado = true;

            this.ID = dsQry.Tables[0].Rows[0]["ramo_pkey"].ToString();
            this.Codigo = dsQry.Tables[0].Rows[0]["ramo_code"].ToString();
            this.Nome = dsQry.Tables[0].Rows[0]["ramo_desc"].ToString();
        }

        /// <summary>
        /// Deletes by ID. The object keeps its ID and loaded state after the delete.
        /// </summary>
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure sp = new EVRANO.Stored_Procedure("sp_clsRamo_Atividade_Excluir");
            sp.Adicionar_Parametro("@ramo_pkey", SqlDbType.Char, ID, false);

            try
            {
                this.myConexao.Executar_Stored_Procedure(sp);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Static listing on the caller's connection. Errors are not translated, and the returned
        /// DataSet belongs to the caller.
        /// </summary>
        public static DataSet Carregar_Todos(EVRANO.ConexaoSqlClient objConexao)
        {
            EVRANO.Stored_Procedure sp = new EVRANO.Stored_Procedure("sp_clsRamo_Atividade_Carregar_Todos");
            objConexao.Carregar_Stored_Procedure(sp);

            return sp.Retorno_DataSet;
        }
        #endregion
    }
}
