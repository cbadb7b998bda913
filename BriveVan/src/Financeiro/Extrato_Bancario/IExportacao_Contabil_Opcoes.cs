using BriveVan.Negocios.Financeiro.Extrato_Bancario;

namespace BriveVan.Financeiro.Extrato_Bancario
{
    // Written from its callers (it stood in no part): frmExportacao_Contabil shows the options group of the chosen
    // layout, loads it for that layout and applies it to the export before switching and before generating;
    // uscExportacao_Contabil_Opcoes_Dominio is the group of the Dominio layouts.
    public interface IExportacao_Contabil_Opcoes
    {
        void Carregar(Exportacao_Contabil objExportacao, Exportacao_Contabil.eLeiaute Leiaute);

        void Aplicar(Exportacao_Contabil objExportacao);
    }
}
