/*
 * Represents a region record with code, name, alias, notes and an optional state (UF), and saves,
 * loads, deletes and lists it through stored procedures on the ClasseBase connection. The state is
 * stored only as its Sigla in regi_stat. On save, an absent UF becomes a database null. On load, a
 * blank column becomes a null UF, and any other value becomes a clsUF that holds only that Sigla.
 * Database errors are rethrown through Traduzir_Erro.
 */
using System;
using System.Data;
using CALTARIX.Std;
using CALTARIX.Std.Extensions;
using CALTARIX.Atmos;
using CALTARIX.Atmos.Extensions;

namespace BriveVan.Objetos
{
    public class clsRegiao : ClasseBase
    {
        #region Propriedades
        public String ID { get; set; }
        public String Codigo { get; set; }
        public String Nome { get; set; }
        public String Apelido { get; set; }
        /// <summary>
        /// Only Sigla is read from or written to this object. A UF built by _Carregar_Campos has no
        /// other fields loaded.
        /// </summary>
        public clsUF UF { get; set; }
        public String Observacoes { get; set; }
        #endregion

        #region Contrutores
        public clsRegiao(clsSessao objSessao) : base(objSessao) { }
        public clsRegiao(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsRegiao(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region Métodos
        public void Salvar()
        {
            EVRANO.Stored_Procedure sp;

            if (string.IsNullOrWhiteSpace(ID))
            {
                sp = new EVRANO.Stored_Procedure("sp_clsRegiao_Salvar_Inserir");
                sp.Adicionar_Parametro_Retorno("@chave", SqlDbType.Char, 6);
            }
            else
            {
                sp = new EVRANO.Stored_Procedure("sp_clsRegiao_Salvar_Atualizar");
                sp.Adicionar_Parametro("@regi_pkey", SqlDbType.Char, ID, false);
            }

            sp.Adicionar_Parametro("@regi_desc", SqlDbType.VarChar, Nome, false);
            sp.Adicionar_Parametro("@regi_alia", SqlDbType.VarChar, Apelido, false);
            // A missing UF is sent as DBNull.Value, so the column is cleared instead of receiving
            // an empty string.
            if (UF != null)
                sp.Adicionar_Parametro("@regi_stat", SqlDbType.VarChar, UF.Sigla, false);
            else
                sp.Adicionar_Parametro("@regi_stat", SqlDbType.VarChar, DBNull.Value, false);
            sp.Adicionar_Parametro("@regi_memo", SqlDbType.VarChar, Observacoes, false);

            try
            {
                myConexao.Executar_Stored_Procedure(sp);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            // Runs only on insert. The returned key becomes ID and the object counts as loaded, so
            // a later Salvar on the same object updates the row.
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                ID = sp.Retorno_Valor.ToString();
                this.myCarregado = true;
            }
        }

        /// <summary>
        /// Throws on a blank ID. It returns whether a row was found and fills the fields only in
        /// that case.
        /// </summary>
        public bool Carregar()
        {
            if (String.IsNullOrWhiteSpace(ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure sp = new EVRANO.Stored_Procedure("sp_clsRegiao_Carregar_ID");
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
        /// Copies the first row into the properties. Database nulls become empty strings through
        /// ToString.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            this.myCarregado = true;

            this.ID = dsQry.Tables[0].Rows[0]["regi_pkey"].ToString();
            this.Codigo = dsQry.Tables[0].Rows[0]["regi_code"].ToString();
            this.Nome = dsQry.Tables[0].Rows[0]["regi_desc"].ToString();
            this.Apelido = dsQry.Tables[0].Rows[0]["regi_alia"].ToString();
            this.Observacoes = dsQry.Tables[0].Rows[0]["regi_memo"].ToString();
            // A null or blank regi_stat turns into a null UF, which Salvar writes back as DBNull.
            // A value such as "SP" yields a new clsUF with only that Sigla, made with the session
            // and not loaded from the database.
            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["regi_stat"].ToString()))
                this.UF = new clsUF(this.mySessao) { Sigla = dsQry.Tables[0].Rows[0]["regi_stat"].ToString() };
            else
                this.UF = null;
        }

        /// <summary>
        /// Deletes by ID. The object's fields, ID included, are left unchanged afterwards.
        /// </summary>
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure sp = new EVRANO.Stored_Procedure("sp_clsRegiao_Excluir");
            sp.Adicionar_Parametro("@regi_pkey", SqlDbType.Char, ID, false);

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
        /// Static listing on the caller's connection. Errors are not translated, and the caller
        /// owns the returned DataSet.
        /// </summary>
        public static DataSet Carregar_Todos(EVRANO.ConexaoSqlClient objConexao)
        {
            EVRANO.Stored_Procedure sp = new EVRANO.Stored_Procedure("sp_clsRegiao_Carregar_Todos");
            objConexao.Carregar_Stored_Procedure(sp);

            return sp.Retorno_DataSet;
        }
        #endregion
    }
}
