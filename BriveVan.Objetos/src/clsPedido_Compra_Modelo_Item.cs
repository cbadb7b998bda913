using System;
using System.Collections.Generic;
using System.Linq;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Item do modelo: cada item gera um pedido de compra, com seus próprios campos (que sobrescrevem os do
    /// cabeçalho do modelo).
    /// </summary>
    public class clsPedido_Compra_Modelo_Item
    {
        /// <summary>
        /// int.MinValue means not yet saved. Salvar sends it as NULL and stores the returned key
        /// here.
        /// </summary>
        public int ID { get; set; } = int.MinValue;

        /// <summary>
        /// Salvar rewrites this to the item's position in Itens, 1..N.
        /// </summary>
        public int Ordem { get; set; }

        /// <summary>
        /// Quantidade de meses de repetição do item (mínimo 1 ao gravar).
        /// </summary>
        public int Repetir_Meses { get; set; } = 1;

        /// <summary>
        /// Campos do item (sobrescrevem os do cabeçalho do modelo na composição do pedido gerado).
        /// </summary>
        public List<clsPedido_Compra_Modelo_Campo> Campos { get; set; } = new List<clsPedido_Compra_Modelo_Campo>();

        /// <summary>
        /// Busca um campo deste item pelo código (case-insensitive); null se não existir.
        /// </summary>
        public clsPedido_Compra_Modelo_Campo Campo(string sCodigo)
        {
            // The first match wins on repeated codes, the same field Salvar keeps.
            return Campos.FirstOrDefault(x => string.Equals(x.Codigo, sCodigo, StringComparison.OrdinalIgnoreCase));
        }
    }
}
