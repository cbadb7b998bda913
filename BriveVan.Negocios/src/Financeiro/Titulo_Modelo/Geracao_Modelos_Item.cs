/*
 * Holds one model picked for generation, together with the month, dates, value and warning worked
 * out for it. Only Vencimento and Valor can be set outside the assembly, so the caller can adjust
 * them. Natureza "P" on Modelo makes the item payable and selects Fornecedor_ID as the
 * participant; any other value selects Cliente_ID. Without a Modelo, Participante_ID is empty and
 * Pagar is false.
 */
namespace BriveVan.Negocios.Financeiro.Titulo_Modelo
{
    /// <summary>
    /// Um item escolhido no modal de seleção, já com a data e o valor do mês informados.
    /// </summary>
    public class Geracao_Modelos_Item
    {
        public string Natureza { get; internal set; } = string.Empty;

        public string Parte { get; internal set; } = string.Empty;

        public string Mes { get; internal set; } = string.Empty;

        public System.DateTime Emissao { get; internal set; } = System.DateTime.MinValue;

        public System.DateTime Vencimento { get; set; } = System.DateTime.MinValue;

        public string Documento { get; internal set; } = string.Empty;

        public string Descricao { get; internal set; } = string.Empty;

        public string Aviso { get; internal set; } = string.Empty;

        internal BriveVan.Objetos.clsTitulo_Modelo Modelo { get; set; }

        public decimal Valor { get; set; }

        internal string Participante_ID
        {
            get
            {
                if (this.Modelo == null) return string.Empty;
                return this.Modelo.Natureza == "P" ? this.Modelo.Fornecedor_ID : this.Modelo.Cliente_ID;
            }
        }

        internal bool Pagar
        {
            get { return this.Modelo != null && this.Modelo.Natureza == "P"; }
        }
    }
}
