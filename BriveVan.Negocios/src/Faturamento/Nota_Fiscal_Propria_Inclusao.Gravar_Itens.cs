/*
 * Saves the items and side records of a manually included own-issued fiscal note through stored
 * procedures on the shared connection, and then writes an audit event. _Gravar_Item inserts each
 * item, fills in its detail fields, and then saves its import declarations, exports and mask, all
 * keyed by the new item key. _Gravar_Ordem_Servico runs after the items are stored, because it
 * reads their service-order links back from the database. It can apply a type and status to those
 * orders and can optionally reserve stock again. _Gravar_Referencias stores referenced notes and
 * XML access entries, and _Registrar_Evento sums up the whole save, including the service-order
 * summary from _Resumo_Ordem_Servico.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CALTARIX;
using static CALTARIX.ConexaoSqlClient;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using CALTARIX.Funcoes;
using static BriveVan.Global.GlobalUtil;
using BriveVan.Negocios.DFe.Nota_Fiscal_Propria;
using BriveVan.Negocios.Fiscal.Impostos;
using BriveVan.Negocios.Vendas;
using BriveVan.Objetos;
using BriveVan.Objetos.Complexos;
using BriveVan.Objetos.Eventos;
using BriveVan.Global;

namespace BriveVan.Negocios.Faturamento
{
    public partial class Nota_Fiscal_Propria_Inclusao : ClasseBaseConexao, IVenda_Duplicatas_Edicao
    {
        /// <summary>
        /// Saves one item in two steps: the insert procedure creates the row and returns Incluiu,
        /// fiot_pkey and fiot_id, and then a second procedure sets the remaining fields on that
        /// key. Returns the item key, its numeric id and the item's tax calculation.
        /// </summary>
        private Tuple<string, int, Calculo_Tributario_Item> _Gravar_Item(string sFiou_Pkey, Item_Nota item)
        {
            // The CEST from the product register goes to the insert, with null turned into an
            // empty string. The item's own CEST is sent separately by the second procedure.
            var cest = (item.Calculo.Produto.Pesquisar_Codigo_CEST(false) ?? string.Empty).Trim();

            var sp = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Item_Incluir");
            sp.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, sFiou_Pkey, false);
            sp.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, item.Produto, false);
            sp.Adicionar_Parametro("@fiot_qty", SqlDbType.Decimal, item.Quantidade, false);
            sp.Adicionar_Parametro("@fiot_unit_pric", SqlDbType.Decimal, item.Unitario, false);
            sp.Adicionar_Parametro("@fiot_cest", SqlDbType.VarChar, cest, false);
            // A missing session or user sends an empty string instead of failing.
            sp.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, mySessao?.Usuario?.ID ?? string.Empty, false);
            myConexao.Carregar_Stored_Procedure(sp, eTipo_Retorno_SP.Apenas_1_Registro);
            var retorno = sp.Retorno_DataSet.Tables[0].Rows[0];
            // Incluiu equal to 0 means the insert refused the row, so the save stops with an
            // informative message before any detail is written.
            if (Convert.ToInt32(retorno["Incluiu"]) == 0)
                throw new MensagemInformativa_Exception("A nota fiscal mudou de situação durante a gravação. Nada foi gravado.");
            var item_pkey = retorno["fiot_pkey"].ToString();

            var spItem = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Inclusao_Gravar_Item");
            spItem.Adicionar_Parametro("@fiot_pkey", SqlDbType.Char, item_pkey, false);
            spItem.Adicionar_Parametro("@fiot_entra_total_nf", SqlDbType.Bit, item.Soma_No_Total_NF, false);
            spItem.Adicionar_Parametro("@fiot_pDevol", SqlDbType.Decimal, item.IPI_pDevol, false);
            spItem.Adicionar_Parametro("@fiot_vIPIDevol", SqlDbType.Decimal, item.IPI_vIPIDevol, false);
            spItem.Adicionar_Parametro("@fiot_disc_perc", SqlDbType.Decimal, item.Desconto_Percentual, false);
            // A blank description is sent as DBNull; otherwise it is trimmed. The technical
            // description below is only null-coalesced to empty and is not trimmed.
            spItem.Adicionar_Parametro("@fiot_prod_desc", SqlDbType.VarChar, !string.IsNullOrWhiteSpace(item.Descricao) ? item.Descricao.Trim() : (object)DBNull.Value, false);
            spItem.Adicionar_Parametro("@fiot_prod_desc_tecn", SqlDbType.VarChar, item.Descricao_Tecnica ?? string.Empty, false);
            spItem.Adicionar_Parametro("@fiot_nfe_inf_adic_user", SqlDbType.VarChar, (item.InfAdProd_Usuario ?? string.Empty).Trim(), false);
            // Unlike the insert, a null item CEST goes as DBNull, not as an empty string; a
            // non-null value is trimmed even when blank.
            spItem.Adicionar_Parametro("@fiot_cest", SqlDbType.VarChar, item.CEST != null ? item.CEST.Trim() : (object)DBNull.Value, false);
            spItem.Adicionar_Parametro("@fiot_cust_invo", SqlDbType.VarChar, (item.Pedido_Cliente ?? string.Empty).Trim(), false);
            spItem.Adicionar_Parametro("@fiot_num_item_pc", SqlDbType.VarChar, (item.Item_Pedido_Cliente ?? string.Empty).Trim(), false);
            spItem.Adicionar_Parametro("@fiot_numero_fci", SqlDbType.VarChar, (item.Numero_FCI ?? string.Empty).Trim(), false);
            spItem.Adicionar_Parametro("@fiot_motDesICMS", SqlDbType.VarChar, (item.ICMS_Motivo_Desoneracao ?? string.Empty).Trim(), false);
            spItem.Adicionar_Parametro("@fiot_icms_vBCSTRet", SqlDbType.Decimal, item.ICMS_vBCSTRet, false);
            spItem.Adicionar_Parametro("@fiot_icms_pST", SqlDbType.Decimal, item.ICMS_pST, false);
            spItem.Adicionar_Parametro("@fiot_icms_vICMSSTRet", SqlDbType.Decimal, item.ICMS_vICMSSTRet, false);
            spItem.Adicionar_Parametro("@fiot_ii_valor_aduaneiro", SqlDbType.Decimal, item.II_Valor_Aduaneiro, false);
            spItem.Adicionar_Parametro("@fiot_ii_valor_base_calculo", SqlDbType.Decimal, item.II_BC_Valor, false);
            spItem.Adicionar_Parametro("@fiot_ii_valor_desp_aduaneiras", SqlDbType.Decimal, item.II_Valor_Despesas_Aduaneiras, false);
            spItem.Adicionar_Parametro("@fiot_ii_valor_iof", SqlDbType.Decimal, item.II_Valor_IOF, false);
            spItem.Adicionar_Parametro("@fiot_ii_valor", SqlDbType.Decimal, item.II_Valor, false);
            spItem.Adicionar_Parametro("@fiotdr_chave_acesso", SqlDbType.VarChar, (item.DFe_Referenciado_Chave ?? string.Empty).Trim(), false);
            spItem.Adicionar_Parametro("@fiotdr_nitem", SqlDbType.VarChar, (item.DFe_Referenciado_nItem ?? string.Empty).Trim(), false);
            // _Guid_Ou_Nulo sends DBNull for a blank key and throws for a non-GUID key. By that
            // point the item row has already been inserted by the first procedure.
            spItem.Adicionar_Parametro("@fiot_osit_fkey", SqlDbType.UniqueIdentifier, _Guid_Ou_Nulo(item.Ordem_Servico_Item), false);
            spItem.Adicionar_Parametro("@fiot_oser_fkey", SqlDbType.UniqueIdentifier, _Guid_Ou_Nulo(item.Ordem_Servico), false);
            myConexao.Executar_Stored_Procedure(spItem);

            // Both calls need item_pkey, so they can only run after the insert has returned it.
            _Gravar_Comercio_Exterior(sFiou_Pkey, item_pkey, item);
            _Gravar_Mascara(sFiou_Pkey, item_pkey, item);

            return Tuple.Create(item_pkey, Convert.ToInt32(retorno["fiot_id"]), item.Calculo);
        }

        /// <summary>
        /// Runs after the items are saved, because it queries their fiot_oser_fkey values. It
        /// applies the chosen type and status to the linked orders, then optionally reserves stock
        /// for pending order items and records counts in objResultado.
        /// </summary>
        private void _Gravar_Ordem_Servico(Resultado_Gravacao objResultado)
        {
            var campos = Ordem_Servico_Gravacao;

            // The update step is skipped when both type and status are blank; the stock
            // reservation check below still runs.
            if (!string.IsNullOrWhiteSpace(campos.Tipo) || !string.IsNullOrWhiteSpace(campos.Status))
            {
                // Example: three items pointing to two orders return two distinct rows, which are
                // joined below as "guidA,guidB". Any apostrophes in the note key are doubled
                // before the key is concatenated into the query.
                var ligacoes = myConexao.Carregar_DataSet("SELECT DISTINCT CONVERT(VARCHAR(36), fiot_oser_fkey) AS OS FROM Fiscal_Document_Out_Item WHERE fiot_fiou_fkey = '" + (objResultado.Nota_Pkey ?? string.Empty).Replace("'", "''") + "' AND fiot_oser_fkey IS NOT NULL", myConexao.Transacao).Tables[0];
                if (ligacoes.Rows.Count > 0)
                {
                    var spAplicar = new Stored_Procedure("sp_Negocios_Ordem_Servico_Nota_Aplicar");
                    spAplicar.Adicionar_Parametro("@oser_pkeys", SqlDbType.VarChar, string.Join(",", ligacoes.Rows.Cast<DataRow>().Select(r => r["OS"].ToString())), false);
                    // A blank type or status is sent as DBNull, so only the field that was filled
                    // in has a value.
                    spAplicar.Adicionar_Parametro("@osti_pkey", SqlDbType.Char, !string.IsNullOrWhiteSpace(campos.Tipo) ? campos.Tipo.Trim() : (object)DBNull.Value, false);
                    spAplicar.Adicionar_Parametro("@osst_pkey", SqlDbType.Char, !string.IsNullOrWhiteSpace(campos.Status) ? campos.Status.Trim() : (object)DBNull.Value, false);
                    myConexao.Executar_Stored_Procedure(spAplicar);
                    // Counts distinct orders, not items.
                    objResultado.OS_Atualizadas = ligacoes.Rows.Count;
                }
            }

            // Auto reservation needs the parameter ERP_OS_AUTO_EMPENHO to be exactly "1" after
            // trimming (default "0"), and at least one item with Ordem_Servico_Item. On the early
            // return, Itens_OS_Empenhados keeps whatever value it already had, and the summary
            // reads a negative value as auto reservation being off.
            if ((clsParametro.Pegar(myConexao, "ERP_OS_AUTO_EMPENHO", "0").Valor ?? string.Empty).Trim() != "1" ||
                !myItens.Any(i => !string.IsNullOrWhiteSpace(i.Ordem_Servico_Item)))
                return;

            var spAuto = new Stored_Procedure("sp_Negocios_Ordem_Servico_Empenho_Pendente");
            spAuto.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, objResultado.Nota_Pkey, false);
            myConexao.Carregar_Stored_Procedure(spAuto, eTipo_Retorno_SP.Apenas_1_Registro);
            // Reset to 0 only here, so a value of zero or more means the reservation step actually
            // ran.
            objResultado.Itens_OS_Empenhados = 0;
            // Every returned row is processed, even though the call was made with
            // Apenas_1_Registro.
            foreach (DataRow item in spAuto.Retorno_DataSet.Tables[0].Rows)
            {
                var almoxarifado = new clsAlmoxarifado(mySessao, myConexao) { Pkey = item["Almoxarifado_Pkey"].ToString() };
                var produto = new clsProduto(mySessao, myConexao) { Pkey = item["Produto_Pkey"].ToString() };
                var vinculo = new clsOrdem_Servico_Item(mySessao, myConexao) { ID = item["Item_ID"].ToString() };
                // Each row reserves its quantity of the product in the given warehouse, tied to
                // the service-order item ID.
                new clsEstoque(mySessao, myConexao).Empenhar(almoxarifado, produto, Convert.ToDecimal(item["Quantidade"]), vinculo);
                objResultado.Itens_OS_Empenhados++;
            }
        }

        /// <summary>
        /// Turns an optional service-order key into a Guid for a UniqueIdentifier parameter. Blank
        /// gives DBNull; unparseable text throws an informative message quoting the trimmed key.
        /// </summary>
        private static object _Guid_Ou_Nulo(string sChave)
        {
            if (string.IsNullOrWhiteSpace(sChave))
                return DBNull.Value;
            if (!Guid.TryParse(sChave.Trim(), out var chave))
                throw new MensagemInformativa_Exception($"A chave de ordem de serviço {sChave.Trim()} do item é inválida. Nada foi gravado.");
            return chave;
        }

        /// <summary>
        /// Saves import declarations with their additions, plus export records, for one item. It
        /// returns at once when the item has neither, which also skips the header id lookup.
        /// </summary>
        private void _Gravar_Comercio_Exterior(string sFiou_Pkey, string sFiot_Pkey, Item_Nota item)
        {
            if (item.Declaracoes_Importacao.Count == 0 && item.Exportacoes.Count == 0)
                return;

            // The note's numeric id is looked up once and reused for every declaration and export,
            // while the item is passed by its char key.
            var fiou_id = Convert.ToInt32(myConexao.Pegar_Campo("SELECT fiou_id FROM Fiscal_Document_Out WHERE fiou_pkey = '" + (sFiou_Pkey ?? string.Empty).Replace("'", "''") + "'", myConexao.Transacao));

            foreach (var di in item.Declaracoes_Importacao)
            {
                var spDI = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Item_DI_Salvar");
                spDI.Adicionar_Parametro("@fiou_id", SqlDbType.Int, fiou_id, false);
                spDI.Adicionar_Parametro("@fiot_pkey", SqlDbType.Char, sFiot_Pkey.Trim(), false);
                // DBNull here means no existing declaration key is supplied; the procedure returns
                // the declaration key in ftdi_pkey, which is read after the call.
                spDI.Adicionar_Parametro("@ftdi_pkey", SqlDbType.UniqueIdentifier, DBNull.Value, false);
                spDI.Adicionar_Parametro("@ftdi_numero_di", SqlDbType.VarChar, di.Numero.Trim(), false);
                // Data_Registro, Data_Desembaraco, Via_Transporte and Forma_Importacao are
                // dereferenced with .Value, so each must be set or an InvalidOperationException is
                // thrown.
                spDI.Adicionar_Parametro("@ftdi_data_registro_di", SqlDbType.DateTime, di.Data_Registro.Value.Date, false);
                spDI.Adicionar_Parametro("@ftdi_codigo_exportador", SqlDbType.VarChar, di.Exportador.Trim(), false);
                spDI.Adicionar_Parametro("@ftdi_data_desembaraco", SqlDbType.DateTime, di.Data_Desembaraco.Value.Date, false);
                spDI.Adicionar_Parametro("@ftdi_uf_desembaraco", SqlDbType.Char, di.UF_Desembaraco.Trim().ToUpper(), false);
                spDI.Adicionar_Parametro("@ftdi_local_desembaraco", SqlDbType.VarChar, di.Local_Desembaraco.Trim(), false);
                spDI.Adicionar_Parametro("@ftdi_vtrdi_id", SqlDbType.Int, di.Via_Transporte.Value, false);
                spDI.Adicionar_Parametro("@ftdi_valor_AFRMM", SqlDbType.Decimal, di.AFRMM, false);
                spDI.Adicionar_Parametro("@ftdi_tipo_intermedio", SqlDbType.TinyInt, di.Forma_Importacao.Value, false);
                // The acquirer CNPJ (digits only) and the upper-cased UF are sent only when the
                // import form is 2 or 3; any other form sends empty strings for both.
                var interposta = di.Forma_Importacao.Value == 2 || di.Forma_Importacao.Value == 3;
                spDI.Adicionar_Parametro("@ftdi_adquirente_cnpj", SqlDbType.VarChar, interposta ? Texto.Pegar_Numeros(di.Adquirente_CNPJ ?? string.Empty) : string.Empty, false);
                spDI.Adicionar_Parametro("@ftdi_adquirente_uf", SqlDbType.VarChar, interposta ? (di.Adquirente_UF ?? string.Empty).Trim().ToUpper() : string.Empty, false);
                myConexao.Carregar_Stored_Procedure(spDI, eTipo_Retorno_SP.Apenas_1_Registro);
                var retornoDI = spDI.Retorno_DataSet.Tables[0].Rows[0];
                // Alterou equal to 0 stops the save with the same message as a refused item
                // insert.
                if (Convert.ToInt32(retornoDI["Alterou"]) == 0)
                    throw new MensagemInformativa_Exception("A nota fiscal mudou de situação durante a gravação. Nada foi gravado.");
                var ftdi_pkey = (Guid)retornoDI["ftdi_pkey"];

                // The sequence counts additions in list order, separately from their own numbers.
                // Example: additions numbered 5 and 2 get sequences 1 and 2.
                var sequencia = 0;
                foreach (var adicao in di.Adicoes)
                {
                    sequencia++;
                    var spAdicao = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Item_DI_Adicao_Inserir");
                    spAdicao.Adicionar_Parametro("@ftdi_pkey", SqlDbType.UniqueIdentifier, ftdi_pkey, false);
                    spAdicao.Adicionar_Parametro("@diad_sequencial_adicao", SqlDbType.SmallInt, sequencia, false);
                    spAdicao.Adicionar_Parametro("@diad_numero_adicao", SqlDbType.SmallInt, adicao.Numero, false);
                    spAdicao.Adicionar_Parametro("@diad_codigo_fabricante", SqlDbType.VarChar, adicao.Fabricante.Trim(), false);
                    spAdicao.Adicionar_Parametro("@diad_valor_desconto", SqlDbType.Money, adicao.Desconto, false);
                    spAdicao.Adicionar_Parametro("@diad_numero_drawback", SqlDbType.VarChar, (adicao.Drawback ?? string.Empty).Trim(), false);
                    myConexao.Executar_Stored_Procedure(spAdicao);
                }
            }

            // Exports are written after all declarations, with itexp_id as DBNull, and each is
            // checked for Alterou in the same way.
            foreach (var exportacao in item.Exportacoes)
            {
                var spExportacao = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Item_Exportacao_Salvar");
                spExportacao.Adicionar_Parametro("@fiou_id", SqlDbType.Int, fiou_id, false);
                spExportacao.Adicionar_Parametro("@fiot_pkey", SqlDbType.Char, sFiot_Pkey.Trim(), false);
                spExportacao.Adicionar_Parametro("@itexp_id", SqlDbType.Int, DBNull.Value, false);
                spExportacao.Adicionar_Parametro("@itexp_numero_drawback", SqlDbType.VarChar, (exportacao.Drawback ?? string.Empty).Trim(), false);
                spExportacao.Adicionar_Parametro("@itexp_expor_indireta_numero_registro", SqlDbType.VarChar, (exportacao.Registro ?? string.Empty).Trim(), false);
                spExportacao.Adicionar_Parametro("@itexp_expor_indireta_chave_nfe_recebida", SqlDbType.VarChar, (exportacao.Chave ?? string.Empty).Trim(), false);
                spExportacao.Adicionar_Parametro("@itexp_expor_indireta_qtde", SqlDbType.Decimal, exportacao.Quantidade, false);
                myConexao.Carregar_Stored_Procedure(spExportacao, eTipo_Retorno_SP.Apenas_1_Registro);
                if (Convert.ToInt32(spExportacao.Retorno_DataSet.Tables[0].Rows[0]["Alterou"]) == 0)
                    throw new MensagemInformativa_Exception("A nota fiscal mudou de situação durante a gravação. Nada foi gravado.");
            }
        }

        /// <summary>
        /// Needs objResultado.Nota_ID, so it must run after the note header has been stored. Each
        /// reference and each XML access entry goes through _Executar_Com_Problema, so the first
        /// reported problem stops the save.
        /// </summary>
        private void _Gravar_Referencias(Resultado_Gravacao objResultado)
        {
            foreach (var referencia in Referencias)
            {
                var spRef = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Referenciada_Adicionar");
                spRef.Adicionar_Parametro("@fiou_id", SqlDbType.Int, objResultado.Nota_ID, false);
                // Group NFref is sent as "NFREF"; every other group is sent as "GPAGANTECIPADO".
                spRef.Adicionar_Parametro("@Tipo", SqlDbType.VarChar, referencia.Grupo == DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria_Referencias.eGrupo.NFref ? "NFREF" : "GPAGANTECIPADO", false);
                spRef.Adicionar_Parametro("@ref_fiou_id", SqlDbType.Int, referencia.Nota_Propria_ID.HasValue ? referencia.Nota_Propria_ID.Value : (object)DBNull.Value, false);
                spRef.Adicionar_Parametro("@ref_fiin_id", SqlDbType.Int, referencia.Nota_Terceiros_ID.HasValue ? referencia.Nota_Terceiros_ID.Value : (object)DBNull.Value, false);
                // The access key is sent, with digits only, just when neither an own-note id nor a
                // third-party-note id is set. Otherwise the key is DBNull and the id identifies
                // the note.
                spRef.Adicionar_Parametro("@chave", SqlDbType.VarChar, !referencia.Nota_Propria_ID.HasValue && !referencia.Nota_Terceiros_ID.HasValue ? (referencia.Chave ?? string.Empty).CALTARIX_Pegar_Numeros() : (object)DBNull.Value, false);
                _Executar_Com_Problema(spRef);
            }
            foreach (var acesso in Acessos_XML)
            {
                var spAcesso = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Acesso_XML_Adicionar");
                spAcesso.Adicionar_Parametro("@fiou_id", SqlDbType.Int, objResultado.Nota_ID, false);
                // The document is passed through CALTARIX_Pegar_CNPJ_Sem_Formatacao, and null
                // becomes empty first.
                spAcesso.Adicionar_Parametro("@cnpj_cpf", SqlDbType.VarChar, (acesso.Documento ?? string.Empty).CALTARIX_Pegar_CNPJ_Sem_Formatacao(), false);
                spAcesso.Adicionar_Parametro("@nome", SqlDbType.VarChar, (acesso.Nome ?? string.Empty).Trim(), false);
                _Executar_Com_Problema(spAcesso);
            }
        }

        /// <summary>
        /// Runs the procedure and treats a non-empty Problema column in the first row as a refusal,
        /// which it raises with the prefix "A nota fiscal não foi incluída: ". An empty result set
        /// or a missing column counts as success.
        /// </summary>
        private void _Executar_Com_Problema(Stored_Procedure objSP)
        {
            myConexao.Carregar_Stored_Procedure(objSP, eTipo_Retorno_SP.Apenas_1_Registro);
            var dt = objSP.Retorno_DataSet.Tables[0];
            var problema = dt.Rows.Count > 0 && dt.Columns.Contains("Problema") ? dt.Rows[0]["Problema"].ToString().Trim() : string.Empty;
            if (problema != string.Empty)
                throw new MensagemInformativa_Exception("A nota fiscal não foi incluída: " + problema);
        }

        /// <summary>
        /// Records the Nota_Fiscal_Propria_Incluida audit event with a description and one
        /// key/value pair per aspect of the save, read from the header, context, totals and
        /// objResultado.
        /// </summary>
        private void _Registrar_Evento(Resultado_Gravacao r, string sFonte)
        {
            var t = myTotais;
            // Only situation "4" carries a number, padded to ten digits, e.g. "123" becomes
            // "0000000123"; any other situation leaves it empty.
            var numero = myCabecalho.Situacao == "4" ? (myCabecalho.Numero ?? string.Empty).Trim().PadLeft(10, '0') : string.Empty;
            // Example entry: "item 2 X, Preço: sugerido 10, informado 12", followed by ", ficou
            // 11" when the informed value did not prevail; entries are joined by " | ".
            var divergencias = myDivergencias.Count == 0 ? "Nenhum" : string.Join(" | ", myDivergencias.Select(d => string.Format("item {0} {1}, {2}: sugerido {3}, informado {4}", d.Sequencia, d.Produto, Nome_Campo(d.Campo), d.Sugerido, d.Informado) + (d.Prevaleceu ? string.Empty : ", ficou " + d.Final)));

            // The description depends on whether a number was set. The Destinatario entry gets an
            // inactive note when the status is not "2" and an inactive recipient was accepted for
            // a sale return. Almoxarifado is blank when no item touched stock, and Duplicatas
            // names the condition or says the installments are manual.
            GlobalUtil.Seguranca.Registrar_Evento(myConexao, eEventos.Nota_Fiscal_Propria_Incluida, sFonte, numero, r.Nota_Pkey, numero == string.Empty ? "Nota incluída manualmente" : "Nota " + numero + " incluída manualmente como já emitida",
                                       null,
                                       new KeyValuePair<string, string>("Nota_ID", r.Nota_ID.ToString()),
                                       new KeyValuePair<string, string>("Filial", myCabecalho.Filial),
                                       new KeyValuePair<string, string>("Serie", (myCabecalho.Serie ?? string.Empty).Trim()),
                                       new KeyValuePair<string, string>("Situacao", myCabecalho.Situacao == "4" ? "4 (já emitida)" : "2 (aguardando)"),
                                       new KeyValuePair<string, string>("Movimento", myContexto.Movimento_Codigo + " " + myContexto.Movimento_Descricao),
                                       new KeyValuePair<string, string>("Destinatario", (myCabecalho.Destinatario_Tipo == eDestinatario_Tipo.Fornecedor ? "Fornecedor" : "Cliente") + " " + myCabecalho.Destinatario + " " + myContexto.Destinatario_Nome + (((myContexto.Destinatario_Status ?? string.Empty).Trim() != "2" && Devolucao_Destinatario_Inativo_Aceito) ? " (inativo no cadastro, aceito por ser o cliente da venda devolvida)" : string.Empty)),
                                       new KeyValuePair<string, string>("Emissao", myCabecalho.Emissao.ToString("dd/MM/yyyy HH:mm")),
                                       new KeyValuePair<string, string>("Itens", myItens.Count.ToString()),
                                       new KeyValuePair<string, string>("Itens_Com_Estoque", r.Itens_Com_Kardex.ToString()),
                                       new KeyValuePair<string, string>("Acerto_Devolucao", r.Titulo_Devolucao == string.Empty ? "Nenhum" : string.Format("{0} {1:N2} para {2} {3}, vencimento {4:dd/MM/yyyy} ({5})", Acerto_Devolucao.A_Pagar ? "a pagar" : "a receber", Acerto_Devolucao.Valor, Acerto_Devolucao.Espelho, Acerto_Devolucao.Espelho_Nome, Acerto_Devolucao.Vencimento, r.Titulo_Devolucao)),
                                       new KeyValuePair<string, string>("Almoxarifado", r.Itens_Com_Kardex == 0 ? string.Empty : (myContexto.Almoxarifado_Descricao + " (" + myCabecalho.Almoxarifado + ")").Trim()),
                                       new KeyValuePair<string, string>("Duplicatas", r.Titulos == 0 ? "Nenhuma" : string.Format("{0} títulos, {1:N2}", r.Titulos, r.Titulos_Valor) + (myCobranca.Modo == eCobranca_Modo.Condicao ? ", condição " + myCobranca.Condicao : ", parcelas manuais") + (r.Titulos_Quitados > 0 ? string.Format(", {0} quitados", r.Titulos_Quitados) : string.Empty)),
                                       new KeyValuePair<string, string>("Remessa_Terceiros", r.Itens_Com_Remessa == 0 ? "Nenhuma" : string.Format("{0} itens no almoxarifado {1} ({2})", r.Itens_Com_Remessa, myContexto.Almoxarifado_Remessa_Descricao, myCabecalho.Almoxarifado_Remessa)),
                                       new KeyValuePair<string, string>("Total", t.Total.ToString("N2")),
                                       new KeyValuePair<string, string>("ICMS", t.ICMS.ToString("N2")),
                                       new KeyValuePair<string, string>("ICMS_ST", t.ICMS_ST.ToString("N2")),
                                       new KeyValuePair<string, string>("IPI", t.IPI.ToString("N2")),
                                       new KeyValuePair<string, string>("ISS", t.ISS.ToString("N2")),
                                       new KeyValuePair<string, string>("PIS", t.PIS.ToString("N2")),
                                       new KeyValuePair<string, string>("COFINS", t.COFINS.ToString("N2")),
                                       new KeyValuePair<string, string>("Campos_Diferentes_Do_Sugerido", divergencias),
                                       new KeyValuePair<string, string>("Devolucao_Venda", Devolucao_Venda_ID.HasValue ? string.Format("venda {0}, {1} itens ligados", Devolucao_Venda_ID.Value, myItens.Count(i => !string.IsNullOrWhiteSpace(i.Origem_Item))) : "Nenhuma"),
                                       new KeyValuePair<string, string>("Ordem_Servico", _Resumo_Ordem_Servico(r)));
        }

        /// <summary>
        /// Builds the Ordem_Servico text for the audit event from the items and from the counts
        /// left in r by _Gravar_Ordem_Servico.
        /// </summary>
        private string _Resumo_Ordem_Servico(Resultado_Gravacao r)
        {
            // An item counts as linked if it has either an order item key or an order key.
            var itens = myItens.Count(i => !string.IsNullOrWhiteSpace(i.Ordem_Servico_Item) || !string.IsNullOrWhiteSpace(i.Ordem_Servico));
            if (itens == 0)
                return "Nenhuma";

            var contados = myItens.Count(i => !string.IsNullOrWhiteSpace(i.Ordem_Servico_Item));
            // Order keys are compared after trimming and upper-casing, so "abc" and " ABC " count
            // as one.
            var informadas = myItens.Where(i => !string.IsNullOrWhiteSpace(i.Ordem_Servico)).Select(i => i.Ordem_Servico.Trim().ToUpperInvariant()).Distinct().Count();

            // Example: four linked items, three by order item, two distinct orders, no type or
            // status, and three reserved give "4 itens ligados (3 pelo item de OS), 2 OS
            // informadas, 3 itens de OS empenhados de novo". A negative reserved count gives ",
            // empenho automático desligado" instead.
            return string.Format("{0} itens ligados ({1} pelo item de OS)", itens, contados) +
                   (informadas > 0 ? string.Format(", {0} OS informadas", informadas) : string.Empty) +
                   (string.IsNullOrWhiteSpace(Ordem_Servico_Gravacao.Tipo) && string.IsNullOrWhiteSpace(Ordem_Servico_Gravacao.Status) ? string.Empty : string.Format(", tipo {0} e status {1} aplicados em {2} OS", (Ordem_Servico_Gravacao.Tipo ?? string.Empty).Trim(), (Ordem_Servico_Gravacao.Status ?? string.Empty).Trim(), r.OS_Atualizadas)) +
                   (!myItens.Any(i => !string.IsNullOrWhiteSpace(i.Ordem_Servico_Item)) ? string.Empty : r.Itens_OS_Empenhados < 0 ? ", empenho automático desligado" : string.Format(", {0} itens de OS empenhados de novo", r.Itens_OS_Empenhados));
        }
    }
}
