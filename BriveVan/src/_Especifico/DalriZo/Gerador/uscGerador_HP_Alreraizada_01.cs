// Written from its callers (frmGerador_HP): the Alreraizada type's first step stands in no part.
// Its raw materials are the ones its configurator (uscConfigurador_HP_Alreraizada_MP) lists, each with its code and description patterns.
using System.Data;
using CALTARIX;
using BriveVan.Objetos;

namespace BriveVan._Especifico.DalriZo.Gerador
{
    public class uscGerador_HP_Alreraizada_01 : uscGerador_HP_Escolha_MP
    {
        public uscGerador_HP_Alreraizada_01() : base("hpsincmp_prod_fkey") { }

        protected override DataTable Carregar_Lista(ConexaoSqlClient objConexao)
        {
            // The raw materials configured for this type, with their code and description patterns.
            Stored_Procedure stProcedure = new Stored_Procedure("sp_HP_uscConfigurador_HP_Alreraizada_MP_Atualizar_Grid");
            objConexao.Carregar_Stored_Procedure(stProcedure);
            return stProcedure.Retorno_DataSet.Tables[0];
        }

        protected override uscGerador_HP_Passo Proximo_Passo(clsProduto objMP, DataRow drMP)
        {
            return new uscGerador_HP_Alreraizada_02(this, objMP, drMP["hpsincmp_formacao_codigo"].ToString(), drMP["hpsincmp_formacao_descricao"].ToString());
        }
    }
}
