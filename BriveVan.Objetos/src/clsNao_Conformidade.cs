/*
 * Loads and saves non-conformity records through stored procedures, adds and removes links to
 * defect causes, and checks for a link with a direct SQL count. Salvar inserts when ID is empty
 * and then adopts the returned key. Relacionar_Causa, Remover_Causa and Existe_Causa_Relacionada
 * use ID as the record side of each link, so ID should hold a saved or loaded key before they are
 * called.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Non-conformity record with a three-character key assigned on insert. It links to defect
    /// causes through rows in EVRANO_Defeitos_Causas.
    /// </summary>
    public class clsNao_Conformidade : ClasseBase
    {
        public string ID { get; set; } = string.Empty;
        public string Nome { get; set; } = string.Empty;
        public string Observacoes { get; set; } = string.Empty;
        public string Grupo { get; set; } = string.Empty;
        public string Codigo_Nao_Conformidade { get; set; } = string.Empty;
        /// <summary>
        /// Sent and read as a SQL bit. On load, Convert.ToBoolean throws if the column is NULL.
        /// </summary>
        public bool Forcar_Descricao_RQ { get; set; }

        public clsNao_Conformidade(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsNao_Conformidade(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) 
        { 
        }

        public clsNao_Conformidade(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) 
        { 
        }

        public void Salvar()
        {
            Stored_Procedure objStoredProcedure;

            if (string.IsNullOrWhiteSpace(ID))
            {
                objStoredProcedure = new Stored_Procedure("sp_clsNao_Conformidade_Salvar_Inserir");
                objStoredProcedure.Adicionar_Parametro_Retorno("@chave", SqlDbType.Char, 3);
            }
            else
            {
                objStoredProcedure = new Stored_Procedure("sp_clsNao_Conformidade_Salvar_Atualizar");
                objStoredProcedure.Adicionar_Parametro("@ncon_pkey", SqlDbType.Char, ID, false);
            }

            objStoredProcedure.Adicionar_Parametro("@ncon_desc", SqlDbType.VarChar, Nome, false);
            objStoredProcedure.Adicionar_Parametro("@ncon_memo", SqlDbType.VarChar, Observacoes, false);
            objStoredProcedure.Adicionar_Parametro("@ncon_origem", SqlDbType.VarChar, Grupo, false);
            objStoredProcedure.Adicionar_Parametro("@ncon_forcar_desc_rqd", SqlDbType.Bit, Forcar_Descricao_RQ, false);
            objStoredProcedure.Adicionar_Parametro("@ncon_codigo", SqlDbType.VarChar, Codigo_Nao_Conformidade, false);
            try
            {
                myConexao.Executar_Stored_Procedure(objStoredProcedure);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            // Only the insert path takes the returned key and marks the object loaded.
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = objStoredProcedure.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        public bool Carregar()
        {
            // An ID of only spaces is rejected with the translated missing-field error.
            if (ID.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objStoredProcedure = new Stored_Procedure("sp_clsNao_Conformidade_Carregar_ID");
            objStoredProcedure.Adicionar_Parametro("@ncon_pkey", SqlDbType.Char, ID, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(objStoredProcedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            if (objStoredProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStoredProcedure.Retorno_DataSet);
            }

            bool bRetorno = objStoredProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objStoredProcedure.Retorno_DataSet.Dispose();
            objStoredProcedure = null;
            return bRetorno;
        }

        /// <summary>
        /// Copies every field from table 0 row 0; Carregar calls it only after confirming that row
        /// exists.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["ncon_pkey"].ToString();
            Nome = dsQry.Tables[0].Rows[0]["ncon_desc"].ToString();
            Observacoes = dsQry.Tables[0].Rows[0]["ncon_memo"].ToString();
            Grupo = dsQry.Tables[0].Rows[0]["ncon_origem"].ToString();
            Codigo_Nao_Conformidade = dsQry.Tables[0].Rows[0]["ncon_codigo"].ToString();
            Forcar_Descricao_RQ = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["ncon_forcar_desc_rqd"]);
        }

        /// <summary>
        /// Adds one row linking this record to the cause's integer ID. Errors from this call reach
        /// the caller as raised by the connection, without Erros.Traduzir_Erro.
        /// </summary>
        public void Relacionar_Causa(clsCausas_Defeito objCausa)
        {
            Stored_Procedure objStoredProcedure = new Stored_Procedure("sp_clsNao_Conformidade_Relacionar_Causa_Inserir");
            objStoredProcedure.Adicionar_Parametro("@dfcau_ncon_fkey", SqlDbType.Char, ID, false);
            objStoredProcedure.Adicionar_Parametro("@dfcau_cadef_id", SqlDbType.Int, objCausa.ID, false);
            myConexao.Executar_Stored_Procedure(objStoredProcedure);
        }

        /// <summary>
        /// Removes the link row for this record and cause, with the same parameters and error
        /// handling as Relacionar_Causa.
        /// </summary>
        public void Remover_Causa(clsCausas_Defeito objCausa)
        {
            Stored_Procedure objStoredProcedure = new Stored_Procedure("sp_clsNao_Conformidade_Remover_Causa_Excluir");
            objStoredProcedure.Adicionar_Parametro("@dfcau_ncon_fkey", SqlDbType.Char, ID, false);
            objStoredProcedure.Adicionar_Parametro("@dfcau_cadef_id", SqlDbType.Int, objCausa.ID, false);
            myConexao.Executar_Stored_Procedure(objStoredProcedure);
        }

        public bool Existe_Causa_Relacionada(clsCausas_Defeito objCausa)
        {
            // Builds the query text directly, doubling single quotes in the key and treating a
            // null ID as empty. For example, an ID of A'B becomes 'A''B' in the WHERE clause,
            // while the cause ID is written unquoted as a number.
            string sQry = string.Format("SELECT COUNT(0) AS Total FROM EVRANO_Defeitos_Causas WHERE dfcau_ncon_fkey = '{0}' AND dfcau_cadef_id = {1}", (ID ?? string.Empty).Replace("'", "''"), objCausa.ID);

            bool bExiste = false;

            // True when at least one link row exists, so duplicate links also count as existing.
            if (Convert.ToInt32(myConexao.Carregar_DataSet(sQry).Tables[0].Rows[0]["Total"]) > 0)
            {
                bExiste = true;
            }
            else
            {
                bExiste = false;
            }

            return bExiste;

        }
    }
}
