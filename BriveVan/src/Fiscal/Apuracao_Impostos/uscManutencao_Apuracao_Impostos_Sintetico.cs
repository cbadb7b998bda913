// Written from its caller (frmManutencao_Apuracao_Impostos: built with the form, asked to Criar_Ribbon and Carregar when
// chosen): the list of tax assessments, the rows of table Apuracao_Impostos that the detail form
// (Detalhe\frmApuracao_Impostos_Detalhe) reads one by one (apimp_id, branch, period, the assessed taxes, notes), newest
// first, in a grid, with refresh and close on the ribbon; a double click opens the focused one's detail form.
using System;
using System.Windows.Forms;
using CALTARIX;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using static CALTARIX.Winforms.Util;

namespace BriveVan.Fiscal.Apuracao_Impostos
{
    public class uscManutencao_Apuracao_Impostos_Sintetico : XtraUserControl
    {
        private readonly GridControl gridControl_Sintetico = new GridControl { Dock = DockStyle.Fill, Name = "gridControl_Sintetico" };
        private readonly GridView gridView_Sintetico = new GridView();

        public uscManutencao_Apuracao_Impostos_Sintetico()
        {
            gridControl_Sintetico.MainView = gridView_Sintetico;
            gridView_Sintetico.GridControl = gridControl_Sintetico;
            gridView_Sintetico.OptionsBehavior.Editable = false;
            this.Controls.Add(gridControl_Sintetico);
            gridView_Sintetico.DoubleClick += (s, e) => Detalhar();
        }

        /// <summary>Opens the detail of the focused assessment as a window of the main form.</summary>
        private void Detalhar()
        {
            if (gridView_Sintetico.FocusedRowHandle < 0) return;
            Detalhe.frmApuracao_Impostos_Detalhe objFrm = new Detalhe.frmApuracao_Impostos_Detalhe(Convert.ToInt32(gridView_Sintetico.GetFocusedRowCellValue("apimp_id")));
            objFrm.Carregar();
            objFrm.MdiParent = Util.FormularioMDI;
            objFrm.Show();
        }

        /// <summary>Loads the assessments into the grid; a failure is shown by the program's error handler.</summary>
        public void Carregar()
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                gridControl_Sintetico.DataSource = objConexao.Carregar_DataSet("SELECT * FROM Apuracao_Impostos ORDER BY apimp_id DESC").Tables[0];
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open) objConexao.Fechar();
            }
        }

        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            RibbonPageGroup objGrupo = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Principal", "ribbonPageGroup_Principal");
            objGrupo.Tag = "##"; // removed by the navigation menu when another view is chosen
            Funcoes_RibbonControl.Criar_Botao(objGrupo, "Atualizar", "barButtonItem_Atualizar", eIcones_ImageIndex_16_32.Atualizar, eIcones_ImageIndex_16_32.Atualizar).ItemClick += (s, e) => Carregar();

            RibbonPageGroup objGrupo_Fechar = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objGrupo_Fechar.Tag = "##";
            Funcoes_RibbonControl.Criar_Botao(objGrupo_Fechar, "Fechar", "barButtonItem_Fechar", eIcones_ImageIndex_16_32.Fechar, eIcones_ImageIndex_16_32.Fechar).ItemClick += (s, e) => ParentForm?.Close();
        }
    }
}
