using System;

namespace CALTARIX.Dominio.Std.Blocos_Entrada
{
    /// <summary>
    /// Record type 1097, transport data. Freight mode, freight payer and place types are written as
    /// letters rather than numbers.
    /// </summary>
    public class Registro_1097
    {
        /// <summary>
        /// Modalidade do Frete C-CIF/F-FOB
        /// </summary>
        public ModalidadeFrete? Modalidade_Frete { get; set; }

        /// <summary>
        /// Modalidade de Transporte
        /// </summary>
        public ModalidadeTransporte? Modalidade_Transporte { get; set; }

        /// <summary>
        /// Frete por Conta D-Destinatario/E-Emitente/O-Outro
        /// </summary>
        public FretePorConta? Frete_Por_Conta { get; set; }

        /// <summary>
        /// Placa do Veículo 1
        /// </summary>
        public string Placa_1 { get; set; }

        /// <summary>
        /// UF do Veículo 1
        /// </summary>
        public string UF_Placa_1 { get; set; }

        /// <summary>
        /// Placa do Veículo 2
        /// </summary>
        public string Placa_2 { get; set; }

        /// <summary>
        /// UF do Veículo 2
        /// </summary>
        public string UF_Placa_2 { get; set; }

        /// <summary>
        /// Placa do Veículo 3
        /// </summary>
        public string Placa_3 { get; set; }

        /// <summary>
        /// UF do Veículo 3
        /// </summary>
        public string UF_Placa_3 { get; set; }

        /// <summary>
        /// Razão Social / Nome do Transportador
        /// </summary>
        private string _razao_social;
        /// <summary>
        /// The name is truncated to its first 150 characters on set, so a 200-character name keeps
        /// 150 and the getter never returns more. A null stays null and writes an empty column.
        /// </summary>
        public string Razao_Social
        {
            get { return _razao_social; }
            set
            {
                _razao_social = value?.Length > 150 ? value.Substring(0, 150) : value;
            }
        }

        /// <summary>
        /// Tipo de Inscrição 1-CNPJ/2-CPF
        /// </summary>
        public TipoInscricao? Tipo_Inscricao { get; set; }

        /// <summary>
        /// CNPJ / CPF
        /// </summary>
        public string CNPJ_CPF_Transportador { get; set; }

        /// <summary>
        /// Inscrição Estadual
        /// </summary>
        public string Inscricao_Estadual { get; set; }

        /// <summary>
        /// Endereço do Transportador
        /// </summary>
        public string Endereco { get; set; }

        /// <summary>
        /// Número do Endereço
        /// </summary>
        public int? Numero { get; set; }

        /// <summary>
        /// Bairro do Endereço
        /// </summary>
        public string Bairro { get; set; }

        /// <summary>
        /// Complemento do Endereço
        /// </summary>
        public string Complemento { get; set; }

        /// <summary>
        /// Código do Município
        /// </summary>
        public int? Cidade { get; set; }

        /// <summary>
        /// UF do Transportador
        /// </summary>
        public string UF { get; set; }

        /// <summary>
        /// CEP do Transportador
        /// </summary>
        public string CEP { get; set; }

        /// <summary>
        /// Quantidade de Volumes Transportados
        /// </summary>
        public int? Quantidade_Volumes_Transportados { get; set; }

        /// <summary>
        /// Especie
        /// </summary>
        public string Especie { get; set; }

        /// <summary>
        /// Marca
        /// </summary>
        public string Marca { get; set; }

        /// <summary>
        /// Numeração dos Volumes
        /// </summary>
        public string Numeracao { get; set; }

        /// <summary>
        /// Peso Líquido
        /// </summary>
        public decimal? Peso_Liquido { get; set; }

        /// <summary>
        /// Peso Bruto
        /// </summary>
        public decimal? Peso_Bruto { get; set; }

        /// <summary>
        /// Tipo de Local da Saída E-Emitente/D-Destinatario/O-Outro
        /// </summary>
        public TipoLocal? Tipo_Local_Saida { get; set; }

        /// <summary>
        /// CNPJ do Local
        /// </summary>
        public string CNPJ_Local_Saida { get; set; }

        /// <summary>
        /// UF do Local
        /// </summary>
        public string UF_Local_Saida { get; set; }

        /// <summary>
        /// IE do Local
        /// </summary>
        public string Inscricao_Estadual_Local_Saida { get; set; }

        /// <summary>
        /// Tipo de Local da Recebimento E-Emitente/D-Destinatario/O-Outro
        /// </summary>
        public TipoLocal? Tipo_Local_Recebimento { get; set; }

        /// <summary>
        /// CNPJ do Local
        /// </summary>
        public string CNPJ_Local_Recebimento { get; set; }

        /// <summary>
        /// UF do Local
        /// </summary>
        public string UF_Local_Recebimento { get; set; }

        /// <summary>
        /// IE do Local
        /// </summary>
        public string Inscricao_Estadual_Local_Recebimento { get; set; }

        /// <summary>
        /// CIF maps to "C" and FOB to "F". A null, or any int cast outside these two members, gives
        /// an empty column rather than a number.
        /// </summary>
        private string ConverterModalidadeFreteParaString(ModalidadeFrete? modalidade)
        {
            if (!modalidade.HasValue)
                return "";

            switch (modalidade.Value)
            {
                case ModalidadeFrete.CIF:
                    return "C";
                case ModalidadeFrete.FOB:
                    return "F";
                default:
                    return "";
            }
        }

        /// <summary>
        /// The payer is written as the letters D, E and O. The enum numbers 0, 1 and 2 never reach
        /// the file, so renumbering the members does not change the output, but each case must keep
        /// its letter.
        /// </summary>
        private string ConverterFretePorContaParaString(FretePorConta? frete)
        {
            if (!frete.HasValue)
                return "";

            switch (frete.Value)
            {
                case FretePorConta.Destinatario:
                    return "D";
                case FretePorConta.Emitente:
                    return "E";
                case FretePorConta.Outro:
                    return "O";
                default:
                    return "";
            }
        }

        /// <summary>
        /// This uses the same letters as the freight payer, but Emitente is 0 and Destinatario is 1
        /// here. Only the letter is written.
        /// </summary>
        private string ConverterTipoLocalParaString(TipoLocal? tipo)
        {
            if (!tipo.HasValue)
                return "";

            switch (tipo.Value)
            {
                case TipoLocal.Emitente:
                    return "E";
                case TipoLocal.Destinatario:
                    return "D";
                case TipoLocal.Outro:
                    return "O";
                default:
                    return "";
            }
        }

        /// <summary>
        /// A null gives an empty string. Otherwise the value is padded to exactly casasDecimais
        /// places with the invariant culture, and then the dot is removed. Weights use 3
        /// places, so 12.5 becomes "12.500" and then "12500".
        /// </summary>
        private string FormatarDecimal(decimal? valor, int casasDecimais)
        {
            if (!valor.HasValue)
                return "";

            // Cria um número no formato "0.000" com o número de casas decimais desejado
            string formatoBase = "0." + new string('0', casasDecimais);

            // Converte o número para string forçando o formato com casas exatas
            return valor.Value.ToString(formatoBase, System.Globalization.CultureInfo.InvariantCulture).Replace(".", "");
        }

        #region Atributo Campo 01 - REG

        /// <summary>
        /// Método para retornar a Identificação do registro.
        /// </summary>
        public string Identificacao_Registro { get; private set; } = "1097";

        #endregion

        /// <summary>
        /// Construtor da classe.
        /// </summary>
        public Registro_1097()
        {
        }

        /// <summary>
        /// There are thirty-four columns after the id, in a fixed order. Transport mode and
        /// inscription type are written as numbers, while freight and place fields are letters.
        /// Text fields are appended unchanged.
        /// </summary>
        public override string ToString()
        {
            string lvarString = "";

            // Identificador do Registro
            lvarString += "|" + Identificacao_Registro + "|";

            // Modalidade do Frete
            lvarString += ConverterModalidadeFreteParaString(Modalidade_Frete) + "|";

            // Modalidade de Transporte
            lvarString += (int?)Modalidade_Transporte + "|";

            // Frete por conta
            lvarString += ConverterFretePorContaParaString(Frete_Por_Conta) + "|";

            // Placa
            lvarString += Placa_1 + "|";

            // UF da Placa
            lvarString += UF_Placa_1 + "|";

            // Placa
            lvarString += Placa_2 + "|";

            // UF da Placa
            lvarString += UF_Placa_2 + "|";

            // Placa
            lvarString += Placa_3 + "|";

            // UF da Placa
            lvarString += UF_Placa_3 + "|";

            // Razão Social
            lvarString += Razao_Social + "|";

            // Tipo de Inscrição
            lvarString += (int?)Tipo_Inscricao + "|";

            // CNPJ Transportador
            lvarString += CNPJ_CPF_Transportador + "|";

            // Inscrição Estadual
            lvarString += Inscricao_Estadual + "|";

            // Endereço
            lvarString += Endereco + "|";

            // Número
            lvarString += Numero + "|";

            // Bairro
            lvarString += Bairro + "|";

            // Complemento
            lvarString += Complemento + "|";

            // Código do Município
            lvarString += Cidade + "|";

            // UF
            lvarString += UF + "|";

            // CEP
            lvarString += CEP + "|";

            // Quantidade de Volumes
            lvarString += Quantidade_Volumes_Transportados + "|";

            // Especie
            lvarString += Especie + "|";

            // Marca
            lvarString += Marca + "|";

            // Numeração
            lvarString += Numeracao + "|";

            // Peso Líquido
            lvarString += FormatarDecimal(Peso_Liquido, 3) + "|";

            // Peso Bruto
            lvarString += FormatarDecimal(Peso_Bruto, 3) + "|";

            // Tipo de Local da Saída
            lvarString += ConverterTipoLocalParaString(Tipo_Local_Saida) + "|";

            // CNPJ do Local
            lvarString += CNPJ_Local_Saida + "|";

            // UF do Local
            lvarString += UF_Local_Saida + "|";

            // IE do Local
            lvarString += Inscricao_Estadual_Local_Saida + "|";

            // Tipo de Local da Recebimento
            lvarString += ConverterTipoLocalParaString(Tipo_Local_Recebimento) + "|";

            // CNPJ do Local
            lvarString += CNPJ_Local_Recebimento + "|";

            // UF do Local
            lvarString += UF_Local_Recebimento + "|";

            // IE do Local
            lvarString += Inscricao_Estadual_Local_Recebimento + "|";

            return lvarString;
        }

        /// <summary>
        /// CIF 0 and FOB 1 are never written as numbers; the letter mapping above decides the
        /// output.
        /// </summary>
        public enum ModalidadeFrete
        {
            CIF = 0,
            FOB = 1,
        }

        /// <summary>
        /// Written as its number, 1 to 7.
        /// </summary>
        public enum ModalidadeTransporte
        {
            Rodoviario = 1,
            Ferroviario = 2,
            Rodoferroviario = 3,
            Aquaviario = 4,
            Dutoviario = 5,
            Aereo = 6,
            Outro = 7,
            // The names 030 DOMINIO/clsArquivo_Dominio.cs uses for the same values.
            RODOVIARIO = Rodoviario,
            AEREO = Aereo,
            MARITIMO = Aquaviario,
            FERROVIARIO = Ferroviario,
            DUTOVIARIO = Dutoviario,
            OUTROS = Outro
        }

        public enum FretePorConta
        {
            Destinatario = 0,
            Emitente = 1,
            Outro = 2,
            // The names 030 DOMINIO/clsArquivo_Dominio.cs uses for the same values.
            REMETENTE = Emitente,
            DESTINATARIO = Destinatario
        }

        /// <summary>
        /// Written as 1 for CNPJ and 2 for CPF.
        /// </summary>
        public enum TipoInscricao
        {
            CNPJ = 1,
            CPF = 2,
        }

        public enum TipoLocal
        {
            Emitente = 0,
            Destinatario = 1,
            Outro = 2,
        }
    }
}
