/*
 * Builds a window for maintaining internal work-order types: the form fills a navigation menu with
 * two user controls, and picking an item makes that control add its buttons to the shared ribbon
 * page and load its data. The listing control fetches its table on a background task, then puts it
 * in the grid and restores focus to a row by its tosi_pkey value. The New, Details and Delete
 * actions open an edit dialog or delete the focused key, then reload the grid. Ribbon button state
 * follows grid focus and filtering, and a busy flag on the grid stops reloads from overlapping.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using static BriveVan.Util;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Producao.OS_Interna;

namespace BriveVan.Cadastros.Producao.Manutencao_Tipos_OS_Interna;

/// <summary>
/// BriveVan>Produção>OS>Tipos de OS Interna
/// </summary>
public class frmManutencao_Tipos_OS_Interna : RibbonForm
{
    private IContainer components;
    private RibbonControl ribbon_Principal;
    private RibbonPage ribbonPage_Principal;
    private RibbonStatusBar ribbonStatusBar;
    /// <summary>
    /// Docked to fill the form below the ribbon; it holds the menu and shows the selected user
    /// control.
    /// </summary>
    private CALTARIXMenu_Navegacao caltarixMenu_Navegacao_Tipos_OS_Interna;

    /// <summary>
    /// Both controls are created once with the form and reused on every menu selection, so whatever
    /// they keep between selections, such as myCarregado, persists.
    /// </summary>
    private uscManutencao_Tipos_OS_Interna_Sintetico myManutencao_Tipos_OS_Interna_Sintetico = new uscManutencao_Tipos_OS_Interna_Sintetico();
    private uscManutencao_Tipos_OS_Interna_Problemas myManutencao_Tipos_OS_Interna_Problemas = new uscManutencao_Tipos_OS_Interna_Problemas();

    public frmManutencao_Tipos_OS_Interna()
    {
        InitializeComponent();

        // The handler is attached before Inicializar_Componentes selects the first item, so that
        // selection can reach it.
        this.caltarixMenu_Navegacao_Tipos_OS_Interna.CALTARIX_Selecionar += new EventHandler<CALTARIXMenu_Navegacao_SelecionarEventArgs>(this.CaltarixMenu_Navegacao_Tipos_OS_Interna_CALTARIX_Selecionar);

        Inicializar_Componentes();
    }

    //#################################################################################################################

    private void Inicializar_Componentes()
    {
        // Groups and items are added between BeginUpdate and EndUpdate; the default item is
        // selected only after EndUpdate.
        this.caltarixMenu_Navegacao_Tipos_OS_Interna.CALTARIX_BeginUpdate();
        this.caltarixMenu_Navegacao_Tipos_OS_Interna.CALTARIX_Adicionar_Grupo("Cadastros");

        this.caltarixMenu_Navegacao_Tipos_OS_Interna.CALTARIX_Adicionar_Item("Tipos", this.myManutencao_Tipos_OS_Interna_Sintetico);
        this.caltarixMenu_Navegacao_Tipos_OS_Interna.CALTARIX_Adicionar_Item("Problemas Conhecidos", this.myManutencao_Tipos_OS_Interna_Problemas);

        this.caltarixMenu_Navegacao_Tipos_OS_Interna.CALTARIX_EndUpdate();

        // Opens on the type list rather than the known-problems list.
        this.caltarixMenu_Navegacao_Tipos_OS_Interna.CALTARIX_Selecionar_Item(this.myManutencao_Tipos_OS_Interna_Sintetico);

        this.caltarixMenu_Navegacao_Tipos_OS_Interna.CALTARIX_Exibir_Menu = true;
        this.caltarixMenu_Navegacao_Tipos_OS_Interna.CALTARIX_Exibir_Titulo = false;
        // The status bar is hidden even though it stays linked to the ribbon.
        this.ribbonStatusBar.Visible = false;
    }

    /// <summary>
    /// Both controls follow the same pattern: add their groups to ribbonPage_Principal, then call
    /// Carregar. Any other control type is ignored.
    /// </summary>
    private void CaltarixMenu_Navegacao_Tipos_OS_Interna_CALTARIX_Selecionar(object sender, CALTARIXMenu_Navegacao_SelecionarEventArgs e)
    {
        if (e.Controle is uscManutencao_Tipos_OS_Interna_Sintetico)
        {
            ((uscManutencao_Tipos_OS_Interna_Sintetico)e.Controle).Criar_Ribbon(this.ribbonPage_Principal);
            ((uscManutencao_Tipos_OS_Interna_Sintetico)e.Controle).Carregar();
        }
        else if (e.Controle is uscManutencao_Tipos_OS_Interna_Problemas)
        {
            ((uscManutencao_Tipos_OS_Interna_Problemas)e.Controle).Criar_Ribbon(this.ribbonPage_Principal);
            ((uscManutencao_Tipos_OS_Interna_Problemas)e.Controle).Carregar();
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.ribbon_Principal = new RibbonControl();
        this.ribbonPage_Principal = new RibbonPage();
        this.ribbonStatusBar = new RibbonStatusBar();
        this.caltarixMenu_Navegacao_Tipos_OS_Interna = new CALTARIXMenu_Navegacao();
        ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).BeginInit();
        this.SuspendLayout();
        // 
        // ribbon_Principal
        // 
        this.ribbon_Principal.ExpandCollapseItem.Id = 0;
        this.ribbon_Principal.Items.AddRange(new BarItem[] {
            this.ribbon_Principal.ExpandCollapseItem,
            this.ribbon_Principal.SearchEditItem});
        this.ribbon_Principal.Location = new Point(0, 0);
        this.ribbon_Principal.MaxItemId = 1;
        this.ribbon_Principal.Name = "ribbon_Principal";
        this.ribbon_Principal.Pages.AddRange(new RibbonPage[] {
            this.ribbonPage_Principal});
        this.ribbon_Principal.Size = new Size(860, 158);
        this.ribbon_Principal.StatusBar = this.ribbonStatusBar;
        // 
        // ribbonPage_Principal
        // 
        this.ribbonPage_Principal.Name = "ribbonPage_Principal";
        this.ribbonPage_Principal.Text = "Principal";
        // 
        // ribbonStatusBar
        // 
        this.ribbonStatusBar.Location = new Point(0, 448);
        this.ribbonStatusBar.Name = "ribbonStatusBar";
        this.ribbonStatusBar.Ribbon = this.ribbon_Principal;
        this.ribbonStatusBar.Size = new Size(860, 24);
        // 
        // caltarixMenu_Navegacao_Tipos_OS_Interna
        // 
        this.caltarixMenu_Navegacao_Tipos_OS_Interna.Dock = DockStyle.Fill;
        this.caltarixMenu_Navegacao_Tipos_OS_Interna.Location = new Point(0, 158);
        this.caltarixMenu_Navegacao_Tipos_OS_Interna.Name = "caltarixMenu_Navegacao_Tipos_OS_Interna";
        this.caltarixMenu_Navegacao_Tipos_OS_Interna.Size = new Size(860, 290);
        this.caltarixMenu_Navegacao_Tipos_OS_Interna.TabIndex = 7;
        // 
        // frmManutencao_Tipos_OS_Interna
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(860, 472);
        this.Controls.Add(this.caltarixMenu_Navegacao_Tipos_OS_Interna);
        this.Controls.Add(this.ribbonStatusBar);
        this.Controls.Add(this.ribbon_Principal);
        this.Name = "frmManutencao_Tipos_OS_Interna";
        this.Ribbon = this.ribbon_Principal;
        this.StatusBar = this.ribbonStatusBar;
        this.Text = "Tipos de OS Interna";
        ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}

/// <summary>
/// Usercontrol de manutenção de tipos de OS Interna (Sintético).
/// </summary>
[ToolboxItem(false)]
public partial class uscManutencao_Tipos_OS_Interna_Sintetico : UserControl
{
    /// <summary>
    /// Set only by Criar_Ribbon; until then it is null, and Gerenciar_Ribbon's catch absorbs the
    /// failed lookups.
    /// </summary>
    private RibbonControl myRibbonControl = null;
    /// <summary>
    /// Becomes true after the first Carregar, so the grid is set up once and later calls only
    /// reload data.
    /// </summary>
    private bool myCarregado;

    //#############################################################################################################################

    public bool CALTARIX_Trabalhando
    {
        // The busy state is held by the grid's progress panel rather than a field, so callers
        // check the panel itself.
        get
        {
            return this.gridControl_Sintetico.CALTARIX_Trabalhando_ProgressPanel();
        }
        set
        {
            if (value)
            {
                this.gridControl_Sintetico.CALTARIX_Trabalho_Iniciar_ProgressPanel();
            }
            else
            {
                this.gridControl_Sintetico.CALTARIX_Trabalho_Descansar_ProgressPanel();
            }
        }
    }

    //#############################################################################################################################

    public uscManutencao_Tipos_OS_Interna_Sintetico()
    {
        InitializeComponent();

        // Double-clicking a row does the same as the Details button.
        this.gridView_Sintetico.DoubleClick += (s, e) => { this.Detalhar(); };
        // Focus changes and filter changes both alter which keys the grid exposes, so the button
        // state is recalculated after each.
        this.gridView_Sintetico.FocusedRowChanged += (s, e) => { this.Gerenciar_Ribbon(); };
        this.gridView_Sintetico.ColumnFilterChanged += (s, e) => { this.Gerenciar_Ribbon(); };
    }

    private void Inicializar_Componentes()
    {
        // The options bar must be linked to this view before the Exibir_Botao flags mean anything
        // for it; only the column, export and print buttons are shown.
        this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = this.gridView_Sintetico;

        this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
        this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
        this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
        this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = false;
        this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
        this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
        this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
        this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
        this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = false;

        ExtGridView.GridView_Atributos cAtributos_GridView = new ExtGridView.GridView_Atributos
        {
            Editavel = DefaultBoolean.True,
            Quebrar_Linha_Header = DefaultBoolean.False,
            Quebrar_Linha_Row = false,
            Exibir_Auto_Filtro = DefaultBoolean.True,
            Exibir_Indicador_Registro = DefaultBoolean.True,
            Exibir_Linhas_Horizontais = DefaultBoolean.False,
            Exibir_Linhas_Verticais = DefaultBoolean.True,
            Exibir_Linhas_Zebradas = DefaultBoolean.False,
            Exibir_Rodape = DefaultBoolean.False,
            Exibir_Painel_Agrupamento = DefaultBoolean.True,
            Exibir_Checkbox_Selecao = false,
            Exibir_Foco_Na_Selecao = true,
            Exibir_Painel_Busca = true,
        };
        ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Sintetico, cAtributos_GridView);

        // Runs before any data is loaded, so Details and Delete start in the state
        // Gerenciar_Ribbon computes for an empty grid.
        this.Gerenciar_Ribbon();
    }

    //#############################################################################################################################

    public void Carregar()
    {
        if (!this.myCarregado)
        {
            this.Inicializar_Componentes();
        }

        this.Atualizar_Grid();

        this.myCarregado = true;
    }

    /// <summary>
    /// Pass the key of a row to focus after reloading; an empty value means keep the row that is
    /// focused now. Being async void, callers do not wait for it to finish.
    /// </summary>
    private async void Atualizar_Grid(string sID_Item_Selecionado = "")
    {
        // Re-entry guard: a reload started while one is still running is dropped, and so is its
        // row to focus.
        if (this.CALTARIX_Trabalhando)
        {
            return;
        }

        System.Data.DataTable dados = null;
        this.CALTARIX_Trabalhando = true;

        try
        {
            // The query runs on a pool thread. Both a returned Exception and a thrown one become
            // the same value, so one branch handles errors. After the await, the code continues on
            // the UI thread.
            Exception erro = await Task.Run(() =>
            {
                try
                {
                    Exception erro_task = Tipos_OS_Interna.Atualizar_Grid(out dados);

                    return erro_task;
                }
                catch (Exception ex)
                {
                    return ex;
                }
            });

            if (erro == null)
            {
                if (string.IsNullOrWhiteSpace(sID_Item_Selecionado))
                {
                    // The current focus is read before DataSource is replaced, because the new
                    // table resets focus.
                    sID_Item_Selecionado = this.Tipo_Selecionado();
                }

                this.gridControl_Sintetico.DataSource = dados;

                //-
                if (!string.IsNullOrWhiteSpace(sID_Item_Selecionado))
                {
                    // Keys are compared as trimmed strings. For example, Novo passing "15" focuses
                    // the first row whose tosi_pkey prints as "15". If no row matches, focus stays
                    // where the grid put it.
                    for (int i = 0; i < this.gridView_Sintetico.RowCount; i++)
                    {
                        if (Convert.ToString(this.gridView_Sintetico.GetRowCellValue(i, "tosi_pkey")).Trim() == sID_Item_Selecionado.Trim())
                        {
                            this.gridView_Sintetico.FocusedRowHandle = i;
                            break;
                        }
                    }
                }
            }
            else
            {
                this.CALTARIX_Trabalhando = false;
                Erros.Processar_Erro(erro, null);
            }
        }
        catch (Exception ex)
        {
            this.CALTARIX_Trabalhando = false;
            Erros.Processar_Erro(ex, null);
        }
        finally
        {
            // Runs on success and failure alike, so button states match the grid as it ends up and
            // the busy panel is always cleared.
            this.Gerenciar_Ribbon();
            this.CALTARIX_Trabalhando = false;
        }
    }

    //#############################################################################################################################

    private string Tipo_Selecionado()
    {
        // A negative handle means no data row has focus, for example when the grid is empty.
        if (this.gridView_Sintetico.FocusedRowHandle < 0)
        {
            return string.Empty;
        }

        var valor = this.gridView_Sintetico.GetFocusedRowCellValue("tosi_pkey");
        // A null or DBNull key is returned as an empty string, which callers treat as "nothing
        // selected".
        if (valor == null || valor == DBNull.Value)
        {
            return string.Empty;
        }

        return valor.ToString();
    }

    private void Gerenciar_Ribbon()
    {
        try
        {
            // Details and Delete are enabled only when exactly one key is returned. With zero or
            // several keys, both are disabled.
            List<string> cItensAtivos = this.gridView_Sintetico.CALTARIX_Pegar_Chaves("tosi_pkey", false);
            this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes").Enabled = cItensAtivos.Count == 1;
            this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Excluir").Enabled = cItensAtivos.Count == 1;
        }
        catch
        {

        }
    }

    //#############################################################################################################################

    public void Criar_Ribbon(RibbonPage objRibbonPage)
    {
        // Stored so Gerenciar_Ribbon can later find the buttons by name on this ribbon.
        this.myRibbonControl = objRibbonPage.Ribbon;

        RibbonPageGroup myRibbonPageGroup_Principal = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
        // Both groups get the same "##" tag.
        myRibbonPageGroup_Principal.Tag = "##";

        myRibbonPageGroup_Principal.CALTARIX_Criar_Botao_Novo().ItemClick += (s, e) => { this.Novo(); };
        myRibbonPageGroup_Principal.CALTARIX_Criar_Botao_Detalhes().ItemClick += (s, e) => { this.Detalhar(); };
        myRibbonPageGroup_Principal.CALTARIX_Criar_Botao_Excluir().ItemClick += (s, e) => { this.Excluir(); };

        RibbonPageGroup myRibbonPageGroup_Fechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
        myRibbonPageGroup_Fechar.Tag = "##";

        // Closes the hosting form, not only this control.
        myRibbonPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar().ItemClick += (s, e) => { this.ParentForm.Close(); };
    }

    //#############################################################################################################################

    private void Novo()
    {
        // The dialog is disposed when the block ends. Only an OK result triggers a reload, which
        // focuses the ID the dialog reports.
        using (Tipo_OS_Interna.frmTipo_OS_Interna cFormulario = new Tipo_OS_Interna.frmTipo_OS_Interna())
        {
            if (cFormulario.ShowDialog(this) == DialogResult.OK)
            {
                this.Atualizar_Grid(cFormulario.ID);
            }
        }
    }

    private void Detalhar()
    {
        string sID_Item_Selecionado = this.Tipo_Selecionado();
        if (sID_Item_Selecionado == string.Empty)
        {
            return;
        }

        using (Tipo_OS_Interna.frmTipo_OS_Interna cFormulario = new Tipo_OS_Interna.frmTipo_OS_Interna())
        {
            cFormulario.ID = sID_Item_Selecionado;

            // When the dialog cannot load the record, the grid is reloaded and the dialog is not
            // shown.
            if (!cFormulario.Carregar())
            {
                this.Atualizar_Grid();
                return;
            }

            if (cFormulario.ShowDialog(this) == DialogResult.OK)
            {
                this.Atualizar_Grid(cFormulario.ID);
            }
        }
    }

    //-
    private void Excluir()
    {
        string sID_Item_Selecionado = this.Tipo_Selecionado();
        if (sID_Item_Selecionado == string.Empty)
        {
            return;
        }

        // The prompt shows the focused row's code and name columns; answering No ends the method
        // before anything is deleted.
        if (Mensagem.Exibir_Pergunta_Sim_Nao($"Confirma a exclusão do tipo {this.gridView_Sintetico.GetFocusedRowCellValue("GridCol_Codigo")} - {this.gridView_Sintetico.GetFocusedRowCellValue("GridCol_Nome")}?") == DialogResult.No)
        {
            return;
        }

        //-
        Exception erro = null;

        // The deletion runs on the UI thread, with the grid's work indicator shown around it.
        this.gridControl_Sintetico.CALTARIX_Trabalho_Iniciar();

        try
        {
            erro = Tipos_OS_Interna.Excluir(sID_Item_Selecionado);
        }
        catch (Exception ex)
        {
            erro = ex;
        }
        finally
        {
            // The indicator is cleared before any error is reported or the grid is reloaded.
            this.gridControl_Sintetico.CALTARIX_Trabalho_Descansar();
        }

        if (erro != null)
        {
            Erros.Processar_Erro(erro, null);
        }
        else
        {
            // Reloads only after a successful delete, with no key to focus, so Atualizar_Grid
            // tries to keep whatever row the grid focuses at that point.
            this.Atualizar_Grid();
        }
    }
}
