using CALTARIX.Bancario.Std.Idiomas;
using System;

namespace CALTARIX.Bancario.Std
{
    /// <summary>
    /// One statement entry in a form shared by all sources. Valor is signed, with debits negative.
    /// </summary>
    public class clsExtrato_Lancamento
    {
        #region Atributos Privados

        private string myID = string.Empty;
        private DateTime myData_Lancamento = DateTime.MinValue;
        private decimal myValor = 0;
        private string myHistorico = string.Empty;
        private string myComplemento = string.Empty;
        /// <summary>
        /// Every loader sets this to false. Whoever reconciles the entry against records in the
        /// system marks it true.
        /// </summary>
        private bool myImportado = false;

        #endregion

        #region Propriedades

        /// <summary>
        /// Identificador único do movimento em seu banco de origem
        /// </summary>
        public string ID
        {
            get
            {
                return this.myID;
            }
            set
            {
                this.myID = value;
            }
        }

        /// <summary>
        /// Data em que este movimento foi lançado em seu banco de origem
        /// </summary>
        public DateTime Data_Lancamento
        {
            get
            {
                return this.myData_Lancamento;
            }
            set
            {
                this.myData_Lancamento = value;
            }
        }

        /// <summary>
        /// Valor do lançamento no banco
        /// </summary>
        public decimal Valor
        {
            get
            {
                return this.myValor;
            }
            set
            {
                this.myValor = value;
            }
        }

        /// <summary>
        /// Descrição do Lançamento no banco
        /// </summary>
        public string Historico
        {
            get
            {
                return this.myHistorico;
            }
            set
            {
                this.myHistorico = value;
            }
        }

        /// <summary>
        /// Complemento que possa ocorrer do Lançamento no banco
        /// </summary>
        public string Complemento
        {
            get
            {
                return this.myComplemento;
            }
            set
            {
                this.myComplemento = value;
            }
        }

        /// <summary>
        /// Retorna se este lançamento já foi feito em alguma origem controlada pelo sistema
        /// </summary>
        public bool Importado
        {
            get
            {
                return this.myImportado;
            }
            set
            {
                this.myImportado = value;
            }
        }

        /// <summary>
        /// Localized text for Importado, for display, taken from the Textos resources.
        /// </summary>
        public string Importado_String {
            get {
                return this.myImportado ? Textos.String_True : Textos.String_False;
            }
        }

        /// <summary>
        /// Objeto Genérico para exibição de informações adicionais, neste caso informações de origem para conciliacao
        /// contábil.
        /// </summary>
        public string TAG { get; set; }

        #endregion

    }
}
