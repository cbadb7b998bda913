/*
 * Compares a saved third-party purchase invoice with the result of running the entry engine in
 * memory over its pre-note, and holds the engine's entry checks and calculation entry points.
 * Comparar_Pre_Nota builds the entry from the pre-note and runs Calcular, which loads a context
 * and then apportions, computes each item and totals. It then loads the saved invoice, its Kardex
 * costs and its financial titles, and records every difference through one shared Anotar delegate,
 * marking each one as expected or not, with a reason. Comparar_Valor and Comparar_Texto decide
 * what counts as a difference, and Texto formats the numbers. Conferir_Entrada gathers field-level
 * errors without stopping at the first one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Globalization;
using Microsoft.Data.SqlClient;
using BriveVan.Global;
using CALTARIX;

namespace BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros.Motor
{
    public static partial class Motor_Entrada_Documentos
    {
        #region Comparacao com a nota gravada
        /*
         M5c - Roda o motor sobre a pre-nota e compara o resultado com a nota que a geracao gravou.
         Somente leitura dos dados: o motor calcula em memoria e nao grava nada.
        */
        public static Exception Comparar_Pre_Nota(int iPre_Nota_ID, int iFiin_ID, string sNumero, DateTime dEntrada, string sAlmoxarifado_Pkey, out List<Entrada_Documento_Divergencia> listDivergencias, ConexaoSqlClient objConexao, bool bCaminho_Completo = true)
        {
            // The out parameter points at the same list the delegate fills, so anything recorded
            // before an exception is still visible to the caller when the exception is returned.
            List<Entrada_Documento_Divergencia> listSaida = new List<Entrada_Documento_Divergencia>();
            listDivergencias = listSaida;

            try
            {
                // Only this one customization base marks header total differences as expected.
                // Every other base reports them as unexpected, with an empty reason.
                string sBase = GlobalUtil.Logon.Empresa.ID_Customizacao;
                bool bCliente_Pratica = sBase == "FENVETOR_CAMBUI";

                // Every comparison funnels through this closure, so each divergence carries the
                // same base, pre-note, invoice and number. Item 0 marks a header-level or
                // title-level record, and any other value is the engine item's sequence.
                Action<int, string, string, string, bool, string> Anotar = delegate(int iItem, string sCampo, string sGravado, string sMotor, bool bEsperada, string sMotivo)
                {
                    listSaida.Add(new Entrada_Documento_Divergencia
                    {
                        Base = sBase,
                        Pre_Nota_ID = iPre_Nota_ID,
                        Fiin_ID = iFiin_ID,
                        Numero = sNumero,
                        Item = iItem,
                        Campo = sCampo,
                        Gravado = sGravado,
                        Motor = sMotor,
                        Esperada = bEsperada,
                        Motivo = sMotivo
                    });
                };

                //Importa a pre-nota e confere: as criticas de erro do motor entram como divergencias.
                Exception objErroImportacao = Montar_Por_Pre_Nota(iPre_Nota_ID, dEntrada, sAlmoxarifado_Pkey, out Entrada_Documento objEntrada, objConexao);
                // A failure to build the entry or to calculate ends the method early, before the
                // saved invoice is ever loaded, so the list stays empty.
                if (objErroImportacao != null) return objErroImportacao;

                Exception objErroCalculo = Calcular(objEntrada, out List<Entrada_Documento_Critica> listCriticas, objConexao);
                if (objErroCalculo != null) return objErroCalculo;

                // Only engine criticisms at error level become divergences. They carry the message
                // in the engine column and are never marked expected.
                foreach (Entrada_Documento_Critica objCritica in listCriticas.Where(c => c.Nivel == Entrada_Documento_Critica.eNivel.Erro))
                    Anotar(0, "Crítica do motor", string.Empty, objCritica.Mensagem, false, string.Empty);

                // A missing saved invoice is returned as an informative exception rather than
                // recorded as a divergence.
                Objetos.clsNota_Fiscal_Terceiros objNota = new Objetos.clsNota_Fiscal_Terceiros(GlobalUtil.Sessao.Sessao_Atual, objConexao) { ID = iFiin_ID };
                if (!objNota.Carregar())
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception("A nota " + iFiin_ID + " não foi encontrada.");

                string sMotivo = bCliente_Pratica ? "Prática do cliente que acaba em 2027 (M5.5)" : string.Empty;

                //Totais.
                Comparar_Valor(Anotar, 0, "Total de produtos", objNota.Total_Produtos_Servicos, objEntrada.Total_Produtos, 0.01m, bCliente_Pratica, sMotivo);
                Comparar_Valor(Anotar, 0, "Total da nota", objNota.Total_Nota, objEntrada.Total_Nota, 0.01m, bCliente_Pratica, sMotivo);
                Comparar_Valor(Anotar, 0, "Base do ICMS", objNota.ICMS_BC, objEntrada.ICMS_Base, 0.01m, bCliente_Pratica, sMotivo);
                Comparar_Valor(Anotar, 0, "Valor do ICMS", objNota.ICMS_Valor, objEntrada.ICMS_Valor, 0.01m, bCliente_Pratica, sMotivo);
                Comparar_Valor(Anotar, 0, "Base do ICMS ST", objNota.ICMS_BC_ST, objEntrada.ICMS_ST_Base, 0.01m, bCliente_Pratica, sMotivo);
                Comparar_Valor(Anotar, 0, "Valor do ICMS ST", objNota.ICMS_Valor_ST, objEntrada.ICMS_ST_Valor, 0.01m, bCliente_Pratica, sMotivo);
                // The IPI base is the one header total whose expected flag does not depend on the
                // customization. It is expected whenever the saved IPI base equals the saved
                // product total within 0.01. For example, a saved IPI base of 1000.00 and saved
                // products of 1000.00 mark any engine IPI base difference as expected.
                bool bBase_IPI_Igual_Produtos = Math.Abs(objNota.IPI_BC - objNota.Total_Produtos_Servicos) <= 0.01m;
                Comparar_Valor(Anotar, 0, "Base do IPI", objNota.IPI_BC, objEntrada.IPI_Base, 0.01m, bBase_IPI_Igual_Produtos, bBase_IPI_Igual_Produtos ? "A pré-nota gravava o total de produtos (G4, corrigido em 09/11/2026)" : string.Empty);
                Comparar_Valor(Anotar, 0, "Valor do IPI", objNota.IPI_Valor, objEntrada.IPI_Valor, 0.01m, bCliente_Pratica, sMotivo);
                Comparar_Valor(Anotar, 0, "Frete", objNota.Frete, objEntrada.Frete, 0.01m, bCliente_Pratica, sMotivo);
                Comparar_Valor(Anotar, 0, "Seguro", objNota.Seguro, objEntrada.Seguro, 0.01m, bCliente_Pratica, sMotivo);
                Comparar_Valor(Anotar, 0, "Despesas", objNota.Despesas_Acessorias, objEntrada.Despesas, 0.01m, bCliente_Pratica, sMotivo);
                Comparar_Valor(Anotar, 0, "Desconto", objNota.Desconto, objEntrada.Desconto, 0.01m, bCliente_Pratica, sMotivo);
                // When the saved invoice is fiscally validated, Anotar_Livro replaces whatever
                // reason it receives with the fixed book reason. Otherwise it passes the given
                // reason through unchanged.
                bool bLivro_Nota = objNota.SPED_Fiscal_Validado;
                Func<string, string> Anotar_Livro = (string sComum) => bLivro_Nota
                    ? "Livro validado pela nota depois da geração, que altera o item sem data"
                    : sComum;
                // The expected flag here is just the saved validation flag. A mismatch is expected
                // only when the saved invoice is the validated side.
                if (objNota.SPED_Fiscal_Validado != objEntrada.Fiscal_Validado)
                    Anotar(0, "Validada pelo fiscal", objNota.SPED_Fiscal_Validado ? "Sim" : "Não", objEntrada.Fiscal_Validado ? "Sim" : "Não", bLivro_Nota, Anotar_Livro(string.Empty));

                // Saved items are keyed by their trimmed pre-note item id, case-insensitive. Items
                // without an id are left out, and when two items share an id, the last one wins.
                Dictionary<string, Objetos.clsNota_Fiscal_Terceiros_Item> dicItens = new Dictionary<string, Objetos.clsNota_Fiscal_Terceiros_Item>(StringComparer.OrdinalIgnoreCase);
                foreach (Objetos.clsNota_Fiscal_Terceiros_Item objItemNota in objNota.Itens_Nota)
                {
                    string sPre_Item = (objItemNota.Pre_DFe_NFe_Det_ID ?? string.Empty).Trim();
                    if (sPre_Item != string.Empty)
                        dicItens[sPre_Item] = objItemNota;
                }

                //Custo unitario do item no documento de movimento (Kardex).
                Dictionary<string, decimal> dicCustoDocumento = new Dictionary<string, decimal>(StringComparer.OrdinalIgnoreCase);
                Dictionary<string, bool> dicRetornoRemessa = new Dictionary<string, bool>(StringComparer.OrdinalIgnoreCase);
                try
                {
                    // The procedure returns one row per pre-note item, with its Kardex cost and a
                    // return-of-remittance flag. A null cost is read as 0.
                    Stored_Procedure objConsultaCusto = new Stored_Procedure("sp_Negocios_Motor_Entrada_Documentos_Comparar_Custos");
                    objConsultaCusto.Adicionar_Parametro("@fiin_id", SqlDbType.Int, iFiin_ID, false);
                    objConexao.Carregar_Stored_Procedure(objConsultaCusto);
                    foreach (DataRow objRecordKard in objConsultaCusto.Retorno_DataSet.Tables[0].Rows)
                    {
                        string sKardPreItem = objRecordKard["pdnfe_det_id"].ToString().Trim();
                        dicCustoDocumento[sKardPreItem] = objRecordKard["kard_custo"] == DBNull.Value ? 0m : Convert.ToDecimal(objRecordKard["kard_custo"]);
                        // These two maps are looked up only in the unit cost reasoning further
                        // down. When they are empty, cost differences simply find no Kardex or
                        // return-of-remittance explanation.
                        dicRetornoRemessa[sKardPreItem] = Convert.ToBoolean(objRecordKard["retorno_remessa"]);
                    }
                }
                catch (SqlException)
                {
                    //Base sem a stored procedure (instalacao desatualizada): segue como antes.
                    dicCustoDocumento.Clear();
                    // Both maps are cleared together so that a partial read never leaves one of
                    // them filled without the other.
                    dicRetornoRemessa.Clear();
                }

                foreach (Entrada_Documento_Item objItem in objEntrada.Itens)
                {
                    // Each engine item is matched by its own pre-note item id. When no saved item
                    // matches, one record is made and all other field comparisons for that item
                    // are skipped.
                    if (!dicItens.TryGetValue(objItem.Pre_Nota_Item_ID.Value.ToString(), out Objetos.clsNota_Fiscal_Terceiros_Item objItemNota))
                    {
                        Anotar(objItem.Sequencia, "Item", "(não gravado)", objItem.Produto_Pkey, false, "Item da pré-nota sem item na nota");
                        continue;
                    }

                    // The product and every value from quantity through desconto rateado are never
                    // marked expected. The only exceptions are the IPI value and fields whose flag
                    // comes from the validation state.
                    Comparar_Texto(Anotar, objItem.Sequencia, "Produto", objItemNota.Produto?.Pkey, objItem.Produto_Pkey, false, string.Empty);
                    Comparar_Texto(Anotar, objItem.Sequencia, "Tipo de movimento", objItemNota.TipoMovimento?.Pkey, objItem.Tipo_Movimento_Pkey, bLivro_Nota, Anotar_Livro(string.Empty));
                    // The CFOP is expected when either side is fiscally validated. The reason
                    // names the engine's validated book when that applies, and otherwise falls
                    // back to Anotar_Livro.
                    Comparar_Texto(Anotar, objItem.Sequencia, "CFOP", objItemNota.CFOPP?.ID, objItem.CFOP, objEntrada.Fiscal_Validado || bLivro_Nota, objEntrada.Fiscal_Validado ? "CFOP do livro validado, casado pelo item (M5.1)" : Anotar_Livro(string.Empty));
                    // The reason is the book reason when the saved invoice is validated. When only
                    // the engine entry is validated, it is the matched-by-item reason, and
                    // otherwise it is empty. The CST comparisons below are still flagged expected
                    // only by the saved validation.
                    string sMotivoLivro = Anotar_Livro(objEntrada.Fiscal_Validado ? "Livro casado pelo item, e não pela posição (M5a)" : string.Empty);
                    // An origin difference is expected only when the saved origin is blank,
                    // meaning the engine filled in a value that the saved invoice never had.
                    bool bOrigem_Nula_Nota = string.IsNullOrWhiteSpace(objItemNota.CST_ICMS_Origem?.ID);
                    Comparar_Texto(Anotar, objItem.Sequencia, "Origem", objItemNota.CST_ICMS_Origem?.ID, objItem.CST_ICMS_Origem, bOrigem_Nula_Nota, bOrigem_Nula_Nota ? "XML sem origem: o motor usa a do produto e o caminho atual gravava vazio" : string.Empty);
                    Comparar_Texto(Anotar, objItem.Sequencia, "CST do ICMS", objItemNota.CST_ICMS?.ID, objItem.CST_ICMS, bLivro_Nota, sMotivoLivro);
                    Comparar_Texto(Anotar, objItem.Sequencia, "CST do IPI", objItemNota.CST_IPI?.ID, objItem.CST_IPI, bLivro_Nota, sMotivoLivro);
                    Comparar_Texto(Anotar, objItem.Sequencia, "CST do PIS", objItemNota.CST_PIS?.ID, objItem.CST_PIS, bLivro_Nota, sMotivoLivro);
                    Comparar_Texto(Anotar, objItem.Sequencia, "CST da COFINS", objItemNota.CST_COFINS?.ID, objItem.CST_COFINS, bLivro_Nota, sMotivoLivro);
                    // Quantity uses a tighter tolerance of 0.0005 than the 0.01 used for money
                    // values.
                    Comparar_Valor(Anotar, objItem.Sequencia, "Quantidade", objItemNota.Quantidade, objItem.Quantidade, 0.0005m, false, string.Empty);
                    Comparar_Valor(Anotar, objItem.Sequencia, "Total do item", objItemNota.Total_Produto, objItem.Total_Produto, 0.01m, false, string.Empty);
                    Comparar_Valor(Anotar, objItem.Sequencia, "Base do ICMS", objItemNota.ICMS_BC, objItem.ICMS.Base, 0.01m, false, string.Empty);
                    Comparar_Valor(Anotar, objItem.Sequencia, "Valor do ICMS", objItemNota.ICMS_Valor, objItem.ICMS.Valor, 0.01m, false, string.Empty);
                    Comparar_Valor(Anotar, objItem.Sequencia, "Valor do ICMS ST", objItemNota.ICMS_Valor_ST, objItem.ICMS_ST.Valor, 0.01m, false, string.Empty);
                    Comparar_Valor(Anotar, objItem.Sequencia, "Valor do IPI", objItemNota.IPI_Valor, objItem.IPI.Valor, 0.01m, bLivro_Nota, Anotar_Livro(string.Empty));

                    // The credits count as changed after generation when the saved invoice is
                    // validated, or when the caller reports a partial path and the engine entry is
                    // not validated. The book reason takes priority over the partial-path reason.
                    bool bSemApuracoes = !bCaminho_Completo && !objEntrada.Fiscal_Validado;
                    bool bNota_Alterada_Depois = bLivro_Nota || bSemApuracoes;
                    string sMotivoApuracao = bLivro_Nota
                        ? "Livro validado pela nota depois da geração, que altera o item sem data"
                        : bSemApuracoes ? "O caminho atual parou depois de gerar a nota, sem apurações nem custo" : sMotivoLivro;

                    // The PIS and COFINS reason names the engine's own credit rule only when no
                    // other explanation applies. In that case the expected flag is false, so the
                    // record is unexpected but still carries that reason.
                    string sMotivoCredito = (bLivro_Nota || bSemApuracoes || objEntrada.Fiscal_Validado) ? sMotivoApuracao : "Crédito pela regra do motor (M5.3)";
                    // The list count is taken before and after the four credit comparisons to
                    // learn whether any credit divergence was recorded. The unit cost reasoning
                    // below relies on that.
                    int iDiverg_Antes_Credito = listSaida.Count;
                    Comparar_Valor(Anotar, objItem.Sequencia, "Crédito de ICMS", objItemNota.ICMS_CREDITO_Valor, objItem.ICMS_Credito.Valor, 0.01m, bNota_Alterada_Depois, sMotivoApuracao);
                    Comparar_Valor(Anotar, objItem.Sequencia, "Crédito de IPI", objItemNota.IPI_CREDITO_Valor, objItem.IPI_Credito.Valor, 0.01m, bNota_Alterada_Depois, sMotivoApuracao);
                    Comparar_Valor(Anotar, objItem.Sequencia, "Crédito de PIS", objItemNota.PIS_CREDITO_Valor, objItem.PIS_Credito.Valor, 0.01m, bNota_Alterada_Depois, sMotivoCredito);
                    Comparar_Valor(Anotar, objItem.Sequencia, "Crédito de COFINS", objItemNota.COFINS_CREDITO_Valor, objItem.COFINS_Credito.Valor, 0.01m, bNota_Alterada_Depois, sMotivoCredito);
                    bool bDiverg_Credito = listSaida.Count > iDiverg_Antes_Credito;

                    // A freight difference is expected when the saved item has no apportioned
                    // freight but the engine gave it some from the XML item.
                    bool bFrete_Do_XML = objItemNota.Frete_Rateado == 0 && objItem.Frete_Rateado > 0;
                    int iDiverg_Antes = listSaida.Count;
                    Comparar_Valor(Anotar, objItem.Sequencia, "Frete rateado", objItemNota.Frete_Rateado, objItem.Frete_Rateado, 0.01m, bFrete_Do_XML, bFrete_Do_XML ? "Gravado sem o frete do item do XML, como a geração fazia até o começo de 2026" : string.Empty);
                    bool bDiverg_Frete = listSaida.Count > iDiverg_Antes;
                    Comparar_Valor(Anotar, objItem.Sequencia, "Desconto rateado", objItemNota.Desconto_Rateado, objItem.Desconto_Rateado, 0.01m, false, string.Empty);

                    // A unit cost difference of 0.0001 or less produces no record. Every larger
                    // difference produces exactly one, expected only when one of the reasons below
                    // applies.
                    decimal dCustoDiferenca = Math.Abs(objItemNota.Custo_Unitario - objItem.Custo_Unitario);
                    if (dCustoDiferenca > 0.0001m)
                    {
                        string sContexto = objItem.Pre_Nota_Item_ID.Value.ToString();
                        // This holds when the Kardex cost for the pre-note item is within 0.01 of
                        // the engine's unit cost, meaning the Kardex agrees with the engine rather
                        // than with the saved item.
                        bool bDoc_Motor = dicCustoDocumento.TryGetValue(sContexto, out decimal dCustoDoc) && Math.Abs(dCustoDoc - objItem.Custo_Unitario) <= 0.01m;
                        bool bRetorno_Remessa = dicRetornoRemessa.TryGetValue(sContexto, out bool bRetRem) && bRetRem;
                        string sMotivoCusto = string.Empty;
                        // The first matching reason wins. A difference of 0.01 or less is always
                        // rounding. Above that, the checks go in order: return of remittance, then
                        // a Kardex cost that agrees with the engine, then a partial path, then a
                        // freight difference that came from the XML, then a credit difference on a
                        // validated book. The last check is a total gap of 0.02 or less. For
                        // example, a difference of 0.015 on quantity 1 gives 0.015 and falls under
                        // the last rule, while the same difference on quantity 2 gives 0.03,
                        // leaves the reason empty and is recorded as unexpected.
                        if (dCustoDiferenca <= 0.01m)
                            sMotivoCusto = "Arredondamento";
                        else if (bRetorno_Remessa)
                            sMotivoCusto = "Retorno de remessa: o item volta com o custo de saída da remessa, no item e no Kardex (M5b.8)";
                        else if (bDoc_Motor)
                            sMotivoCusto = "O Kardex tem o custo do motor. O custo do item foi regravado depois do recebimento" + (dicRetornoRemessa.Values.Any(r => r) ? ", na nota com retorno de remessa (M5b.8)" : string.Empty);
                        else if (!bCaminho_Completo)
                            sMotivoCusto = "O caminho atual parou depois de gerar a nota, sem apurações nem custo";
                        else if (bDiverg_Frete && bFrete_Do_XML)
                            sMotivoCusto = "Segue o frete do item do XML";
                        else if (bDiverg_Credito && bLivro_Nota)
                            sMotivoCusto = "Segue o crédito do livro validado pela nota depois da geração";
                        else if (dCustoDiferenca * objItem.Quantidade <= 0.02m)
                            sMotivoCusto = "O caminho atual recalcula o total do item pelo unitário arredondado";
                        // The expected flag is derived from whether a reason was found, so an
                        // empty reason always means an unexpected divergence.
                        Anotar(objItem.Sequencia, "Custo unitário", Texto(objItemNota.Custo_Unitario), Texto(objItem.Custo_Unitario), sMotivoCusto != string.Empty, sMotivoCusto);
                    }
                }

                // These are saved items whose key matches no engine item's pre-note id. The check
                // compares the text case-sensitively, although the dictionary itself ignores case.
                foreach (string sPre_Item in dicItens.Keys.Where(k => !objEntrada.Itens.Any(i => i.Pre_Nota_Item_ID.ToString() == k)))
                    Anotar(0, "Item", sPre_Item, "(não montado)", false, "Item da nota sem item na pré-nota");

                #region Titulos
                // The first result table holds the saved installments with valor, vencimento,
                // tipo_pagamento, cafl_pkey and an optional alterado column. A second table, when
                // present, carries an avulsos count.
                Stored_Procedure objTitulos = new Stored_Procedure("sp_Negocios_Motor_Entrada_Documentos_Comparar_Titulos");
                objTitulos.Adicionar_Parametro("@fiin_id", SqlDbType.Int, iFiin_ID, false);
                objConexao.Carregar_Stored_Procedure(objTitulos);
                List<DataRow> listParcelasNota = objTitulos.Retorno_DataSet.Tables[0].Rows.Cast<DataRow>().ToList();
                // Engine installments are compared only when the emitter is a supplier. Otherwise
                // the list is empty, and any saved titles appear only as a count difference.
                // Sorting by due date lets them pair by position with the rows in the order the
                // procedure returns them.
                List<Entrada_Documento_Duplicata> listParcelasMotor = objEntrada.Emitente_Tipo == Entrada_Documento.eEmitente.Fornecedor ? objEntrada.Duplicatas.OrderBy(d => d.Vencimento).ToList() : new List<Entrada_Documento_Duplicata>();
                // Fewer saved titles are explained as separately posted titles only when a second
                // table exists and its first row reports more than zero of them.
                bool bTitulos_Avulsos = listParcelasNota.Count < listParcelasMotor.Count && objTitulos.Retorno_DataSet.Tables.Count > 1 && Convert.ToInt32(objTitulos.Retorno_DataSet.Tables[1].Rows[0]["avulsos"]) > 0;
                if (listParcelasNota.Count != listParcelasMotor.Count)
                    Anotar(0, "Quantidade de títulos", listParcelasNota.Count.ToString(), listParcelasMotor.Count.ToString(), bTitulos_Avulsos, bTitulos_Avulsos ? "Título lançado à parte no financeiro, com o número da nota e sem ligação com ela" : string.Empty);

                // Only the shorter of the two lists is walked pairwise, so surplus installments on
                // either side show up only in the count divergence.
                for (int iParcela = 0; iParcela < Math.Min(listParcelasNota.Count, listParcelasMotor.Count); iParcela++)
                {
                    Comparar_Valor(Anotar, 0, "Valor do título " + (iParcela + 1), Convert.ToDecimal(listParcelasNota[iParcela]["valor"]), listParcelasMotor[iParcela].Valor, 0.01m, false, string.Empty);

                    // A null saved due date becomes DateTime.MinValue, which shows as 01/01/0001
                    // and differs from any real engine date.
                    DateTime dVencimento_Nota = listParcelasNota[iParcela]["vencimento"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(listParcelasNota[iParcela]["vencimento"]).Date;
                    if (dVencimento_Nota != listParcelasMotor[iParcela].Vencimento.Date)
                        Anotar(0, "Vencimento do título " + (iParcela + 1), dVencimento_Nota.ToString("dd/MM/yyyy"), listParcelasMotor[iParcela].Vencimento.ToString("dd/MM/yyyy"), false, string.Empty);

                    // The alterado column is optional. When it is absent, the title counts as
                    // unchanged, and a plan-of-accounts difference is unexpected.
                    bool bTitulo_Alterado = listParcelasNota[iParcela].Table.Columns.Contains("alterado") && Convert.ToBoolean(listParcelasNota[iParcela]["alterado"]);
                    // A payment type difference is always marked expected, with the same fixed
                    // reason.
                    Comparar_Texto(Anotar, 0, "Tipo de pagamento do título " + (iParcela + 1), listParcelasNota[iParcela]["tipo_pagamento"].ToString(), listParcelasMotor[iParcela].Tipo_Pagamento, true, "O motor segue a cobrança efetiva, como o código atual. Builds até 6.26.0824 não copiavam o tipo para o título, e a alteração em massa do financeiro troca depois (M5b.6)");
                    // Every installment is compared against the single plan-of-accounts id of the
                    // engine entry, not against a value held per installment.
                    Comparar_Texto(Anotar, 0, "Plano de contas do título " + (iParcela + 1), listParcelasNota[iParcela]["cafl_pkey"].ToString(), objEntrada.Conta_Fluxo_Caixa_ID, bTitulo_Alterado, bTitulo_Alterado ? "Título alterado no financeiro depois de gerado" : string.Empty);
                }
                #endregion

                // Returning null means the comparison finished. Its result is the divergence list,
                // which may be empty.
                return null;
            }
            catch (Exception ex)
            {
                // Any failure is returned, not thrown, and the divergences recorded up to that
                // point stay in the out list.
                return ex;
            }
        }

        /// <summary>
        /// A difference is recorded only when it is strictly greater than the tolerance. For
        /// example, with tolerance 0.01, a saved 10.00 against an engine 10.01 records nothing,
        /// while 10.02 is recorded.
        /// </summary>
        private static void Comparar_Valor(Action<int, string, string, string, bool, string> Anotar, int iItem, string sCampo, decimal dGravado, decimal dMotor, decimal dTolerancia, bool bEsperada, string sMotivo)
        {
            if (Math.Abs(dGravado - dMotor) > dTolerancia)
                Anotar(iItem, sCampo, Texto(dGravado), Texto(dMotor), bEsperada, sMotivo);
        }

        private static void Comparar_Texto(Action<int, string, string, string, bool, string> Anotar, int iItem, string sCampo, string sGravado, string sMotor, bool bEsperada, string sMotivo)
        {
            // Null becomes empty and both sides are trimmed before an ordinal, case-insensitive
            // comparison, so null, blank and spaces-only are all equal. The trimmed values are
            // what get recorded.
            string sDe = (sGravado ?? string.Empty).Trim();
            string sPara = (sMotor ?? string.Empty).Trim();
            if (!string.Equals(sDe, sPara, StringComparison.OrdinalIgnoreCase))
                Anotar(iItem, sCampo, sDe, sPara, bEsperada, sMotivo);
        }

        private static string Texto(decimal dValor)
        {
            // Uses Brazilian formatting with up to six decimals and no grouping. For example,
            // 1234.5 becomes 1234,5, and 2.0000 becomes 2.
            return dValor.ToString("0.######", CultureInfo.GetCultureInfo("pt-BR"));
        }
        #endregion

        /// <summary>
        /// Checks the entry without touching the database and returns every error found rather than
        /// stopping at the first one. Header errors carry a null item, and item errors carry the
        /// item's sequence.
        /// </summary>
        public static List<Entrada_Documento_Critica> Conferir_Entrada(Entrada_Documento objEntrada)
        {
            List<Entrada_Documento_Critica> listCriticas = new List<Entrada_Documento_Critica>();

            // A null entry yields a single error and skips all other checks.
            if (objEntrada == null)
            {
                listCriticas.Add(Erro(null, "Nenhuma nota foi informada."));
                return listCriticas;
            }

            if (string.IsNullOrWhiteSpace(objEntrada.Filial))
                listCriticas.Add(Erro(null, "Informe a filial."));
            if (string.IsNullOrWhiteSpace(objEntrada.Modelo))
                listCriticas.Add(Erro(null, "Informe o modelo do documento."));
            if (string.IsNullOrWhiteSpace(objEntrada.Numero))
                listCriticas.Add(Erro(null, "Informe o número da nota."));
            if (string.IsNullOrWhiteSpace(objEntrada.Emitente_Pkey))
                listCriticas.Add(Erro(null, objEntrada.Emitente_Tipo == Entrada_Documento.eEmitente.Cliente ? "Informe o cliente emitente." : "Informe o fornecedor emitente."));
            if (string.IsNullOrWhiteSpace(objEntrada.Almoxarifado_Pkey))
                listCriticas.Add(Erro(null, "Informe o almoxarifado de entrada."));
            // DateTime.MinValue is treated as an unset date.
            if (objEntrada.Data_Emissao == DateTime.MinValue)
                listCriticas.Add(Erro(null, "Informe a data de emissão."));
            if (objEntrada.Data_Entrada == DateTime.MinValue)
                listCriticas.Add(Erro(null, "Informe a data de entrada."));
            if (objEntrada.Origem == Entrada_Documento.eOrigem.Pre_Nota && !objEntrada.Pre_Nota_ID.HasValue)
                listCriticas.Add(Erro(null, "A nota vem da pré-nota, mas a pré-nota não foi informada."));

            // Null retention entries are skipped, both here and in the rate check below. A
            // negative value or rate on any retention joins the header values in one shared error.
            bool bRetencao_Negativa = objEntrada.Servico != null && objEntrada.Servico.Retencoes.Any(r => r != null && (r.Valor < 0 || r.Aliquota < 0));
            if (objEntrada.Frete < 0 || objEntrada.Seguro < 0 || objEntrada.Despesas < 0 || objEntrada.Desconto < 0 || bRetencao_Negativa)
                listCriticas.Add(Erro(null, "Frete, seguro, despesas, desconto e retenções não podem ser negativos."));

            // Only rates strictly above 100 are rejected, so exactly 100 passes.
            if (objEntrada.Servico != null && objEntrada.Servico.Retencoes.Any(r => r != null && r.Aliquota > 100))
                listCriticas.Add(Erro(null, "A alíquota de uma retenção passa de 100%."));

            // These two validators add to the same list, and their errors come before any item
            // errors.
            Validar_CTe(objEntrada, listCriticas);
            Validar_Informados(objEntrada, listCriticas);

            if (objEntrada.Itens == null || objEntrada.Itens.Count == 0)
            {
                listCriticas.Add(Erro(null, "A nota não tem itens."));
            }
            else
            {
                // Each repeated sequence value gives one error keyed by that sequence, however
                // many items share it.
                foreach (IGrouping<int, Entrada_Documento_Item> objRepetidos in objEntrada.Itens.GroupBy(i => i.Sequencia).Where(g => g.Count() > 1))
                    listCriticas.Add(Erro(objRepetidos.Key, "Sequência repetida em mais de um item."));

                // Items are walked in sequence order, so their errors come out in that order. A
                // zero quantity is rejected, but a zero unit price is allowed.
                foreach (Entrada_Documento_Item objItem in objEntrada.Itens.OrderBy(i => i.Sequencia))
                {
                    if (string.IsNullOrWhiteSpace(objItem.Produto_Pkey))
                        listCriticas.Add(Erro(objItem.Sequencia, "Informe o produto."));
                    if (objItem.Quantidade <= 0)
                        listCriticas.Add(Erro(objItem.Sequencia, "A quantidade precisa ser maior que zero."));
                    if (objItem.Unitario < 0)
                        listCriticas.Add(Erro(objItem.Sequencia, "O valor unitário não pode ser negativo."));
                    if (string.IsNullOrWhiteSpace(objItem.CFOP))
                        listCriticas.Add(Erro(objItem.Sequencia, "Informe o CFOP."));
                    if (string.IsNullOrWhiteSpace(objItem.Tipo_Movimento_Pkey))
                        listCriticas.Add(Erro(objItem.Sequencia, "Informe o tipo de movimento."));
                    if (objItem.Frete_Rateado < 0 || objItem.Seguro_Rateado < 0 || objItem.Despesas_Rateado < 0 || objItem.Desconto_Rateado < 0)
                        listCriticas.Add(Erro(objItem.Sequencia, "Os valores rateados não podem ser negativos."));
                    // Each item gets at most one purchase-order error, however many of its orders
                    // fail the check.
                    if (objItem.Pedidos != null && objItem.Pedidos.Any(p => string.IsNullOrWhiteSpace(p.Pedido_Item_Pkey) || p.Quantidade <= 0))
                        listCriticas.Add(Erro(objItem.Sequencia, "Há pedido de compra sem item ou com quantidade zerada."));
                }
            }

            // A null installment list skips these checks, and an empty one passes. Neither case is
            // reported as missing installments.
            if (objEntrada.Duplicatas != null)
            {
                foreach (Entrada_Documento_Duplicata objDuplicata in objEntrada.Duplicatas)
                {
                    if (objDuplicata.Vencimento == DateTime.MinValue)
                        listCriticas.Add(Erro(null, "Informe o vencimento da parcela " + objDuplicata.Parcela + "."));
                    if (objDuplicata.Valor <= 0)
                        listCriticas.Add(Erro(null, "O valor da parcela " + objDuplicata.Parcela + " precisa ser maior que zero."));
                }
            }

            return listCriticas;
        }

        /// <summary>
        /// A null entry is reported as a criticism with no exception returned, so callers must
        /// check both outputs. A context loading failure is returned as the exception, leaving the
        /// criticism list empty.
        /// </summary>
        public static Exception Calcular(Entrada_Documento objEntrada, out List<Entrada_Documento_Critica> listCriticas, ConexaoSqlClient objConexao = null)
        {
            listCriticas = new List<Entrada_Documento_Critica>();
            if (objEntrada == null)
            {
                listCriticas.Add(Erro(null, "Nenhuma nota foi informada."));
                return null;
            }

            // The connection may be null. The context is loaded here once and then used for the
            // whole calculation.
            Exception objErroContexto = Entrada_Documento_Contexto.Carregar(objEntrada, out Entrada_Documento_Contexto objContexto, objConexao);
            if (objErroContexto != null) return objErroContexto;

            listCriticas = Calcular(objEntrada, objContexto);
            return null;
        }

        /// <summary>
        /// Works on the entry in place and returns only criticisms. A null entry or a null context
        /// gives a single error and leaves the entry untouched.
        /// </summary>
        public static List<Entrada_Documento_Critica> Calcular(Entrada_Documento objEntrada, Entrada_Documento_Contexto objContexto)
        {
            List<Entrada_Documento_Critica> listCriticas = new List<Entrada_Documento_Critica>();
            if (objEntrada == null || objContexto == null)
            {
                listCriticas.Add(Erro(null, "Nenhuma nota foi informada."));
                return listCriticas;
            }

            // Apportionment runs once, before the item loop, so every item is computed after it.
            Ratear(objEntrada);

            // A null item list is treated as empty. The entry is still totalized.
            foreach (Entrada_Documento_Item objItem in (objEntrada.Itens ?? new List<Entrada_Documento_Item>()).OrderBy(i => i.Sequencia))
            {
                Entrada_Documento_Contexto.Tipo objTipo = objContexto.Pegar_Tipo(objItem.Tipo_Movimento_Pkey);
                // A missing movement type adds a criticism but does not stop the item. Credits and
                // cost are still computed with a null type. A blank type key is passed over
                // without any criticism.
                if (objTipo == null && !string.IsNullOrWhiteSpace(objItem.Tipo_Movimento_Pkey))
                    listCriticas.Add(Erro(objItem.Sequencia, "O tipo de movimento " + objItem.Tipo_Movimento_Pkey.Trim() + " não foi encontrado."));

                // A manually adjusted item keeps its taxes and credits as they are, but its cost
                // is still recomputed.
                if (!objItem.Ajustado_Manualmente)
                {
                    // Items whose taxes came from the XML or were entered by hand keep their IPI
                    // and ICMS, with IPI computed before ICMS when recomputed. Their credits are
                    // still recalculated.
                    if (!objItem.Impostos_do_XML && !objItem.ICMS_IPI_Informados)
                    {
                        Calcular_IPI(objEntrada, objItem);
                        Calcular_ICMS(objEntrada, objItem);
                    }
                    Calcular_Creditos(objEntrada, objItem, objTipo, objContexto);
                }

                Calcular_Custo(objEntrada, objItem, objTipo, objContexto, listCriticas);
            }

            // Totals are computed only after every item has been processed.
            Totalizar(objEntrada, objContexto);
            return listCriticas;
        }
    }
}
