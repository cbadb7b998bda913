using System;
using System.Linq;
using System.Collections.Generic;
using CALTARIX;
using CALTARIX.IO;
using CALTARIX.NFe;
using CALTARIX.NFe.Schemas;
using Sefaz = CALTARIX.NFe.Schemas;
using CALTARIX.Bancario;
using CALTARIX.Bancario.BB;
using CALTARIX.Exceptions;
using CALTARIX.Bancario.OFX;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Negocios.Fiscal.Impostos;
using CALTARIX.Extensions;
using BriveVan.Negocios.Vendas;
namespace BriveVan.Negocios.Vendas
{
    /// <summary>
    /// Cálculo dos totais e impostos da venda, com arredondamento
    /// </summary>
    public class Venda_Calculo : ClasseBaseConexao
    {


        /// <summary>
        /// ID da filial
        /// </summary>
        public string Filial_ID { get; set; } = string.Empty;
        /// <summary>
        /// ID do tipo de movimento
        /// </summary>
        public string Tipo_Movimento_ID { get; set; } = string.Empty;
        /// <summary>
        /// ID do cliente
        /// </summary>
        public string Cliente_ID { get; set; } = string.Empty;

        /// <summary>
        /// Itens da venda
        /// </summary>
        public List<Venda_Calculo_Item> Itens { get; private set; } = new List<Venda_Calculo_Item>();

        /// <summary>
        /// Total de frete da venda
        /// </summary>
        public decimal Frete { get; set; }
        /// <summary>
        /// Total de despesas acessórias da venda
        /// </summary>
        public decimal Despesas_Acessorias { get; set; }
        /// <summary>
        /// Total de seguro da venda
        /// </summary>
        public decimal Seguro { get; set; }
        /// <summary>
        /// Total de desconto da venda
        /// </summary>
        public decimal Desconto { get; set; }

        /// <summary>
        /// Regras de arredondamento da venda
        /// </summary>
        public Venda_Arredondamento Arredondamento { get; set; }

        /// <summary>
        /// Se os dados foram calculados por este objeto
        /// </summary>
        public bool Calculado { get; private set; }
        /// <summary>
        /// Total dos produtos
        /// </summary>
        public decimal Total_Produtos { get; private set; }
        /// <summary>
        /// Total dos serviços
        /// </summary>
        public decimal Total_Servicos { get; private set; }
        /// <summary>
        /// Total do ICMS
        /// </summary>
        public decimal ICMS_Valor { get; private set; }
        /// <summary>
        /// Total do ICMS ST
        /// </summary>
        public decimal ICMS_ST_Valor { get; private set; }
        /// <summary>
        /// Total do IPI
        /// </summary>
        public decimal IPI_Valor { get; private set;}
        /// <summary>
        /// Total do PIS
        /// </summary>
        public decimal PIS_Valor { get; private set; }
        /// <summary>
        /// Total do COFINS
        /// </summary>
        public decimal COFINS_Valor { get; private set; }
        /// <summary>
        /// Total do ISS
        /// </summary>
        public decimal ISS_Valor { get; private set; }
        /// <summary>
        /// Total do ISS Retido
        /// </summary>
        public decimal ISS_Retido_Valor { get; private set; }
        /// <summary>
        /// Total do IBS
        /// </summary>
        public decimal IBS_Valor { get; private set; }
        /// <summary>
        /// Total do CBS
        /// </summary>
        public decimal CBS_Valor { get; private set; }
        /// <summary>
        /// Total do ICMS FCP ST
        /// </summary>
        public decimal ICMS_FCPST_Valor { get; private set; }
        /// <summary>
        /// Total do DIFAL
        /// </summary>
        public decimal DIFAL_Valor { get; private set; }
        /// <summary>
        /// Total da nota
        /// </summary>
        public decimal Total { get; private set; }

        /// <summary>
        /// Total da nota deduzindo os valores retidos
        /// </summary>
        public decimal Total_Liquido_Retencao { get; private set; }

        /// <summary>
        /// Construtor
        /// </summary>
        /// <param name="objSessao"></param>
        /// <param name="objConexao"></param>
        public Venda_Calculo(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {

        }

        /// <summary>
        /// Adicionar item
        /// </summary>
        /// <param name="sProduto_ID">ID do produto/serviço</param>
        /// <param name="dQuantidade">Quantidade</param>
        /// <param name="dUnitario">Valor unitário</param>
        /// <param name="origem">Objeto de origem para assosiar com o item calculado</param>
        /// <returns></returns>
        public Venda_Calculo_Item Adicionar_Item(string sProduto_ID, decimal dQuantidade, decimal dUnitario, object origem = null)
        {
            // The caller's values are stored as given. Calcular rounds Quantidade and Unitario in
            // place on every run, so the object returned here changes with each calculation.
            Venda_Calculo_Item objItem = new Venda_Calculo_Item()
            {
                Produto_ID = sProduto_ID,
                Quantidade = dQuantidade,
                Unitario = dUnitario,
                Origem = origem,
            };
            // Items are only ever appended, and order is kept. Adding the same product twice gives
            // two separate items.
            Itens.Add(objItem);
            return objItem;
        }

        /// <summary>
        /// Calcular totais da venda
        /// </summary>
        public Exception Calcular()
        {
            // Errors are returned, not thrown. Null means success, and any exception from loading
            // or tax calculation comes back as the return value with Calculado left false.
            try
            {
                // Cleared first so that a validation failure or exception below leaves Calculado
                // false. These early returns do not clear items or totals from an earlier run.
                this.Calculado = false;

                // All three IDs are required even when no item has a product, because these checks
                // run before the items are looked at.
                if (Filial_ID.IsNullOrWhiteSpace())
                    return new MensagemInformativa_Exception("Informe a filial para calcular os impostos");

                if (Tipo_Movimento_ID.IsNullOrWhiteSpace())
                    return new MensagemInformativa_Exception("Informe o tipo de movimento para calcular os impostos");

                if (Cliente_ID.IsNullOrWhiteSpace())
                    return new MensagemInformativa_Exception("Informe o cliente para calcular os impostos");

                // cria objeto para calcular impostos
                Fiscal.Impostos.Calculo_Tributario objCalculo = new Fiscal.Impostos.Calculo_Tributario(mySessao, myConexao)
                {
                    Total_Frete = this.Frete,
                    Total_Despesas_Acessorias = this.Despesas_Acessorias,
                    Total_Seguro = this.Seguro,
                    Total_Desconto = this.Desconto,
                };

                // carrega padrão de arredondamento se não foi carregado manualmente
                if (Arredondamento == null)
                    Arredondamento = Venda_Arredondamento.Carregar(myConexao);

                // passa os ítens para o objeto de cálculo
                var lstItens = new List<KeyValuePair<Venda_Calculo_Item, Calculo_Tributario_Item>>();

                // calcula o total de produtos de serviços antes de calcular os impostos, já que considera
                // apenas os ítens com produto/serviço lançados
                decimal dTotal_Produtos = 0;

                // Every item is reset and rounded, with or without product, so item outputs from a
                // previous call never survive a recalculation.
                foreach (var i in Itens)
                {
                    // zera todos os campos de saída
                    _Limpar_Saidas(i);

                    // aplica o arredondamento nos campos de entrada
                    i.Quantidade = Arredondamento.Quantidade(i.Quantidade);
                    // Quantity and unit price are overwritten with their rounded values. The item
                    // total below is derived from the rounded pair, not from the caller's raw
                    // figures.
                    i.Unitario = Arredondamento.Unitario(i.Unitario);
                    // Must come after _Limpar_Saidas, which sets Total to zero.
                    i.Total = Arredondamento.Total_Item(i.Quantidade, i.Unitario);

                    // item sem produto não entra no cálculo dos impostos
                    if (i.Produto_ID.IsNullOrWhiteSpace())
                    {
                        // Items without product get no taxes and no share of freight, insurance,
                        // extra costs or discount, because only items sent to the tax calculation
                        // take part in the spreading. Their totals are added to Total_Produtos and
                        // Total at the end, and their Calculado stays false.
                        dTotal_Produtos += i.Total;
                        continue;
                    }

                    // busca o produto na base
                    clsProduto objProduto = new clsProduto(mySessao, myConexao) 
                    { 
                        Pkey = i.Produto_ID,
                    };

                    // passa o item para o cálculo
                    var objCalculo_Item = new Fiscal.Impostos.Calculo_Tributario_Item(objProduto, mySessao, myConexao)
                    {
                        Quantidade = i.Quantidade,
                        Unitario = i.Unitario,
                    };
                    // Freight, insurance, extra costs and discount given to objCalculo are spread
                    // only over the items added here.
                    objCalculo.Adicionar_Item(objCalculo_Item);
                    // The pair links each sale item to its tax item so the results can be copied
                    // back after the calculation.
                    lstItens.Add(new KeyValuePair<Venda_Calculo_Item, Calculo_Tributario_Item>(i, objCalculo_Item));
                }

                // caso algum item tenha sido passado para o cálculo
                if (lstItens.Count > 0)
                {
                    // carrega dados que complementam o produto
                    clsFilial objFilial = new clsFilial(mySessao, myConexao) 
                    { 
                        ID = Filial_ID 
                    };
                    // Filial, movement type and client are built only when at least one item goes
                    // to the tax calculation.
                    clsTipo_Movimento objTipo_Movimento = new clsTipo_Movimento(mySessao, myConexao) 
                    { 
                        Pkey = Tipo_Movimento_ID 
                    };
                    clsCliente objCliente = new clsCliente(mySessao, myConexao) 
                    { 
                        ID = Cliente_ID 
                    };

                    // calcula os impostos
                    objCalculo.Calcular(
                        bReajustar_ICMS: true, 
                        bReajustar_PIS_COFINS: true, 
                        filial: objFilial, 
                        tipo_movimento: objTipo_Movimento, 
                        cliente: objCliente);
                }

                // carrega os dados de cada item na estrutura interna
                foreach (var i in lstItens)
                    _Ler_Item(i.Key, i.Value);

                // carrega os valores totais
                if (lstItens.Count > 0)
                {
                    // carrega os valores totais retornados
                    Total_Produtos = objCalculo.Total_Produto;
                    // Items without product are never counted as services; they are added to
                    // Total_Produtos further down.
                    Total_Servicos = objCalculo.Total_Servico;
                    ICMS_Valor = objCalculo.ICMS_Valor;
                    // Summed from the items because each item value already includes FCP ST and is
                    // rounded per item, so it can differ from the calculator's own ST total.
                    ICMS_ST_Valor = lstItens.Sum(p => p.Key.ICMS_ST_Valor);
                    IPI_Valor = objCalculo.IPI_Valor;
                    PIS_Valor = objCalculo.PIS_Valor;
                    COFINS_Valor = objCalculo.COFINS_Valor;
                    ISS_Valor = objCalculo.ISS_Valor;
                    ISS_Retido_Valor = objCalculo.ISS_Valor_Retido_Fonte;
                    IBS_Valor = objCalculo.IBSCBS_vIBS;
                    CBS_Valor = objCalculo.IBSCBS_vCBS;
                    // FCP ST is also contained in ICMS_ST_Valor, so these two totals overlap and
                    // must not be added together.
                    ICMS_FCPST_Valor = lstItens.Sum(p => p.Key.Tributos.ICMS_FCPST_Valor);
                    // The DIFAL total includes the destination FCP share, adding DIFAL_Valor and
                    // DIFAL_FCP_Valor for each item.
                    DIFAL_Valor = lstItens.Sum(p => p.Key.Tributos.DIFAL_Valor + p.Key.Tributos.DIFAL_FCP_Valor);

                    // ajusta o total da nota com a diferença entre o ICMS ST somado nos itens e o retornado pelo cálculo
                    decimal dICMS_ST_Dif = ICMS_ST_Valor - (objCalculo.ICMS_ST_Valor + objCalculo.ICMS_FCPST_Valor);
                    // dICMS_ST_Dif is the gap between the per-item ST sum and the calculator's ST
                    // plus FCP ST. For example, items summing 10.02 against a calculated 10.00 add
                    // 0.02 to the note total.
                    Total = objCalculo.Total_Nota + dICMS_ST_Dif;
                    // The same gap is applied here so the net total stays consistent with Total.
                    Total_Liquido_Retencao = objCalculo.Total_Nota_Liquido_Retencao + dICMS_ST_Dif;
                }
                else
                {
                    // zera todos os campos principais
                    _Zerar_Totais();

                    // apura o total manualmente
                    Total = Frete + Despesas_Acessorias + Seguro - Desconto;
                    // sem itens calculados, o total líquido é igual ao total
                    Total_Liquido_Retencao = Total;
                }

                // adiciona o total dos itens sem produto
                Total_Produtos += dTotal_Produtos;
                // Only Total and Total_Liquido_Retencao are rounded here; Total_Produtos and the
                // tax totals keep their values as summed or returned. With no product item, Frete
                // 10 and Desconto 3 plus loose items of 5 give Total 12. That branch has no floor
                // at zero, so a discount larger than the other amounts gives a negative total.
                Total = Venda_Arredondamento.Valor(Total + dTotal_Produtos);
                Total_Liquido_Retencao = Venda_Arredondamento.Valor(Total_Liquido_Retencao + dTotal_Produtos);

                // sinaliza que o cálculo foi feito
                this.Calculado = true;

                // retorna nulo indicando que não ocorreu erro durante o cálculo
                return null;
            }
            catch (Exception ex)
            {
                // retorna a exceção para ser melhor tratada pela rotina que chama o objeto
                return ex;
            }
        }

        /// <summary>
        /// Carrega os dados de um item na estrutura interna do item de saída
        /// </summary>
        /// <param name="item">Item de saída</param>
        /// <param name="objItem">Item de entrada (retornado pelo cálculo tributário)</param>
        private void _Ler_Item(Venda_Calculo_Item item, Calculo_Tributario_Item objItem)
        {
            // Copies the calculator's results into the sale item and is reached only for items
            // with a product. Values are taken as returned, except ICMS ST, which is rounded here.
            item.Servico = objItem.Eh_Servico;
            item.ICMS_Aliquota = objItem.ICMS_Aliquota;
            item.ICMS_Base_Calculo_Percentual = objItem.ICMS_BaseCalculo_Aliquota;
            item.IPI_Aliquota = objItem.IPI_Aliquota;
            item.ICMS_ST_IVA = objItem.IVA_Aliquota;
            item.CST_Origem = objItem.CST_Origem.Trim();
            item.CST_ICMS = objItem.CST_ICMS.Trim();
            // A negative specific DIFAL rate is stored as zero.
            item.DIFAL_Aliquota_Especifica = objItem.DIFAL_Aliquota_Especifica > 0 ? objItem.DIFAL_Aliquota_Especifica : 0;
            item.ICMS_ST_Valor_Base = objItem.Saida_ICMS_BC_ST_Valor;
            // ICMS_ST_Valor holds ST plus FCP ST as one rounded value, while Tributos keeps FCP ST
            // separately in ICMS_FCPST_Valor.
            item.ICMS_ST_Valor = Venda_Arredondamento.Valor(objItem.Saida_ICMS_ST_Valor + objItem.Saida_ICMS_vFCPST);
            item.ICMS_Valor = objItem.Saida_ICMS_Valor;
            item.IPI_Valor = objItem.Saida_IPI_Valor;
            item.PIS_Valor = objItem.Saida_PIS_Valor;
            item.COFINS_Valor = objItem.Saida_COFINS_Valor;
            item.ISS_Valor = objItem.Saida_ISS_Valor;
            item.IBS_Valor = objItem.Saida_IBSCBS_vIBS;
            item.CBS_Valor = objItem.Saida_IBSCBS_vCBS;
            item.Tributos = _Ler_Tributos(objItem);
            item.Frete_Rateado = objItem.Frete_Rateado;
            item.Despesas_Acessorias_Rateado = objItem.Despesas_Acessorias_Rateado;
            item.Seguro_Rateado = objItem.Seguro_Rateado;
            item.Desconto_Rateado = objItem.Desconto_Rateado;
            // This is the only place that sets it, so items without product remain not calculated
            // after Calcular.
            item.Calculado = true;
        }

        /// <summary>
        /// Carregar tributos do item
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        private static clsVenda_Item_Tributos _Ler_Tributos(Calculo_Tributario_Item i)
        {
            // Builds the detailed tax record. Only the transparency-law values are rounded; all
            // others are copied as returned. Null IPI, PIS and COFINS CSTs become empty strings.
            clsVenda_Item_Tributos tributos = new clsVenda_Item_Tributos
            {
                Calculado = true,

                ICMS_Valor_Base = i.Saida_ICMS_BC_Valor,
                ICMS_Valor = i.Saida_ICMS_Valor,

                IPI_CST = (i.CST_IPI ?? string.Empty).Trim(),
                IPI_Valor_Base = i.Saida_IPI_BC_Valor,
                IPI_Valor = i.Saida_IPI_Valor,

                ISS_Aliquota = i.ISS_Aliquota,
                ISS_Valor_Base = i.Saida_ISS_BC_Valor,
                ISS_Valor = i.Saida_ISS_Valor,
                ISS_Valor_Retido = i.Saida_ISS_Valor_Retido_Fonte,

                PIS_CST = (i.CST_PIS ?? string.Empty).Trim(),
                PIS_Aliquota = i.PIS_Aliquota,
                PIS_Valor_Base = i.Saida_PIS_BC_Valor,
                PIS_Valor = i.Saida_PIS_Valor,

                COFINS_CST = (i.CST_COFINS ?? string.Empty).Trim(),
                COFINS_Aliquota = i.COFINS_Aliquota,
                COFINS_Valor_Base = i.Saida_COFINS_BC_Valor,
                COFINS_Valor = i.Saida_COFINS_Valor,

                DIFAL_Valor_Base = i.Saida_ICMS_Partilha_vBCUFDest,
                DIFAL_FCP_Aliquota = i.ICMS_Partilha_pFCPUFDest,
                DIFAL_Aliquota_Interna_Destino = i.ICMS_Partilha_pICMSUFDest,
                DIFAL_Aliquota_Interestadual = i.ICMS_Partilha_pICMSInter,
                DIFAL_Partilha_Percentual = i.ICMS_Partilha_pICMSInterPart,
                DIFAL_FCP_Valor = i.Saida_ICMS_Partilha_vFCPUFDest,
                DIFAL_Valor = i.Saida_ICMS_Partilha_vICMSUFDest,
                DIFAL_Valor_Remetente = i.Saida_ICMS_Partilha_vICMSUFRemet,

                ICMS_FCP_Valor_Base = i.Saida_ICMS_vBCFCP,
                ICMS_FCP_Aliquota = i.ICMS_pFCP,
                ICMS_FCP_Valor = i.Saida_ICMS_vFCP,

                ICMS_FCPST_Valor_Base = i.Saida_ICMS_vBCFCPST,
                ICMS_FCPST_Aliquota = i.ICMS_pFCPST,
                ICMS_ST_Aliquota = i.ICMS_pICMSST,
                ICMS_FCPST_Valor = i.Saida_ICMS_vFCPST,

                Transparencia_Valor = Venda_Arredondamento.Valor(i.Saida_Lei_Transparencia_Valor),
                Transparencia_Valor_Federal = Venda_Arredondamento.Valor(i.Saida_Lei_Transparencia_Valor_Federal),
                Transparencia_Valor_Estadual = Venda_Arredondamento.Valor(i.Saida_Lei_Transparencia_Valor_Estadual),
                Transparencia_Valor_Municipal = Venda_Arredondamento.Valor(i.Saida_Lei_Transparencia_Valor_Municipal)
            };
            // The IBS/CBS group is filled only when the item has an IBS/CBS CST; otherwise IBSCBS
            // is left as clsVenda_Item_Tributos created it.
            if (!string.IsNullOrWhiteSpace(i.IBSCBS_CST))
            {
                // A zero reduction percent means no reduction, so the reduction and effective rate
                // fields become null instead of zero. The IBS reduction percent is used for both
                // the state and the municipal share.
                bool reducaoIBS = i.IBSCBS_pRedIBS != decimal.Zero;
                bool reducaoCBS = i.IBSCBS_pRedCBS != decimal.Zero;
                // The regular-taxation group needs both its CST and its class. With only one of
                // them, the group is not filled.
                bool possuiTribRegular = !i.IBSCBS_gTribRegular_CSTReg.IsNullOrWhiteSpace() && !i.IBSCBS_gTribRegular_cClassTribReg.IsNullOrWhiteSpace();

                tributos.IBSCBS = new clsVenda_Item_IBSCBS()
                {
                    CST = i.IBSCBS_CST.Trim(),
                    cClassTrib = (i.IBSCBS_cClassTrib ?? string.Empty).Trim(),
                    vBC = i.Saida_IBSCBS_vBC,

                    pIBSUF = i.IBSCBS_pIBSUF,
                    IBSUF_pRedAliq = reducaoIBS ? i.IBSCBS_pRedIBS : null,
                    IBSUF_pAliqEfet = reducaoIBS ? i.IBSCBS_gIBSUF_gRed_pAliqEfet : null,
                    vIBSUF = i.Saida_IBSCBS_vIBSUF,

                    pIBSMun = i.IBSCBS_pIBSMun,
                    IBSMun_pRedAliq = reducaoIBS ? i.IBSCBS_pRedIBS : null,
                    IBSMun_pAliqEfet = reducaoIBS ? i.IBSCBS_gIBSMun_gRed_pAliqEfet : null,
                    vIBSMun = i.Saida_IBSCBS_vIBSMun,

                    vIBS = i.Saida_IBSCBS_vIBS,

                    pCBS = i.IBSCBS_pCBS,
                    CBS_pRedAliq = reducaoCBS ? i.IBSCBS_pRedCBS : null,
                    CBS_pAliqEfet = reducaoCBS ? i.IBSCBS_gCBS_gRed_pAliqEfet : null,
                    vCBS = i.Saida_IBSCBS_vCBS
                };

                if (possuiTribRegular)
                {
                    // Both values are known to be non-blank here, so Trim is called without a null
                    // fallback.
                    tributos.IBSCBS.TribRegular_CSTReg = i.IBSCBS_gTribRegular_CSTReg.Trim();
                    tributos.IBSCBS.TribRegular_cClassTribReg = i.IBSCBS_gTribRegular_cClassTribReg.Trim();
                    tributos.IBSCBS.TribRegular_pAliqEfetRegIBSUF = i.IBSCBS_gTribRegular_pAliqEfetRegIBSUF;
                    tributos.IBSCBS.TribRegular_vTribRegIBSUF = i.Saida_IBSCBS_gTribRegular_vTribRegIBSUF;

                    tributos.IBSCBS.TribRegular_pAliqEfetRegIBSMun = i.IBSCBS_gTribRegular_pAliqEfetRegIBSMun;
                    tributos.IBSCBS.TribRegular_vTribRegIBSMun = i.Saida_IBSCBS_gTribRegular_vTribRegIBSMun;

                    tributos.IBSCBS.TribRegular_pAliqEfetRegCBS = i.IBSCBS_gTribRegular_pAliqEfetRegCBS;
                    tributos.IBSCBS.TribRegular_vTribRegCBS = i.Saida_IBSCBS_gTribRegular_vTribRegCBS;
                }
            }
            return tributos;
        }

        /// <summary>
        /// Limpa todos os campos de saída e zera todos os valores
        /// </summary>
        /// <param name="item"></param>
        private void _Limpar_Saidas(Venda_Calculo_Item item)
        {
            // Resets every output so an item skipped by the tax calculation keeps nothing from an
            // earlier run. Tributos gets a new object, and its Calculado is not set here.
            item.Calculado = false;
            item.Servico = false;
            item.Total = 0;
            item.ICMS_Aliquota = 0;
            item.ICMS_Base_Calculo_Percentual = 0;
            item.IPI_Aliquota = 0;
            item.ICMS_ST_IVA = 0;
            item.ICMS_ST_Valor_Base = 0;
            item.ICMS_ST_Valor = 0;
            item.CST_Origem = string.Empty;
            item.CST_ICMS = string.Empty;
            item.DIFAL_Aliquota_Especifica = 0;
            item.ICMS_Valor = 0;
            item.IPI_Valor = 0;
            item.PIS_Valor = 0;
            item.COFINS_Valor = 0;
            item.ISS_Valor = 0;
            item.IBS_Valor = 0;
            item.CBS_Valor = 0;
            item.Tributos = new clsVenda_Item_Tributos();
            item.Frete_Rateado = 0;
            item.Despesas_Acessorias_Rateado = 0;
            item.Seguro_Rateado = 0;
            item.Desconto_Rateado = 0;
        }

        /// <summary>
        /// Zera todos os valores dos totais
        /// </summary>
        private void _Zerar_Totais()
        {
            // Used only when no item went to the tax calculation; Total and Total_Liquido_Retencao
            // are overwritten right after the call.
            this.Total_Produtos = 0;
            this.Total_Servicos = 0;
            this.ICMS_Valor = 0;
            this.ICMS_ST_Valor = 0;
            this.IPI_Valor = 0;
            this.PIS_Valor = 0;
            this.COFINS_Valor = 0;
            this.ISS_Valor = 0;
            this.ISS_Retido_Valor = 0;
            this.IBS_Valor = 0;
            this.CBS_Valor = 0;
            this.ICMS_FCPST_Valor = 0;
            this.DIFAL_Valor = 0;
            this.Total = 0;
            Total_Liquido_Retencao = 0;
        }
    }
}
