using System.Collections.Generic;
using DevExpress.Spreadsheet;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_069
{
    // OBJETIVO DA CLASSE: importar a tabela de preços de fábrica da F000966 em que as camas e cabeceiras são personalizadas
    public class clsEsquema_C000966_069 : IEsquema
    {
        // OBJETIVO DO CAMPO: definir o código do esquema de importação
        public const string cntCodigo = "000966_069";
        /// <summary>
        /// The code identifies this schema. Keep it equal to cntCodigo so the schema can be looked
        /// up by the same value.
        /// </summary>
        public string Codigo
        {
            get { return cntCodigo; }
        }

        // OBJETIVO DO MÉTODO: ler a aba da fábrica e devolver uma linha por produto com seu preço
        public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            // The reader can throw on a missing tab, a missing title or a sheet without priced
            // beds or headboards. Nothing here catches those errors.
            return clsPainel_Especial_Leitor.Ler(objOrigem, objContexto);
        }

    }
}
