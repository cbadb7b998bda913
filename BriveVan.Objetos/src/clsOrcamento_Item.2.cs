/*
 * Maps one row of a budget item table to an object and moves it to and from the database through
 * stored procedures. Salvar chooses between insert and update by checking whether ID and Pkey
 * still hold their unset defaults. Both paths fill the same field parameters through
 * _Adicionar_Parametros_Item. Carregar fetches one row by ID or Pkey and passes it to
 * _Carregar_Campos, which the DataRow overload also uses for rows fetched elsewhere. Unset values
 * are marked by int.MinValue, DateTime.MinValue or empty strings; the _Nulo helpers turn these
 * into DBNull on write, and the read helpers turn NULLs back into them. Orcamento and Produto load
 * their related objects lazily from the stored foreign keys, either on the item's open connection
 * or on a short-lived one.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Table metadata for the base class: the table name and its key column, sebi_id.
    /// </summary>
    [CALTARIX_TabelaMetadado("Sell_Order_Budget_Iten", "sebi_id", false)]
    public class clsOrcamento_Item : ClasseBaseV2<clsOrcamento_Item>
    {
        /// <summary>
        /// Row GUID in string form. Insert generates it and assigns it only after the procedure
        /// succeeds. When ID is unset, Carregar passes it to Guid.Parse, so it must then be empty
        /// or valid GUID text.
        /// </summary>
        [CALTARIX_CampometaDado("sebi_pkey")]
        public string Pkey { get; set; } = string.Empty;

        /// <summary>
        /// int.MinValue means no row identity yet. Salvar, Excluir and Carregar all test for that
        /// value, and a successful insert replaces it with the procedure's return value.
        /// </summary>
        public int ID { get; set; } = int.MinValue;

        /// <summary>
        /// Required on insert, where int.MinValue is rejected. On update it is sent unchanged, with
        /// no null mapping.
        /// </summary>
        public int Ordem { get; set; } = int.MinValue;

        public string Numero_Serie { get; set; } = string.Empty;

        /// <summary>
        /// The decimal amounts below start at zero and are written as they are, with no null
        /// mapping, so an untouched amount is stored as 0 rather than NULL.
        /// </summary>
        private decimal _Quantidade = decimal.Zero;
        public decimal Quantidade { get => _Quantidade; set => _Quantidade = value; }

        private decimal _Comprimento = decimal.Zero;
        public decimal Comprimento { get => _Comprimento; set => _Comprimento = value; }

        private decimal _Largura = decimal.Zero;
        public decimal Largura { get => _Largura; set => _Largura = value; }

        private decimal _Quantidade_Total = decimal.Zero;
        public decimal Quantidade_Total { get => _Quantidade_Total; set => _Quantidade_Total = value; }

        private decimal _Preco_Original = decimal.Zero;
        /// <summary>
        /// Held as decimal but sent as a Float parameter. It is converted back with
        /// Convert.ToDecimal on load.
        /// </summary>
        public decimal Preco_Original { get => _Preco_Original; set => _Preco_Original = value; }

        private decimal _Unitario = decimal.Zero;
        /// <summary>
        /// Loaded with _Pegar_Decimal, so a NULL column becomes zero. Most other amounts use
        /// Convert.ToDecimal, which throws on DBNull.
        /// </summary>
        public decimal Unitario { get => _Unitario; set => _Unitario = value; }

        private decimal _Preco_Venda_Produto = decimal.Zero;
        /// <summary>
        /// Sent as a Float parameter, like Preco_Original.
        /// </summary>
        public decimal Preco_Venda_Produto { get => _Preco_Venda_Produto; set => _Preco_Venda_Produto = value; }

        private decimal _Pre_Preco_Lista = decimal.Zero;
        public decimal Pre_Preco_Lista { get => _Pre_Preco_Lista; set => _Pre_Preco_Lista = value; }

        /// <summary>
        /// Sent as given, without null mapping; on load the value is trimmed, unlike the other
        /// strings.
        /// </summary>
        public string Lista_Preco { get; set; } = string.Empty;

        private decimal _Acrescimo_Percentual = decimal.Zero;
        /// <summary>
        /// Sent as a Float parameter.
        /// </summary>
        public decimal Acrescimo_Percentual { get => _Acrescimo_Percentual; set => _Acrescimo_Percentual = value; }

        private decimal _Fator_Liquidez = decimal.Zero;
        /// <summary>
        /// Sent as Float and read with _Pegar_Decimal, so NULL loads as zero.
        /// </summary>
        public decimal Fator_Liquidez { get => _Fator_Liquidez; set => _Fator_Liquidez = value; }

        private decimal _Preco_Moeda_Estrangeira = decimal.Zero;
        /// <summary>
        /// Read with _Pegar_Decimal, so NULL loads as zero.
        /// </summary>
        public decimal Preco_Moeda_Estrangeira { get => _Preco_Moeda_Estrangeira; set => _Preco_Moeda_Estrangeira = value; }

        private decimal _Preco_Moeda_Estrangeira_Original = decimal.Zero;
        public decimal Preco_Moeda_Estrangeira_Original { get => _Preco_Moeda_Estrangeira_Original; set => _Preco_Moeda_Estrangeira_Original = value; }

        private decimal _Cotacao_Moeda = decimal.Zero;
        public decimal Cotacao_Moeda { get => _Cotacao_Moeda; set => _Cotacao_Moeda = value; }

        private decimal _IPI_Aliquota = decimal.Zero;
        public decimal IPI_Aliquota { get => _IPI_Aliquota; set => _IPI_Aliquota = value; }

        private decimal _ICMS_Aliquota = decimal.Zero;
        public decimal ICMS_Aliquota { get => _ICMS_Aliquota; set => _ICMS_Aliquota = value; }

        private decimal _ICMS_Base_Calculo_Percentual = decimal.Zero;
        public decimal ICMS_Base_Calculo_Percentual { get => _ICMS_Base_Calculo_Percentual; set => _ICMS_Base_Calculo_Percentual = value; }

        private decimal _ICMS_ST_IVA = decimal.Zero;
        public decimal ICMS_ST_IVA { get => _ICMS_ST_IVA; set => _ICMS_ST_IVA = value; }

        private decimal _ICMS_ST_Valor_Base = decimal.Zero;
        public decimal ICMS_ST_Valor_Base { get => _ICMS_ST_Valor_Base; set => _ICMS_ST_Valor_Base = value; }

        private decimal _ICMS_ST_Valor = decimal.Zero;
        public decimal ICMS_ST_Valor { get => _ICMS_ST_Valor; set => _ICMS_ST_Valor = value; }

        public string Descricao_Produto { get; set; } = string.Empty;

        public string Apelido_Produto { get; set; } = string.Empty;

        public string Produto_Codigo { get; set; } = string.Empty;

        public string Produto_Unidade { get; set; } = string.Empty;

        public string Produto_Situacao_Tributaria { get; set; } = string.Empty;

        public string Produto_Origem { get; set; } = string.Empty;

        public string Descricao_Tecnica { get; set; } = string.Empty;

        public string Descricao_Tecnica_EN { get; set; } = string.Empty;

        public string Descricao_Tecnica_ES { get; set; } = string.Empty;

        /// <summary>
        /// DateTime.MinValue means no date. Save writes it as NULL, and load maps NULL, or any date
        /// in year 1900 or earlier, back to DateTime.MinValue.
        /// </summary>
        public DateTime Data_Entrega { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Defaults to 0 and is sent as a SmallInt parameter with no null mapping.
        /// </summary>
        public int Prazo_Entrega_Dias { get; set; } = default;

        /// <summary>
        /// Empty or whitespace is written as NULL through _Nulo.
        /// </summary>
        public string Pedido_Cliente { get; set; } = string.Empty;

        /// <summary>
        /// Sent as is, so an empty value is stored as an empty string rather than NULL.
        /// </summary>
        public string Numero_Item_Pedido_Cliente { get; set; } = string.Empty;

        public string Observacoes { get; set; } = string.Empty;

        public string Observacoes_Embalagem { get; set; } = string.Empty;

        public string Observacoes_Entrega { get; set; } = string.Empty;

        public string Acompanhamento { get; set; } = string.Empty;

        public string Tipo { get; set; } = string.Empty;

        /// <summary>
        /// Sent as a TinyInt parameter.
        /// </summary>
        public int Criticidade { get; set; } = default;

        public string Ambiente { get; set; } = string.Empty;

        /// <summary>
        /// int.MinValue and a NULL column map to each other in both directions.
        /// </summary>
        public int Ambiente_Ordem { get; set; } = int.MinValue;

        private decimal _Comissao_Aliquota_V1 = decimal.Zero;
        public decimal Comissao_Aliquota_V1 { get => _Comissao_Aliquota_V1; set => _Comissao_Aliquota_V1 = value; }

        private decimal _Comissao_Aliquota_V2 = decimal.Zero;
        public decimal Comissao_Aliquota_V2 { get => _Comissao_Aliquota_V2; set => _Comissao_Aliquota_V2 = value; }

        private decimal _Comissao_Aliquota_V3 = decimal.Zero;
        public decimal Comissao_Aliquota_V3 { get => _Comissao_Aliquota_V3; set => _Comissao_Aliquota_V3 = value; }

        private decimal _Comissao_Aliquota_V4 = decimal.Zero;
        public decimal Comissao_Aliquota_V4 { get => _Comissao_Aliquota_V4; set => _Comissao_Aliquota_V4 = value; }

        /// <summary>
        /// The first seller's commission base starts at 100, while V2 to V4 start at zero. All four
        /// are overwritten when a row is loaded.
        /// </summary>
        public decimal Comissao_Base_Percentual_V1 { get; set; } = 100;

        private decimal _Comissao_Base_Percentual_V2 = decimal.Zero;
        public decimal Comissao_Base_Percentual_V2 { get => _Comissao_Base_Percentual_V2; set => _Comissao_Base_Percentual_V2 = value; }

        private decimal _Comissao_Base_Percentual_V3 = decimal.Zero;
        public decimal Comissao_Base_Percentual_V3 { get => _Comissao_Base_Percentual_V3; set => _Comissao_Base_Percentual_V3 = value; }

        private decimal _Comissao_Base_Percentual_V4 = decimal.Zero;
        public decimal Comissao_Base_Percentual_V4 { get => _Comissao_Base_Percentual_V4; set => _Comissao_Base_Percentual_V4 = value; }

        /// <summary>
        /// Empty seller keys are written as NULL Char parameters; on load a NULL column becomes an
        /// empty string.
        /// </summary>
        public string Vendedor_2_ID { get; set; } = string.Empty;
        public string Vendedor_3_ID { get; set; } = string.Empty;
        public string Vendedor_4_ID { get; set; } = string.Empty;

        private decimal _Comissao_Participacao_V2 = decimal.Zero;
        public decimal Comissao_Participacao_V2 { get => _Comissao_Participacao_V2; set => _Comissao_Participacao_V2 = value; }

        private decimal _Comissao_Participacao_V3 = decimal.Zero;
        public decimal Comissao_Participacao_V3 { get => _Comissao_Participacao_V3; set => _Comissao_Participacao_V3 = value; }

        private decimal _Comissao_Participacao_V4 = decimal.Zero;
        public decimal Comissao_Participacao_V4 { get => _Comissao_Participacao_V4; set => _Comissao_Participacao_V4 = value; }

        /// <summary>
        /// Must be empty or GUID text, because _Nulo_Guid parses it on every save.
        /// </summary>
        public string Almoxarifado_ID { get; set; } = string.Empty;

        /// <summary>
        /// int.MinValue and NULL map to each other, as with Ambiente_Ordem.
        /// </summary>
        public int Projeto_ID { get; set; } = int.MinValue;

        public string Explosao_Produto_Pai_ID { get; set; } = string.Empty;

        /// <summary>
        /// Must be empty or GUID text; any other text makes Guid.Parse throw inside
        /// _Adicionar_Parametros_Item before the procedure runs.
        /// </summary>
        public string Explosao_Chave { get; set; } = string.Empty;

        private decimal _Explosao_Quantidade_Pai = decimal.Zero;
        public decimal Explosao_Quantidade_Pai { get => _Explosao_Quantidade_Pai; set => _Explosao_Quantidade_Pai = value; }

        /// <summary>
        /// The two pre-product keys are alternatives to the product key. Insert requires at least
        /// one of the three, and these two must be empty or GUID text.
        /// </summary>
        public string Pre_Produto_Confeccao_ID { get; set; } = string.Empty;

        public string Pre_Produto_Montagem_ID { get; set; } = string.Empty;

        /// <summary>
        /// The twenty free numeric fields are written by a loop whose parameter names come from
        /// each field's position.
        /// </summary>
        private decimal _Campo_Livre_Numerico_01 = decimal.Zero;
        public decimal Campo_Livre_Numerico_01 { get => _Campo_Livre_Numerico_01; set => _Campo_Livre_Numerico_01 = value; }

        private decimal _Campo_Livre_Numerico_02 = decimal.Zero;
        public decimal Campo_Livre_Numerico_02 { get => _Campo_Livre_Numerico_02; set => _Campo_Livre_Numerico_02 = value; }

        private decimal _Campo_Livre_Numerico_03 = decimal.Zero;
        public decimal Campo_Livre_Numerico_03 { get => _Campo_Livre_Numerico_03; set => _Campo_Livre_Numerico_03 = value; }

        private decimal _Campo_Livre_Numerico_04 = decimal.Zero;
        public decimal Campo_Livre_Numerico_04 { get => _Campo_Livre_Numerico_04; set => _Campo_Livre_Numerico_04 = value; }

        private decimal _Campo_Livre_Numerico_05 = decimal.Zero;
        public decimal Campo_Livre_Numerico_05 { get => _Campo_Livre_Numerico_05; set => _Campo_Livre_Numerico_05 = value; }

        private decimal _Campo_Livre_Numerico_06 = decimal.Zero;
        public decimal Campo_Livre_Numerico_06 { get => _Campo_Livre_Numerico_06; set => _Campo_Livre_Numerico_06 = value; }

        private decimal _Campo_Livre_Numerico_07 = decimal.Zero;
        public decimal Campo_Livre_Numerico_07 { get => _Campo_Livre_Numerico_07; set => _Campo_Livre_Numerico_07 = value; }

        private decimal _Campo_Livre_Numerico_08 = decimal.Zero;
        public decimal Campo_Livre_Numerico_08 { get => _Campo_Livre_Numerico_08; set => _Campo_Livre_Numerico_08 = value; }

        private decimal _Campo_Livre_Numerico_09 = decimal.Zero;
        public decimal Campo_Livre_Numerico_09 { get => _Campo_Livre_Numerico_09; set => _Campo_Livre_Numerico_09 = value; }

        private decimal _Campo_Livre_Numerico_10 = decimal.Zero;
        public decimal Campo_Livre_Numerico_10 { get => _Campo_Livre_Numerico_10; set => _Campo_Livre_Numerico_10 = value; }

        private decimal _Campo_Livre_Numerico_11 = decimal.Zero;
        public decimal Campo_Livre_Numerico_11 { get => _Campo_Livre_Numerico_11; set => _Campo_Livre_Numerico_11 = value; }

        private decimal _Campo_Livre_Numerico_12 = decimal.Zero;
        public decimal Campo_Livre_Numerico_12 { get => _Campo_Livre_Numerico_12; set => _Campo_Livre_Numerico_12 = value; }

        private decimal _Campo_Livre_Numerico_13 = decimal.Zero;
        public decimal Campo_Livre_Numerico_13 { get => _Campo_Livre_Numerico_13; set => _Campo_Livre_Numerico_13 = value; }

        private decimal _Campo_Livre_Numerico_14 = decimal.Zero;
        public decimal Campo_Livre_Numerico_14 { get => _Campo_Livre_Numerico_14; set => _Campo_Livre_Numerico_14 = value; }

        private decimal _Campo_Livre_Numerico_15 = decimal.Zero;
        public decimal Campo_Livre_Numerico_15 { get => _Campo_Livre_Numerico_15; set => _Campo_Livre_Numerico_15 = value; }

        private decimal _Campo_Livre_Numerico_16 = decimal.Zero;
        public decimal Campo_Livre_Numerico_16 { get => _Campo_Livre_Numerico_16; set => _Campo_Livre_Numerico_16 = value; }

        private decimal _Campo_Livre_Numerico_17 = decimal.Zero;
        public decimal Campo_Livre_Numerico_17 { get => _Campo_Livre_Numerico_17; set => _Campo_Livre_Numerico_17 = value; }

        private decimal _Campo_Livre_Numerico_18 = decimal.Zero;
        public decimal Campo_Livre_Numerico_18 { get => _Campo_Livre_Numerico_18; set => _Campo_Livre_Numerico_18 = value; }

        private decimal _Campo_Livre_Numerico_19 = decimal.Zero;
        public decimal Campo_Livre_Numerico_19 { get => _Campo_Livre_Numerico_19; set => _Campo_Livre_Numerico_19 = value; }

        private decimal _Campo_Livre_Numerico_20 = decimal.Zero;
        public decimal Campo_Livre_Numerico_20 { get => _Campo_Livre_Numerico_20; set => _Campo_Livre_Numerico_20 = value; }

        /// <summary>
        /// The members with private setters below are filled only from a loaded row. Save never
        /// sends them.
        /// </summary>
        private decimal _Quantidade_Convertida = decimal.Zero;
        public decimal Quantidade_Convertida { get => _Quantidade_Convertida; private set => _Quantidade_Convertida = value; }

        private decimal _Custo_Reposicao = decimal.Zero;
        public decimal Custo_Reposicao { get => _Custo_Reposicao; private set => _Custo_Reposicao = value; }

        private decimal _Custo_Medio = decimal.Zero;
        public decimal Custo_Medio { get => _Custo_Medio; private set => _Custo_Medio = value; }

        /// <summary>
        /// Null when the column is NULL; otherwise the column's boolean value.
        /// </summary>
        private bool? _Cliente_Nao_Contribuinte = default;
        public bool? Cliente_Nao_Contribuinte { get => _Cliente_Nao_Contribuinte; private set => _Cliente_Nao_Contribuinte = value; }

        public string Cliente_UF { get; private set; } = string.Empty;

        /// <summary>
        /// Holds -1 until a row is loaded.
        /// </summary>
        public int Prazo_Entrega_Dias_Original { get; private set; } = -1;

        /// <summary>
        /// Budget foreign key. Only the Orcamento setter and _Carregar_Campos assign it, and
        /// Orcamento_ID exposes it read-only.
        /// </summary>
        private string mySebi_sebu_fkey = string.Empty;
        public string Orcamento_ID { get => mySebi_sebu_fkey; }

        /// <summary>
        /// Cached budget object, filled on first read of Orcamento and cleared whenever a row is
        /// loaded.
        /// </summary>
        private clsOrcamento myOrcamento = null;
        public clsOrcamento Orcamento
        {
            get
            {
                // Loads only when nothing is cached and a key exists; with an empty key the getter
                // returns null.
                if (myOrcamento == null && !mySebi_sebu_fkey.IsNullOrWhiteSpace())
                {
                    // An open connection on the item is shared with the budget. Otherwise the
                    // budget gets a connection string of its own.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myOrcamento = new clsOrcamento(mySessao, myConexao);
                        myOrcamento.Pkey = mySebi_sebu_fkey;
                        myOrcamento.Carregar();
                    }
                    else
                    {
                        myOrcamento = new clsOrcamento(mySessao, myConexao.String_Conexao);
                        myOrcamento.Pkey = mySebi_sebu_fkey;
                        myOrcamento.Carregar();
                        // Closes the budget's own connection once loaded, so reading the property
                        // leaves no connection open.
                        myOrcamento.Conexao.Fechar();
                    }
                }
                return myOrcamento;
            }

            set
            {
                // Keeps the key in step with the object; assigning null also clears the key.
                myOrcamento = value;

                if (value != null)
                    mySebi_sebu_fkey = myOrcamento.Pkey;
                else
                    mySebi_sebu_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Product foreign key. Only the Produto setter and _Carregar_Campos assign it, and insert
        /// sends it as a Char parameter.
        /// </summary>
        private string mySebi_prod_fkey = string.Empty;
        public string Produto_ID { get => mySebi_prod_fkey; }

        private clsProduto myProduto = null;
        public clsProduto Produto
        {
            get
            {
                // Loads lazily, as Orcamento does, and returns null when the key is empty.
                if (myProduto == null && !mySebi_prod_fkey.IsNullOrWhiteSpace())
                {
                    // Reuses the item's connection if it is open; otherwise loads over a
                    // connection string and closes that connection after Carregar.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myProduto = new clsProduto(mySessao, myConexao);
                        myProduto.Pkey = mySebi_prod_fkey;
                        myProduto.Carregar();
                    }
                    else
                    {
                        myProduto = new clsProduto(mySessao, myConexao.String_Conexao);
                        myProduto.Pkey = mySebi_prod_fkey;
                        myProduto.Carregar();
                        myProduto.Conexao.Fechar();
                    }
                }
                return myProduto;
            }

            set
            {
                // Assigning null clears the product key, and an insert then needs one of the
                // pre-product keys instead.
                myProduto = value;

                if (value != null)
                    mySebi_prod_fkey = myProduto.Pkey;
                else
                    mySebi_prod_fkey = string.Empty;
            }
        }

        public string SAC_Campanha_Evento_ID { get; private set; } = string.Empty;

        /// <summary>
        /// The constructors hand the session, and optionally a connection string or connection
        /// object, to ClasseBaseV2, which supplies the myConexao and mySessao used below.
        /// </summary>
        public clsOrcamento_Item(clsSessao objSessao) : base(objSessao) { }

        public clsOrcamento_Item(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public clsOrcamento_Item(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        public void Salvar()
        {
            if (ID == int.MinValue &&
                string.IsNullOrWhiteSpace(Pkey))
                _Salvar_Inserir();
            else
                _Salvar_Atualizar();
        }

        /// <summary>
        /// Checks the budget, the product reference and Ordem, in that order, before building the
        /// procedure, so a missing field fails without touching the database.
        /// </summary>
        private void _Salvar_Inserir()
        {
            if (string.IsNullOrWhiteSpace(mySebi_sebu_fkey))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Orçamento"));

            // Accepts the product key or either pre-product key; the error only names Produto.
            if (mySebi_prod_fkey.IsNullOrWhiteSpace() &&
                Pre_Produto_Confeccao_ID.IsNullOrWhiteSpace() &&
                Pre_Produto_Montagem_ID.IsNullOrWhiteSpace())
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Produto"));

            if (Ordem == int.MinValue)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Ordem"));

            Stored_Procedure objSP = new Stored_Procedure("sp_clsOrcamento_Item_Inserir");
            objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            // The key is generated here and held locally, so Pkey stays empty if the insert fails.
            var fPkey = Guid.NewGuid().ToString();
            objSP.Adicionar_Parametro("@sebi_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(fPkey), false);
            // Guid.Parse throws here if the budget key is not GUID text.
            objSP.Adicionar_Parametro("@sebi_sebu_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(mySebi_sebu_fkey), false);

            // When a product key exists, both pre-product keys go as NULL even if they are set.
            if (!mySebi_prod_fkey.IsNullOrWhiteSpace())
            {
                objSP.Adicionar_Parametro("@sebi_prod_fkey", SqlDbType.Char, mySebi_prod_fkey, false);
                objSP.Adicionar_Parametro("@sebi_prbc_fkey", SqlDbType.UniqueIdentifier, DBNull.Value, false);
                objSP.Adicionar_Parametro("@sebi_prbm_fkey", SqlDbType.UniqueIdentifier, DBNull.Value, false);
            }
            else
            {
                objSP.Adicionar_Parametro("@sebi_prod_fkey", SqlDbType.Char, DBNull.Value, false);
                objSP.Adicionar_Parametro("@sebi_prbc_fkey", SqlDbType.UniqueIdentifier, _Nulo_Guid(Pre_Produto_Confeccao_ID), false);
                // The assembly key is sent only when the confection key is empty. If both are set,
                // only the confection key reaches the database.
                objSP.Adicionar_Parametro("@sebi_prbm_fkey", SqlDbType.UniqueIdentifier, Pre_Produto_Confeccao_ID.IsNullOrWhiteSpace() ? _Nulo_Guid(Pre_Produto_Montagem_ID) : DBNull.Value, false);
            }

            // Adds the field parameters shared with update after the keys that only insert sends.
            _Adicionar_Parametros_Item(objSP);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception erro)
            {
                throw Erros.Traduzir_Erro(erro);
            }

            // The keys are assigned only after success, so after a failure Salvar still treats the
            // object as new and inserts again.
            Pkey = fPkey;
            // The new row's integer ID comes back through the return parameter declared as @chave.
            ID = Convert.ToInt32(objSP.Retorno_Valor);

            // Marks the object as loaded in the base class, as _Carregar_Campos does.
            myCarregado = true;
        }

        /// <summary>
        /// Finds the row by ID, Pkey or both, sending whichever is unset as NULL. The budget and
        /// product keys are not part of the update parameters, so an update cannot change them.
        /// </summary>
        private void _Salvar_Atualizar()
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsOrcamento_Item_Salvar_Atualizar");
            objSP.Adicionar_Parametro("@sebi_id", SqlDbType.Int, _Nulo(ID), false);
            objSP.Adicionar_Parametro("@sebi_pkey", SqlDbType.UniqueIdentifier, _Nulo_Guid(Pkey), false);

            _Adicionar_Parametros_Item(objSP);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception erro)
            {
                throw Erros.Traduzir_Erro(erro);
            }
        }

        /// <summary>
        /// Adds the field parameters shared by insert and update. Their names and SQL types must
        /// match both procedures.
        /// </summary>
        private void _Adicionar_Parametros_Item(Stored_Procedure objSP)
        {
            // Strings passed through _Nulo become NULL when empty or whitespace. The others in
            // this method are sent as they are, so an empty value is stored as an empty string.
            objSP.Adicionar_Parametro("@sebi_seri_numb", SqlDbType.VarChar, _Nulo(Numero_Serie), false);
            objSP.Adicionar_Parametro("@sebi_orde", SqlDbType.Int, Ordem, false);
            objSP.Adicionar_Parametro("@sebi_qty", SqlDbType.Decimal, Quantidade, false);
            objSP.Adicionar_Parametro("@sebi_comprimento", SqlDbType.Decimal, Comprimento, false);
            objSP.Adicionar_Parametro("@sebi_largura", SqlDbType.Decimal, Largura, false);
            objSP.Adicionar_Parametro("@sebi_qty_total", SqlDbType.Decimal, Quantidade_Total, false);
            objSP.Adicionar_Parametro("@sebi_orig_pric", SqlDbType.Float, Preco_Original, false);
            objSP.Adicionar_Parametro("@sebi_unit_pric", SqlDbType.Decimal, Unitario, false);
            objSP.Adicionar_Parametro("@sebi_prod_sell_price", SqlDbType.Float, Preco_Venda_Produto, false);
            objSP.Adicionar_Parametro("@sebi_pre_preco_lista", SqlDbType.Decimal, Pre_Preco_Lista, false);
            objSP.Adicionar_Parametro("@sebi_pric_list", SqlDbType.VarChar, Lista_Preco, false);
            objSP.Adicionar_Parametro("@sebi_perc_acce", SqlDbType.Float, Acrescimo_Percentual, false);
            objSP.Adicionar_Parametro("@sebi_fator_liquidez", SqlDbType.Float, Fator_Liquidez, false);
            objSP.Adicionar_Parametro("@sebi_preco_moeda_estrangeira", SqlDbType.Decimal, Preco_Moeda_Estrangeira, false);
            objSP.Adicionar_Parametro("@sebi_preco_moeda_estrangeira_orig", SqlDbType.Decimal, Preco_Moeda_Estrangeira_Original, false);
            objSP.Adicionar_Parametro("@sebi_cotacao_moeda", SqlDbType.Decimal, Cotacao_Moeda, false);
            objSP.Adicionar_Parametro("@sebi_perc_ipi", SqlDbType.Decimal, IPI_Aliquota, false);
            objSP.Adicionar_Parametro("@sebi_perc_icms", SqlDbType.Decimal, ICMS_Aliquota, false);
            objSP.Adicionar_Parametro("@sebi_perc_icms_base", SqlDbType.Decimal, ICMS_Base_Calculo_Percentual, false);
            objSP.Adicionar_Parametro("@sebi_perc_iva", SqlDbType.Decimal, ICMS_ST_IVA, false);
            objSP.Adicionar_Parametro("@sebi_icms_valor_base_st", SqlDbType.Decimal, ICMS_ST_Valor_Base, false);
            objSP.Adicionar_Parametro("@sebi_icms_valor_st", SqlDbType.Decimal, ICMS_ST_Valor, false);
            objSP.Adicionar_Parametro("@sebi_prod_desc", SqlDbType.VarChar, Descricao_Produto, false);
            objSP.Adicionar_Parametro("@sebi_prod_alia", SqlDbType.VarChar, Apelido_Produto, false);
            objSP.Adicionar_Parametro("@sebi_prod_bar__code", SqlDbType.VarChar, Produto_Codigo, false);
            objSP.Adicionar_Parametro("@sebi_prod_unit", SqlDbType.VarChar, Produto_Unidade, false);
            objSP.Adicionar_Parametro("@sebi_prod_trib_situ", SqlDbType.Char, Produto_Situacao_Tributaria, false);
            objSP.Adicionar_Parametro("@sebi_prod_trib_situ_a", SqlDbType.Char, Produto_Origem, false);
            objSP.Adicionar_Parametro("@sebi_prod_desc_tecn", SqlDbType.VarChar, Descricao_Tecnica, false);
            objSP.Adicionar_Parametro("@sebi_prod_desc_tecn_en", SqlDbType.VarChar, Descricao_Tecnica_EN, false);
            objSP.Adicionar_Parametro("@sebi_prod_desc_tecn_es", SqlDbType.VarChar, Descricao_Tecnica_ES, false);
            // DateTime.MinValue is written as NULL.
            objSP.Adicionar_Parametro("@sebi_deli_date", SqlDbType.DateTime, _Nulo(Data_Entrega), false);
            objSP.Adicionar_Parametro("@sebi_deli_days", SqlDbType.SmallInt, Prazo_Entrega_Dias, false);
            objSP.Adicionar_Parametro("@sebi_cust_invo", SqlDbType.VarChar, _Nulo(Pedido_Cliente), false);
            objSP.Adicionar_Parametro("@sebi_num_item_pc", SqlDbType.VarChar, Numero_Item_Pedido_Cliente, false);
            objSP.Adicionar_Parametro("@sebi_memo", SqlDbType.VarChar, Observacoes, false);
            objSP.Adicionar_Parametro("@sebi_embalagem", SqlDbType.VarChar, Observacoes_Embalagem, false);
            objSP.Adicionar_Parametro("@sebi_deli_memo", SqlDbType.VarChar, _Nulo(Observacoes_Entrega), false);
            objSP.Adicionar_Parametro("@sebi_acompanhamento", SqlDbType.VarChar, Acompanhamento, false);
            objSP.Adicionar_Parametro("@sebi_tipo", SqlDbType.VarChar, _Nulo(Tipo), false);
            // Sent as TinyInt.
            objSP.Adicionar_Parametro("@sebi_criticidade", SqlDbType.TinyInt, Criticidade, false);
            objSP.Adicionar_Parametro("@sebi_ambiente", SqlDbType.VarChar, _Nulo(Ambiente), false);
            objSP.Adicionar_Parametro("@sebi_ambiente_ordem", SqlDbType.Int, _Nulo(Ambiente_Ordem), false);
            objSP.Adicionar_Parametro("@sebi_sell1_comi", SqlDbType.Decimal, Comissao_Aliquota_V1, false);
            objSP.Adicionar_Parametro("@sebi_sell2_comi", SqlDbType.Decimal, Comissao_Aliquota_V2, false);
            objSP.Adicionar_Parametro("@sebi_sell3_comi", SqlDbType.Decimal, Comissao_Aliquota_V3, false);
            objSP.Adicionar_Parametro("@sebi_sell4_comi", SqlDbType.Decimal, Comissao_Aliquota_V4, false);
            objSP.Adicionar_Parametro("@sebi_comi_base_perc", SqlDbType.Decimal, Comissao_Base_Percentual_V1, false);
            objSP.Adicionar_Parametro("@sebi_comi_base_perc_v2", SqlDbType.Decimal, Comissao_Base_Percentual_V2, false);
            objSP.Adicionar_Parametro("@sebi_comi_base_perc_v3", SqlDbType.Decimal, Comissao_Base_Percentual_V3, false);
            objSP.Adicionar_Parametro("@sebi_comi_base_perc_v4", SqlDbType.Decimal, Comissao_Base_Percentual_V4, false);
            objSP.Adicionar_Parametro("@sebi_sell2_fkey", SqlDbType.Char, _Nulo(Vendedor_2_ID), false);
            objSP.Adicionar_Parametro("@sebi_sell3_fkey", SqlDbType.Char, _Nulo(Vendedor_3_ID), false);
            objSP.Adicionar_Parametro("@sebi_sell4_fkey", SqlDbType.Char, _Nulo(Vendedor_4_ID), false);
            objSP.Adicionar_Parametro("@sebi_sell_2_participacao_perc", SqlDbType.Decimal, Comissao_Participacao_V2, false);
            objSP.Adicionar_Parametro("@sebi_sell_3_participacao_perc", SqlDbType.Decimal, Comissao_Participacao_V3, false);
            objSP.Adicionar_Parametro("@sebi_sell_4_participacao_perc", SqlDbType.Decimal, Comissao_Participacao_V4, false);
            // Parses the warehouse key, so it must be empty or GUID text.
            objSP.Adicionar_Parametro("@sebi_almx_fkey", SqlDbType.UniqueIdentifier, _Nulo_Guid(Almoxarifado_ID), false);
            objSP.Adicionar_Parametro("@sebi_proj_id", SqlDbType.Int, _Nulo(Projeto_ID), false);
            objSP.Adicionar_Parametro("@sebi_explosao_pai_prod_fkey", SqlDbType.Char, _Nulo(Explosao_Produto_Pai_ID), false);
            objSP.Adicionar_Parametro("@sebi_explosao_chave", SqlDbType.UniqueIdentifier, _Nulo_Guid(Explosao_Chave), false);
            objSP.Adicionar_Parametro("@sebi_explosao_pai_qtde", SqlDbType.Decimal, Explosao_Quantidade_Pai, false);

            // The array order decides the number in each parameter name, so moving an entry swaps
            // which column receives it.
            decimal[] fValores = {
                Campo_Livre_Numerico_01,
                Campo_Livre_Numerico_02,
                Campo_Livre_Numerico_03,
                Campo_Livre_Numerico_04,
                Campo_Livre_Numerico_05,
                Campo_Livre_Numerico_06,
                Campo_Livre_Numerico_07,
                Campo_Livre_Numerico_08,
                Campo_Livre_Numerico_09,
                Campo_Livre_Numerico_10,
                Campo_Livre_Numerico_11,
                Campo_Livre_Numerico_12,
                Campo_Livre_Numerico_13,
                Campo_Livre_Numerico_14,
                Campo_Livre_Numerico_15,
                Campo_Livre_Numerico_16,
                Campo_Livre_Numerico_17,
                Campo_Livre_Numerico_18,
                Campo_Livre_Numerico_19,
                Campo_Livre_Numerico_20
            };

            // The {0:00} format pads the one-based index to two digits: A = 0 gives
            // @sebi_joke_numeric_01, and A = 19 gives @sebi_joke_numeric_20.
            for (int A = 0; A < fValores.Length; A++)
                objSP.Adicionar_Parametro(string.Format("@sebi_joke_numeric_{0:00}", A + 1), SqlDbType.Decimal, fValores[A], false);
        }

        /// <summary>
        /// Deletes the row by ID or Pkey and throws when both are unset. The object's fields are
        /// left as they were.
        /// </summary>
        public void Excluir()
        {
            if (ID == int.MinValue &&
                string.IsNullOrWhiteSpace(Pkey))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID ou Pkey"));

            Stored_Procedure objSP = new Stored_Procedure("sp_clsOrcamento_Item_Excluir");
            objSP.Adicionar_Parametro("@sebi_id", SqlDbType.Int, _Nulo(ID), false);
            objSP.Adicionar_Parametro("@sebi_pkey", SqlDbType.UniqueIdentifier, _Nulo_Guid(Pkey), false);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception erro)
            {
                throw Erros.Traduzir_Erro(erro);
            }
        }

        /// <summary>
        /// Maps the sentinel values used in this class to DBNull for parameters: empty or
        /// whitespace strings, int.MinValue and DateTime.MinValue.
        /// </summary>
        private static object _Nulo(string valor) => valor.IsNullOrWhiteSpace() ? DBNull.Value : (object)valor;

        private static object _Nulo(int valor) => valor == int.MinValue ? DBNull.Value : (object)valor;

        private static object _Nulo(DateTime valor) => valor == DateTime.MinValue ? DBNull.Value : (object)valor;

        /// <summary>
        /// Non-empty text goes through Guid.Parse, which throws FormatException if it is not a
        /// GUID.
        /// </summary>
        private static object _Nulo_Guid(string valor) => valor.IsNullOrWhiteSpace() ? DBNull.Value : (object)Guid.Parse(valor);

        /// <summary>
        /// Returns true and fills the fields when a row is found; returns false and leaves every
        /// field unchanged when no row matches.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(Pkey) &&
                ID == int.MinValue)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID ou Pkey"));

            Stored_Procedure objSP = new Stored_Procedure("sp_clsOrcamento_Item_Carregar_ID");

            // ID wins when set, and Pkey is then sent as NULL. Pkey is parsed only when ID is
            // unset.
            if (ID != int.MinValue)
            {
                objSP.Adicionar_Parametro("@sebi_id", SqlDbType.Int, ID, false);
                objSP.Adicionar_Parametro("@sebi_pkey", SqlDbType.UniqueIdentifier, DBNull.Value, false);
            }
            else
            {
                objSP.Adicionar_Parametro("@sebi_id", SqlDbType.Int, DBNull.Value, false);
                objSP.Adicionar_Parametro("@sebi_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey), false);
            }

            try
            {
                // Asks for a DataSet result, which is read from Retorno_DataSet below.
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception erro)
            {
                throw Erros.Traduzir_Erro(erro);
            }

            // Only the first table and its first row are used.
            bool fRetorno = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);

            if (fRetorno)
                _Carregar_Campos(objSP.Retorno_DataSet.Tables[0].Rows[0]);

            // The DataSet is disposed once its row has been copied into the fields.
            objSP.Retorno_DataSet.Dispose();

            return fRetorno;
        }

        /// <summary>
        /// Fills the object from a row fetched elsewhere. The row must contain every column read
        /// below, because a missing column name makes the DataRow indexer throw.
        /// </summary>
        public void Carregar(DataRow dr) => _Carregar_Campos(dr);

        /// <summary>
        /// Most numeric columns go through Convert.ToInt32 or Convert.ToDecimal, which throw on
        /// DBNull. Only the columns handled by _Pegar_Decimal, _Pegar_Data or an explicit DBNull
        /// check accept NULL. String columns read with ToString yield an empty string for NULL.
        /// </summary>
        private void _Carregar_Campos(DataRow dr)
        {
            Pkey = dr["sebi_pkey"].ToString();
            ID = Convert.ToInt32(dr["sebi_id"]);
            Ordem = Convert.ToInt32(dr["sebi_orde"]);
            Numero_Serie = dr["sebi_seri_numb"].ToString();
            Quantidade = Convert.ToDecimal(dr["sebi_qty"]);
            Comprimento = Convert.ToDecimal(dr["sebi_comprimento"]);
            Largura = Convert.ToDecimal(dr["sebi_largura"]);
            Quantidade_Total = Convert.ToDecimal(dr["sebi_qty_total"]);
            Preco_Original = Convert.ToDecimal(dr["sebi_orig_pric"]);
            Unitario = _Pegar_Decimal(dr["sebi_unit_pric"]);
            Preco_Venda_Produto = Convert.ToDecimal(dr["sebi_prod_sell_price"]);
            Pre_Preco_Lista = Convert.ToDecimal(dr["sebi_pre_preco_lista"]);
            Lista_Preco = dr["sebi_pric_list"].ToString().Trim();
            Acrescimo_Percentual = Convert.ToDecimal(dr["sebi_perc_acce"]);
            Fator_Liquidez = _Pegar_Decimal(dr["sebi_fator_liquidez"]);
            Preco_Moeda_Estrangeira = _Pegar_Decimal(dr["sebi_preco_moeda_estrangeira"]);
            Preco_Moeda_Estrangeira_Original = Convert.ToDecimal(dr["sebi_preco_moeda_estrangeira_orig"]);
            Cotacao_Moeda = Convert.ToDecimal(dr["sebi_cotacao_moeda"]);
            IPI_Aliquota = Convert.ToDecimal(dr["sebi_perc_ipi"]);
            ICMS_Aliquota = Convert.ToDecimal(dr["sebi_perc_icms"]);
            ICMS_Base_Calculo_Percentual = Convert.ToDecimal(dr["sebi_perc_icms_base"]);
            ICMS_ST_IVA = Convert.ToDecimal(dr["sebi_perc_iva"]);
            ICMS_ST_Valor_Base = Convert.ToDecimal(dr["sebi_icms_valor_base_st"]);
            ICMS_ST_Valor = Convert.ToDecimal(dr["sebi_icms_valor_st"]);
            Descricao_Produto = dr["sebi_prod_desc"].ToString();
            Apelido_Produto = dr["sebi_prod_alia"].ToString();
            Produto_Codigo = dr["sebi_prod_bar__code"].ToString();
            Produto_Unidade = dr["sebi_prod_unit"].ToString();
            Produto_Situacao_Tributaria = dr["sebi_prod_trib_situ"].ToString();
            Produto_Origem = dr["sebi_prod_trib_situ_a"].ToString();
            Descricao_Tecnica = dr["sebi_prod_desc_tecn"].ToString();
            Descricao_Tecnica_EN = dr["sebi_prod_desc_tecn_en"].ToString();
            Descricao_Tecnica_ES = dr["sebi_prod_desc_tecn_es"].ToString();
            // NULL and dates in year 1900 or earlier both load as DateTime.MinValue.
            Data_Entrega = _Pegar_Data(dr["sebi_deli_date"]);
            Prazo_Entrega_Dias = Convert.ToInt32(dr["sebi_deli_days"]);
            Pedido_Cliente = dr["sebi_cust_invo"].ToString();
            Numero_Item_Pedido_Cliente = dr["sebi_num_item_pc"].ToString();
            Observacoes = dr["sebi_memo"].ToString();
            Observacoes_Embalagem = dr["sebi_embalagem"].ToString();
            Observacoes_Entrega = dr["sebi_deli_memo"].ToString();
            Acompanhamento = dr["sebi_acompanhamento"].ToString();
            Tipo = dr["sebi_tipo"].ToString();
            Criticidade = Convert.ToInt32(dr["sebi_criticidade"]);
            Ambiente = dr["sebi_ambiente"].ToString();
            // NULL loads as int.MinValue, which _Nulo writes back as NULL.
            Ambiente_Ordem = (!dr["sebi_ambiente_ordem"].Equals(DBNull.Value) ? Convert.ToInt32(dr["sebi_ambiente_ordem"]) : int.MinValue);
            Comissao_Aliquota_V1 = Convert.ToDecimal(dr["sebi_sell1_comi"]);
            Comissao_Aliquota_V2 = Convert.ToDecimal(dr["sebi_sell2_comi"]);
            Comissao_Aliquota_V3 = Convert.ToDecimal(dr["sebi_sell3_comi"]);
            Comissao_Aliquota_V4 = Convert.ToDecimal(dr["sebi_sell4_comi"]);
            Comissao_Base_Percentual_V1 = Convert.ToDecimal(dr["sebi_comi_base_perc"]);
            Comissao_Base_Percentual_V2 = Convert.ToDecimal(dr["sebi_comi_base_perc_v2"]);
            Comissao_Base_Percentual_V3 = Convert.ToDecimal(dr["sebi_comi_base_perc_v3"]);
            Comissao_Base_Percentual_V4 = Convert.ToDecimal(dr["sebi_comi_base_perc_v4"]);
            Comissao_Participacao_V2 = Convert.ToDecimal(dr["sebi_sell_2_participacao_perc"]);
            Comissao_Participacao_V3 = Convert.ToDecimal(dr["sebi_sell_3_participacao_perc"]);
            Comissao_Participacao_V4 = Convert.ToDecimal(dr["sebi_sell_4_participacao_perc"]);
            Vendedor_2_ID = dr["sebi_sell2_fkey"].ToString();
            Vendedor_3_ID = dr["sebi_sell3_fkey"].ToString();
            Vendedor_4_ID = dr["sebi_sell4_fkey"].ToString();
            Almoxarifado_ID = dr["sebi_almx_fkey"].ToString();
            Projeto_ID = (!dr["sebi_proj_id"].Equals(DBNull.Value) ? Convert.ToInt32(dr["sebi_proj_id"]) : int.MinValue);
            Explosao_Produto_Pai_ID = dr["sebi_explosao_pai_prod_fkey"].ToString();
            Explosao_Chave = dr["sebi_explosao_chave"].ToString();
            Explosao_Quantidade_Pai = Convert.ToDecimal(dr["sebi_explosao_pai_qtde"]);
            // A NULL pre-product key loads as an empty string, which later saves treat as absent.
            Pre_Produto_Confeccao_ID = dr["sebi_prbc_fkey"].ToString();
            Pre_Produto_Montagem_ID = dr["sebi_prbm_fkey"].ToString();
            Campo_Livre_Numerico_01 = Convert.ToDecimal(dr["sebi_joke_numeric_01"]);
            Campo_Livre_Numerico_02 = Convert.ToDecimal(dr["sebi_joke_numeric_02"]);
            Campo_Livre_Numerico_03 = Convert.ToDecimal(dr["sebi_joke_numeric_03"]);
            Campo_Livre_Numerico_04 = Convert.ToDecimal(dr["sebi_joke_numeric_04"]);
            Campo_Livre_Numerico_05 = Convert.ToDecimal(dr["sebi_joke_numeric_05"]);
            Campo_Livre_Numerico_06 = Convert.ToDecimal(dr["sebi_joke_numeric_06"]);
            Campo_Livre_Numerico_07 = Convert.ToDecimal(dr["sebi_joke_numeric_07"]);
            Campo_Livre_Numerico_08 = Convert.ToDecimal(dr["sebi_joke_numeric_08"]);
            Campo_Livre_Numerico_09 = Convert.ToDecimal(dr["sebi_joke_numeric_09"]);
            Campo_Livre_Numerico_10 = Convert.ToDecimal(dr["sebi_joke_numeric_10"]);
            Campo_Livre_Numerico_11 = Convert.ToDecimal(dr["sebi_joke_numeric_11"]);
            Campo_Livre_Numerico_12 = Convert.ToDecimal(dr["sebi_joke_numeric_12"]);
            Campo_Livre_Numerico_13 = Convert.ToDecimal(dr["sebi_joke_numeric_13"]);
            Campo_Livre_Numerico_14 = Convert.ToDecimal(dr["sebi_joke_numeric_14"]);
            Campo_Livre_Numerico_15 = Convert.ToDecimal(dr["sebi_joke_numeric_15"]);
            Campo_Livre_Numerico_16 = Convert.ToDecimal(dr["sebi_joke_numeric_16"]);
            Campo_Livre_Numerico_17 = Convert.ToDecimal(dr["sebi_joke_numeric_17"]);
            Campo_Livre_Numerico_18 = Convert.ToDecimal(dr["sebi_joke_numeric_18"]);
            Campo_Livre_Numerico_19 = Convert.ToDecimal(dr["sebi_joke_numeric_19"]);
            Campo_Livre_Numerico_20 = Convert.ToDecimal(dr["sebi_joke_numeric_20"]);
            Quantidade_Convertida = Convert.ToDecimal(dr["sebi_qty_converted"]);
            Custo_Reposicao = Convert.ToDecimal(dr["sebi_prod_buy__pric"]);
            Custo_Medio = Convert.ToDecimal(dr["sebi_custo_medio"]);
            // A NULL column leaves the value null rather than false.
            Cliente_Nao_Contribuinte = (!dr["sebi_cust_nao_contribuinte"].Equals(DBNull.Value) ? Convert.ToBoolean(dr["sebi_cust_nao_contribuinte"]) : default(bool?));
            Cliente_UF = dr["sebi_cust_stat"].ToString();
            Prazo_Entrega_Dias_Original = Convert.ToInt32(dr["sebi_deli_days_original"]);
            SAC_Campanha_Evento_ID = dr["sebi_sacce_id"].ToString();
            // Replaces the foreign keys and drops any cached related objects, so the next read of
            // Orcamento or Produto loads them for the new keys.
            mySebi_sebu_fkey = dr["sebi_sebu_fkey"].ToString();
            myOrcamento = null;
            mySebi_prod_fkey = dr["sebi_prod_fkey"].ToString();
            myProduto = null;

            // Marks the object as loaded in the base class.
            myCarregado = true;
        }

        /// <summary>
        /// Null or DBNull becomes zero; any other value goes through Convert.ToDecimal.
        /// </summary>
        private static decimal _Pegar_Decimal(object valor) => valor != null && !valor.Equals(DBNull.Value) ? Convert.ToDecimal(valor) : decimal.Zero;

        /// <summary>
        /// Turns a nullable date column into the DateTime.MinValue sentinel that _Nulo maps back to
        /// NULL.
        /// </summary>
        private static DateTime _Pegar_Data(object valor)
        {
            if (valor == null || valor.Equals(DBNull.Value))
                return DateTime.MinValue;
            else
            {
                DateTime dtRetorno = Convert.ToDateTime(valor);
                // Treats any year up to and including 1900 as no date. For example, 1900-12-31
                // loads as DateTime.MinValue, while 1901-01-01 is kept.
                if (dtRetorno.Year <= 1900)
                    return DateTime.MinValue;
                else
                    return dtRetorno;
            }
        }
    }
}
