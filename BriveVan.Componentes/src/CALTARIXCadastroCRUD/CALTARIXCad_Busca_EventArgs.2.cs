/*
 * Event data for a search request: which key or navigation step asked for it, up to three code
 * values, and Carregado_Com_Sucesso, which stays false until it is set.
 */
using System;

namespace BriveVan.Componentes.CALTARIXCadastroCRUD
{
    public class CALTARIXCad_Busca_EventArgs : EventArgs
    {
        public enum eModo_Busca
        {
            Desconhecido,
            Tecla_F3,
            Tecla_ENTER,
            Primeiro,
            Ultimo,
            Anterior,
            Proximo
        }
        public eModo_Busca Origem_Solicitacao { get; set; } = eModo_Busca.Desconhecido;
        public string Codigo_1 { get; set; } = string.Empty;
        public string Codigo_2 { get; set; } = string.Empty;
        public string Codigo_3 { get; set; } = string.Empty;
        public bool Carregado_Com_Sucesso { get; set; } = false;
    }
}
