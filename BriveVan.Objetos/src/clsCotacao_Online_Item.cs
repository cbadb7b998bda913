/*
 * Represents one line item of an online quotation and saves it through stored procedures. The item
 * holds descriptive product fields plus four foreign keys, one each to a parent quotation,
 * product, quotation type and linked purchase requisition, each kept as a raw key beside a related
 * object that is loaded on first read. Carregar reads one row by ID and copies it in through
 * _Carregar_Campos, which clears the cached related objects so they reload from the new keys.
 * Salvar inserts when ID is empty and stores the returned key as ID; otherwise it updates.
 * Vincular_Requisicao and Desvincular_Requisicao change the link in the database first and only
 * then update the local cache.
 */
#nullable disable
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using System;
using System.Collections.Generic;
using System.Data;

namespace BriveVan.Objetos
{
    /// <summary>
    /// The myConexao, mySessao, myCarregado and myFechar_Conexao members used below are inherited
    /// from ClasseBase, because this class does not declare them.
    /// </summary>
    public class clsCotacao_Online_Item : ClasseBase
    {
        /// <summary>
        /// ID is a string but is sent as SqlDbType.Int by most calls. An empty or whitespace value
        /// means the item has not been saved yet, and Salvar uses that to choose between insert and
        /// update.
        /// </summary>
        public string ID { get; set; } = string.Empty;
        /// <summary>
        /// This raw parent key is empty when no parent is set. Carregar_Todos requires it, and
        /// Salvar sends it only on insert.
        /// </summary>
        private string myConit_ctonl_id = string.Empty;
        private clsCotacao_Online myCotacao_Online;
        private string myConit_prod_fkey = string.Empty;
        private clsProduto myProduto;
        private string myConit_contp_id = string.Empty;
        private clsCotacao_Online_Tipo myCotacao_Online_Tipo;
        public string Produto_Codigo { get; set; } = string.Empty;
        public string Produto_Descricao { get; set; } = string.Empty;
        public string Produto_Observacao { get; set; } = string.Empty;
        public string Produto_Unidade_Medida { get; set; } = string.Empty;
        public decimal Produto_Quantidade { get; set; }
        public int Produto_Prazo_Dias { get; set; }
        /// <summary>
        /// Contador is filled only from conit_contador in _Carregar_Campos and is never sent by
        /// Salvar.
        /// </summary>
        public int Contador { get; internal set; }
        /// <summary>
        /// int.MinValue marks "no linked requisition". _Carregar_Campos maps a DBNull column to
        /// this value, and Salvar maps it back to DBNull on insert.
        /// </summary>
        private int myConit_requ_id = int.MinValue;
        private clsRequisicao_Compra myRequisicao_Compra_Vinculada;
        /// <summary>
        /// The list starts empty, and the Anexos getter fills it on first read.
        /// </summary>
        private List<clsCotacao_Online_Itens_Anexos> myAnexos = new List<clsCotacao_Online_Itens_Anexos>();
        public clsRequisicao_Compra Requisicao_Compra_Vinculada
        {
            get
            {
                // The getter loads only when nothing is cached and a key exists. Once loaded, the
                // object stays cached until the setter or _Carregar_Campos replaces it.
                if (this.myRequisicao_Compra_Vinculada == null && this.myConit_requ_id != int.MinValue)
                {
                    // If the shared connection is open, the related object reuses it. Otherwise
                    // the object is built from the connection string, and the connection it opened
                    // is closed right after loading.
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myRequisicao_Compra_Vinculada = new clsRequisicao_Compra(mySessao, this.myConexao)
                        {
                            ID = this.myConit_requ_id
                        };
                        this.myRequisicao_Compra_Vinculada.Carregar();
                    }
                    else
                    {
                        this.myRequisicao_Compra_Vinculada = new clsRequisicao_Compra(mySessao, this.myConexao.String_Conexao)
                        {
                            ID = this.myConit_requ_id
                        };
                        this.myRequisicao_Compra_Vinculada.Carregar();
                        // This closes only the connection the new object opened from the string.
                        // This item's own connection is left as it was.
                        this.myRequisicao_Compra_Vinculada.Conexao.Fechar();
                    }
                }
                return this.myRequisicao_Compra_Vinculada;
            }
            set
            {
                // The setter keeps the raw key in step with the object. For example, assigning a
                // requisition whose ID is 42 sets the key to 42, and assigning null resets it to
                // int.MinValue.
                this.myRequisicao_Compra_Vinculada = value;
                if (value != null)
                    this.myConit_requ_id = this.myRequisicao_Compra_Vinculada.ID;
                else
                    this.myConit_requ_id = int.MinValue;
            }
        }




        public clsCotacao_Online Cotacao_Online
        {
            get
            {
                // The same lazy pattern is used here, with an empty string as the "no key" marker
                // instead of int.MinValue.
                if (this.myCotacao_Online == null && !this.myConit_ctonl_id.IsNullOrWhiteSpace())
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myCotacao_Online = new clsCotacao_Online(mySessao, this.myConexao);
                        this.myCotacao_Online.ID = this.myConit_ctonl_id;
                        this.myCotacao_Online.Carregar();
                    }
                    else
                    {
                        this.myCotacao_Online = new clsCotacao_Online(mySessao, this.myConexao.String_Conexao);
                        this.myCotacao_Online.ID = this.myConit_ctonl_id;
                        this.myCotacao_Online.Carregar();
                        this.myCotacao_Online.Conexao.Fechar();
                    }
                }
                return this.myCotacao_Online;
            }
            set
            {
                this.myCotacao_Online = value;
                if (value != null)
                    this.myConit_ctonl_id = this.myCotacao_Online.ID;
                else
                    this.myConit_ctonl_id = string.Empty;
            }
        }

        public clsProduto Produto
        {
            get
            {
                if (this.myProduto == null && !this.myConit_prod_fkey.IsNullOrWhiteSpace())
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myProduto = new clsProduto(mySessao, this.myConexao);
                        this.myProduto.Pkey = this.myConit_prod_fkey;
                        this.myProduto.Carregar();
                    }
                    else
                    {
                        this.myProduto = new clsProduto(mySessao, this.myConexao.String_Conexao);
                        this.myProduto.Pkey = this.myConit_prod_fkey;
                        this.myProduto.Carregar();
                        this.myProduto.Conexao.Fechar();
                    }
                }
                return this.myProduto;
            }
            set
            {
                // Assigning a product copies its Pkey into the stored key. That key is what Salvar
                // sends as @conit_prod_fkey.
                this.myProduto = value;
                if (value != null)
                    this.myConit_prod_fkey = this.myProduto.Pkey;
                else
                    this.myConit_prod_fkey = string.Empty;
            }
        }

        public clsCotacao_Online_Tipo Cotacao_Online_Tipo
        {
            get
            {
                if (this.myCotacao_Online_Tipo == null && !this.myConit_contp_id.IsNullOrWhiteSpace())
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myCotacao_Online_Tipo = new clsCotacao_Online_Tipo(mySessao, this.myConexao);
                        this.myCotacao_Online_Tipo.ID = this.myConit_contp_id;
                        this.myCotacao_Online_Tipo.Carregar();
                    }
                    else
                    {
                        this.myCotacao_Online_Tipo = new clsCotacao_Online_Tipo(mySessao, this.myConexao.String_Conexao);
                        this.myCotacao_Online_Tipo.ID = this.myConit_contp_id;
                        this.myCotacao_Online_Tipo.Carregar();
                        this.myCotacao_Online_Tipo.Conexao.Fechar();
                    }
                }
                return this.myCotacao_Online_Tipo;
            }
            set
            {
                // Assigning null clears the type key to empty, so Salvar then sends DBNull for
                // @conit_contp_id.
                this.myCotacao_Online_Tipo = value;
                if (value != null)
                    this.myConit_contp_id = this.myCotacao_Online_Tipo.ID;
                else
                    this.myConit_contp_id = string.Empty;
            }
        }

        public List<clsCotacao_Online_Itens_Anexos> Anexos
        {
            get
            {
                // The load runs only while the list is empty. An item with no attachments
                // therefore queries again on every read, and it throws if ID is empty.
                if (this.myAnexos.Count == 0)
                    _Carregar_Anexos();
                return this.myAnexos;
            }
        }

        public clsCotacao_Online_Item(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsCotacao_Online_Item(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsCotacao_Online_Item(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Exclui o item atual da cotação online.
        /// </summary>
        public void Excluir()
        {
            // A delete needs a saved item. ID keeps its value after the call, and any database
            // error is rethrown through Erros.Traduzir_Erro.
            if (string.IsNullOrWhiteSpace(this.ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(this.ID)));

            Stored_Procedure objSql = new Stored_Procedure("sp_clsCotacao_Online_Item_Excluir");
            objSql.Adicionar_Parametro("@conit_id", SqlDbType.Int, this.ID);
            try
            {
                this.myConexao.Executar_Stored_Procedure(objSql);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }


        public void Salvar()
        {
            Stored_Procedure objSql;

            // The insert branch is the only place the parent key and the requisition link are
            // sent. The update call passes neither of them.
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                objSql = new Stored_Procedure("sp_clsCotacao_Online_Item_Salvar_Inserir");
                objSql.Adicionar_Parametro("@conit_ctonl_id", SqlDbType.Int, this.myConit_ctonl_id, false);
                // The @chave return parameter receives the new row key, which is read from
                // Retorno_Valor after the call succeeds.
                objSql.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                // A sentinel key becomes DBNull, so a new item can be saved without a linked
                // requisition.
                if (this.myConit_requ_id != int.MinValue)
                    objSql.Adicionar_Parametro("@conit_requ_id", SqlDbType.Int, this.myRequisicao_Compra_Vinculada.ID, false);
                else
                    objSql.Adicionar_Parametro("@conit_requ_id", SqlDbType.Int, DBNull.Value, false);
            }
            else
            {
                objSql = new Stored_Procedure("sp_clsCotacao_Online_Item_Salvar_Atualizar");
                objSql.Adicionar_Parametro("@conit_id", SqlDbType.Int, this.ID);
            }

            // The product key is taken from the stored key; with no key set, the column is sent
            // as null.
            if (!this.myConit_prod_fkey.IsNullOrWhiteSpace())
                objSql.Adicionar_Parametro("@conit_prod_fkey", SqlDbType.Char, this.myConit_prod_fkey, false);
            else
                objSql.Adicionar_Parametro("@conit_prod_fkey", SqlDbType.Char, DBNull.Value, false);

            // The quotation type key follows the same rule as the product key: an empty key is
            // sent as DBNull.
            if (!this.myConit_contp_id.IsNullOrWhiteSpace())
                objSql.Adicionar_Parametro("@conit_contp_id", SqlDbType.Int, this.myConit_contp_id, false);
            else
                objSql.Adicionar_Parametro("@conit_contp_id", SqlDbType.Int, DBNull.Value, false);

            // The descriptive fields, quantity and days are always sent. Empty strings go through
            // as they are, not as null.
            objSql.Adicionar_Parametro("@conit_prod_codigo", SqlDbType.VarChar, this.Produto_Codigo, false);
            objSql.Adicionar_Parametro("@conit_prod_descricao", SqlDbType.VarChar, this.Produto_Descricao, false);
            objSql.Adicionar_Parametro("@conit_prod_observacoes", SqlDbType.VarChar, this.Produto_Observacao, false);
            objSql.Adicionar_Parametro("@conit_prod_un", SqlDbType.VarChar, this.Produto_Unidade_Medida, false);
            objSql.Adicionar_Parametro("@conit_quantidade", SqlDbType.Decimal, this.Produto_Quantidade, false);
            objSql.Adicionar_Parametro("@conit_prazo_dias", SqlDbType.Int, this.Produto_Prazo_Dias, false);
            try
            {
                this.myConexao.Executar_Stored_Procedure(objSql);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // ID is still empty here only on the insert path. For example, a returned key of 105
            // sets ID to "105", so the next Salvar takes the update branch.
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                this.ID = objSql.Retorno_Valor.ToString();
                this.myCarregado = true;
            }
        }

        /// <summary>
        /// Vincula a requisição de compra enviada pelo cliente ao item atual.
        /// </summary>
        /// <param name="objRequisicao">Requisição de compra a ser vinculada.</param>
        public void Vincular_Requisicao(clsRequisicao_Compra objRequisicao, bool bPermitir_Revincular = false)
        {
            // Linking needs a saved item and a requisition whose ID is not the int.MinValue
            // sentinel. A null requisition is reported under the Requisicao_Compra_Vinculada name.
            if (string.IsNullOrWhiteSpace(this.ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(this.ID)));

            if (objRequisicao == null || objRequisicao.ID == int.MinValue)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(this.Requisicao_Compra_Vinculada)));

            Stored_Procedure objSql = new Stored_Procedure("sp_clsCotacao_Online_Item_Vincular_Requisicao");
            objSql.Adicionar_Parametro("@conit_id", SqlDbType.Int, this.ID);
            objSql.Adicionar_Parametro("@conit_requ_id", SqlDbType.Int, objRequisicao.ID);
            // The flag is passed to the procedure unchanged and defaults to false.
            objSql.Adicionar_Parametro("@Permitir_Revincular", SqlDbType.Bit, bPermitir_Revincular);
            try
            {
                this.myConexao.Executar_Stored_Procedure(objSql);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            // The cache is updated only after the procedure succeeds. If the call throws, the
            // local link keeps its previous value.
            this.Requisicao_Compra_Vinculada = objRequisicao;
        }

        /// <summary>
        /// Desvincula qualquer requisição de compra vinculada ao item atual.
        /// </summary>
        public void Desvincular_Requisicao()
        {
            if (string.IsNullOrWhiteSpace(this.ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(this.ID)));

            // Unlinking reuses the linking procedure, sending DBNull as the requisition and not
            // sending @Permitir_Revincular.
            Stored_Procedure objSql = new Stored_Procedure("sp_clsCotacao_Online_Item_Vincular_Requisicao");
            objSql.Adicionar_Parametro("@conit_id", SqlDbType.Int, this.ID);
            objSql.Adicionar_Parametro("@conit_requ_id", SqlDbType.Int, DBNull.Value);
            try
            {
                this.myConexao.Executar_Stored_Procedure(objSql);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            // Setting null through the property also resets the raw key to int.MinValue.
            this.Requisicao_Compra_Vinculada = null;
        }

        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(this.ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(this.ID)));

            var objSql = new Stored_Procedure("sp_clsCotacao_Online_Itens_Carregar_ID");
            // Here the ID is sent as VarChar, while Excluir, Salvar and the link calls send it as
            // Int.
            objSql.Adicionar_Parametro("@ID", SqlDbType.VarChar, this.ID);
            try
            {
                this.myConexao.Carregar_Stored_Procedure(objSql, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            // When no row matches, the fields are left untouched and the method returns false.
            if (objSql.Retorno_DataSet.Tables[0].Rows.Count > 0)
                _Carregar_Campos(objSql.Retorno_DataSet);

            var bRetorno = objSql.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The dataset is disposed only after its row has been copied into the fields and the
            // result computed.
            objSql.Retorno_DataSet.Dispose();
            objSql = null;
            return bRetorno;
        }

        public DataTable Carregar_Todos()
        {
            // Reads the stored quotation key, not the property, so the lazy getter does not run
            // here.
            if (string.IsNullOrWhiteSpace(myConit_ctonl_id))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(this.ID)));

            Stored_Procedure objSql = new Stored_Procedure("sp_clsCotacao_Online_Itens_Carregar_Todos");
            objSql.Adicionar_Parametro("@ctonl_id", SqlDbType.VarChar, myConit_ctonl_id);
            try
            {
                // The procedure runs here inside the try, and errors from this call are
                // translated.
                this.myConexao.Executar_Stored_Procedure(objSql);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            // This second call is what fills Retorno_DataSet, which the method returns. It sits
            // outside the try, so its errors propagate untranslated.
            this.myConexao.Carregar_Stored_Procedure(objSql, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            // Closes this object's connection after loading only when this object created it; a
            // connection shared with the caller stays open.
            if (this.myFechar_Conexao)
                this.myConexao.Fechar();

            // Only the first table is returned. The dataset is not disposed here because the
            // returned table belongs to it.
            return objSql.Retorno_DataSet.Tables[0];
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            // _Carregar_Campos reads only row 0, so callers must first check that at least one row
            // exists, as Carregar does.
            this.myCarregado = true;
            this.ID = dsQry.Tables[0].Rows[0]["conit_id"].ToString();
            myConit_ctonl_id = dsQry.Tables[0].Rows[0]["conit_ctonl_id"].ToString();
            // Each cached related object is cleared next to its new key, so the lazy getters
            // reload against the freshly read keys instead of returning stale objects.
            myCotacao_Online = null;
            this.myConit_prod_fkey = dsQry.Tables[0].Rows[0]["conit_prod_fkey"].ToString();
            this.myProduto = null;
            this.myConit_contp_id = dsQry.Tables[0].Rows[0]["conit_contp_id"].ToString();
            this.myCotacao_Online_Tipo = null;
            this.Produto_Codigo = dsQry.Tables[0].Rows[0]["conit_prod_codigo"].ToString();
            this.Produto_Descricao = dsQry.Tables[0].Rows[0]["conit_prod_descricao"].ToString();
            this.Produto_Observacao = dsQry.Tables[0].Rows[0]["conit_prod_observacoes"].ToString();
            this.Produto_Unidade_Medida = dsQry.Tables[0].Rows[0]["conit_prod_un"].ToString();
            // Quantity, days and counter are converted directly, while the text fields go through
            // ToString.
            this.Produto_Quantidade = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["conit_quantidade"]);
            this.Produto_Prazo_Dias = Convert.ToInt32(dsQry.Tables[0].Rows[0]["conit_prazo_dias"]);
            this.Contador = Convert.ToInt32(dsQry.Tables[0].Rows[0]["conit_contador"]);

            // A null requisition column becomes the int.MinValue sentinel, matching the "no link"
            // rule used by the getter and by Salvar.
            if (!dsQry.Tables[0].Rows[0]["conit_requ_id"].Equals(DBNull.Value))
                this.myConit_requ_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["conit_requ_id"]);
            else
                this.myConit_requ_id = int.MinValue;

            // This cache is cleared last, so the next read of Requisicao_Compra_Vinculada loads
            // from the key set just above.
            this.myRequisicao_Compra_Vinculada = null;
        }

        private void _Carregar_Anexos()
        {
            if (string.IsNullOrWhiteSpace(this.ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(this.ID)));
            // The procedure returns attachment keys. Each attachment is then loaded one by one
            // through its own Carregar, using this item's connection.
            Stored_Procedure objSql = new Stored_Procedure("sp_clsCotacao_Online_Item_Carregar_Anexos");
            objSql.Adicionar_Parametro("@coiax_conit_id", SqlDbType.Int, this.ID);
            this.myConexao.Carregar_Stored_Procedure(objSql, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            // Rows are appended without clearing the list first. Duplicates are avoided only
            // because the Anexos getter calls this while the list is empty.
            foreach( DataRow dtrAnexo in objSql.Retorno_DataSet.Tables[0].Rows)
            {
                var objAnexo = new clsCotacao_Online_Itens_Anexos(this.mySessao,this.myConexao);
                objAnexo.ID = dtrAnexo["coiax_id"].ToString();
                objAnexo.Carregar();
                this.myAnexos.Add(objAnexo);
            }
        }
        /// <summary>
        /// Pega os anexos do item atual
        /// </summary>
        /// <returns>Conjunto de anexos</returns>
        public System.Data.DataSet Pegar_Anexos()
        {
            // The raw dataset comes from a different procedure and is returned as it is. myAnexos
            // is not touched, and disposing the dataset is left to the caller.
            if (string.IsNullOrWhiteSpace(this.ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(this.ID)));
            Stored_Procedure objSql = new Stored_Procedure("sp_clsCotacao_Online_Item_Pegar_Anexos");
            objSql.Adicionar_Parametro("@coiax_conit_id", SqlDbType.Int, this.ID);
            this.myConexao.Carregar_Stored_Procedure(objSql, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            return objSql.Retorno_DataSet;
        }
    }
}
