/*
 * Shows sales-order position items in one read-only grid filled by a stored procedure, and drives
 * ribbon buttons to create, view, delete and configure destinations or access rights for the
 * focused item. The host calls Criar_Ribbon to build the buttons and store the ribbon, then
 * Carregar, which configures the grid on its first call and reloads it on every call. Grid focus,
 * selection and filter events, plus each reload, rerun Gerenciar_Ribbon, which enables the item
 * buttons only when exactly one key is selected. Dialogs that return OK trigger a reload, and the
 * detail path refocuses the edited row by its selip_id.
 */
#region Designer

using CALTARIX.Resources.Idiomas;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraBars.Ribbon.ViewInfo;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Bands;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid;

using CALTARIX;
using CALTARIX.Extensions;

using BriveVan;

using BriveVan.Componentes.Extensoes;
using BriveVan.Global;
using BriveVan.Objetos;

using BriveVan.Util.Mensagens;

#endregion

namespace BriveVan.Cadastros.Vendas.Posicao_Item_Pedido_Venda
{
    /// <summary>
    /// The attribute keeps this control out of the Visual Studio toolbox.
    /// </summary>
    [global::System.ComponentModel.ToolboxItem(false)]
    public class uscManutencao_Posicao_Item_Pedido_Venda_Sintetico : System.Windows.Forms.UserControl
    {
        #region Private Fields

        private global::DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl;
        private global::DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        private global::BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private global::DevExpress.XtraGrid.GridControl gridControl_Sintetico;
        private global::DevExpress.XtraGrid.Views.Grid.GridView gridView_Sintetico;
        private global::DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private global::DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        /// <summary>
        /// Guards Inicializar_Componentes so the grid options are applied on the first Carregar
        /// only; later calls just reload data.
        /// </summary>
        private bool myCarregado = false;
        private global::DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private global::DevExpress.Utils.SvgImageCollection svgImageCollection;
        private System.ComponentModel.IContainer components = null;

        #endregion

        /// <summary>
        /// Handlers are attached after InitializeComponent because the grid view fields are null
        /// until it runs. Events can fire before Criar_Ribbon has stored a ribbon; Gerenciar_Ribbon
        /// then swallows the resulting exception.
        /// </summary>
        public uscManutencao_Posicao_Item_Pedido_Venda_Sintetico()
        {
            this.InitializeComponent();
            // Double-click reuses the Detalhes handler, and passing null event args is harmless
            // because that handler never reads them.
            this.gridView_Sintetico.DoubleClick += (s, ee) => this.ObjBotao_Detalhes_ItemClick(s, null);
            this.gridView_Sintetico.FocusedRowChanged += (s, e) => { this.Gerenciar_Ribbon(); };
            this.gridView_Sintetico.SelectionChanged += (s, e) => { this.Gerenciar_Ribbon(); };
            this.gridView_Sintetico.ColumnFilterChanged += (s, e) => { this.Gerenciar_Ribbon(); };
            this.gridView_Sintetico.RowCellStyle += this.GridView_Sintetico_RowCellStyle;
        }


        #region Métodos +


        /// <summary>
        /// Binds the options toolbar to the grid, shows only its columns, export and print buttons,
        /// and then applies the grid look. It finishes by syncing the ribbon with the current
        /// selection.
        /// </summary>
        private void Inicializar_Componentes()
        {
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

            // A read-only grid with wrapped headers, horizontal zebra lines, a footer and a search
            // panel, but no auto-filter row or grouping panel. Selection is shown by focus, not by
            // checkboxes.
            BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos objAtributos = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true,
            };

            //---> Métodos
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Sintetico, objAtributos);

            //---> Ribbon
            this.Gerenciar_Ribbon();
        }

        /// <summary>
        /// Called for every cell as it is painted, so it must stay cheap; only the colour column
        /// gets a custom background.
        /// </summary>
        private void GridView_Sintetico_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            try
            {
                // The colour is read for every cell of the row even though it is only applied to
                // the colour column; a database null counts as no colour, and a non-numeric value
                // throws here and goes to Processar_Erro.
                object oCor = this.gridView_Sintetico.GetRowCellValue(e.RowHandle, "selip_cor_win32");
                int sCor = Convert.IsDBNull(oCor) ? 0 : Convert.ToInt32(oCor);


                if (e.Column.FieldName == "selip_cor_win32")
                {                    
                    // Only positive values paint. A value of 0, from null or pure black, and any
                    // negative value keep the default background. Win32 colours are 0x00BBGGRR, so
                    // 255 paints red and 65280 paints green.
                    if (sCor > 0)
                    {
                        e.Appearance.BackColor = System.Drawing.ColorTranslator.FromWin32(sCor);
                    }
                }
            }
            catch (Exception ex)
            {
                // Because the conversion runs before the column check, one bad colour value
                // reaches this handler once per painted cell of its row.
                Util.Erros.Processar_Erro(ex);
            }
        }

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// myCarregado is set only after the reload, so if Atualizar_Grid throws, the next call
        /// runs Inicializar_Componentes again.
        /// </summary>
        public void Carregar()
        {
            if (!this.myCarregado) this.Inicializar_Componentes();
            this.Atualizar_Grid();
            this.myCarregado = true;
        }

        private void Atualizar_Grid()
        {
            this.Atualizar_Grid(string.Empty);
        }

        /// <summary>
        /// Runs the stored procedure with no parameters and binds its first table. If an ID is
        /// given, it focuses the first visible row whose selip_id matches it case-insensitively, so
        /// "ab" matches "AB". A row hidden by the search or filter is not found, and focus is then
        /// left where the grid puts it.
        /// </summary>
        private void Atualizar_Grid(string sID_Item_Selecionado)
        {
            CALTARIX.ConexaoSqlClient objCon = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_uscManutencao_Posicao_Item_Pedido_Venda_Sintetico_Atualizar_Grid");

            objCon.Carregar_Stored_Procedure(objSP);

            this.gridControl_Sintetico.DataSource = objSP.Retorno_DataSet.Tables[0];

            if (!string.IsNullOrWhiteSpace(sID_Item_Selecionado))
            {
                // The scan covers visible row handles 0 to RowCount - 1, so it works only with a
                // flat, ungrouped view like the one set up here.
                for (int i = 0; i < this.gridView_Sintetico.RowCount; i++)
                {
                    if (this.gridView_Sintetico.GetRowCellValue(i, "selip_id").ToString().ToUpper() == sID_Item_Selecionado.ToUpper())
                    {
                        this.gridView_Sintetico.FocusedRowHandle = i;
                        break;
                    }
                }
            }

            objCon.Fechar();
            objCon = null;

            // Rebinding the data source can change focus and selection, so the button states are
            // recomputed after each reload.
            this.Gerenciar_Ribbon();
        }

        private void Gerenciar_Ribbon()
        {
            try
            {
                List<string> lChaves = BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Pegar_Chaves(this.gridView_Sintetico, "selip_id");

                // Exactly one selected key is needed; zero keys or a multi-row selection disable
                // all four item buttons.
                bool bSelecao = lChaves.Count == 1;

                // Buttons are found by name, so these names must match those given in
                // Criar_Ribbon. Novo and Fechar are never disabled here.
                BriveVan.Componentes.Extensoes.ExtRibbonControl.CALTARIX_FindBarButtonItemByName(this.myRibbonControl, "barButtonItem_Detalhes", false).Enabled = bSelecao;
                BriveVan.Componentes.Extensoes.ExtRibbonControl.CALTARIX_FindBarButtonItemByName(this.myRibbonControl, "barButtonItem_Excluir", false).Enabled = bSelecao;
                BriveVan.Componentes.Extensoes.ExtRibbonControl.CALTARIX_FindBarButtonItemByName(this.myRibbonControl, "barButtonItem_Direitos", false).Enabled = bSelecao;
                BriveVan.Componentes.Extensoes.ExtRibbonControl.CALTARIX_FindBarButtonItemByName(this.myRibbonControl, "barButtonItem_Destinos", false).Enabled = bSelecao;
            }
            catch
            {
                //---> Nada a processar!
            }
        }

        /// --------------------------------------------------------------------------------
        /// <summary>
        ///   Serve para geração do Ribbon Padrão para todas as telas do sistema. </summary>
        /// --------------------------------------------------------------------------------
        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            // Gerenciar_Ribbon finds its buttons through this stored ribbon, so until this method
            // runs it can enable nothing.
            this.myRibbonControl = objRibbonPage.Ribbon;

            // Parâmetros Comuns
            RibbonPageGroup objGrupo_Principal = BriveVan.Componentes.Extensoes.ExtRibbonPage.CALTARIX_Criar_Grupo(objRibbonPage, "Principal", "ribbonPageGroup_Principal");
            objGrupo_Principal.Tag = "##";

            // Novo
            global::DevExpress.XtraBars.BarButtonItem objBotao_Novo = BriveVan.Componentes.Extensoes.ExtRibbonPageGroup.CALTARIX_Criar_Botao_Novo(objGrupo_Principal, null, true, false);
            objBotao_Novo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ObjBotao_Novo_ItemClick);

            // Detalhes
            global::DevExpress.XtraBars.BarButtonItem objBotao_Detalhes = BriveVan.Componentes.Extensoes.ExtRibbonPageGroup.CALTARIX_Criar_Botao_Detalhes(objGrupo_Principal, null, true, false);
            objBotao_Detalhes.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ObjBotao_Detalhes_ItemClick);

            // Excluir
            global::DevExpress.XtraBars.BarButtonItem objBotao_Excluir = BriveVan.Componentes.Extensoes.ExtRibbonPageGroup.CALTARIX_Criar_Botao_Excluir(objGrupo_Principal, null, true, false);
            objBotao_Excluir.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ObjBotao_Excluir_ItemClick);

            // Configurar Destinos
            global::DevExpress.XtraBars.BarButtonItem objBotao_Destinos = BriveVan.Componentes.Extensoes.ExtRibbonPageGroup.CALTARIX_Criar_Botao(objGrupo_Principal, "Configurar Destinos", "barButtonItem_Destinos", this.svgImageCollection["relations"], null, true);
            objBotao_Destinos.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.objBotao_Destinos_ItemClick);

            // Segurança
            RibbonPageGroup objGrupo_Seguranca = BriveVan.Componentes.Extensoes.ExtRibbonPage.CALTARIX_Criar_Grupo(objRibbonPage, "Segurança", "ribbonPageGroup_Seguranca");
            objGrupo_Seguranca.Tag = "##";

            // Administrar Acessos
            global::DevExpress.XtraBars.BarButtonItem objBotao_Direitos = BriveVan.Componentes.Extensoes.ExtRibbonPageGroup.CALTARIX_Criar_Botao(objGrupo_Seguranca, "Administrar Acessos", "barButtonItem_Direitos", this.svgImageCollection["bo_user"], null, true);
            objBotao_Direitos.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ObjBotao_Direitos_ItemClick);

            // Fechar
            RibbonPageGroup objGrupo_Fechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objGrupo_Fechar.Tag = "##";
            global::DevExpress.XtraBars.BarButtonItem objBotao_Fechar = BriveVan.Componentes.Extensoes.ExtRibbonPageGroup.CALTARIX_Criar_Botao_Fechar(objGrupo_Fechar, null, true, false);
            // Closes the hosting form, so the control is expected to sit on a form when this
            // button is used.
            objBotao_Fechar.ItemClick += (e, s) => this.ParentForm.Close();
        }

        /// <summary>
        /// Asks for confirmation, then deletes the focused item through
        /// clsPosicao_Item_Pedido_Venda and reloads the grid without refocusing the deleted row.
        /// </summary>
        private void ObjBotao_Excluir_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.gridView_Sintetico.FocusedRowHandle < 0) return;

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(Compartilhado.RES_LBL_00024) == DialogResult.No) return;

            // The busy indicator starts only after the user confirms, so answering No leaves the
            // grid untouched.
            this.gridControl_Sintetico.CALTARIX_Trabalho_Iniciar();

            string
                sID = this.gridView_Sintetico.GetFocusedRowCellValue("selip_id").ToString();

            CALTARIX.ConexaoSqlClient objCon = null;

            try
            {
                objCon = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                clsPosicao_Item_Pedido_Venda objItem = new clsPosicao_Item_Pedido_Venda(Util.Sessao.Sessao_Atual, objCon);
                objItem.ID = sID;
                objItem.Excluir();

                //---> Atualizar Grid
                this.Atualizar_Grid();
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // The finally block closes the connection and clears the busy state on success and
                // on error alike.
                if (objCon != null) objCon.Fechar();
                this.gridControl_Sintetico.CALTARIX_Trabalho_Descansar();
            }
        }

        /// <summary>
        /// Loads the detail form behind the global busy indicator before showing it modally. On OK
        /// it reloads the grid and refocuses the same selip_id.
        /// </summary>
        private void ObjBotao_Detalhes_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.gridView_Sintetico.FocusedRowHandle < 0) return;

            Util.Trabalho.Iniciar(true);

            string
                sID = this.gridView_Sintetico.GetFocusedRowCellValue("selip_id").ToString();

            frmPosicao_Item_Pedido_Venda frmItem = new frmPosicao_Item_Pedido_Venda();
            frmItem.ID = sID;
            frmItem.Carregar();

            Util.Trabalho.Descansar();

            if (frmItem.ShowDialog() == DialogResult.OK)
            {
                this.gridControl_Sintetico.CALTARIX_Trabalho_Iniciar();
                this.Atualizar_Grid(sID);
                this.gridControl_Sintetico.CALTARIX_Trabalho_Descansar();
            }
        }

        /// <summary>
        /// The new-item form gets no ID. After OK the grid reloads with an empty ID, so no row is
        /// refocused.
        /// </summary>
        private void ObjBotao_Novo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            frmPosicao_Item_Pedido_Venda frmItem = new frmPosicao_Item_Pedido_Venda();

            if (frmItem.ShowDialog() == DialogResult.OK)
            {
                this.gridControl_Sintetico.CALTARIX_Trabalho_Iniciar();
                this.Atualizar_Grid();
                this.gridControl_Sintetico.CALTARIX_Trabalho_Descansar();
            }
        }

        /// <summary>
        /// The focused selip_id is converted to an integer, with 0 as the fallback for non-numeric
        /// text. The rights dialog result is ignored and the grid is not reloaded.
        /// </summary>
        private void ObjBotao_Direitos_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.gridView_Sintetico.FocusedRowHandle < 0) return;

            string
                sID = this.gridView_Sintetico.GetFocusedRowCellValue("selip_id").ToString(),
                sNome = this.gridView_Sintetico.GetFocusedRowCellValue("selip_nome").ToString();

            BriveVan._Util.Seguranca.clsRestricoes ctrDireitos = new BriveVan._Util.Seguranca.clsRestricoes();
            frmPosicao_Item_Pedido_Venda_Direitos frmDireitos = new frmPosicao_Item_Pedido_Venda_Direitos();

            frmDireitos.ID = sID.CALTARIX_ToInt32(0);
            frmDireitos.Carregar();
            frmDireitos.ShowDialog();
        }

        /// <summary>
        /// Same flow as the rights button, but it opens the destinations form. A non-numeric ID
        /// becomes 0.
        /// </summary>
        private void objBotao_Destinos_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.gridView_Sintetico.FocusedRowHandle < 0) return;

            string
                sID = this.gridView_Sintetico.GetFocusedRowCellValue("selip_id").ToString(),
                sDescricao = this.gridView_Sintetico.GetFocusedRowCellValue("selip_nome").ToString();

            BriveVan._Util.Seguranca.clsRestricoes ctrDireitos = new BriveVan._Util.Seguranca.clsRestricoes();
            frmPosicao_Item_Pedido_Venda_Destinos frmDestinos = new frmPosicao_Item_Pedido_Venda_Destinos();

            frmDestinos.ID = sID.CALTARIX_ToInt32(0);
            frmDestinos.Carregar();
            frmDestinos.ShowDialog();
        }


        #endregion

        #region Dispose / InitComponents



        /// <summary>
        /// components owns svgImageCollection; child controls such as the grid are disposed by the
        /// base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
            
        }

        /// <summary>
        /// Designer layout. The field names selip_id, selip_nome and selip_cor_win32 must match the
        /// stored procedure's columns and the names used in the handlers. The grid is added before
        /// the top-docked panel, so the panel claims its strip first and the grid fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.gridControl_Sintetico = new DevExpress.XtraGrid.GridControl();
            this.gridView_Sintetico = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl_Opcoes_Grid
            // 
            this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixOpcoesGridView_Principal);
            this.panelControl_Opcoes_Grid.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            this.panelControl_Opcoes_Grid.Size = new System.Drawing.Size(909, 36);
            this.panelControl_Opcoes_Grid.TabIndex = 5;
            // 
            // caltarixOpcoesGridView_Principal
            // 
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            this.caltarixOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
            this.caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(540, 2);
            this.caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            this.caltarixOpcoesGridView_Principal.Size = new System.Drawing.Size(367, 32);
            this.caltarixOpcoesGridView_Principal.TabIndex = 0;
            // 
            // gridControl_Sintetico
            // 
            this.gridControl_Sintetico.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Sintetico.Location = new System.Drawing.Point(0, 36);
            this.gridControl_Sintetico.MainView = this.gridView_Sintetico;
            this.gridControl_Sintetico.Name = "gridControl_Sintetico";
            this.gridControl_Sintetico.Size = new System.Drawing.Size(909, 452);
            this.gridControl_Sintetico.TabIndex = 6;
            this.gridControl_Sintetico.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Sintetico});
            // 
            // gridView_Sintetico
            // 
            this.gridView_Sintetico.Appearance.FooterPanel.Options.UseTextOptions = true;
            this.gridView_Sintetico.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridView_Sintetico.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3});
            this.gridView_Sintetico.GridControl = this.gridControl_Sintetico;
            this.gridView_Sintetico.Name = "gridView_Sintetico";
            this.gridView_Sintetico.OptionsView.ShowFooter = true;
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.Caption = "Código";
            this.gridColumn1.FieldName = "selip_id";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 99;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Descrição";
            this.gridColumn2.FieldName = "selip_nome";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 1104;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Cor";
            this.gridColumn3.FieldName = "selip_cor_win32";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add("bo_user", "image://svgimages/business objects/bo_user.svg");
            this.svgImageCollection.Add("relations", "image://svgimages/dashboards/relations.svg");
            // 
            // uscManutencao_Posicao_Item_Pedido_Venda_Sintetico
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Sintetico);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Name = "uscManutencao_Posicao_Item_Pedido_Venda_Sintetico";
            this.Size = new System.Drawing.Size(909, 488);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
