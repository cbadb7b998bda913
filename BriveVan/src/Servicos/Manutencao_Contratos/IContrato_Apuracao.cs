// Written from its callers (frmContrato_Apuracao, uscContrato_Apuracao_Fornecimento_Rol and its views): no part holds
// these two interfaces. A settlement screen shown in frmContrato_Apuracao's side menu says whether it works per
// consumption group and loads a validity period (and group); each view of the roll-supply settlement shows the
// result the settlement computed.
using BriveVan.Negocios.Servicos.Contrato;

namespace BriveVan.Servicos.Manutencao_Contratos
{
    public interface IContrato_Apuracao
    {
        /// <summary>True when the settlement is computed per consumption group, so the form lets the user pick one.</summary>
        bool CALTARIX_Usa_Grupo { get; }

        void CALTARIX_Carregar(Contrato_Vigencia vigencia, Contrato_Vigencia_Grupo_Consumo grupo);
    }

    public interface IContrato_Apuracao_Fornecimento_Rol_Visao
    {
        void CALTARIX_Carregar(Contrato_Apuracao_Fornecimento_Rol_Resultado resultado);
    }
}
