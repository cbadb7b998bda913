/*
 * Registro_0020 holds one supplier's registration data as mostly nullable fields and turns it into
 * a single pipe-delimited line through ToString. Three text properties cut longer values at
 * assignment. The private converters translate nullable flags and enumerations into the one-letter
 * or three-letter codes written in the line. An absent value becomes an empty field, so field
 * positions never shift. The supplier's changes are kept as Registro_0021 children in
 * Registros_0021; the constructor initializes that list, but ToString does not write it, so any
 * output of the children happens outside that method.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace CALTARIX.Dominio.Std.Blocos_Entrada
{
    /// <summary>
    /// Registro 0020 - Cadastro de Fornecedores
    /// </summary>
    public class Registro_0020
    {
        #region Enumeradores

        /// <summary>
        /// ToString writes each member as its plain integer through a cast, so EmpresaPrivada
        /// becomes "7", not the zero-padded form shown beside the members.
        /// </summary>
        public enum TipoNaturezaJuridica
        {
            OrgaoPublicoFederal = 1,        // 001
            OrgaoPublicoEstadual = 2,       // 002
            OrgaoPublicoMunicipal = 3,      // 003
            EmpresaPublicaFederal = 4,      // 004
            EmpresaPublicaEstadual = 5,     // 005
            EmpresaPublicaMunicipal = 6,    // 006
            EmpresaPrivada = 7,             // 007
            SociedadeCooperativa = 8        // 008
        }

        /// <summary>
        /// Written by casting to int, so CAEPF becomes "1".
        /// </summary>
        public enum TipoInscricao
        {
            CAEPF = 1  // Cadastro de pessoa física do Ministério da Fazenda (somente contribuinte pessoa física)
        }

        /// <summary>
        /// The numeric values are never written; ConverterRegimeApuracaoParaString maps each member
        /// to the letter shown beside it.
        /// </summary>
        public enum TipoRegimeApuracao
        {
            Normal = 0,              // N
            Microempresa = 1,        // M
            EmpresaPequenoPorte = 2, // E
            Outros = 3,              // O
            ImuneIRPJ = 4,          // U (com apuração em 31/03, 30/06, 30/09 e 31/12)
            IsentaIRPJ = 5          // I (com apuração em 31/03, 30/06, 30/09 e 31/12)
        }

        /// <summary>
        /// Only the three-letter codes reach the output, through
        /// ConverterCategoriaEstabelecimentoParaString; the integers serve solely to identify
        /// members.
        /// </summary>
        public enum TipoCategoriaEstabelecimento
        {
            Armazenador = 0,                    // ARM
            ConsumidorFinal = 1,               // CNF
            CentralPetroquimica = 2,           // CPQ
            Distribuidor = 3,                  // DIS
            Fornecedor = 4,                    // FOR
            Importador = 5,                    // IMP
            PostoVarejista = 6,                // PRV
            Refinaria = 7,                     // REF
            TransportadorRevendedorRetalhista = 8, // TRR
            Usina = 9,                         // USI
            VarejistaGLP = 10                  // VGL
        }

        #endregion

        #region Constantes

        /// <summary>
        /// Fixed record code, emitted as the first field of the line.
        /// </summary>
        public string Identificacao_Registro { get; private set; } = "0020";

        #endregion

        #region Propriedades

        /// <summary>
        /// The setter keeps at most 150 characters, so a 200-character name is stored as its first
        /// 150. Null stays null because null?.Length &gt; 150 evaluates to false.
        /// </summary>
        private string _razao_social;
        public string Razao_Social 
        { 
            get => _razao_social; 
            set => _razao_social = value?.Length > 150 ? value.Substring(0, 150) : value; 
        }

        /// <summary>
        /// Same truncation with a limit of 40: a 45-character nickname keeps its first 40
        /// characters.
        /// </summary>
        private string _apelido;
        public string Apelido 
        { 
            get => _apelido; 
            set => _apelido = value?.Length > 40 ? value.Substring(0, 40) : value; 
        }

        /// <summary>
        /// Registro_0000.Existe_Registro_0020 compares this value, exactly as stored, against a
        /// trimmed CNPJ.
        /// </summary>
        public string Inscricao { get; set; }
        public string Endereco { get; set; }
        public string Numero_Endereco { get; set; }
        public string Complemento { get; set; }
        public string Bairro { get; set; }
        /// <summary>
        /// Nullable numbers are written as their digits, or as an empty field when null.
        /// </summary>
        public int? Codigo_Municipio { get; set; }
        public string UF { get; set; }
        public int? Codigo_Pais { get; set; }
        public string CEP { get; set; }
        public string Inscricao_Estadual { get; set; }
        public string Inscricao_Municipal { get; set; }
        public string Inscricao_Suframa { get; set; }
        public string DDD { get; set; }
        public string Telefone { get; set; }
        public string FAX { get; set; }
        /// <summary>
        /// Written as dd/MM/yyyy under the invariant culture, so day 5 of month 3 appears as 05/03
        /// followed by the four-digit year.
        /// </summary>
        public DateTime? Data_Cadastro { get; set; }
        public string Conta_Contabil { get; set; }

        /// <summary>
        /// Unlike the string Conta_Contabil before it, this account is an int?; the two are written
        /// in consecutive fields.
        /// </summary>
        public int? Conta_Contabil_Cliente { get; set; }
        public bool? Agropecuario { get; set; }
        public TipoNaturezaJuridica? Natureza_Juridica { get; set; }
        public TipoRegimeApuracao? Regime_Apuracao { get; set; }
        public bool? Contribuinte_ICMS { get; set; }
        public decimal? Aliquota_ICMS { get; set; }
        public TipoCategoriaEstabelecimento? Categoria_Estabelecimento { get; set; }
        public string Inscricao_Estadual_ST { get; set; }
        public string Email { get; set; }
        public bool? Interdependencia_Empresa { get; set; }
        public bool? Contribuinte_CPRB { get; set; }

        /// <summary>
        /// Limited to 21 characters by the setter, with null passed through unchanged.
        /// </summary>
        private string _processo_administrativo_judicial;
        public string Processo_Administrativo_Judicial 
        { 
            get => _processo_administrativo_judicial; 
            set => _processo_administrativo_judicial = value?.Length > 21 ? value.Substring(0, 21) : value; 
        }

        public TipoInscricao? Tipo_Inscricao { get; set; }

        // Coleção de registros filhos (dependentes) - Registro_0021
        public List<Registro_0021> Registros_0021 { get; set; }

        #endregion

        #region Construtor

        /// <summary>
        /// Creating the list here lets children be added at once; the property's public setter
        /// still allows it to be replaced, including with null.
        /// </summary>
        public Registro_0020()
        {
            Registros_0021 = new List<Registro_0021>();
        }

        #endregion

        #region Métodos Auxiliares

        /// <summary>
        /// Shared by the four nullable flags: null gives an empty field, true gives "S", and false
        /// gives "N".
        /// </summary>
        private string ConverterBooleanParaString(bool? valor)
        {
            if (!valor.HasValue)
                return "";

            return valor.Value ? "S" : "N";
        }

        /// <summary>
        /// The default branch is reached only by an integer cast to this enum outside 0–5, and
        /// yields an empty field just as null does.
        /// </summary>
        private string ConverterRegimeApuracaoParaString(TipoRegimeApuracao? regime)
        {
            if (!regime.HasValue)
                return "";

            switch (regime.Value)
            {
                case TipoRegimeApuracao.Normal:
                    return "N";

                case TipoRegimeApuracao.Microempresa:
                    return "M";

                case TipoRegimeApuracao.EmpresaPequenoPorte:
                    return "E";

                case TipoRegimeApuracao.Outros:
                    return "O";

                case TipoRegimeApuracao.ImuneIRPJ:
                    return "U";

                case TipoRegimeApuracao.IsentaIRPJ:
                    return "I";

                default:
                    return "";
            }
        }

        /// <summary>
        /// Same pattern with three-letter codes; Refinaria (7) gives "REF". Values outside 0–10
        /// fall to default and produce an empty field.
        /// </summary>
        private string ConverterCategoriaEstabelecimentoParaString(TipoCategoriaEstabelecimento? categoria)
        {
            if (!categoria.HasValue)
                return "";

            switch (categoria.Value)
            {
                case TipoCategoriaEstabelecimento.Armazenador:
                    return "ARM";

                case TipoCategoriaEstabelecimento.ConsumidorFinal:
                    return "CNF";

                case TipoCategoriaEstabelecimento.CentralPetroquimica:
                    return "CPQ";

                case TipoCategoriaEstabelecimento.Distribuidor:
                    return "DIS";

                case TipoCategoriaEstabelecimento.Fornecedor:
                    return "FOR";

                case TipoCategoriaEstabelecimento.Importador:
                    return "IMP";

                case TipoCategoriaEstabelecimento.PostoVarejista:
                    return "PRV";

                case TipoCategoriaEstabelecimento.Refinaria:
                    return "REF";

                case TipoCategoriaEstabelecimento.TransportadorRevendedorRetalhista:
                    return "TRR";

                case TipoCategoriaEstabelecimento.Usina:
                    return "USI";

                case TipoCategoriaEstabelecimento.VarejistaGLP:
                    return "VGL";

                default:
                    return "";
            }
        }

        #endregion


        #region Métodos de Gravação

        /// <summary>
        /// Builds a leading pipe followed by 33 fields in fixed order, each followed by a pipe, for
        /// 34 pipes in all. Null strings concatenate as empty, so every field keeps its position
        /// even when data is missing.
        /// </summary>
        public override string ToString()
        {
            var registro = "|";
            registro += Identificacao_Registro + "|";
            registro += Inscricao + "|";
            registro += Razao_Social + "|";
            registro += Apelido + "|";
            registro += Endereco + "|";
            registro += Numero_Endereco + "|";
            registro += Complemento + "|";
            registro += Bairro + "|";
            // A null municipality still emits its separator, so UF stays in the tenth field.
            registro += (Codigo_Municipio.HasValue ? Codigo_Municipio.Value.ToString() : "") + "|";
            registro += UF + "|";
            registro += (Codigo_Pais.HasValue ? Codigo_Pais.Value.ToString() : "") + "|";
            registro += CEP + "|";
            registro += Inscricao_Estadual + "|";
            registro += Inscricao_Municipal + "|";
            registro += Inscricao_Suframa + "|";
            registro += DDD + "|";
             registro += Telefone + "|";
            registro += FAX + "|";
            // Uses the invariant culture so the slashes and digits do not depend on the machine's
            // regional settings.
            registro += (Data_Cadastro.HasValue ? Data_Cadastro.Value.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) : "") + "|";
            // The null-conditional operator leaves null as null, which concatenates as an empty
            // field.
            registro += Conta_Contabil?.ToString() + "|";
            registro += (Conta_Contabil_Cliente.HasValue ? Conta_Contabil_Cliente.Value.ToString() : "") + "|";
            registro += ConverterBooleanParaString(Agropecuario) + "|";
            // The cast writes the enum's integer directly, e.g. "8" for SociedadeCooperativa.
            registro += (Natureza_Juridica.HasValue ? ((int)Natureza_Juridica.Value).ToString() : "") + "|";
            registro += ConverterRegimeApuracaoParaString(Regime_Apuracao) + "|";
            registro += ConverterBooleanParaString(Contribuinte_ICMS) + "|";
            // The rate is formatted with two decimals under the invariant culture, and the decimal
            // point is then removed, so 12.5 becomes "12.50" and then "1250" under any culture.
            registro += (Aliquota_ICMS.HasValue ? Aliquota_ICMS.Value.ToString("0.00", CultureInfo.InvariantCulture).Replace(".", "") : "") + "|";
            // Translated to the three-letter category code, or to empty when absent.
            registro += ConverterCategoriaEstabelecimentoParaString(Categoria_Estabelecimento) + "|";
            registro += Inscricao_Estadual_ST + "|";
            registro += Email + "|";
           registro += ConverterBooleanParaString(Interdependencia_Empresa) + "|";
            registro += ConverterBooleanParaString(Contribuinte_CPRB) + "|";
            // Already cut to at most 21 characters by the setter, so no check is needed here.
            registro += Processo_Administrativo_Judicial + "|";
            // Last field; after it the line ends with a trailing pipe.
            registro += (Tipo_Inscricao.HasValue ? ((int)Tipo_Inscricao.Value).ToString() : "") + "|";
            return registro;
        }
        #endregion
    }
}
