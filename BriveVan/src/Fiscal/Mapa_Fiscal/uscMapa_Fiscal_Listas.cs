// Written from their caller (frmMapa_Fiscal: each built with the form, given Criar_Ribbon and Carregar when its menu item
// is chosen): the map's lists that stand in no part. The CFOP list reads what frmManutencao_CFOP lists
// (sp_EVRANO_frmManutencao_CFOP_Atualizar_Grid), the IBS/CBS CST and cClassTrib lists the tables their object classes
// load whole (clsSPED_NFe_CST_IBS_CBS, clsSPED_NFe_cClassTrib_IBS_CBS: Carregar_Todos); the tax rules of the reform
// (the rows clsMapa_Fiscal saves), the NCM list and the unit conversions come from the procedure each panel's own name
// gives (sp_<class>_Carregar). The state rates (alqit_uf_origem, alqit_uf_destino, alqit_aliquota, alqit_aliquota_fecp,
// the columns clsAliquota_Estadual reads) are edited in the grid and each changed row is saved by clsAliquota_Estadual.
using System;
using System.Data;
using CALTARIX;
using BriveVan.Objetos;
using BriveVan.Objetos.SPED;

namespace BriveVan.Fiscal.Mapa_Fiscal
{
    public class uscMapa_Fiscal_Regras_RT : uscFiscal_Lista { }

    public class uscMapa_Fiscal_NCM : uscFiscal_Lista { }

    public class uscMapa_Fiscal_Mascaras_UN : uscFiscal_Lista { }

    public class uscMapa_Fiscal_CFOP : uscFiscal_Lista
    {
        protected override string Nome_Procedimento => "sp_EVRANO_frmManutencao_CFOP_Atualizar_Grid";
    }

    public class uscMapa_Fiscal_RT_CST : uscFiscal_Lista
    {
        protected override DataTable Pegar_Dados(ConexaoSqlClient objConexao)
        {
            return clsSPED_NFe_CST_IBS_CBS.Carregar_Todos(objConexao).Tables[0];
        }
    }

    public class uscMapa_Fiscal_RT_cClassTrib : uscFiscal_Lista
    {
        protected override DataTable Pegar_Dados(ConexaoSqlClient objConexao)
        {
            return clsSPED_NFe_cClassTrib_IBS_CBS.Carregar_Todos(objConexao).Tables[0];
        }
    }

    public class uscMapa_Fiscal_Aliquotas_Estaduais : uscFiscal_Lista
    {
        public uscMapa_Fiscal_Aliquotas_Estaduais()
        {
            gridView_Lista.OptionsBehavior.Editable = true;
            gridView_Lista.ShowingEditor += (s, e) => e.Cancel = !(gridView_Lista.FocusedColumn?.FieldName ?? string.Empty).StartsWith("alqit_aliquota");
            gridView_Lista.CellValueChanged += (s, e) => Salvar(gridView_Lista.GetDataRow(e.RowHandle));
        }

        private void Salvar(DataRow objLinha)
        {
            try
            {
                clsAliquota_Estadual objAliquota = new clsAliquota_Estadual(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao)
                {
                    UF_Origem = objLinha["alqit_uf_origem"].ToString(),
                    UF_Destino = objLinha["alqit_uf_destino"].ToString(),
                    Aliquota_ICMS_Total = Convert.ToDecimal(objLinha["alqit_aliquota"]),
                    Aliquota_FECP = Convert.ToDecimal(objLinha["alqit_aliquota_fecp"])
                };
                objAliquota.Salvar();
                objAliquota.Conexao.Fechar();
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex, this);
            }
        }
    }
}
