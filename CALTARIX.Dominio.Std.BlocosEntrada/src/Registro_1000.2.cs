/*
 * Models one record whose type code is "1000", holding many nullable fields and sixteen lists of
 * child records, and turns the fields into one pipe-delimited line through ToString. The
 * constructor creates every child list, and the read-only Registros_ properties hand out those
 * same list objects, so callers fill children by adding to them. ToString writes the fields in a
 * fixed order, each followed by "|". Null values become empty fields. Tab_Codigo_Especie is mapped
 * through ObterCodiEsp. Some enums become letters and others their integer values. Decimals are
 * written with two places and a comma separator, and dates as dd/MM/yyyy. The child lists are not
 * part of the ToString output.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace CALTARIX.Dominio.Std.Blocos_Entrada
{
    public class Registro_1000
    {
        /// <summary>
        /// Backing field for Numero_Documento_Arrecadacao, whose setter keeps at most 255
        /// characters.
        /// </summary>
        private string _numero_documento_arrecadacao;
        /// <summary>
        /// Backing field for Identificacao, capped at 255 characters by the same setter rule.
        /// </summary>
        private string _identificacao;

        // Registros filhos
        private List<Registro_1010> mvarRegistros_1010;
        /// <summary>
        /// Each child list is assigned once in the constructor and exposed only through a getter,
        /// so its contents can change but the reference cannot be replaced from outside.
        /// </summary>
        private List<Registro_1015> mvarRegistros_1015;
        private List<Registro_1020> mvarRegistros_1020;
        private List<Registro_1030> mvarRegistros_1030;
        private List<Registro_1040> mvarRegistros_1040;
        private List<Registro_1060> mvarRegistros_1060;
        private List<Registro_1070> mvarRegistros_1070;
        private List<Registro_1081> mvarRegistros_1081;
        private List<Registro_1082> mvarRegistros_1082;
        private List<Registro_1083> mvarRegistros_1083;
        private List<Registro_1084> mvarRegistros_1084;
        private List<Registro_1090> mvarRegistros_1090;
        private List<Registro_1097> mvarRegistros_1097;
        private List<Registro_1200> mvarRegistros_1200;
        private List<Registro_1300> mvarRegistros_1300;
        private List<Registro_1500> mvarRegistros_1500;

        /// <summary>
        /// Raw model code text. ToString never writes it directly; it writes the number
        /// ObterCodiEsp returns for it, or "0" when there is no match.
        /// </summary>
        public String Tab_Codigo_Especie { get; set; }
        #region "Conversão da tabela TCodiEsp no método ObterCodiEsp"
        /// <summary>
        /// Maps a model code string to the integer written in the output line by exact,
        /// case-sensitive comparison, with no trimming. The table is not in step with the input
        /// order: "3" gives 31, "29" gives 27 and "28" gives 28, while "62", "66" and "67" map to
        /// themselves. For example, "2D" returns 4, so ToString writes "4" in the second field
        /// after "1000".
        /// </summary>
        public static int? ObterCodiEsp(String codigoModelo)
        {
            // Null and empty both give null, which ToString turns into "0".
            if( String.IsNullOrEmpty(codigoModelo) )
                return null;


            switch( codigoModelo )
            {
                case "1":
                    return 1;
                case "1B":
                    return 2;
                case "2":
                    return 3;
                case "2D":
                    return 4;
                case "2E":
                    return 5;
                case "4":
                    return 6;
                case "6":
                    return 7;
                case "7":
                    return 8;
                case "8":
                    return 9;
                case "8B":
                    return 10;
                case "9":
                    return 11;
                case "10":
                    return 12;
                case "11":
                    return 13;
                case "13":
                    return 14;
                case "14":
                    return 15;
                case "15":
                    return 16;
                case "16":
                    return 17;
                case "17":
                    return 18;
                case "18":
                    return 19;
                case "20":
                    return 20;
                case "21":
                    return 21;
                case "22":
                    return 22;
                case "23":
                    return 23;
                case "24":
                    return 24;
                case "25":
                    return 25;
                case "26":
                    return 26;
                case "29":
                    return 27;
                case "28":
                    return 28;
                case "30":
                    return 29;
                case "31":
                    return 30;
                case "3":
                    return 31;
                case "3A":
                    return 32;
                case "3B":
                    return 33;
                case "XX":
                    return 35;
                case "55":
                    return 36;
                case "57":
                    return 38;
                case "65":
                    return 41;
                case "ZZ":
                    return 42;
                case "62":
                    return 62;
                case "66":
                    return 66;
                case "67":
                    return 67;
                // Any other text, including lowercase forms such as "1b" or codes with spaces,
                // yields null and so "0" in the output.
                default:
                    return null;
            }
        }

        #endregion
        /// <summary>
        /// Alias over Tab_Codigo_Especie: both names read and write the same stored value, so
        /// setting either one changes what the other returns.
        /// </summary>
        public String Codigo_Especie
        {
            get { return this.Tab_Codigo_Especie; }
            set { Tab_Codigo_Especie = value; }
        }

        public String Inscricao_Fornecedor { get; set; }
        public int? Codigo_Exclusao_DIEF { get; set; }
        public int? Codigo_Acumulador { get; set; }
        public int? CFOP { get; set; }
        public int? Segmento { get; set; }
        public long? Numero_Documento { get; set; }
        public String Serie { get; set; }
        public long? Numero_Documento_Final { get; set; }
        public DateTime? Data_Entrada { get; set; }
        public DateTime? Data_Emissao { get; set; }
        public decimal? Valor_Contabil { get; set; }
        public decimal? Valor_Exclusao_DIEF { get; set; }
        public String Observacao { get; set; }
        public ModalidadeFrete? Modalidade_Frete { get; set; }
        public EmitenteNotaFiscal? Emitente_Nota_Fiscal { get; set; }
        public int? CFOP_Estendido { get; set; }
        public int? Codigo_Transferencia_Credito { get; set; }
        public String Codigo_Recolhimento_ISS_Retido { get; set; }
        public String Codigo_Recolhimento_IRRF { get; set; }
        public int? Codigo_Observacao { get; set; }
        public DateTime? Data_Visto_Transferencia_Credito { get; set; }
        public FatoGerador? Fato_Gerador_CRF { get; set; }
        public FatoGerador? Fato_Gerador_IRRF { get; set; }
        public decimal? Valor_Frete { get; set; }
        public decimal? Valor_Seguro { get; set; }
        public decimal? Valor_Despesas { get; set; }
        public decimal? Valor_PIS { get; set; }
        public int? Codigo_Antecipacao_Tributaria { get; set; }
        public decimal? Valor_COFINS { get; set; }
        public decimal? Valor_DARE { get; set; }
        public decimal? Aliquota_DARE { get; set; }
        /// <summary>
        /// Unlike the other monetary fields this is an int?, so ToString appends it as a plain
        /// integer, without FormatarDecimal and without decimal places.
        /// </summary>
        public int? Valor_Base_Calculo_ICMS_ST { get; set; }
        public decimal? Entradas_Saidas_Isenta { get; set; }
        public decimal? Outras_Entradas_Isentas { get; set; }
        public decimal? Valor_Transporte_Base { get; set; }
        public int? Codigo_Ressarcimento { get; set; }
        public decimal? Valor_Produtos { get; set; }
        public int? Municipio_Origem { get; set; }
        public SituacaoNota? Situacao_Nota { get; set; }
        public int? Codigo_Situacao_Tributaria { get; set; }
        public int? Sub_Serie { get; set; }
        public String Inscricao_Estadual_Fornecedor { get; set; }
        public String Inscricao_Municipal_Fornecedor { get; set; }
        public String Codigo_Operacao_Prestacao { get; set; }
        public decimal? Valor_Deduzido_Receita_Tributavel { get; set; }
        public DateTime? Competencia { get; set; }
        public int? Operacao { get; set; }
        public String Numero_Parecer_Fiscal { get; set; }
        public DateTime? Data_Parecer_Fiscal { get; set; }
        public String Numero_Declaracao_Importacao { get; set; }
        public bool? Possui_Beneficio_Fiscal { get; set; }
        public String Chave_NFe { get; set; }
        public String Codigo_Recolhimento_FETHAB { get; set; }
        public ResponsavelFETHAB? Responsavel_FETHAB { get; set; }
        public int? CFOP_Documento_Fiscal { get; set; }
        public TipoCTe? Tipo_CTe { get; set; }
        public String CTe_Referencia { get; set; }
        public ModalidadeImportacao? Modalidade_Importacao { get; set; }
        public int? Codigo_Informacao_Complementar { get; set; }
        public string Informacao_Complementar { get; set; }
        public int? Classe_Consumo { get; set; }
        public int? Tipo_Ligacao { get; set; }
        public int? Grupo_Tensao { get; set; }
        public int? Tipo_Assinante { get; set; }
        public int? KWH_Consumido { get; set; }
        public Decimal? Valor_Fornecido_Consumido { get; set; }
        public Decimal? Valor_Cobrado_Terceiros { get; set; }
        public TipoDocumentoImportacao? Tipo_Documento_Importacao { get; set; }
        public String Numero_Ato_Drawback { get; set; }
        public NaturezaFretePISCOFINS? Natureza_Frete_PIS_COFINS { get; set; }
        public int? CST_PIS_COFINS { get; set; }
        public BaseCreditoPISCOFINS? Base_Credito_PIS_COFINS { get; set; }
        public decimal? Valor_Servicos_PIS_COFINS { get; set; }
        public decimal? Base_Calculo_PIS_COFINS { get; set; }
        public decimal? Aliquota_PIS { get; set; }
        public decimal? Aliquota_COFINS { get; set; }
        public String Chave_NFSe { get; set; }
        public string Numero_Processo_Ato { get; set; }
        public OrigemProcesso? Origem_Processo { get; set; }
        public DateTime? Data_Escrituracao { get; set; }
        public int? CFPS { get; set; }
        public int? Natureza_Receita_PIS_COFINS { get; set; }
        public CSTIPI? CST_IPI { get; set; }
        public int? Lancamentos_SCP { get; set; }
        public TipoServico? Tipo_Servico { get; set; }
        public int? Municipio_Destino { get; set; }
        public Decimal? Pedagio { get; set; }
        public Decimal? Valor_IPI { get; set; }
        public Decimal? ICMS_ST { get; set; }
        public ClassificacaoServicosEFDReinf? Classificacao_Servicos_EFD_Reinf { get; set; }
        public IndicativoPrestacaoServicoEFDReinf? Indicativo_Prestacao_Servico_EFD_Reinf { get; set; }

        /// <summary>
        /// The setter keeps only the first 255 characters. A 300-character value is stored as its
        /// first 255, and null is stored as null because the lifted comparison with null is false.
        /// </summary>
        public String Numero_Documento_Arrecadacao
        {
            get => _numero_documento_arrecadacao;
            set => _numero_documento_arrecadacao = (value?.Length > 255) ? value.Substring(0, 255) : value;
        }

        public TipoTitulo? Tipo_Titulo { get; set; }

        /// <summary>
        /// Same 255-character cap and null handling as Numero_Documento_Arrecadacao.
        /// </summary>
        public String Identificacao
        {
            get => _identificacao;
            set => _identificacao = (value?.Length > 255) ? value.Substring(0, 255) : value;
        }
        public Decimal? ICMS_Desonerado { get; set; }
        public Decimal? IPI_Devolucao { get; set; }

        #region Métodos de conversão e formatação

        /// <summary>
        /// Null gives an empty field, true gives "S" and false gives "N".
        /// </summary>
        private string ConverterBooleanParaString(bool? valor)
        {
            if (!valor.HasValue) return "";
            return valor.Value ? "S" : "N";
        }

        /// <summary>
        /// Writes a one-letter code per member rather than the enum's number, so reordering
        /// ModalidadeFrete does not change the output. A value outside the listed members, for
        /// example one cast from an integer, and null both give "".
        /// </summary>
        private string ConverterModalidadeFreteParaString(ModalidadeFrete? modalidade)
        {
            if (!modalidade.HasValue) return "";

            switch (modalidade.Value)
            {
                case ModalidadeFrete.CIF:
                    return "C";
                case ModalidadeFrete.FOB:
                    return "F";
                case ModalidadeFrete.SemFrete:
                    return "S";
                case ModalidadeFrete.Terceiros:
                    return "T";
                case ModalidadeFrete.TransporteProprioRemetente:
                    return "R";
                case ModalidadeFrete.TransporteProprioDestinatario:
                    return "D";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Null or an unlisted value gives ""; Proprio becomes "P" and Terceiros "T".
        /// </summary>
        private string ConverterEmitenteNotaFiscalParaString(EmitenteNotaFiscal? emitente)
        {
            if (!emitente.HasValue) return "";
            
            switch (emitente.Value)
            {
                case EmitenteNotaFiscal.Proprio:
                    return "P";
                case EmitenteNotaFiscal.Terceiros:
                    return "T";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Used for both Fato_Gerador_CRF and Fato_Gerador_IRRF: Emissao becomes "E", Pagamento
        /// "P", and null or any other value "".
        /// </summary>
        private string ConverterFatoGeradorParaString(FatoGerador? fato)
        {
            if (!fato.HasValue) return "";
            
            switch (fato.Value)
            {
                case FatoGerador.Emissao:
                    return "E";
                case FatoGerador.Pagamento:
                    return "P";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Empresa becomes "E", Cliente "C", and null or any other value "".
        /// </summary>
        private string ConverterResponsavelFETHABParaString(ResponsavelFETHAB? responsavel)
        {
            if (!responsavel.HasValue) return "";
            
            switch (responsavel.Value)
            {
                case ResponsavelFETHAB.Empresa:
                    return "E";
                case ResponsavelFETHAB.Cliente:
                    return "C";
                default:
                    return "";
            }
        }

        /// <summary>
        /// The "F" format gives fixed-point text with the requested number of places and no
        /// thousands grouping. With pt-BR the separator is a comma, so 1234.5 with 2 places gives
        /// "1234,50" and null gives "". A new CultureInfo is built on every call.
        /// </summary>
        private string FormatarDecimal(decimal? valor, int casasDecimais)
        {
            return valor.HasValue ? valor.Value.ToString($"F{casasDecimais}", new CultureInfo("pt-BR")) : "";
        }

        #endregion

        #region Propriedade de exposição dos registros filhos

        /// <summary>
        /// Constant type code written as the first field. The private setter keeps outside code
        /// from changing it.
        /// </summary>
        public string Identificacao_Registro { get; private set; } = "1000";

        /// <summary>
        /// Creates all sixteen child lists empty, so the Registros_ getters return a usable list
        /// from the moment the object exists.
        /// </summary>
        public Registro_1000()
        {
            // Inicializar os registros filhos
            mvarRegistros_1010 = new List<Registro_1010>();
            mvarRegistros_1015 = new List<Registro_1015>();
            mvarRegistros_1020 = new List<Registro_1020>();
            mvarRegistros_1030 = new List<Registro_1030>();
            mvarRegistros_1040 = new List<Registro_1040>();
            mvarRegistros_1060 = new List<Registro_1060>();
            mvarRegistros_1070 = new List<Registro_1070>();
            mvarRegistros_1081 = new List<Registro_1081>();
            mvarRegistros_1082 = new List<Registro_1082>();
            mvarRegistros_1083 = new List<Registro_1083>();
            mvarRegistros_1084 = new List<Registro_1084>();
            mvarRegistros_1090 = new List<Registro_1090>();
            mvarRegistros_1097 = new List<Registro_1097>();
            mvarRegistros_1200 = new List<Registro_1200>();
            mvarRegistros_1300 = new List<Registro_1300>();
            mvarRegistros_1500 = new List<Registro_1500>();
        }

        #endregion
        /// <summary>
        /// Returns the live list, not a copy: Add or Remove on the result changes this record's
        /// children directly. No limit on count is enforced here.
        /// </summary>
        public List<Registro_1010> Registros_1010 { get { return mvarRegistros_1010; } }
        public List<Registro_1015> Registros_1015 { get { return mvarRegistros_1015; } }
        public List<Registro_1020> Registros_1020 { get { return mvarRegistros_1020; } }
        public List<Registro_1030> Registros_1030 { get { return mvarRegistros_1030; } }
        public List<Registro_1040> Registros_1040 { get { return mvarRegistros_1040; } }
        public List<Registro_1060> Registros_1060 { get { return mvarRegistros_1060; } }
        public List<Registro_1070> Registros_1070 { get { return mvarRegistros_1070; } }
        public List<Registro_1081> Registros_1081 { get { return mvarRegistros_1081; } }
        public List<Registro_1082> Registros_1082 { get { return mvarRegistros_1082; } }
        public List<Registro_1083> Registros_1083 { get { return mvarRegistros_1083; } }
        public List<Registro_1084> Registros_1084 { get { return mvarRegistros_1084; } }
        public List<Registro_1090> Registros_1090 { get { return mvarRegistros_1090; } }
        public List<Registro_1097> Registros_1097 { get { return mvarRegistros_1097; } }
        public List<Registro_1200> Registros_1200 { get { return mvarRegistros_1200; } }
        public List<Registro_1300> Registros_1300 { get { return mvarRegistros_1300; } }
        public List<Registro_1500> Registros_1500 { get { return mvarRegistros_1500; } }

        #region "Overrides"
        /// <summary>
        /// Builds the line by string concatenation, so the result starts with "|", every field ends
        /// with "|", and a record with only defaults still has all its separators. Nullable numbers
        /// and strings concatenated as null contribute nothing, which leaves an empty field between
        /// two pipes. Output begins "|1000|" followed by the mapped model code.
        /// </summary>
        public override string ToString()
        {
            string strret = "|";
            strret += Identificacao_Registro + "|";
            // Here a missing or unknown model code becomes "0", not an empty field.
            strret += (ObterCodiEsp(Tab_Codigo_Especie)?.ToString() ?? "0") + "|";
            strret += Inscricao_Fornecedor + "|";
            strret += Codigo_Exclusao_DIEF + "|";
            strret += Codigo_Acumulador + "|";
            strret += CFOP + "|";
            strret += Segmento + "|";
            strret += Numero_Documento + "|";
            strret += Serie + "|";
            strret += Numero_Documento_Final + "|";
            // Null-conditional formatting: a null date yields null, which concatenates as nothing.
            // Invariant culture keeps the "/" separators fixed whatever the machine's culture is.
            strret += Data_Entrada?.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "|";
            strret += Data_Emissao?.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "|";
            strret += FormatarDecimal(Valor_Contabil, 2) + "|";
            strret += FormatarDecimal(Valor_Exclusao_DIEF, 2) + "|";
            strret += Observacao + "|";
            strret += ConverterModalidadeFreteParaString(Modalidade_Frete) + "|";
            strret += ConverterEmitenteNotaFiscalParaString(Emitente_Nota_Fiscal) + "|";
            strret += CFOP_Estendido + "|";
            strret += Codigo_Transferencia_Credito + "|";
            strret += Codigo_Recolhimento_ISS_Retido + "|";
            strret += Codigo_Recolhimento_IRRF + "|";
            strret += Codigo_Observacao + "|";
            strret += Data_Visto_Transferencia_Credito?.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "|";
            strret += ConverterFatoGeradorParaString(Fato_Gerador_CRF) + "|";
            strret += ConverterFatoGeradorParaString(Fato_Gerador_IRRF) + "|";
            // The lifted comparison is true for null, so null goes to FormatarDecimal and gives
            // "". Only an actual zero takes the else branch and is written as "0" rather than
            // "0,00". So 0 gives "0", 15.5 gives "15,50", and null gives an empty field.
            if (Valor_Frete != 0)
                strret += FormatarDecimal(Valor_Frete, 2) + "|";
            else
                strret += Convert.ToInt32(0) + "|";
            // Same three-way outcome as Valor_Frete: null gives empty, zero gives "0", and other
            // values get two decimals.
            if (Valor_Seguro != 0)
                strret += FormatarDecimal(Valor_Seguro, 2) + "|";
            else
                strret += Convert.ToInt32(0) + "|";
            // Same rule again; every other decimal field below writes zero as "0,00".
            if (Valor_Despesas != 0)
                strret += FormatarDecimal(Valor_Despesas, 2) + "|";
            else
                strret += Convert.ToInt32(0) + "|";
            // From here on zero values go through FormatarDecimal unchanged, so 0 is written as
            // "0,00".
            strret += FormatarDecimal(Valor_PIS, 2) + "|";
            strret += Codigo_Antecipacao_Tributaria + "|";
            strret += FormatarDecimal(Valor_COFINS, 2) + "|";
            strret += FormatarDecimal(Valor_DARE, 2) + "|";
            strret += FormatarDecimal(Aliquota_DARE, 2) + "|";
            strret += Valor_Base_Calculo_ICMS_ST + "|";
            strret += FormatarDecimal(Entradas_Saidas_Isenta, 2) + "|";
            strret += FormatarDecimal(Outras_Entradas_Isentas, 2) + "|";
            strret += FormatarDecimal(Valor_Transporte_Base, 2) + "|";
            strret += Codigo_Ressarcimento + "|";
            strret += FormatarDecimal(Valor_Produtos, 2) + "|";
            strret += Municipio_Origem + "|";
            // Casting the enum to int? writes its numeric value. DocumentoFiscalComplementar is
            // written as "6", the next four members as "7" to "10", and null as empty. Renumbering
            // SituacaoNota therefore changes the file contents.
            strret += (int?)Situacao_Nota + "|";
            strret += Codigo_Situacao_Tributaria + "|";
            strret += Sub_Serie + "|";
            strret += Inscricao_Estadual_Fornecedor + "|";
            strret += Inscricao_Municipal_Fornecedor + "|";
            strret += Codigo_Operacao_Prestacao + "|";
            strret += FormatarDecimal(Valor_Deduzido_Receita_Tributavel, 2) + "|";
            strret += Competencia?.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "|";
            strret += Operacao + "|";
            strret += Numero_Parecer_Fiscal + "|";
            strret += Data_Parecer_Fiscal?.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "|";
            strret += Numero_Declaracao_Importacao + "|";
            // Written as "S", "N" or empty through ConverterBooleanParaString.
            strret += ConverterBooleanParaString(Possui_Beneficio_Fiscal) + "|";
            strret += Chave_NFe + "|";
            strret += Codigo_Recolhimento_FETHAB + "|";
            strret += ConverterResponsavelFETHABParaString(Responsavel_FETHAB) + "|";
            strret += CFOP_Documento_Fiscal + "|";
            // Normal, ComplementoValores and AnulacaoDebito are written as "0", "1" and "2".
            strret += (int?)Tipo_CTe + "|";
            strret += CTe_Referencia + "|";
            // Written as 1 to 5 from the explicit values of ModalidadeImportacao.
            strret += (int?)Modalidade_Importacao + "|";
            strret += Codigo_Informacao_Complementar + "|";
            strret += Informacao_Complementar + "|";
            strret += Classe_Consumo + "|";
            strret += Tipo_Ligacao + "|";
            strret += Grupo_Tensao + "|";
            strret += Tipo_Assinante + "|";
            strret += KWH_Consumido + "|";
            strret += FormatarDecimal(Valor_Fornecido_Consumido, 2) + "|";
            strret += FormatarDecimal(Valor_Cobrado_Terceiros, 2) + "|";
            strret += (int?)Tipo_Documento_Importacao + "|";
            strret += Numero_Ato_Drawback + "|";
            strret += (int?)Natureza_Frete_PIS_COFINS + "|";
            strret += CST_PIS_COFINS + "|";
            // Written as 3, 7, 13 or 14, since BaseCreditoPISCOFINS has only those explicit
            // values.
            strret += (int?)Base_Credito_PIS_COFINS + "|";
            strret += FormatarDecimal(Valor_Servicos_PIS_COFINS, 2) + "|";
            strret += FormatarDecimal(Base_Calculo_PIS_COFINS, 2) + "|";
            strret += FormatarDecimal(Aliquota_PIS, 2) + "|";
            strret += FormatarDecimal(Aliquota_COFINS, 2) + "|";
            strret += Chave_NFSe + "|";
            strret += Numero_Processo_Ato + "|";
            strret += (int?)Origem_Processo + "|";
            strret += Data_Escrituracao?.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "|";
            strret += CFPS + "|";
            strret += Natureza_Receita_PIS_COFINS + "|";
            // The first six CST_IPI members are written as 0 to 5 and OutrasEntradas as "49".
            strret += (int?)CST_IPI + "|";
            strret += Lancamentos_SCP + "|";
            strret += (int?)Tipo_Servico + "|";
            strret += Municipio_Destino + "|";
            strret += FormatarDecimal(Pedagio, 2) + "|";
            strret += FormatarDecimal(Valor_IPI, 2) + "|";
            strret += FormatarDecimal(ICMS_ST, 2) + "|";
            // Written as the full nine-digit integer, for example "100000001" for
            // LimpezaConservacao.
            strret += (int?)Classificacao_Servicos_EFD_Reinf + "|";
            strret += (int?)Indicativo_Prestacao_Servico_EFD_Reinf + "|";
            strret += Numero_Documento_Arrecadacao + "|";
            // Duplicata to Recibo are written as 0 to 3 and Outros as "99".
            strret += (int?)Tipo_Titulo + "|";
            strret += Identificacao + "|";
            strret += FormatarDecimal(ICMS_Desonerado, 2) + "|";
            strret += FormatarDecimal(IPI_Devolucao, 2) + "|";

            // Only this record's own fields are returned; no child record text is appended.
            return strret;
        }

        #endregion

        #region ENUMS Registro_1000
        /// <summary>
        /// Explicit values matter because ToString writes the integer: the output can only be 3, 7,
        /// 13 or 14.
        /// </summary>
        public enum BaseCreditoPISCOFINS
        {
            AquisicaoServicosInsumo = 3,
            ArmazenagemFrete = 7,
            OutrasOperacoesCredito = 13,
            TransporteCargas = 14
        }
        /// <summary>
        /// Members without values count from 0, so EntradaComSuspensao is 5, and OutrasEntradas is
        /// pinned at 49. Inserting a member before it shifts the numbers written for the later
        /// implicit members.
        /// </summary>
        public enum CSTIPI
        {
            EntradaComRecuperacaoCredito,
            EntradaTributadaAliquotaZero,
            EntradaIsenta,
            EntradaNaoTributada,
            EntradaImune,
            EntradaComSuspensao,
            OutrasEntradas = 49
        }

        /// <summary>
        /// Each member's value is the nine-digit number written by ToString, numbered one after
        /// another from 100000001 to 100000031.
        /// </summary>
        public enum ClassificacaoServicosEFDReinf
        {
            LimpezaConservacao = 100000001,
            VigilanciaSeguranca = 100000002,
            ConstrucaoCivil = 100000003,
            ServicosNaturezaRural = 100000004,
            Digitacao = 100000005,
            PreparacaoDados = 100000006,
            Acabamento = 100000007,
            Embalagem = 100000008,
            Acondicionamento = 100000009,
            Cobranca = 100000010,
            ColetaReciclagem = 100000011,
            Copa = 100000012,
            Hotelaria = 100000013,
            CorteServicosPublicos = 100000014,
            Distribuicao = 100000015,
            TreinamentoEnsino = 100000016,
            EntregaDocumentos = 100000017,
            LigacaoMedidores = 100000018,
            LeituraMedidores = 100000019,
            ManutencaoInstalacoes = 100000020,
            Montagem = 100000021,
            OperacaoMaquinas = 100000022,
            OperacaoPedagio = 100000023,
            OperacaoTransportePassageiros = 100000024,
            PortariaRecepcao = 100000025,
            RecepcaoTriagem = 100000026,
            PromocaoVendas = 100000027,
            SecretariaExpediente = 100000028,
            Saude = 100000029,
            TelefoniaMarketing = 100000030,
            TrabalhoTemporario = 100000031
        }
        /// <summary>
        /// Serialized as letters, not numbers, through ConverterEmitenteNotaFiscalParaString; a new
        /// member needs a matching case or it is written as "".
        /// </summary>
        public enum EmitenteNotaFiscal
        {
            Proprio,
            Terceiros
        }
        /// <summary>
        /// Serialized as "E" or "P". The numeric order has no effect on the output.
        /// </summary>
        public enum FatoGerador
        {
            Emissao,
            Pagamento
        }
        /// <summary>
        /// Implicit values 0 to 2 are what ToString writes for
        /// Indicativo_Prestacao_Servico_EFD_Reinf.
        /// </summary>
        public enum IndicativoPrestacaoServicoEFDReinf
        {
            NaoObraConstrucaoCivil,
            ObraConstrucaoCivilEmpreitadaTotal,
            ObraConstrucaoCivilEmpreitadaParcial
        }
        /// <summary>
        /// Output depends only on the switch in ConverterModalidadeFreteParaString; members without
        /// a case there are written as "".
        /// </summary>
        public enum ModalidadeFrete
        {
            CIF,
            FOB,
            SemFrete,
            Terceiros,
            TransporteProprioRemetente,
            TransporteProprioDestinatario
        }
        /// <summary>
        /// Values run 1 to 5, so no member produces "0".
        /// </summary>
        public enum ModalidadeImportacao
        {
            ComDireitoCredito = 1,
            Compensacao = 2,
            RegimeEspecial = 3,
            SemDireitoCredito = 4,
            OutrasSituacoesSemCredito = 5
        }
        /// <summary>
        /// Implicit 0 to 5 for the first six members, then Outras pinned at 9.
        /// </summary>
        public enum NaturezaFretePISCOFINS
        {
            VendaOnusVendedor,
            VendaOnusAdquirente,
            CompraGeradoresCredito,
            CompraNaoGeradoresCredito,
            TransferenciaAcabados,
            TransferenciaElaboracao,
            Outras = 9
        }
        /// <summary>
        /// Only 1, 3 and 9 can be written for Origem_Processo.
        /// </summary>
        public enum OrigemProcesso
        {
            JusticaFederal = 1,
            ReceitaFederal = 3,
            Outros = 9
        }
        /// <summary>
        /// Serialized as "E" or "C" through ConverterResponsavelFETHABParaString.
        /// </summary>
        public enum ResponsavelFETHAB
        {
            Empresa,
            Cliente
        }
        /// <summary>
        /// Counts from 0 for the first three members, jumps to 6 at DocumentoFiscalComplementar,
        /// and continues implicitly to 10. Adding a member in the middle renumbers everything after
        /// it.
        /// </summary>
        public enum SituacaoNota
        {
            DocumentoRegular,
            DocumentoRegularExtemporaneo,
            DocumentoCancelado,
            DocumentoFiscalComplementar = 6,
            NFeDenegado,
            NFeNumeracaoInutilizada,
            DocumentoRegimeEspecial,
            DocumentoComplementarExtemporaneo
        }
        /// <summary>
        /// Implicit 0 to 2; the integer is what appears in the output line.
        /// </summary>
        public enum TipoCTe
        {
            Normal,
            ComplementoValores,
            AnulacaoDebito
        }
        /// <summary>
        /// Only 1 and 10 are defined, so an unset field is written as empty rather than 0.
        /// </summary>
        public enum TipoDocumentoImportacao
        {
            DeclaracaoSimplificada = 1,
            DeclaracaoImportacao = 10
        }
        /// <summary>
        /// Written as 1 or 2 by ToString.
        /// </summary>
        public enum TipoServico
        {
            TransporteCargas = 1,
            TransportePassageiros = 2
        }
        /// <summary>
        /// Implicit 0 to 3 for the first four members, with Outros fixed at 99.
        /// </summary>
        public enum TipoTitulo
        {
            Duplicata,
            Cheque,
            Promissoria,
            Recibo,
            Outros = 99
        }
        #endregion
    }
}
