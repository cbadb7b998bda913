using System.Collections.Generic;

namespace CALTARIX.Dominio.Std.Blocos_Entrada
{
    /// <summary>
    /// Classe do registro 0020 - Cadastro Terceiros
    /// </summary>
    public class Registro_0020
    {
        /// <summary>
        /// Backing fields exist only so that these three setters can truncate. All other text
        /// properties keep their full length.
        /// </summary>
        private string _razao_social;
        private string _apelido;
        private string _processo_administrativo_judicial;

        #region "Propriedades - Cabeçalho"
        public string Identificacao_Registro { get; private set; } = "0020";
        #endregion

        #region "Propriedades - Dados Cadastrais"
        /// <summary>
        /// The position comments describe widths, but ToString writes delimited, unpadded values.
        /// Only Razao_Social, Apelido and Processo_Administrativo_Judicial are cut to size.
        /// </summary>
        public string Inscricao { get; set; } // 1 a 14 - ALFANUMÉRICO - CNPJ ou CPF
        public string Razao_Social 
        { 
            get { return _razao_social; }
            // Keeps the first 150 characters, so a 160-character name loses its last 10. Null
            // stays null and is written as an empty field.
            set { _razao_social = value?.Length > 150 ? value.Substring(0, 150) : value; }
        } // 15 a 164 - ALFANUMÉRICO - DE 150 POSIÇÕES
        public string Apelido 
        { 
            get { return _apelido; }
            // Keeps the first 40 characters. Null stays null.
            set { _apelido = value?.Length > 40 ? value.Substring(0, 40) : value; }
        } // 165 a 204 - Facultativo - DE 40 POSIÇÕES
        public string Endereco { get; set; } // 205 a 254 - ALFANUMÉRICO - ATÉ 50 POSIÇÕES
        public string Numero_Endereco { get; set; } // 255 a 260 - ALFANUMÉRICO - ATÉ 6 POSIÇÕES
        public string Complemento { get; set; } // 261 a 275 - ALFANUMÉRICO - ATÉ 15 POSIÇÕES
        public string Bairro { get; set; } // 276 a 305 - ALFANUMÉRICO - ATÉ 30 POSIÇÕES
        public int? Codigo_Municipio { get; set; } // 306 a 310 - NUMÉRICO - ATÉ 5 POSIÇÕES
        public string UF { get; set; } // 311 a 312 - ALFANUMÉRICO - OBRIGATÓRIO, SIGLA DO ESTADO/EX
        public int? Codigo_Pais { get; set; } // 313 a 317 - NUMÉRICO - ATÉ 5 POSIÇÕES (OBRIGATÓRIO APENAS SE O CÓD. UF FOR (99))
        public string CEP { get; set; } // 318 a 325 - ALFANUMÉRICO - TAMANHO FIXO DE 8 POSIÇÕES
        public string Inscricao_Estadual { get; set; } // 326 a 338 - ALFANUMÉRICO - ATÉ 13 POSIÇÕES
        public string Inscricao_Municipal { get; set; } // 339 a 355 - FACULTATIVO - NUMÉRICO
        public string Inscricao_Suframa { get; set; } // 356 a 364 - ALFANUMÉRICO - ATÉ 9 POSIÇÕES
        public string DDD { get; set; } // 365 a 366 - ALFANUMÉRICO - ATÉ 2 POSIÇÕES
        public string Telefone { get; set; } // 367 a 376 - ALFANUMÉRICO - ATÉ 10 POSIÇÕES
        public string FAX { get; set; } // 377 a 386 - ALFANUMÉRICO - ATÉ 10 POSIÇÕES
        public System.DateTime? Data_Cadastro { get; set; } // 387 a 396 - ALFANUMÉRICO - TAMANHO FIXO: 10 (dd/mm/aaaa)
        public string Conta_Contabil { get; set; } // 397 a 415 - ALFANUMÉRICO - Texto Livre
        public int? Conta_Contabil_Cliente { get; set; } // 416 a 425 - NUMÉRICO - ATÉ 10 POSIÇÕES
        public bool? Agropecuario { get; set; } // 426 a 426 - ALFA - UM CARACTERE (Nulo, 0 ou 1)
        public TipoNaturezaJuridica? Natureza_Juridica { get; set; } // 427 a 427 - NUMÉRICO - (Nulo, 1 a 8)
        public TipoRegimeApuracao? Regime_Apuracao { get; set; } // 428 a 428 - ALFA TAMANHO FIXO: 1 (N, M, E, O, U, I ou vazio)
        public bool? Contribuinte_ICMS { get; set; } // 429 a 429 - ALFA - UM CARACTERE - S ou N
        /// <summary>
        /// Written as ToString("0.00") in the invariant culture with the dot removed, so 5.1
        /// becomes "5.10" and then "510" whatever the current culture.
        /// </summary>
        public decimal? Aliquota_ICMS { get; set; } // 430 a 433 - ALFANUMÉRICO - ATÉ 4 POSIÇÕES - Ex: 510 referente à 5,10%
        public TipoCategoriaEstabelecimento? Categoria_Estabelecimento { get; set; } // 434 a 437 - ALFANUMÉRICO - ATÉ 4 POSIÇÕES (nulo, ARM, CNF, CPQ, DIS, FOR, IMP, PRV, REF, TRR, USI ou VGL)
        public string Inscricao_Estadual_ST { get; set; } // 438 a 450 - ALFANUMÉRICO - ATÉ 13 POSIÇÕES
        public string Email { get; set; } // 451 a 510 - ALFANUMÉRICO - ATÉ 60 POSIÇÕES (Facultativo)
        public bool? Interdependencia_Empresa { get; set; } // 511 a 511 - ALFANUMÉRICO - ATÉ 1 POSIÇÃO (S ou N)
        public bool? Contribuinte_CPRB { get; set; } // 512 a 512 - ALFANUMÉRICO - ATÉ 1 POSIÇÃO (S ou N)
        public string Processo_Administrativo_Judicial 
        { 
            get { return _processo_administrativo_judicial; }
            // Keeps the first 21 characters. Null stays null.
            set { _processo_administrativo_judicial = value?.Length > 21 ? value.Substring(0, 21) : value; }
        } // 513 a 533 - ALFANUMÉRICO - ATÉ 21 POSIÇÕES (Facultativo)
        public TipoInscricao? Tipo_Inscricao { get; set; } // 534 a 534 - NUMÉRICO - TAMANHO FIXO: 1 (Tipo de Inscrição 1=CAEPF)
        /// <summary>
        /// Settable and may be null, which GerarArquivo skips. These entries are not part of this
        /// line; they are written as separate lines right after it.
        /// </summary>
        public List<Registro_0021> Registros_0021 { get; set; } // 535 a 538 - Sequência - Ocorrência: 0-N, 9999
        #endregion

        #region "Construtor"
        /// <summary>
        /// Starts with an empty history list, so a new supplier writes no 0021 lines.
        /// </summary>
        public Registro_0020()
        {
            Registros_0021 = new List<Registro_0021>();
        }
        #endregion

        #region "Enums"

        /// <summary>
        /// Natureza Jurídica
        /// </summary>
        public enum TipoNaturezaJuridica
        {
            OrgaoPublicoFederal = 1,
            OrgaoPublicoEstadual = 2,
            OrgaoPublicoMunicipal = 3,
            EmpresaPublicaFederal = 4,
            EmpresaPublicaEstadual = 5,
            EmpresaPublicaMunicipal = 6,
            EmpresaPrivada = 7,
            SociedadeCooperativa = 8,
            // The names 030 DOMINIO/clsArquivo_Dominio.cs uses for the same values.
            Empresa_Privada_Nacional = EmpresaPrivada
        }

        /// <summary>
        /// Regime de Apuração
        /// </summary>
        public enum TipoRegimeApuracao
        {
            Normal = 0,
            Microempresa = 1,
            EmpresaPequenoPorte = 2,
            Outros = 3,
            ImuneIRPJ = 4,
            IsentaIRPJ = 5
        }

        /// <summary>
        /// Categoria do Estabelecimento
        /// </summary>
        public enum TipoCategoriaEstabelecimento
        {
            Armazenador = 0,
            ConsumidorFinal = 1,
            CentralPetroquimica = 2,
            Distribuidor = 3,
            Fornecedor = 4,
            Importador = 5,
            PostoVarejista = 6,
            Refinaria = 7,
            TransportadorRevendedorRetalhista = 8,
            Usina = 9,
            VarejistaGLP = 10
        }

        /// <summary>
        /// Tipo de Inscrição
        /// </summary>
        public enum TipoInscricao
        {
            CAEPF = 1
        }
        #endregion

        #region "Funções Privadas Auxiliares"

        /// <summary>
        /// Converte valor booleano para string (S ou N)
        /// </summary>
        /// <param name="valor">Valor booleano nullable</param>
        /// <returns>"S", "N" ou "" se nulo</returns>
        private string ConverterBooleanParaString(bool? valor)
        {
            // Null becomes an empty field, not "N".
            if (valor == null) return "";
            return valor.Value ? "S" : "N";
        }

        /// <summary>
        /// Converte o regime de apuração do enum para string
        /// </summary>
        /// <param name="regime">Regime de apuração</param>
        /// <returns>String correspondente ou vazio</returns>
        private string ConverterRegimeApuracaoParaString(TipoRegimeApuracao? regime)
        {
            if (regime == null) return "";
            
            // The enum values are numbers, not letters, so this mapping is required. A cast value
            // outside the enum gives an empty field.
            switch (regime.Value)
            {
                case TipoRegimeApuracao.Normal: return "N";
                case TipoRegimeApuracao.Microempresa: return "M";
                case TipoRegimeApuracao.EmpresaPequenoPorte: return "E";
                case TipoRegimeApuracao.Outros: return "O";
                case TipoRegimeApuracao.ImuneIRPJ: return "U";
                case TipoRegimeApuracao.IsentaIRPJ: return "I";
                default: return "";
            }
        }

        /// <summary>
        /// Converte a categoria do estabelecimento do enum para string
        /// </summary>
        /// <param name="categoria">Categoria do estabelecimento</param>
        /// <returns>String correspondente ou vazio</returns>
        private string ConverterCategoriaEstabelecimentoParaString(TipoCategoriaEstabelecimento? categoria)
        {
            if (categoria == null) return "";

            // A cast value outside the enum gives an empty field.
            switch (categoria.Value)
            {
                case TipoCategoriaEstabelecimento.Armazenador: return "ARM";
                case TipoCategoriaEstabelecimento.ConsumidorFinal: return "CNF";
                case TipoCategoriaEstabelecimento.CentralPetroquimica: return "CPQ";
                case TipoCategoriaEstabelecimento.Distribuidor: return "DIS";
                case TipoCategoriaEstabelecimento.Fornecedor: return "FOR";
                case TipoCategoriaEstabelecimento.Importador: return "IMP";
                case TipoCategoriaEstabelecimento.PostoVarejista: return "PRV";
                case TipoCategoriaEstabelecimento.Refinaria: return "REF";
                case TipoCategoriaEstabelecimento.TransportadorRevendedorRetalhista: return "TRR";
                case TipoCategoriaEstabelecimento.Usina: return "USI";
                case TipoCategoriaEstabelecimento.VarejistaGLP: return "VGL";
                default: return "";
            }
        }

        #endregion

        /// <summary>
        /// The line starts and ends with "|" and holds 32 fields in this fixed order. Values are
        /// not escaped, so they must not contain "|".
        /// </summary>
        public override string ToString()
        {
            string linha = "|" + Identificacao_Registro + "|";
            linha += Inscricao + "|";
            linha += Razao_Social + "|";
            linha += Apelido + "|";
            linha += Endereco + "|";
            linha += Numero_Endereco + "|";
            linha += Complemento + "|";
            linha += Bairro + "|";
            // A null int? concatenates as an empty field.
            linha += Codigo_Municipio + "|";
            linha += UF + "|";
            linha += Codigo_Pais + "|";
            linha += CEP + "|";
            linha += Inscricao_Estadual + "|";
            linha += Inscricao_Municipal + "|";
            linha += Inscricao_Suframa + "|";
            linha += DDD + "|";
            linha += Telefone + "|";
            linha += FAX + "|";
            // The invariant culture keeps the "/" of the date format whatever the current culture.
            // Null gives an empty field.
            linha += (Data_Cadastro?.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture)) + "|";
            linha += Conta_Contabil + "|";
            linha += Conta_Contabil_Cliente + "|";
            linha += ConverterBooleanParaString(Agropecuario) + "|";
            // Written as the enum's number, for example EmpresaPrivada becomes "7". Null gives an
            // empty field.
            linha += (int?)Natureza_Juridica + "|";
            linha += ConverterRegimeApuracaoParaString(Regime_Apuracao) + "|";
            linha += ConverterBooleanParaString(Contribuinte_ICMS) + "|";
            // The null-conditional makes a null rate an empty field, and the "|" is still
            // appended.
            linha += Aliquota_ICMS?.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture).Replace(".", "") + "|";
            linha += ConverterCategoriaEstabelecimentoParaString(Categoria_Estabelecimento) + "|";
            linha += Inscricao_Estadual_ST + "|";
            linha += Email + "|";
            linha += ConverterBooleanParaString(Interdependencia_Empresa) + "|";
            linha += ConverterBooleanParaString(Contribuinte_CPRB) + "|";
            linha += Processo_Administrativo_Judicial + "|";
            // CAEPF is written as "1", and null as an empty field.
            linha += (int?)Tipo_Inscricao + "|";

            return linha;
        }
    }
}
