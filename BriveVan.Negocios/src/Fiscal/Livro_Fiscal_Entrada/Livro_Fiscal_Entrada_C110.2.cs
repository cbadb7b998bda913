/*
 * Wraps a complementary-information object and exposes its Codigo, Descricao and ID directly.
 * Those three getters throw NullReferenceException while Informacao_Complementar_Documento_Fiscal
 * keeps its default of null.
 */
namespace BriveVan.Negocios.Fiscal.Livro_Fiscal_Entrada
{
    public class Livro_Fiscal_Entrada_C110
    {
        public string Codigo => Informacao_Complementar_Documento_Fiscal.Codigo;
        public string Descricao => Informacao_Complementar_Documento_Fiscal.Descricao;
        public string ID => Informacao_Complementar_Documento_Fiscal.ID;

        public Objetos.clsInformacao_Complementar_Documento_Fiscal Informacao_Complementar_Documento_Fiscal { get; set; } = null;
        public string Informacao_Complementar { get; set; } = string.Empty;
    }
}
