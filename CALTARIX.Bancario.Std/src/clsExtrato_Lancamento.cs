using System;

namespace CALTARIX.Bancario.Std
{

#region Lançamentos do Extrato.

    /// <summary>
    /// One statement entry, with the same shape whichever file type it came from.
    /// </summary>
    public class clsExtrato_Lancamento
    {
        /// <summary>
        /// These literal texts are not taken from the resources, unlike the yes/no texts.
        /// </summary>
        public const string cntTexto_Possivelmente_Importado = "Possível";
        public const string cntTexto_Pago_API = "Pago API";

        private string myID = string.Empty;
        /// <summary>
        /// MinValue marks an entry whose date was never set.
        /// </summary>
        private DateTime myData_Lancamento = DateTime.MinValue;
        private decimal myValor;
        private string myHistorico = string.Empty;
        private string myComplemento = string.Empty;
        private bool myImportado;

        /// <summary>
        /// Identificador do lançamento no Banco.
        /// </summary>
        public string ID { get { return myID; } set { myID = value; } }

        /// <summary>
        /// Data de movimento.
        /// </summary>
        public DateTime Data_Lancamento { get { return myData_Lancamento; } set { myData_Lancamento = value; } }

        /// <summary>
        /// Valor de movimento.
        /// </summary>
        public decimal Valor { get { return myValor; } set { myValor = value; } }

        /// <summary>
        /// Código do Histórico do movimento.
        /// </summary>
        public string Historico { get { return myHistorico; } set { myHistorico = value; } }

        /// <summary>
        /// Complemento do Historico do movimento.
        /// </summary>
        public string Complemento { get { return myComplemento; } set { myComplemento = value; } }

        /// <summary>
        /// Identificação se o Histórico já foi Importado.
        /// </summary>
        public bool Importado { get { return myImportado; } set { myImportado = value; } }

        /// <summary>
        /// Identificação se o Histórico foi possivelmente Importado para o Domino.
        /// </summary>
        public bool Possivelmente_Importado { get; set; } = false;

        /// <summary>
        /// Detalhe sobre o indício que foi marcado como possivelmente lançado.
        /// </summary>
        public string Possivelmente_Importado_Detalhe { get; set; } = string.Empty;

        /// <summary>
        /// Identificação se o Histórico foi pago pela API do Banco Híbrida.
        /// </summary>
        public bool Pago_API { get; set; }

        /// <summary>
        /// Requisição de Pagamento.
        /// </summary>
        public string Pago_API_Requisicao { get; set; } = string.Empty;

        /// <summary>
        /// Status precedence: Pago_API wins over everything. "Possível" shows only while not
        /// imported, so an entry that is both imported and possibly imported shows the localized
        /// yes.
        /// </summary>
        public string Importado_String
        {
            get
            {
                if (Pago_API)
                    return cntTexto_Pago_API;
                else if (!myImportado && Possivelmente_Importado)
                    return cntTexto_Possivelmente_Importado;
                else if (!myImportado)
                    return Idiomas.Textos.String_False;
                else
                    return Idiomas.Textos.String_True;
            }
        }

        /// <summary>
        /// Campo usado para gurdar informações internas do programa da aplicação.
        /// </summary>
        public string TAG { get; set; }
    }

#endregion Lançamentos do Extrato.

}
