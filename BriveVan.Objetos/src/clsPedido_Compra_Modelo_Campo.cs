using System;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Campo de um modelo de pedido de compra, com o modo:
    /// Fixo (sempre este valor), Sugerido (valor pré-preenchido, editável), Perguntar (pergunta na hora
    /// de gerar o pedido) e Regra (valor é preenchido por uma regra).
    /// </summary>
    public class clsPedido_Compra_Modelo_Campo
    {
        public enum eModo
        {
            Fixo = 0,
            Sugerido = 1,
            Perguntar = 2,
            Regra = 3
        }
        
        public int ID { get; set; } = int.MinValue;

        public string Codigo { get; set; } = string.Empty;

        /// <summary>
        /// The default Sugerido matches the fallback of both conversions below.
        /// </summary>
        public eModo Modo { get; set; } = eModo.Sugerido;

        public string Valor { get; set; } = string.Empty;

        /// <summary>
        /// Nome da regra a usar (quando Modo = Regra).
        /// </summary>
        public string Regra { get; set; } = string.Empty;

        /// <summary>
        /// Devolve a letra do modo gravada em MODELO_CAMPO.PCMC_MODO (F/S/P/R).
        /// </summary>
        public static string Letra_Do_Modo(eModo Modo)
        {
            // Any value outside the enum, such as (eModo)7, is stored as "S".
            switch (Modo)
            {
                case eModo.Fixo: return "F";
                case eModo.Perguntar: return "P";
                case eModo.Regra: return "R";
                default: return "S";
            }
        }

        /// <summary>
        /// Devolve o modo correspondente a uma letra de MODELO_CAMPO.PCMC_MODO (F/S/P/R); letra
        /// inválida ou vazia vira Sugerido.
        /// </summary>
        public static eModo Modo_Da_Letra(string sLetra)
        {
            // Null, surrounding spaces and lower case are accepted, so " f" gives Fixo. Anything
            // else, including an empty string, gives Sugerido.
            switch ((sLetra ?? string.Empty).Trim().ToUpperInvariant())
            {
                case "F": return eModo.Fixo;
                case "P": return eModo.Perguntar;
                case "R": return eModo.Regra;
                default: return eModo.Sugerido;
            }
        }
    }
}
