/*
 * Wraps a complementary-information record: Codigo, Descricao and ID read straight through the
 * wrapped object, so it must be assigned before they are read. Informacao_Complementar is separate
 * text, empty by default.
 */
namespace BriveVan.Negocios.Fiscal.Livro_Fiscal_Entrada {
    public class Livro_Fiscal_Entrada_C110 {

        public BriveVan.Objetos.clsInformacao_Complementar_Documento_Fiscal Informacao_Complementar_Documento_Fiscal { get; set; }
        public string Codigo {
            get {
                return Informacao_Complementar_Documento_Fiscal.Codigo;
            }
        }
        public string Descricao {
            get {
                return Informacao_Complementar_Documento_Fiscal.Descricao;
            }
        }

        public string ID {
            get {
                return Informacao_Complementar_Documento_Fiscal.ID;
            }
        }
        public string Informacao_Complementar { get; set; } = string.Empty;
    }
}
