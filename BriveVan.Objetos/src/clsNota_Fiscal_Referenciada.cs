/*
 * Points an invoice reference at an own note object, a third-party note object or a hand-typed
 * access key; both object references start null, the key starts empty, and nothing here stops more
 * than one being set.
 */
namespace BriveVan.Objetos
{
    public class clsNota_Fiscal_Referenciada
    {
        private clsNota_Fiscal_Propria myNota_Fiscal_Propria;

        public clsNota_Fiscal_Propria Nota_Fiscal_Propria
        {
            get { return myNota_Fiscal_Propria; }
            set { myNota_Fiscal_Propria = value; }
        }
        
        private clsNota_Fiscal_Terceiros myNota_Fiscal_Terceiros;

        public clsNota_Fiscal_Terceiros Nota_Fiscal_Terceiros
        {
            get { return myNota_Fiscal_Terceiros; }
            set { myNota_Fiscal_Terceiros = value; }
        }

        private string myChave_Acesso_Manual = string.Empty;

        public string Chave_Acesso_Manual
        {
            get { return myChave_Acesso_Manual ; }
            set { myChave_Acesso_Manual = value; }
        }
        
        
    }
}
