/*
 * Holds one validation message from the entry engine, marked as an error or a warning and
 * optionally tied to an item's sequence number.
 */
namespace BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros.Motor
{
    public class Entrada_Documento_Critica
    {
        public enum eNivel
        {
            Erro,
            Aviso
        }

        public eNivel Nivel { get; set; }
        public int? Item_Sequencia { get; set; }
        public string Mensagem { get; set; } = string.Empty;

        public Entrada_Documento_Critica()
        {
        }

        public Entrada_Documento_Critica(eNivel eNivel_Critica, int? iItem_Sequencia, string sMensagem)
        {
            Nivel = eNivel_Critica;
            Item_Sequencia = iItem_Sequencia;
            Mensagem = sMensagem;
        }

        public override string ToString()
        {
            // With a sequence set, "Falta CFOP" on item 3 prints as "Item 3: Falta CFOP".
            return Item_Sequencia == null ? Mensagem : $"Item {Item_Sequencia.Value}: {Mensagem}";
        }
    }
}
