using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using CALTARIX.Extensions;

namespace BriveVan.Consultas.GR.Vendas
{
    /// <summary>
    /// Written from its callers (Consultas/GR/Vendas/uscGR_Vendas.cs, the item "Por Cidade" of the group "Curva ABC"; its built
    /// siblings uscGR_Vendas_Curva_ABC_Pais / _Regiao / _Ramo, whose Pais copy still names this class in its designer): the
    /// city ABC curve of the salesperson's sales, the shared ranking view uscGR_Curva_ABC over the first table of
    /// sp_uscGR_Vendas_Curva_ABC_Cidade_Processar (the name its siblings' procedures give), with the same parameters.
    /// </summary>
    [ToolboxItem(false)]
    public class uscGR_Vendas_Curva_ABC_Cidade : UserControl
    {
        private uscGR_Curva_ABC myGR_Vendas_Curva_ABC = new uscGR_Curva_ABC();

        public uscGR_Vendas_Curva_ABC_Cidade()
        {
            this.Name = "uscGR_Vendas_Curva_ABC_Cidade";
            this.Size = new System.Drawing.Size(763, 366);
            this.Load += (s, e) =>
            {
                Dock = DockStyle.Fill;
                Controls.Add(myGR_Vendas_Curva_ABC);
            };
        }

        public void Processar(CALTARIX.ConexaoSqlClient objConexao, DateTime dData_Inicial, DateTime dData_Final, BriveVan.Objetos.clsVendedor objVendedor, BriveVan.Objetos.clsGR_Meta objMeta)
        {
            CALTARIX.Stored_Procedure objStored_Procedure = new CALTARIX.Stored_Procedure("sp_uscGR_Vendas_Curva_ABC_Cidade_Processar");
            objStored_Procedure.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, dData_Inicial, false);
            objStored_Procedure.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, dData_Final, false);
            objStored_Procedure.Adicionar_Parametro("@sell_pkey", SqlDbType.Char, objVendedor.ID, false);

            if (!objMeta.Filtro_Ramo_Pkey.IsNullOrWhiteSpace())
                objStored_Procedure.Adicionar_Parametro("@filtro_ramo_pkey", SqlDbType.Char, objMeta.Filtro_Ramo_Pkey, false);
            else
                objStored_Procedure.Adicionar_Parametro("@filtro_ramo_pkey", SqlDbType.Char, DBNull.Value, false);

            objConexao.Carregar_Stored_Procedure(objStored_Procedure);
            myGR_Vendas_Curva_ABC.Processar(objStored_Procedure.Retorno_DataSet.Tables[0], "Cidade");
        }

        public void Criar_RibbonPage(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            myGR_Vendas_Curva_ABC.Criar_RibbonPage(objRibbonPage);
        }
    }
}
