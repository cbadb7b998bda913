/*
 * Data carriers for inventory processing. Inventario_Processamento_Parametros takes the caller's
 * inputs into Processar and gets the counters and flags back. Inventario_Processamento_Execucao
 * holds the unfinished execution row read by Pegar_Execucao_Aberta, and
 * Inventario_Processamento_Progresso_EventArgs carries each progress report.
 */
using System;

namespace BriveVan.Negocios.Estoque.Inventario
{
    public class Inventario_Processamento_Parametros
    {
        /// <summary>
        /// Int32.MinValue marks that no inventory has been chosen. Processar does not check it and
        /// sends it on unchanged.
        /// </summary>
        public Int32 Inve_ID { get; set; } = Int32.MinValue;
        public String Moty_Entrada { get; set; } = String.Empty;
        public String Moty_Saida { get; set; } = String.Empty;
        public DateTime Data_Kardex { get; set; } = DateTime.MinValue;
        public String Documento { get; set; } = "INVENTÁRIO";
        public String Observacoes { get; set; } = String.Empty;
        /// <summary>
        /// Items per block, sent to the block procedure. Command_Timeout replaces the connection's
        /// command timeout for the whole run.
        /// </summary>
        public Int32 Tamanho_Bloco { get; set; } = 1000;
        public Int32 Command_Timeout { get; set; } = 1800;

        #region Resultados

        /// <summary>
        /// The result properties are overwritten by _Processar, except Execucao_ID, which is not
        /// reset there and is set only when the start procedure returns.
        /// </summary>
        public Int32 Execucao_ID { get; set; }
        public Boolean Retomada { get; set; }
        public Boolean Interrompido { get; set; }
        public Int32 Itens_Processados { get; set; }
        public Int32 Kardex_Gerados { get; set; }
        public Int32 Kardex_Recalculados { get; set; }
        public TimeSpan Duracao { get; set; } = TimeSpan.Zero;

        #endregion
    }

    public class Inventario_Processamento_Execucao
    {
        public Int32 ID { get; set; }
        public String Moty_Entrada { get; set; }
        public String Moty_Saida { get; set; }
        public String Movimento_Entrada { get; set; }
        public String Movimento_Saida { get; set; }
        public DateTime Data_Kardex { get; set; }
        public String Documento { get; set; }
        public String Observacoes { get; set; }
        public String Usuario { get; set; }
        public DateTime Inicio { get; set; }
        public Int32 Itens_Total { get; set; }
        public Int32 Itens_Processados { get; set; }
    }

    public class Inventario_Processamento_Progresso_EventArgs : EventArgs
    {
        public Int32 Progresso_Total { get; set; }
        public Int32 Progresso_Atual { get; set; }
        public String Descricao { get; set; } = String.Empty;
    }
}
