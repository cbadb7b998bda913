/*
 * Lists the rows returned by a stored procedure in a read-only grid with selection checkboxes and
 * a search panel, and regenerates plates for the checked rows. The control loads nothing by
 * itself: the host must call Carregar to fill it and Criar_Ribbon to get the Atualizar, Gerar
 * plaquetas and Fechar buttons. Gerar collects the prom_id of the checked rows, hands them to
 * Plaquetas.Processar and then calls Carregar, so the grid is read again whether or not the
 * processing failed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using BriveVan.Componentes.Extensoes;
using static CALTARIX.Winforms.Util;

namespace BriveVan._Especifico.AZ.Manutencao_OP
{
    /// <summary>
    /// Written from its caller (frmManutencao_OP, the "Plaquetas" panel of customization AZ) and the business class it
    /// serves, Negocios' _Especifico.AZ.Plaquetas: the programmings whose identification plates can be generated
    /// (sp_uscManutencao_OP_Plaquetas_Atualizar_Grid, the naming of the panels), one row a programming (prom_id, the
    /// key Plaquetas.Processar takes). "Gerar plaquetas" runs Plaquetas.Processar for the checked programmings (it
    /// deletes and writes their plates again) and reloads.
    /// </summary>
    public class uscManutencao_OP_Plaquetas : UserControl
    {
        private readonly DevExpress.XtraGrid.GridControl gridControl_Plaquetas = new DevExpress.XtraGrid.GridControl { Dock = DockStyle.Fill, Name = "gridControl_Plaquetas" };
        private readonly DevExpress.XtraGrid.Views.Grid.GridView gridView_Plaquetas = new DevExpress.XtraGrid.Views.Grid.GridView();

        public uscManutencao_OP_Plaquetas()
        {
            gridView_Plaquetas.GridControl = gridControl_Plaquetas;
            gridView_Plaquetas.Name = "gridView_Plaquetas";
            gridControl_Plaquetas.MainView = gridView_Plaquetas;
            gridControl_Plaquetas.ViewCollection.Add(gridView_Plaquetas);
            Controls.Add(gridControl_Plaquetas);
            Name = "uscManutencao_OP_Plaquetas";
            // Makes the grid read-only and shows the check column that Gerar reads its keys from,
            // plus a find panel.
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Plaquetas, new ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = true,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true
            });
        }

        public void Carregar()
        {
            // Starts as null so the finally block closes only a connection that was actually
            // created.
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                Util.Trabalho.Iniciar(true);
                // The view has no predefined columns, so after binding the first table
                // PopulateColumns rebuilds them from whatever columns the procedure returns.
                CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_uscManutencao_OP_Plaquetas_Atualizar_Grid");
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                objConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                gridControl_Plaquetas.DataSource = objSP.Retorno_DataSet.Tables[0];
                gridView_Plaquetas.PopulateColumns();
                Util.Trabalho.Descansar();
            }
            catch (Exception ex) { Util.Trabalho.Descansar(); Util.Erros.Processar_Erro(ex, null); }
            finally { objConexao?.Fechar(); }
        }

        private void Gerar()
        {
            List<string> listProm_ID = ExtGridView.CALTARIX_Pegar_Chaves(gridView_Plaquetas, "prom_id", false);
            // With no checked rows nothing is processed and the grid is not reloaded.
            if (listProm_ID.Count == 0) return;
            Util.Trabalho.Iniciar(true);
            // Processar reports failure through its return value, which is passed to
            // Processar_Erro only after Descansar has run.
            Exception objErro = BriveVan.Negocios._Especifico.AZ.Plaquetas.Processar(listProm_ID);
            Util.Trabalho.Descansar();
            if (objErro != null) Util.Erros.Processar_Erro(objErro, null);
            // Reloads even after an error, so the grid shows whatever state the processing left.
            Carregar();
        }

        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            RibbonPageGroup objGrupo = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Plaquetas", "ribbonPageGroup_Plaquetas");
            objGrupo.Tag = "##";
            objGrupo.CALTARIX_Criar_Botao("Atualizar", "barButtonItem_Atualizar", CALTARIX.Resources.Icones_16.Atualizar, CALTARIX.Resources.Icones_32.Atualizar).ItemClick += (s, e) => Carregar();
            objGrupo.CALTARIX_Criar_Botao("Gerar plaquetas", "barButtonItem_Gerar_Plaquetas", CALTARIX.Resources.Icones_16.Processar, CALTARIX.Resources.Icones_32.Processar).ItemClick += (s, e) => Gerar();

            RibbonPageGroup objGrupo_Fechar = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objGrupo_Fechar.Tag = "##";
            // ParentForm is read when the button is clicked, so by then the control must sit on a
            // form.
            objGrupo_Fechar.CALTARIX_Criar_Botao_Fechar().ItemClick += (s, e) => ParentForm.Close();
        }
    }
}
