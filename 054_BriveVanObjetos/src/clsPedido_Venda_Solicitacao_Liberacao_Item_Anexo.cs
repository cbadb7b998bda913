/*
 * Represents one file attachment (path, file name, extension, description and notes) of a
 * sales-order release-request item, and reads and writes it through stored procedures on the
 * connection held by ClasseBase. The parent item is tracked only by its key in mySlian_solbi_id.
 * The parent object itself is loaded lazily on first read of
 * Pedido_Venda_Solicitacao_Liberacao_Item, and setting that property keeps the key in step.
 * Carregar and Excluir need ID. Inserir needs Caminho and Arquivo and stores the new key back into
 * ID. Database errors are rethrown through Traduzir_Erro.
 */
using System;
using System.Data;

using CALTARIX.Std;
using CALTARIX.Std.Extensions;

using CALTARIX.Atmos;
using CALTARIX.Atmos.Extensions;

namespace BriveVan.Objetos
{
    public class clsPedido_Venda_Solicitacao_Liberacao_Item_Anexo : ClasseBase
    {
        #region Propriedades
        /// <summary>
        /// Sent to the procedures as an Int parameter, so it is meant to hold the numeric key.
        /// Carregar and Excluir throw while it is blank.
        /// </summary>
        public string ID { get; set; } = string.Empty;
        /// <summary>
        /// Lazy accessor for the parent item. It loads only when nothing is cached and a parent key
        /// exists. Otherwise it returns the cached object, or null when there is no key.
        /// </summary>
        public clsPedido_Venda_Solicitacao_Liberacao_Item Pedido_Venda_Solicitacao_Liberacao_Item
        {
            get
            {
                if (this.myPedido_Venda_Solicitacao_Liberacao_Item == null && !mySlian_solbi_id.IsNullOrWhiteSpace())
                {
                    // Reuses the shared connection when it is already open. Otherwise the parent
                    // gets its own connection built from the same connection string, so this
                    // object's connection state is not changed.
                    if (this.myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        this.myPedido_Venda_Solicitacao_Liberacao_Item = new clsPedido_Venda_Solicitacao_Liberacao_Item(this.mySessao, this.myConexao);
                        this.myPedido_Venda_Solicitacao_Liberacao_Item.ID = this.mySlian_solbi_id;
                        this.myPedido_Venda_Solicitacao_Liberacao_Item.Carregar();
                    }
                    else
                    {
                        this.myPedido_Venda_Solicitacao_Liberacao_Item = new clsPedido_Venda_Solicitacao_Liberacao_Item(this.mySessao, this.myConexao.String_Conexao);
                        this.myPedido_Venda_Solicitacao_Liberacao_Item.ID = this.mySlian_solbi_id;
                        this.myPedido_Venda_Solicitacao_Liberacao_Item.Carregar();
                        // Closes the connection created only for this load, so no extra connection
                        // stays open after the property returns.
                        this.myPedido_Venda_Solicitacao_Liberacao_Item.Conexao.Fechar();
                    }
                }
                return this.myPedido_Venda_Solicitacao_Liberacao_Item;
            }
            set
            {
                // Caching the object and copying its ID together keeps mySlian_solbi_id matching
                // the cached parent. Assigning null clears the key, so the getter will not reload
                // anything.
                this.myPedido_Venda_Solicitacao_Liberacao_Item = value;
                if (value != null)
                    this.mySlian_solbi_id = this.myPedido_Venda_Solicitacao_Liberacao_Item.ID;
                else
                    this.mySlian_solbi_id = string.Empty;
            }
        }
        /// <summary>
        /// The parent key is the value actually sent by Inserir and Carregar_Itens_Anexos, so those
        /// calls work even if the parent object was never loaded.
        /// </summary>
        private String mySlian_solbi_id = string.Empty;
        private clsPedido_Venda_Solicitacao_Liberacao_Item myPedido_Venda_Solicitacao_Liberacao_Item = null;

        public string Caminho { get; set; } = string.Empty;
        public string Arquivo { get; set; } = string.Empty;
        public string Extensao { get; set; } = string.Empty;
        public string Descricao { get; set; } = string.Empty;
        public string Observacoes { get; set; } = string.Empty;
        
        #endregion

        #region Construtores
        public clsPedido_Venda_Solicitacao_Liberacao_Item_Anexo(clsSessao objSessao) : base(objSessao) { }
        public clsPedido_Venda_Solicitacao_Liberacao_Item_Anexo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsPedido_Venda_Solicitacao_Liberacao_Item_Anexo(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region Métodos
        /// <summary>
        /// Throws on a blank ID. Otherwise it runs the load procedure and copies the first returned
        /// row into the fields. It returns true when a row was found and false when none was, in
        /// which case the fields are left unchanged.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure sp = new EVRANO.Stored_Procedure("sp_clsPedido_Venda_Solicitacao_Liberacao_Item_Anexo_Carregar_ID");
            sp.Adicionar_Parametro("@slian_id", SqlDbType.Int, this.ID, false);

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

            var Result = (sp.Retorno_DataSet.Tables[0].Rows.Count > 0);

            // The DataSet is disposed here because its values have already been copied into the
            // properties.
            sp.Retorno_DataSet.Dispose();
            sp = null;

            return Result;
        }

        /// <summary>
        /// Reads only the first row. Every column is turned into text with ToString, so a database
        /// null becomes an empty string.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            this.myCarregado = true;

            this.ID = dsQry.Tables[0].Rows[0]["slian_id"].ToString();
            this.mySlian_solbi_id = dsQry.Tables[0].Rows[0]["slian_solbi_id"].ToString();
            // Drops any cached parent, so the next read of the property loads the item that
            // matches the newly read key.
            this.myPedido_Venda_Solicitacao_Liberacao_Item = null;
            this.Caminho = dsQry.Tables[0].Rows[0]["slian_caminho"].ToString();
            this.Arquivo = dsQry.Tables[0].Rows[0]["slian_arquivo"].ToString();
            this.Extensao = dsQry.Tables[0].Rows[0]["slian_extensao"].ToString();
            this.Descricao = dsQry.Tables[0].Rows[0]["slian_descricao"].ToString();
            this.Observacoes = dsQry.Tables[0].Rows[0]["slian_observacoes"].ToString();
        }

        /// <summary>
        /// Lists the attachments that share this attachment's parent key. It returns the first
        /// table of the result set, and the caller receives that table as is.
        /// </summary>
        public DataTable Carregar_Itens_Anexos()
        {
            EVRANO.Stored_Procedure sp = new EVRANO.Stored_Procedure("sp_clsPedido_Venda_Solicitacao_Liberacao_Item_Anexo_Carregar_Anexos");
            sp.Adicionar_Parametro("@slian_solbi_id", SqlDbType.Int, this.mySlian_solbi_id, false);

            try
            {
                myConexao.Executar_Stored_Procedure(sp);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            this.myConexao.Carregar_Stored_Procedure(sp, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            return sp.Retorno_DataSet.Tables[0];
        }

        private void Salvar()
        {
        }

        /// <summary>
        /// Caminho and Arquivo must be non-blank; Extensao, Descricao and Observacoes may be empty.
        /// The parent key comes from mySlian_solbi_id, set either by the property setter or by an
        /// earlier load.
        /// </summary>
        public void Inserir()
        {
            if (string.IsNullOrWhiteSpace(Caminho))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Caminho"));
            }

            if (string.IsNullOrWhiteSpace(Arquivo))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Arquivo"));
            }

            EVRANO.Stored_Procedure sp = new EVRANO.Stored_Procedure("sp_clsPedido_Venda_Solicitacao_Liberacao_Item_Anexo_Inserir");
            sp.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            sp.Adicionar_Parametro("@slian_solbi_id", SqlDbType.Int, this.mySlian_solbi_id, false);
            sp.Adicionar_Parametro("@slian_caminho", SqlDbType.VarChar, this.Caminho, false);
            sp.Adicionar_Parametro("@slian_arquivo", SqlDbType.VarChar, this.Arquivo, false);
            sp.Adicionar_Parametro("@slian_extensao", SqlDbType.VarChar, this.Extensao, false);
            sp.Adicionar_Parametro("@slian_descricao", SqlDbType.VarChar, this.Descricao, false);
            sp.Adicionar_Parametro("@slian_observacoes", SqlDbType.VarChar, this.Observacoes, false);

            try
            {
                this.myConexao.Executar_Stored_Procedure(sp);
                // These two lines run only after the procedure succeeds. If it throws, ID stays
                // blank and the object is not marked as loaded.
                this.ID = sp.Retorno_Valor.ToString();
                this.myCarregado = true;
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Deletes the row by ID. ID and the loaded flag are left as they were after the delete.
        /// </summary>
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure sp = new EVRANO.Stored_Procedure("sp_clsPedido_Venda_Solicitacao_Liberacao_Item_Anexo_Excluir");
            sp.Adicionar_Parametro("@slian_id", SqlDbType.Int, this.ID, false);

            try
            {
                this.myConexao.Executar_Stored_Procedure(sp);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
        }
        #endregion
    }
}
