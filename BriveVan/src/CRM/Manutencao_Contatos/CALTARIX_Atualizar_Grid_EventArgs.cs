/*
 * Event arguments that carry a link-type filter, a status filter and two identifier strings to
 * whoever handles the event.
 */
using System;


namespace BriveVan.CRM.Manutencao_Contatos
{
    public class CALTARIX_Atualizar_Grid_EventArgs : EventArgs
    {
        #region [ENUM'S]

        public enum eSituacao
        {
            Todos,
            Ativos,
            Inativos
        }

        public enum eVinculo_Contatos
        {
            Todos,
            Avulso,
            Cliente,
            Fornecedor,
            Transportadora
        }

        #endregion [ENUM'S]

        #region [PROPRIEDADES]

        public eVinculo_Contatos Vinculo_Contatos { get; set; }

        /// <summary>
        /// Both ID strings start as empty strings, not null.
        /// </summary>
        public String ID_Selecionado { get; set; } = string.Empty;
        
        public String ID_Fixo_Entidade { get; set; } = string.Empty;

        public eSituacao Situacao { get; set; } = eSituacao.Ativos;

        #endregion [PROPRIEDADES]
    }
}
