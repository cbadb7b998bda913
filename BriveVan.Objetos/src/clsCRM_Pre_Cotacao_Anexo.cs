/*
 * Maps one attachment row, linked to a clsCRM_Pre_Cotacao record by myCpcan_crmpc_id, to an object
 * that stored procedures load, insert and delete through the connection held by ClasseBase.
 * Carregar finds a record by ID. Carregar_Por_Caminho finds it by the parent key plus path, file
 * name and extension. Both pass the first returned row to _Carregar_Campos. Inserir writes a new
 * row and stores the generated key in ID, which Excluir can then use to delete. The
 * CRM_Pre_Cotacao property reads the parent only on first access and keeps the stored key in step
 * when a parent is assigned.
 */
using Exceptions = CALTARIX.Exceptions;
using System;
using System.Data;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
    public class clsCRM_Pre_Cotacao_Anexo : ClasseBase
    {
        public string ID { get; set; } = string.Empty;
        /// <summary>
        /// Key of the owning clsCRM_Pre_Cotacao, kept as text. It is set by the CRM_Pre_Cotacao
        /// setter or by _Carregar_Campos, and it is the only parent link that Inserir and
        /// Carregar_Por_Caminho send.
        /// </summary>
        private string myCpcan_crmpc_id = string.Empty;
        public string Caminho { get; set; } = string.Empty;
        public string Arquivo { get; set; } = string.Empty;
        public string Extensao { get; set; } = string.Empty;
        public string Descricao { get; set; } = string.Empty;
        public string Observacoes { get; set; } = string.Empty;

        /// <summary>
        /// Cache for the parent object. Null means not loaded yet, and _Carregar_Campos clears it
        /// so that a new key is reloaded on the next read.
        /// </summary>
        private clsCRM_Pre_Cotacao? myCRM_Pre_Cotacao = null;
        public clsCRM_Pre_Cotacao? CRM_Pre_Cotacao
        {
            get
            {
                // Loads only when nothing is cached and a key exists. With a blank key the getter
                // returns null without touching the database.
                if ((myCRM_Pre_Cotacao == null) && (!myCpcan_crmpc_id.IsNullOrWhiteSpace()))
                {
                    // An open connection is shared with the parent for its read. Otherwise the
                    // parent is built from the connection string and gets a connection of its own.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCRM_Pre_Cotacao = new clsCRM_Pre_Cotacao(mySessao, myConexao);
                        myCRM_Pre_Cotacao.ID = myCpcan_crmpc_id;
                        myCRM_Pre_Cotacao.Carregar();
                    }
                    else
                    {
                        myCRM_Pre_Cotacao = new clsCRM_Pre_Cotacao(mySessao, myConexao.String_Conexao);
                        myCRM_Pre_Cotacao.ID = myCpcan_crmpc_id;
                        myCRM_Pre_Cotacao.Carregar();
                        // The connection opened for this single load is closed here, and the
                        // loaded fields stay on the cached object.
                        myCRM_Pre_Cotacao.Conexao.Fechar();
                    }
                }
                return myCRM_Pre_Cotacao;
            }
            set
            {
                // Assigning a parent replaces the cache and copies its ID as the key. Assigning
                // null blanks the key, so the getter then returns null instead of reloading the
                // previous parent.
                myCRM_Pre_Cotacao = value;
                if (value is not null)
                {
                    myCpcan_crmpc_id = myCRM_Pre_Cotacao.ID;
                }
                else
                {
                    myCpcan_crmpc_id = string.Empty;
                }
            }
        }

        public clsCRM_Pre_Cotacao_Anexo(clsSessao? objSessao) : base(objSessao)
        {
        }

        public clsCRM_Pre_Cotacao_Anexo(clsSessao? objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsCRM_Pre_Cotacao_Anexo(clsSessao? objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #region Propriedades

        #endregion

        #region Carregar

        /// <summary>
        /// Requires ID. Returns true and fills the fields when the procedure returns a row, and
        /// returns false with the object unchanged when nothing matches. Database errors are
        /// rethrown through Traduzir_Erro.
        /// </summary>
        public bool Carregar()
        {
            // Verificar os campos obrigatórios
            if (ID.IsNullOrWhiteSpace()) { throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("ID")); }

            // Carregar registro
            var objSP = new CALTARIX.Stored_Procedure("sp_clsCRM_Pre_Cotacao_Anexo_Carregar_ID");
            objSP.Adicionar_Parametro("@cpcan_id", System.Data.SqlDbType.Int, ID, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Exceptions.Erros.Traduzir_Erro(ex);
            }
            // Only the first row of the first table is read, and the DataSet is disposed once the
            // result flag has been taken.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }
            var retorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return retorno;
        }

        /// <summary>
        /// Finds an attachment by parent key, Caminho, Arquivo and Extensao. All four must be
        /// non-blank, or a CampoNaoPreenchido exception is thrown before any database call. The
        /// result and side effects match Carregar.
        /// </summary>
        public bool Carregar_Por_Caminho()
        {
            // Verificar os campos obrigatórios
            if (myCpcan_crmpc_id.IsNullOrWhiteSpace()) { throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("Pedido_Compra")); }
            if (Arquivo.IsNullOrWhiteSpace()) { throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("Arquivo")); }
            if (Extensao.IsNullOrWhiteSpace()) { throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("Extensao")); }
            if (Caminho.IsNullOrWhiteSpace()) { throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("Caminho")); }

            // Carregar registro
            var objSP = new CALTARIX.Stored_Procedure("sp_clsCRM_Pre_Cotacao_Anexo_Carregar_Por_Caminho");
            objSP.Adicionar_Parametro("@cpcan_crmpc_id", System.Data.SqlDbType.Int, myCpcan_crmpc_id, false);
            objSP.Adicionar_Parametro("@cpcan_caminho", System.Data.SqlDbType.VarChar, Caminho, false);
            objSP.Adicionar_Parametro("@cpcan_arquivo", System.Data.SqlDbType.VarChar, Arquivo, false);
            objSP.Adicionar_Parametro("@cpcan_extensao", System.Data.SqlDbType.VarChar, Extensao, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Exceptions.Erros.Traduzir_Erro(ex);
            }
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }
            var retorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return retorno;
        }

        /// <summary>
        /// Copies the first row into the fields and marks the object as loaded. Null columns become
        /// empty strings through DBNull's ToString.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["cpcan_id"].ToString();
            myCpcan_crmpc_id = dsQry.Tables[0].Rows[0]["cpcan_crmpc_id"].ToString();
            // The parent key may have changed, so the cached parent is dropped and will be
            // reloaded lazily.
            myCRM_Pre_Cotacao = null;
            Caminho = dsQry.Tables[0].Rows[0]["cpcan_caminho"].ToString();
            Arquivo = dsQry.Tables[0].Rows[0]["cpcan_arquivo"].ToString();
            Extensao = dsQry.Tables[0].Rows[0]["cpcan_extensao"].ToString();
            Descricao = dsQry.Tables[0].Rows[0]["cpcan_descricao"].ToString();
            Observacoes = dsQry.Tables[0].Rows[0]["cpcan_observacoes"].ToString();
        }

        #endregion

        #region Inserir / Atualizar / Gravar

        private void Salvar()
        {

        }

        public void Inserir()
        {
            // Verificar os campos obrigatórios
            if (Caminho.IsNullOrWhiteSpace()) { throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("Caminho")); }
            if (Arquivo.IsNullOrWhiteSpace()) { throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("Arquivo")); }

            var objSP = new CALTARIX.Stored_Procedure("sp_clsCRM_Pre_Cotacao_Anexo_Inserir");
            objSP.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);
            objSP.Adicionar_Parametro("@cpcan_crmpc_id", System.Data.SqlDbType.Int, myCpcan_crmpc_id, false);
            objSP.Adicionar_Parametro("@cpcan_caminho", System.Data.SqlDbType.VarChar, Caminho, false);
            objSP.Adicionar_Parametro("@cpcan_arquivo", System.Data.SqlDbType.VarChar, Arquivo, false);
            objSP.Adicionar_Parametro("@cpcan_extensao", System.Data.SqlDbType.VarChar, Extensao, false);
            objSP.Adicionar_Parametro("@cpcan_descricao", System.Data.SqlDbType.VarChar, Descricao, false);
            objSP.Adicionar_Parametro("@cpcan_observacoes", System.Data.SqlDbType.VarChar, Observacoes, false);
            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
                ID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
            catch (Exception ex)
            {
                throw Exceptions.Erros.Traduzir_Erro(ex);
            }
        }
        #endregion

        #region Excluir
        /// <summary>
        /// Deletes by ID only. The fields and the loaded flag are not reset, so afterwards the
        /// object still holds the deleted record's values.
        /// </summary>
        public void Excluir()
        {
            // Verificar os campos obrigatórios
            if (ID.IsNullOrWhiteSpace()) { throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("ID")); }

            // Excluir
            var objSP = new CALTARIX.Stored_Procedure("sp_clsCRM_Pre_Cotacao_Anexo_Excluir");
            objSP.Adicionar_Parametro("@cpcan_id", System.Data.SqlDbType.Int, ID, false);
            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw Exceptions.Erros.Traduzir_Erro(ex);
            }
        }
        #endregion
    }
}
