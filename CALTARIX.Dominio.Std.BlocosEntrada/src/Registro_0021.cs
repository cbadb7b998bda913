using System;

namespace CALTARIX.Dominio.Std.Blocos_Entrada
{
    /// <summary>
    /// Classe do registro 0021 - Armazena o histórico das alterações efetuadas no registro 0020
    /// </summary>
    public class Registro_0021
    {
        #region "Enums"

        /// <summary>
        /// Código do tipo de dado alterado
        /// </summary>
        public enum TipoCampoAlterado
        {
            RazaoSocial = 1,
            Endereco = 2,
            Complemento = 3,
            Numero = 4,
            Bairro = 5,
            Municipio = 6,
            Pais = 7,
            InscricaoEstadual = 8,
            InscricaoSuframa = 9,
            Inscricao = 10,
            // The names 030 DOMINIO/clsArquivo_Dominio.cs uses for the same values.
            CodigoMunicipio = Municipio,
            CodigoPais = Pais,
            InscricaoCNPJCPF = Inscricao,
            InscricaoSUFRAMA = InscricaoSuframa,
            NumeroEnderecoComercial = Numero,
            // The names 030 DOMINIO/clsIDominio_Nota_Terceiros_Antes_de_Segmentar.cs uses for the same values.
            RAZAO_SOCIAL = RazaoSocial,
            ENDERECO = Endereco,
            COMPLEMENTO = Complemento,
            NUMERO = Numero,
            BAIRRO = Bairro,
            MUNICIPIO = Municipio,
            PAIS = Pais,
            INSCRICAO_ESTADUAL = InscricaoEstadual,
            SUFRAMA = InscricaoSuframa,
            CNPJ = Inscricao
        }
        #endregion

        #region "Propriedades"

        public string Identificacao_Registro { get; private set; } = "0021";
        public DateTime? Data_Alteracao { get; set; } // 1 a 10 - TAMANHO: 10 - FORMATO: DD/MM/AAAA
        /// <summary>
        /// Written as the enum's number without padding, for example Endereco becomes "2", not
        /// "02".
        /// </summary>
        public TipoCampoAlterado? Campo_Alterado { get; set; } // 11 a 12 - ALFA - TAMANHO FIXO: 2
        public string Valor_Anterior_Alteracao { get; set; } // 13 a 112 - ALFANUMÉRICO - TAMANHO: 100 POSIÇÕES
        public string Valor_Posterior_Alteracao { get; set; } // 113 a 212 - ALFANUMÉRICO - TAMANHO: 100 POSIÇÕES

        #endregion

        #region "Construtor"
        public Registro_0021()
        {
            // Construtor padrão
        }
        #endregion

        /// <summary>
        /// Produces "|0021|date|field|before|after|". The before and after values are not truncated
        /// to 100 positions.
        /// </summary>
        public override string ToString()
        {
            string linha = "|" + Identificacao_Registro + "|";
            linha += Data_Alteracao?.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "|";
            linha += (int?)Campo_Alterado + "|";
            linha += Valor_Anterior_Alteracao + "|";
            linha += Valor_Posterior_Alteracao + "|";
            return linha;
        }
    }
}
