/*
 * Two user controls that wrap the same pivot-table component and are driven by their host in the
 * same way. On construction each loads the stored pivot layouts for a fixed layout ID and the
 * logged-in user, hides the grid tab and opens the pivot tab. Carregar does not fetch data itself:
 * it raises CALTARIX_Atualizar_Grid, and a subscriber can pass the data back through
 * Atualizar_Grid, which turns the first table into pivot fields. CALTARIX_Trabalhando switches the
 * component's progress panel around that work, and Criar_Ribbon adds a close button to the host's
 * ribbon page.
 */
using System;
using System.Data;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.Utils;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.CALTARIXPivotTable;
using BriveVan.Componentes.Util;

namespace BriveVan.Compras.Manutencao_Pedido_Compra
{
   public partial class uscManutencao_Pedido_Compra_Analitico_Pivot : XtraUserControl
   {
      /// <summary>
      /// Parsed with new Guid in Inicializar_Componentes, so it must stay a valid GUID string; it
      /// selects which stored pivot layouts are loaded for the logged-in user.
      /// </summary>
      private const string myPivot_Layout_ID = "98924111-2BC9-4F1C-8F77-E7415E96BE19";

      public event EventHandler<CALTARIX_Atualizar_GridEventArgs> CALTARIX_Atualizar_Grid;
      public XtraUserControl CALTARIX_Painel_Filtros { get; set; }

      /// <summary>
      /// Maps onto the pivot component's progress panel: setting true starts it, setting false
      /// stops it, and reading asks the component whether it is working.
      /// </summary>
      public bool CALTARIX_Trabalhando
      {
         get => caltarixPivotTable.CALTARIX_Trabalhando_ProgressPanel();
         set
         {
            if (value)
               caltarixPivotTable.CALTARIX_Trabalho_Iniciar_ProgressPanel();
            else
               caltarixPivotTable.CALTARIX_Trabalho_Descansar_ProgressPanel();
         }
      }

      public uscManutencao_Pedido_Compra_Analitico_Pivot()
      {
         InitializeComponent();
         Inicializar_Componentes();
      }

      /// <summary>
      /// Runs from the constructor, before a caller can assign CALTARIX_Painel_Filtros, so the
      /// filter panel handed over is whatever the property holds at that moment; being public, it
      /// can be called again later to pass the panel and reload the layouts.
      /// </summary>
      public void Inicializar_Componentes()
      {
         caltarixPivotTable.CALTARIX_Setar_Painel_Filtro(CALTARIX_Painel_Filtros);
         caltarixPivotTable.CALTARIX_Carregar_Layouts_PivotTable(new Guid(myPivot_Layout_ID), Util.Logon.Usuario_Logado);
         caltarixPivotTable.CALTARIX_Esconder_Tab(CALTARIXPivotTable.eTAB_Selecionado.TAB_Grid);
         caltarixPivotTable.CALTARIX_Selecionar_Tab(CALTARIXPivotTable.eTAB_Selecionado.TAB_PivotTable);
      }

      public void Carregar()
      {
         // With no subscriber the null-conditional call does nothing and the pivot stays empty.
         CALTARIX_Atualizar_Grid?.Invoke(this, new CALTARIX_Atualizar_GridEventArgs());
      }

      public void Atualizar_Grid(DataSet dsDados, DevExpress.XtraGrid.Views.Grid.GridView gridView)
      {
         // Only the first table of the DataSet is read, together with the given GridView; a
         // DataSet with no tables makes Tables[0] throw before the pivot is touched.
         caltarixPivotTable.Carregar_Campos(EVRANOPivotTable_Util.Converter_DataTable_GridView(dsDados.Tables[0], gridView, true), 0);
      }

      public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
      {
         var grupo = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");

         grupo.Tag = "##";

         var botao_Fechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(
             grupo,
             "Fechar",
             "barButtonItem_Fechar",
             CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Fechar,
             CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Fechar
         );

         // The close goes through ParentForm, so the control must sit on a form when the button is
         // clicked; without one ParentForm is null.
         botao_Fechar.ItemClick += (e, s) =>
         { ParentForm.Close(); };
      }
   }

   public partial class uscManutencao_Pedido_Compra_Sintetico_Pivot : XtraUserControl
   {
      /// <summary>
      /// Same layout ID as the analytic control above, so both controls load from the same stored
      /// layout set.
      /// </summary>
      private const string myPivot_Layout_ID = "98924111-2BC9-4F1C-8F77-E7415E96BE19";

      public event EventHandler<CALTARIX_Atualizar_GridEventArgs> CALTARIX_Atualizar_Grid;
      public XtraUserControl CALTARIX_Painel_Filtros { get; set; }

      public bool CALTARIX_Trabalhando
      {
         get => caltarixPivotTable.CALTARIX_Trabalhando_ProgressPanel();
         set
         {
            if (value)
               caltarixPivotTable.CALTARIX_Trabalho_Iniciar_ProgressPanel();
            else
               caltarixPivotTable.CALTARIX_Trabalho_Descansar_ProgressPanel();
         }
      }

      public uscManutencao_Pedido_Compra_Sintetico_Pivot()
      {
         InitializeComponent();
         Inicializar_Componentes();
      }

      public void Inicializar_Componentes()
      {
         // CALTARIX_Painel_Filtros is still null when this runs from the constructor.
         caltarixPivotTable.CALTARIX_Setar_Painel_Filtro(CALTARIX_Painel_Filtros);
         caltarixPivotTable.CALTARIX_Carregar_Layouts_PivotTable(new Guid(myPivot_Layout_ID), Util.Logon.Usuario_Logado);
         caltarixPivotTable.CALTARIX_Esconder_Tab(CALTARIXPivotTable.eTAB_Selecionado.TAB_Grid);
         caltarixPivotTable.CALTARIX_Selecionar_Tab(CALTARIXPivotTable.eTAB_Selecionado.TAB_PivotTable);
      }

      public void Carregar()
      {
         CALTARIX_Atualizar_Grid?.Invoke(this, new CALTARIX_Atualizar_GridEventArgs());
      }

      public void Atualizar_Grid(DataSet dsDados, DevExpress.XtraGrid.Views.Grid.GridView gridView)
      {
         caltarixPivotTable.Carregar_Campos(EVRANOPivotTable_Util.Converter_DataTable_GridView(dsDados.Tables[0], gridView, true), 0);
      }

      public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
      {
         var grupo = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");

         grupo.Tag = "##";

         var botao_Fechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(
             grupo,
             "Fechar",
             "barButtonItem_Fechar",
             CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Fechar,
             CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Fechar
         );

         botao_Fechar.ItemClick += (e, s) =>
         { ParentForm.Close(); };
      }
   }
}
