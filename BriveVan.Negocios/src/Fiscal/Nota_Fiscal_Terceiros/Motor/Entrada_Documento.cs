/*
 * Defines the in-memory shape of an incoming fiscal document and its parts. The header holds
 * origin, issuer type, branch, model, series, number, dates and flags, followed by financial data,
 * optional energy, service (NFS-e) and CTe sections, complementary information, references, items
 * and installments. Callers fill the settable properties. The totals in the Totais region have
 * internal setters, so only code in this assembly assigns them. Total_Retido reads through to the
 * service section's six retentions, and the screen convenience properties take CFOP and movement
 * type from the item with the lowest Sequencia.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros.Motor
{
    /// <summary>
    /// Documento de entrada normalizado.
    /// </summary>
    public class Entrada_Documento
    {
        /// <summary>
        /// Where the document came from: typed in manually or built from a pre-note; Pre_Nota_ID is
        /// a separate nullable field and is not tied to this value by the class.
        /// </summary>
        public enum eOrigem
        {
            Entrada_Manual,
            Pre_Nota
        }
        /// <summary>
        /// Lot numbering mode sent to sp_Negocios_Motor_Entrada_Documentos_Lote_Ultimo_Numero as @Modo; Estoque is the
        /// one-lot-per-unit numbering (sequence + branch), whose sequence starts at 10000000.
        /// </summary>
        public enum eSistema
        {
            Estoque = 3
        }
        /// <summary>
        /// Kind of issuer, stored in Emitente_Tipo.
        /// </summary>
        public enum eEmitente
        {
            Fornecedor,
            Cliente
        }

        public eOrigem Origem { get; set; }
        public Int32? Pre_Nota_ID { get; set; }

        public eEmitente Emitente_Tipo { get; set; }

        public String Filial { get; set; } = string.Empty;
        public String Modelo { get; set; } = string.Empty;
        public String Serie { get; set; } = string.Empty;
        public String Numero { get; set; } = string.Empty;
        /// <summary>
        /// Both dates default to DateTime.MinValue rather than null, so a check for an unfilled
        /// date must compare against that value.
        /// </summary>
        public DateTime Data_Emissao { get; set; } = DateTime.MinValue;
        public DateTime Data_Entrada { get; set; } = DateTime.MinValue;

        public Boolean Inspecao { get; set; } = false;
        public Boolean Certificado_Qualidade { get; set; } = false;
        public Boolean Fiscal_Validado { get; set; } = false;

        public String Emitente_Pkey { get; set; } = string.Empty;
        public String Almoxarifado_Pkey { get; set; } = string.Empty;

        //Coringa: Identificador do arquivo a ser anexado no Documento de Movimento no momento da gravação.
        public String ID_Arquivo { get; set; } = string.Empty;
        public String Observacoes { get; set; } = string.Empty;

        //Inicio - Dados Financeiros usados pelo documento de movimento financeiro
        public String Conta_Fluxo_Caixa_ID { get; set; } = string.Empty;
        /// <summary>
        /// Starts as an empty list so callers can add rates without a null check.
        /// </summary>
        public List<clsCentro_Custo_Receita_Rateio> Centros_Custo_Rateio { get; set; } = new List<clsCentro_Custo_Receita_Rateio>();
        public String Projeto_ID { get; set; } = string.Empty;
        public Decimal Total_Nota_XML { get; set; }
        public Decimal Frete { get; set; }
        public Decimal Seguro { get; set; }
        public Decimal Despesas { get; set; }
        public Decimal Desconto { get; set; }
        public Boolean Frete_na_Base_ICMS { get; set; }
        public Boolean Seguro_na_Base_ICMS { get; set; }
        public Boolean Despesas_na_Base_ICMS { get; set; }
        public Boolean IPI_na_Base_ICMS { get; set; }
        public Boolean Frete_na_Base_IPI { get; set; }
        /// <summary>
        /// Zero when there is no service section; otherwise the sum of its six retention values.
        /// </summary>
        public decimal Total_Retido => Servico?.Total_Retido ?? 0;
        //Fim - Dados Financeiros usados pelo documento de movimento financeiro

        //Informações complementares
        public List<Entrada_Documento_Informacao_Complementar> Informacoes_Complementares { get; set; } = new List<Entrada_Documento_Informacao_Complementar>();

        //Referência de documentos
        public List<Entrada_Documento_Referencia> Referencias { get; set; } = new List<Entrada_Documento_Referencia>();

        //Energia
        public Entrada_Documento_Energia Energia { get; set; }

        //Serviço
        public Entrada_Documento_Servico Servico { get; set; }

        //CTe
        public Entrada_Documento_CTe CTe { get; set; }

        public String Chave_Acesso { get; set; } = string.Empty;

        public String Protocolo { get; set; } = string.Empty;

        #region Totais
        /// <summary>
        /// Internal setters make every total read-only to code outside this assembly.
        /// </summary>
        public decimal Total_Produtos { get; internal set; }
        public decimal ICMS_Base { get; internal set; }
        public decimal ICMS_Valor { get; internal set; }
        public decimal ICMS_ST_Base { get; internal set; }
        public decimal ICMS_ST_Valor { get; internal set; }
        public decimal IPI_Base { get; internal set; }
        public decimal IPI_Valor { get; internal set; }
        public decimal Total_Nota { get; internal set; }
        public decimal Total_Nota_Calculado { get; internal set; }
        //Total Nota (vNF) informado pelo emissor no XML: preenchido somente na carga de DFe (XML), null na entrada manual.
        public decimal? Total_Nota_Informado { get; set; }
        //Forma de rateio das despesas acessórias (frete / seguro / despesa): true = Sim (automático), false = Não (manual).
        public bool Ratear_Automatico { get; set; } = true;
        //Somente desmembra o frete na base de cálculos quando informado na nota.
        public bool Frete_Destacado_na_Nota { get; set; } = true;
        /// <summary>
        /// True only when the issuer's total is present and positive: null gives false, and so do 0
        /// and negative values, e.g. an informed 0.00 counts as not informed.
        /// </summary>
        public bool Total_Nota_Foi_Informado
        {
            get
            {
                if (this.Total_Nota_Informado.HasValue)
                {
                    return (this.Total_Nota_Informado.Value > 0);
                }

                return false;
            }
        }
        #endregion

        #region Itens e Duplicatas

        /// <summary>
        /// Items and installments both start empty, never null, unless a caller assigns null.
        /// </summary>
        public List<Entrada_Documento_Item> Itens { get; set; } = new List<Entrada_Documento_Item>();
        public List<Entrada_Documento_Duplicata> Duplicatas { get; set; } = new List<Entrada_Documento_Duplicata>();

        #endregion

        #region Propriedades de Conveniência da Tela
        /// <summary>
        /// Orders by Sequencia and takes the first, so items with sequences 3, 1, 2 yield the one
        /// with 1; ties keep list order, and an empty list gives null.
        /// </summary>
        public Entrada_Documento_Item Primeiro_Item => Itens.OrderBy(i => i.Sequencia).FirstOrDefault();
        /// <summary>
        /// With no items these fall back to an empty string rather than null.
        /// </summary>
        public String CFOP => Primeiro_Item?.CFOP ?? string.Empty;
        public String Tipo_Movimento_Pkey => Primeiro_Item?.Tipo_Movimento_Pkey ?? string.Empty;
        #endregion
    }

    /// <summary>
    /// Class and connection identifiers for energy, gas and water documents; every field defaults
    /// to an empty string.
    /// </summary>
    public class Entrada_Documento_Energia
    {
        //Energia
        public String Classe_Energia_ID { get; set; } = string.Empty;
        public String Tipo_Ligacao_ID { get; set; } = string.Empty;
        public String Grupo_Tensao_ID { get; set; } = string.Empty;

        //Gas
        public String Classe_Gas_ID { get; set; } = string.Empty;

        //Água
        public String Classe_Agua_ID { get; set; } = string.Empty;
    }

    /// <summary>
    /// Origin and destination municipalities as IBGE codes, plus the documents this CTe references.
    /// </summary>
    public class Entrada_Documento_CTe
    {
        public String Municipio_Origem_IBGE { get; set; } = string.Empty;
        public String Municipio_Destino_IBGE { get; set; } = string.Empty;

        public List<Entrada_Documento_CTe_Referenciada> Referenciadas { get; set; } = new List<Entrada_Documento_CTe_Referenciada>();
    }

    //Documentos referenciados pelo CTe
    public class Entrada_Documento_CTe_Referenciada
    {
        /// <summary>
        /// A reference carries a third-party invoice key, an own invoice key, or both; each
        /// defaults to empty.
        /// </summary>
        public String Nota_Terceiros_Pkey { get; set; } = string.Empty;
        public String Nota_Propria_Pkey { get; set; } = string.Empty;
    }

    //NFS-e
    public class Entrada_Documento_Servico
    {
        //Serviço
        public String Lista_Servico { get; set; } = string.Empty;
        /// <summary>
        /// Null means the form of taxation or place of ISS was not given.
        /// </summary>
        public Int32? ISS_Forma_Tributacao_ID { get; set; }
        public Int32? ISS_Local_ID { get; set; }

        //Dados das Retenções
        public Entrada_Documento_Retencao ISSQN { get; set; } = new Entrada_Documento_Retencao();
        /// <summary>
        /// Each retention starts as a new empty object, so Valor reads as 0 until set; a caller may
        /// still assign null, which Total_Retido counts as 0.
        /// </summary>
        public Entrada_Documento_Retencao INSS { get; set; } = new Entrada_Documento_Retencao();
        public Entrada_Documento_Retencao PIS { get; set; } = new Entrada_Documento_Retencao();
        public Entrada_Documento_Retencao COFINS { get; set; } = new Entrada_Documento_Retencao();
        public Entrada_Documento_Retencao IR { get; set; } = new Entrada_Documento_Retencao();
        public Entrada_Documento_Retencao CSLL { get; set; } = new Entrada_Documento_Retencao();

        /// <summary>
        /// Builds a new array on every read, in the fixed order ISSQN, INSS, PIS, COFINS, IR, CSLL,
        /// from the current property values.
        /// </summary>
        public IEnumerable<Entrada_Documento_Retencao> Retencoes => new[]
        {
            ISSQN,
            INSS,
            PIS,
            COFINS,
            IR,
            CSLL
        };

        /// <summary>
        /// Adds the six Valor amounts, treating a null retention as 0; e.g. ISSQN 10 and IR 15 with
        /// the rest empty gives 25.
        /// </summary>
        public decimal Total_Retido =>
            Retencoes.Sum(r => r?.Valor ?? 0);
    }

    /// <summary>
    /// One withheld tax: its code, amount and rate, with both numbers starting at 0.
    /// </summary>
    public class Entrada_Documento_Retencao
    {
        public String Codigo { get; set; } = string.Empty;
        public Decimal Valor { get; set; }
        public Decimal Aliquota { get; set; }
    }

    /// <summary>
    /// A complementary-information entry: the registered information ID plus free text.
    /// </summary>
    public class Entrada_Documento_Informacao_Complementar
    {
        public Int32 Informacao_ID { get; set; }
        public String Complemento { get; set; } = string.Empty;
    }

    /// <summary>
    /// Same pair of keys as a CTe reference, used at document level.
    /// </summary>
    public class Entrada_Documento_Referencia
    {
        public String Nota_Propria_Pkey { get; set; } = string.Empty;
        public String Nota_Terceiros_Pkey { get; set; } = string.Empty;
    }
}
