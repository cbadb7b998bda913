using System;

namespace CALTARIX.Bancario.Std.Contabil
{
    /// <summary>
    /// Um lançamento já no formato contábil, pronto para ser gravado em um dos
    /// escritores contábeis (Dominio_Fixo, Dominio_Separador ou Alterdata).
    /// </summary>
    public class clsLancamento_Contabil
    {
        #region Atributos Privados

        /// <summary>
        /// Valor is signed. Dominio_Fixo writes its absolute value, while Alterdata and
        /// Dominio_Separador write the sign as given. The Data default MinValue is written as it is
        /// if never set.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal myValor = 0;

        #endregion

        #region Propriedades

        /// <summary>
        /// Conta contábil de débito.
        /// </summary>
        public string Conta_Debito { get; set; } = string.Empty;

        /// <summary>
        /// Conta contábil de crédito.
        /// </summary>
        public string Conta_Credito { get; set; } = string.Empty;

        /// <summary>
        /// Data de competência do lançamento.
        /// </summary>
        public DateTime Data { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Valor do lançamento.
        /// </summary>
        public decimal Valor
        {
            get { return myValor; }
            set { myValor = value; }
        }

        /// <summary>
        /// Código reduzido do histórico padrão.
        /// </summary>
        public string Historico_Codigo { get; set; } = string.Empty;

        /// <summary>
        /// Complemento do lançamento.
        /// </summary>
        public string Complemento { get; set; } = string.Empty;

        /// <summary>
        /// Número do documento, usado pelo Alterdata.
        /// </summary>
        public string Documento { get; set; } = string.Empty;

        #endregion
    }
}
