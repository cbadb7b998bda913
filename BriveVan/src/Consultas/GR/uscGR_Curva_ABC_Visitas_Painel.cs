using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using BriveVan.Objetos;
using CALTARIX;

namespace BriveVan.Consultas.GR
{
    /// <summary>
    /// Written from its callers (Consultas/GR/Faturamento/uscGR_Faturamento.cs, the item "Curva ABC" of "Visitas e Reuniões";
    /// _Especifico/Dorvevia/clsGR.cs, which clones the bar and pie charts of GR_Curva_ABC_Visitas_Por_Atividade): the ABC curve
    /// of the salesperson's visits by activity, the built uscGR_Curva_ABC_Visitas over the first table of
    /// sp_uscGR_Curva_ABC_Visitas_Painel_Processar (the tree's convention; the columns that view ranks: Codigo, Nome,
    /// Ocorrencias), with the period and the salesperson.
    /// </summary>
    [ToolboxItem(false)]
    public class uscGR_Curva_ABC_Visitas_Painel : UserControl
    {
        private readonly uscGR_Curva_ABC_Visitas myGR_Curva_ABC_Visitas_Por_Atividade = new uscGR_Curva_ABC_Visitas();

        public uscGR_Curva_ABC_Visitas GR_Curva_ABC_Visitas_Por_Atividade { get { return this.myGR_Curva_ABC_Visitas_Por_Atividade; } }

        public uscGR_Curva_ABC_Visitas_Painel()
        {
            this.Dock = DockStyle.Fill;
            this.myGR_Curva_ABC_Visitas_Por_Atividade.Dock = DockStyle.Fill;
            this.Controls.Add(this.myGR_Curva_ABC_Visitas_Por_Atividade);
        }

        public void Processar(ConexaoSqlClient objConexao, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_uscGR_Curva_ABC_Visitas_Painel_Processar");
            objSP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, dData_Inicial, false);
            objSP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, dData_Final, false);
            objSP.Adicionar_Parametro("@sell_pkey", SqlDbType.Char, objVendedor.ID, false);
            objConexao.Carregar_Stored_Procedure(objSP);

            this.myGR_Curva_ABC_Visitas_Por_Atividade.Processar(objSP.Retorno_DataSet.Tables[0], "Atividade");
        }

        public void Criar_RibbonPage(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            this.myGR_Curva_ABC_Visitas_Por_Atividade.Criar_RibbonPage(objRibbonPage);
        }
    }
}
