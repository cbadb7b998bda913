using System;


namespace BriveVan.Negocios.Producao.Custo
{
    /// <summary>
    /// Informa o andamento do reprocesso de custo: a etapa do processamento e o progresso dos produtos atualizados.
    /// </summary>
    public class Atualizacao_Custo_Progresso_EventArgs : EventArgs
    {
        /// <summary>Total de etapas previstas para essa execução, considerando as opções selecionadas.</summary>
        public int Etapa_Total { get; set; } = 0;
        /// <summary>Etapa que está sendo executada.</summary>
        public int Etapa_Atual { get; set; } = 0;
        /// <summary>Descrição da etapa atual.</summary>
        public string Etapa_Descricao { get; set; } = string.Empty;
        /// <summary>Total de produtos que serão atualizados nessa execução.</summary>
        public int Progresso_Total { get; set; } = 0;
        /// <summary>Produtos dos níveis já processados.</summary>
        public int Progresso_Atual { get; set; } = 0;
        /// <summary>Descrição do que está sendo processado agora.</summary>
        public string Progresso_Descricao { get; set; } = string.Empty;
    }
}
