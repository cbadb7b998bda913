// Written from its callers (no part holds it): the layout of one supplier's price sheet, as the
// clsEsquema_C* classes implement it, clsEsquema_Fabrica.Criar hands it out by code and
// clsEsquema_Processador.Processar reads the sheet through it.
using System.Collections.Generic;
using DevExpress.Spreadsheet;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas
{
    public interface IEsquema
    {
        List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto);
    }
}
