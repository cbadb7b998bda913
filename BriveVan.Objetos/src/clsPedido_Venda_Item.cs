/*
 * Maps one sales order item to its database row and persists it through named stored procedures.
 * Salvar chooses insert or update from the ID and Pkey sentinels, builds parameters from the
 * item's properties, and then writes the IBS/CBS tax block, which needs the row's ID. Carregar
 * fetches a row by ID or Pkey, and _Carregar_Campos turns its columns back into properties, with
 * NULL read as 0, an empty string or a MinValue sentinel. The parent order, product and position
 * are held as key strings and loaded lazily on first access, reusing the item's connection when it
 * is open. The smaller methods change single columns by Pkey without touching the loaded state.
 */
using System;
using System.Data;
using CALTARIX.Exceptions;
using BriveVan.Objetos;
using CALTARIX;
using CALTARIX.Extensions;
using System.Linq;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Ties the class to the table and key column named here. The column names used throughout the
    /// class share the same "seli_" prefix.
    /// </summary>
    [CALTARIX_TabelaMetadado("Sell_Order_Iten", "seli_id")]
    public class clsPedido_Venda_Item : ClasseBaseV2<clsPedido_Venda_Item>, IVenda_Item
    {
        /// <summary>
        /// All three constructors pass the session to the base, alone or with a connection string
        /// or an existing connection. The lazy getters further down use the last two overloads to
        /// load related objects.
        /// </summary>
        public clsPedido_Venda_Item(clsSessao objSessao) : base(objSessao) { }
        public clsPedido_Venda_Item(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsPedido_Venda_Item(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #region Variáveis e Objetos internos

        /// <summary>
        /// Key of the parent sales order as text. Only Salvar's insert path parses it as a Guid,
        /// and it must not be blank when inserting. It is kept in step with myPedido_Venda by the
        /// Pedido_Venda setter and reset on load.
        /// </summary>
        private string mySeli_selo_fkey = string.Empty;
        /// <summary>
        /// Cached parent order. It is null until first read through Pedido_Venda, and it is cleared
        /// whenever _Carregar_Campos changes the key.
        /// </summary>
        private clsPedido_Venda myPedido_Venda;

        /// <summary>
        /// Identifier of the item position, read from the "seli_selip_id" column. This class never
        /// sends it in the insert or update parameters.
        /// </summary>
        private string mySeli_Selip_ID = string.Empty;
        private clsPosicao_Item_Pedido_Venda myPosicao_Item_Pedido_Venda;

        /// <summary>
        /// Product key. It is sent as a Char parameter and must be non-blank on insert.
        /// </summary>
        private string mySeli_prod_fkey = string.Empty;
        private clsProduto myProduto;

        #endregion

        #region Preparo para Cópia
        /// <summary>
        /// Resets identity and progress fields so the next Salvar takes the insert path, since ID
        /// becomes MinValue and Pkey empty. Product, prices, taxes and the parent order key are
        /// kept, so the copy is saved under the same order unless Pedido_Venda is reassigned first.
        /// </summary>
        public void Preparar_Copia()
        {
            this.ID = Int32.MinValue;
            this.Pkey = string.Empty;
            // Billed, to-bill, cancelled and checked quantities all start again at zero for the
            // copy, along with the billing date and the original delivery date.
            this.Quantidade_Faturada = 0;
            this.Quantidade_Faturar = 0;
            this.Quantidade_Cancelada = 0;
            this.Quantidade_Conferida = 0;
            this.Data_Faturamento = DateTime.MinValue;
            this.Data_Entrega_Original = DateTime.MinValue;
            // The copy is unlinked from its quote item, so _Nulo later sends it as DBNull.
            this.Orcamento_Item_ID = Int32.MinValue;
        }
        #endregion

        #region Salvar

        /// <summary>
        /// The insert branch needs both sentinels: ID == Int32.MinValue and a blank Pkey. If either
        /// one is set, the update branch runs. For example, an object with only a Pkey assigned and
        /// ID still MinValue is updated, and its ID is then looked up afterwards.
        /// </summary>
        public void Salvar()
        {
            //inserir
            if (this.ID == Int32.MinValue && this.Pkey.IsNullOrWhiteSpace())
            {
                _Salvar_Inserir();
            }
            else //atualizar
            {
                _Salvar_Atualizar();
            }
        }

        /// <summary>
        /// Validation happens before any database call, and the checks run in this order: order
        /// key, product key, Item_Posicao, delivery date. The first missing value throws, and
        /// nothing is written.
        /// </summary>
        private void _Salvar_Inserir()
        {
            if (this.mySeli_selo_fkey.IsNullOrWhiteSpace())
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pedido de Venda"));

            if (this.mySeli_prod_fkey.IsNullOrWhiteSpace())
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Produto"));

            if (this.Item_Posicao == Int32.MinValue)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Ordem"));

            this._Validar_Data_Entrega();

            // "@chave" is registered as the return parameter. Its value after execution becomes
            // the new integer ID.
            Stored_Procedure objSP = new Stored_Procedure("sp_clsPedido_Venda_Item_Inserir");
            objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

            // The Guid key is generated here rather than by the database, so Pkey is known without
            // reading it back. It is assigned to the object only after the procedure succeeds.
            string sPkey = Guid.NewGuid().ToString();
            objSP.Adicionar_Parametro("@seli_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(sPkey), false);
            objSP.Adicionar_Parametro("@seli_selo_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(this.mySeli_selo_fkey), false);
            objSP.Adicionar_Parametro("@seli_prod_fkey", SqlDbType.Char, this.mySeli_prod_fkey, false);
            // Quantidade_Faturada, Data_Entrega_Fabrica and Orcamento_Item_ID are sent only on
            // insert. The update procedure does not receive them, so changing them later has no
            // effect through Salvar.
            objSP.Adicionar_Parametro("@seli_qty_faturado", SqlDbType.Decimal, this.Quantidade_Faturada, false);
            objSP.Adicionar_Parametro("@seli_entrega_fabrica", SqlDbType.DateTime, _Nulo(this.Data_Entrega_Fabrica), false);
            objSP.Adicionar_Parametro("@seli_sebi_id", SqlDbType.Int, _Nulo(this.Orcamento_Item_ID), false);

            // The shared parameter set is appended after the insert-only ones, so both procedures
            // receive the same item fields in the same way.
            this._Adicionar_Parametros_Item(objSP);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Pkey and ID are set, and the object is marked loaded, only after a successful
            // execution. A failure therefore leaves the object in the insert state for a retry.
            this.Pkey = sPkey;
            this.ID = Convert.ToInt32(objSP.Retorno_Valor);
            myCarregado = true;

            // Must run after ID is assigned, because _Salvar_IBSCBS throws when ID is still
            // MinValue.
            this._Salvar_IBSCBS();
        }

        /// <summary>
        /// Update identifies the row by ID, Pkey or both. Either may be absent, because the
        /// sentinels are turned into DBNull.
        /// </summary>
        private void _Salvar_Atualizar()
        {
            this._Validar_Data_Entrega();

            var objSP = new Stored_Procedure("sp_clsPedido_Venda_Item_Salvar_Atualizar");
            // _Nulo(int) sends DBNull when ID is MinValue. That happens when the object was
            // addressed only by Pkey.
            objSP.Adicionar_Parametro("@seli_id", SqlDbType.Int, _Nulo(this.ID), false);
            objSP.Adicionar_Parametro("@seli_pkey", SqlDbType.UniqueIdentifier, _Nulo_Guid(this.Pkey), false);

            this._Adicionar_Parametros_Item(objSP);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // When the update ran by Pkey alone, the ID is fetched back so that _Salvar_IBSCBS,
            // which needs it, can proceed. If no row matches, ID stays MinValue and the tax step
            // then throws.
            if (this.ID == Int32.MinValue)
            {
                var objSP2 = new Stored_Procedure("sp_clsPedido_Venda_Item_Carregar_Pkey");
                objSP2.Adicionar_Parametro("@seli_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(this.Pkey), false);
                myConexao.Carregar_Stored_Procedure(objSP2);

                if (objSP2.Retorno_DataSet.Tables[0].Rows.Count > 0)
                    this.ID = Convert.ToInt32(objSP2.Retorno_DataSet.Tables[0].Rows[0]["seli_id"]);
            }

            this._Salvar_IBSCBS();
        }

        /// <summary>
        /// Treats both DateTime.MinValue and any year up to 1900 as "not filled". This matches
        /// _Pegar_Data, which turns such stored dates into MinValue on load. For example,
        /// 1900-12-31 is rejected, while 1901-01-01 passes.
        /// </summary>
        private void _Validar_Data_Entrega()
        {
            if (this.Data_Entrega_Atual == DateTime.MinValue || this.Data_Entrega_Atual.Year <= 1900)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Data de Entrega"));
            }
        }

        /// <summary>
        /// Silently skips when taxes were not calculated or no IBS/CBS block exists. In that case
        /// nothing is written for this item.
        /// </summary>
        private void _Salvar_IBSCBS()
        {
            if (!myTributos.Calculado || myTributos.IBSCBS == null)
                return;

            if (this.ID == int.MinValue)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            var objSP = new Stored_Procedure("sp_clsPedido_Venda_Item_IBSCBS_Inserir");
            objSP.Adicionar_Parametro("@seli_id", SqlDbType.Int, ID, false);
            // The IBS/CBS object adds its own parameters under the "selib_" prefix.
            // _Carregar_Campos reads them back under the same prefix.
            myTributos.IBSCBS.Adicionar_Parametros(objSP, "selib_");

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Builds the parameters shared by insert and update. Text fields that use _Nulo go out as
        /// DBNull when blank, while the rest are sent as they are, empty strings included.
        /// </summary>
        private void _Adicionar_Parametros_Item(Stored_Procedure objSP)
        {
            objSP.Adicionar_Parametro("@seli_seri_numb", SqlDbType.VarChar, _Nulo(this.Numero_Serie), false);
            objSP.Adicionar_Parametro("@seli_orde", SqlDbType.Int, this.Item_Posicao, false);
            objSP.Adicionar_Parametro("@seli_qty", SqlDbType.Decimal, this.Quantidade, false);
            objSP.Adicionar_Parametro("@seli_comprimento", SqlDbType.Decimal, this.Comprimento, false);
            objSP.Adicionar_Parametro("@seli_largura", SqlDbType.Decimal, this.Largura, false);
            objSP.Adicionar_Parametro("@seli_qty_total", SqlDbType.Decimal, this.Quantidade_Total, false);
            objSP.Adicionar_Parametro("@seli_orig_pric", SqlDbType.Money, this.Preco_Original, false);
            objSP.Adicionar_Parametro("@seli_unit_pric", SqlDbType.Decimal, this.Unitario, false);
            objSP.Adicionar_Parametro("@seli_prod_sell_price", SqlDbType.Float, this.Preco_Venda_Produto, false);
            objSP.Adicionar_Parametro("@seli_pre_preco_lista", SqlDbType.Decimal, this.Pre_Preco_Lista, false);
            objSP.Adicionar_Parametro("@seli_pric_list", SqlDbType.VarChar, this.Lista_Preco, false);
            objSP.Adicionar_Parametro("@seli_perc_acce", SqlDbType.Float, this.Acrescimo_Percentual, false);
            objSP.Adicionar_Parametro("@seli_perc_desconto_rateado", SqlDbType.Decimal, this.Desconto_Rateado_Percentual, false);
            objSP.Adicionar_Parametro("@seli_fator_liquidez", SqlDbType.Float, this.Fator_Liquidez, false);
            objSP.Adicionar_Parametro("@seli_preco_moeda_estrangeira", SqlDbType.Decimal, this.Preco_Moeda_Estrangeira, false);
            objSP.Adicionar_Parametro("@seli_preco_moeda_estrangeira_orig", SqlDbType.Decimal, this.Preco_Moeda_Estrangeira_Original, false);
            objSP.Adicionar_Parametro("@seli_cotacao_moeda", SqlDbType.Decimal, this.Cotacao_Moeda, false);
            objSP.Adicionar_Parametro("@seli_perc_ipi", SqlDbType.Decimal, this.IPI_Aliquota, false);
            objSP.Adicionar_Parametro("@seli_perc_icms", SqlDbType.Decimal, this.ICMS_Aliquota, false);
            objSP.Adicionar_Parametro("@seli_perc_icms_base", SqlDbType.Decimal, this.ICMS_Base_Calculo_Percentual, false);
            objSP.Adicionar_Parametro("@seli_perc_iva", SqlDbType.Decimal, this.ICMS_ST_IVA, false);
            objSP.Adicionar_Parametro("@seli_icms_valor_base_st", SqlDbType.Decimal, this.ICMS_ST_Valor_Base, false);
            objSP.Adicionar_Parametro("@seli_icms_valor_st", SqlDbType.Decimal, this.ICMS_ST_Valor, false);
            objSP.Adicionar_Parametro("@seli_prod_desc", SqlDbType.VarChar, this.Descricao_Produto, false);
            objSP.Adicionar_Parametro("@seli_prod_alia", SqlDbType.VarChar, this.Apelido_Produto, false);
            objSP.Adicionar_Parametro("@seli_prod_bar__code", SqlDbType.VarChar, this.Produto_Codigo, false);
            objSP.Adicionar_Parametro("@seli_prod_unit", SqlDbType.VarChar, this.Produto_Unidade, false);
            objSP.Adicionar_Parametro("@seli_prod_trib_situ", SqlDbType.Char, this.Produto_Situacao_Tributaria, false);
            objSP.Adicionar_Parametro("@seli_prod_trib_situ_a", SqlDbType.Char, this.Produto_Origem, false);
            objSP.Adicionar_Parametro("@seli_prod_desc_tecn", SqlDbType.VarChar, this.Descricao_Tecnica, false);
            objSP.Adicionar_Parametro("@seli_prod_desc_tecn_en", SqlDbType.VarChar, this.Descricao_Tecnica_EN, false);
            objSP.Adicionar_Parametro("@seli_prod_desc_tecn_es", SqlDbType.VarChar, this.Descricao_Tecnica_ES, false);
            objSP.Adicionar_Parametro("@seli_deli_date", SqlDbType.DateTime, this.Data_Entrega_Atual, false);
            objSP.Adicionar_Parametro("@seli_cust_invo", SqlDbType.VarChar, _Nulo(this.Pedido_Cliente), false);
            objSP.Adicionar_Parametro("@seli_num_item_pc", SqlDbType.VarChar, this.Numero_Item_Pedido_Cliente, false);
            objSP.Adicionar_Parametro("@seli_memo", SqlDbType.VarChar, this.Observacoes, false);
            objSP.Adicionar_Parametro("@seli_embalagem", SqlDbType.VarChar, this.Observacoes_Embalagem, false);
            objSP.Adicionar_Parametro("@seli_acompanhamento", SqlDbType.VarChar, this.Acompanhamento, false);
            objSP.Adicionar_Parametro("@seli_tipo", SqlDbType.VarChar, _Nulo(this.Tipo), false);
            // Criticidade is an int sent as TinyInt. It is read back through _Pegar_Decimal, so a
            // NULL column becomes 0.
            objSP.Adicionar_Parametro("@seli_criticidade", SqlDbType.TinyInt, this.Criticidade, false);
            objSP.Adicionar_Parametro("@seli_ambiente", SqlDbType.VarChar, _Nulo(this.Ambiente), false);
            // Ambiente_Ordem and Projeto_ID use int.MinValue as "none". This round-trips: the load
            // turns NULL into MinValue, and _Nulo turns MinValue back into NULL.
            objSP.Adicionar_Parametro("@seli_ambiente_ordem", SqlDbType.Int, _Nulo(this.Ambiente_Ordem), false);
            objSP.Adicionar_Parametro("@seli_sell1_comi", SqlDbType.Decimal, this.Comissao_Aliquota_V1, false);
            objSP.Adicionar_Parametro("@seli_sell2_comi", SqlDbType.Decimal, this.Comissao_Aliquota_V2, false);
            objSP.Adicionar_Parametro("@seli_sell3_comi", SqlDbType.Decimal, this.Comissao_Aliquota_V3, false);
            objSP.Adicionar_Parametro("@seli_sell4_comi", SqlDbType.Decimal, this.Comissao_Aliquota_V4, false);
            objSP.Adicionar_Parametro("@seli_comi_base_perc", SqlDbType.Decimal, this.Comissao_Base_Percentual_V1, false);
            objSP.Adicionar_Parametro("@seli_comi_base_perc_v2", SqlDbType.Decimal, this.Comissao_Base_Percentual_V2, false);
            objSP.Adicionar_Parametro("@seli_comi_base_perc_v3", SqlDbType.Decimal, this.Comissao_Base_Percentual_V3, false);
            objSP.Adicionar_Parametro("@seli_comi_base_perc_v4", SqlDbType.Decimal, this.Comissao_Base_Percentual_V4, false);
            // Seller keys 2 to 4 are sent as NULL when blank. Seller 1 has a commission rate and
            // base percentage but no key parameter here.
            objSP.Adicionar_Parametro("@seli_sell2_fkey", SqlDbType.Char, _Nulo(this.Vendedor_2_ID), false);
            objSP.Adicionar_Parametro("@seli_sell3_fkey", SqlDbType.Char, _Nulo(this.Vendedor_3_ID), false);
            objSP.Adicionar_Parametro("@seli_sell4_fkey", SqlDbType.Char, _Nulo(this.Vendedor_4_ID), false);
            objSP.Adicionar_Parametro("@seli_sell_2_participacao_perc", SqlDbType.Decimal, this.Comissao_Participacao_V2, false);
            objSP.Adicionar_Parametro("@seli_sell_3_participacao_perc", SqlDbType.Decimal, this.Comissao_Participacao_V3, false);
            objSP.Adicionar_Parametro("@seli_sell_4_participacao_perc", SqlDbType.Decimal, this.Comissao_Participacao_V4, false);

            // The warehouse key goes through _Nulo_Guid. A non-blank value that is not a valid
            // Guid makes Guid.Parse throw before the procedure runs.
            objSP.Adicionar_Parametro("@seli_almx_fkey", SqlDbType.UniqueIdentifier, _Nulo_Guid(this.Almoxarifado_ID), false);
            objSP.Adicionar_Parametro("@seli_proj_id", SqlDbType.Int, _Nulo(this.Projeto_ID), false);

            objSP.Adicionar_Parametro("@seli_explosao_pai_prod_fkey", SqlDbType.Char, _Nulo(this.Explosao_Produto_Pai_ID), false);
            // The explosion key is handled the same way: blank becomes NULL and anything else must
            // parse as a Guid.
            objSP.Adicionar_Parametro("@seli_explosao_chave", SqlDbType.UniqueIdentifier, _Nulo_Guid(this.Explosao_Chave), false);
            objSP.Adicionar_Parametro("@seli_explosao_pai_qtde", SqlDbType.Decimal, this.Explosao_Quantidade_Pai, false);

            // The twenty free numeric properties are gathered in order so that array index i maps
            // to parameter suffix i + 1.
            var campos_livre = new decimal[]
            {
                this.Campo_Livre_Numerico_01, this.Campo_Livre_Numerico_02, this.Campo_Livre_Numerico_03, this.Campo_Livre_Numerico_04, this.Campo_Livre_Numerico_05,
                this.Campo_Livre_Numerico_06, this.Campo_Livre_Numerico_07, this.Campo_Livre_Numerico_08, this.Campo_Livre_Numerico_09, this.Campo_Livre_Numerico_10,
                this.Campo_Livre_Numerico_11, this.Campo_Livre_Numerico_12, this.Campo_Livre_Numerico_13, this.Campo_Livre_Numerico_14, this.Campo_Livre_Numerico_15,
                this.Campo_Livre_Numerico_16, this.Campo_Livre_Numerico_17, this.Campo_Livre_Numerico_18, this.Campo_Livre_Numerico_19, this.Campo_Livre_Numerico_20
            };

            for (var i = 0; i < campos_livre.Length; i++)
            {
                // The "00" format pads the suffix to two digits. For example, i = 0 yields
                // "@seli_joke_numeric_01" and i = 19 yields "@seli_joke_numeric_20", matching the
                // columns read in _Carregar_Campos.
                objSP.Adicionar_Parametro($"@seli_joke_numeric_{(i + 1):00}", SqlDbType.Decimal, campos_livre[i], false);
            }

            // The tax object contributes its own "seli_"-prefixed parameters last. This happens on
            // both insert and update.
            this.myTributos.Adicionar_Parametros(objSP, "seli_");
        }

        /// <summary>
        /// Blank, whitespace-only or null strings become DBNull, and any other value is passed
        /// through unchanged.
        /// </summary>
        private static object _Nulo(string valor)
        {
            return !valor.IsNullOrWhiteSpace() ? (object)valor : DBNull.Value;
        }

        /// <summary>
        /// int.MinValue is the "no value" sentinel for integer fields. Every other int, including 0
        /// and negatives, is sent as it is.
        /// </summary>
        private static object _Nulo(int valor)
        {
            return valor != int.MinValue ? (object)valor : DBNull.Value;
        }

        private static object _Nulo(DateTime valor)
        {
            // Treats years up to 1900 as empty, like _Validar_Data_Entrega. For example, a date of
            // 1900-06-01 is stored as NULL.
            return valor != DateTime.MinValue && valor.Year > 1900 ? (object)valor : DBNull.Value;
        }

        private static object _Nulo_Guid(string valor)
        {
            // Converts non-blank text to a Guid for UniqueIdentifier parameters. A non-Guid string
            // throws a FormatException here.
            return !valor.IsNullOrWhiteSpace() ? (object)Guid.Parse(valor) : DBNull.Value;
        }

        #endregion

        #region Excluir

        /// <summary>
        /// Deletion needs the integer ID; a Pkey alone is not enough. The loaded flag is cleared
        /// only after the procedure succeeds, and ID and Pkey keep their values.
        /// </summary>
        public void Excluir()
        {
            if (ID == Int32.MinValue)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objSP = new Stored_Procedure("sp_clsPedido_Venda_Item_Excluir");
            objSP.Adicionar_Parametro("@seli_id", SqlDbType.Int, ID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
                myCarregado = false;
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        #endregion

        #region Carregar

        /// <summary>
        /// Returns true when a row was found and loaded, and false when the key matched nothing. It
        /// throws only when both ID and Pkey are unset or the call fails.
        /// </summary>
        public bool Carregar()
        {
            if (this.Pkey.IsNullOrWhiteSpace() && this.ID == Int32.MinValue)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID ou Pkey"));

            Stored_Procedure objSP;

            // Any ID of zero or more wins over Pkey. Only a negative ID, normally the MinValue
            // sentinel, falls back to the Pkey lookup.
            if (this.ID >= 0)
            {
                objSP = new Stored_Procedure("sp_clsPedido_Venda_Item_Carregar_ID");
                objSP.Adicionar_Parametro("@seli_id", SqlDbType.Int, this.ID, false);
            }
            else
            {
                objSP = new Stored_Procedure("sp_clsPedido_Venda_Item_Carregar_Pkey");
                objSP.Adicionar_Parametro("@seli_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(this.Pkey), false);
            }

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Only the first row is used. An empty result leaves every property as it was and
            // returns false.
            bool bRegistroLocalizado = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            if (bRegistroLocalizado)
                _Carregar_Campos(objSP.Retorno_DataSet.Tables[0].Rows[0]);

            // The DataSet is disposed once the fields have been copied, since _Carregar_Campos
            // keeps no reference to the row.
            objSP.Retorno_DataSet.Dispose();
            return bRegistroLocalizado;
        }

        /// <summary>
        /// Loads from a row the caller already holds, for example one from a list query. The row
        /// must carry every column _Carregar_Campos reads except "seli_sebi_id", which may be
        /// missing.
        /// </summary>
        public void Carregar(DataRow dr)
        {
            _Carregar_Campos(dr);
        }

        /// <summary>
        /// Copies every column into its property. Numeric NULLs become 0 through _Pegar_Decimal,
        /// dates of year 1900 or earlier become MinValue, and strings take ToString(), so NULL
        /// becomes an empty string.
        /// </summary>
        private void _Carregar_Campos(DataRow dr)
        {
            Pkey = dr["seli_pkey"].ToString();
            ID = Convert.ToInt32(dr["seli_id"]);
            Item_Posicao = Convert.ToInt32(dr["seli_orde"]);
            Numero_Serie = dr["seli_seri_numb"].ToString();
            Quantidade = _Pegar_Decimal(dr["seli_qty"]);
            Comprimento = _Pegar_Decimal(dr["seli_comprimento"]);
            Largura = _Pegar_Decimal(dr["seli_largura"]);
            Quantidade_Total = _Pegar_Decimal(dr["seli_qty_total"]);
            Preco_Original = _Pegar_Decimal(dr["seli_orig_pric"]);
            Unitario = _Pegar_Decimal(dr["seli_unit_pric"]);
            Preco_Venda_Produto = _Pegar_Decimal(dr["seli_prod_sell_price"]);
            Pre_Preco_Lista = _Pegar_Decimal(dr["seli_pre_preco_lista"]);
            // The price list is the only string trimmed on load.
            Lista_Preco = dr["seli_pric_list"].ToString().Trim();
            Acrescimo_Percentual = _Pegar_Decimal(dr["seli_perc_acce"]);
            Desconto_Rateado_Percentual = _Pegar_Decimal(dr["seli_perc_desconto_rateado"]);
            Fator_Liquidez = _Pegar_Decimal(dr["seli_fator_liquidez"]);
            Preco_Moeda_Estrangeira = _Pegar_Decimal(dr["seli_preco_moeda_estrangeira"]);
            Preco_Moeda_Estrangeira_Original = _Pegar_Decimal(dr["seli_preco_moeda_estrangeira_orig"]);
            Cotacao_Moeda = _Pegar_Decimal(dr["seli_cotacao_moeda"]);
            IPI_Aliquota = _Pegar_Decimal(dr["seli_perc_ipi"]);
            ICMS_Aliquota = _Pegar_Decimal(dr["seli_perc_icms"]);
            ICMS_Base_Calculo_Percentual = _Pegar_Decimal(dr["seli_perc_icms_base"]);
            ICMS_ST_IVA = _Pegar_Decimal(dr["seli_perc_iva"]);
            ICMS_ST_Valor_Base = _Pegar_Decimal(dr["seli_icms_valor_base_st"]);
            ICMS_ST_Valor = _Pegar_Decimal(dr["seli_icms_valor_st"]);
            Descricao_Produto = dr["seli_prod_desc"].ToString();
            Apelido_Produto = dr["seli_prod_alia"].ToString();
            Produto_Codigo = dr["seli_prod_bar__code"].ToString();
            Produto_Unidade = dr["seli_prod_unit"].ToString();
            Produto_Situacao_Tributaria = dr["seli_prod_trib_situ"].ToString();
            Produto_Origem = dr["seli_prod_trib_situ_a"].ToString();
            Descricao_Tecnica = dr["seli_prod_desc_tecn"].ToString();
            Descricao_Tecnica_EN = dr["seli_prod_desc_tecn_en"].ToString();
            Descricao_Tecnica_ES = dr["seli_prod_desc_tecn_es"].ToString();
            Data_Entrega_Atual = _Pegar_Data(dr["seli_deli_date"]);
            Pedido_Cliente = dr["seli_cust_invo"].ToString();
            Numero_Item_Pedido_Cliente = dr["seli_num_item_pc"].ToString();
            Observacoes = dr["seli_memo"].ToString();
            Observacoes_Embalagem = dr["seli_embalagem"].ToString();
            Acompanhamento = dr["seli_acompanhamento"].ToString();
            Tipo = dr["seli_tipo"].ToString();
            // Criticidade is read as a decimal first and then converted to int, so a NULL column
            // gives 0 rather than an exception.
            Criticidade = Convert.ToInt32(_Pegar_Decimal(dr["seli_criticidade"]));
            Ambiente = dr["seli_ambiente"].ToString();
            Ambiente_Ordem = !dr["seli_ambiente_ordem"].Equals(DBNull.Value) ? Convert.ToInt32(dr["seli_ambiente_ordem"]) : int.MinValue;
            Comissao_Aliquota_V1 = _Pegar_Decimal(dr["seli_sell1_comi"]);
            Comissao_Aliquota_V2 = _Pegar_Decimal(dr["seli_sell2_comi"]);
            Comissao_Aliquota_V3 = _Pegar_Decimal(dr["seli_sell3_comi"]);
            Comissao_Aliquota_V4 = _Pegar_Decimal(dr["seli_sell4_comi"]);
            Comissao_Base_Percentual_V1 = _Pegar_Decimal(dr["seli_comi_base_perc"]);
            Comissao_Base_Percentual_V2 = _Pegar_Decimal(dr["seli_comi_base_perc_v2"]);
            Comissao_Base_Percentual_V3 = _Pegar_Decimal(dr["seli_comi_base_perc_v3"]);
            Comissao_Base_Percentual_V4 = _Pegar_Decimal(dr["seli_comi_base_perc_v4"]);
            Comissao_Participacao_V2 = _Pegar_Decimal(dr["seli_sell_2_participacao_perc"]);
            Comissao_Participacao_V3 = _Pegar_Decimal(dr["seli_sell_3_participacao_perc"]);
            Comissao_Participacao_V4 = _Pegar_Decimal(dr["seli_sell_4_participacao_perc"]);
            Vendedor_2_ID = dr["seli_sell2_fkey"].ToString();
            Vendedor_3_ID = dr["seli_sell3_fkey"].ToString();
            Vendedor_4_ID = dr["seli_sell4_fkey"].ToString();
            Almoxarifado_ID = dr["seli_almx_fkey"].ToString();
            Projeto_ID = !dr["seli_proj_id"].Equals(DBNull.Value) ? Convert.ToInt32(dr["seli_proj_id"]) : int.MinValue;
            // A row from a table without the "seli_sebi_id" column leaves Orcamento_Item_ID at
            // MinValue instead of throwing.
            Orcamento_Item_ID = dr.Table.Columns.Contains("seli_sebi_id") && !dr["seli_sebi_id"].Equals(DBNull.Value) ? Convert.ToInt32(dr["seli_sebi_id"]) : Int32.MinValue;
            Explosao_Produto_Pai_ID = dr["seli_explosao_pai_prod_fkey"].ToString();
            Explosao_Chave = dr["seli_explosao_chave"].ToString();
            Explosao_Quantidade_Pai = _Pegar_Decimal(dr["seli_explosao_pai_qtde"]);
            Campo_Livre_Numerico_01 = _Pegar_Decimal(dr["seli_joke_numeric_01"]);
            Campo_Livre_Numerico_02 = _Pegar_Decimal(dr["seli_joke_numeric_02"]);
            Campo_Livre_Numerico_03 = _Pegar_Decimal(dr["seli_joke_numeric_03"]);
            Campo_Livre_Numerico_04 = _Pegar_Decimal(dr["seli_joke_numeric_04"]);
            Campo_Livre_Numerico_05 = _Pegar_Decimal(dr["seli_joke_numeric_05"]);
            Campo_Livre_Numerico_06 = _Pegar_Decimal(dr["seli_joke_numeric_06"]);
            Campo_Livre_Numerico_07 = _Pegar_Decimal(dr["seli_joke_numeric_07"]);
            Campo_Livre_Numerico_08 = _Pegar_Decimal(dr["seli_joke_numeric_08"]);
            Campo_Livre_Numerico_09 = _Pegar_Decimal(dr["seli_joke_numeric_09"]);
            Campo_Livre_Numerico_10 = _Pegar_Decimal(dr["seli_joke_numeric_10"]);
            Campo_Livre_Numerico_11 = _Pegar_Decimal(dr["seli_joke_numeric_11"]);
            Campo_Livre_Numerico_12 = _Pegar_Decimal(dr["seli_joke_numeric_12"]);
            Campo_Livre_Numerico_13 = _Pegar_Decimal(dr["seli_joke_numeric_13"]);
            Campo_Livre_Numerico_14 = _Pegar_Decimal(dr["seli_joke_numeric_14"]);
            Campo_Livre_Numerico_15 = _Pegar_Decimal(dr["seli_joke_numeric_15"]);
            Campo_Livre_Numerico_16 = _Pegar_Decimal(dr["seli_joke_numeric_16"]);
            Campo_Livre_Numerico_17 = _Pegar_Decimal(dr["seli_joke_numeric_17"]);
            Campo_Livre_Numerico_18 = _Pegar_Decimal(dr["seli_joke_numeric_18"]);
            Campo_Livre_Numerico_19 = _Pegar_Decimal(dr["seli_joke_numeric_19"]);
            Campo_Livre_Numerico_20 = _Pegar_Decimal(dr["seli_joke_numeric_20"]);

            this.Quantidade_Faturada = _Pegar_Decimal(dr["seli_qty_faturado"]);
            this.Data_Entrega_Fabrica = _Pegar_Data(dr["seli_entrega_fabrica"]);

            // The fields from here down have private setters and are filled only by this method.
            // Insert and update never send them.
            Custo_Reposicao = _Pegar_Decimal(dr["seli_prod_buy__pric"]);
            Custo_Medio = _Pegar_Decimal(dr["seli_custo_medio"]);
            // A NULL column keeps the nullable flag null, so "unknown" stays distinct from false.
            Cliente_Nao_Contribuinte = dr["seli_cust_nao_contribuinte"].Equals(DBNull.Value) ? (bool?)null : Convert.ToBoolean(dr["seli_cust_nao_contribuinte"]);
            Cliente_UF = dr["seli_cust_stat"].ToString();
            Peso_Liquido_Produto = _Pegar_Decimal(dr["seli_prod_peso_liquido"]);
            Quantidade_Faturar = _Pegar_Decimal(dr["seli_qty_faturar"]);
            Quantidade_Cancelada = _Pegar_Decimal(dr["seli_qty_cancelado"]);
            Quantidade_Conferida = _Pegar_Decimal(dr["seli_qty_conferido"]);
            Data_Entrega_Original = _Pegar_Data(dr["seli_deli_date_original"]);
            Data_Faturamento = _Pegar_Data(dr["seli_fatu_date"]);
            Localizacao = dr["seli_localizacao"].ToString();
            Nota_Servico_Despesa_Acessoria = Convert.ToBoolean(dr["seli_invoice_servico_desp_acc"]);
            Nota_Servico_Frete = Convert.ToBoolean(dr["seli_invoice_servico_frete"]);

            //Imposto do Item (Dados do Item atuais no momento do Pedido)
            myTributos.Carregar(dr, "seli_", "selib_");

            // Each foreign key is refreshed and its cached object dropped. The next access through
            // the lazy properties then loads the object matching the new key, not a stale one.
            mySeli_selo_fkey = dr["seli_selo_fkey"].ToString();
            myPedido_Venda = null;

            mySeli_prod_fkey = dr["seli_prod_fkey"].ToString();
            myProduto = null;

            this.mySeli_Selip_ID = dr["seli_selip_id"].ToString();
            myPosicao_Item_Pedido_Venda = null;

            // The flag is set only after every column has been read. A missing column throws
            // partway, before this line, and leaves some properties already overwritten.
            myCarregado = true;
        }

        /// <summary>
        /// Null or DBNull yields 0. Any other value goes through Convert.ToDecimal, so an int
        /// column value of 3 becomes 3m.
        /// </summary>
        private static decimal _Pegar_Decimal(object valor)
        {
            return valor != null && !valor.Equals(DBNull.Value) ? Convert.ToDecimal(valor) : 0;
        }

        /// <summary>
        /// A missing value, or a date in year 1900 or earlier, becomes DateTime.MinValue. For
        /// example, 1900-01-01 from the database loads as MinValue and is later saved as NULL.
        /// </summary>
        private static DateTime _Pegar_Data(object valor)
        {
            return valor != null && !valor.Equals(DBNull.Value) && Convert.ToDateTime(valor).Year > 1900 ? Convert.ToDateTime(valor) : DateTime.MinValue;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Records a picking of dQuantidade for this item, together with the session ID and the
        /// optional location and notes. It needs a Pkey, and none of the object's own properties
        /// change.
        /// </summary>
        public void Registrar_Separacao(decimal dQuantidade, string sLocalizacao = "", string sObservacoes = "")
        {
            if (this.Pkey.Trim() == string.Empty)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pkey"));

            var objSP = new Stored_Procedure("sp_clsPedido_Venda_Item_Registrar_Separacao");
            objSP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID, false);
            objSP.Adicionar_Parametro("@seli_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(this.Pkey), false);
            objSP.Adicionar_Parametro("@Quantidade", SqlDbType.Decimal, dQuantidade, false);
            objSP.Adicionar_Parametro("@Localizacao", SqlDbType.VarChar, sLocalizacao, false);
            objSP.Adicionar_Parametro("@Observacoes", SqlDbType.VarChar, sObservacoes, false);

            // Unlike Salvar, this call is not wrapped, so database exceptions reach the caller
            // without going through Erros.Traduzir_Erro.
            myConexao.Executar_Stored_Procedure(objSP);
        }

        public decimal Pegar_Qtde_Pendente_Separacao()
        {
            if (this.Pkey.Trim() == string.Empty)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pkey"));

            var objSP = new Stored_Procedure("sp_clsPedido_Venda_Item_Pegar_Qtde_Pendente_Separacao");
            objSP.Adicionar_Parametro("@seli_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(this.Pkey), false);
            objSP.Adicionar_Parametro_Retorno("@Quantidade", SqlDbType.Decimal);

            myConexao.Executar_Stored_Procedure(objSP);

            return Convert.ToDecimal(objSP.Retorno_Valor);
        }

        /// <summary>
        /// Updates only the notes column by Pkey. The in-memory Observacoes property keeps its old
        /// value until the next Carregar.
        /// </summary>
        public void Alterar_Observacoes(string sObservacoes)
        {
            if (this.Pkey.IsNullOrWhiteSpace())
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pkey"));

            var objSP = new Stored_Procedure("sp_clsPedido_Venda_Item_Alterar_Observacoes");
            objSP.Adicionar_Parametro("@seli_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(this.Pkey), false);
            objSP.Adicionar_Parametro("@seli_memo", SqlDbType.VarChar, sObservacoes, false);

            myConexao.Executar_Stored_Procedure(objSP);
        }
        /// <summary>
        /// Writes the new delivery date directly, so the year-1900 check in _Validar_Data_Entrega
        /// does not apply here. Data_Entrega_Atual in memory is not updated.
        /// </summary>
        public void Alterar_Data_Entrega(DateTime dNova_Entrega)
        {
            if (this.Pkey.IsNullOrWhiteSpace())
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pkey"));

            var objSP = new Stored_Procedure("sp_clsPedido_Venda_Item_Alterar_Alterar_Data_Entrega");
            objSP.Adicionar_Parametro("@seli_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(this.Pkey), false);
            objSP.Adicionar_Parametro("@seli_deli_date", SqlDbType.DateTime, dNova_Entrega, false);

            myConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Same pattern for the billing date. Data_Faturamento has a private setter, so the new
        /// value appears on the object only after a reload.
        /// </summary>
        public void Alterar_Data_Faturamento(DateTime dNova_Data_Faturamento)
        {
            if (this.Pkey.IsNullOrWhiteSpace())
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Pkey"));

            var objSP = new Stored_Procedure("sp_clsPedido_Venda_Item_Alterar_Data_Faturamento");
            objSP.Adicionar_Parametro("@seli_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(this.Pkey), false);
            objSP.Adicionar_Parametro("@seli_fatu_date", SqlDbType.DateTime, dNova_Data_Faturamento, false);

            myConexao.Executar_Stored_Procedure(objSP);
        }

        #endregion

        #region Propriedades Alimentadas Automaticamente pelo sp_clsPedido_Venda_Item_Carregar_Pkey
        /// <summary>
        /// These values come from the load procedure's result set. Quantidade_Faturada and
        /// Desconto_Rateado_Percentual have public setters: the first is written only on insert,
        /// and the second is sent on both save paths.
        /// </summary>
        public decimal Quantidade_Faturada { get; set; }
        public decimal Desconto_Rateado_Percentual { get; set; }
        public decimal Custo_Reposicao { get; private set; } = 0;
        public decimal Custo_Medio { get; private set; } = 0;
        public bool? Cliente_Nao_Contribuinte { get; private set; } = null;
        public decimal Peso_Liquido_Produto { get; private set; } = 0;
        public decimal Quantidade_Faturar { get; private set; } = 0;
        public decimal Quantidade_Cancelada { get; private set; } = 0;
        public decimal Quantidade_Conferida { get; private set; } = 0;
        public DateTime Data_Entrega_Original { get; private set; } = DateTime.MinValue;
        public DateTime Data_Faturamento { get; private set; } = DateTime.MinValue;
        public string Cliente_UF { get; private set; } = string.Empty;
        public string Localizacao { get; private set; } = string.Empty;
        public bool Nota_Servico_Despesa_Acessoria { get; private set; } = false;
        public bool Nota_Servico_Frete { get; private set; } = false;

        #endregion

        #region Propriedades e Variáveis Auxiliares

        /// <summary>
        /// Explicit interface members map the interface names onto this class's properties. Reading
        /// or writing through IVenda_Item changes the same backing values.
        /// </summary>
        int IVenda_Item.Ordem
        {
            get => this.Item_Posicao;
            set => this.Item_Posicao = value;
        }

        DateTime IVenda_Item.Data_Entrega
        {
            get => this.Data_Entrega_Atual;
            set => this.Data_Entrega_Atual = value;
        }

        /// <summary>
        /// Pkey holds a Guid as text. Empty means "not yet inserted", and every method that passes
        /// it to the database parses it with Guid.Parse.
        /// </summary>
        [CALTARIX_CampometaDado("seli_pkey")]
        public string Pkey { get; set; } = string.Empty;
        /// <summary>
        /// Int32.MinValue marks an unsaved or unknown ID. Salvar, Carregar and Excluir all branch
        /// on this sentinel.
        /// </summary>
        public int ID { get; set; } = Int32.MinValue;
        /// <summary>
        /// Insert refuses the MinValue default, so a position must be assigned before the first
        /// save.
        /// </summary>
        public int Item_Posicao { get; set; } = Int32.MinValue;
        public string Numero_Serie { get; set; } = string.Empty;
        public decimal Quantidade { get; set; }
        public decimal Comprimento { get; set; }
        public decimal Largura { get; set; }
        public decimal Quantidade_Total { get; set; }
        public decimal Preco_Original { get; set; }
        public decimal Unitario { get; set; }
        public decimal Preco_Venda_Produto { get; set; }
        public decimal Pre_Preco_Lista { get; set; }
        public string Lista_Preco { get; set; } = string.Empty;
        public decimal Acrescimo_Percentual { get; set; }
        public decimal Fator_Liquidez { get; set; }
        public decimal Preco_Moeda_Estrangeira { get; set; }
        public decimal Preco_Moeda_Estrangeira_Original { get; set; }
        public decimal Cotacao_Moeda { get; set; }
        public decimal IPI_Aliquota { get; set; }
        public decimal ICMS_Aliquota { get; set; }
        public decimal ICMS_Base_Calculo_Percentual { get; set; }
        public decimal ICMS_ST_IVA { get; set; }
        public decimal ICMS_ST_Valor_Base { get; set; }
        public decimal ICMS_ST_Valor { get; set; }

        public string Descricao_Produto { get; set; } = string.Empty;
        public string Apelido_Produto { get; set; } = string.Empty;
        public string Produto_Codigo { get; set; } = string.Empty;
        public string Produto_Unidade { get; set; } = string.Empty;

        public string Produto_Situacao_Tributaria { get; set; } = string.Empty;
        public string Produto_Origem { get; set; } = string.Empty;
        public string Descricao_Tecnica { get; set; } = string.Empty;
        public string Descricao_Tecnica_EN { get; set; } = string.Empty;
        public string Descricao_Tecnica_ES { get; set; } = string.Empty;

        [CALTARIX_CampometaDado("seli_deli_date")]
        public DateTime Data_Entrega_Atual { get; set; } = DateTime.MinValue;

        public string Pedido_Cliente { get; set; } = string.Empty;

        public string Numero_Item_Pedido_Cliente { get; set; } = string.Empty;

        public string Observacoes { get; set; } = string.Empty;
        public string Observacoes_Embalagem { get; set; } = string.Empty;

        public string Acompanhamento { get; set; } = string.Empty;

        public string Tipo { get; set; } = string.Empty;

        public int Criticidade { get; set; }

        public string Ambiente { get; set; } = string.Empty;

        public int Ambiente_Ordem { get; set; } = int.MinValue;

        public decimal Comissao_Aliquota_V1 { get; set; } = 0;

        public decimal Comissao_Aliquota_V2 { get; set; } = 0;

        public decimal Comissao_Aliquota_V3 { get; set; } = 0;

        public decimal Comissao_Aliquota_V4 { get; set; } = 0;

        /// <summary>
        /// Seller 1's commission base defaults to 100, while sellers 2 to 4 start at 0.
        /// </summary>
        public decimal Comissao_Base_Percentual_V1 { get; set; } = 100;

        public decimal Comissao_Base_Percentual_V2 { get; set; } = 0;

        public decimal Comissao_Base_Percentual_V3 { get; set; } = 0;

        public decimal Comissao_Base_Percentual_V4 { get; set; } = 0;

        public decimal Comissao_Participacao_V2 { get; set; } = 0;
        public decimal Comissao_Participacao_V3 { get; set; } = 0;
        public decimal Comissao_Participacao_V4 { get; set; } = 0;

        public string Vendedor_2_ID { get; set; } = string.Empty;

        public string Vendedor_3_ID { get; set; } = string.Empty;

        public string Vendedor_4_ID { get; set; } = string.Empty;

        public string Almoxarifado_ID { get; set; } = string.Empty;

        /// <summary>
        /// Projeto_ID and Orcamento_Item_ID use MinValue for "none", which is saved as NULL.
        /// </summary>
        public int Projeto_ID { get; set; } = Int32.MinValue;

        public int Orcamento_Item_ID { get; set; } = Int32.MinValue;

        public string Explosao_Produto_Pai_ID { get; set; } = string.Empty;
        public string Explosao_Chave { get; set; } = string.Empty;
        public decimal Explosao_Quantidade_Pai { get; set; } = 0;

        public decimal Campo_Livre_Numerico_01 { get; set; }
        public decimal Campo_Livre_Numerico_02 { get; set; }
        public decimal Campo_Livre_Numerico_03 { get; set; }
        public decimal Campo_Livre_Numerico_04 { get; set; }
        public decimal Campo_Livre_Numerico_05 { get; set; }
        public decimal Campo_Livre_Numerico_06 { get; set; }
        public decimal Campo_Livre_Numerico_07 { get; set; }
        public decimal Campo_Livre_Numerico_08 { get; set; }
        public decimal Campo_Livre_Numerico_09 { get; set; }
        public decimal Campo_Livre_Numerico_10 { get; set; }
        public decimal Campo_Livre_Numerico_11 { get; set; }
        public decimal Campo_Livre_Numerico_12 { get; set; }
        public decimal Campo_Livre_Numerico_13 { get; set; }
        public decimal Campo_Livre_Numerico_14 { get; set; }
        public decimal Campo_Livre_Numerico_15 { get; set; }
        public decimal Campo_Livre_Numerico_16 { get; set; }
        public decimal Campo_Livre_Numerico_17 { get; set; }
        public decimal Campo_Livre_Numerico_18 { get; set; }
        public decimal Campo_Livre_Numerico_19 { get; set; }
        public decimal Campo_Livre_Numerico_20 { get; set; }

        /// <summary>
        /// Created up front so tax parameters can always be added and loaded without a null check.
        /// </summary>
        private clsVenda_Item_Tributos myTributos = new clsVenda_Item_Tributos();
        public clsVenda_Item_Tributos Tributos
        {
            get => this.myTributos;
            // Assigning null installs a fresh empty tax object, so myTributos is never null
            // through this property.
            set => this.myTributos = value ?? new clsVenda_Item_Tributos();
        }

        public DateTime Data_Entrega_Fabrica { get; set; } = DateTime.MinValue;
        #endregion

        #region Propriedades Carregamento em Demanda

        /// <summary>
        /// Exposes the stored parent key without loading the order.
        /// </summary>
        public string Pedido_Venda_Pkey
        {
            get => mySeli_selo_fkey;
        }

        public clsPedido_Venda Pedido_Venda
        {
            // Loads the order on first read when a key exists. If the item's connection is open,
            // it is shared; otherwise a new connection from the same connection string is opened
            // for the load and closed right after.
            get
            {
                if (myPedido_Venda == null && !mySeli_selo_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myPedido_Venda = new clsPedido_Venda(mySessao, myConexao);
                        myPedido_Venda.Pkey = mySeli_selo_fkey;
                        myPedido_Venda.Carregar();
                    }
                    else
                    {
                        myPedido_Venda = new clsPedido_Venda(mySessao, myConexao.String_Conexao);
                        myPedido_Venda.Pkey = mySeli_selo_fkey;
                        myPedido_Venda.Carregar();
                        myPedido_Venda.Conexao.Fechar();
                    }
                }

                return myPedido_Venda;
            }
            // Setting the order also rewrites the stored key. Null clears the key, which makes the
            // next insert fail its "Pedido de Venda" check.
            set
            {
                myPedido_Venda = value;

                if (value != null)
                    mySeli_selo_fkey = myPedido_Venda.Pkey;
                else
                    mySeli_selo_fkey = string.Empty;
            }
        }

        public clsPosicao_Item_Pedido_Venda Posicao_Item_Pedido_Venda
        {
            get
            {
                // Unlike the other two lazy getters, this test compares only with string.Empty, so
                // a whitespace-only ID still triggers a load.
                if (myPosicao_Item_Pedido_Venda == null && mySeli_Selip_ID != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myPosicao_Item_Pedido_Venda = new clsPosicao_Item_Pedido_Venda(mySessao, myConexao);
                        myPosicao_Item_Pedido_Venda.ID = mySeli_Selip_ID;
                        myPosicao_Item_Pedido_Venda.Carregar();
                    }
                    else
                    {
                        myPosicao_Item_Pedido_Venda = new clsPosicao_Item_Pedido_Venda(mySessao, myConexao.String_Conexao);
                        myPosicao_Item_Pedido_Venda.ID = mySeli_Selip_ID;
                        myPosicao_Item_Pedido_Venda.Carregar();
                        myPosicao_Item_Pedido_Venda.Conexao.Fechar();
                    }
                }

                return myPosicao_Item_Pedido_Venda;
            }
            // Keeps the stored position ID in step with the assigned object, and clears it when
            // null is assigned.
            set { myPosicao_Item_Pedido_Venda = value; mySeli_Selip_ID = value != null ? value.ID : string.Empty; }
        }

        /// <summary>
        /// Exposes the product key without loading the product.
        /// </summary>
        public string Produto_ID
        {
            get => mySeli_prod_fkey;
        }

        public clsProduto Produto
        {
            // Same lazy pattern as Pedido_Venda: reuse the open connection, or load through a
            // temporary one that is closed afterward. The result is cached until the key changes.
            get
            {
                if (myProduto == null && !mySeli_prod_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myProduto = new clsProduto(mySessao, myConexao);
                        myProduto.Pkey = mySeli_prod_fkey;
                        myProduto.Carregar();
                    }
                    else
                    {
                        myProduto = new clsProduto(mySessao, myConexao.String_Conexao);
                        myProduto.Pkey = mySeli_prod_fkey;
                        myProduto.Carregar();
                        myProduto.Conexao.Fechar();
                    }
                }

                return myProduto;
            }
            // Assigning a product replaces the key used on insert. Null empties it, which makes
            // insertion fail the "Produto" check.
            set
            {
                myProduto = value;
                if (value != null)
                    mySeli_prod_fkey = myProduto.Pkey;
                else
                    mySeli_prod_fkey = string.Empty;
            }
        }

        #endregion
    }
}
