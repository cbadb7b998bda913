/*
 * Prices one catalogue product for a branch, destination state and price list without an invoice,
 * reusing the BRIRETO price formation. Calcular reads the product's base row and margins, builds a
 * formation with a single line of quantity 1, and fills in the purchase price, IPI, ST, ICMS and
 * DIFAL. It may replace DIFAL with a rate tied to the movement type, taken from a trial tax
 * calculation. The formation then computes the line, whose price becomes Preco, with Motivo
 * explaining a zero. Listas offers the branch's price lists for the Lista input, and Filial_ID,
 * Produto_ID and UF_Destino must be set before Calcular.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Negocios.Fiscal.Impostos;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace BriveVan.Negocios.Vendas
{
    /// <summary>
    /// Simulação de preço na BRIRETO - formação de preço feita em cima de um produto qualquer do cadastro, sem NF.
    /// </summary>
    public class Venda_BRIRETO_Simulacao : ClasseBaseConexao
    {
        #region Construtores

        public Venda_BRIRETO_Simulacao(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #endregion

        #region Propriedades

        /// <summary>
        /// Required by Calcular, and also used by Listas to load the branch configuration.
        /// </summary>
        public string Filial_ID { get; set; } = string.Empty;

        /// <summary>
        /// Tipo de movimento da venda.
        /// </summary>
        public string Tipo_Movimento_ID { get; set; } = string.Empty;

        public string Produto_ID { get; set; } = string.Empty;

        /// <summary>
        /// Filled by Calcular from the base row and reset to empty at the start of each run.
        /// </summary>
        public string Produto_Codigo { get; private set; } = string.Empty;

        public string Produto_Descricao { get; private set; } = string.Empty;

        /// <summary>
        /// UF para onde o produto sai.
        /// </summary>
        public string UF_Destino { get; set; } = string.Empty;

        /// <summary>
        /// False marks a non-contributor. It is passed on as the final-consumer flag to the
        /// formation and as the non-contributor ICMS flag in the tax calculation.
        /// </summary>
        public bool Contribuinte { get; set; } = true;

        /// <summary>
        /// Lista de preço usada na simulação.
        /// </summary>
        public int Lista { get; set; } = 1;

        /// <summary>
        /// Null until Calcular reaches the formation step. It is set even when the price stays zero
        /// for lack of a purchase quote.
        /// </summary>
        public Venda_BRIRETO_Formacao_Preco Formacao { get; private set; }

        public decimal Preco { get; private set; }

        /// <summary>
        /// Explica o zero, quando o preço ficou zerado.
        /// </summary>
        public string Motivo { get; private set; } = string.Empty;

        #endregion

        #region Simulação

        /// <summary>
        /// Listas de preço da filial disponíveis para a simulação.
        /// </summary>
        public Exception Listas(out List<Venda_Lista_Preco> listas)
        {
            // Starts as an empty list, so the out value is usable even when an error is returned.
            listas = new List<Venda_Lista_Preco>();

            try
            {
                Venda_Formacao_Preco xPreco = new Venda_Formacao_Preco(mySessao, myConexao)
                {
                    Filial_ID = Filial_ID
                };

                // The branch configuration must load before its lists can be read, and any error
                // from the load is returned unchanged.
                Exception xException = xPreco.Carregar_Configuracao();
                if (xException != null)
                {
                    return xException;
                }

                // The price formation lists only fixed, dynamic and contract lists (no "all lists" entry),
                // so every one of them can be picked for the simulation.
                listas = xPreco.Listas.ToList();

                return null;
            }
            catch (Exception xException)
            {
                return xException;
            }
        }

        /// <summary>
        /// Monta a simulação e calcula o preço.
        /// </summary>
        public Exception Calcular()
        {
            try
            {
                // Outputs are cleared first, so a failed or early-ended run never leaves the
                // previous result behind.
                Formacao = null;
                Preco = 0.00m;
                Motivo = string.Empty;
                Produto_Codigo = string.Empty;
                Produto_Descricao = string.Empty;

                #region Entradas

                // Inputs are checked in the order branch, product, destination state, and a
                // message is returned for the first one missing.
                if (Filial_ID.IsNullOrWhiteSpace())
                {
                    return new MensagemInformativa_Exception("Informe a filial para simular o preço.");
                }

                if (Produto_ID.IsNullOrWhiteSpace())
                {
                    return new MensagemInformativa_Exception("Informe o produto para simular o preço.");
                }

                if (UF_Destino.IsNullOrWhiteSpace())
                {
                    return new MensagemInformativa_Exception("Informe a UF de destino para simular o preço.");
                }

                #endregion

                #region Produto

                // The second argument is passed as null. The base row, the per-list margins and a
                // single margin value come back through out parameters and feed the formation
                // below.
                Exception xException = Venda_BRIRETO_Formacao_Preco.Ler_Base(
                    myConexao, Produto_ID, null, Filial_ID, UF_Destino, Contribuinte == false,
                    out DataRow pRow, out Dictionary<int, decimal> pMargens, out decimal dMargem);

                if (xException != null)
                {
                    return xException;
                }

                Produto_Codigo = pRow["prod_codigo"].ToString().Trim();
                Produto_Descricao = pRow["prod_descricao"].ToString().Trim();

                #endregion

                #region Formação de preço

                Venda_BRIRETO_Formacao_Preco xFormacao = new Venda_BRIRETO_Formacao_Preco
                {
                    Consumidor_Final = (Contribuinte == false)
                };

                // Margins are loaded before Margem_Da_Lista is asked for the chosen list's margin
                // in the line.
                xFormacao.Carregar_Margens(pMargens, dMargem);
                xFormacao.Cabecalho_Padrao(pRow);

                // A single line of quantity 1 with no origin document, priced from the chosen
                // list.
                Venda_BRIRETO_Formacao_Preco.Linha xLinha = new Venda_BRIRETO_Formacao_Preco.Linha
                {
                    Formacao = xFormacao,
                    Origem = null,
                    Codigo = Produto_Codigo,
                    Descricao = Produto_Descricao,
                    Quantidade = 1.0000m,
                    Lista = Lista,
                    Margem = xFormacao.Margem_Da_Lista(Lista)
                };

                xFormacao.Linhas.Add(xLinha);

                // Published before the quote check, so the caller sees the line and its Motivo
                // even when no price is formed.
                Formacao = xFormacao;

                #endregion

                #region Sem cotação não tem o que formar

                decimal dTabela = Venda_BRIRETO_Formacao_Preco.Numero(pRow, "preco_tabela");
                // A zero or negative table price is not an error. Calcular returns null with Preco
                // at 0 and Motivo explaining that there is no purchase quote.
                if (dTabela <= 0.00m)
                {
                    xLinha.Motivo = "não tem cotação de compra";
                    Motivo = "O produto não tem cotação de compra, por isso não tem preço formado.";
                    return null;
                }

                xLinha.Preco_Tabela = dTabela;
                xLinha.IPI_Compra = Venda_BRIRETO_Formacao_Preco.Numero(pRow, "ipi_compra");
                xLinha.ST_Compra = Venda_BRIRETO_Formacao_Preco.Numero(pRow, "st_compra");

                // ICMS and DIFAL are both read from the base row.
                Venda_BRIRETO_Formacao_Preco.ICMS_DIFAL(pRow, out decimal dICMS, out decimal dDIFAL);
                xLinha.ICMS = dICMS;
                xLinha.DIFAL = dDIFAL;

                // DIFAL específico do tipo de movimento, sobrescreve o DIFAL padrão da UF.
                if (Venda_BRIRETO_Formacao_Preco.Interestadual(pRow) && Tipo_Movimento_ID.IsNullOrWhiteSpace() == false
                    && string.Equals(UF_Destino.Trim(), "EX", StringComparison.OrdinalIgnoreCase) == false)
                {
                    // This runs only for an interstate sale with a movement type set and a
                    // destination other than EX. The override applies only when the specific rate
                    // is positive, so a zero keeps the state's DIFAL.
                    xException = _DIFAL_Especifico(out decimal dEspecifico);
                    if (xException != null)
                    {
                        return xException;
                    }

                    if (dEspecifico > 0.00m)
                    {
                        xLinha.DIFAL = dEspecifico;
                    }
                }

                #endregion

                #region Calcula

                // Preco is read from the line only after the formation has calculated it.
                xFormacao.Calcular();

                Preco = xLinha.Preco;

                // A price of zero or below is still returned as success, with Motivo pointing at
                // rates plus margin reaching 100%.
                if (Preco <= 0.00m)
                {
                    Motivo = "O preço formado ficou zerado. Confira as alíquotas e a margem, que somadas devem ficar abaixo de 100%.";
                }

                return null;

                #endregion
            }
            catch (Exception xException)
            {
                // Errors, including any thrown inside _DIFAL_Especifico, come back as the return
                // value.
                return xException;
            }
        }

        /// <summary>
        /// DIFAL específico do tipo de movimento, informa dEspecifico zerado se não tem.
        /// </summary>
        private Exception _DIFAL_Especifico(out decimal dEspecifico)
        {
            // Zero is the answer whenever the movement type has no specific rate.
            dEspecifico = 0.00m;

            // The branch is loaded for its country, which the calculation takes as the destination
            // country.
            clsFilial pFilial = new clsFilial(mySessao, myConexao) { ID = Filial_ID };
            pFilial.Carregar();

            Calculo_Tributario pCalculo = new Calculo_Tributario(mySessao, myConexao)
            {
                UF_Destino = UF_Destino.Trim(),
                Pais_Destino = pFilial.Endereco.Cidade.Pais_Nome,
                Nao_Contribuinte_ICMS = (Contribuinte == false)
            };

            clsProduto pProduto = new clsProduto(mySessao, myConexao) { Pkey = Produto_ID };

            // A trial item of quantity 1 at unit 100. Only its specific DIFAL rate is read
            // afterwards, not any amount.
            Calculo_Tributario_Item pItem = new Calculo_Tributario_Item(pProduto, mySessao, myConexao)
            {
                Quantidade = 1.0000m,
                Unitario = 100.00m
            };

            pCalculo.Adicionar_Item(pItem);

            clsTipo_Movimento pTMov = new clsTipo_Movimento(mySessao, myConexao) { Pkey = Tipo_Movimento_ID };

            // The calculation runs for the branch and movement type. This method has no try block,
            // so its errors surface in Calcular's catch.
            pCalculo.Calcular(true, true, pFilial, pTMov);

            if (pItem.DIFAL_Aliquota_Especifica > 0.00m)
            {
                dEspecifico = pItem.DIFAL_Aliquota_Especifica;
            }

            return null;
        }

        #endregion
    }
}
