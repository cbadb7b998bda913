/*
 * Turns spreadsheet rows, each already mapped from field name to text, into purchase order items.
 * The caller fills a Contexto and calls Preparar once, then calls Montar_Linha for each row.
 * Montar_Linha checks the row, looks up the product through a stored procedure, converts the
 * quantity by the product factor, and fills the unit price and tax rates from the sheet or from a
 * suggestion. Problems are collected as error and warning sentences on the Linha rather than
 * thrown. Importar_Itens then builds items only from rows without errors and adds them to the grid
 * collection in sheet order.
 */
using BriveVan.Global;
using BriveVan.Objetos;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace BriveVan.Negocios.Compras.Pedido_Compra
{
    public static class Pedido_Compra_Importacao
    {
        public const string cntPrefixo_Layout = "Compras - Itens";

        /// <summary>
        /// Keys looked up in the row dictionary through _Valor; a missing key reads as an empty
        /// text.
        /// </summary>
        public const string cntCampo_Quantidade       = "Quantidade";
        public const string cntCampo_Unitario         = "Unitario";
        public const string cntCampo_Entrega          = "Entrega";
        public const string cntCampo_IPI              = "IPI";
        public const string cntCampo_ICMS             = "ICMS";
        public const string cntCampo_Observacoes      = "Observacoes";
        public const string cntCampo_Documento_Atendido = "Documento_Atendido";
        public const string cntCampo_Numero_Peca       = "Numero_Peca";

        public const string cntCodigo_Nosso      = "prod_bar__code";
        public const string cntCodigo_Fabricante = "prod_codigo_fabricante";
        public const string cntCodigo_GTIN       = "prod_codigo_gtin";
        public const string cntCodigo_Fornecedor = "disp_refe";

        /// <summary>
        /// Campo_Codigo walks the row's keys, not this array, so if a row has several code columns,
        /// the first one in key order wins.
        /// </summary>
        private static readonly string[] myCampos_Codigo = new[] { cntCodigo_Nosso, cntCodigo_Fabricante, cntCodigo_GTIN, cntCodigo_Fornecedor };

        // Tamanhos maximos dos textos
        private const int cntTamanho_Observacoes      = 255;
        /// <summary>
        /// Limits are checked against the trimmed text, since _Valor trims every value.
        /// </summary>
        private const int cntTamanho_Documento_Atendido = 60;
        private const int cntTamanho_Numero_Peca      = 30;

        // Casas decimais aceitas
        private const int cntCasas_Quantidade = 4;
        /// <summary>
        /// Compared with _Casas, which ignores trailing zeros, so "1,50" counts as one decimal
        /// place.
        /// </summary>
        private const int cntCasas_Unitario   = 6;
        private const int cntCasas_Percentual = 2;

        #region Classes
        /// <summary>
        /// State shared by every row of one import. Preparar must succeed before Montar_Linha, or
        /// each row fails with an informative exception.
        /// </summary>
        public class Contexto
        {
            public bool Importado { get; set; }
            /// <summary>
            /// Multiplies the spreadsheet unit price only when Importado is set; a zero rate makes
            /// every imported unit price zero and the row an error.
            /// </summary>
            public decimal Cotacao { get; set; }
            /// <summary>Data pedida dos itens, usada quando a planilha nao traz a entrega</summary>
            public DateTime? Entrega_Padrao { get; set; }
            /// <summary>Data pedida no fornecedor, usada quando a planilha nao traz a entrega</summary>
            public DateTime? Entrega_Fornecedor_Padrao { get; set; }

            public string Fornecedor_ID { get; set; } = string.Empty;
            public string Sufixo { get; set; } = string.Empty;

            /// <summary>
            /// Empty when no query came back, which makes a domestic order skip the history and use
            /// empty suggestions.
            /// </summary>
            public string Consulta_Padrao_ID { get; internal set; } = string.Empty;

            internal bool Preparado { get; set; }

            /// <summary>
            /// Returns the lookup error instead of throwing it; in that case Preparado stays false
            /// and later rows are refused.
            /// </summary>
            public Exception Preparar(ConexaoSqlClient objConexao)
            {
                var oErro = Pedido_Compra_Item_Sugestao.Pegar_Consultas(out List<Pedido_Compra_Item_Sugestao.Consulta> consultas, objConexao);
                if (oErro != null)
                    return oErro;

                Consulta_Padrao_ID = consultas.Count > 0 ? consultas[0].ID : string.Empty;
                Preparado = true;

                return null;
            }
        }

        /// <summary>
        /// Result for one spreadsheet row; filled step by step by Montar_Linha, so after an
        /// exception it may be only partly set.
        /// </summary>
        public class Linha
        {
            public int Linha_Planilha { get; set; }

            public string Codigo_Planilha { get; set; } = string.Empty;
            public string Produto_ID { get; set; } = string.Empty;
            public string Produto_Codigo { get; set; } = string.Empty;
            public string Descricao { get; set; } = string.Empty;
            public string Unidade { get; set; } = string.Empty;
            public string NCM { get; set; } = string.Empty;
            public bool Ativo { get; set; } = true;
            /// <summary>
            /// Comes from the product lookup and stays 1 when no product was found. Example: 3
            /// boxes with factor 12 become 36 stock units.
            /// </summary>
            public decimal Fator { get; set; } = 1;

            /// <summary>Na quantidade do estoque (a da planilha vem na embalagem do fornecedor)</summary>
            public decimal Quantidade { get; set; }
            /// <summary>Em reais</summary>
            public decimal Unitario { get; set; }
            /// <summary>So preenchido em pedido importado</summary>
            public decimal Unitario_Moeda_Estrangeira { get; set; }
            /// <summary>
            /// True whenever the sheet had no unit price, even if the suggestion was zero.
            /// </summary>
            public bool Unitario_Sugerido { get; set; }

            public decimal IPI { get; set; }
            public decimal ICMS { get; set; }
            public bool Impostos_Sugeridos { get; set; }

            /// <summary>
            /// Stays MinValue when no date could be set, which always goes with an error.
            /// </summary>
            public DateTime Entrega { get; set; } = DateTime.MinValue;
            public DateTime Entrega_Fornecedor { get; set; } = DateTime.MinValue;

            public string Observacoes { get; set; } = string.Empty;
            public string Documento_Atendido { get; set; } = string.Empty;
            public string Numero_Peca { get; set; } = string.Empty;

            public string Indicador_Item_Pkey { get; set; } = string.Empty;
            /// <summary>
            /// Empty and zero unless the price indicator lookup found an entry for the product.
            /// </summary>
            public decimal Indicador_Unitario { get; set; }

            /// <summary>
            /// Stock quantity times the unit price in reais.
            /// </summary>
            public decimal Total => Quantidade * Unitario;
            /// <summary>
            /// A row is accepted only when no error sentence was written.
            /// </summary>
            public bool Ok => Erro == string.Empty;

            public string Aviso { get; set; } = string.Empty;
            public string Erro { get; set; } = string.Empty;
        }
        #endregion Classes

        /// <summary>Vazio quando nenhuma das colunas de codigo veio na planilha</summary>
        public static string Campo_Codigo(IEnumerable<string> campos)
        {
            // The match is exact, using the array's default string comparison.
            return campos.FirstOrDefault(c => myCampos_Codigo.Contains(c)) ?? string.Empty;
        }

        /// <summary>
        /// Always hands back a Linha with its sheet row number set. Validation problems never
        /// throw; they are gathered and written to Erro and Aviso. An Exception is returned only
        /// for a missing preparation, a layout without a code column, or a failure from the
        /// database or the suggestion calls.
        /// </summary>
        public static Exception Montar_Linha(int iLinha, IDictionary<string, string> valores, Contexto contexto, ConexaoSqlClient objConexao, out Linha linha)
        {
            linha = new Linha { Linha_Planilha = iLinha };

            try
            {
                // Checked for each row so a caller that skipped Preparar gets a clear message
                // instead of wrong defaults.
                if (contexto == null || !contexto.Preparado)
                    throw new MensagemInformativa_Exception("A importação não foi preparada para o pedido.");

                var sCampo = Campo_Codigo(valores.Keys);
                if (sCampo == string.Empty)
                    throw new MensagemInformativa_Exception("O layout escolhido não tem a coluna do código do produto.");

                linha.Codigo_Planilha = _Valor(valores, sCampo);
                linha.Observacoes = _Valor(valores, cntCampo_Observacoes);
                linha.Documento_Atendido = _Valor(valores, cntCampo_Documento_Atendido);
                linha.Numero_Peca = _Valor(valores, cntCampo_Numero_Peca);

                var erros = new List<string>();
                var avisos = new List<string>();

                // Only one of these three checks runs, so a blank code never reaches the database,
                // and a supplier code without a supplier is refused before the lookup.
                if (linha.Codigo_Planilha == string.Empty)
                    erros.Add("código em branco");
                else if (sCampo == cntCodigo_Fornecedor && contexto.Fornecedor_ID.IsNullOrWhiteSpace())
                    erros.Add("informe o fornecedor do pedido antes de importar pelo código do fornecedor");
                else
                    _Achar_Produto(linha, sCampo, contexto.Fornecedor_ID, objConexao, erros);

                // An inactive product is only a warning, so the row can still be imported.
                if (linha.Produto_ID != string.Empty && !linha.Ativo)
                    avisos.Add("produto inativo");

                #region Quantidade, unitario, impostos e datas
                //- A quantidade da planilha fica intacta (vem na embalagem do fornecedor); so a que
                //  grava passa pelo fator
                //- Unitario vazio nao e erro - cai na sugestao pelo historico abaixo
                decimal dQuantidade_Planilha = 0;

                var sQuantidade = _Valor(valores, cntCampo_Quantidade);
                // The test is on the sheet quantity, before the factor. When the product was not
                // found, the factor is still 1, but the row already has an error.
                if (!_Ler_Numero(sQuantidade, out dQuantidade_Planilha) || (dQuantidade_Planilha <= 0))
                    erros.Add("quantidade \"" + sQuantidade + "\" inválida (precisa ser maior que zero)");
                else if (_Casas(dQuantidade_Planilha) > cntCasas_Quantidade)
                    erros.Add($"quantidade \"{sQuantidade}\" com mais de {cntCasas_Quantidade} casas decimais");
                else
                {
                    // Rounded to four places away from zero. Example: 2.5 × 0.3333 = 0.83325,
                    // which becomes 0.8333.
                    linha.Quantidade = Math.Round(dQuantidade_Planilha * linha.Fator, cntCasas_Quantidade, MidpointRounding.AwayFromZero);
                    // A tiny quantity times a small factor can round to zero, for example 0.0001 ×
                    // 0.1 = 0.00001, which becomes 0.
                    if (linha.Quantidade <= 0)
                        erros.Add($"quantidade \"{sQuantidade}\" fica zero com o fator {linha.Fator}");
                }

                // Null means the sheet left the price blank or gave an invalid one; only a blank
                // price leads to a suggestion, because an invalid one already adds an error.
                decimal? dUnitario_Planilha = null;

                var sUnitario = _Valor(valores, cntCampo_Unitario);
                if (sUnitario != string.Empty)
                {
                    if (!_Ler_Numero(sUnitario, out decimal dValor) || (dValor <= 0))
                        erros.Add("unitário \"" + sUnitario + "\" inválido (precisa ser maior que zero)");
                    else if (_Casas(dValor) > cntCasas_Unitario)
                        erros.Add($"unitário \"{sUnitario}\" com mais de {cntCasas_Unitario} casas decimais");
                    else
                        dUnitario_Planilha = dValor;
                }

                // Null when the column is blank or invalid; an invalid value has already added its
                // error.
                var dIPI = _Ler_Percentual(valores, cntCampo_IPI, cntCampo_IPI, erros);
                var dICMS = _Ler_Percentual(valores, cntCampo_ICMS, cntCampo_ICMS, erros);

                // A date from the sheet sets both dates. Otherwise the context defaults are used,
                // and the supplier date falls back to the item date.
                var sEntrega = _Valor(valores, cntCampo_Entrega);
                if (sEntrega != string.Empty)
                {
                    if (!_Ler_Data(sEntrega, out DateTime dEntrega))
                        erros.Add("data de entrega \"" + sEntrega + "\" inválida");
                    else
                    {
                        linha.Entrega = dEntrega.Date;
                        linha.Entrega_Fornecedor = linha.Entrega;
                    }
                }
                else if (contexto.Entrega_Padrao != null)
                {
                    // The default is used as given, without removing the time part as is done for
                    // the sheet date.
                    linha.Entrega = (DateTime)contexto.Entrega_Padrao;
                    linha.Entrega_Fornecedor = contexto.Entrega_Fornecedor_Padrao ?? linha.Entrega;
                }
                else
                    erros.Add("data de entrega em branco e sem entrega informada antes neste pedido");

                if (linha.Observacoes.Length > cntTamanho_Observacoes)
                    erros.Add($"observações com mais de {cntTamanho_Observacoes} caracteres");
                if (linha.Documento_Atendido.Length > cntTamanho_Documento_Atendido)
                    erros.Add($"documento atendido com mais de {cntTamanho_Documento_Atendido} caracteres");
                if (linha.Numero_Peca.Length > cntTamanho_Numero_Peca)
                    erros.Add($"número da peça com mais de {cntTamanho_Numero_Peca} caracteres");
                #endregion Quantidade, unitario, impostos e datas

                // Runs only on a clean row, so the product exists and linha.Quantidade is above
                // zero, which the unit price conversion divides by.
                if (erros.Count == 0)
                    _Resolver_Valores(linha, contexto, dQuantidade_Planilha, dUnitario_Planilha, dIPI, dICMS, objConexao, erros, avisos);

                // An empty error list leaves Erro empty, which is what makes Ok true.
                linha.Erro = _Frase(erros);
                linha.Aviso = _Frase(avisos);

                return null;
            }
            catch (Exception oException)
            {
                return oException;
            }
        }

        #region Unitario e impostos
        //- No importado os impostos vem da planilha ou ficam zerados
        //- Nacional sem coluna de imposto usa o que a sugestao traz
        //- Sem unitario na planilha entra o preco sugerido (com um aviso para nao passar despercebido)
        //- Valor sem historico entra zerado para o usuario preencher
        private static void _Resolver_Valores(
            Linha linha, Contexto contexto,
            decimal dQuantidade_Planilha, decimal? dUnitario_Planilha, decimal? dIPI, decimal? dICMS,
            ConexaoSqlClient objConexao, List<string> erros, List<string> avisos)
        {
            // Cached so the unit price and the tax branches share at most one suggestion lookup
            // per row.
            Pedido_Compra_Item_Sugestao.Valores sugestao = null;

            Func<Pedido_Compra_Item_Sugestao.Valores> Pegar_Sugestao = () =>
            {
                if (sugestao != null)
                    return sugestao;

                Exception oErro = null;

                // Imported orders use their own suggestion call. A domestic order without a
                // default query gets an empty Valores, whose null fields later read as zero.
                if (contexto.Importado)
                    oErro = Pedido_Compra_Item_Sugestao.Sugerir_Importado(linha.Produto_ID, out sugestao, objConexao);
                else if (contexto.Consulta_Padrao_ID == string.Empty)
                    sugestao = new Pedido_Compra_Item_Sugestao.Valores();
                else
                {
                    // A null supplier is passed as an empty text to the history lookup.
                    oErro = Pedido_Compra_Item_Sugestao.Pegar_Historico(contexto.Consulta_Padrao_ID, linha.Produto_ID, contexto.Fornecedor_ID ?? string.Empty, bImportado: false, out DataSet oHistorico, objConexao);
                    if (oErro == null)
                        oErro = Pedido_Compra_Item_Sugestao.Sugerir_Do_Historico(oHistorico, out sugestao);
                }

                // Thrown from inside the lambda; Montar_Linha's catch returns it as the row's
                // exception.
                if (oErro != null)
                    throw oErro;

                return sugestao;
            };

            // Unitario - o da planilha vem na embalagem do fornecedor; o que grava usa a do estoque.
            // Com fator 1 fica exatamente o que veio.
            if (dUnitario_Planilha != null)
            {
                decimal dValor = (decimal)dUnitario_Planilha;
                // Keeps the line total from the sheet. Example: 3 boxes at 24.00 with factor 12
                // give a quantity of 36, so 3 × 24 / 36 = 2.00 per stock unit.
                if (linha.Fator != 1)
                    dValor = Math.Round((dQuantidade_Planilha * dValor) / linha.Quantidade, cntCasas_Unitario, MidpointRounding.AwayFromZero);

                if (contexto.Importado)
                {
                    linha.Unitario_Moeda_Estrangeira = dValor;
                    // Rounded to cents with Math.Round's default to-even mode. Example: 5.123 ×
                    // 10.5 = 53.7915, which becomes 53.79.
                    linha.Unitario = Math.Round(dValor * contexto.Cotacao, 2);
                }
                else
                    linha.Unitario = dValor;
            }
            else
            {
                var oSugestao = Pegar_Sugestao();

                // A null suggested price becomes zero, which the check below turns into an error.
                linha.Unitario = oSugestao.Unitario == null ? 0 : Convert.ToDecimal(oSugestao.Unitario);
                linha.Unitario_Sugerido = true;

                if (linha.Unitario > 0)
                    avisos.Add("unitário sugerido");
            }

            // A zero price is an error in both paths, but the message tells whether it came from a
            // missing suggestion or from the exchange rate.
            if (linha.Unitario <= 0)
                erros.Add(linha.Unitario_Sugerido
                    ? "sem unitário na planilha e sem preço sugerido (informe na coluna C)"
                    : "unitário fica zero em reais (confira a cotação do pedido)");

            // Impostos
            if (contexto.Importado)
            {
                // Imported orders never use suggested taxes; a blank column means zero.
                linha.IPI = dIPI ?? 0;
                linha.ICMS = dICMS ?? 0;
            }
            else if (dIPI == null || dICMS == null)
            {
                var oSugestao = Pegar_Sugestao();

                linha.Impostos_Sugeridos = true;
                linha.IPI = dIPI ?? (oSugestao.IPI == null ? 0 : Convert.ToDecimal(oSugestao.IPI));
                linha.ICMS = dICMS ?? (oSugestao.ICMS == null ? 0 : Convert.ToDecimal(oSugestao.ICMS));
            }
            else
            {
                linha.IPI = (decimal)dIPI;
                linha.ICMS = (decimal)dICMS;
            }

            // Indicador de preco do item
            var oErro_Indicador = Pedido_Compra_Item_Sugestao.Pegar_Indicador(linha.Produto_ID, contexto.Sufixo ?? string.Empty, out Pedido_Compra_Item_Sugestao.Indicador oIndicador, objConexao);
            // The indicator is looked up for every clean row with the context suffix; a failure is
            // thrown and ends up as the row's exception.
            if (oErro_Indicador != null)
                throw oErro_Indicador;

            // Without an indicator, the Linha keeps its empty key and zero price.
            if (oIndicador.Existe)
            {
                linha.Indicador_Item_Pkey = oIndicador.Item_Pkey;
                linha.Indicador_Unitario = oIndicador.Unitario;
            }
        }
        #endregion Unitario e impostos

        /// <summary>Item pronto para ir no grid</summary>
        public static clsPedido_Compra_Item Montar_Item(Linha linha)
        {
            // Builds the item in the current session from the Linha alone, with no database access
            // here.
            var oItem = new clsPedido_Compra_Item(GlobalUtil.Sessao.Sessao_Atual)
            {
                Produto = new clsProduto(GlobalUtil.Sessao.Sessao_Atual)
                {
                    Pkey = linha.Produto_ID,
                    Codigo = linha.Produto_Codigo,
                    Descricao = linha.Descricao,
                    NCM = linha.NCM,
                    Unidade_Medida = new clsUnidade_Medida(GlobalUtil.Sessao.Sessao_Atual) { ID = linha.Unidade }
                },
                Descricao_Produto = linha.Descricao,
                Quantidade = linha.Quantidade,
                Unitario_Sem_Desconto = linha.Unitario,
                Unitario_Moeda_Estrangeira = linha.Unitario_Moeda_Estrangeira,
                Desconto_Percentual = 0,
                IPI_Aliquota = linha.IPI,
                ICMS_Aliquota = linha.ICMS
            };

            // Called after quantity, price, discount and rates are set on the item, since it
            // receives the filled item.
            Pedido_Compra_Item_Sugestao.Calcular(oItem, 0);

            // 1 = Ficha
            oItem.Observacoes_Tipo = clsPedido_Compra_Item.ePedido_Compra_Item_Obs_Tipo.Estoque;

            // Always set, because Importar_Itens only builds items from rows without errors, and
            // such rows always have a date.
            oItem.Data_Entrega = linha.Entrega;
            oItem.Data_Entrega_Fornecedor = linha.Entrega_Fornecedor;

            // Weight and ICMS ST fields are written as zero.
            oItem.Peso_Liquido_Unitario = 0;

            oItem.Documento_Atendido = linha.Documento_Atendido;
            oItem.Part_Number = linha.Numero_Peca;

            oItem.ICMS_ST_IVA = 0;
            oItem.ICMS_ST_Valor_Base = 0;
            oItem.ICMS_ST_Valor = 0;

            oItem.Observacoes = linha.Observacoes;

            // Carries the price indicator found during Montar_Linha, empty when none exists.
            oItem.Buoi_indicador_buoi_fkey = linha.Indicador_Item_Pkey;
            oItem.Buoi_indicador_unitario = linha.Indicador_Unitario;

            oItem.Projeto_Vinculado = null;

            return oItem;
        }

        /// <summary>Adiciona as linhas sem erro ao grid, na ordem da planilha</summary>
        public static Exception Importar_Itens(Pedido_Compra_Itens itens, IEnumerable<Linha> linhas, out int iIncluidos)
        {
            // Stays zero on every failure path, so the caller can rely on it after an error.
            iIncluidos = 0;

            try
            {
                // Rows with errors are dropped and the rest are sorted by sheet row, whatever
                // order the caller passed them in.
                var oItens = linhas
                    .Where(l => l.Ok)
                    .OrderBy(l => l.Linha_Planilha)
                    .Select(Montar_Item)
                    .ToList();

                // Nothing is added when no row is ready, and the caller gets an informative
                // exception instead.
                if (oItens.Count == 0)
                    return new MensagemInformativa_Exception("Nenhuma linha da planilha está pronta para entrar no pedido.");

                // All items are added in one call, marked as inserted.
                itens.Adicionar(oItens, Pedido_Compra_Item.eCRUD_Situacao.Inserido);

                iIncluidos = oItens.Count;

                return null;
            }
            catch (Exception oException)
            {
                return oException;
            }
        }

        #region Auxiliares
        /// <summary>
        /// Writes either the product fields or exactly one error. Zero rows mean not found, and
        /// several rows are refused instead of choosing one.
        /// </summary>
        private static void _Achar_Produto(Linha linha, string sCampo, string sFornecedor_ID, ConexaoSqlClient objConexao, List<string> erros)
        {
            var oStored = new Stored_Procedure("sp_Negocios_Pedido_Compra_Importacao_Produto");

            oStored.Adicionar_Parametro("@campo", SqlDbType.VarChar, sCampo, false);
            oStored.Adicionar_Parametro("@codigo", SqlDbType.VarChar, linha.Codigo_Planilha, false);
            // A null supplier is sent as an empty text, and any supplier is trimmed.
            oStored.Adicionar_Parametro("@dist_fkey", SqlDbType.VarChar, (sFornecedor_ID ?? string.Empty).Trim(), false);

            objConexao.Carregar_Stored_Procedure(oStored);

            var dt = oStored.Retorno_DataSet == null || oStored.Retorno_DataSet.Tables.Count == 0 ? null : oStored.Retorno_DataSet.Tables[0];
            if (dt == null || dt.Rows.Count == 0)
            {
                erros.Add("código " + linha.Codigo_Planilha + " não encontrado");
                return;
            }
            // Lists at most ten codes. Example: 13 matches show ten codes followed by " e mais 3".
            if (dt.Rows.Count > 1)
            {
                // Mais de um com o mesmo codigo: nao chuta qual e
                var aCodigos = string.Join(", ", dt.Rows.Cast<DataRow>().Take(10).Select(r => r["codigo"].ToString().Trim()));
                if (dt.Rows.Count > 10)
                    aCodigos += $" e mais {dt.Rows.Count - 10}";

                erros.Add("código " + linha.Codigo_Planilha + " acha mais de um produto (" + aCodigos + ")");
                return;
            }

            // Reached only with exactly one row. The factor and active flag read here drive the
            // quantity conversion and the inactive warning.
            var row = dt.Rows[0];
            linha.Produto_ID = row["prod_pkey"].ToString().Trim();
            linha.Produto_Codigo = row["codigo"].ToString().Trim();
            linha.Descricao = row["descricao"].ToString().Trim();
            linha.Unidade = row["unidade"].ToString().Trim();
            linha.NCM = row["ncm"].ToString().Trim();
            linha.Ativo = Convert.ToBoolean(row["ativo"]);
            linha.Fator = Convert.ToDecimal(row["fator"]);
        }

        /// <summary>
        /// Blank returns null without an error. A "%" sign is removed first, so "12,5%" is read as
        /// "12,5". The value must be from 0 to 100 inclusive, with at most two decimal places.
        /// </summary>
        private static decimal? _Ler_Percentual(IDictionary<string, string> valores, string sCampo, string sNome, List<string> erros)
        {
            var sValor = _Valor(valores, sCampo).Replace("%", string.Empty).Trim();
            if (sValor == string.Empty)
                return null;

            if (!_Ler_Numero(sValor, out decimal dValor) || (dValor < 0) || (dValor > 100))
            {
                erros.Add("% " + sNome + " \"" + sValor + "\" inválido (de 0 a 100)");
                return null;
            }
            if (_Casas(dValor) > cntCasas_Percentual)
            {
                erros.Add($"% {sNome} \"{sValor}\" com mais de {cntCasas_Percentual} casas decimais");
                return null;
            }

            return dValor;
        }

        /// <summary>
        /// Joins the parts with commas, capitalizes the first letter and adds a period. Example:
        /// "código em branco" and "produto inativo" give "Código em branco, produto inativo." No
        /// parts gives an empty text.
        /// </summary>
        private static string _Frase(List<string> partes)
        {
            var s = string.Join(", ", partes);

            return s == string.Empty ? s : char.ToUpper(s[0]) + s.Substring(1) + ".";
        }

        /// <summary>
        /// A missing key and a null value both read as an empty text; any other value is trimmed.
        /// </summary>
        private static string _Valor(IDictionary<string, string> valores, string sCampo)
        {
            return valores.TryGetValue(sCampo, out string sValor) && sValor != null ? sValor.Trim() : string.Empty;
        }

        //- Casas decimais significativas (sem os zeros a direita)
        private static int _Casas(decimal d)
        {
            // Dividing by one with 28 decimal zeros removes trailing zeros from the scale, so
            // 1.2500 becomes 1.25.
            d /= 1.0000000000000000000000000000m;

            // The scale of a decimal is kept in bits 16 to 23 of its fourth part. Example: 1.25
            // has a scale of 2.
            return (decimal.GetBits(d)[3] >> 16) & 0xFF;
        }

        //- Numero de planilha: com separador de milhar nos lugares certos vale a cultura atual;
        //  fora deles, e sem separador decimal da cultura, o ponto e lido como decimal
        internal static bool _Ler_Numero(string sValor, out decimal dValor)
        {
            // Example in a culture with "." for thousands and "," for decimals: "1.234" is in
            // groups of three, so it reads 1234. "1.5" is not grouped and has no comma, so it
            // reads 1.5 with the invariant culture. "1.234,56" has the comma, so it reads 1234.56.
            sValor = (sValor ?? string.Empty).Trim();

            var formato = CultureInfo.CurrentCulture.NumberFormat;
            var sMilhar = formato.NumberGroupSeparator;
            var sDecimal = formato.NumberDecimalSeparator;

            //- Separador de milhar fora dos grupos de tres e sem separador decimal: cultura invariante
            if (sMilhar != sDecimal && sMilhar != string.Empty && sValor.Contains(sMilhar)
                && !sValor.Contains(sDecimal)
                && !Regex.IsMatch(sValor, @"^[+-]?\d{1,3}(" + Regex.Escape(sMilhar) + @"\d{3})+$"))
            {
                // The invariant culture here treats "." as the decimal point, matching numbers
                // written with a point.
                return decimal.TryParse(sValor, NumberStyles.Number, CultureInfo.InvariantCulture, out dValor);
            }

            // Most values end here, including plain integers and values using the current decimal
            // separator.
            if (decimal.TryParse(sValor, NumberStyles.Number, CultureInfo.CurrentCulture, out dValor))
                return true;

            // Sem o separador decimal da cultura atual ainda tenta a cultura invariante
            if (sValor.Contains(sDecimal))
                return false;

            // Reached only when the current culture failed and the text has no current decimal
            // separator.
            return decimal.TryParse(sValor, NumberStyles.Number, CultureInfo.InvariantCulture, out dValor);
        }

        /// <summary>
        /// The current culture is tried first, so a text date wins over reading it as a number.
        /// </summary>
        private static bool _Ler_Data(string sValor, out DateTime dValor)
        {
            if (DateTime.TryParse(sValor, CultureInfo.CurrentCulture, DateTimeStyles.None, out dValor))
                return true;

            // Data do Excel vira numero de serie
            if (double.TryParse(sValor, NumberStyles.Number, CultureInfo.CurrentCulture, out double d)
                && (d >= 1) && (d < 2958466))
            {
                // The lower bound refuses zero and negative serial numbers, and the upper bound
                // keeps the value within what FromOADate accepts. Any time part from a fraction is
                // later removed by Montar_Linha.
                dValor = DateTime.FromOADate(d);
                return true;
            }

            return false;
        }
        #endregion Auxiliares
    }
}
