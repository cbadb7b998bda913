/*
 * A plain data holder for one restriction item: its situation, a directive, and how and when
 * authorization was given. It has no behaviour beyond its defaults.
 */
using System;

namespace BriveVan.Objetos
{
    public class clsRestricoes_Item
    {
        public enum eRestricoes_Item_Tipo
        {
            Requer_Autorizacao = 0,
            Nao_Permitido = 1,
            Autorizado = 2
        }
        public enum eRestricoes_Item_Modo_Autorizacao
        {
            Indefinido = -1,
            Local_Usuario_Logado = 0,
            Local_Usuario_Remoto = 1,
            Remoto = 2
        }

        public string Usuario_Autorizador_ID { get; set; }
        public int ID { get; set; } = 0;
        public string Descricao { get; set; } = string.Empty;
        /// <summary>
        /// A new item starts as not allowed and must be changed explicitly.
        /// </summary>
        public eRestricoes_Item_Tipo Situacao { get; set; } = eRestricoes_Item_Tipo.Nao_Permitido;
        public string Diretiva { get; set; } = string.Empty;
        /// <summary>
        /// -1 (Indefinido) means no authorization mode has been set yet.
        /// </summary>
        public eRestricoes_Item_Modo_Autorizacao Modo_Autorizacao { get; set; } = eRestricoes_Item_Modo_Autorizacao.Indefinido;
        public DateTime Data_Hora_Autorizacao { get; set; } = DateTime.MinValue;

        public clsRestricoes_Item() { }
    }
}
