/*
 * Holds one row read by clsBBT.Carregar_Arquivo, with every field kept as the trimmed text of its
 * column, so dates and amounts are never parsed here.
 */
using System;

namespace CALTARIX.Bancario.BB
{
    public class clsTransacao
    {
        #region Objetos
        public String Data { get; set; }
        public String Agencia_Origem { get; set; }
        public String Lote { get; set; }
        public String Documento { get; set; }
        public String Historico_Codigo { get; set; }
        public String Historico_Descricao { get; set; }
        public String Valor { get; set; }
        public String Operacao { get; set; }
        public String Complemento { get; set; }
        #endregion
    }
}
