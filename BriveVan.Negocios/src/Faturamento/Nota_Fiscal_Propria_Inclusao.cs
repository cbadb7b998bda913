using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CALTARIX.Exceptions;
using BriveVan.Negocios.Fiscal.Impostos;
using BriveVan.Negocios.Vendas;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Faturamento
{
    /// <summary>
    /// Construtor do DOCUMENTO de entrada unico na inclusao de nota fiscal propria de saida.
    /// A tela e apenas uma camada de cima de Montar() + Calcular() + Persistir.
    ///
    /// Modelo de lancamento:
    ///  - qualquer campo fiscal do item aceita substituicao manual;
    ///  - informado identico ao sugerido nao fica salvo como substituicao.
    /// </summary>
    public partial class Nota_Fiscal_Propria_Inclusao : ClasseBaseConexao, IVenda_Duplicatas_Edicao
    {
        // --- Documento de entrada unico (01/...Inclusao_Nota) ---

        /* Cobrança da nota de saída própria: plano de cobrança escolhido, palavras-chave
         * (cadastro de Tipo de Pagamento de Cobrança) e o que o motor de fatura gerar. */
        private BriveVan.Negocios.Fiscal.Impostos.Calculo_Tributario myCalculo;
        /// <summary>
        /// Null until Calcular succeeds, and reset to null by _Invalidar_Calculo.
        /// </summary>
        private Nota_Fiscal_Propria_Recalculo.Totais myTotais;
        private HashSet<string> myCFOPs_Faturamento;     /* CFOP do cadastro: base do cobrar total */
        private List<Tipo_Pagamento_Cobranca> myTipos_Cobranca;
        private bool myTipos_Restritos;
        private string myCliente_Cobranca;

        /* Código Financeiro de venda das tabelas Seller: chave guardada em campo
         * Valor de Nota_Fiscal_Propria_Cobranca, nunca id fixo por cliente. */
        private const string cntSELLER_CODFIN_EMISSAO = "SELLER_CODFIN_EMISSAO";

        private BriveVan.Objetos.clsNota_Fiscal_Propria myDados;
        private bool myIndicador_Consumidor_Final_Gravado;
        private BriveVan.Negocios.Vendas.Venda_Formacao_Preco myFormacao;
        private string myFormacao_Chave;

        public System.Exception Definir_Espelho_Acerto(string sEspelho, string sNome) {
            // The problem is returned as an informative exception, not thrown. A null return means
            // the mirror was stored.
            if (!Acerto_Devolucao.Aplicavel)
                return new CALTARIX.Exceptions.MensagemInformativa_Exception(
                    "Esta nota não tem acerto de devolução.");
            // Null becomes empty and both values are trimmed. The result is stored only when the
            // return adjustment applies.
            Acerto_Devolucao.Espelho = (sEspelho ?? string.Empty).Trim();
            Acerto_Devolucao.Espelho_Nome = (sNome ?? string.Empty).Trim();
            return null;
        }

        /// <summary>
        /// Errors are returned, not thrown. dTotal is 0 whenever the method returns early or fails.
        /// </summary>
        public System.Exception Recebimento_Caixa_Pendente(out decimal dTotal) {
            dTotal = 0;
            try {
                // With no billing, or billing without installments, the pending cash total is 0
                // and nothing is prepared. Parcelas is not read when Cobranca_Aplicavel is false.
                if (!Cobranca_Aplicavel || myCobranca.Parcelas.Count == 0) return null;
                Titulos_Nota objTitulos = new Titulos_Nota(mySessao, myConexao);
                Titulos_Nota.Configuracao objConfig = _Configuracao_Titulos(objTitulos);
                var lstParcelas = _Parcelas_Titulos();
                // Preparation runs before Total_Caixa, which reads the same installment list after
                // Preparar.
                objTitulos.Preparar(objConfig, lstParcelas);
                dTotal = Titulos_Nota.Total_Caixa(lstParcelas);
                return null;
            } catch (System.Exception ex) {
                return ex;
            }
        }

        // --- Documento de entrada unico: cabecalho + calculo + impostos
        // substituidos + totais + diferencas. ---

        public bool Calculado => myCalculo != null;

        /// <summary>Calculo vigente (null ate ser calculado ou apos alteracao de entrada).</summary>
        public BriveVan.Negocios.Fiscal.Impostos.Calculo_Tributario Calculo => myCalculo;

        /// <summary>Totais do documento pelo dicionario unico (01/Nota_Fiscal_Propria_Motor).</summary>
        public Nota_Fiscal_Propria_Recalculo.Totais Totais => myTotais;

        /// <summary>Natureza de operacao derivada pelo dicionario unico so apos o calculo.</summary>
        public string Natureza_Operacao => myNatureza_Operacao;

        /// <summary>Diferencas informado x sugerido por linha e imposto, vigentes apos o ultimo calculo.</summary>
        public IReadOnlyList<Divergencia> Divergencias => myDivergencias;

        /// <summary>
        /// Copia o valor final do calculo para as propriedades fixas da nota.
        /// </summary>
        private void _Atualizar_Totais_Dados() {
            BriveVan.Objetos.clsNota_Fiscal_Propria objDados = myDados;
            BriveVan.Negocios.Fiscal.Impostos.Calculo_Tributario objCalculo = myCalculo;
            // Does nothing before the first successful calculation or without invoice data. The
            // invoice's fixed totals then keep their earlier values.
            if (objDados == null || objCalculo == null) return;
            // Lines with no Calculo are left out of the per-line sums below. The other totals come
            // from the document.
            var lstLinhas = myItens.Where(i => i.Calculo != null)
                                   .Select(i => i.Calculo).ToList();
            objDados.Total_Nota = objCalculo.Total_Nota;
            objDados.Total_Frete = objCalculo.Total_Frete;
            objDados.Total_Seguro = objCalculo.Total_Seguro;
            objDados.Total_Despesas_Acessorias = objCalculo.Total_Despesas_Acessorias;
            objDados.Total_Desconto = objCalculo.Total_Desconto;
            objDados.ICMS_Valor_Base = objCalculo.Base_ICMS_Valor;
            objDados.ICMS_Valor = objCalculo.ICMS_Valor;
            objDados.ICMS_ST_Valor_Base = objCalculo.Base_ICMS_ST_Valor;
            objDados.ICMS_ST_Valor = objCalculo.ICMS_ST_Valor;
            objDados.ICMS_vFCPST = objCalculo.ICMS_FCPST_Valor;
            /* FCP e base do FCP-ST somados por linha. */
            objDados.ICMS_vBCFCP = lstLinhas.Sum(i => i.Saida_ICMS_vBCFCP);
            objDados.ICMS_vFCP = lstLinhas.Sum(i => i.Saida_ICMS_vFCP);
            objDados.ICMS_vBCFCPST = lstLinhas.Sum(i => i.Saida_ICMS_vBCFCPST);
            /* DIFAL pela partilha do calculo. */
            objDados.DIFAL_vFCPUFDest = objCalculo.Partilha_vFCPUFDest;
            objDados.DIFAL_vICMSUFDest = objCalculo.Partilha_vICMSUFDest;
            objDados.DIFAL_vICMSUFRemet = objCalculo.Partilha_vICMSUFRemet;
            objDados.IPI_Valor = objCalculo.IPI_Valor;
            objDados.IPI_Devolvido = objCalculo.IPI_Devolvido_Valor;
            objDados.ISSQN_Valor = objCalculo.ISS_Valor;
            objDados.PIS_Valor_Base = objCalculo.Base_PIS_Valor;
            objDados.PIS_Valor = objCalculo.PIS_Valor;
            objDados.COFINS_Valor_Base = objCalculo.Base_COFINS_Valor;
            objDados.COFINS_Valor = objCalculo.COFINS_Valor;
            objDados.IBSCBS_Valor_Base = objCalculo.IBSCBS_vBC;
            /* IBS UF/Municipio somados por linha. */
            objDados.IBS_UF_Valor = lstLinhas.Sum(i => i.Saida_IBSCBS_vIBSUF);
            objDados.IBS_Municipio_Valor = lstLinhas.Sum(i => i.Saida_IBSCBS_vIBSMun);
            objDados.CBS_Valor = objCalculo.IBSCBS_vCBS;
            /* Indicador de retencao do cliente vindo do cabecalho da inclusao. */
            objDados.Cliente_Retem_ISSQN = myCabecalho.Retem_ISSQN;
            objDados.Natureza_Operacao = myNatureza_Operacao;
        }

        /// <summary>
        /// Per-item Sugerido is cleared too, so Valor_Campo returns empty for every line until a
        /// new first pass runs.
        /// </summary>
        private void _Invalidar_Calculo() {
            myCalculo = null;
            myTotais = null;
            myNatureza_Operacao = string.Empty;
            myDivergencias.Clear();
            // Every item is reset. Items are never removed here, so Informados overrides survive
            // invalidation and are applied again on the next Calcular.
            foreach (Item_Nota objItem in myItens) {
                objItem.Calculo = null;
                objItem.Sugerido = null;
            }
        }

        /// <summary>
        /// Calcula o documento: sugerido por linha livre, descarte das substituicoes iguais
        /// ao sugerido, segunda passada com as substituicoes restantes, divergencias,
        /// natureza a partir do resultado e totais pelo dicionario.
        /// </summary>
        public System.Exception Calcular() {
            try {
                // Clears any previous result first, so every early return below leaves Calculado
                // false and no stale totals, nature or divergences.
                _Invalidar_Calculo();
                // Both passes read from the database through this connection, so an unopened
                // connection ends the calculation before any pass.
                if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception(
                        "Não há conexão aberta para calcular a nota.");
                if (!myContexto.Filial_Existe)
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception(
                        "Informe a filial da nota antes de calcular.");
                if (!myContexto.Movimento_Existe)
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception(
                        "Informe o tipo de movimento da nota antes de calcular.");
                if (myItens.Count == 0)
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception(
                        "A nota não tem itens para calcular.");
                // An item with an empty product stops the calculation. The message names the first
                // such item by Sequencia.
                Item_Nota objItemSemProduto = myItens.FirstOrDefault(i => i.Produto == string.Empty);
                if (objItemSemProduto != null)
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception(
                        $"O item {objItemSemProduto.Sequencia} está sem produto.");

                /* 1a passada: sugerido puro (com movimento), sem substituicao de tributo. */
                BriveVan.Negocios.Fiscal.Impostos.Calculo_Tributario objSugerido =
                    _Calcular_Passada(bInformados: false);

                /* Descarta as substituicoes iguais ao sugerido. */
                foreach (Item_Nota objItemReset in myItens)
                    _Descartar_Informados_Iguais(objItemReset);
                /* 2a passada so quando ainda resta substituicao apos descartar as iguais ao
                 * sugerido; sem nenhuma, o proprio sugerido eh o calculo vigente. */
                BriveVan.Negocios.Fiscal.Impostos.Calculo_Tributario objFinal = objSugerido;
                // Overrides left after the discard need a second pass. Without any, the first-pass
                // document becomes the final one as it is.
                if (myItens.Any(i => i.Informados.Count > 0)) {
                    objFinal = _Calcular_Passada(bInformados: true);
                } else {
                    // Calculo must be set in both branches. The divergences, the nature and
                    // _Atualizar_Totais_Dados all read item.Calculo, not Sugerido.
                    foreach (Item_Nota objItemSemInformado in myItens)
                        objItemSemInformado.Calculo = objItemSemInformado.Sugerido;
                }
                /* Divergencias x sugerido, por campo informado de cada linha. */
                foreach (Item_Nota objItemDiv in myItens) {
                    foreach (var objInformadoDiv in objItemDiv.Informados) {
                        // One entry per override that survived the discard, so overrides equal to
                        // the suggestion are never reported. Sugerido comes from the first pass
                        // and Final from the vigente calculation.
                        myDivergencias.Add(new Divergencia {
                            Sequencia = objItemDiv.Sequencia, Produto = objItemDiv.Produto,
                            Campo = objInformadoDiv.Key,
                            Sugerido = Valor_Campo(objItemDiv.Sugerido, objInformadoDiv.Key),
                            Informado = _Texto(objInformadoDiv.Value),
                            Final = Valor_Campo(objItemDiv.Calculo, objInformadoDiv.Key)});
                    }
                }
                /* Natureza pelo dicionario unico, sobre o resultado ja calculado. */
                string[] arrCFOPs = {myContexto.Movimento_CFOP_Interno,
                                     myContexto.Movimento_CFOP_Interestadual,
                                     myContexto.Movimento_CFOP_Exterior};
                // Runs after every item has Calculo, because the nature is derived from the
                // calculated lines, not from the header alone.
                myNatureza_Operacao = Nota_Fiscal_Propria_Motor.Natureza_Operacao(
                    arrCFOPs, myContexto.Movimento_Natureza,
                    myItens.Select(i => i.Calculo));
                // Order matters here. myNatureza_Operacao must be set before
                // _Atualizar_Totais_Dados copies it, and myCalculo before that call, which returns
                // early when it is null.
                myTotais = Nota_Fiscal_Propria_Motor.Totais(objFinal);
                myCalculo = objFinal;
                _Atualizar_Totais_Dados();
                /* Cobranca recalculada a cada calculo. */
                _Atualizar_Cobranca();
                return null;
            } catch (System.Exception ex) {
                // Invalidates again on failure. A pass that threw part way may already have set
                // Sugerido or Calculo on some items, and those must not stay visible.
                _Invalidar_Calculo();
                return ex;
            }
        }

        /// <summary>
        /// Each call builds a new document and a new per-item calculation, so the first and second
        /// passes share no state. bInformados chooses whether the result lands in Calculo or
        /// Sugerido.
        /// </summary>
        private BriveVan.Negocios.Fiscal.Impostos.Calculo_Tributario _Calcular_Passada(
                bool bInformados) {
            BriveVan.Objetos.clsFilial objFilial;
            BriveVan.Objetos.clsTipo_Movimento objMovimento;
            var objDoc = Nota_Fiscal_Propria_Motor.Montar(
                mySessao, myConexao,
                new Nota_Fiscal_Propria_Motor.Cabecalho {
                    Filial = myCabecalho.Filial, UF_Filial = myContexto.UF_Filial,
                    Tipo_Movimento = myCabecalho.Tipo_Movimento,
                    UF_Destino = myCabecalho.UF_Destino,
                    Consumidor_Final = myCabecalho.Consumidor_Final,
                    Simples_Nacional = myCabecalho.Simples_Nacional,
                    Retem_ISSQN = myCabecalho.Retem_ISSQN,
                    SUFRAMA = myCabecalho.SUFRAMA,
                    Frete = myCabecalho.Frete, Seguro = myCabecalho.Seguro,
                    Despesas = myCabecalho.Despesas_Acessorias,
                    Desconto = myCabecalho.Desconto, Emissao = myCabecalho.Emissao,
                    /* IPI do item como despesa: so nota de devolucao, onde o cabecalho dita. */
                    IPI_Em_Despesas = myCabecalho.IPI_Devolucao ==
                                      Nota_Fiscal_Propria_Recalculo.eIPI_Devolucao.Despesas_Acessorias
                                      && myContexto.Devolucao
                },
                out objFilial, out objMovimento);
            foreach (Item_Nota objItem in myItens) {
                // The product is identified only by its key. The per-item calculation is given the
                // session and connection to resolve the rest.
                var objProduto = new clsProduto(mySessao, myConexao);
                objProduto.Pkey = objItem.Produto;
                var objCalc = new BriveVan.Negocios.Fiscal.Impostos.Calculo_Tributario_Item(
                    objProduto, mySessao, myConexao);
                objCalc.Quantidade = objItem.Quantidade;
                objCalc.Unitario = objItem.Unitario;
                objCalc.Soma_No_Total_NF = objItem.Soma_No_Total_NF;
                /* Percentual/valor do IPI devolvido da linha. */
                objCalc.IPI_pDevol = objItem.IPI_pDevol;
                objCalc.IPI_vIPIDevol = objItem.IPI_vIPIDevol;
                if (bInformados) {
                    /* Aplica as substituicoes informadas da linha. */
                    foreach (var objParBase in objItem.Informados) {
                        // CFOP is the only override applied together with a second value, the
                        // line's informed nature.
                        if (objParBase.Key == BriveVan.Negocios.Fiscal.Impostos
                                              .Calculo_Tributario_Item.eCampo_Informado.CFOP) {
                            /* CFOP informado com a natureza informada da linha. */
                            objCalc.Informar_CFOP(
                                Convert.ToString(objParBase.Value), objItem.CFOP_Natureza_Informada);
                        } else if (Item_Nota.Campo_Eh_Decimal(objParBase.Key)) {
                            // Convert.ToDecimal throws when the stored value cannot be converted.
                            // Calcular catches that and invalidates the whole calculation.
                            objCalc.Informar(objParBase.Key, Convert.ToDecimal(objParBase.Value));
                        } else {
                            objCalc.Informar(objParBase.Key, Convert.ToString(objParBase.Value));
                        }
                    }
                    objItem.Calculo = objCalc;
                } else {
                    objItem.Sugerido = objCalc;
                }
                // Items join the document in myItens order, which is also the order in which
                // _Fixar reads them back.
                objDoc.Adicionar_Item(objCalc);
            }
            // Runs once, after every item has been added, so document-level apportionment sees all
            // lines.
            objDoc.Calcular(true, true, objFilial, objMovimento);
            /* Le os valores de saida de cada linha da passada. */
            foreach (Item_Nota objItem in myItens)
                _Fixar(bInformados ? objItem.Calculo : objItem.Sugerido);
            return objDoc;
        }

        /// <summary>
        /// Remove substituicao que virou igual ao sugerido. Caso especial: o CFOP, ao bater
        /// por igualdade de campo, exige tambem que a natureza do sugerido seja a natureza
        /// informada na linha: CFOP igual + natureza divergente = CFOP da linha salvo.
        /// </summary>
        private void _Descartar_Informados_Iguais(Item_Nota item) {
            // Loops over a copy so Remover_Informado can change Informados without breaking this
            // enumeration.
            foreach (var par in item.Informados.ToList()) {
                if (par.Key == BriveVan.Negocios.Fiscal.Impostos
                                .Calculo_Tributario_Item.eCampo_Informado.CFOP) {
                    // The CFOP override is dropped only if the CFOP text matches and the suggested
                    // nature, trimmed, equals the informed nature exactly. The comparison is
                    // ordinal, and the informed side is not trimmed, so a difference in case or a
                    // trailing space keeps the override.
                    if (Valor_Campo(item.Sugerido, par.Key) == _Texto(par.Value)
                        && string.Equals((item.Sugerido.CFOP_Natureza_Operacao ?? string.Empty).Trim(),
                                         item.CFOP_Natureza_Informada, StringComparison.Ordinal))
                        item.Remover_Informado(par.Key);
                } else if (Valor_Campo(item.Sugerido, par.Key) == _Texto(par.Value)) {
                    item.Remover_Informado(par.Key);
                }
            }
        }

        /// <summary>
        /// Le os valores de saida da linha (bases e valores de ICMS, ICMS-ST, IPI, PIS,
        /// COFINS e ISS) logo apos o calculo.
        /// </summary>
        private static void _Fixar(BriveVan.Negocios.Fiscal.Impostos.Calculo_Tributario_Item x) {
            decimal dGlob_ST = x.Saida_ICMS_BC_ST_Valor;
            decimal dGlob_Proprio = x.Saida_ICMS_BC_Valor + x.Saida_ICMS_Valor
                                    + x.Saida_ICMS_ST_Valor + x.Saida_IPI_Valor
                                    + x.Saida_PIS_Valor + x.Saida_COFINS_Valor + x.Saida_ISS_Valor;
        }

        /// <summary>Valor da linha, por campo informado, no mesmo formato do informado.</summary>
        public static string Valor_Campo(Fiscal.Impostos.Calculo_Tributario_Item x,
                Fiscal.Impostos.Calculo_Tributario_Item.eCampo_Informado campo) {
            // A line without a calculation yields empty text. It therefore compares equal only to
            // an override whose text is also empty.
            if (x == null) return string.Empty;
            switch (campo) {
                case Fiscal.Impostos.Calculo_Tributario_Item.eCampo_Informado.ICMS_Aliquota:
                    return _Texto(x.ICMS_Aliquota);
                case Fiscal.Impostos.Calculo_Tributario_Item.eCampo_Informado.ICMS_BaseCalculo_Aliquota:
                    return _Texto(x.ICMS_BaseCalculo_Aliquota);
                // IVA: cotejo com a aliquota original.
                case Fiscal.Impostos.Calculo_Tributario_Item.eCampo_Informado.IVA_Aliquota:
                    return _Texto(x.IVA_Aliquota_Original);
                case Fiscal.Impostos.Calculo_Tributario_Item.eCampo_Informado.CST_Origem:
                    return _Texto(x.CST_Origem);
                case Fiscal.Impostos.Calculo_Tributario_Item.eCampo_Informado.CST_ICMS:
                    return _Texto(x.CST_ICMS);
                case Fiscal.Impostos.Calculo_Tributario_Item.eCampo_Informado.CSOSN:
                    return _Texto(x.CSOSN);
                case Fiscal.Impostos.Calculo_Tributario_Item.eCampo_Informado.IPI_Aliquota:
                    return _Texto(x.IPI_Aliquota);
                case Fiscal.Impostos.Calculo_Tributario_Item.eCampo_Informado.CST_IPI:
                    return _Texto(x.CST_IPI);
                case Fiscal.Impostos.Calculo_Tributario_Item.eCampo_Informado.CENQ_IPI:
                    return _Texto(x.CENQ_IPI);
                case Fiscal.Impostos.Calculo_Tributario_Item.eCampo_Informado.ISS_Aliquota:
                    return _Texto(x.ISS_Aliquota);
                case Fiscal.Impostos.Calculo_Tributario_Item.eCampo_Informado.PIS_Aliquota:
                    return _Texto(x.PIS_Aliquota);
                case Fiscal.Impostos.Calculo_Tributario_Item.eCampo_Informado.CST_PIS:
                    return _Texto(x.CST_PIS);
                case Fiscal.Impostos.Calculo_Tributario_Item.eCampo_Informado.COFINS_Aliquota:
                    return _Texto(x.COFINS_Aliquota);
                case Fiscal.Impostos.Calculo_Tributario_Item.eCampo_Informado.CST_COFINS:
                    return _Texto(x.CST_COFINS);
                case Fiscal.Impostos.Calculo_Tributario_Item.eCampo_Informado.CFOP:
                    return _Texto(x.CFOP);
                case Fiscal.Impostos.Calculo_Tributario_Item.eCampo_Informado.cBenef:
                    return _Texto(x.cBenef);
                /* IBS/CBS como substituição. */
                case Fiscal.Impostos.Calculo_Tributario_Item.eCampo_Informado.IBSCBS_CST:
                    return _Texto(x.IBSCBS_CST);
                case Fiscal.Impostos.Calculo_Tributario_Item.eCampo_Informado.IBSCBS_cClassTrib:
                    return _Texto(x.IBSCBS_cClassTrib);
                // Totais de saida da linha (Saida_*): base e valor de cada tributo.
                case Fiscal.Impostos.Calculo_Tributario_Item.eCampo_Informado.ICMS_Base:
                    return _Texto(x.Saida_ICMS_BC_Valor);
                case Fiscal.Impostos.Calculo_Tributario_Item.eCampo_Informado.ICMS_Valor:
                    return _Texto(x.Saida_ICMS_Valor);
                case Fiscal.Impostos.Calculo_Tributario_Item.eCampo_Informado.ICMS_vBCFCP:
                    return _Texto(x.Saida_ICMS_vBCFCP);
                case Fiscal.Impostos.Calculo_Tributario_Item.eCampo_Informado.ICMS_vFCP:
                    return _Texto(x.Saida_ICMS_vFCP);
                case Fiscal.Impostos.Calculo_Tributario_Item.eCampo_Informado.ICMS_ST_Base:
                    return _Texto(x.Saida_ICMS_BC_ST_Valor);
                case Fiscal.Impostos.Calculo_Tributario_Item.eCampo_Informado.ICMS_ST_Valor:
                    return _Texto(x.Saida_ICMS_ST_Valor);
                case Fiscal.Impostos.Calculo_Tributario_Item.eCampo_Informado.ICMS_vBCFCPST:
                    return _Texto(x.Saida_ICMS_vBCFCPST);
                case Fiscal.Impostos.Calculo_Tributario_Item.eCampo_Informado.ICMS_vFCPST:
                    return _Texto(x.Saida_ICMS_vFCPST);
                case Fiscal.Impostos.Calculo_Tributario_Item.eCampo_Informado.IPI_Base:
                    return _Texto(x.Saida_IPI_BC_Valor);
                case Fiscal.Impostos.Calculo_Tributario_Item.eCampo_Informado.IPI_Valor:
                    return _Texto(x.Saida_IPI_Valor);
                case Fiscal.Impostos.Calculo_Tributario_Item.eCampo_Informado.PIS_Base:
                    return _Texto(x.Saida_PIS_BC_Valor);
                case Fiscal.Impostos.Calculo_Tributario_Item.eCampo_Informado.PIS_Valor:
                    return _Texto(x.Saida_PIS_Valor);
                case Fiscal.Impostos.Calculo_Tributario_Item.eCampo_Informado.COFINS_Base:
                    return _Texto(x.Saida_COFINS_BC_Valor);
                case Fiscal.Impostos.Calculo_Tributario_Item.eCampo_Informado.COFINS_Valor:
                    return _Texto(x.Saida_COFINS_Valor);
                case Fiscal.Impostos.Calculo_Tributario_Item.eCampo_Informado.ISS_Base:
                    return _Texto(x.Saida_ISS_BC_Valor);
                case Fiscal.Impostos.Calculo_Tributario_Item.eCampo_Informado.ISS_Valor:
                    return _Texto(x.Saida_ISS_Valor);
                /* IBS/CBS de saída: comparáveis ao sugerido. */
                case Fiscal.Impostos.Calculo_Tributario_Item.eCampo_Informado.IBSCBS_Base:
                    return _Texto(x.Saida_IBSCBS_vBC);
                case Fiscal.Impostos.Calculo_Tributario_Item.eCampo_Informado.IBSCBS_vIBSUF:
                    return _Texto(x.Saida_IBSCBS_vIBSUF);
                case Fiscal.Impostos.Calculo_Tributario_Item.eCampo_Informado.IBSCBS_vIBSMun:
                    return _Texto(x.Saida_IBSCBS_vIBSMun);
                case Fiscal.Impostos.Calculo_Tributario_Item.eCampo_Informado.IBSCBS_vCBS:
                    return _Texto(x.Saida_IBSCBS_vCBS);
                // A field not listed here also yields empty text. An override of such a field is
                // discarded only when its own text is empty, and its divergence shows empty
                // Sugerido and Final.
                default:
                    return string.Empty;
            }
        }
    }
}
