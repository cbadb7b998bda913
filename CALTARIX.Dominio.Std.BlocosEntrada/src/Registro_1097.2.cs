/*
 * Holds one 1097 record of transport and freight data and renders it as a long pipe-delimited
 * line. ToString writes the fields in declaration order. Three switch helpers turn freight mode,
 * freight payer and the two local types into single letters, while transport mode and registration
 * type print as numbers. Weights go through FormatarDecimal with three places and no separator,
 * the company name is truncated when set, and any null property leaves an empty field.
 */
using System;

namespace CALTARIX.Dominio.Std.Blocos_Entrada
{
    public class Registro_1097
    {
        public string Identificacao_Registro { get; private set; } = "1097";
        public ModalidadeFrete? Modalidade_Frete { get; set; }
        public ModalidadeTransporte? Modalidade_Transporte { get; set; }
        public FretePorConta? Frete_Por_Conta { get; set; }
        public string Placa_1 { get; set; }
        public string UF_Placa_1 { get; set; }
        public string Placa_2 { get; set; }
        public string UF_Placa_2 { get; set; }
        public string Placa_3 { get; set; }
        public string UF_Placa_3 { get; set; }

        private string _razao_social;
        public string Razao_Social { get => _razao_social;
            // A name longer than 150 characters keeps only its first 150, so this output field
            // never exceeds that length. Null is stored as is.
            set => _razao_social = (value?.Length > 150 ? value.Substring(0, 150) : value);
        }

        public TipoInscricao? Tipo_Inscricao { get; set; }
        public string CNPJ_CPF_Transportador { get; set; }
        public string Inscricao_Estadual { get; set; }
        public string Endereco { get; set; }
        public int? Numero { get; set; }
        public string Bairro { get; set; }
        public string Complemento { get; set; }
        public int? Cidade { get; set; }
        public string UF { get; set; }
        public string CEP { get; set; }
        public int? Quantidade_Volumes_Transportados { get; set; }
        public string Especie { get; set; }
        public string Marca { get; set; }
        public string Numeracao { get; set; }
        public decimal? Peso_Liquido { get; set; }
        public decimal? Peso_Bruto { get; set; }
        public TipoLocal? Tipo_Local_Saida { get; set; }
        public string CNPJ_Local_Saida { get; set; }
        public string UF_Local_Saida { get; set; }
        public string Inscricao_Estadual_Local_Saida { get; set; }
        public TipoLocal? Tipo_Local_Recebimento { get; set; }
        public string CNPJ_Local_Recebimento { get; set; }
        public string UF_Local_Recebimento { get; set; }
        public string Inscricao_Estadual_Local_Recebimento { get; set; }

        /// <summary>
        /// Maps the nullable freight mode to its letter: CIF gives "C" and FOB gives "F". Null, or
        /// a cast value with no member such as 2, gives an empty field.
        /// </summary>
        private string ConverterModalidadeFreteParaString(ModalidadeFrete? modalidade)
        {
            if (!modalidade.HasValue) return "";
            switch (modalidade.Value)
            {
                case ModalidadeFrete.CIF: return "C";
                case ModalidadeFrete.FOB: return "F";
                default: return "";
            }
        }

        /// <summary>
        /// Maps who pays the freight to a letter: Destinatario gives "D", Emitente "E" and Outro
        /// "O". Null or an undefined value gives an empty string.
        /// </summary>
        private string ConverterFretePorContaParaString(FretePorConta? frete)
        {
            if (!frete.HasValue) return "";
            switch (frete.Value)
            {
                case FretePorConta.Destinatario: return "D";
                case FretePorConta.Emitente: return "E";
                case FretePorConta.Outro: return "O";
                default: return "";
            }
        }

        /// <summary>
        /// Uses the same letters as the freight-payer helper even though the enum numbers differ.
        /// TipoLocal.Emitente is 0 yet maps to "E", just as FretePorConta.Emitente, which is 1.
        /// </summary>
        private string ConverterTipoLocalParaString(TipoLocal? tipo)
        {
            if (!tipo.HasValue) return "";
            switch (tipo.Value)
            {
                case TipoLocal.Emitente: return "E";
                case TipoLocal.Destinatario: return "D";
                case TipoLocal.Outro: return "O";
                default: return "";
            }
        }

        /// <summary>
        /// The dot is stripped after invariant-culture formatting. For example, 12.5 kg with 3
        /// places gives "12500" under any culture.
        /// </summary>
        private string FormatarDecimal(decimal? valor, int casasDecimais)
        {
            if (!valor.HasValue) return "";
            var format = "0." + new string('0', casasDecimais);
            return valor.Value.ToString(format, System.Globalization.CultureInfo.InvariantCulture).Replace(".", "");
        }

        public Registro_1097() { }

        public override string ToString()
        {
            string str = "";
            // Each field is followed by a pipe, so the line ends with one.
            str += ("|" + (Identificacao_Registro) + "|");
            str += ConverterModalidadeFreteParaString(Modalidade_Frete) + "|";
            // Transport mode, unlike freight mode, prints its number, so Aereo gives "6".
            str += ((int?)Modalidade_Transporte + "|");
            str += ConverterFretePorContaParaString(Frete_Por_Conta) + "|";
            str += ((Placa_1) + "|");
            str += ((UF_Placa_1) + "|");
            str += ((Placa_2) + "|");
            str += ((UF_Placa_2) + "|");
            str += ((Placa_3) + "|");
            str += ((UF_Placa_3) + "|");
            str += ((Razao_Social) + "|");
            // Registration type prints "1" for CNPJ and "2" for CPF.
            str += ((int?)Tipo_Inscricao + "|");
            str += ((CNPJ_CPF_Transportador) + "|");
            str += ((Inscricao_Estadual) + "|");
            str += ((Endereco) + "|");
            // Numeric address parts print without padding, and a null number or city leaves the
            // field empty.
            str += ((Numero?.ToString()) + "|");
            str += ((Bairro) + "|");
            str += ((Complemento) + "|");
            str += ((Cidade?.ToString()) + "|");
            str += ((UF) + "|");
            str += ((CEP) + "|");
            str += ((Quantidade_Volumes_Transportados?.ToString()) + "|");
            str += ((Especie) + "|");
            str += ((Marca) + "|");
            str += ((Numeracao) + "|");
            // Both weights use three places, so a gross weight of 1000 gives "1000000".
            str += FormatarDecimal(Peso_Liquido, 3) + "|";
            str += FormatarDecimal(Peso_Bruto, 3) + "|";
            // The exit location and the receiving location each write a letter, then CNPJ, UF and
            // state registration, in that order.
            str += ConverterTipoLocalParaString(Tipo_Local_Saida) + "|";
            str += ((CNPJ_Local_Saida) + "|");
            str += ((UF_Local_Saida) + "|");
            str += ((Inscricao_Estadual_Local_Saida) + "|");
            str += ConverterTipoLocalParaString(Tipo_Local_Recebimento) + "|";
            str += ((CNPJ_Local_Recebimento) + "|");
            str += ((UF_Local_Recebimento) + "|");
            str += ((Inscricao_Estadual_Local_Recebimento) + "|");
            return str;
        }

        /// <summary>
        /// The values 0 to 2 here do not reach the output, which uses the letters from
        /// ConverterFretePorContaParaString.
        /// </summary>
        public enum FretePorConta
        {
            Destinatario = 0,
            Emitente = 1,
            Outro = 2
        }

        /// <summary>
        /// Its numeric values never reach the output, because ConverterModalidadeFreteParaString
        /// writes a letter instead.
        /// </summary>
        public enum ModalidadeFrete
        {
            CIF = 0, //Cobrado pelo emitente
            FOB = 1  //Cobrado pelo destinatário
        }

        public enum ModalidadeTransporte
        {
            Rodoviario = 1,
            Ferroviario = 2,
            Rodoferroviario = 3,
            Aquaviario = 4,
            Dutoviario = 5,
            Aereo = 6,
            Outro = 7
        }

        public enum TipoInscricao
        {
            CNPJ = 1,
            CPF = 2
        }

        public enum TipoLocal
        {
            Emitente = 0,
            Destinatario = 1,
            Outro = 2
        }
    }
}
