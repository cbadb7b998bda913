/*
 * Identifies a referenced note in one of three ways: an own note, a third-party note or a manually
 * entered access key. The setters never clear the other two, so several can be filled at once and
 * the reader decides which one applies.
 */
namespace BriveVan.Objetos
{
    public class clsNota_Fiscal_Referenciada
    {
        private clsNota_Fiscal_Propria myNota_Fiscal_Propria = null;
        private clsNota_Fiscal_Terceiros myNota_Fiscal_Terceiros = null;
        private string myChave_Acesso_Manual = string.Empty;

        public string Chave_Acesso_Manual
        {
            get { return myChave_Acesso_Manual; }
            set { myChave_Acesso_Manual = value; }
        }

        public clsNota_Fiscal_Terceiros Nota_Fiscal_Terceiros
        {
            get { return myNota_Fiscal_Terceiros; }
            set { myNota_Fiscal_Terceiros = value; }
        }

        public clsNota_Fiscal_Propria Nota_Fiscal_Propria
        {
            get { return myNota_Fiscal_Propria; }
            set { myNota_Fiscal_Propria = value; }
        }
    }
}
