using System;

namespace BriveVan.Objetos
{
    /// <summary>
    /// One restriction checked before an operation, with who authorized it and how.
    /// </summary>
    public class clsRestricoes_Item
    {
        #region Propriedades
        public int ID { get; set; } = 0;
        public String Descricao { get; set; } = String.Empty;
        /// <summary>
        /// The default is the strictest state, so an item never set blocks the operation.
        /// </summary>
        public eRestricoes_Item_Tipo Situacao { get; set; } = eRestricoes_Item_Tipo.Nao_Permitido;
        public string Diretiva { get; set; } = string.Empty;
        /// <summary>
        /// Indefinido and MinValue mean no authorization has been recorded yet.
        /// </summary>
        public eRestricoes_Item_Modo_Autorizacao Modo_Autorizacao { get; set; } = eRestricoes_Item_Modo_Autorizacao.Indefinido;
        /// <summary>
        /// No default value, so this stays null until an authorizer is set.
        /// </summary>
        public String Usuario_Autorizador_ID { get; set; }
        public DateTime Data_Hora_Autorizacao { get; set; } = DateTime.MinValue;
        #endregion

        #region Enums 
        public enum eRestricoes_Item_Tipo
        {
            /// <summary>
            /// Bloqueio caso não haja o consentimento de um autorizador.
            /// </summary>
            Requer_Autorizacao = 0,

            /// <summary>
            /// A operação não pode ser realizada nunca.
            /// </summary>
            Nao_Permitido = 1,

            /// <summary>
            /// A operação pode ser realizada normalmente.
            /// </summary>
            Autorizado = 2
        }

        public enum eRestricoes_Item_Modo_Autorizacao
        {
            /// <summary>
            /// Indefinido is -1 so that 0 stays Local_Usuario_Logado.
            /// </summary>
            Indefinido = -1,
            /// <summary>
            /// Ação autorizada pelo próprio usuário através da tela. O usuário é obrigado a informar a senha ou a logar no sistema.
            /// </summary>
            Local_Usuario_Logado = 0,

            /// <summary>
            /// Ação autorizada por outro usuário no mesmo PC através da tela. O usuário é obrigado a informar outro usuário e senha.
            /// </summary>
            Local_Usuario_Remoto = 1,

            /// <summary>
            /// Ação autorizada por outro PC autorizador. O Usuário é obrigado a informar o usuário e senha.
            /// </summary>
            Remoto = 2
        }
        #endregion
    }
}
