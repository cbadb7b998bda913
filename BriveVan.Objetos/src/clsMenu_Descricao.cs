/*
 * Holds the name and notes of a menu in one culture. Both start as empty strings and hold whatever
 * is assigned.
 */
namespace BriveVan.Objetos
{
    public class clsMenu_Descricao
    {
        public string Nome
        {
            get => myNome;
            set => myNome = value;
        }
        public string Observacoes
        {
            get => myObservacoes;
            set => myObservacoes = value;
        }
        private string myNome = string.Empty;
        private string myObservacoes = string.Empty;
    }
}
