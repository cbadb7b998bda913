/*
 * Shows purchase order types from a stored procedure in a DevExpress grid and adds New, Details,
 * Delete and Close buttons to a ribbon page supplied by the host. Grid events, each reload and the
 * first-time setup all end in Gerenciar_Ribbon, which turns Details and Delete on or off from the
 * selected buypo_id keys. New and Details open a modal frmTipo_Pedido_Compra and reload only when
 * it returns OK. Delete asks for confirmation, deletes through clsTipo_Pedido_Compra and reloads.
 * Two fields carry state between calls: myRibbonControl, set by Criar_Ribbon, and myCarregado, set
 * by Carregar.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars;

using CALTARIX;
using CALTARIX.Resources.Idiomas;
using BriveVan.Objetos;
using BriveVan.Componentes.Extensoes;
using Util = CALTARIX.Winforms.Util;

namespace BriveVan.Cadastros.Compras.Tipo_Pedido
{
    /// <summary>
    /// Lists purchase order types and drives the host's ribbon. The host calls Criar_Ribbon before
    /// Carregar so the button lookups in Gerenciar_Ribbon can find the buttons.
    /// </summary>
    [ToolboxItem(false)]
    public class uscManutencao_Tipo_Pedido_Compra_Sintetico : UserControl
    {
        /// <summary>
        /// Stays null until Criar_Ribbon assigns it. Gerenciar_Ribbon reads it on every button
        /// lookup.
        /// </summary>
        private RibbonControl myRibbonControl;
        /// <summary>
        /// Becomes true only after the first Atualizar_Grid returns. If that first load throws, the
        /// flag stays false and the next Carregar runs the setup again.
        /// </summary>
        private bool myCarregado;
        private System.ComponentModel.IContainer components;

        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.XtraGrid.GridControl gridControl_Sintetico;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Sintetico;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.Utils.SvgImageCollection svgImageCollection;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;

        public uscManutencao_Tipo_Pedido_Compra_Sintetico()
        {
            InitializeComponent();

            // Double-click opens the details with null event args. The handler never reads them,
            // so this is enough.
            this.gridView_Sintetico.DoubleClick += (s, ee) => { ObjBotao_Detalhes_ItemClick(s, null); };
            // Focus, selection and filter changes all recompute the button state, so Details and
            // Delete follow whatever set of keys is current.
            this.gridView_Sintetico.FocusedRowChanged += (s, e) => { Gerenciar_Ribbon(); };
            this.gridView_Sintetico.SelectionChanged += (s, e) => { Gerenciar_Ribbon(); };
            this.gridView_Sintetico.ColumnFilterChanged += (s, e) => { Gerenciar_Ribbon(); };
            // Raised for each painted cell, so the handler runs once per visible cell and not once
            // per row.
            gridView_Sintetico.RowCellStyle += GridView_Sintetico_RowCellStyle;
        }

        /// <summary>
        /// Runs only on the first Carregar. It finishes with Gerenciar_Ribbon to set the initial
        /// button state.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Ties the options bar to this grid view. The flags below leave only its columns,
            // export and print buttons visible.
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Sintetico;

            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = false;

            // The attribute set is built first and then applied to the view in a single
            // CALTARIX_Ajustar_UI call.
            ExtGridView.GridView_Atributos objAtributos = new ExtGridView.GridView_Atributos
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

            ExtGridView.CALTARIX_Ajustar_UI(gridView_Sintetico, objAtributos);

            Gerenciar_Ribbon();
        }

        /// <summary>
        /// Cells get a background only in the column bound to buypo_color, and only for a positive
        /// value. The value is a Win32 colour, so 255 paints red. A null value converts to 0 and
        /// keeps the default background. Conversion errors go to the error handler instead of
        /// breaking the paint.
        /// </summary>
        private void GridView_Sintetico_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            try
            {
                // The colour is read from the row for every cell, not only the colour column, so a
                // conversion error can come from painting any cell of the row.
                object objCor = gridView_Sintetico.GetRowCellValue(e.RowHandle, "buypo_color");
                int iCor = (objCor == DBNull.Value) ? 0 : Convert.ToInt32(objCor);

                // The column check comes after the conversion. Zero or negative values keep the
                // default background. For example, 65280 is 0x00FF00, which FromWin32 reads as
                // green.
                if ((e.Column.FieldName == "buypo_color") && (iCor > 0))
                {
                    e.Appearance.BackColor = ColorTranslator.FromWin32(iCor);
                }
            }
            catch (Exception objException)
            {
                Util.Erros.Processar_Erro(objException);
            }
        }

        /// <summary>
        /// The grid is reloaded on every call. Setup happens only once.
        /// </summary>
        public void Carregar()
        {           
            if (!myCarregado)
            {
                Inicializar_Componentes();
            }

            // Runs on every call, including the first, after setup has pointed the options bar at
            // the view.
            Atualizar_Grid();
            myCarregado = true;
        }        

        private void Atualizar_Grid()
        {
            // The empty id makes the overload skip its refocus loop, so focus stays where the
            // rebinding leaves it.
            Atualizar_Grid(string.Empty);
        }

        /// <summary>
        /// If sID_Item_Selecionado is given, the row with that buypo_id gets focus. The match
        /// ignores case. If the value is empty or nothing matches, focus stays where the grid puts
        /// it. The table stays bound after the connection closes.
        /// </summary>
        private void Atualizar_Grid(string sID_Item_Selecionado)
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_uscManutencao_Tipo_Pedido_Compra_Sintetico_Atualizar_Grid");

            // The procedure runs through this connection, and the first table of its returned
            // DataSet becomes the grid's data source.
            objConexao.Carregar_Stored_Procedure(objStored_Procedure);

            gridControl_Sintetico.DataSource = objStored_Procedure.Retorno_DataSet.Tables[0];

            // Verificar se tem que mudar o item selecionado
            if (!string.IsNullOrWhiteSpace(sID_Item_Selecionado))
            {
                // Walks row handles 0 to RowCount-1 and stops at the first match. For example,
                // "t01" matches a row whose buypo_id is "T01", and that row gets focus.
                for (int iLinha = 0; iLinha < this.gridView_Sintetico.RowCount; iLinha++)
                {
                    if (gridView_Sintetico.GetRowCellValue(iLinha, "buypo_id").ToString().ToUpper() == sID_Item_Selecionado.ToUpper())
                    {
                        gridView_Sintetico.FocusedRowHandle = iLinha;
                        break;
                    }
                }
            }

            objConexao.Fechar();
            objConexao = null;

            // Runs after rebinding and refocusing, so the button state reflects the new rows and
            // focus.
            Gerenciar_Ribbon();

        }

        /// <summary>
        /// This also runs from grid events before Criar_Ribbon, while myRibbonControl is still
        /// null. The empty catch absorbs that.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            try
            {
                // Collects the buypo_id values of the selected rows. Its count alone decides both
                // buttons below.
                List<string> arrItens_Selecionados = gridView_Sintetico.CALTARIX_Pegar_Chaves("buypo_id");

                var button1 = myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes");
                // Details and Delete need exactly one selected key. Zero or several keys disable
                // both.
                button1.Enabled = (arrItens_Selecionados.Count == 1);

                var button2 = myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Excluir");
                button2.Enabled = (arrItens_Selecionados.Count == 1);

            }
            catch
            {
                // Previnir erro no designer
            }
        }

        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            // Kept so Gerenciar_Ribbon can look up the buttons by name later.
            myRibbonControl = objRibbonPage.Ribbon;
            // The main group and the Close group both get the Tag value "##".
            RibbonPageGroup objRibbonPage_Grupo = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            objRibbonPage_Grupo.Tag = "##";

            // Each creation helper returns the new button, so its click handler is attached in the
            // same chained expression.
            objRibbonPage_Grupo
                .CALTARIX_Criar_Botao_Novo()
                .ItemClick += new ItemClickEventHandler(ObjBotao_Novo_ItemClick);
            objRibbonPage_Grupo
                .CALTARIX_Criar_Botao_Detalhes()
                .ItemClick += new ItemClickEventHandler(ObjBotao_Detalhes_ItemClick);
            objRibbonPage_Grupo
                .CALTARIX_Criar_Botao_Excluir()
                .ItemClick += new ItemClickEventHandler(ObjBotao_Excluir_ItemClick);

            // The Close group comes from the static Criar_Grupo helper. Its handler closes
            // ParentForm, which WinForms sets only when the control sits inside a form.
            RibbonPageGroup objRibbonPage_Fechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objRibbonPage_Fechar.Tag = "##";
            objRibbonPage_Fechar
                .CALTARIX_Criar_Botao_Fechar()
                .ItemClick += (e, s) => { ParentForm.Close(); };
        }

        private void ObjBotao_Excluir_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A negative handle means no data row has focus, so nothing is deleted and no question
            // is shown.
            if (this.gridView_Sintetico.FocusedRowHandle < 0)
                return; // nenhum item selecionado

            // The question comes before the busy state. Declining leaves the grid untouched.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(Compartilhado.RES_LBL_00024) == DialogResult.No)
                return;

            // Puts the grid into its busy state only after the user has confirmed the delete.
            gridControl_Sintetico.CALTARIX_Trabalho_Iniciar();

            // The id is read before the try, so a failure here happens before any connection
            // exists.
            string sID_Item_Selecionado = gridView_Sintetico.GetFocusedRowCellValue("buypo_id").ToString();
            ConexaoSqlClient conexao = null;
            try
            {
                conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                // The delete object gets the current session and this connection, and is keyed
                // only by the focused row's id.
                clsTipo_Pedido_Compra objCD_Tipo_Pedido = new clsTipo_Pedido_Compra(Util.Sessao.Sessao_Atual, conexao)
                {
                    ID = sID_Item_Selecionado
                };
        
                // After deletion the list reloads without an id. Focus is not restored.
                objCD_Tipo_Pedido.Excluir();
                // The reload opens and closes its own connection, separate from the one used for
                // the delete.
                Atualizar_Grid();
            }
            catch (Exception objException)
            {
                Util.Erros.Processar_Erro(objException);
            }
            finally
            {
                conexao.Fechar();
                // Runs in finally, so the grid leaves the busy state even when the delete fails.
                gridControl_Sintetico.CALTARIX_Trabalho_Descansar();
            }
        }

        private void ObjBotao_Detalhes_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Same guard as Delete. A double-click on a group row or empty space with nothing
            // focused does nothing.
            if (this.gridView_Sintetico.FocusedRowHandle < 0)
                return; // nenhum item selecionado

            // The busy indicator covers only the form load and is released before the modal dialog
            // opens.
            Util.Trabalho.Iniciar(true);
            string sID = gridView_Sintetico.GetFocusedRowCellValue("buypo_id").ToString();
            // The focused row's buypo_id becomes the form's ID, and Carregar is called before the
            // dialog opens.
            frmTipo_Pedido_Compra objFormulario = new frmTipo_Pedido_Compra { ID = sID };
            objFormulario.Carregar();
            Util.Trabalho.Descansar();
            if (objFormulario.ShowDialog() == DialogResult.OK)
            {
                gridControl_Sintetico.CALTARIX_Trabalho_Iniciar();
                // Reloads only on OK and refocuses the edited type.
                Atualizar_Grid(sID);
                gridControl_Sintetico.CALTARIX_Trabalho_Descansar();
            }
        }

        private void ObjBotao_Novo_ItemClick(object sender, ItemClickEventArgs e)
        {
            // No focus check here, because the form is created without an ID.
            frmTipo_Pedido_Compra objFormulario = new frmTipo_Pedido_Compra();
            // Reloads only on OK. The new row is not focused.
            if (objFormulario.ShowDialog() == DialogResult.OK)
            {
                // The grid is marked busy only for the reload, not while the dialog is open.
                gridControl_Sintetico.CALTARIX_Trabalho_Iniciar();
                Atualizar_Grid();
                gridControl_Sintetico.CALTARIX_Trabalho_Descansar();
            }
        }

        /// <summary>
        /// Disposes the designer's container, which owns svgImageCollection, then lets the base
        /// class dispose the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a 36-pixel options panel docked at the top and the grid filling the
        /// rest. The three visible columns are bound to buypo_id, buypo_desc and buypo_memo, and
        /// the id column has a fixed width.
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
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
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
            this.gridColumn4});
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
            this.gridColumn1.FieldName = "buypo_id";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 99;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Descrição";
            this.gridColumn2.FieldName = "buypo_desc";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 300;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Observações";
            this.gridColumn4.FieldName = "buypo_memo";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 2;
            this.gridColumn4.Width = 485;
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add("bo_user", "image://svgimages/business objects/bo_user.svg");
            this.svgImageCollection.Add("relations", "image://svgimages/dashboards/relations.svg");
            // 
            // uscManutencao_Tipo_Pedido_Compra_Sintetico
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Sintetico);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Name = "uscManutencao_Tipo_Pedido_Compra_Sintetico";
            this.Size = new System.Drawing.Size(909, 488);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            this.ResumeLayout(false);

        }
       
    }
}
