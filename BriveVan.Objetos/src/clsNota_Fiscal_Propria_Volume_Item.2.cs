/*
 * Maps one row of the volume-item table to an object that records what quantity of what goes into
 * a fiscal note volume, and reads and writes it only through stored procedures run on the
 * inherited connection. The row's links to a volume, a note item, a production-order allocation
 * and a sales-order release item are kept as key strings. Each linked object is built and loaded
 * on first read of its property. Inserir creates the row under a fresh GUID, Carregar fills the
 * fields back from the database, and Excluir and Atualizar_Quantidade act on the stored row by
 * that ID.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Each link is held twice, as a key string and as a cached object; the setters keep both in
    /// step, and the getters build the object from the key on demand.
    /// </summary>
    public class clsNota_Fiscal_Propria_Volume_Item : ClasseBase
    {
        public Decimal Quantidade
        {
            set { this.myQuantidade = value; }
            get { return this.myQuantidade; }
        }

        /// <summary>
        /// The volume link is the one Inserir always requires.
        /// </summary>
        public clsNota_Fiscal_Propria_Volume Nota_Fiscal_Propria_Volume
        {
            set
            {
                this.myNota_Fiscal_Propria_Volume = value;
                // Only the key is persisted, so assigning a volume here is what decides the
                // @fivd_fiov_fkey sent on insert.
                this.myFivd_fiov_fkey = myNota_Fiscal_Propria_Volume?.ID;
            }
            
            get
            {
                // Loads only while nothing is cached and a key is known; a cached object is
                // returned as is until a setter or _Carregar_Campos replaces or clears it.
                if (this.myNota_Fiscal_Propria_Volume == null && this.myFivd_fiov_fkey != string.Empty)
                {
                    // An already open connection is shared with the child so the load runs on it
                    // and is left open for the caller.
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myNota_Fiscal_Propria_Volume = new clsNota_Fiscal_Propria_Volume(this.mySessao, this.myConexao);
                        this.myNota_Fiscal_Propria_Volume.ID = this.myFivd_fiov_fkey;
                        this.myNota_Fiscal_Propria_Volume.Carregar();
                    }
                    else
                    {
                        // With no open connection the child gets its own from the connection
                        // string, and that connection is closed again once the load is done.
                        this.myNota_Fiscal_Propria_Volume = new clsNota_Fiscal_Propria_Volume(this.mySessao, this.myConexao.String_Conexao);
                        this.myNota_Fiscal_Propria_Volume.ID = this.myFivd_fiov_fkey;
                        this.myNota_Fiscal_Propria_Volume.Carregar();
                        this.myNota_Fiscal_Propria_Volume.Conexao.Fechar();
                    }
                }

                return this.myNota_Fiscal_Propria_Volume;
            }
        }

        public clsNota_Fiscal_Propria_Item Nota_Fiscal_Propria_Item
        {
            set
            {
                this.myNota_Fiscal_Propria_Item = value;
                this.myFivd_fiot_fkey = myNota_Fiscal_Propria_Item?.Pkey;
            }

            get
            {
                // The item link is keyed by the child's Pkey, not its ID, in both setter and
                // getter.
                if (this.myNota_Fiscal_Propria_Item == null && this.myFivd_fiot_fkey != string.Empty)
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myNota_Fiscal_Propria_Item = new clsNota_Fiscal_Propria_Item(this.mySessao, this.myConexao);
                        this.myNota_Fiscal_Propria_Item.Pkey = this.myFivd_fiot_fkey;
                        this.myNota_Fiscal_Propria_Item.Carregar();
                    }
                    else
                    {
                        this.myNota_Fiscal_Propria_Item = new clsNota_Fiscal_Propria_Item(this.mySessao, this.myConexao.String_Conexao);
                        this.myNota_Fiscal_Propria_Item.Pkey = this.myFivd_fiot_fkey;
                        this.myNota_Fiscal_Propria_Item.Carregar();
                        this.myNota_Fiscal_Propria_Item.Conexao.Fechar();
                    }
                }

                return this.myNota_Fiscal_Propria_Item;
            }
        }

        public clsOrdem_Producao_Alocacao Ordem_Producao_Alocacao
        {
            set
            {
                this.myOrdem_Producao_Alocacao = value;

                // A null assignment clears the key to empty, so the getter will not try to reload
                // it.
                if (value != null)
                    myFivd_prhy_id = myOrdem_Producao_Alocacao.ID;
                else
                    myFivd_prhy_id = string.Empty;
            }

            get
            {
                // Whitespace keys count as absent here, so an empty column read by
                // _Carregar_Campos leaves the property null.
                if (this.myOrdem_Producao_Alocacao == null && !this.myFivd_prhy_id.IsNullOrWhiteSpace())
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myOrdem_Producao_Alocacao = new clsOrdem_Producao_Alocacao(this.mySessao, this.myConexao);
                        this.myOrdem_Producao_Alocacao.ID = this.myFivd_prhy_id;
                        this.myOrdem_Producao_Alocacao.Carregar();
                    }
                    else
                    {
                        this.myOrdem_Producao_Alocacao = new clsOrdem_Producao_Alocacao(this.mySessao, this.myConexao.String_Conexao);
                        this.myOrdem_Producao_Alocacao.ID = this.myFivd_prhy_id;
                        this.myOrdem_Producao_Alocacao.Carregar();
                        this.myOrdem_Producao_Alocacao.Conexao.Fechar();
                    }
                }

                return this.myOrdem_Producao_Alocacao;
            }
        }

        public clsPedido_Venda_Solicitacao_Liberacao_Item Pedido_Venda_Solicitacao_Liberacao_Item
        {
            set
            {
                // This release-item link is cached in myInvoice and keyed by myFivd_solbi_id.
                this.myInvoice = value;

                if (value != null)
                    myFivd_solbi_id = myInvoice.ID;
                else
                    myFivd_solbi_id = string.Empty;
            }

            get
            {
                if (this.myInvoice == null && !this.myFivd_solbi_id.IsNullOrWhiteSpace())
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myInvoice = new clsPedido_Venda_Solicitacao_Liberacao_Item(this.mySessao, this.myConexao);
                        this.myInvoice.ID = this.myFivd_solbi_id;
                        this.myInvoice.Carregar();
                    }
                    else
                    {
                        this.myInvoice = new clsPedido_Venda_Solicitacao_Liberacao_Item(this.mySessao, this.myConexao.String_Conexao);
                        this.myInvoice.ID = this.myFivd_solbi_id;
                        this.myInvoice.Carregar();
                        this.myInvoice.Conexao.Fechar();
                    }
                }

                return this.myInvoice;
            }
        }

        /// <summary>
        /// Empty until Inserir assigns a new GUID or Carregar reads one; Excluir, Carregar and
        /// Atualizar_Quantidade all parse it as a GUID.
        /// </summary>
        public string ID { get; set; } = String.Empty;
        public string Lote { get; set; } = String.Empty;
        public string Observacoes { get; set; } = String.Empty;
        public string Produto_Descricao { get; set; } = String.Empty;
        public string Produto_Apelido { get; set; } = String.Empty;

        #region Propriedades específicas
        private decimal myQuantidade = 0;
        /// <summary>
        /// Each key string starts empty, which the getters and Inserir treat as no link.
        /// </summary>
        private string myFivd_fiov_fkey = String.Empty;
        private clsNota_Fiscal_Propria_Volume myNota_Fiscal_Propria_Volume = null;
        private string myFivd_fiot_fkey = String.Empty;
        private clsNota_Fiscal_Propria_Item myNota_Fiscal_Propria_Item = null;
        private string myFivd_prhy_id = String.Empty;
        private clsOrdem_Producao_Alocacao myOrdem_Producao_Alocacao = null;
        private string myFivd_solbi_id = String.Empty;
        private clsPedido_Venda_Solicitacao_Liberacao_Item myInvoice = null;


        #endregion

        #region Construtores
        /// <summary>
        /// The three constructors differ only in how the base class gets its session and
        /// connection, matching the two ways the getters build linked objects.
        /// </summary>
        public clsNota_Fiscal_Propria_Volume_Item(clsSessao objSessao) : base(objSessao) { }
        public clsNota_Fiscal_Propria_Volume_Item(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsNota_Fiscal_Propria_Volume_Item(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region Métodos
        private void Salvar()
        {

        }


        /// <summary>
        /// Validates the keys, builds every parameter, then runs the insert; nothing is sent if
        /// validation fails.
        /// </summary>
        public void Inserir()
        {
            // The volume key is mandatory for every item.
            if (this.myFivd_fiov_fkey.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Nota Fiscal Própria Volume"));
            }

            // At least one of the other three links must be set; any one, or several together,
            // passes this check.
            if (this.myFivd_fiot_fkey.IsNullOrWhiteSpace() && this.myFivd_prhy_id.IsNullOrWhiteSpace() && myFivd_solbi_id.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Nota Fiscal Própria Item/OP Alocacao Item"));
            }

            Stored_Procedure SP = new Stored_Procedure("sp_clsNota_Fiscal_Propria_Volume_Item_Inserir");

            // Each call makes a new ID, so calling Inserir twice on one object inserts two rows
            // and the object keeps the second ID.
            this.ID = Guid.NewGuid().ToString();
            SP.Adicionar_Parametro("@fivd_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(this.ID), false);
            SP.Adicionar_Parametro("@fivd_fiov_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(this.myFivd_fiov_fkey), false);
            
            // Empty links are sent as DBNull rather than an empty string so the column is stored
            // as null.
            if(!this.myFivd_fiot_fkey.IsNullOrWhiteSpace())
                SP.Adicionar_Parametro("@fivd_fiot_fkey", SqlDbType.Char, this.myFivd_fiot_fkey, false);
            else
                SP.Adicionar_Parametro("@fivd_fiot_fkey", SqlDbType.Char, DBNull.Value, false);

            // This key and the one below are passed as strings under an Int type, leaving the
            // conversion to the parameter layer.
            if (!this.myFivd_prhy_id.IsNullOrWhiteSpace())
                SP.Adicionar_Parametro("@fivd_prhy_id", SqlDbType.Int, this.myFivd_prhy_id, false);
            else
                SP.Adicionar_Parametro("@fivd_prhy_id", SqlDbType.Int, DBNull.Value, false);
            
            if (!this.myFivd_solbi_id.IsNullOrWhiteSpace())
                SP.Adicionar_Parametro("@fivd_solbi_id", SqlDbType.Int, this.myFivd_solbi_id, false);
            else
                SP.Adicionar_Parametro("@fivd_solbi_id", SqlDbType.Int, DBNull.Value, false);

            SP.Adicionar_Parametro("@fivd_qty", SqlDbType.Decimal, this.Quantidade, false);
            SP.Adicionar_Parametro("@fivd_lote_numero", SqlDbType.VarChar, this.Lote, false);
            SP.Adicionar_Parametro("@fivd_memo", SqlDbType.VarChar, this.Observacoes, false);
            SP.Adicionar_Parametro("@fivd_prod_desc", SqlDbType.VarChar, this.Produto_Descricao, false);
            SP.Adicionar_Parametro("@fivd_prod_alia", SqlDbType.VarChar, this.Produto_Apelido, false);
            
            try
            {
                this.myConexao.Executar_Stored_Procedure(SP);
                // Marks the object as loaded only after the procedure succeeds; a failure is
                // rethrown through Erros.Traduzir_Erro.
                this.myCarregado = true;
            }
            catch (Exception Ex)
            {
                throw Erros.Traduzir_Erro(Ex);
            }

        }
        /// <summary>
        /// Deletes by ID alone and leaves the in-memory fields and cached links untouched.
        /// </summary>
        public void Excluir()
        {
            if (this.ID.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure SP = new Stored_Procedure("sp_clsNota_Fiscal_Propria_Volume_Item_Excluir");

            SP.Adicionar_Parametro("@fivd_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(this.ID), false);

            try
            {
                this.myConexao.Executar_Stored_Procedure(SP);
            }
            catch (Exception Ex)
            {
                throw Erros.Traduzir_Erro(Ex);
            }

        }
        /// <summary>
        /// Returns true when the row was found and copied into the fields, and false when no row
        /// matched, in which case the fields stay as they were.
        /// </summary>
        public bool Carregar()
        {
            if (String.IsNullOrWhiteSpace(this.ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure SP = new Stored_Procedure("sp_clsNota_Fiscal_Propria_Volume_Item_Carregar_ID");

            // Guid.Parse throws a FormatException before any database call if ID is not in GUID
            // form.
            SP.Adicionar_Parametro("@fivd_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);
            
            try
            {
                this.myConexao.Carregar_Stored_Procedure(SP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception Ex)
            {
                throw Erros.Traduzir_Erro(Ex);
            }

            // Only the first row of the first table is read; an empty result skips the copy.
            if (SP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(SP.Retorno_DataSet);
            }

            bool bRetorno = SP.Retorno_DataSet.Tables[0].Rows.Count > 0 ? true : false;
            // The DataSet is disposed once the row count has been taken, so it must not be read
            // after this point.
            SP.Retorno_DataSet.Dispose();
            SP = null;
            return bRetorno;
        }

        /// <summary>
        /// Copies columns from the first row and resets each cached link to null, so the next
        /// property read loads from the new key instead of returning an object for the old one.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            this.ID = dsQry.Tables[0].Rows[0]["fivd_pkey"].ToString();
            this.Lote = dsQry.Tables[0].Rows[0]["fivd_lote_numero"].ToString();
            this.Observacoes = dsQry.Tables[0].Rows[0]["fivd_memo"].ToString();
            // Convert.ToDecimal on a DBNull value throws InvalidCastException, so this column must
            // be non-null.
            Quantidade = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fivd_qty"]);
            this.myFivd_fiov_fkey = dsQry.Tables[0].Rows[0]["fivd_fiov_fkey"].ToString();
            this.myNota_Fiscal_Propria_Volume = null;
            // A null column becomes an empty string through DBNull.ToString, which the getters
            // treat as no link.
            this.myFivd_fiot_fkey = dsQry.Tables[0].Rows[0]["fivd_fiot_fkey"].ToString();
            this.myNota_Fiscal_Propria_Item = null;
            this.myFivd_prhy_id = dsQry.Tables[0].Rows[0]["fivd_prhy_id"].ToString();
            this.myOrdem_Producao_Alocacao = null;
            // Produto_Descricao and Produto_Apelido are not read here and keep whatever values
            // they held before.
            this.myFivd_solbi_id = dsQry.Tables[0].Rows[0]["fivd_solbi_id"].ToString();
            this.myInvoice = null;

        }

        /// <summary>
        /// Writes the new quantity to the stored row by ID; the Quantidade property on this object
        /// is not changed.
        /// </summary>
        public void Atualizar_Quantidade(decimal dQuantidade)
        {
            if (String.IsNullOrWhiteSpace(this.ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure SP = new Stored_Procedure("sp_clsNota_Fiscal_Propria_Volume_Item_Atualizar_Quantidade");
            SP.Adicionar_Parametro("@fivd_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);
            SP.Adicionar_Parametro("@fivd_qty", SqlDbType.Decimal, dQuantidade, false);

            // Unlike the other operations, a failure here reaches the caller as thrown, without
            // Erros.Traduzir_Erro.
            this.myConexao.Executar_Stored_Procedure(SP);
        }
        #endregion
    }
}
