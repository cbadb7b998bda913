using System;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Utilizada para definir uma pendência de restrição por um usuário do sistema.
    /// </summary>
    public class clsRestricoes_Item
    {
        #region Declarações

        /// <summary>Situação da pendência (<see cref="Situacao"/>).</summary>
        public enum eRestricoes_Item_Tipo
        {
            Requer_Autorizacao = 0, //a ação depende de autorização
            Nao_Permitido = 1, //a ação está bloqueada
            Autorizado = 2 //a ação foi autorizada
        }

        /// <summary>
        /// Como a autorização foi feita (<see cref="Modo_Autorizacao"/>).
        /// </summary>
        public enum eRestricoes_Item_Modo_Autorizacao
        {
            /// <summary>
            /// -1 is used only while Situacao has not reached Autorizado through any of the other
            /// modes.
            /// </summary>
            Indefinido = -1, //ninguém autorizou
            Local_Usuario_Logado = 0, //autorização feita pelo próprio usuário logado, na máquina local
            Local_Usuario_Remoto = 1, //autorização feita na máquina local por outro usuário
            Remoto = 2 //autorização feita em outra máquina
        }

        public int ID { get; set; }
        public string Usuario_Autorizador_ID { get; set; }
        public string Descricao { get; set; } = string.Empty;
        /// <summary>
        /// A new item starts blocked, with no authorization mode and DateTime.MinValue as the
        /// authorization time, until these are set.
        /// </summary>
        public eRestricoes_Item_Tipo Situacao { get; set; } = eRestricoes_Item_Tipo.Nao_Permitido;
        public string Diretiva { get; set; } = string.Empty;
        public eRestricoes_Item_Modo_Autorizacao Modo_Autorizacao { get; set; } = eRestricoes_Item_Modo_Autorizacao.Indefinido;
        public DateTime Data_Hora_Autorizacao { get; set; } = DateTime.MinValue;

        #endregion

        #region Construtores da classe

        public clsRestricoes_Item() { }

        #endregion
    }
}
