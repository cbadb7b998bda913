/*
 * Carries search criteria as settable properties with defaults: partial text for document,
 * description, observations and payer, a date kind with an optional range, four object selections,
 * two string lists and three position flags. Text fields start empty and the object references
 * start null.
 */
using System;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Financeiro.Borderos
{
    public class Bordero_Filtro
    {
        public string Texto_Parcial_Documento { get; set; } = string.Empty;
        
        public string Texto_Parcial_Descricao { get; set; } = string.Empty;
        
        public string Texto_Parcial_Observacoes { get; set; } = string.Empty;

        public string Texto_Parcial_Pagador { get; set; } = string.Empty;        
        
        public eTipoData Tipo_Data { get; set; } = eTipoData.Emissao;

        public clsFilial Filial { get; set; }
        
        public clsConta_Fluxo_Caixa Conta_Fluxo_Caixa { get; set; }
        
        public clsCarteira_Titulo Carteira { get; set; }
        
        public clsTipo_Pagamento Tipo_Pagamento { get; set; }
        
        public string Fornecedores_SQL_IN { get; set; } = string.Empty;
        
        /// <summary>
        /// Data_Inicial and Data_Final both default to DateTime.MinValue, so this flag, false by
        /// default, tells whether a date range was set.
        /// </summary>
        public bool Data_Preenchida { get; set; } = false;
        
        public DateTime Data_Inicial { get; set; } = DateTime.MinValue;

        public DateTime Data_Final { get; set; } = DateTime.MinValue;
        
        public bool Apenas_Posicao_Parcial { get; set; } = false;
        
        public bool Apenas_Posicao_Pendentes { get; set; } = false;
        
        public bool Apenas_Posicao_Liquidado { get; set; } = false;

        public string Centros_Custo_SQL_IN { get; set; } = string.Empty;
        
        /// <summary>
        /// Declaration order gives Vencimento 0, Emissao 1 and Quitacao 2, so reordering members
        /// changes their numeric values.
        /// </summary>
        public enum  eTipoData
        {
            Vencimento,
            Emissao,
            Quitacao
        }
    }
}
