/*
 * Event data that carries the filter and selection settings for refreshing a contacts grid, with
 * defaults that select nothing, every link type and only active contacts.
 */
using System;
using System.Windows.Forms;

namespace BriveVan.CRM.Manutencao_Contatos
{
    public class CALTARIX_Atualizar_Grid_EventArgs : EventArgs
    {
        public enum eSituacao : int
        {
            Todos = 0,
            Ativos = 1,
            Inativos = 2
        }

        public enum eVinculo_Contatos : int
        {
            Todos = 0,
            Avulso = 1,
            Cliente = 2,
            Fornecedor = 3,
            Transportadora = 4
        }

        /// <summary>
        /// Empty string rather than null means no selection.
        /// </summary>
        public string ID_Selecionado { get; set; } = string.Empty;
        public eVinculo_Contatos Vinculo_Contatos { get; set; } = eVinculo_Contatos.Todos;
        public string ID_Fixo_Entidade { get; set; } = string.Empty;
        public eSituacao Situacao { get; set; } = eSituacao.Ativos;
    }
}
