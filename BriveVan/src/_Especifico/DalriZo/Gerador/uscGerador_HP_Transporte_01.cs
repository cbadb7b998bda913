// Written from its callers (frmGerador_HP): the Transporte type's first step stands in no part.
// No part names this type's raw material list or patterns: it lists the raw materials that have closure types (the generator reads the closure of the chosen one), and the patterns are typed in the next step.
using System.Data;
using CALTARIX;
using BriveVan.Objetos;

namespace BriveVan._Especifico.DalriZo.Gerador
{
    public class uscGerador_HP_Transporte_01 : uscGerador_HP_Escolha_MP
    {
        public uscGerador_HP_Transporte_01() : base("prod_pkey") { }

        protected override DataTable Carregar_Lista(ConexaoSqlClient objConexao)
        {
            return objConexao.Carregar_DataSet(cntSQL_MP_Com_Fechamento).Tables[0];
        }

        protected override uscGerador_HP_Passo Proximo_Passo(clsProduto objMP, DataRow drMP)
        {
            return new uscGerador_HP_Transporte_02(this, objMP);
        }
    }
}
