using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;

// <summary>
// Classe referente a não-conformidades
// </summary>
namespace BriveVan.Objetos
{
    /// <summary>
    /// Quality non-conformity with a three-character database key, plus links to defect causes kept
    /// in a separate table.
    /// </summary>
    public class clsNao_Conformidade : ClasseBase
    {   
        /*Propriedades*/
        public string ID { get; set; } = string.Empty;
        public string Nome { get; set; } = string.Empty;
        public string Observacoes { get; set; } = string.Empty;
        public string Grupo { get; set; } = string.Empty;
        public string Codigo_Nao_Conformidade { get; set; } = string.Empty;
        // <summary>
        // Obriga a utilizar o campo de descrição do relatório de Não Conformidade na emissão do documento.
        // </summary>
        public bool Forcar_Descricao_RQ { get; set; } = false;

        // <summary>
        // Construtor da classe
        // </summary>
        public clsNao_Conformidade(clsSessao objSessao) : base(objSessao) { }
        // <summary>
        // Construtor da classe
        // </summary>
        public clsNao_Conformidade(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        // <summary>
        // Construtor da classe
        // </summary>
        public clsNao_Conformidade(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        // <summary>
        // Método usado para salvar um novo ou atualizar um existente
        // </summary>
        /// <exception cref="Exception">Exceção genérica é lançada quando ocorre erros não tratados pela biblioteca.</exception>
        public void Salvar()
        {
            Stored_Procedure objStoreProcedure;
            // Insert when ID is blank, returning the generated three-character key; update
            // otherwise.
            if (string.IsNullOrWhiteSpace(ID))
            {
                objStoreProcedure = new Stored_Procedure("sp_clsNao_Conformidade_Salvar_Inserir");
                objStoreProcedure.Adicionar_Parametro_Retorno("@chave", SqlDbType.Char, 3);
            }
            else
            {
                objStoreProcedure = new Stored_Procedure("sp_clsNao_Conformidade_Salvar_Atualizar");
                objStoreProcedure.Adicionar_Parametro("@ncon_pkey", SqlDbType.Char, ID);
            }
            objStoreProcedure.Adicionar_Parametro("@ncon_desc", SqlDbType.VarChar, Nome);
            objStoreProcedure.Adicionar_Parametro("@ncon_memo", SqlDbType.VarChar, Observacoes);
            objStoreProcedure.Adicionar_Parametro("@ncon_origem", SqlDbType.VarChar, Grupo);
            objStoreProcedure.Adicionar_Parametro("@ncon_forcar_desc_rqd", SqlDbType.Bit, Forcar_Descricao_RQ);
            objStoreProcedure.Adicionar_Parametro("@ncon_codigo", SqlDbType.VarChar, Codigo_Nao_Conformidade);
            try { myConexao.Executar_Stored_Procedure(objStoreProcedure); }
            catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }
            // Only a fresh insert takes the returned key and marks the object as loaded.
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = objStoreProcedure.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        // <summary>
        // Método usado para carregar a partir da Chave Primária
        // </summary>
        /// <exception cref="Exception">Exceção genérica é lançada quando ocorre erros não tratados pela biblioteca.</exception>
        public bool Carregar()
        {
            // Trim throws NullReferenceException on a null ID, while blank or whitespace IDs get
            // the translated missing-field error.
            if (ID.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure objStoreProcedure = new Stored_Procedure("sp_clsNao_Conformidade_Carregar_ID");
            objStoreProcedure.Adicionar_Parametro("@ncon_pkey", SqlDbType.Char, ID);
            try { myConexao.Carregar_Stored_Procedure(objStoreProcedure, ConexaoSqlClient.eTipo_Retorno_SP.DATASET); }
            catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }
            if (objStoreProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStoreProcedure.Retorno_DataSet);
            }
            bool bResposta = objStoreProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objStoreProcedure.Retorno_DataSet.Dispose();
            objStoreProcedure = null;
            return bResposta;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["ncon_pkey"].ToString();
            Nome = dsQry.Tables[0].Rows[0]["ncon_desc"].ToString();
            Observacoes = dsQry.Tables[0].Rows[0]["ncon_memo"].ToString();
            Grupo = dsQry.Tables[0].Rows[0]["ncon_origem"].ToString();
            Codigo_Nao_Conformidade = dsQry.Tables[0].Rows[0]["ncon_codigo"].ToString();
            // Convert.ToBoolean throws on a DBNull value, so the column must never be null.
            Forcar_Descricao_RQ = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["ncon_forcar_desc_rqd"]);
        }

        // <summary>
        // Método usado para relacionar causas a uma não conformidade
        // </summary>
        /// <exception cref="Exception Genérica">Lançada quando ocorre erros não tratados pela biblioteca.</exception>
        public void Relacionar_Causa(clsCausas_Defeito objCausa)
        {
            // Does not check for an existing link and does not translate errors; call
            // Existe_Causa_Relacionada first to avoid a duplicate pair.
            Stored_Procedure objStoreProcedure = new Stored_Procedure("sp_clsNao_Conformidade_Relacionar_Causa_Inserir");
            objStoreProcedure.Adicionar_Parametro("@dfcau_ncon_fkey", SqlDbType.Char, ID);
            objStoreProcedure.Adicionar_Parametro("@dfcau_cadef_id", SqlDbType.Int, objCausa.ID);
            myConexao.Executar_Stored_Procedure(objStoreProcedure);
        }

        // <summary>
        // Método usado para remover causas de uma não conformidade
        // </summary>
        /// <exception cref="Exception Genérica">Lançada quando ocorre erros não tratados pela biblioteca.</exception>
        public void Remover_Causa(clsCausas_Defeito objCausa)
        {
            // Removing a pair that does not exist is left to the procedure; errors pass through
            // untranslated.
            Stored_Procedure objStoreProcedure = new Stored_Procedure("sp_clsNao_Conformidade_Remover_Causa_Excluir");
            objStoreProcedure.Adicionar_Parametro("@dfcau_ncon_fkey", SqlDbType.Char, ID);
            objStoreProcedure.Adicionar_Parametro("@dfcau_cadef_id", SqlDbType.Int, objCausa.ID);
            myConexao.Executar_Stored_Procedure(objStoreProcedure);
        }


        // <summary>
        // Método usado para verificar se já existe uma causa relacionada a uma não conformidade
        // </summary>
        public bool Existe_Causa_Relacionada(clsCausas_Defeito objCausa)
        {
            DataSet objRetActions = new DataSet();
            // Single quotes in ID are doubled so the key stays a valid string literal; the cause
            // ID is inserted directly as a number.
            string sSql = string.Format("SELECT COUNT(0) AS Total FROM EVRANO_Defeitos_Causas WHERE dfcau_ncon_fkey = '{0}' AND dfcau_cadef_id = {1}", (ID ?? string.Empty).Replace("'", "''"), objCausa.ID);
            bool obool = false;
            objRetActions = myConexao.Carregar_DataSet(sSql);
            // COUNT always returns exactly one row, so reading row 0 is safe even when no link
            // exists.
            if (Convert.ToInt32(objRetActions.Tables[0].Rows[0]["Total"]) > 0)
                obool = true;
            else
                obool = false;
            return obool;
        }
    }
}
