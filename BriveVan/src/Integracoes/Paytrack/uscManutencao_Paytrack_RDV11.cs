// Written from its caller: frmManutencao_Paytrack lists "RDV11 - Manutenção" beside the importer and, when it is chosen, calls
// Criar_Ribbon and Carregar; no part holds it. It shows the RDV11 expense records that the importer wrote (Paytrack_Dados, the
// table RDV11.Importar_Registro inserts into), newest first, with the importer's ribbon shape: "Atualizar" and "Fechar".
using System;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan.Integracoes.Paytrack
{
    [System.ComponentModel.ToolboxItem(false)]
    public class uscManutencao_Paytrack_RDV11 : UserControl
    {
        private readonly GridControl gridControl_Registros = new GridControl();
        private readonly GridView gridView_Registros = new GridView();

        public uscManutencao_Paytrack_RDV11()
        {
            gridControl_Registros.MainView = gridView_Registros;
            gridControl_Registros.ViewCollection.Add(gridView_Registros);
            gridView_Registros.GridControl = gridControl_Registros;
            gridView_Registros.OptionsBehavior.Editable = false;
            gridView_Registros.OptionsView.ShowAutoFilterRow = true;
            gridControl_Registros.Dock = DockStyle.Fill;
            Controls.Add(gridControl_Registros);
        }

        public void Carregar()
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            try
            {
                gridControl_Registros.DataSource = objConexao.Carregar_DataSet("SELECT * FROM Paytrack_Dados ORDER BY paytrack_data_criacao DESC, paytrack_id_registro DESC").Tables[0];
            }
            finally
            {
                objConexao.Fechar();
            }
        }

        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibbonPageGroup = objRibbonPage.CALTARIX_Criar_Grupo("Registros", "ribbonPageGroup_Registros");
            objRibbonPageGroup.Tag = "##";
            DevExpress.XtraBars.BarButtonItem objBotao_Atualizar = objRibbonPageGroup.CALTARIX_Criar_Botao_Atualizar();
            objBotao_Atualizar.ItemClick += delegate { Carregar(); };

            DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibbonPageGroupFechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            objRibbonPageGroupFechar.Tag = "##";
            DevExpress.XtraBars.BarButtonItem objBotao_Fechar = objRibbonPageGroupFechar.CALTARIX_Criar_Botao_Fechar();
            objBotao_Fechar.ItemClick += delegate { this.ParentForm.Close(); };
        }
    }
}
