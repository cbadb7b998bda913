/// <summary>
/// Classe gerada.
/// Tabela do Banco de Dados: buoi_buyo_item
/// </summary>
/// <remarks>
/// Histórico:
/// 34375 Corrigidas propriedades de carregamento.
/// 36092 Inserido campo Vincular requisição e carregamento na classe.
/// </remarks>

using System;
using CALTARIX.Extensions;
using CALTARIX.Funcoes;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Data object for one row of table buoi_buyo_item. Every read and write goes through stored
    /// procedures on myConexao. Pkey and ID are the two ways to identify a row. Related purchase
    /// order, product, sales order item and project are kept as raw keys and loaded only when their
    /// properties are first read.
    /// </summary>
    public class clsPedido_Compra_Item : ClasseBase
    {
        #region Construtores
        public clsPedido_Compra_Item(clsSessao objSessao) : base(objSessao) { }

        public clsPedido_Compra_Item(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public clsPedido_Compra_Item(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region Métodos
        /// <summary>
        /// Deletes the row by ID only. An item that has a Pkey but no loaded ID is refused, so call
        /// Carregar first when only the Pkey is known.
        /// </summary>
        public void Excluir()
        {
            // int.MinValue is the "not set" value that ID starts with.
            if (ID == int.MinValue)
            {
                // The missing-field exception is passed through Traduzir_Erro, and whatever that
                // call returns is what gets thrown.
                throw (CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID")));
            }

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsPedido_Compra_Item_Excluir");
            objSP.Adicionar_Parametro("@buoi_id", System.Data.SqlDbType.Int, ID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw (CALTARIX.Exceptions.Erros.Traduzir_Erro(ex));
            }
        }

        /// <summary>
        /// Inserts when Pkey is blank and updates otherwise. On a successful insert the generated
        /// key is written back to Pkey, so calling Salvar again on the same object updates that row
        /// instead of inserting a second one.
        /// </summary>
        public void Salvar()
        {
            CALTARIX.Stored_Procedure objSP;
            // Only the insert branch sends the owning order, the product, the sales order item
            // link and the requisition link. An update cannot change these columns through this
            // method.
            if (string.IsNullOrWhiteSpace(this.Pkey))
            {
                objSP = new CALTARIX.Stored_Procedure("sp_clsPedido_Compra_Item_Salvar_Inserir");
                // The new key comes back through the @chave return parameter, declared as Char of
                // length 15. It is read after execution from objSP.Retorno_Valor.
                objSP.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Char, 15);
                // The code reads the backing fields myPedido_Compra and myProduto directly, not
                // the lazy getters. Both objects must therefore have been assigned through the
                // Pedido_Compra and Produto setters before a new item is inserted.
                objSP.Adicionar_Parametro("@buoi_buyo_fkey", System.Data.SqlDbType.Char, myPedido_Compra.Pkey, false);
                objSP.Adicionar_Parametro("@buoi_prod_fkey", System.Data.SqlDbType.Char, myProduto.Pkey, false);
                objSP.Adicionar_Parametro("@buoi_pumc_fkey", System.Data.SqlDbType.UniqueIdentifier, DBNull.Value, false);
                objSP.Adicionar_Parametro("@buoi_proq_id_atendido", System.Data.SqlDbType.Int, DBNull.Value, false);
                objSP.Adicionar_Parametro("@buoi_sc_atendida", System.Data.SqlDbType.VarChar, DBNull.Value, false);
                // The sales order item key must be a GUID string when present. Guid.Parse throws
                // FormatException for any other text before the procedure runs. A blank key is
                // sent as DBNull.
                if (myBuoi_seli_fkey.IsNullOrWhiteSpace() == false)
                {
                    objSP.Adicionar_Parametro("@buoi_seli_fkey", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse(myBuoi_seli_fkey), false);
                }
                else
                {
                    objSP.Adicionar_Parametro("@buoi_seli_fkey", System.Data.SqlDbType.UniqueIdentifier, DBNull.Value, false);
                }
                objSP.Adicionar_Parametro("@buoi_indicador_observacoes", System.Data.SqlDbType.VarChar, string.Empty, false);
                objSP.Adicionar_Parametro("@buoi_indicador_auditado", System.Data.SqlDbType.Bit, false, false);
                // Same GUID rule for the requisition key, which only
                // Preencher_Vinculacao_Requisicao_Compra can fill.
                if (Vincular_Requisicao_requ_pkey.IsNullOrWhiteSpace() == false)
                {
                    objSP.Adicionar_Parametro("@Vincular_Requisicao_requ_pkey", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse(Vincular_Requisicao_requ_pkey), false);
                }
                else
                {
                    objSP.Adicionar_Parametro("@Vincular_Requisicao_requ_pkey", System.Data.SqlDbType.UniqueIdentifier, DBNull.Value, false);
                }
            }
            else
            {
                // The update identifies the row by Pkey alone. ID is not sent, even when it is
                // set.
                objSP = new CALTARIX.Stored_Procedure("sp_clsPedido_Compra_Item_Salvar_Atualizar");
                objSP.Adicionar_Parametro("@buoi_pkey", System.Data.SqlDbType.Char, this.Pkey, false);
            }
            // From here on, the parameters are shared by insert and update, so both procedures
            // receive the same prices, taxes, dates and type.
            objSP.Adicionar_Parametro("@buoi_indicador_buoi_fkey", System.Data.SqlDbType.Char, Buoi_indicador_buoi_fkey, true);
            objSP.Adicionar_Parametro("@buoi_indicador_unitario", System.Data.SqlDbType.Decimal, Buoi_indicador_unitario, false);

            // Ordem is sent as text built by Texto.Preencher_Zeros with a length argument of 3.
            // _Carregar_Campos reads it back with Convert.ToInt32, so a stored text such as "007"
            // becomes 7 again.
            objSP.Adicionar_Parametro("@buoi_sequ", System.Data.SqlDbType.Char, Texto.Preencher_Zeros(Ordem.ToString(), 3), false);
            objSP.Adicionar_Parametro("@buoi_unit_pric", System.Data.SqlDbType.Decimal, this.Unitario_Sem_Desconto, false);
            objSP.Adicionar_Parametro("@buoi_unit_pric_final", System.Data.SqlDbType.Decimal, this.Unitario, false);
            objSP.Adicionar_Parametro("@buoi_unit_moeda_estrangeira", System.Data.SqlDbType.Decimal, this.Unitario_Moeda_Estrangeira, false);
            objSP.Adicionar_Parametro("@buoi_qty", System.Data.SqlDbType.Decimal, this.Quantidade, false);
            // The stored total is computed here from the price before discount, not from Unitario.
            // For example, Quantidade 2.5 and Unitario_Sem_Desconto 10.00 send 25.000, whatever
            // the discount is.
            objSP.Adicionar_Parametro("@buoi_tota_pric", System.Data.SqlDbType.Decimal, (this.Quantidade * this.Unitario_Sem_Desconto), false);
            objSP.Adicionar_Parametro("@buoi_tota_tax2", System.Data.SqlDbType.Decimal, this.IPI_Valor, false);
            objSP.Adicionar_Parametro("@buoi_disc_valu", System.Data.SqlDbType.Decimal, this.Desconto_Percentual, false);
            objSP.Adicionar_Parametro("@buoi_tota_disc_valu", System.Data.SqlDbType.Decimal, this.Desconto_Valor, false);
            objSP.Adicionar_Parametro("@buoi_tax2_valu", System.Data.SqlDbType.Decimal, this.IPI_Aliquota, false);
            objSP.Adicionar_Parametro("@buoi_deli_date", System.Data.SqlDbType.DateTime, this.Data_Entrega, false);
            // The destination is stored as one letter: Venda V, Estoque E, Uso_Interno I. Any
            // other enum value, such as one produced by a cast, is written as V. _Carregar_Campos
            // applies the reverse mapping with the same fallback to Venda.
            if (Observacoes_Tipo == ePedido_Compra_Item_Obs_Tipo.Venda)
            {
                objSP.Adicionar_Parametro("@buoi_type", System.Data.SqlDbType.Char, "V", false);
            }
            else if (Observacoes_Tipo == ePedido_Compra_Item_Obs_Tipo.Estoque)
            {
                objSP.Adicionar_Parametro("@buoi_type", System.Data.SqlDbType.Char, "E", false);
            }
            else if (Observacoes_Tipo == ePedido_Compra_Item_Obs_Tipo.Uso_Interno)
            {
                objSP.Adicionar_Parametro("@buoi_type", System.Data.SqlDbType.Char, "I", false);
            }
            else
            {
                objSP.Adicionar_Parametro("@buoi_type", System.Data.SqlDbType.Char, "V", false);
            }

            objSP.Adicionar_Parametro("@buoi_sell_code", System.Data.SqlDbType.VarChar, this.Documento_Atendido, false);
            objSP.Adicionar_Parametro("@buoi_tax1_rate", System.Data.SqlDbType.Decimal, this.ICMS_Aliquota, false);
            objSP.Adicionar_Parametro("@buoi_prod_desc", System.Data.SqlDbType.VarChar, this.Descricao_Produto, false);
            objSP.Adicionar_Parametro("@buoi_part_numb", System.Data.SqlDbType.Char, this.Part_Number, false);
            // The column holds the reduction, not the base percentage. A base of 80 is stored as
            // 100 - 80 = 20, and _Carregar_Campos turns 20 back into 80.
            objSP.Adicionar_Parametro("@buoi_tax1_redu", System.Data.SqlDbType.Decimal, (100 - this.ICMS_Base_Calculo_Percentual), false);
            objSP.Adicionar_Parametro("@buoi_memo", System.Data.SqlDbType.VarChar, this.Observacoes, false);
            objSP.Adicionar_Parametro("@buoi_peso_liquido_unitario", System.Data.SqlDbType.Decimal, this.Peso_Liquido_Unitario, false);
            objSP.Adicionar_Parametro("@buoi_perc_iva", System.Data.SqlDbType.Decimal, this.ICMS_ST_IVA, false);
            objSP.Adicionar_Parametro("@buoi_icms_valor_base_subst_trib", System.Data.SqlDbType.Money, this.ICMS_ST_Valor_Base, false);
            objSP.Adicionar_Parametro("@buoi_icms_valor_subst_trib", System.Data.SqlDbType.Money, this.ICMS_ST_Valor, false);
            objSP.Adicionar_Parametro("@buoi_frete", System.Data.SqlDbType.Decimal, this.Valor_Frete_Rateado, false);
            objSP.Adicionar_Parametro("@buoi_desp_acess", System.Data.SqlDbType.Decimal, this.Valor_Despesas_Acessorias_Rateada, false);
            objSP.Adicionar_Parametro("@buoi_seguro", System.Data.SqlDbType.Decimal, this.Valor_Seguro_Rateado, false);
            objSP.Adicionar_Parametro("@buoi_desconto_rateado", System.Data.SqlDbType.Decimal, this.Valor_Desconto_Rateado, false);
            // When no supplier date was set (DateTime.MinValue), the supplier date column gets the
            // item's Data_Entrega. After a reload, both dates therefore hold the same value.
            if (this.Data_Entrega_Fornecedor == DateTime.MinValue)
            {
                objSP.Adicionar_Parametro("@buoi_data_entrega_forn", System.Data.SqlDbType.DateTime, this.Data_Entrega, false);
            }
            else
            {
                objSP.Adicionar_Parametro("@buoi_data_entrega_forn", System.Data.SqlDbType.DateTime, this.Data_Entrega_Fornecedor, false);
            }
            // The project ID is held as a string. A blank one is sent as DBNull, so an item
            // without a project saves with a null column.
            if (string.IsNullOrWhiteSpace(myBuoi_proj_id) == false)
            {
                objSP.Adicionar_Parametro("@buoi_proj_id", System.Data.SqlDbType.Int, myBuoi_proj_id, false);
            }
            else
            {
                objSP.Adicionar_Parametro("@buoi_proj_id", System.Data.SqlDbType.Int, DBNull.Value, false);
            }

            try
            {
                // Database errors are rethrown through Traduzir_Erro. If an insert fails, Pkey
                // stays blank and the object is still treated as new.
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw (CALTARIX.Exceptions.Erros.Traduzir_Erro(ex));
            }

            // This check still sees the blank Pkey of an insert, because Pkey is assigned only
            // inside this block.
            if (string.IsNullOrWhiteSpace(this.Pkey))
            {
                this.Pkey = (objSP.Retorno_Valor).ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Loads one row into this object and returns true when a row was found. When nothing
        /// matches, it returns false and leaves every field as it was.
        /// </summary>
        public bool Carregar()
        {
            // Pkey.Trim() needs a non-null Pkey. The call is refused only when both identifiers
            // are unset.
            if ((this.Pkey.Trim() == string.Empty && ID == Int32.MinValue))
            {
                throw (CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID ou Pkey")));
            }

            CALTARIX.Stored_Procedure objSP;
            // Any ID of zero or more wins, even if Pkey is also set. The Pkey procedure is used
            // only while ID is negative, which includes the default int.MinValue.
            if (ID >= 0)
            {
                objSP = new CALTARIX.Stored_Procedure("sp_clsPedido_Compra_Item_Carregar_ID");
                objSP.Adicionar_Parametro("@buoi_id", System.Data.SqlDbType.Int, this.ID, false);
            }
            else
            {
                objSP = new CALTARIX.Stored_Procedure("sp_clsPedido_Compra_Item_Carregar_Pkey");
                objSP.Adicionar_Parametro("@buoi_pkey", System.Data.SqlDbType.Char, this.Pkey, false);
            }

            try
            {
                // The result is asked for as a DataSet, and the code below reads its first table.
                myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.CALTARIX_DataSet);
            }
            catch (Exception ex)
            {
                throw (CALTARIX.Exceptions.Erros.Traduzir_Erro(ex));
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            // The row count is read before the DataSet is disposed, because the table can no
            // longer be used afterwards.
            bool b = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return b;
        }

        /// <summary>
        /// Copies the first row of the first table into the object. Callers must make sure that row
        /// exists. Extra rows are ignored.
        /// </summary>
        private void _Carregar_Campos(System.Data.DataSet dsQry)
        {
            // myCarregado is set first, before any conversion. A conversion failure further down
            // leaves the object flagged as loaded with only some fields filled.
            myCarregado = true;
            this.Pkey = dsQry.Tables[0].Rows[0]["buoi_pkey"].ToString();
            this.ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["buoi_id"]);
            myBuoi_buyo_fkey = dsQry.Tables[0].Rows[0]["buoi_buyo_fkey"].ToString();
            // The cached related objects are cleared next to each new key. The lazy getters then
            // fetch the records that match the loaded keys, not objects left over from an earlier
            // load.
            myPedido_Compra = null;
            this.Ordem = Convert.ToInt32(dsQry.Tables[0].Rows[0]["buoi_sequ"].ToString());
            myBuoi_prod_fkey = dsQry.Tables[0].Rows[0]["buoi_prod_fkey"].ToString();
            myProduto = null;
            // DBNull.ToString() gives an empty string, so a null link column becomes an empty key.
            // The Pedido_Venda_Item getter then skips loading.
            myBuoi_seli_fkey = dsQry.Tables[0].Rows[0]["buoi_seli_fkey"].ToString();
            myPedido_Venda_Item = null;
            // Convert.ToDecimal and Convert.ToDateTime throw InvalidCastException on DBNull. Every
            // column read this way must be non-null in the returned row.
            this.Unitario_Sem_Desconto = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["buoi_unit_pric"]);
            this.Unitario = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["buoi_unit_pric_final"]);
            this.Unitario_Moeda_Estrangeira = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["buoi_unit_moeda_estrangeira"]);
            this.Quantidade = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["buoi_qty"]);
            this.Quantidade_Cancelada = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["buoi_canc_qty"]);
            this.Quantidade_Entregue = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["buoi_deli_qty"]);
            this.Data_Entrega = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["buoi_deli_date"]);
            this.Data_Entrega_Original = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["buoi_orig_deli_date"]);
            this.Data_Entrega_Fornecedor = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["buoi_data_entrega_forn"]);
            this.Data_Entrega_Fornecedor_Original = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["buoi_data_entrega_orig_forn"]);
            this.IPI_Aliquota = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["buoi_tax2_valu"]);
            this.IPI_Valor = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["buoi_tota_tax2"]);
            this.ICMS_Aliquota = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["buoi_tax1_rate"]);
            // Reverses the transformation made by Salvar, turning the stored reduction back into
            // the base percentage.
            this.ICMS_Base_Calculo_Percentual = 100 - Convert.ToDecimal(dsQry.Tables[0].Rows[0]["buoi_tax1_redu"]);
            this.Desconto_Percentual = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["buoi_disc_valu"]);
            this.Desconto_Valor = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["buoi_tota_disc_valu"]);
            this.ICMS_ST_IVA = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["buoi_perc_iva"]);
            this.ICMS_ST_Valor_Base = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["buoi_icms_valor_base_subst_trib"]);
            this.ICMS_ST_Valor = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["buoi_icms_valor_subst_trib"]);
            // An unknown or empty code falls back to Venda here, even though a new object defaults
            // to Estoque.
            if (dsQry.Tables[0].Rows[0]["buoi_type"].ToString() == "V")
            {
                this.Observacoes_Tipo = ePedido_Compra_Item_Obs_Tipo.Venda;
            }
            else if (dsQry.Tables[0].Rows[0]["buoi_type"].ToString() == "E")
            {
                this.Observacoes_Tipo = ePedido_Compra_Item_Obs_Tipo.Estoque;
            }
            else if (dsQry.Tables[0].Rows[0]["buoi_type"].ToString() == "I")
            {
                this.Observacoes_Tipo = ePedido_Compra_Item_Obs_Tipo.Uso_Interno;
            }
            else
            {
                this.Observacoes_Tipo = ePedido_Compra_Item_Obs_Tipo.Venda;
            }
            this.Documento_Atendido = dsQry.Tables[0].Rows[0]["buoi_sell_code"].ToString();
            this.Part_Number = dsQry.Tables[0].Rows[0]["buoi_part_numb"].ToString();
            this.Descricao_Produto = dsQry.Tables[0].Rows[0]["buoi_prod_desc"].ToString();
            this.Peso_Liquido_Unitario = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["buoi_peso_liquido_unitario"]);
            this.Observacoes = dsQry.Tables[0].Rows[0]["buoi_memo"].ToString();
            this.Valor_Frete_Rateado = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["buoi_frete"]);
            this.Valor_Despesas_Acessorias_Rateada = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["buoi_desp_acess"]);
            this.Valor_Seguro_Rateado = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["buoi_seguro"]);
            this.Valor_Desconto_Rateado = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["buoi_desconto_rateado"]);
            this.Buoi_indicador_buoi_fkey = dsQry.Tables[0].Rows[0]["buoi_indicador_buoi_fkey"].ToString();
            this.Buoi_indicador_unitario = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["buoi_indicador_unitario"]);
            // A null project column becomes an empty string, so Projeto_Vinculado stays null until
            // a project is assigned.
            myBuoi_proj_id = dsQry.Tables[0].Rows[0]["buoi_proj_id"].ToString();
            myProjeto_Vinculado = null;
        }

        /// <summary>
        /// Finds an item by the order number and item number given as xPed and nItemPed, optionally
        /// narrowed by supplier. It fills the object through _Carregar_Campos and returns whether a
        /// row matched.
        /// </summary>
        public bool Carregar_Por_xPed_nItemPed(string xPed, int nItemPed, clsFornecedor objFornecedor)
        {
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsPedido_Compra_Item_Carregar_Por_xPed_nItemPed");
            // A null supplier sends DBNull, so what the lookup does without a supplier filter is
            // up to the procedure.
            if (objFornecedor != null)
            {
                objSP.Adicionar_Parametro("@buyo_dist_fkey", System.Data.SqlDbType.Char, objFornecedor.ID, false);
            }
            else
            {
                objSP.Adicionar_Parametro("@buyo_dist_fkey", System.Data.SqlDbType.Char, DBNull.Value, false);
            }
            objSP.Adicionar_Parametro("@xPed", System.Data.SqlDbType.Char, xPed, false);
            objSP.Adicionar_Parametro("@nItemPed", System.Data.SqlDbType.Int, nItemPed, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.CALTARIX_DataSet);
            }
            catch (Exception ex)
            {
                throw (CALTARIX.Exceptions.Erros.Traduzir_Erro(ex));
            }

            // Only the first matching row is loaded if the procedure returns more than one.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool b = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return b;
        }

        /// <summary>
        /// Receives goods from a third-party invoice item in one transaction. First it records the
        /// link between the invoice item and this order item, then it lowers this item's open
        /// balance by the same quantity.
        /// </summary>
        public void Receber(clsNota_Fiscal_Terceiros_Item objNota_Fiscal_Terceiros_Item, decimal dQuantidade = 0)
        {
            // Pkey is required because both procedures identify this item by it.
            if (string.IsNullOrWhiteSpace(this.Pkey))
            {
                throw (CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Pkey")));
            }

            try
            {
                // The transaction begins before the quantity is worked out and before any access
                // to objNota_Fiscal_Terceiros_Item. A null argument or a failed lazy load inside
                // the try therefore rolls back as well.
                myConexao.Transacao_Begin();

                // A zero or negative dQuantidade means "receive the invoice item's full quantity".
                // For example, 0 with an invoice quantity of 12 receives 12, while 5 receives 5.
                decimal dQuantidade_Receber = (dQuantidade <= 0 ? objNota_Fiscal_Terceiros_Item.Quantidade : dQuantidade);

                CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsPedido_Compra_Item_Receber_Vincular");
                objSP.Adicionar_Parametro("@fioi_fiit_fkey", System.Data.SqlDbType.Char, objNota_Fiscal_Terceiros_Item.Pkey, false);
                objSP.Adicionar_Parametro("@fioi_buoi_fkey", System.Data.SqlDbType.Char, this.Pkey, false);
                objSP.Adicionar_Parametro("@fioi_fiin_fkey", System.Data.SqlDbType.Char, objNota_Fiscal_Terceiros_Item.Nota_Fiscal_Terceiros.Pkey, false);
                // The order key comes from myBuoi_buyo_fkey. It is filled only by _Carregar_Campos
                // or the Pedido_Compra setter, so a new object that was only given a Pkey sends an
                // empty value.
                objSP.Adicionar_Parametro("@fioi_buyo_fkey", System.Data.SqlDbType.Char, myBuoi_buyo_fkey, false);
                objSP.Adicionar_Parametro("@fioi_qty", System.Data.SqlDbType.Decimal, dQuantidade_Receber, false);
                objSP.Adicionar_Parametro("@fioi_prod_fkey", System.Data.SqlDbType.Char, objNota_Fiscal_Terceiros_Item.Produto.Pkey, false);
                myConexao.Executar_Stored_Procedure(objSP);

                // The balance is lowered only after the link insert has succeeded. Both steps
                // commit together.
                objSP = new CALTARIX.Stored_Procedure("sp_clsPedido_Compra_Item_Receber_Baixar_Saldo");
                objSP.Adicionar_Parametro("@buoi_pkey", System.Data.SqlDbType.Char, this.Pkey, false);
                objSP.Adicionar_Parametro("@Quantidade", System.Data.SqlDbType.Decimal, dQuantidade_Receber, false);
                myConexao.Executar_Stored_Procedure(objSP);

                myConexao.Transacao_Commit(false);
            }
            catch
            {
                myConexao.Transacao_Rollback();
                throw;
            }
        }

        /// <summary>
        /// Returns the qtd_a_vincular value of the first row the procedure returns for this item's
        /// supplier, the given pdnfe_id and this item's product. It returns 0 when there is no row.
        /// </summary>
        public decimal Calcular_Quantidade_Vinculada_PreDFe(string pdnfe_id)
        {
            if (string.IsNullOrWhiteSpace(this.Pkey))
            {
                throw (CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Pkey")));
            }

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_Pre_DFe_NFe_Validador_Vinculado_Item_PC_Carregar");
            // Reading Pedido_Compra and then its Fornecedor can trigger lazy loads from the
            // database before the procedure runs.
            objSP.Adicionar_Parametro("@buyo_dist_fkey", System.Data.SqlDbType.Char, this.Pedido_Compra.Fornecedor.ID, false);
            // Convert.ToInt32 throws FormatException on non-numeric text and returns 0 for a null
            // string.
            objSP.Adicionar_Parametro("@pdnfe_id", System.Data.SqlDbType.Int, Convert.ToInt32(pdnfe_id), false);
            objSP.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, myBuoi_prod_fkey, false);
            // Errors from this procedure are not passed through Traduzir_Erro and reach the caller
            // as thrown.
            myConexao.Carregar_Stored_Procedure(objSP);

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                return Convert.ToDecimal(objSP.Retorno_DataSet.Tables[0].Rows[0]["qtd_a_vincular"]);
            }

            return 0;
        }

        /// <summary>
        /// Writes a new delivery date straight to the database. The in-memory Data_Entrega is not
        /// changed, so the object shows the old date until Carregar runs again.
        /// </summary>
        public void Alterar_Data_Entrega_Atual(DateTime dNova_Data)
        {
            if (this.Pkey.IsNullOrWhiteSpace() && ID == int.MinValue)
            {
                throw (CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID ou Pkey")));
            }

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsPedido_Compra_Item_Alterar_Data_Entrega_Atual");
            // Pkey takes priority. Exactly one of the two identifiers is sent with a value, and
            // the other is sent as DBNull.
            if (this.Pkey.IsNullOrWhiteSpace() == false)
            {
                objSP.Adicionar_Parametro("@buoi_pkey", System.Data.SqlDbType.Char, this.Pkey, false);
                objSP.Adicionar_Parametro("@buoi_id", System.Data.SqlDbType.Int, DBNull.Value, false);
            }
            else
            {
                objSP.Adicionar_Parametro("@buoi_pkey", System.Data.SqlDbType.Char, DBNull.Value, false);
                objSP.Adicionar_Parametro("@buoi_id", System.Data.SqlDbType.Int, this.ID, false);
            }
            objSP.Adicionar_Parametro("@buoi_deli_date", System.Data.SqlDbType.DateTime, dNova_Data, false);

            myConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Only stores the requisition's Pkey. The link is written on the next Salvar, and only
        /// when that Salvar inserts, where the key must parse as a GUID.
        /// </summary>
        public void Preencher_Vinculacao_Requisicao_Compra(clsRequisicao_Compra requisicao)
        {
            Vincular_Requisicao_requ_pkey = requisicao.Pkey;
        }
        #endregion
        #region Propriedades
        /// <summary>
        /// Raw foreign keys next to their lazily loaded objects. Salvar, Receber and the getters
        /// read the keys directly, without loading the objects.
        /// </summary>
        private string myBuoi_buyo_fkey = string.Empty;
        private clsPedido_Compra myPedido_Compra = null;
        private string myBuoi_prod_fkey = string.Empty;
        private clsProduto myProduto = null;

        /// <summary>
        /// Para classes de dados, sempre gravar e ler campos como decimal.
        /// </summary>
        public decimal Valor_Seguro_Rateado
        {
            get;
            set;
        } = 0;

        /// <summary>
        /// Para classes de dados, sempre gravar e ler campos como decimal.
        /// </summary>
        public decimal Valor_Despesas_Acessorias_Rateada
        {
            get;
            set;
        } = 0;

        /// <summary>
        /// Para classes de dados, sempre gravar e ler campos como decimal.
        /// </summary>
        public decimal Valor_Frete_Rateado
        {
            get;
            set;
        } = 0;

        /// <summary>
        /// Para classes de dados, sempre gravar e ler campos como decimal.
        /// </summary>
        public decimal Valor_Desconto_Rateado
        {
            get;
            set;
        } = 0;

        /// <summary>
        /// Para classes de dados, sempre gravar e ler campos como string.
        /// </summary>
        public string Observacoes
        {
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// Para classes de dados, sempre gravar e ler campos como decimal.
        /// </summary>
        public decimal Peso_Liquido_Unitario
        {
            get;
            set;
        } = 0;

        /// <summary>
        /// Para classes de dados, sempre gravar e ler campos como string.
        /// </summary>
        public string Descricao_Produto
        {
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// Para classes de dados, sempre gravar e ler campos como string.
        /// </summary>
        public string Part_Number
        {
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// Para classes de dados, sempre gravar e ler campos como string.
        /// </summary>
        public string Documento_Atendido
        {
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// Para classes de dados, sempre gravar e ler campos como decimal.
        /// </summary>
        public decimal Quantidade_Entregue
        {
            // Has a private setter, so its value comes only from _Carregar_Campos and is never
            // sent by Salvar.
            get;
            private set;
        } = 0;
        #region ePedido_Compra_Item_Obs_Tipo
        public enum ePedido_Compra_Item_Obs_Tipo
        {
            Venda,
            Estoque,
            Uso_Interno
        }
        #endregion
        /// <summary>
        /// Destino do item: Venda, Estoque ou Uso Interno.
        /// </summary>
        public ePedido_Compra_Item_Obs_Tipo Observacoes_Tipo
        {
            get;
            set;
        } = ePedido_Compra_Item_Obs_Tipo.Estoque;

        /// <summary>
        /// Para classes de dados, sempre gravar e ler campos como decimal.
        /// </summary>
        public decimal ICMS_ST_Valor
        {
            get;
            set;
        } = 0;

        /// <summary>
        /// Para classes de dados, sempre gravar e ler campos como decimal.
        /// </summary>
        public decimal ICMS_ST_Valor_Base
        {
            get;
            set;
        } = 0;

        /// <summary>
        /// Para classes de dados, sempre gravar e ler campos como decimal.
        /// </summary>
        public decimal ICMS_ST_IVA
        {
            get;
            set;
        } = 0;

        /// <summary>
        /// Para classes de dados, sempre gravar e ler campos como decimal.
        /// </summary>
        public decimal Desconto_Valor
        {
            get;
            set;
        } = 0;

        /// <summary>
        /// Para classes de dados, sempre gravar e ler campos como decimal.
        /// </summary>
        public decimal Desconto_Percentual
        {
            get;
            set;
        } = 0;

        /// <summary>
        /// Para classes de dados, sempre gravar e ler campos como decimal.
        /// </summary>
        public decimal IPI_Valor
        {
            get;
            set;
        } = 0;

        /// <summary>
        /// Para classes de dados, sempre gravar e ler campos como decimal.
        /// </summary>
        public decimal ICMS_Base_Calculo_Percentual
        {
            get;
            set;
        } = 0;

        /// <summary>
        /// Para classes de dados, sempre gravar e ler campos como decimal.
        /// </summary>
        public decimal ICMS_Aliquota
        {
            get;
            set;
        } = 0;

        /// <summary>
        /// Para classes de dados, sempre gravar e ler campos como decimal.
        /// </summary>
        public decimal IPI_Aliquota
        {
            get;
            set;
        } = 0;

        /// <summary>
        /// Para classes de dados, sempre gravar e ler campos como DateTime.
        /// </summary>
        public DateTime Data_Entrega_Original
        {
            // Filled only from buoi_orig_deli_date on load. Salvar does not send it.
            get;
            private set;
        } = DateTime.MinValue;

        /// <summary>
        /// Para classes de dados, sempre gravar e ler campos como DateTime.
        /// </summary>
        public DateTime Data_Entrega
        {
            get;
            set;
        } = DateTime.MinValue;

        /// <summary>
        /// Para classes de dados, sempre gravar e ler campos como DateTime.
        /// </summary>
        public DateTime Data_Entrega_Fornecedor
        {
            get;
            set;
        } = DateTime.MinValue;

        /// <summary>
        /// Para classes de dados, sempre gravar e ler campos como DateTime.
        /// </summary>
        public DateTime Data_Entrega_Fornecedor_Original
        {
            // Read on load, but Salvar never sends it, so setting it has no effect on the
            // database.
            get;
            set;
        } = DateTime.MinValue;

        /// <summary>
        /// Para classes de dados, sempre gravar e ler campos como decimal.
        /// </summary>
        public decimal Quantidade_Cancelada
        {
            get;
            set;
        } = 0;

        /// <summary>
        /// Para classes de dados, sempre gravar e ler campos como decimal.
        /// </summary>
        public decimal Quantidade
        {
            get;
            set;
        } = 0;

        /// <summary>
        /// Para classes de dados, sempre gravar e ler campos como decimal.
        /// </summary>
        public decimal Quantidade_Pendente
        {
            // Open quantity, worked out on every read and rounded to 3 decimals. For example, 10
            // ordered, 4 delivered and 1.5 cancelled gives 10 - (4 + 1.5) = 4.5. The result is
            // negative if deliveries and cancellations together exceed the order.
            get
            {
                return Math.Round((Quantidade - (Quantidade_Entregue + Quantidade_Cancelada)), 3);
            }
        }

        /// <summary>
        /// Para classes de dados, sempre gravar e ler campos como decimal.
        /// </summary>
        public decimal Unitario
        {
            get;
            set;
        } = 0;

        /// <summary>
        /// Para classes de dados, sempre gravar e ler campos como decimal.
        /// </summary>
        public decimal Unitario_Sem_Desconto
        {
            get;
            set;
        } = 0;

        /// <summary>
        /// Para classes de dados, sempre gravar e ler campos como int.
        /// </summary>
        public int Ordem
        {
            get;
            set;
        } = 0;

        /// <summary>
        /// Preenche se o produto for obtido a partir do banco de dados, diretamente pela classe.
        /// </summary>
        public clsProduto Produto
        {
            // Loads the product on first read when a key is present. With an open connection it
            // shares myConexao, so the load sees the same session. Otherwise it builds a separate
            // connection from the connection string and closes it after Carregar.
            get
            {
                if (myProduto == null && myBuoi_prod_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myProduto = new clsProduto(mySessao, myConexao);
                        myProduto.Pkey = myBuoi_prod_fkey;
                        myProduto.Carregar();
                    }
                    else
                    {
                        myProduto = new clsProduto(mySessao, myConexao.String_Conexao);
                        myProduto.Pkey = myBuoi_prod_fkey;
                        myProduto.Carregar();
                        myProduto.Conexao.Fechar();
                    }
                }
                return myProduto;
            }
            // Assigning keeps the raw key in step with the object, which is the key Salvar reads
            // on insert.
            set
            {
                myProduto = value;
                myBuoi_prod_fkey = (myProduto == null ? null : myProduto.Pkey);
            }
        }

        /// <summary>
        /// Preenche se o pedido de compra for obtido a partir do banco de dados, diretamente pela classe.
        /// </summary>
        public clsPedido_Compra Pedido_Compra
        {
            // Follows the same lazy pattern as Produto for the owning purchase order, keyed by
            // myBuoi_buyo_fkey.
            get
            {
                if (myPedido_Compra == null && myBuoi_buyo_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myPedido_Compra = new clsPedido_Compra(mySessao, myConexao);
                        myPedido_Compra.Pkey = myBuoi_buyo_fkey;
                        myPedido_Compra.Carregar();
                    }
                    else
                    {
                        myPedido_Compra = new clsPedido_Compra(mySessao, myConexao.String_Conexao);
                        myPedido_Compra.Pkey = myBuoi_buyo_fkey;
                        myPedido_Compra.Carregar();
                        myPedido_Compra.Conexao.Fechar();
                    }
                }
                return myPedido_Compra;
            }
            // Assigning an order also sets the key that Receber sends as @fioi_buyo_fkey.
            set
            {
                myPedido_Compra = value;
                myBuoi_buyo_fkey = (myPedido_Compra == null ? null : myPedido_Compra.Pkey);
            }
        }

        public string Buoi_indicador_buoi_fkey
        {
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// Para classes de dados, sempre gravar e ler campos como decimal.
        /// </summary>
        public decimal Buoi_indicador_unitario
        {
            get;
            set;
        } = 0;

        private string myBuoi_seli_fkey = string.Empty;
        private clsPedido_Venda_Item myPedido_Venda_Item = null;

        /// <summary>
        /// Exposes the raw sales order item key without triggering a database load.
        /// </summary>
        public string Pedido_Venda_Item_ID
        {
            get
            {
                return myBuoi_seli_fkey;
            }
        }

        /// <summary>
        /// Loads the linked sales order item on first read, but only when the key is not blank,
        /// using the same open-or-own-connection pattern as Produto.
        /// </summary>
        public clsPedido_Venda_Item Pedido_Venda_Item
        {
            get
            {
                if (myPedido_Venda_Item == null && !myBuoi_seli_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myPedido_Venda_Item = new clsPedido_Venda_Item(mySessao, myConexao);
                        myPedido_Venda_Item.Pkey = myBuoi_seli_fkey;
                        myPedido_Venda_Item.Carregar();
                    }
                    else
                    {
                        myPedido_Venda_Item = new clsPedido_Venda_Item(mySessao, myConexao.String_Conexao);
                        myPedido_Venda_Item.Pkey = myBuoi_seli_fkey;
                        myPedido_Venda_Item.Carregar();
                        myPedido_Venda_Item.Conexao.Fechar();
                    }
                }
                return myPedido_Venda_Item;
            }
            // A null value clears the key to an empty string, so the next Salvar insert sends
            // DBNull for the link.
            set
            {
                myPedido_Venda_Item = value;
                if (value != null)
                    myBuoi_seli_fkey = myPedido_Venda_Item.Pkey;
                else
                    myBuoi_seli_fkey = string.Empty;
            }
        }

        /// <summary>
        /// The setter is private, so only Preencher_Vinculacao_Requisicao_Compra can set this
        /// value.
        /// </summary>
        public string Vincular_Requisicao_requ_pkey { get; private set; } = string.Empty;
        string myBuoi_proj_id = string.Empty;
        clsProjeto myProjeto_Vinculado = null;

        /// <summary>
        /// Exposes the raw project ID string without loading the project.
        /// </summary>
        public string Projeto_Vinculado_ID
        {
            get
            {
                return myBuoi_proj_id;
            }
        }

        /// <summary>
        /// Loads the linked project by its ID string on first read, sharing the open connection or
        /// using a separate one that it closes afterwards.
        /// </summary>
        public clsProjeto Projeto_Vinculado
        {
            get
            {
                if (myProjeto_Vinculado == null && !myBuoi_proj_id.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myProjeto_Vinculado = new clsProjeto(mySessao, myConexao);
                        myProjeto_Vinculado.ID = myBuoi_proj_id;
                        myProjeto_Vinculado.Carregar();
                    }
                    else
                    {
                        myProjeto_Vinculado = new clsProjeto(mySessao, myConexao.String_Conexao);
                        myProjeto_Vinculado.ID = myBuoi_proj_id;
                        myProjeto_Vinculado.Carregar();
                        myProjeto_Vinculado.Conexao.Fechar();
                    }
                }
                return myProjeto_Vinculado;
            }
            // Keeps myBuoi_proj_id in step. Clearing the project makes Salvar send DBNull for
            // @buoi_proj_id.
            set
            {
                myProjeto_Vinculado = value;
                if (value != null)
                    myBuoi_proj_id = myProjeto_Vinculado.ID;
                else
                    myBuoi_proj_id = string.Empty;
            }
        }

        /// <summary>
        /// Para classes de dados, sempre gravar e ler campos como decimal.
        /// </summary>
        public decimal Unitario_Moeda_Estrangeira
        {
            get;
            set;
        } = 0;
        #region Pkey
        /// <summary>
        /// A blank value marks a row that has not been saved yet. Salvar inserts when it is blank,
        /// and Receber and Calcular_Quantidade_Vinculada_PreDFe refuse to run.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string pPkey = string.Empty;
        /// <summary>
        /// Identificador único (Tabela buoi_buyo_item)
        /// </summary>
        public string Pkey
        {
            get
            {
                return pPkey;
            }
            set
            {
                pPkey = value;
            }
        }
        #endregion

        #region ID
        /// <summary>
        /// int.MinValue marks an ID that is not set. Excluir refuses it, and Carregar falls back to
        /// loading by Pkey while the ID is negative.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int pID = int.MinValue;
        /// <summary>
        /// Identificador único (Tabela buoi_buyo_item)
        /// </summary>
        public int ID
        {
            get
            {
                return pID;
            }
            set
            {
                pID = value;
            }
        }
        #endregion
        #endregion
    }
}
