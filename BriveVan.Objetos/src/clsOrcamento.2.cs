/*
 * Keeps one sales quote row in memory and moves it to and from the database through stored
 * procedures. Salvar chooses insert or update from the int.MinValue marker in ID, and both paths
 * send one shared block of header parameters. Carregar fetches a row by ID or Pkey and copies
 * every column into properties, clearing the cached related objects as it goes. Each related
 * record is held as a key field plus a cached object that its property loads on first read, on the
 * quote's connection if it is open or on a new one otherwise. The _Nulo and _Pegar_* helpers
 * translate the class's empty markers to and from database NULL, and static helpers change single
 * columns of a quote found by its Pkey.
 */
using CALTARIX;
using Funcoes = CALTARIX.Funcoes;
using CALTARIX.Extensions;
using CALTARIX.Funcoes;
using CALTARIX.Exceptions;
using System;
using System.Data;
using static CALTARIX.ConexaoSqlClient;

namespace BriveVan.Objetos
{
    [CALTARIX_TabelaMetadado("Sell_Order_Budget", "sebu_id", false)]
    public class clsOrcamento : ClasseBaseV2<clsOrcamento>
    {
        #region Constantes

        /// <summary>
        /// Written to sebu_cust_fkey in place of the real customer key whenever
        /// Cliente_Potencial_ID is filled. Every quote for a potential customer therefore shares
        /// this one customer code, and the actual potential customer is told apart only by
        /// sebu_cupo_fkey.
        /// </summary>
        public const string cntCliente_Potencial = "01000000";
#endregion

        #region Construtor

        /// <summary>
        /// All three constructors only forward to ClasseBaseV2, which supplies the myConexao,
        /// mySessao and myUsuario members used below. This form takes the session alone, and
        /// Salvar(revisao_anterior) uses it with a null session for a placeholder that is never
        /// loaded or saved.
        /// </summary>
        public clsOrcamento(clsSessao objSessao) : base(objSessao)
        {
        }

        /// <summary>
        /// Builds the quote around a new connection made from the given string. The lazy properties
        /// use this form for child objects when the quote's own connection is not open, and they
        /// close the child's connection after loading.
        /// </summary>
        public clsOrcamento(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Reuses an existing connection object. The lazy properties pass myConexao here while it
        /// is open, so the child loads on the same connection as the quote.
        /// </summary>
        public clsOrcamento(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
#endregion

        #region Salvar

        /// <summary>
        /// Saves this quote as a new revision of revisao_anterior. The link is only written by the
        /// insert path, so on a quote that already has an ID the link is set in memory but never
        /// sent.
        /// </summary>
        public void Salvar(clsOrcamento revisao_anterior)
        {
            // Only the Pkey of the earlier revision is kept, because the insert sends nothing else
            // from it. The placeholder is built with a null session and is never loaded.
            myRevisao_Anterior = new clsOrcamento(null)
            {
                Pkey = revisao_anterior.Pkey
            };

            // After this call myRevisao_Anterior still holds the Pkey-only placeholder.
            // Revisao_Anterior loads only when that field is null, so until the next Carregar it
            // returns the placeholder with default values instead of the loaded earlier quote.
            Salvar();
        }

        /// <summary>
        /// Nothing is validated before a path is chosen. Errors from the database call are rethrown
        /// through Erros.Traduzir_Erro, while errors raised while the parameters are being built
        /// surface unchanged.
        /// </summary>
        public void Salvar()
        {
            // int.MinValue is the "not yet saved" marker for ID. Any other value sends the quote
            // to the update procedure.
            if (ID == int.MinValue)
                _Salvar_Inserir();
            else
                _Salvar_Atualizar();
        }

        /// <summary>
        /// Adds the parameters that only an insert receives (the generated key, branch, number,
        /// sebu_sepa, position, approval and previous revision) and then the shared header block.
        /// The update never sends these, so Numero, the branch and the revision link are fixed once
        /// the row exists.
        /// </summary>
        private void _Salvar_Inserir()
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsOrcamento_Salvar_Inserir");

            // Registered as the return parameter so the procedure's result can be read from
            // objSP.Retorno_Valor once the call has finished.
            objSP.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);

            // The GUID is made here and kept as a string so the same value can be stored in Pkey
            // after the procedure succeeds.
            string sPkey = System.Guid.NewGuid().ToString();

            // Guid.Parse of a string that Guid.NewGuid().ToString() has just produced cannot fail,
            // and the round trip keeps the value sent and sPkey identical.
            objSP.Adicionar_Parametro("@sebu_pkey", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse(sPkey), false);
            // mySebu_Site is filled only by the Filial setter or by a load, so a quote built from
            // scratch needs Filial assigned first. It is sent without _Nulo, so an unset branch
            // arrives as an empty value rather than NULL.
            objSP.Adicionar_Parametro("@sebu_site", System.Data.SqlDbType.Char, mySebu_Site, false);
            // Numero is not generated here. A caller that needs the next sequential number can
            // take it from Pegar_Proximo_Numero and assign it before the first save, because the
            // update does not send later changes to Numero.
            objSP.Adicionar_Parametro("@sebu_docu_numb", System.Data.SqlDbType.VarChar, Numero, false);
            // A new quote always starts with sebu_sepa false and with no position or approval.
            // Those fields are not part of the shared header parameters, so an update never
            // changes them.
            objSP.Adicionar_Parametro("@sebu_sepa", System.Data.SqlDbType.Bit, false, false);
            objSP.Adicionar_Parametro("@sebu_bupo_fkey", System.Data.SqlDbType.Char, System.DBNull.Value, false);
            objSP.Adicionar_Parametro("@sebu_aprovado", System.Data.SqlDbType.Bit, System.DBNull.Value, false);
            // myRevisao_Anterior is non-null only when the save came through
            // Salvar(revisao_anterior) or after Revisao_Anterior was read. Its Pkey must parse as
            // a GUID or Guid.Parse throws before anything reaches the database.
            if (myRevisao_Anterior != null)
                objSP.Adicionar_Parametro("@sebu_revisao_anterior", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse(myRevisao_Anterior.Pkey), false);
            else
                objSP.Adicionar_Parametro("@sebu_revisao_anterior", System.Data.SqlDbType.UniqueIdentifier, System.DBNull.Value, false);

            // Exceptions raised while this block is built, such as a FormatException from the CRM
            // ID conversion or a failed Guid.Parse above, occur before the try block. They
            // therefore reach the caller without passing through Erros.Traduzir_Erro.
            _Adicionar_Parametros_Cabecalho(objSP);

            try
            {
                // Executed without reading a result set. The only value taken back from the call
                // is the return parameter.
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (System.Exception objException)
            {
                // Callers receive the exception built by Erros.Traduzir_Erro rather than the one
                // thrown by the connection.
                throw Erros.Traduzir_Erro(objException);
            }

            // Pkey and ID are assigned only after the procedure succeeds. If the call throws, the
            // object keeps ID = int.MinValue and the next Salvar inserts again instead of
            // updating.
            Pkey = sPkey;
            // The new sebu_id comes back through the @chave return parameter.
            ID = System.Convert.ToInt32(objSP.Retorno_Valor);

            // The object is marked as loaded even though only the key fields came back from the
            // database. Values computed by the database, such as Situacao or Empresa_ID, keep
            // their in-memory defaults until Carregar runs.
            myCarregado = true;
        }

        /// <summary>
        /// Sends the row's sebu_id and the header block, and reads nothing back. Columns this class
        /// never sends, such as sebu_upda_date_time or sebu_stat, are refreshed in memory only when
        /// Carregar runs again.
        /// </summary>
        private void _Salvar_Atualizar()
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsOrcamento_Salvar_Atualizar");

            // The row is found by sebu_id alone. Pkey and the insert-only fields are never sent on
            // update.
            objSP.Adicionar_Parametro("@sebu_id", System.Data.SqlDbType.Int, ID, false);

            // Uses the same header block as the insert. No row count is checked, so an ID that
            // matches no row raises nothing here unless the procedure itself reports an error.
            _Adicionar_Parametros_Cabecalho(objSP);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (System.Exception objException)
            {
                throw Erros.Traduzir_Erro(objException);
            }
        }

        /// <summary>
        /// Adds every header parameter that the insert and update procedures share. Both procedures
        /// must declare the same set, so a parameter added here must be added to both.
        /// </summary>
        private void _Adicionar_Parametros_Cabecalho(Stored_Procedure objSP)
        {
            // The user recorded as last editor is the current session user, not the stored
            // sebu_cuse_fkey value.
            objSP.Adicionar_Parametro("@sebu_cuse_fkey", System.Data.SqlDbType.Char, myUsuario.ID, false);

            //SE tiver Cliente Potencial do Pedido, preenche o campo '@sebu_cust_fkey' com o Cliente do tipo "Cliente_Potencial".
            //Este é um cliente padrão do sistema que serve para todos os Clientes Potenciais, tendo a função de salvar o ID do Cliente Potencial.
            if (!string.IsNullOrWhiteSpace(Cliente_Potencial_ID))
                objSP.Adicionar_Parametro("@sebu_cust_fkey", System.Data.SqlDbType.Char, cntCliente_Potencial, false);
            else
                objSP.Adicionar_Parametro("@sebu_cust_fkey", System.Data.SqlDbType.Char, mySebu_Cust_Fkey, false);

            // When a potential customer is set, its ID goes here while sebu_cust_fkey holds the
            // shared cntCliente_Potencial code. On reload, Cliente_ID therefore returns that
            // shared code, not a real customer.
            objSP.Adicionar_Parametro("@sebu_cupo_fkey", System.Data.SqlDbType.Char, _Nulo(Cliente_Potencial_ID), false);
            // The indirect final customer key becomes NULL through _Nulo when empty. Only the
            // Cliente_Final_Indireto setter or a load sets it.
            objSP.Adicionar_Parametro("@sebu_final_cust_fkey", System.Data.SqlDbType.Char, _Nulo(mySebu_final_cust_fkey), false);
            // Passed without _Nulo, so an empty string reaches the database as an empty value
            // rather than NULL.
            objSP.Adicionar_Parametro("@sebu_moty_fkey", System.Data.SqlDbType.Char, mySebu_Moty_Fkey, false);
            // The fiscal series key goes out raw, like the movement type above. Clearing
            // Serie_Fiscal therefore sends an empty value rather than NULL.
            objSP.Adicionar_Parametro("@sebu_seri", System.Data.SqlDbType.Char, mySebu_seri, false);
            // Filial_Secundaria_ID is not passed through _Nulo. An empty value is sent as an empty
            // string.
            objSP.Adicionar_Parametro("@sebu_site_2", System.Data.SqlDbType.Char, Filial_Secundaria_ID, false);
            // Data_Emissao is sent as is. Its default of DateTime.MinValue is below the SQL
            // DateTime range, so it must be set before saving.
            objSP.Adicionar_Parametro("@sebu_regi_date", System.Data.SqlDbType.DateTime, Data_Emissao, false);
            // _Nulo turns DateTime.MinValue into DBNull. This pairs with _Pegar_Data, which maps
            // NULL and years up to 1900 back to MinValue on load.
            objSP.Adicionar_Parametro("@sebu_data_solicitacao", System.Data.SqlDbType.DateTime, _Nulo(Data_Solicitacao), false);
            // Uses the same NULL mapping as the request date, so an unset scheduled billing date
            // is stored as NULL and reloads as DateTime.MinValue.
            objSP.Adicionar_Parametro("@sebu_data_fat_programado", System.Data.SqlDbType.DateTime, _Nulo(Data_Faturamento_Programado), false);
            // Valor_Total is declared as Float while the other money values use Money. The decimal
            // goes through ADO.NET conversion to the column type.
            objSP.Adicionar_Parametro("@sebu_valu", System.Data.SqlDbType.Float, Valor_Total, false);
            // The money values are sent as Money and default to zero. Amounts never set are saved
            // as 0, not NULL, which lets Carregar read them back with Convert.ToDecimal.
            objSP.Adicionar_Parametro("@sebu_desp_acce", System.Data.SqlDbType.Money, Valor_Despesas_Acessorias, false);
            // Desconto_Percentual and Desconto_Valor are both sent exactly as held. Nothing here
            // derives one from the other or from Valor_Total.
            objSP.Adicionar_Parametro("@sebu_disc_perc", System.Data.SqlDbType.Float, Desconto_Percentual, false);
            objSP.Adicionar_Parametro("@sebu_disc_valo", System.Data.SqlDbType.Money, Desconto_Valor, false);
            objSP.Adicionar_Parametro("@sebu_carr_valo", System.Data.SqlDbType.Money, Valor_Frete, false);
            objSP.Adicionar_Parametro("@sebu_seguro_valo", System.Data.SqlDbType.Money, Valor_Seguro, false);
            // The three foreign currency amounts follow freight, accessory expenses and insurance
            // above. They are sent as given, with no conversion through Moeda_Estrangeira.
            objSP.Adicionar_Parametro("@sebu_carr_valo_moeda_estrangeira", System.Data.SqlDbType.Money, Frete_Valor_Moeda_Estrangeira, false);
            objSP.Adicionar_Parametro("@sebu_desp_acce_moeda_estrangeira", System.Data.SqlDbType.Money, Despesa_Acessoria_Valor_Moeda_Estrangeira, false);
            objSP.Adicionar_Parametro("@sebu_seguro_moeda_estrangeira", System.Data.SqlDbType.Money, Seguro_Valor_Moeda_Estrangeira, false);
            // An empty currency key becomes NULL, which is also what a quote without a foreign
            // currency saves.
            objSP.Adicionar_Parametro("@sebu_mone_fkey", System.Data.SqlDbType.Char, _Nulo(mySebu_mone_fkey), false);
            // The first seller key goes out raw, so a quote with no Vendedor_1 sends an empty
            // value. The three slots below send NULL when empty.
            objSP.Adicionar_Parametro("@sebu_sell_fkey", System.Data.SqlDbType.Char, mySebu_Sell_Fkey, false);
            objSP.Adicionar_Parametro("@sebu_sell2_fkey", System.Data.SqlDbType.Char, _Nulo(mySebu_Sell2_Fkey), false);
            objSP.Adicionar_Parametro("@sebu_sell3_fkey", System.Data.SqlDbType.Char, _Nulo(mySebu_Sell3_Fkey), false);
            objSP.Adicionar_Parametro("@sebu_sell4_fkey", System.Data.SqlDbType.Char, _Nulo(mySebu_Sell4_Fkey), false);
            // The issuing seller key is sent raw, with no DBNull mapping, unlike sellers 2 to 4.
            objSP.Adicionar_Parametro("@sebu_sell_efet_fkey", System.Data.SqlDbType.Char, mySebu_efet_fkey, false);
            // The four rate, share and base triples are indexed by seller slot 1 to 4. A new quote
            // defaults to 100 for the V1 share and base, and to 0 for every other slot.
            objSP.Adicionar_Parametro("@sebu_sell_1_comissao_perc", System.Data.SqlDbType.Decimal, Comissao_Aliquota_V1, false);
            // The rates for slots 2 to 4 default to zero and are sent as decimals whether or not a
            // seller is assigned to the slot.
            objSP.Adicionar_Parametro("@sebu_sell_2_comissao_perc", System.Data.SqlDbType.Decimal, Comissao_Aliquota_V2, false);
            objSP.Adicionar_Parametro("@sebu_sell_3_comissao_perc", System.Data.SqlDbType.Decimal, Comissao_Aliquota_V3, false);
            objSP.Adicionar_Parametro("@sebu_sell_4_comissao_perc", System.Data.SqlDbType.Decimal, Comissao_Aliquota_V4, false);
            // The slot 1 share defaults to 100 and the others to 0. For example, a new quote with
            // only Vendedor_1 set saves shares of 100, 0, 0 and 0.
            objSP.Adicionar_Parametro("@sebu_sell_1_participacao_perc", System.Data.SqlDbType.Decimal, Comissao_Participacao_V1, false);
            objSP.Adicionar_Parametro("@sebu_sell_2_participacao_perc", System.Data.SqlDbType.Decimal, Comissao_Participacao_V2, false);
            objSP.Adicionar_Parametro("@sebu_sell_3_participacao_perc", System.Data.SqlDbType.Decimal, Comissao_Participacao_V3, false);
            objSP.Adicionar_Parametro("@sebu_sell_4_participacao_perc", System.Data.SqlDbType.Decimal, Comissao_Participacao_V4, false);
            // The slot 1 base percentage uses a parameter name with no _v1 suffix, while slots 2
            // to 4 carry _v2 to _v4.
            objSP.Adicionar_Parametro("@sebu_cust_comissao_base_perc", System.Data.SqlDbType.Decimal, Comissao_Base_Percentual_V1, false);
            objSP.Adicionar_Parametro("@sebu_cust_comissao_base_perc_v2", System.Data.SqlDbType.Decimal, Comissao_Base_Percentual_V2, false);
            objSP.Adicionar_Parametro("@sebu_cust_comissao_base_perc_v3", System.Data.SqlDbType.Decimal, Comissao_Base_Percentual_V3, false);
            objSP.Adicionar_Parametro("@sebu_cust_comissao_base_perc_v4", System.Data.SqlDbType.Decimal, Comissao_Base_Percentual_V4, false);
            // Free commission text is sent as given, so an empty string is stored as empty, not as
            // NULL.
            objSP.Adicionar_Parametro("@sebu_comissao_memo", System.Data.SqlDbType.VarChar, Observacoes_Comissao, false);
            // The commission issuer customer key becomes NULL when empty, unlike the main customer
            // key above.
            objSP.Adicionar_Parametro("@sebu_emitente_comissao_cust_fkey", System.Data.SqlDbType.Char, _Nulo(mySebu_emitente_comissao_cust_fkey), false);
            // The issuer percentage is sent even when no issuer customer is set, carrying its
            // default of zero.
            objSP.Adicionar_Parametro("@sebu_emitente_comissao_percentual", System.Data.SqlDbType.Decimal, Emitente_Comissao_Percentual, false);
            // The column name sebu_jo01 holds the extra expense commission percentage. The load
            // side reads the same column back.
            objSP.Adicionar_Parametro("@sebu_jo01", System.Data.SqlDbType.Decimal, Comissao_Despesas_Extras_Percentual, false);
            // An empty payment condition key is stored as NULL.
            objSP.Adicionar_Parametro("@sebu_tall_fkey", System.Data.SqlDbType.Char, _Nulo(mySebu_tall_fkey), false);
            // This defaults to true for new quotes, so the payment condition is recalculated
            // unless it is turned off.
            objSP.Adicionar_Parametro("@sebu_tall_reca", System.Data.SqlDbType.Bit, Condicao_Pagamento_Recalcular, false);
            // Condicao_Pagamento_Personalizada is plain text sent as given, independent of the
            // payment condition key above.
            objSP.Adicionar_Parametro("@sebu_nome_pgto", System.Data.SqlDbType.VarChar, Condicao_Pagamento_Personalizada, false);
            // Conta_ID, Tipo_Movimento_Financeiro_ID and Conta_Fluxo_ID are plain string
            // properties with no lazy objects, and empty values become NULL.
            objSP.Adicionar_Parametro("@sebu_acco_fkey", System.Data.SqlDbType.Char, _Nulo(Conta_ID), false);
            objSP.Adicionar_Parametro("@sebu_mofi_fkey", System.Data.SqlDbType.Char, _Nulo(Tipo_Movimento_Financeiro_ID), false);
            objSP.Adicionar_Parametro("@sebu_foac_fkey", System.Data.SqlDbType.Char, _Nulo(Conta_Fluxo_ID), false);
            // sebu_cafl_fkey, backed by Conta_Fluxo_Caixa, is a separate column from
            // sebu_foac_fkey, backed by Conta_Fluxo_ID. Each is sent from its own field.
            objSP.Adicionar_Parametro("@sebu_cafl_fkey", System.Data.SqlDbType.Char, _Nulo(mySebu_cafl_fkey), false);
            // Financeiro_Percentual defaults to zero and is sent as a decimal.
            objSP.Adicionar_Parametro("@sebu_fina_perc", System.Data.SqlDbType.Decimal, Financeiro_Percentual, false);
            // Clearing Transportadora leaves the key empty, and _Nulo turns that into NULL.
            objSP.Adicionar_Parametro("@sebu_carr_fkey", System.Data.SqlDbType.Char, _Nulo(mySebu_carr_fkey), false);
            // The freight type code is stored as its Sigla, not as a key, and is sent without
            // DBNull mapping.
            objSP.Adicionar_Parametro("@sebu_carr_paid", System.Data.SqlDbType.Char, mySebu_carr_paid, false);
            // The redispatch carrier uses the same clsTransportadora type but its own key field,
            // so it can differ from the main carrier.
            objSP.Adicionar_Parametro("@sebu_redespacho_carr_fkey", System.Data.SqlDbType.Char, _Nulo(mySebu_redespacho_carr_fkey), false);
            // mySebu_ptran_id uses int.MinValue for "none", which _Nulo(int) turns into DBNull.
            objSP.Adicionar_Parametro("@sebu_ptran_id", System.Data.SqlDbType.Int, _Nulo(mySebu_ptran_id), false);
            // The plate goes out raw, while its UF below becomes NULL when empty.
            objSP.Adicionar_Parametro("@sebu_carr_placa", System.Data.SqlDbType.Char, Transporte_Veiculo_Placa, false);
            objSP.Adicionar_Parametro("@sebu_carr_placa_uf", System.Data.SqlDbType.Char, _Nulo(Transporte_Veiculo_Placa_UF), false);
            // The carrier address fields are text stored on the quote and sent as given. Assigning
            // a different Transportadora does not refresh them, because that setter only changes
            // the key.
            objSP.Adicionar_Parametro("@sebu_carr_adrr", System.Data.SqlDbType.VarChar, Transportadora_Endereco_Logradouro, false);
            objSP.Adicionar_Parametro("@sebu_carr_numb", System.Data.SqlDbType.Char, Transportadora_Endereco_Numero, false);
            objSP.Adicionar_Parametro("@sebu_carr_comp", System.Data.SqlDbType.VarChar, Transportadora_Endereco_Complemento, false);
            objSP.Adicionar_Parametro("@sebu_carr_zip", System.Data.SqlDbType.Char, Transportadora_Endereco_CEP, false);
            objSP.Adicionar_Parametro("@sebu_carr_neib", System.Data.SqlDbType.VarChar, Transportadora_Endereco_Bairro, false);
            objSP.Adicionar_Parametro("@sebu_carr_city", System.Data.SqlDbType.VarChar, Transportadora_Endereco_Cidade, false);
            objSP.Adicionar_Parametro("@sebu_carr_stat", System.Data.SqlDbType.Char, Transportadora_Endereco_UF, false);
            objSP.Adicionar_Parametro("@sebu_carr_docu_01", System.Data.SqlDbType.VarChar, Transportadora_Endereco_CPF_CNPJ, false);
            objSP.Adicionar_Parametro("@sebu_carr_docu_02", System.Data.SqlDbType.VarChar, Transportadora_Endereco_IE, false);
            // Quantity and weights default to zero and load back through _Pegar_Decimal, so a NULL
            // in the database also reads as 0.
            objSP.Adicionar_Parametro("@sebu_carr_qty", System.Data.SqlDbType.Decimal, Transporte_Quantidade, false);
            objSP.Adicionar_Parametro("@sebu_carr_espe", System.Data.SqlDbType.VarChar, Transporte_Especie, false);
            objSP.Adicionar_Parametro("@sebu_carr_marc", System.Data.SqlDbType.VarChar, Transporte_Marca, false);
            objSP.Adicionar_Parametro("@sebu_carr_nume", System.Data.SqlDbType.VarChar, Transporte_Numeros, false);
            objSP.Adicionar_Parametro("@sebu_carr_peso_brut", System.Data.SqlDbType.Decimal, Transporte_Peso_Bruto, false);
            objSP.Adicionar_Parametro("@sebu_carr_peso_liqu", System.Data.SqlDbType.Decimal, Transporte_Peso_Liquido, false);
            objSP.Adicionar_Parametro("@sebu_carr_memo", System.Data.SqlDbType.VarChar, Transporte_Obs_Frete, false);
            // A bool is sent directly as Bit, so this flag is never sent as NULL.
            objSP.Adicionar_Parametro("@sebu_cust_retira", System.Data.SqlDbType.Bit, Transporte_Cliente_Retira_EX_Works, false);
            // The delivery address is free text held on the quote itself. It is stored as given,
            // and empty strings stay empty.
            objSP.Adicionar_Parametro("@sebu_cust_deli_adrr", System.Data.SqlDbType.VarChar, Entrega_Endereco_Logradouro, false);
            objSP.Adicionar_Parametro("@sebu_cust_deli_numb", System.Data.SqlDbType.VarChar, Entrega_Endereco_Numero, false);
            objSP.Adicionar_Parametro("@sebu_cust_deli_comp", System.Data.SqlDbType.VarChar, Entrega_Endereco_Compplemento, false);
            objSP.Adicionar_Parametro("@sebu_cust_deli_zip", System.Data.SqlDbType.VarChar, Entrega_Endereco_CEP, false);
            objSP.Adicionar_Parametro("@sebu_cust_deli_neib", System.Data.SqlDbType.VarChar, Entrega_Endereco_Bairro, false);
            objSP.Adicionar_Parametro("@sebu_cust_deli_city", System.Data.SqlDbType.VarChar, Entrega_Endereco_Cidade, false);
            objSP.Adicionar_Parametro("@sebu_cust_deli_stat", System.Data.SqlDbType.Char, Entrega_Endereco_UF, false);
            // The country goes as VarChar, while the UF above goes as Char.
            objSP.Adicionar_Parametro("@sebu_cust_deli_coun", System.Data.SqlDbType.VarChar, Entrega_Endereco_Pais, false);
            // The CPF/CNPJ is passed through Limpar_CNPJ_CPF before it is stored, while the loaded
            // value is kept exactly as the database returns it.
            objSP.Adicionar_Parametro("@sebu_cust_deli_cpf_cnpj", System.Data.SqlDbType.VarChar, Funcoes.Documentos.Limpar_CNPJ_CPF(Entrega_Endereco_CPF_CNPJ), false);
            // The flag for sending XML to the delivery address is a plain bool, saved as Bit and
            // read back with Convert.ToBoolean.
            objSP.Adicionar_Parametro("@sebu_cust_deli_entrega_xml", System.Data.SqlDbType.Bit, Entrega_Endereco_Envia_XML, false);
            objSP.Adicionar_Parametro("@sebu_cust_deli_ident", System.Data.SqlDbType.VarChar, Entrega_Endereco_Identificacao, false);
            // The consumer name and phone become NULL when blank, so a quote without a consumer
            // keeps NULL in these columns.
            objSP.Adicionar_Parametro("@sebu_cust_desc", System.Data.SqlDbType.VarChar, _Nulo(Cliente_Consumidor_Nome), false);
            objSP.Adicionar_Parametro("@sebu_cust_phon", System.Data.SqlDbType.VarChar, _Nulo(Cliente_Consumidor_Telefone), false);
            // Contact names and the customer reference go out raw, so blank values are stored as
            // empty strings.
            objSP.Adicionar_Parametro("@sebu_contato_cliente", System.Data.SqlDbType.VarChar, Contato_Cliente, false);
            objSP.Adicionar_Parametro("@sebu_contato_interno", System.Data.SqlDbType.VarChar, Contato_Interno, false);
            objSP.Adicionar_Parametro("@sebu_orca_refe", System.Data.SqlDbType.VarChar, Referencia_Cliente, false);
            // A blank internet order number is stored as NULL. Existe_Pedido_Internet looks quotes
            // up by this same column.
            objSP.Adicionar_Parametro("@sebu_pedido_internet_id", System.Data.SqlDbType.VarChar, _Nulo(Numero_Pedido_Internet), false);
            // The observation texts below are all sent as given, including empty strings.
            objSP.Adicionar_Parametro("@sebu_memo", System.Data.SqlDbType.VarChar, Observacoes, false);
            objSP.Adicionar_Parametro("@sebu_memo_interno", System.Data.SqlDbType.VarChar, Observacoes_Internas, false);
            objSP.Adicionar_Parametro("@sebu_memo_op", System.Data.SqlDbType.VarChar, Observacoes_Ordem_Producao, false);
            objSP.Adicionar_Parametro("@sebu_memo_icms", System.Data.SqlDbType.VarChar, Observacoes_ICMS, false);
            objSP.Adicionar_Parametro("@sebu_memo_ipi", System.Data.SqlDbType.VarChar, Observacoes_IPI, false);
            objSP.Adicionar_Parametro("@sebu_local_retirada", System.Data.SqlDbType.VarChar, Observacoes_Local_Retirada, false);
            objSP.Adicionar_Parametro("@sebu_prazo_entrega", System.Data.SqlDbType.VarChar, Observacoes_Prazo_Entrega, false);
            objSP.Adicionar_Parametro("@sebu_certificado", System.Data.SqlDbType.VarChar, Observacoes_Certificado_Qualidade, false);
            objSP.Adicionar_Parametro("@sebu_embalagem", System.Data.SqlDbType.VarChar, Observacoes_Embalagem, false);
            objSP.Adicionar_Parametro("@sebu_garantia", System.Data.SqlDbType.VarChar, Observacoes_Garantia, false);
            objSP.Adicionar_Parametro("@sebu_validade", System.Data.SqlDbType.VarChar, Observacoes_Validade, false);
            // Both print flags are plain bools. A new quote saves ICMS included as true and IPI
            // included as false.
            objSP.Adicionar_Parametro("@sebu_print_icms_incluso", System.Data.SqlDbType.Bit, Imprimir_Unitario_ICMS_Incluso, false);
            objSP.Adicionar_Parametro("@sebu_print_ipi_incluso", System.Data.SqlDbType.Bit, Imprimir_Unitario_IPI_Incluso, false);
            // The sales order type and relationship channel keys become NULL when empty.
            objSP.Adicionar_Parametro("@sebu_sopo_fkey", System.Data.SqlDbType.Char, _Nulo(mySebu_sopo_fkey), false);
            objSP.Adicionar_Parametro("@sebu_cana_fkey", System.Data.SqlDbType.Char, _Nulo(mySebu_cana_fkey), false);
            // Pontuacao_Beneficiario_ID is a plain string property with no lazy object, and a
            // blank value becomes NULL.
            objSP.Adicionar_Parametro("@sebu_pobe_fkey", System.Data.SqlDbType.Char, _Nulo(Pontuacao_Beneficiario_ID), false);
            // Cliente_Endereco_ID and CRM_Associacao_ID use int.MinValue for none, so _Nulo(int)
            // sends NULL. Any other value, including 0, is sent unchanged.
            objSP.Adicionar_Parametro("@sebu_clend_id", System.Data.SqlDbType.Int, _Nulo(Cliente_Endereco_ID), false);
            objSP.Adicionar_Parametro("@sebu_crass_id", System.Data.SqlDbType.Int, _Nulo(CRM_Associacao_ID), false);
            // The CRM forecast IDs are kept as strings because the lazy properties take string
            // IDs. A blank value becomes NULL, and anything else must parse as Int32 or
            // Convert.ToInt32 throws a FormatException.
            objSP.Adicionar_Parametro("@sebu_cpfpz_id", System.Data.SqlDbType.Int, mySebu_cpfpz_id.IsNullOrWhiteSpace() ? System.DBNull.Value : (object)System.Convert.ToInt32(mySebu_cpfpz_id), false);
            // Example: a mySebu_cpfpb_id of 3 sends 3, an empty or whitespace value sends NULL,
            // and 3a throws a FormatException before the procedure runs.
            objSP.Adicionar_Parametro("@sebu_cpfpb_id", System.Data.SqlDbType.Int, mySebu_cpfpb_id.IsNullOrWhiteSpace() ? System.DBNull.Value : (object)System.Convert.ToInt32(mySebu_cpfpb_id), false);
            // Null in the nullable free fields means "not filled" and is stored as NULL. Zero is
            // stored as 0, not as NULL.
            objSP.Adicionar_Parametro("@sebu_joke_numeric_01", System.Data.SqlDbType.Decimal, Campo_Livre_Numerico_01 == null ? System.DBNull.Value : (object)Campo_Livre_Numerico_01.Value, false);
            // For example, Campo_Livre_Numerico_02 = 0 sends 0, and null sends NULL.
            objSP.Adicionar_Parametro("@sebu_joke_numeric_02", System.Data.SqlDbType.Decimal, Campo_Livre_Numerico_02 == null ? System.DBNull.Value : (object)Campo_Livre_Numerico_02.Value, false);

        }
        #endregion

        #region Funções para retorno Nulo

        /// <summary>
        /// Used only for the transport measures, where NULL loads as 0. The other decimal columns
        /// use Convert.ToDecimal directly, which throws on DBNull.
        /// </summary>
        private static decimal _Pegar_Decimal(object valor)
        {
            // Example: DBNull reads as 0, and a boxed 12.5 converts to 12.5m.
            return valor == null || valor.Equals(System.DBNull.Value)
                ? decimal.Zero
                : System.Convert.ToDecimal(valor);
        }
        /// <summary>
        /// A whitespace-only string counts as empty. For example, "  " is stored as NULL, not as
        /// spaces.
        /// </summary>
        private static object _Nulo(string valor)
        {
            // The string is not trimmed, so a key with leading or trailing spaces is sent with
            // those spaces.
            return string.IsNullOrWhiteSpace(valor) ? System.DBNull.Value : (object)valor;
        }
        /// <summary>
        /// int.MinValue is the class-wide "unset" marker for integer keys, so a legitimate value of
        /// int.MinValue could not be stored.
        /// </summary>
        private static object _Nulo(int valor)
        {
            // Example: Cliente_Endereco_ID = 0 is sent as 0, while int.MinValue is sent as NULL.
            return valor == int.MinValue ? System.DBNull.Value : (object)valor;
        }
        /// <summary>
        /// Only DateTime.MinValue maps to NULL. Other dates pass through unchanged, including dates
        /// in or before 1900 that _Pegar_Data later reads back as MinValue.
        /// </summary>
        private static object _Nulo(System.DateTime valor)
        {
            return valor == System.DateTime.MinValue ? System.DBNull.Value : (object)valor;
        }
        #endregion

        #region Carregar
        /// <summary>
        /// Loads by ID when it is set, otherwise by Pkey. At least one must be filled. Returns
        /// false without touching any field when no row matches.
        /// </summary>
        public bool Carregar()
        {
            // Both keys must be checked together because either one alone is enough to find the
            // row.
            if (string.IsNullOrWhiteSpace(Pkey) && ID == int.MinValue)
            {
                // The missing key error goes through the same Erros.Traduzir_Erro translation as
                // database errors.
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID ou Pkey"));
            }

            // One procedure serves both lookups. Both parameters are always added, and the one not
            // in use carries NULL.
            Stored_Procedure objSP = new Stored_Procedure("sp_clsOrcamento_Carregar_ID");

            // ID wins when both keys are set, so a stale ID with a new Pkey still loads the row
            // for that ID.
            if (ID != int.MinValue)
            {
                objSP.Adicionar_Parametro("@sebu_id", System.Data.SqlDbType.Int, ID, false);
                objSP.Adicionar_Parametro("@sebu_pkey", System.Data.SqlDbType.UniqueIdentifier, System.DBNull.Value, false);
            }
            else
            {
                // Example: a quote with ID = int.MinValue and a Pkey taken from
                // Existe_Pedido_Internet reaches this branch and loads by that GUID.
                objSP.Adicionar_Parametro("@sebu_id", System.Data.SqlDbType.Int, System.DBNull.Value, false);
                // Pkey must be a valid GUID string, or Guid.Parse throws before the query runs.
                objSP.Adicionar_Parametro("@sebu_pkey", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse(Pkey), false);
            }

            try
            {
                // The result comes back as a DataSet in objSP.Retorno_DataSet, and only its first
                // table is read below.
                myConexao.Carregar_Stored_Procedure(objSP, eTipo_Retorno_SP.DataSet);
            }
            catch (System.Exception objException)
            {
                throw Erros.Traduzir_Erro(objException);
            }

            // With no row found, the object keeps its current values and Carregar only reports
            // false.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                // _Carregar_Campos overwrites every field it reads and then sets myCarregado. If a
                // column it names is absent from the result, the DataRow indexer throws
                // ArgumentException.
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            // The result is computed from the same table that was just checked, so it is true
            // exactly when _Carregar_Campos ran.
            bool bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The DataSet is disposed before returning. _Carregar_Campos must copy every value
            // out, so no row reference is kept.
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return bRetorno;
        }

        /// <summary>
        /// Only the first row of the first table is used. Columns read with Convert.To* directly
        /// must be non-NULL in the result, or the load throws InvalidCastException.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            // Only row 0 is used, so any further rows returned by the procedure are ignored.
            DataRow objRow = dsQry.Tables[0].Rows[0];

            // ID is replaced by the loaded value even when the quote was found by Pkey. After a
            // Pkey load, later saves therefore take the update path.
            ID = System.Convert.ToInt32(objRow["sebu_id"]);
            // The GUID is kept in string form. Guid.Parse on save accepts it back.
            Pkey = objRow["sebu_pkey"].ToString();
            // Data_Emissao is read with Convert.ToDateTime, not _Pegar_Data. A date in 1900 stays
            // as loaded, and a NULL column throws.
            Data_Emissao = System.Convert.ToDateTime(objRow["sebu_regi_date"]);
            Data_Solicitacao = _Pegar_Data(objRow["sebu_data_solicitacao"]);
            // ToString on DBNull gives an empty string, so NULL text columns load as empty
            // strings, which matches the string defaults of a new object.
            Numero = objRow["sebu_docu_numb"].ToString();
            Contato_Cliente = objRow["sebu_contato_cliente"].ToString();
            Contato_Interno = objRow["sebu_contato_interno"].ToString();
           
            // Valor_IPI is read here but is not among the header parameters, so a value set in
            // memory is not written by Salvar.
            Valor_IPI = System.Convert.ToDecimal(objRow["sebu_ipi_valo"]);
            Valor_Despesas_Acessorias = System.Convert.ToDecimal(objRow["sebu_desp_acce"]);
            Valor_Frete = System.Convert.ToDecimal(objRow["sebu_carr_valo"]);
            Valor_Seguro = System.Convert.ToDecimal(objRow["sebu_seguro_valo"]);
            Desconto_Percentual = System.Convert.ToDecimal(objRow["sebu_disc_perc"]);
            Desconto_Valor = System.Convert.ToDecimal(objRow["sebu_disc_valo"]);
            Valor_Total = System.Convert.ToDecimal(objRow["sebu_valu"]);
            
            // The observation texts load through ToString, so NULL and empty both become empty
            // strings. Because they are saved raw, a NULL column holds an empty value after the
            // next save.
            Observacoes = objRow["sebu_memo"].ToString();
            Observacoes_Internas = objRow["sebu_memo_interno"].ToString();
            Observacoes_Ordem_Producao = objRow["sebu_memo_op"].ToString();
            Observacoes_Local_Retirada = objRow["sebu_local_retirada"].ToString();
            Observacoes_ICMS = objRow["sebu_memo_icms"].ToString();
            Observacoes_IPI = objRow["sebu_memo_ipi"].ToString();
            Observacoes_Embalagem = objRow["sebu_embalagem"].ToString();
            Observacoes_Garantia = objRow["sebu_garantia"].ToString();
            Observacoes_Comissao = objRow["sebu_comissao_memo"].ToString();
            Observacoes_Certificado_Qualidade = objRow["sebu_certificado"].ToString();
            Observacoes_Prazo_Entrega = objRow["sebu_prazo_entrega"].ToString();
            Observacoes_Validade = objRow["sebu_validade"].ToString();

            // Bit columns load with Convert.ToBoolean, which needs a non-NULL value in the row.
            Imprimir_Unitario_ICMS_Incluso = System.Convert.ToBoolean(objRow["sebu_print_icms_incluso"]);
            Imprimir_Unitario_IPI_Incluso = System.Convert.ToBoolean(objRow["sebu_print_ipi_incluso"]);            
            // A NULL internet order number loads as empty, and _Nulo sends it back as NULL, so the
            // column stays NULL across a load and a save.
            Numero_Pedido_Internet = objRow["sebu_pedido_internet_id"].ToString();
            
            Cliente_Consumidor_Nome = objRow["sebu_cust_desc"].ToString();
            Cliente_Consumidor_Telefone = objRow["sebu_cust_phon"].ToString();
            

            Transporte_Veiculo_Placa = objRow["sebu_carr_placa"].ToString();
            Transporte_Veiculo_Placa_UF = objRow["sebu_carr_placa_uf"].ToString();
            // The transport quantity and weights are the only decimals read through _Pegar_Decimal
            // here.
            Transporte_Quantidade = _Pegar_Decimal(objRow["sebu_carr_qty"]);
            Transporte_Especie = objRow["sebu_carr_espe"].ToString();
            Transporte_Marca = objRow["sebu_carr_marc"].ToString();
            Transporte_Numeros = objRow["sebu_carr_nume"].ToString();
            Transporte_Peso_Bruto = _Pegar_Decimal(objRow["sebu_carr_peso_brut"]);
            Transporte_Peso_Liquido = _Pegar_Decimal(objRow["sebu_carr_peso_liqu"]);
            Transporte_Obs_Frete = objRow["sebu_carr_memo"].ToString();
            Transporte_Cliente_Retira_EX_Works = System.Convert.ToBoolean(objRow["sebu_cust_retira"]);            
            Transportadora_Endereco_Logradouro = objRow["sebu_carr_adrr"].ToString();
            // The number, UF and key columns are trimmed because they come back as fixed-width
            // Char values padded with spaces.
            Transportadora_Endereco_Numero = objRow["sebu_carr_numb"].ToString().Trim();
            Transportadora_Endereco_Complemento = objRow["sebu_carr_comp"].ToString();
            Transportadora_Endereco_CEP = objRow["sebu_carr_zip"].ToString();
            Transportadora_Endereco_Bairro = objRow["sebu_carr_neib"].ToString();
            Transportadora_Endereco_Cidade = objRow["sebu_carr_city"].ToString();
            Transportadora_Endereco_UF = objRow["sebu_carr_stat"].ToString().Trim();
            Transportadora_Endereco_CPF_CNPJ = objRow["sebu_carr_docu_01"].ToString();
            Transportadora_Endereco_IE = objRow["sebu_carr_docu_02"].ToString();
            

            //Entrega
            Entrega_Endereco_Logradouro = objRow["sebu_cust_deli_adrr"].ToString();
            // The delivery address fields load untrimmed, exactly as the database returns them.
            Entrega_Endereco_Numero = objRow["sebu_cust_deli_numb"].ToString();
            Entrega_Endereco_Compplemento = objRow["sebu_cust_deli_comp"].ToString();
            Entrega_Endereco_CEP = objRow["sebu_cust_deli_zip"].ToString();
            Entrega_Endereco_Bairro = objRow["sebu_cust_deli_neib"].ToString();
            Entrega_Endereco_Cidade = objRow["sebu_cust_deli_city"].ToString();
            Entrega_Endereco_UF = objRow["sebu_cust_deli_stat"].ToString();
            Entrega_Endereco_Pais = objRow["sebu_cust_deli_coun"].ToString();

            
            Referencia_Cliente = objRow["sebu_orca_refe"].ToString();

            
            

            // The foreign currency amounts are read with Convert.ToDecimal, so each column must
            // hold a value for the load to succeed.
            Frete_Valor_Moeda_Estrangeira = System.Convert.ToDecimal(objRow["sebu_carr_valo_moeda_estrangeira"]);
            Despesa_Acessoria_Valor_Moeda_Estrangeira = System.Convert.ToDecimal(objRow["sebu_desp_acce_moeda_estrangeira"]);
            Seguro_Valor_Moeda_Estrangeira = System.Convert.ToDecimal(objRow["sebu_seguro_moeda_estrangeira"]);
            
            
            // Each commission block reads slots 1 to 4 in order, matching the parameters that the
            // header block sends.
            Comissao_Aliquota_V1 = System.Convert.ToDecimal(objRow["sebu_sell_1_comissao_perc"]);
            Comissao_Aliquota_V2 = System.Convert.ToDecimal(objRow["sebu_sell_2_comissao_perc"]);
            Comissao_Aliquota_V3 = System.Convert.ToDecimal(objRow["sebu_sell_3_comissao_perc"]);
            Comissao_Aliquota_V4 = System.Convert.ToDecimal(objRow["sebu_sell_4_comissao_perc"]);
            
            Comissao_Participacao_V1 = System.Convert.ToDecimal(objRow["sebu_sell_1_participacao_perc"]);
            Comissao_Participacao_V2 = System.Convert.ToDecimal(objRow["sebu_sell_2_participacao_perc"]);
            Comissao_Participacao_V3 = System.Convert.ToDecimal(objRow["sebu_sell_3_participacao_perc"]);
            Comissao_Participacao_V4 = System.Convert.ToDecimal(objRow["sebu_sell_4_participacao_perc"]);
            
            // The slot 1 base column has no suffix, mirroring @sebu_cust_comissao_base_perc on
            // save.
            Comissao_Base_Percentual_V1 = System.Convert.ToDecimal(objRow["sebu_cust_comissao_base_perc"]);
            Comissao_Base_Percentual_V2 = System.Convert.ToDecimal(objRow["sebu_cust_comissao_base_perc_v2"]);
            Comissao_Base_Percentual_V3 = System.Convert.ToDecimal(objRow["sebu_cust_comissao_base_perc_v3"]);
            Comissao_Base_Percentual_V4 = System.Convert.ToDecimal(objRow["sebu_cust_comissao_base_perc_v4"]);
            
            Emitente_Comissao_Percentual = System.Convert.ToDecimal(objRow["sebu_emitente_comissao_percentual"]);
            Comissao_Despesas_Extras_Percentual = System.Convert.ToDecimal(objRow["sebu_jo01"]);
            
            // Loaded as stored, so a quote saved with recalculation turned off keeps it off after
            // reload instead of returning to the default of true.
            Condicao_Pagamento_Recalcular = System.Convert.ToBoolean(objRow["sebu_tall_reca"]);
            Condicao_Pagamento_Personalizada = objRow["sebu_nome_pgto"].ToString();
            Financeiro_Percentual = System.Convert.ToDecimal(objRow["sebu_fina_perc"]);
            

            // The financial keys are trimmed. The lazily loaded keys read later in this method are
            // not, so a padded Char value stays padded in the matching *_ID getter.
            Conta_ID = objRow["sebu_acco_fkey"].ToString().Trim();
            Tipo_Movimento_Financeiro_ID = objRow["sebu_mofi_fkey"].ToString().Trim();
            Conta_Fluxo_ID = objRow["sebu_foac_fkey"].ToString().Trim();

            // Read through _Pegar_Data, so NULL or a date in or before 1900 reloads as
            // DateTime.MinValue and is sent back as NULL.
            Data_Faturamento_Programado = _Pegar_Data(objRow["sebu_data_fat_programado"]);


            // Loaded as stored. The save passes it through Limpar_CNPJ_CPF again, so each save
            // sends the cleaned form.
            Entrega_Endereco_CPF_CNPJ = objRow["sebu_cust_deli_cpf_cnpj"].ToString();
            Entrega_Endereco_Envia_XML = System.Convert.ToBoolean(objRow["sebu_cust_deli_entrega_xml"]);
            Entrega_Endereco_Identificacao = objRow["sebu_cust_deli_ident"].ToString();

            // Trimmed on load but sent raw on save, so an empty secondary branch round-trips as an
            // empty string.
            Filial_Secundaria_ID = objRow["sebu_site_2"].ToString().Trim();
            // A non-empty value here makes the next save replace the customer key with
            // cntCliente_Potencial again.
            Cliente_Potencial_ID = objRow["sebu_cupo_fkey"].ToString().Trim();
            // Trimmed here, and _Nulo sends an empty value back as NULL.
            Pontuacao_Beneficiario_ID = objRow["sebu_pobe_fkey"].ToString().Trim();
            // DBNull maps back to int.MinValue, matching _Nulo(int) on save.
            Cliente_Endereco_ID = !objRow["sebu_clend_id"].Equals(System.DBNull.Value) ? System.Convert.ToInt32(objRow["sebu_clend_id"]) : int.MinValue;
            // CRM_Associacao_ID follows the same rule as Cliente_Endereco_ID, with NULL becoming
            // int.MinValue.
            CRM_Associacao_ID = !objRow["sebu_crass_id"].Equals(System.DBNull.Value) ? System.Convert.ToInt32(objRow["sebu_crass_id"]) : int.MinValue;



            // DBNull maps to null, not to 0, keeping "not filled" apart from zero.
            Campo_Livre_Numerico_01 = objRow["sebu_joke_numeric_01"].Equals(System.DBNull.Value) ? (decimal?)null : System.Convert.ToDecimal(objRow["sebu_joke_numeric_01"]);
            Campo_Livre_Numerico_02 = objRow["sebu_joke_numeric_02"].Equals(System.DBNull.Value) ? (decimal?)null : System.Convert.ToDecimal(objRow["sebu_joke_numeric_02"]);

            // Empresa_ID has a private setter and is not in the header block, so this load is the
            // only place it gets a value.
            Empresa_ID = objRow["sebu_ente"].ToString().Trim();
            // Situacao is never sent by Salvar. Its value changes only in the database and reaches
            // the object here.
            Situacao = System.Convert.ToInt32(objRow["sebu_stat"]);

            // Aprovado and Impresso have private setters and are not in the header block, so this
            // object can only read them.
            Aprovado = System.Convert.ToBoolean(objRow["sebu_aprovado"]);
            Impresso = System.Convert.ToBoolean(objRow["sebu_impresso"]);
            // Through _Pegar_Data, NULL or a date in or before 1900 becomes DateTime.MinValue.
            Confirmacao_Data = _Pegar_Data(objRow["sebu_confirmacao_data"]);
            Confirmacao_Observacoes = objRow["sebu_confirmacao_memo"].ToString();

            // The creator key is trimmed and stored in a private-set property that the save never
            // sends.
            Usuario_Criacao_ID = objRow["sebu_owne_cuse_fkey"].ToString().Trim();
            // Each foreign key is reloaded together with a reset of its cached object. Without the
            // reset, a lazy property would keep returning the object for the key from before the
            // reload.
            myUsuario_Criacao = null;

            // The creation and last change timestamps are read only here. Salvar sends neither
            // column.
            Data_Criacao = _Pegar_Data(objRow["sebu_owne_date_time"]);
            Data_Ultima_Alteracao = _Pegar_Data(objRow["sebu_upda_date_time"]);

            // Loaded as text without trimming and never sent back by Salvar.
            SAC_Campanha_Evento_ID = objRow["sebu_sacce_id"].ToString();
            // The billing branch key is also load-only. It is trimmed and has no lazy object in
            // this class.
            Filial_Faturamento_ID = objRow["sebu_filial_faturamento"].ToString().Trim();

            // The position key is trimmed. Salvar sends NULL for it on insert and nothing on
            // update, so it changes only through Atualizar_Posicao_Orcamento.
            mySebu_bupo_fkey = objRow["sebu_bupo_fkey"].ToString().Trim();
            myPosicao_Orcamento = null;

            // From here on the private key fields are written directly rather than through the
            // object setters, so no related object is loaded while the row is copied.
            mySebu_emitente_comissao_cust_fkey = objRow["sebu_emitente_comissao_cust_fkey"].ToString().Trim();
            myCliente_Emitente_Comissao = null;

            mySebu_redespacho_carr_fkey = objRow["sebu_redespacho_carr_fkey"].ToString().Trim();
            myRedespacho = null;

            mySebu_efet_fkey = objRow["sebu_sell_efet_fkey"].ToString();
            myVendedor_Emitente = null;


            // Loaded untrimmed. The Cliente getter compares it with string.Empty, so a NULL column
            // yields no customer object.
            mySebu_Cust_Fkey = objRow["sebu_cust_fkey"].ToString();
            myCliente = null;

            mySebu_final_cust_fkey = objRow["sebu_final_cust_fkey"].ToString();
            myCliente_Final_Indireto = null;


            mySebu_carr_fkey = objRow["sebu_carr_fkey"].ToString();
            myTransportadora = null;

            // The seller keys load untrimmed. Vendedor_1 is sent raw on save, while slots 2 to 4
            // go through _Nulo.
            mySebu_Sell_Fkey = objRow["sebu_sell_fkey"].ToString();
            myVendedor_1 = null;

            mySebu_Sell2_Fkey = objRow["sebu_sell2_fkey"].ToString();
            myVendedor_2 = null;

            mySebu_Sell3_Fkey = objRow["sebu_sell3_fkey"].ToString();
            myVendedor_3 = null;

            mySebu_Sell4_Fkey = objRow["sebu_sell4_fkey"].ToString();
            myVendedor_4 = null;

            // myFilial is cleared here, so after a load Pegar_Proximo_Numero throws until the
            // Filial property has been read once and has filled the field again.
            mySebu_Site = objRow["sebu_site"].ToString();
            myFilial = null;

            // The Tipo_Movimento getter later uses this key as a Pkey, not as an ID.
            mySebu_Moty_Fkey = objRow["sebu_moty_fkey"].ToString();
            myTipo_Movimento = null;

            // The freight type is stored as its Sigla, and SPED_Tipo_Frete loads by that code.
            mySebu_carr_paid = objRow["sebu_carr_paid"].ToString();
            mySPED_Tipo_Frete = null;

            mySebu_cafl_fkey = objRow["sebu_cafl_fkey"].ToString();
            myConta_Fluxo_Caixa = null;

            mySebu_tall_fkey = objRow["sebu_tall_fkey"].ToString();
            myCondicao_Pagamento = null;

            mySebu_seri = objRow["sebu_seri"].ToString();
            mySerie_Fiscal = null;
           
            mySebu_mone_fkey = objRow["sebu_mone_fkey"].ToString();
            myMoeda_Estrangeira = null;

            // The last editor key only describes the row here. Salvar always sends the session
            // user instead of this value.
            mySebu_cuse_fkey = objRow["sebu_cuse_fkey"].ToString();
            myUsuario_Ultima_Alteracao = null;

            mySebu_cana_fkey = objRow["sebu_cana_fkey"].ToString();
            myCRM_Canal_Relacionamento = null;

            mySebu_sopo_fkey = objRow["sebu_sopo_fkey"].ToString();
            myTipo_Pedido_Venda = null;

            // Example: an integer column holding 7 loads as the string 7 and is sent back as 7. A
            // NULL loads as an empty string and is sent back as NULL.
            mySebu_cpfpz_id = objRow["sebu_cpfpz_id"].ToString();
            myCRM_Previsao_Fechamento_Prazo = null;

            mySebu_cpfpb_id = objRow["sebu_cpfpb_id"].ToString();
            myCRM_Previsao_Fechamento_Probabilidade = null;

            // Only the keys of the revision chain are loaded. The neighbouring quotes are loaded
            // on first access.
            mySebu_revisao_anterior = objRow["sebu_revisao_anterior"].ToString();
            // Clearing the cache also drops any placeholder set by Salvar(revisao_anterior). After
            // this, Revisao_Anterior loads the earlier quote from the stored key.
            myRevisao_Anterior = null;

            // The next revision key is only loaded. No parameter in this class writes it.
            mySebu_revisao_proxima = objRow["sebu_revisao_proxima"].ToString();
            myRevisao_Proxima = null;



            // An integer column cannot use the ToString route of the string keys, so NULL is
            // tested first and mapped to int.MinValue.
            if (!objRow["sebu_ptran_id"].Equals(System.DBNull.Value))
                mySebu_ptran_id = System.Convert.ToInt32(objRow["sebu_ptran_id"]);
            else
                mySebu_ptran_id = int.MinValue;
            
            myPerfil_Transporte = null;

            // Set last, so a column read that throws leaves myCarregado unchanged, even though
            // earlier fields have already been overwritten.
            myCarregado = true;
        }

        /// <summary>
        /// NULL and any date in or before 1900 both become DateTime.MinValue. For example,
        /// 1900-01-01, the SQL default date, reads as unset, while 1901-01-01 is kept.
        /// </summary>
        private static System.DateTime _Pegar_Data(object valor)
        {
            // A plain null is checked as well as DBNull, so the helper also accepts a missing
            // value.
            if (valor == null || valor.Equals(System.DBNull.Value))
                return System.DateTime.MinValue;
            System.DateTime retorno = System.Convert.ToDateTime(valor);
            // Example: 1753-01-01, the lowest SQL Server datetime, also reads as unset, and so
            // does any time on 1900-12-31.
            return (retorno.Year <= 1900) ? System.DateTime.MinValue : retorno;
        }

        #endregion

        #region Existe_pedido_Internet
        /// <summary>
        /// Looks up a quote by Numero_Pedido_Internet. On a match only Pkey is set, so Carregar
        /// must be called afterwards to read the rest. Returns false when no quote has that number.
        /// </summary>
        public bool Existe_Pedido_Internet()
        {
            // Blank or whitespace-only numbers are rejected before any query runs.
            if (string.IsNullOrWhiteSpace(Numero_Pedido_Internet))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("CPF/CNPJ"));
            }

            // Only the internet order number is sent, and the first row of the result supplies
            // sebu_pkey.
            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsOrcamento_Existe_Pedido_Internet");
            objSP.Adicionar_Parametro("@sebu_pedido_internet_id", System.Data.SqlDbType.VarChar, Numero_Pedido_Internet, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, eTipo_Retorno_SP.DataSet);
            }
            catch (System.Exception objException)
            {
                throw Erros.Traduzir_Erro(objException);
            }

            // If several quotes share the number, the Pkey of the first returned row is taken.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                // ID is not changed here. If ID was already set, a later Carregar still loads by
                // that ID and not by the Pkey found here.
                Pkey = objSP.Retorno_DataSet.Tables[0].Rows[0]["sebu_pkey"].ToString();
            }

            bool bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The DataSet is disposed here as in Carregar, since only the Pkey string is kept from
            // it.
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return bRetorno;
        }


        #endregion


        #region Procedimentos Auxiliares
        // ----------------------------------------------------------------------------------------------------------------------------------
        public static void Atualizar_Posicao_Orcamento(ConexaoSqlClient objConexao, string sID, clsPosicao_Orcamento objPosicao)
        {
            // Changes only the position of the quote whose Pkey is sID, without loading or saving
            // the quote itself. There is no try block, so errors reach the caller untranslated,
            // and an instance already in memory keeps its old Posicao_Orcamento_ID.
            Stored_Procedure objSP = new Stored_Procedure("sp_clsOrcamento_Atualizar_Posicao_Orcamento");
            // sID is the quote Pkey, not the integer ID, and must be a GUID string.
            objSP.Adicionar_Parametro("@sebu_pkey", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse(sID), false);
            // The position ID is sent as Char under the @bupo_pkey parameter name.
            objSP.Adicionar_Parametro("@bupo_pkey", System.Data.SqlDbType.Char, objPosicao.ID, false);

            // Runs on the connection passed by the caller, not on the connection of any quote
            // instance.
            objConexao.Executar_Stored_Procedure(objSP);
        }
        /// <summary>
        /// Follows the same pattern as Atualizar_Posicao_Orcamento for the CRM closing term: sID is
        /// the quote Pkey, and errors are not translated.
        /// </summary>
        public static void Atualizar_CRM_Previsao_Fechamento_Prazo(ConexaoSqlClient objConexao, string sID, clsCRM_Previsao_Fechamento_Prazo objCRM_Previsao_Fechamento_Prazo)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsOrcamento_Atualizar_CRM_Previsao_Fechamento_Prazo");
            objSP.Adicionar_Parametro("@sebu_pkey", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse(sID), false);
            // As the lazy property shows, the forecast ID is held as a string, so it must contain
            // an integer in text form for this Int parameter.
            objSP.Adicionar_Parametro("@cpfpz_id", System.Data.SqlDbType.Int, objCRM_Previsao_Fechamento_Prazo.ID, false);

            objConexao.Executar_Stored_Procedure(objSP);
        }
        /// <summary>
        /// Follows the same pattern for the CRM closing probability, updating one column of the
        /// quote found by Pkey.
        /// </summary>
        public static void Atualizar_CRM_Previsao_Fechamento_Probabilidade(ConexaoSqlClient objConexao, string sID, clsCRM_Previsao_Fechamento_Probabilidade objCRM_Previsao_Fechamento_Probabilidade)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsOrcamento_Atualizar_CRM_Previsao_Fechamento_Probabilidade");
            objSP.Adicionar_Parametro("@sebu_pkey", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse(sID), false);
            // As above, the string ID must hold an integer for the Int parameter.
            objSP.Adicionar_Parametro("@cpfpb_id", System.Data.SqlDbType.Int, objCRM_Previsao_Fechamento_Probabilidade.ID, false);

            objConexao.Executar_Stored_Procedure(objSP);
        }
        /// <summary>
        /// Reads the myFilial field, not the Filial property, so a branch known only by its key and
        /// not yet loaded through the property counts as missing.
        /// </summary>
        public string Pegar_Proximo_Numero()
        {
            if (myFilial == null)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Filial"));
            }
            return clsPedido_Compra.Pegar_Proximo_Numero(myConexao, myFilial);
        }

        /// <summary>
        /// The next number is read from the first row of the first result table. An empty result
        /// throws IndexOutOfRangeException.
        /// </summary>
        public static string Pegar_Proximo_Numero(ConexaoSqlClient objConexao, clsFilial objFilial)
        {
            // Takes the branch ID as its only argument and runs on the given connection without
            // exception translation.
            Stored_Procedure objSP = new Stored_Procedure("sp_clsPedido_Compra_Pegar_Proximo_Numero");
            objSP.Adicionar_Parametro("@buyo_site", System.Data.SqlDbType.Char, objFilial.ID, false);

            objConexao.Carregar_Stored_Procedure(objSP, eTipo_Retorno_SP.DataSet);

            // A NULL Proximo_Numero comes back as an empty string through DBNull.ToString.
            return objSP.Retorno_DataSet.Tables[0].Rows[0]["Proximo_Numero"].ToString();

        }

        #endregion

        #region __________Atributos__________

        /// <summary>
        /// The decimal backing fields start at zero, which is the value a new quote saves for any
        /// amount never set.
        /// </summary>
        private decimal myValor_IPI = decimal.Zero;
        private decimal myValor_Despesas_Acessorias = decimal.Zero;
        private decimal myValor_Frete = decimal.Zero;
        private decimal myValor_Seguro = decimal.Zero;
        private decimal myValor_Total = decimal.Zero;
        private decimal myDesconto_Percentual = decimal.Zero;
        private decimal myDesconto_Valor = decimal.Zero;
        /// <summary>
        /// int.MinValue marks a quote that has not been saved yet. Salvar relies on it to choose
        /// between insert and update.
        /// </summary>
        public int ID { get; set; } = int.MinValue;

        /// <summary>
        /// The metadata attribute links Pkey to the sebu_pkey column. Pkey holds the GUID as text,
        /// and an empty Pkey together with an unset ID makes Carregar throw.
        /// </summary>
        [CALTARIX_CampometaDado("sebu_pkey")]
        public string Pkey { get; set; } = string.Empty;
        public string Numero { get; set; } = string.Empty;
        public System.DateTime Data_Emissao { get; set; } = System.DateTime.MinValue;
        public System.DateTime Data_Solicitacao { get; set; } = System.DateTime.MinValue;

        //INFORMAÇÕES
        public string Observacoes { get; set; } = string.Empty;
        public string Observacoes_Internas { get; set; } = string.Empty;
        public string Observacoes_Ordem_Producao { get; set; } = string.Empty;
        public string Observacoes_Local_Retirada { get; set; } = string.Empty;
        public string Observacoes_ICMS { get; set; } = string.Empty;
        public string Observacoes_IPI { get; set; } = string.Empty;
        public string Observacoes_Prazo_Entrega { get; set; } = string.Empty;
        public string Observacoes_Certificado_Qualidade { get; set; } = string.Empty;
        public string Observacoes_Garantia { get; set; } = string.Empty;
        public string Observacoes_Embalagem { get; set; } = string.Empty;
        public string Observacoes_Comissao { get; set; } = string.Empty;
        public string Observacoes_Validade { get; set; } = string.Empty;

        /// <summary>
        /// A new quote prints unit prices with ICMS included and without IPI included until these
        /// flags are changed or loaded.
        /// </summary>
        public bool Imprimir_Unitario_ICMS_Incluso { get; set; } = true;
        public bool Imprimir_Unitario_IPI_Incluso { get; set; } = false;        
        public string Cliente_Consumidor_Nome { get; set; } = string.Empty;
        public string Cliente_Consumidor_Telefone { get; set; } = string.Empty;
        public string Contato_Cliente { get; set; } = string.Empty;
        public string Contato_Interno { get; set; } = string.Empty;

        
        public decimal Valor_IPI
        {
            get { return myValor_IPI; }
            set { myValor_IPI = value; }
        }
        public decimal Valor_Despesas_Acessorias
        {
            get { return myValor_Despesas_Acessorias; }
            set { myValor_Despesas_Acessorias = value; }
        }
        public decimal Valor_Frete
        {
            get { return myValor_Frete; }
            set { myValor_Frete = value; }
        }
        public decimal Valor_Seguro
        {
            get { return myValor_Seguro; }
            set { myValor_Seguro = value; }
        }
        public decimal Valor_Total
        {
            get { return myValor_Total; }
            set { myValor_Total = value; }
        }
        public decimal Desconto_Percentual
        {
            get { return myDesconto_Percentual; }
            set { myDesconto_Percentual = value; }
        }
        public decimal Desconto_Valor
        {
            get { return myDesconto_Valor; }
            set { myDesconto_Valor = value; }
        }

        //Transporte
        public string Transporte_Veiculo_Placa { get; set; } = string.Empty;
        public string Transporte_Veiculo_Placa_UF { get; set; } = string.Empty;
        private decimal myTransporte_Quantidade = decimal.Zero;
        public string Transporte_Especie { get; set; } = string.Empty;
        public string Transporte_Marca { get; set; } = string.Empty;
        public string Transporte_Numeros { get; set; } = string.Empty;
        public decimal Transporte_Quantidade
        {
            get { return myTransporte_Quantidade; }
            set { myTransporte_Quantidade = value; }
        }
        private decimal myTransporte_Peso_Bruto = decimal.Zero;
        private decimal myTransporte_Peso_Liquido = decimal.Zero;
        public decimal Transporte_Peso_Bruto
        {
            get { return myTransporte_Peso_Bruto; }
            set { myTransporte_Peso_Bruto = value; }
        }
        public decimal Transporte_Peso_Liquido
        {
            get { return myTransporte_Peso_Liquido; }
            set { myTransporte_Peso_Liquido = value; }
        }
        public string Transporte_Obs_Frete { get; set; } = string.Empty;
        public bool Transporte_Cliente_Retira_EX_Works { get; set; } = false;

        //Transportadora
        public string Transportadora_Endereco_Logradouro { get; set; } = string.Empty;
        public string Transportadora_Endereco_Numero { get; set; } = string.Empty;
        public string Transportadora_Endereco_Complemento { get; set; } = string.Empty;
        public string Transportadora_Endereco_CEP { get; set; } = string.Empty;
        public string Transportadora_Endereco_Bairro { get; set; } = string.Empty;
        public string Transportadora_Endereco_Cidade { get; set; } = string.Empty;
        public string Transportadora_Endereco_UF { get; set; } = string.Empty;
        public string Transportadora_Endereco_CPF_CNPJ { get; set; } = string.Empty;
        public string Transportadora_Endereco_IE { get; set; } = string.Empty;

        //Entrega
        public string Entrega_Endereco_Logradouro { get; set; } = string.Empty;
        public string Entrega_Endereco_Numero { get; set; } = string.Empty;
        public string Entrega_Endereco_Compplemento { get; set; } = string.Empty;
        public string Entrega_Endereco_CEP { get; set; } = string.Empty;
        public string Entrega_Endereco_Bairro { get; set; } = string.Empty;
        public string Entrega_Endereco_Cidade { get; set; } = string.Empty;
        public string Entrega_Endereco_UF { get; set; } = string.Empty;
        public string Entrega_Endereco_Pais { get; set; } = string.Empty;

        
        public string Referencia_Cliente { get; set; } = string.Empty;

        
        public string Numero_Pedido_Internet { get; set; } = string.Empty;

        
        
        

        public decimal Frete_Valor_Moeda_Estrangeira
        {
            get { return myFrete_Valor_Moeda_Estrangeira; }
            set { myFrete_Valor_Moeda_Estrangeira = value; }
        }
        public decimal Seguro_Valor_Moeda_Estrangeira
        {
            get { return mySeguro_Valor_Moeda_Estrangeira; }
            set { mySeguro_Valor_Moeda_Estrangeira = value; }
        }
        public decimal Despesa_Acessoria_Valor_Moeda_Estrangeira
        {
            get { return myDespesa_Acessoria_Valor_Moeda_Estrangeira; }
            set { myDespesa_Acessoria_Valor_Moeda_Estrangeira = value; }
        }
        
        //Outras Informações
        private decimal myFrete_Valor_Moeda_Estrangeira = decimal.Zero;
        private decimal mySeguro_Valor_Moeda_Estrangeira = decimal.Zero;
        private decimal myDespesa_Acessoria_Valor_Moeda_Estrangeira = decimal.Zero;
        //Comissões
        public decimal Comissao_Participacao_V1 { get; set; } = new decimal(100);
        private decimal myComissao_Aliquota_V1 = decimal.Zero;
        private decimal myComissao_Aliquota_V2 = decimal.Zero;
        private decimal myComissao_Aliquota_V3 = decimal.Zero;
        public decimal Comissao_Aliquota_V1
        {
            get { return myComissao_Aliquota_V1; }
            set { myComissao_Aliquota_V1 = value; }
        }
        public decimal Comissao_Aliquota_V2
        {
            get { return myComissao_Aliquota_V2; }
            set { myComissao_Aliquota_V2 = value; }
        }
        public decimal Comissao_Aliquota_V3
        {
            get { return myComissao_Aliquota_V3; }
            set { myComissao_Aliquota_V3 = value; }
        }
        private decimal myComissao_Aliquota_V4 = decimal.Zero;
        public decimal Comissao_Aliquota_V4
        {
            get { return myComissao_Aliquota_V4; }
            set { myComissao_Aliquota_V4 = value; }
        }
        private decimal myComissao_Participacao_V2 = decimal.Zero;
        private decimal myComissao_Participacao_V3 = decimal.Zero;
        private decimal myComissao_Participacao_V4 = decimal.Zero;
        public decimal Comissao_Participacao_V2
        {
            get { return myComissao_Participacao_V2; }
            set { myComissao_Participacao_V2 = value; }
        }
        public decimal Comissao_Participacao_V3
        {
            get { return myComissao_Participacao_V3; }
            set { myComissao_Participacao_V3 = value; }
        }
        public decimal Comissao_Participacao_V4
        {
            get { return myComissao_Participacao_V4; }
            set { myComissao_Participacao_V4 = value; }
        }
        //Financeiro
        
        public string Condicao_Pagamento_Personalizada { get; set; } = string.Empty;
        private decimal myFinanceiro_Percentual = decimal.Zero;
        public decimal Financeiro_Percentual
        {
            get { return myFinanceiro_Percentual; }
            set { myFinanceiro_Percentual = value; }
        }
        public bool Condicao_Pagamento_Recalcular { get; set; } = true;
        public string Conta_ID { get; set; } = string.Empty;
        public string Tipo_Movimento_Financeiro_ID { get; set; } = string.Empty;
        public string Conta_Fluxo_ID { get; set; } = string.Empty;

        public System.DateTime Data_Faturamento_Programado { get; set; } = System.DateTime.MinValue;
        public string Entrega_Endereco_CPF_CNPJ { get; set; } = string.Empty;
        public bool Entrega_Endereco_Envia_XML { get; set; } = false;
        public string Entrega_Endereco_Identificacao { get; set; } = string.Empty;
        public string Filial_Secundaria_ID { get; set; } = string.Empty;
        /// <summary>
        /// Any non-blank value here switches the saved customer key to cntCliente_Potencial on the
        /// next Salvar. Clearing it lets Cliente_ID be sent again.
        /// </summary>
        public string Cliente_Potencial_ID { get; set; } = string.Empty;
        public string Pontuacao_Beneficiario_ID { get; set; } = string.Empty;
        /// <summary>
        /// int.MinValue means no address is selected, and it is saved as NULL.
        /// </summary>
        public int Cliente_Endereco_ID { get; set; } = int.MinValue;
        public int CRM_Associacao_ID { get; set; } = int.MinValue;

        public decimal? Campo_Livre_Numerico_01
        {
            get { return myCampo_Livre_Numerico_01; }
            set { myCampo_Livre_Numerico_01 = value; }
        }
        private decimal? myCampo_Livre_Numerico_01 = null;
        public decimal? Campo_Livre_Numerico_02
        {
            get { return myCampo_Livre_Numerico_02; }
            set { myCampo_Livre_Numerico_02 = value; }
        }
        private decimal? myCampo_Livre_Numerico_02 = null;
        /// <summary>
        /// Only Carregar sets this, so a new or just inserted quote shows an empty company ID.
        /// </summary>
        public string Empresa_ID { get; private set; } = string.Empty;
        /// <summary>
        /// Situacao, Aprovado and the other private-set values only change through Carregar. On a
        /// new object they show defaults such as Situacao = 1 and Aprovado = true.
        /// </summary>
        public int Situacao { get; private set; } = 1;
        public decimal Comissao_Base_Percentual_V2
        {
            get { return myComissao_Base_Percentual_V2; }
            set { myComissao_Base_Percentual_V2 = value; }
        }
        private decimal myComissao_Base_Percentual_V2 = decimal.Zero;
        public decimal Comissao_Base_Percentual_V3
        {
            get { return myComissao_Base_Percentual_V3; }
            set { myComissao_Base_Percentual_V3 = value; }
        }
        private decimal myComissao_Base_Percentual_V3 = decimal.Zero;
        public decimal Comissao_Base_Percentual_V4
        {
            get { return myComissao_Base_Percentual_V4; }
            set { myComissao_Base_Percentual_V4 = value; }
        }
        private decimal myComissao_Base_Percentual_V4 = decimal.Zero;
        public decimal Emitente_Comissao_Percentual
        {
            get { return myEmitente_Comissao_Percentual; }
            set { myEmitente_Comissao_Percentual = value; }
        }
        private decimal myEmitente_Comissao_Percentual = decimal.Zero;
        public decimal Comissao_Despesas_Extras_Percentual
        {
            get { return myComissao_Despesas_Extras_Percentual; }
            set { myComissao_Despesas_Extras_Percentual = value; }
        }
        private decimal myComissao_Despesas_Extras_Percentual = decimal.Zero;
        /// <summary>
        /// Starts at 100 like Comissao_Participacao_V1, while the bases for slots 2 to 4 start at
        /// 0.
        /// </summary>
        public decimal Comissao_Base_Percentual_V1 { get; set; } = new decimal(100);
        public bool Aprovado { get; private set; } = true;
        public bool Impresso { get; private set; } = false;
        public System.DateTime Confirmacao_Data { get; private set; } = System.DateTime.MinValue;
        public string Confirmacao_Observacoes { get; private set; } = string.Empty;
        public string Usuario_Criacao_ID { get; private set; } = string.Empty;
        public System.DateTime Data_Criacao { get; private set; } = System.DateTime.MinValue;
        public System.DateTime Data_Ultima_Alteracao { get; private set; } = System.DateTime.MinValue;
        public string SAC_Campanha_Evento_ID { get; private set; } = string.Empty;
        public string Filial_Faturamento_ID { get; private set; } = string.Empty;
        /// <summary>
        /// Customer key shared by Cliente_ID, the Cliente property, the header block and the load.
        /// </summary>
        private string mySebu_Cust_Fkey = string.Empty;
        /// <summary>
        /// The customer key has no setter. It changes only through the Cliente setter or a load.
        /// </summary>
        public string Cliente_ID
        {
            get { return mySebu_Cust_Fkey; }
        }

        /// <summary>
        /// Cached customer object. Null means either not loaded yet or no customer key.
        /// </summary>
        private clsCliente myCliente = null;
        /// <summary>
        /// Lazy loading: it uses the quote connection when that connection is open, otherwise it
        /// opens its own connection from the same string and closes it after loading. The result is
        /// cached until reload or set.
        /// </summary>
        public clsCliente Cliente
        {
            get
            {
                // The check here compares against string.Empty instead of testing for whitespace,
                // so a blank key made only of spaces still triggers a load.
                if (myCliente == null && mySebu_Cust_Fkey != string.Empty)
                {
                    // While the quote's connection is open the child loads on it, so no second
                    // connection is opened during the quote's own work.
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        // myCliente is assigned before Carregar runs, so the instance is cached
                        // from that point, and later reads return it without querying again until
                        // the setter or the quote's Carregar replaces it.
                        myCliente = new clsCliente(mySessao, myConexao);
                        myCliente.ID = mySebu_Cust_Fkey;
                        myCliente.Carregar();
                    }
                    else
                    {
                        // With the quote's connection closed, the child gets a new connection
                        // built from the same connection string.
                        myCliente = new clsCliente(mySessao, myConexao.String_Conexao);
                        myCliente.ID = mySebu_Cust_Fkey;
                        myCliente.Carregar();
                        // Fechar is called on the child's own connection, not on myConexao, which
                        // stays in its earlier state.
                        myCliente.Conexao.Fechar();
                    }
                }
                return myCliente;
            }

            set
            {
                myCliente = value;
                // The setter reads value.ID without a null check, so assigning null throws
                // NullReferenceException.
                mySebu_Cust_Fkey = myCliente.ID;
            }
        }

        private string mySebu_final_cust_fkey = string.Empty;
        /// <summary>
        /// Key of the indirect final customer. It is read-only here and changes through
        /// Cliente_Final_Indireto or a load.
        /// </summary>
        public string Cliente_Final_Indireto_ID
        {
            get { return mySebu_final_cust_fkey; }
        }

        private clsCliente myCliente_Final_Indireto = null;
        public clsCliente Cliente_Final_Indireto
        {
            get
            {
                if (myCliente_Final_Indireto == null && mySebu_final_cust_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myCliente_Final_Indireto = new clsCliente(mySessao, myConexao);
                        myCliente_Final_Indireto.ID = mySebu_final_cust_fkey;
                        myCliente_Final_Indireto.Carregar();
                    }
                    else
                    {
                        myCliente_Final_Indireto = new clsCliente(mySessao, myConexao.String_Conexao);
                        myCliente_Final_Indireto.ID = mySebu_final_cust_fkey;
                        myCliente_Final_Indireto.Carregar();
                        myCliente_Final_Indireto.Conexao.Fechar();
                    }
                }
                return myCliente_Final_Indireto;
            }

            set
            {
                myCliente_Final_Indireto = value;
                // Assigning null throws NullReferenceException here, as in the Cliente setter.
                mySebu_final_cust_fkey = myCliente_Final_Indireto.ID;
            }
        }

        private string mySebu_carr_fkey = string.Empty;
        public string Transportadora_ID
        {
            get { return mySebu_carr_fkey; }
        }

        private clsTransportadora myTransportadora = null;
        public clsTransportadora Transportadora
        {
            get
            {
                // From here on the lazy properties test the key with IsNullOrWhiteSpace, so a key
                // made only of spaces counts as empty and loads nothing.
                if (myTransportadora == null && !mySebu_carr_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myTransportadora = new clsTransportadora(mySessao, myConexao);
                        myTransportadora.ID = mySebu_carr_fkey;
                        myTransportadora.Carregar();
                    }
                    else
                    {
                        myTransportadora = new clsTransportadora(mySessao, myConexao.String_Conexao);
                        myTransportadora.ID = mySebu_carr_fkey;
                        myTransportadora.Carregar();
                        myTransportadora.Conexao.Fechar();
                    }
                }
                return myTransportadora;
            }

            set
            {
                // Setting null clears both the cached object and the key, which is then sent as
                // NULL.
                myTransportadora = value;
                if (value != null)
                    mySebu_carr_fkey = myTransportadora.ID;
                else
                    mySebu_carr_fkey = string.Empty;
            }
        }

        private string mySebu_redespacho_carr_fkey = string.Empty;
        public string Redespacho_ID
        {
            get { return mySebu_redespacho_carr_fkey; }
        }

        private clsTransportadora myRedespacho = null;
        public clsTransportadora Redespacho
        {
            get
            {
                if (myRedespacho == null && !mySebu_redespacho_carr_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myRedespacho = new clsTransportadora(mySessao, myConexao);
                        myRedespacho.ID = mySebu_redespacho_carr_fkey;
                        myRedespacho.Carregar();
                    }
                    else
                    {
                        myRedespacho = new clsTransportadora(mySessao, myConexao.String_Conexao);
                        myRedespacho.ID = mySebu_redespacho_carr_fkey;
                        myRedespacho.Carregar();
                        myRedespacho.Conexao.Fechar();
                    }
                }
                return myRedespacho;
            }

            set
            {
                myRedespacho = value;
                if (value != null)
                    mySebu_redespacho_carr_fkey = myRedespacho.ID;
                else
                    mySebu_redespacho_carr_fkey = string.Empty;
            }
        }


        private string mySebu_Sell_Fkey = string.Empty;
        public string Vendedor_1_ID
        {
            get { return mySebu_Sell_Fkey; }
        }

        private clsVendedor myVendedor_1 = null;
        public clsVendedor Vendedor_1
        {
            get
            {
                if (myVendedor_1 == null && !mySebu_Sell_Fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myVendedor_1 = new clsVendedor(mySessao, myConexao);
                        myVendedor_1.ID = mySebu_Sell_Fkey;
                        myVendedor_1.Carregar();
                    }
                    else
                    {
                        myVendedor_1 = new clsVendedor(mySessao, myConexao.String_Conexao);
                        myVendedor_1.ID = mySebu_Sell_Fkey;
                        myVendedor_1.Carregar();
                        myVendedor_1.Conexao.Fechar();
                    }
                }

                return myVendedor_1;
            }

            set
            {
                myVendedor_1 = value;
                // Only the key is taken from the assigned seller. The commission rate and share
                // for slot 1 are separate properties, and assigning a seller leaves them
                // unchanged.
                if (value != null)
                    mySebu_Sell_Fkey = myVendedor_1.ID;
                else
                    mySebu_Sell_Fkey = string.Empty;
            }
        }

        private string mySebu_Sell2_Fkey = string.Empty;
        public string Vendedor_2_ID
        {
            get { return mySebu_Sell2_Fkey; }
        }

        private clsVendedor myVendedor_2 = null;
        public clsVendedor Vendedor_2
        {
            get
            {
                if (myVendedor_2 == null && !mySebu_Sell2_Fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myVendedor_2 = new clsVendedor(mySessao, myConexao);
                        myVendedor_2.ID = mySebu_Sell2_Fkey;
                        myVendedor_2.Carregar();
                    }
                    else
                    {
                        myVendedor_2 = new clsVendedor(mySessao, myConexao.String_Conexao);
                        myVendedor_2.ID = mySebu_Sell2_Fkey;
                        myVendedor_2.Carregar();
                        myVendedor_2.Conexao.Fechar();
                    }
                }

                return myVendedor_2;
            }

            set
            {
                myVendedor_2 = value;
                // As with slot 1, changing the seller leaves the slot 2 commission values
                // unchanged.
                if (value != null)
                    mySebu_Sell2_Fkey = myVendedor_2.ID;
                else
                    mySebu_Sell2_Fkey = string.Empty;
            }
        }

        private string mySebu_Sell3_Fkey = string.Empty;
        public string Vendedor_3_ID
        {
            get { return mySebu_Sell3_Fkey; }
        }

        private clsVendedor myVendedor_3 = null;
        public clsVendedor Vendedor_3
        {
            get
            {
                if (myVendedor_3 == null && !mySebu_Sell3_Fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myVendedor_3 = new clsVendedor(mySessao, myConexao);
                        myVendedor_3.ID = mySebu_Sell3_Fkey;
                        myVendedor_3.Carregar();
                    }
                    else
                    {
                        myVendedor_3 = new clsVendedor(mySessao, myConexao.String_Conexao);
                        myVendedor_3.ID = mySebu_Sell3_Fkey;
                        myVendedor_3.Carregar();
                        myVendedor_3.Conexao.Fechar();
                    }
                }

                return myVendedor_3;
            }

            set
            {

                myVendedor_3 = value;
                if (value != null)
                    mySebu_Sell3_Fkey = myVendedor_3.ID;
                else
                    mySebu_Sell3_Fkey = string.Empty;
            }
        }

        private string mySebu_Sell4_Fkey = string.Empty;
        public string Vendedor_4_ID
        {
            get { return mySebu_Sell4_Fkey; }
        }

        private clsVendedor myVendedor_4 = null;
        public clsVendedor Vendedor_4
        {
            get
            {
                if (myVendedor_4 == null && !mySebu_Sell4_Fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myVendedor_4 = new clsVendedor(mySessao, myConexao);
                        myVendedor_4.ID = mySebu_Sell4_Fkey;
                        myVendedor_4.Carregar();
                    }
                    else
                    {
                        myVendedor_4 = new clsVendedor(mySessao, myConexao.String_Conexao);
                        myVendedor_4.ID = mySebu_Sell4_Fkey;
                        myVendedor_4.Carregar();
                        myVendedor_4.Conexao.Fechar();
                    }
                }

                return myVendedor_4;
            }

            set
            {

                myVendedor_4 = value;
                if (value != null)
                    mySebu_Sell4_Fkey = myVendedor_4.ID;
                else
                    mySebu_Sell4_Fkey = string.Empty;
            }
        }

        private string mySebu_efet_fkey = string.Empty;
        public string Vendedor_Emitente_ID
        {
            get { return mySebu_efet_fkey; }
        }

        private clsVendedor myVendedor_Emitente = null;
        public clsVendedor Vendedor_Emitente
        {
            get
            {
                if (myVendedor_Emitente == null && !mySebu_efet_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myVendedor_Emitente = new clsVendedor(mySessao, myConexao);
                        myVendedor_Emitente.ID = mySebu_efet_fkey;
                        myVendedor_Emitente.Carregar();
                    }
                    else
                    {
                        myVendedor_Emitente = new clsVendedor(mySessao, myConexao.String_Conexao);
                        myVendedor_Emitente.ID = mySebu_efet_fkey;
                        myVendedor_Emitente.Carregar();
                        myVendedor_Emitente.Conexao.Fechar();
                    }
                }

                return myVendedor_Emitente;
            }

            set
            {
                myVendedor_Emitente = value;
                if (value != null)
                    mySebu_efet_fkey = myVendedor_Emitente.ID;
                else
                    mySebu_efet_fkey = string.Empty;
            }
        }

        private string mySebu_Site = string.Empty;
        public string Filial_ID
        {
            get { return mySebu_Site; }
        }

        private clsFilial myFilial = null;
        public clsFilial Filial
        {
            get
            {
                if (myFilial == null && !mySebu_Site.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myFilial = new clsFilial(mySessao, myConexao);
                        myFilial.ID = mySebu_Site;
                        myFilial.Carregar();
                    }
                    else
                    {
                        myFilial = new clsFilial(mySessao, myConexao.String_Conexao);
                        myFilial.ID = mySebu_Site;
                        myFilial.Carregar();
                        myFilial.Conexao.Fechar();
                    }
                }
                return myFilial;
            }

            set
            {
                // Setting Filial also fills myFilial, which Pegar_Proximo_Numero needs. On a quote
                // that already has an ID, changing the branch changes only memory, because the
                // update does not send @sebu_site.
                myFilial = value;
                if (value != null)
                    mySebu_Site = myFilial.ID;
                else
                    mySebu_Site = string.Empty;
            }
        }


        private string mySebu_Moty_Fkey = string.Empty;
        public string Tipo_Movimento_ID
        {
            get { return mySebu_Moty_Fkey; }
        }

        private clsTipo_Movimento myTipo_Movimento = null;
        public clsTipo_Movimento Tipo_Movimento
        {
            get
            {
                if (myTipo_Movimento == null && !mySebu_Moty_Fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myTipo_Movimento = new clsTipo_Movimento(mySessao, myConexao);
                        // This type is loaded through its Pkey rather than an ID, and its setter
                        // reads Pkey back in the same way.
                        myTipo_Movimento.Pkey = mySebu_Moty_Fkey;
                        myTipo_Movimento.Carregar();
                    }
                    else
                    {
                        myTipo_Movimento = new clsTipo_Movimento(mySessao, myConexao.String_Conexao);
                        myTipo_Movimento.Pkey = mySebu_Moty_Fkey;
                        myTipo_Movimento.Carregar();
                        myTipo_Movimento.Conexao.Fechar();
                    }
                }

                return myTipo_Movimento;
            }

            set
            {
                myTipo_Movimento = value;
                if (value != null)
                    mySebu_Moty_Fkey = myTipo_Movimento.Pkey;
                else
                    mySebu_Moty_Fkey = string.Empty;
            }
        }

        private string mySebu_cuse_fkey = string.Empty;
        public string Usuario_Ultima_Alteracao_ID
        {
            get { return mySebu_cuse_fkey; }
        }

        private clsUsuario myUsuario_Ultima_Alteracao = null;
        /// <summary>
        /// The setter is read-only because the save always records the session user as last editor.
        /// </summary>
        public clsUsuario Usuario_Ultima_Alteracao
        {
            get
            {
                // The key comes only from Carregar, so on a new quote this property returns null
                // even though saving records the session user.
                if (myUsuario_Ultima_Alteracao == null && !mySebu_cuse_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myUsuario_Ultima_Alteracao = new clsUsuario(mySessao, myConexao);
                        myUsuario_Ultima_Alteracao.ID = mySebu_cuse_fkey;
                        myUsuario_Ultima_Alteracao.Carregar();
                    }
                    else
                    {
                        myUsuario_Ultima_Alteracao = new clsUsuario(mySessao, myConexao.String_Conexao);
                        myUsuario_Ultima_Alteracao.ID = mySebu_cuse_fkey;
                        myUsuario_Ultima_Alteracao.Carregar();
                        myUsuario_Ultima_Alteracao.Conexao.Fechar();
                    }
                }

                return myUsuario_Ultima_Alteracao;
            }
        }

        private string mySebu_seri = string.Empty;
        public string Serie_Fiscal_ID
        {
            get { return mySebu_seri; }
        }

        private clsSerie_Fiscal mySerie_Fiscal = null;
        public clsSerie_Fiscal Serie_Fiscal
        {
            get
            {
                if (mySerie_Fiscal == null && !mySebu_seri.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        mySerie_Fiscal = new clsSerie_Fiscal(mySessao, myConexao);
                        mySerie_Fiscal.ID = mySebu_seri;
                        mySerie_Fiscal.Carregar();
                    }
                    else
                    {
                        mySerie_Fiscal = new clsSerie_Fiscal(mySessao, myConexao.String_Conexao);
                        mySerie_Fiscal.ID = mySebu_seri;
                        mySerie_Fiscal.Carregar();
                        mySerie_Fiscal.Conexao.Fechar();
                    }
                }

                return mySerie_Fiscal;
            }

            set
            {
                mySerie_Fiscal = value;
                if (value != null)
                    mySebu_seri = mySerie_Fiscal.ID;
                else
                    mySebu_seri = string.Empty;
            }
        }

        private string mySebu_tall_fkey = string.Empty;
        public string Condicao_Pagamento_ID
        {
            get { return mySebu_tall_fkey; }
        }

        private clsCondicao_Pagamento myCondicao_Pagamento = null;
        public clsCondicao_Pagamento Condicao_Pagamento
        {
            get
            {
                if (myCondicao_Pagamento == null && !mySebu_tall_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myCondicao_Pagamento = new clsCondicao_Pagamento(mySessao, myConexao);
                        myCondicao_Pagamento.ID = mySebu_tall_fkey;
                        myCondicao_Pagamento.Carregar();
                    }
                    else
                    {
                        myCondicao_Pagamento = new clsCondicao_Pagamento(mySessao, myConexao.String_Conexao);
                        myCondicao_Pagamento.ID = mySebu_tall_fkey;
                        myCondicao_Pagamento.Carregar();
                        myCondicao_Pagamento.Conexao.Fechar();
                    }
                }

                return myCondicao_Pagamento;
            }

            // Only the key is copied. Assigning a condition leaves
            // Condicao_Pagamento_Personalizada and Condicao_Pagamento_Recalcular unchanged.
            set
            {
                myCondicao_Pagamento = value;
                if (value != null)
                    mySebu_tall_fkey = myCondicao_Pagamento.ID;
                else
                    mySebu_tall_fkey = string.Empty;
            }
        }

        private string mySebu_cafl_fkey = string.Empty;
        public string Conta_Fluxo_Caixa_ID
        {
            get { return mySebu_cafl_fkey; }
        }

        private clsConta_Fluxo_Caixa myConta_Fluxo_Caixa = null;
        public clsConta_Fluxo_Caixa Conta_Fluxo_Caixa
        {
            get
            {
                if (myConta_Fluxo_Caixa == null && !mySebu_cafl_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myConta_Fluxo_Caixa = new clsConta_Fluxo_Caixa(mySessao, myConexao);
                        myConta_Fluxo_Caixa.ID = mySebu_cafl_fkey;
                        myConta_Fluxo_Caixa.Carregar();
                    }
                    else
                    {
                        myConta_Fluxo_Caixa = new clsConta_Fluxo_Caixa(mySessao, myConexao.String_Conexao);
                        myConta_Fluxo_Caixa.ID = mySebu_cafl_fkey;
                        myConta_Fluxo_Caixa.Carregar();
                        myConta_Fluxo_Caixa.Conexao.Fechar();
                    }
                }

                return myConta_Fluxo_Caixa;
            }

            set
            {
                myConta_Fluxo_Caixa = value;
                if (value != null)
                    mySebu_cafl_fkey = myConta_Fluxo_Caixa.ID;
                else
                    mySebu_cafl_fkey = string.Empty;
            }
        }

        private string mySebu_carr_paid = string.Empty;
        public string SPED_Tipo_Frete_Sigla
        {
            get { return mySebu_carr_paid; }
        }

        private BriveVan.Objetos.SPED.clsSPED_Tipo_Frete mySPED_Tipo_Frete = null;
        /// <summary>
        /// Loaded by Sigla rather than by ID, because the quote stores the freight type code
        /// itself.
        /// </summary>
        public BriveVan.Objetos.SPED.clsSPED_Tipo_Frete SPED_Tipo_Frete
        {
            get
            {
                // The lookup key is the Sigla, which is sent to the database exactly as held.
                if (mySPED_Tipo_Frete == null && !mySebu_carr_paid.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        mySPED_Tipo_Frete = new BriveVan.Objetos.SPED.clsSPED_Tipo_Frete(mySessao, myConexao);
                        mySPED_Tipo_Frete.Sigla = mySebu_carr_paid;
                        mySPED_Tipo_Frete.Carregar_Por_Sigla();
                    }
                    else
                    {
                        mySPED_Tipo_Frete = new BriveVan.Objetos.SPED.clsSPED_Tipo_Frete(mySessao, myConexao.String_Conexao);
                        mySPED_Tipo_Frete.Sigla = mySebu_carr_paid;
                        mySPED_Tipo_Frete.Carregar_Por_Sigla();
                        mySPED_Tipo_Frete.Conexao.Fechar();
                    }
                }

                return mySPED_Tipo_Frete;
            }

            set
            {
                // The saved code is whatever Sigla the assigned object holds at the moment of
                // assignment.
                mySPED_Tipo_Frete = value;
                if (value != null)
                    mySebu_carr_paid = mySPED_Tipo_Frete.Sigla;
                else
                    mySebu_carr_paid = string.Empty;
            }
        }

        private string mySebu_mone_fkey = string.Empty;
        public string Moeda_Estrangeira_ID
        {
            get { return mySebu_mone_fkey; }
        }

        private clsMoeda myMoeda_Estrangeira = null;
        public clsMoeda Moeda_Estrangeira
        {
            get
            {
                if (myMoeda_Estrangeira == null && !mySebu_mone_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myMoeda_Estrangeira = new clsMoeda(mySessao, myConexao);
                        // Currencies are also looked up by Pkey, and the setter copies Pkey back
                        // into the key field.
                        myMoeda_Estrangeira.Pkey = mySebu_mone_fkey;
                        myMoeda_Estrangeira.Carregar();
                    }
                    else
                    {
                        myMoeda_Estrangeira = new clsMoeda(mySessao, myConexao.String_Conexao);
                        myMoeda_Estrangeira.Pkey = mySebu_mone_fkey;
                        myMoeda_Estrangeira.Carregar();
                        myMoeda_Estrangeira.Conexao.Fechar();
                    }
                }

                return myMoeda_Estrangeira;
            }

            set
            {
                myMoeda_Estrangeira = value;
                if (value != null)
                    mySebu_mone_fkey = myMoeda_Estrangeira.Pkey;
                else
                    mySebu_mone_fkey = string.Empty;
            }
        }

        private string mySebu_cana_fkey = string.Empty;
        public string CRM_Canal_Relacionamento_ID
        {
            get { return mySebu_cana_fkey; }
        }

        private clsCRM_Canal myCRM_Canal_Relacionamento = null;
        public clsCRM_Canal CRM_Canal_Relacionamento
        {
            get
            {
                if (myCRM_Canal_Relacionamento == null && !mySebu_cana_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myCRM_Canal_Relacionamento = new clsCRM_Canal(mySessao, myConexao);
                        myCRM_Canal_Relacionamento.ID = mySebu_cana_fkey;
                        myCRM_Canal_Relacionamento.Carregar();
                    }
                    else
                    {
                        myCRM_Canal_Relacionamento = new clsCRM_Canal(mySessao, myConexao.String_Conexao);
                        myCRM_Canal_Relacionamento.ID = mySebu_cana_fkey;
                        myCRM_Canal_Relacionamento.Carregar();
                        myCRM_Canal_Relacionamento.Conexao.Fechar();
                    }
                }

                return myCRM_Canal_Relacionamento;
            }

            set
            {
                myCRM_Canal_Relacionamento = value;
                if (value != null)
                    mySebu_cana_fkey = myCRM_Canal_Relacionamento.ID;
                else
                    mySebu_cana_fkey = string.Empty;
            }
        }

        /// <summary>
        /// GUID text of the earlier revision, filled by Carregar. Salvar(revisao_anterior) sets
        /// myRevisao_Anterior instead, so this field does not change on save.
        /// </summary>
        private string mySebu_revisao_anterior = string.Empty;
        public string Revisao_Anterior_ID
        {
            get { return mySebu_revisao_anterior; }
        }

        private clsOrcamento myRevisao_Anterior = null;
        /// <summary>
        /// Read-only. The link to an earlier revision is set through Salvar(revisao_anterior), and
        /// the next revision link is maintained outside this class.
        /// </summary>
        public clsOrcamento Revisao_Anterior
        {
            get
            {
                // Loads by Pkey, because revision links store GUIDs, not integer IDs.
                if (myRevisao_Anterior == null && !mySebu_revisao_anterior.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        // Example: the nested quote starts with ID = int.MinValue, so its Carregar
                        // takes the Pkey branch and looks up mySebu_revisao_anterior as a GUID.
                        // Its own revision links load lazily in turn, one step per read.
                        myRevisao_Anterior = new clsOrcamento(mySessao, myConexao);
                        myRevisao_Anterior.Pkey = mySebu_revisao_anterior;
                        myRevisao_Anterior.Carregar();
                    }
                    else
                    {
                        myRevisao_Anterior = new clsOrcamento(mySessao, myConexao.String_Conexao);
                        myRevisao_Anterior.Pkey = mySebu_revisao_anterior;
                        myRevisao_Anterior.Carregar();
                        myRevisao_Anterior.Conexao.Fechar();
                    }
                }

                return myRevisao_Anterior;
            }
        }

        /// <summary>
        /// Loaded from sebu_revisao_proxima and never written by this class.
        /// </summary>
        private string mySebu_revisao_proxima = string.Empty;
        public string Revisao_Proxima_ID
        {
            get { return mySebu_revisao_proxima; }
        }

        private clsOrcamento myRevisao_Proxima = null;
        public clsOrcamento Revisao_Proxima
        {
            get
            {
                if (myRevisao_Proxima == null && !mySebu_revisao_proxima.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myRevisao_Proxima = new clsOrcamento(mySessao, myConexao);
                        myRevisao_Proxima.Pkey = mySebu_revisao_proxima;
                        myRevisao_Proxima.Carregar();
                    }
                    else
                    {
                        myRevisao_Proxima = new clsOrcamento(mySessao, myConexao.String_Conexao);
                        myRevisao_Proxima.Pkey = mySebu_revisao_proxima;
                        myRevisao_Proxima.Carregar();
                        myRevisao_Proxima.Conexao.Fechar();
                    }
                }

                return myRevisao_Proxima;
            }
        }

        private string mySebu_sopo_fkey = string.Empty;
        public string Tipo_Pedido_Venda_ID
        {
            get { return mySebu_sopo_fkey; }
        }

        private clsTipo_Pedido_Venda myTipo_Pedido_Venda = null;
        public clsTipo_Pedido_Venda Tipo_Pedido_Venda
        {
            get
            {
                if (myTipo_Pedido_Venda == null && !mySebu_sopo_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myTipo_Pedido_Venda = new clsTipo_Pedido_Venda(mySessao, myConexao);
                        myTipo_Pedido_Venda.ID = mySebu_sopo_fkey;
                        myTipo_Pedido_Venda.Carregar();
                    }
                    else
                    {
                        myTipo_Pedido_Venda = new clsTipo_Pedido_Venda(mySessao, myConexao.String_Conexao);
                        myTipo_Pedido_Venda.ID = mySebu_sopo_fkey;
                        myTipo_Pedido_Venda.Carregar();
                        myTipo_Pedido_Venda.Conexao.Fechar();
                    }
                }

                return myTipo_Pedido_Venda;
            }

            set
            {
                myTipo_Pedido_Venda = value;
                if (value != null)
                    mySebu_sopo_fkey = myTipo_Pedido_Venda.ID;
                else
                    mySebu_sopo_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Held as text although the column is an integer. Carregar fills it through ToString, and
        /// the save parses it back.
        /// </summary>
        private string mySebu_cpfpz_id = string.Empty;
        public string CRM_Previsao_Fechamento_Prazo_ID
        {
            get { return mySebu_cpfpz_id; }
        }

        private clsCRM_Previsao_Fechamento_Prazo myCRM_Previsao_Fechamento_Prazo = null;
        public clsCRM_Previsao_Fechamento_Prazo CRM_Previsao_Fechamento_Prazo
        {
            get
            {
                // The string key must parse as an integer when saved. See the conversion in
                // _Adicionar_Parametros_Cabecalho.
                if (myCRM_Previsao_Fechamento_Prazo == null && !mySebu_cpfpz_id.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myCRM_Previsao_Fechamento_Prazo = new clsCRM_Previsao_Fechamento_Prazo(mySessao, myConexao);
                        myCRM_Previsao_Fechamento_Prazo.ID = mySebu_cpfpz_id;
                        myCRM_Previsao_Fechamento_Prazo.Carregar();
                    }
                    else
                    {
                        myCRM_Previsao_Fechamento_Prazo = new clsCRM_Previsao_Fechamento_Prazo(mySessao, myConexao.String_Conexao);
                        myCRM_Previsao_Fechamento_Prazo.ID = mySebu_cpfpz_id;
                        myCRM_Previsao_Fechamento_Prazo.Carregar();
                        myCRM_Previsao_Fechamento_Prazo.Conexao.Fechar();
                    }
                }

                return myCRM_Previsao_Fechamento_Prazo;
            }

            set
            {
                myCRM_Previsao_Fechamento_Prazo = value;
                // A null assignment clears the key, and the save then sends it as NULL.
                if (value != null)
                    mySebu_cpfpz_id = myCRM_Previsao_Fechamento_Prazo.ID;
                else
                    mySebu_cpfpz_id = string.Empty;
            }
        }

        private string mySebu_cpfpb_id = string.Empty;
        public string CRM_Previsao_Fechamento_Probabilidade_ID
        {
            get { return mySebu_cpfpb_id; }
        }

        private clsCRM_Previsao_Fechamento_Probabilidade myCRM_Previsao_Fechamento_Probabilidade = null;
        public clsCRM_Previsao_Fechamento_Probabilidade CRM_Previsao_Fechamento_Probabilidade
        {
            get
            {
                if (myCRM_Previsao_Fechamento_Probabilidade == null && !mySebu_cpfpb_id.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myCRM_Previsao_Fechamento_Probabilidade = new clsCRM_Previsao_Fechamento_Probabilidade(mySessao, myConexao);
                        myCRM_Previsao_Fechamento_Probabilidade.ID = mySebu_cpfpb_id;
                        myCRM_Previsao_Fechamento_Probabilidade.Carregar();
                    }
                    else
                    {
                        myCRM_Previsao_Fechamento_Probabilidade = new clsCRM_Previsao_Fechamento_Probabilidade(mySessao, myConexao.String_Conexao);
                        myCRM_Previsao_Fechamento_Probabilidade.ID = mySebu_cpfpb_id;
                        myCRM_Previsao_Fechamento_Probabilidade.Carregar();
                        myCRM_Previsao_Fechamento_Probabilidade.Conexao.Fechar();
                    }
                }

                return myCRM_Previsao_Fechamento_Probabilidade;
            }

            set
            {
                myCRM_Previsao_Fechamento_Probabilidade = value;
                if (value != null)
                    mySebu_cpfpb_id = myCRM_Previsao_Fechamento_Probabilidade.ID;
                else
                    mySebu_cpfpb_id = string.Empty;
            }
        }

        /// <summary>
        /// int.MinValue means no transport profile. Carregar maps NULL to it, and the save maps it
        /// back to NULL.
        /// </summary>
        private int mySebu_ptran_id = int.MinValue;
        public int Perfil_Transporte_ID
        {
            get { return mySebu_ptran_id; }
        }

        private clsPerfil_Transporte myPerfil_Transporte = null;
        public clsPerfil_Transporte Perfil_Transporte
        {
            get
            {
                // The "none" value for this integer key is int.MinValue, not an empty string.
                if (myPerfil_Transporte == null && mySebu_ptran_id != int.MinValue)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myPerfil_Transporte = new clsPerfil_Transporte(mySessao, myConexao);
                        // Unlike most related objects, the profile ID is an int and is assigned
                        // directly.
                        myPerfil_Transporte.ID = mySebu_ptran_id;
                        myPerfil_Transporte.Carregar();
                    }
                    else
                    {
                        myPerfil_Transporte = new clsPerfil_Transporte(mySessao, myConexao.String_Conexao);
                        myPerfil_Transporte.ID = mySebu_ptran_id;
                        myPerfil_Transporte.Carregar();
                        myPerfil_Transporte.Conexao.Fechar();
                    }
                }

                return myPerfil_Transporte;
            }

            set
            {
                myPerfil_Transporte = value;
                if (value != null)
                    mySebu_ptran_id = myPerfil_Transporte.ID;
                else
                    mySebu_ptran_id = int.MinValue;
            }
        }

        /// <summary>
        /// Filled only by Carregar. The insert sends NULL, and the update leaves the column alone.
        /// </summary>
        private string mySebu_bupo_fkey = string.Empty;
        public string Posicao_Orcamento_ID
        {
            get { return mySebu_bupo_fkey; }
        }

        private clsPosicao_Orcamento myPosicao_Orcamento = null;
        /// <summary>
        /// Read-only here. The position changes through Atualizar_Posicao_Orcamento, and this
        /// instance sees the change only after Carregar.
        /// </summary>
        public clsPosicao_Orcamento Posicao_Orcamento
        {
            get
            {
                if (myPosicao_Orcamento == null && !mySebu_bupo_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myPosicao_Orcamento = new clsPosicao_Orcamento(mySessao, myConexao);
                        myPosicao_Orcamento.ID = mySebu_bupo_fkey;
                        myPosicao_Orcamento.Carregar();
                    }
                    else
                    {
                        myPosicao_Orcamento = new clsPosicao_Orcamento(mySessao, myConexao.String_Conexao);
                        myPosicao_Orcamento.ID = mySebu_bupo_fkey;
                        myPosicao_Orcamento.Carregar();
                        myPosicao_Orcamento.Conexao.Fechar();
                    }
                }

                return myPosicao_Orcamento;
            }
        }


        private string mySebu_emitente_comissao_cust_fkey = string.Empty;
        public string Cliente_Emitente_Comissao_ID
        {
            get { return mySebu_emitente_comissao_cust_fkey; }
        }

        private clsCliente myCliente_Emitente_Comissao = null;
        public clsCliente Cliente_Emitente_Comissao
        {
            get
            {
                if (myCliente_Emitente_Comissao == null && !mySebu_emitente_comissao_cust_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myCliente_Emitente_Comissao = new clsCliente(mySessao, myConexao);
                        myCliente_Emitente_Comissao.ID = mySebu_emitente_comissao_cust_fkey;
                        myCliente_Emitente_Comissao.Carregar();
                    }
                    else
                    {
                        myCliente_Emitente_Comissao = new clsCliente(mySessao, myConexao.String_Conexao);
                        myCliente_Emitente_Comissao.ID = mySebu_emitente_comissao_cust_fkey;
                        myCliente_Emitente_Comissao.Carregar();
                        myCliente_Emitente_Comissao.Conexao.Fechar();
                    }
                }

                return myCliente_Emitente_Comissao;
            }

            set
            {
                myCliente_Emitente_Comissao = value;
                if (value != null)
                    mySebu_emitente_comissao_cust_fkey = myCliente_Emitente_Comissao.ID;
                else
                    mySebu_emitente_comissao_cust_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Cached creator, cleared by Carregar together with Usuario_Criacao_ID.
        /// </summary>
        private clsUsuario myUsuario_Criacao = null;
        public clsUsuario Usuario_Criacao
        {
            get
            {
                // Keyed by Usuario_Criacao_ID, which only Carregar sets. A new quote never loads a
                // creator.
                if (myUsuario_Criacao == null && !Usuario_Criacao_ID.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myUsuario_Criacao = new clsUsuario(mySessao, myConexao);
                        // The key comes from the private-set Usuario_Criacao_ID property, not from
                        // a my-prefixed field as in the other lazy properties.
                        myUsuario_Criacao.ID = Usuario_Criacao_ID;
                        myUsuario_Criacao.Carregar();
                    }
                    else
                    {
                        myUsuario_Criacao = new clsUsuario(mySessao, myConexao.String_Conexao);
                        myUsuario_Criacao.ID = Usuario_Criacao_ID;
                        myUsuario_Criacao.Carregar();
                        myUsuario_Criacao.Conexao.Fechar();
                    }
                }

                return myUsuario_Criacao;
            }
        }
        #endregion
    }
}
