/*
 * Registro_0021 records a single change to a supplier's registration: when it happened, which
 * field changed, and the value before and after. ToString writes it as a pipe-delimited line of
 * five fields starting with the record code, and empty fields stand in for missing values.
 */
using System;

namespace CALTARIX.Dominio.Std.Blocos_Entrada
{
    /// <summary>
    /// Registro 0021 - Alterações Cadastrais de Fornecedores
    /// </summary>
    public class Registro_0021
    {
        #region Enumeradores

        /// <summary>
        /// Written as the plain integer, so InscricaoEstadual becomes "8" without leading zeros.
        /// </summary>
        public enum TipoCampoAlterado
        {
            RazaoSocial = 1,        // 001 - Razão Social
            Endereco = 2,           // 002 - Endereço
            Complemento = 3,        // 003 - Complemento
            Numero = 4,             // 004 - Número
            Bairro = 5,             // 005 - Bairro
            Municipio = 6,          // 006 - Município
            Pais = 7,               // 007 - País
            InscricaoEstadual = 8,  // 008 - Inscrição Estadual
            InscricaoSuframa = 9,   // 009 - Inscrição Suframa
            Inscricao = 10          // 010 - Inscrição
        }

        #endregion

        #region Constantes

        public string Identificacao_Registro { get; private set; } = "0021";

        #endregion

        #region Propriedades

        /// <summary>
        /// All four properties are optional; any left null becomes an empty field in the line.
        /// </summary>
        public DateTime? Data_Alteracao { get; set; }
        public TipoCampoAlterado? Campo_Alterado { get; set; }
        public string Valor_Anterior_Alteracao { get; set; }
        public string Valor_Posterior_Alteracao { get; set; }

        #endregion

        #region Construtor

        public Registro_0021()
        {
        }

        #endregion

        #region Métodos de Gravação

        public override string ToString()
        {
            var registro = "|";
            registro += Identificacao_Registro + "|";
            // Same dd/MM/yyyy invariant format as Registro_0020's registration date.
            registro += (Data_Alteracao.HasValue ? Data_Alteracao.Value.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) : "") + "|";
            // The cast yields the member's number, e.g. "1" for RazaoSocial.
            registro += (Campo_Alterado.HasValue ? ((int)Campo_Alterado.Value).ToString() : "") + "|";
            // Old and new values are written as given, with none of the truncation that
            // Registro_0020's setters apply.
            registro += Valor_Anterior_Alteracao + "|";
            registro += Valor_Posterior_Alteracao + "|";
            return registro;
        }
        #endregion
    }
}
