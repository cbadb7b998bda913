/*
 * Keeps an in-memory list of users and groups shown in a grid, where every change made through the
 * buttons must first be accepted by the host. The add button opens a search dialog and raises
 * CALTARIX_Adicionar once for each selected entry. The remove button asks for confirmation, then
 * raises CALTARIX_Remover for the focused row. The host accepts by setting Sucesso on the
 * AddUserGroup_EventArgs, and only then is Itens changed. Itens is the single state both paths
 * share, and every change to it ends in Atualizar_Grid, which rebinds the grid to it.
 */
namespace BriveVan._Util.Seguranca
{
    #region Using's
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    using CALTARIX;

    using BriveVan.Componentes;
    using BriveVan.Objetos;
    using static BriveVan.Componentes.Extensoes.ExtGridView;
    using CALTARIX.Resources.Idiomas;

    using BriveVan._Painel_Controle;
    #endregion

    public class uscAdicionar_Remover_Usuario_Grupo : UserControl
    {
        #region Componentes
        private DevExpress.XtraLayout.LayoutControl layoutControl_Direitos;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraGrid.GridControl gridControl_Usuario_Grupo;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Usuario_Grupo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Usuario_Remover;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Usuario_Adicionar;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Eventos e Propriedades
        /// <summary>
        /// Both events are raised from the button click handlers and pass the clicked button as
        /// sender, not this control. The control reads Sucesso back as soon as the invoke returns,
        /// so a handler must decide before it returns.
        /// </summary>
        public event EventHandler<AddUserGroup_EventArgs> CALTARIX_Adicionar;
        public event EventHandler<AddUserGroup_EventArgs> CALTARIX_Remover;

        /// <summary>
        /// Changes made straight to this list show in the grid only after the next Adicionar or
        /// Remover refreshes it.
        /// </summary>
        public List<clsItem> Itens { get; private set; } = new List<clsItem>();
        #endregion

        #region Construtor e Eventos
        public uscAdicionar_Remover_Usuario_Grupo()
        {
            InitializeComponent();

            // Handlers are attached after InitializeComponent because the buttons don't exist
            // until it has run.
            simpleButton_Usuario_Adicionar.Click += SimpleButton_Usuario_Adicionar_Click;
            simpleButton_Usuario_Remover.Click += SimpleButton_Usuario_Remover_Click;

            // Styling runs last because it needs the grid view that InitializeComponent creates.
            Inicializar_Componentes();
        }
        private void SimpleButton_Usuario_Remover_Click(object sender, EventArgs e)
        {
            //garante linha selecionada
            if (gridView_Usuario_Grupo.FocusedRowHandle < 0) return;
            
            //Pede confirmação
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(Compartilhado.RES_LBL_00024) == DialogResult.No) return;
            // The busy indicator starts only after the user confirms, so the early returns above
            // have nothing to undo. Descansar at the end closes it.
            Util.Trabalho.Iniciar(true);

            /* variaveis que irei usar */
            string sID = (gridView_Usuario_Grupo.GetFocusedRowCellValue(gridColumn2).ToString());
            string sTipo = (gridView_Usuario_Grupo.GetFocusedRowCellValue(gridColumn4).ToString());

            AddUserGroup_EventArgs _a;
            // A Tipo other than "U" or "G" removes nothing, but the busy indicator is still ended
            // below.
            if (sTipo == "U")
            {
                // The user object likewise carries only the ID, so handlers can't rely on its
                // name.
                _a = new AddUserGroup_EventArgs(new clsUsuario() { ID = sID});
                // Sucesso starts false, so the row stays unless a handler sets it to true. With no
                // handler subscribed, nothing is ever removed.
                CALTARIX_Remover?.Invoke(sender, _a);
                if (_a.Sucesso)
                {
                    // Removal goes by ID alone, so the entry taken out is the first one whose ID
                    // matches, whatever its Tipo.
                    Remover(sID);
                }
            }
            else if (sTipo == "G")
            {
                // Only the ID is filled in, so handlers must identify the group by ID alone.
                _a = new AddUserGroup_EventArgs(new clsGrupo((clsSessao)null) { ID = sID });
                CALTARIX_Remover?.Invoke(sender, _a);
                if (_a.Sucesso)
                {
                    Remover(sID);
                }
            }

            Util.Trabalho.Descansar();
        }
        private void SimpleButton_Usuario_Adicionar_Click(object sender, EventArgs e)
        {
            // Filled by the search dialog with the picked entries. Each entry may hold a user, a
            // group or both.
            List<clsUsrGrpSelecionado_EventArgs> _a;

            // A false result means the dialog was cancelled, so the busy indicator is never
            // started.
            if (Util.Formularios.Exibir_Buscar_Usuarios_Grupos(true, false, uscManutencao_Usuarios_Grupos_Grid.eTipoBusca.Ambos, out _a))
            {
                Util.Trabalho.Iniciar(true);
                foreach ( clsUsrGrpSelecionado_EventArgs itemSelecionado in _a)
                {
                    AddUserGroup_EventArgs _b;
                    // An entry carrying both a user and a group is treated as a user. An entry
                    // with neither is skipped.
                    if (itemSelecionado.Usuario != null)
                    {
                        _b = new AddUserGroup_EventArgs(itemSelecionado.Usuario);
                        // Each selected entry is announced on its own. The host can accept some
                        // and reject others from one search.
                        CALTARIX_Adicionar?.Invoke(sender, _b);
                        if (_b.Sucesso)
                        {
                            // Even after a handler accepts, Adicionar skips an ID that is already
                            // listed, so the host can be told of an addition that never reaches
                            // the list. For example, picking user "abc" while "ABC" is listed
                            // raises the event but leaves Itens unchanged.
                            Adicionar(itemSelecionado.Usuario);
                        }                        
                    }
                    else if (itemSelecionado.Grupo != null)
                    {
                        _b = new AddUserGroup_EventArgs(itemSelecionado.Grupo);
                        CALTARIX_Adicionar?.Invoke(sender, _b);
                        if (_b.Sucesso)
                        {
                            Adicionar(itemSelecionado.Grupo);
                        }
                    }
                }
                // Ends the busy indicator once every entry has been handled.
                Util.Trabalho.Descansar();
            }
        }
        #endregion

      
        #region Metodos
        /// <summary>
        /// Applies shared grid styling through the CALTARIX_Ajustar_UI extension. The grid is
        /// read-only with no filter row, grouping panel, footer or grid lines, and focus is shown
        /// on the selected row, which is the row the remove button acts on.
        /// </summary>
        private void Inicializar_Componentes()
        {
            /* Atributos do Grid */
            GridView_Atributos styleGrid = new GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
            };
            gridView_Usuario_Grupo.CALTARIX_Ajustar_UI(styleGrid);

            /* Propriedades INLINE que nao nao se aplicam na funcao para automatização */
            this.Dock = DockStyle.Fill;

        }
        private void Remover(string sID)
        {
            bool _b = false;
            // The loop breaks right after removing, so the shift of later items never makes it
            // skip or repeat an index.
            for(int i = 0; i < Itens.Count; i++)
            {
                // This uses the same case-insensitive match as Adicionar, which keeps IDs unique,
                // so stopping at the first hit is enough.
                if (Itens[i].ID.ToUpper() == sID.ToUpper())
                {
                    // clsItem does not override equality, so Remove drops this exact instance, the
                    // one at index i.
                    Itens.Remove(Itens[i]);
                    _b = true;
                    break;
                }
            }
            // The grid is refreshed only when an entry was actually removed.
            if (_b)
            {
                Atualizar_Grid();
            }
        }
        /// <summary>
        /// This does not raise CALTARIX_Adicionar, so the host can preload existing holders without
        /// announcing them.
        /// </summary>
        public void Adicionar(clsUsuario objUsuario)
        {
            // Starts true and is cleared on the first ID match. The item is added only if no match
            // was found. Example: with "ana" listed, adding "ANA" finds a match and leaves Itens
            // and the grid as they were.
            bool _b = true;
            foreach (clsItem itemGerado in Itens)
            {
                // IDs are compared ignoring case and without checking Tipo. A group whose ID
                // matches a listed user's ID is not added.
                if (itemGerado.ID.ToUpper() == objUsuario.ID.ToUpper())
                {
                    _b = false;
                    break;
                }
            }

            if (_b)
            {
                clsItem item = new clsItem();
                item.ID = objUsuario.ID;
                item.Nome = objUsuario.Nome;
                item.Icone = CALTARIX.Resources.Icones_16.Usuario;
                // The remove button reads Tipo "U" back from the hidden column to build a user
                // event.
                item.Tipo = "U";
                Itens.Add(item);
                Atualizar_Grid();
            }
        }
        /// <summary>
        /// Uses the same duplicate check as the user overload, so a group cannot share an ID with
        /// any listed user or group. The new item is tagged "G" and given the group icon.
        /// </summary>
        public void Adicionar(clsGrupo objGrupo)
        {
            bool _b = true;
            foreach (clsItem itemGerado in Itens)
            {
                if (itemGerado.ID.ToUpper() == objGrupo.ID.ToUpper())
                {
                    _b = false;
                    break;
                }
            }

            if (_b)
            {
                clsItem item = new clsItem();
                item.ID = objGrupo.ID;
                item.Nome = objGrupo.Nome;
                item.Icone = CALTARIX.Resources.Icones_16.Usuario_Grupo;
                item.Tipo = "G";
                Itens.Add(item);
                Atualizar_Grid();
            }
        }
        private void Atualizar_Grid()
        {
            // List<T> raises no change notifications, so the grid must be rebound and refreshed
            // after every change.
            gridControl_Usuario_Grupo.DataSource = Itens;
            gridControl_Usuario_Grupo.RefreshDataSource();
        }
        #endregion

        #region Designer
        /// <summary>
        /// Disposes the designer container if one was created, then lets the base class release the
        /// control and its children.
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
        /// Builds the layout: the grid fills the left, and a panel fixed at 85 pixels wide on the
        /// right stacks Adicionar above Remover. The grid columns bind by FieldName to clsItem
        /// properties. Only Icone and Nome are visible, while ID and Tipo stay hidden for the
        /// remove handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscAdicionar_Remover_Usuario_Grupo));
            this.layoutControl_Direitos = new DevExpress.XtraLayout.LayoutControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Usuario_Remover = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Usuario_Adicionar = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl_Usuario_Grupo = new DevExpress.XtraGrid.GridControl();
            this.gridView_Usuario_Grupo = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Direitos)).BeginInit();
            this.layoutControl_Direitos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Usuario_Grupo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Usuario_Grupo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Direitos
            // 
            this.layoutControl_Direitos.Controls.Add(this.panelControl2);
            this.layoutControl_Direitos.Controls.Add(this.gridControl_Usuario_Grupo);
            this.layoutControl_Direitos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Direitos.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Direitos.Name = "layoutControl_Direitos";
            this.layoutControl_Direitos.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(468, 317, 650, 400);
            this.layoutControl_Direitos.Root = this.Root;
            this.layoutControl_Direitos.Size = new System.Drawing.Size(454, 529);
            this.layoutControl_Direitos.TabIndex = 0;
            this.layoutControl_Direitos.Text = "layoutControl1";
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.simpleButton_Usuario_Remover);
            this.panelControl2.Controls.Add(this.simpleButton_Usuario_Adicionar);
            this.panelControl2.Location = new System.Drawing.Point(371, 2);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(81, 525);
            this.panelControl2.TabIndex = 7;
            // 
            // simpleButton_Usuario_Remover
            // 
            this.simpleButton_Usuario_Remover.Dock = System.Windows.Forms.DockStyle.Top;
            this.simpleButton_Usuario_Remover.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Usuario_Remover.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Usuario_Remover.ImageOptions.SvgImage")));
            this.simpleButton_Usuario_Remover.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Usuario_Remover.Location = new System.Drawing.Point(2, 32);
            this.simpleButton_Usuario_Remover.Name = "simpleButton_Usuario_Remover";
            this.simpleButton_Usuario_Remover.Size = new System.Drawing.Size(77, 30);
            this.simpleButton_Usuario_Remover.TabIndex = 1;
            this.simpleButton_Usuario_Remover.Text = "Remover";
            // 
            // simpleButton_Usuario_Adicionar
            // 
            this.simpleButton_Usuario_Adicionar.Dock = System.Windows.Forms.DockStyle.Top;
            this.simpleButton_Usuario_Adicionar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Usuario_Adicionar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Usuario_Adicionar.ImageOptions.SvgImage")));
            this.simpleButton_Usuario_Adicionar.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Usuario_Adicionar.Location = new System.Drawing.Point(2, 2);
            this.simpleButton_Usuario_Adicionar.Name = "simpleButton_Usuario_Adicionar";
            this.simpleButton_Usuario_Adicionar.Size = new System.Drawing.Size(77, 30);
            this.simpleButton_Usuario_Adicionar.TabIndex = 0;
            this.simpleButton_Usuario_Adicionar.Text = "Adicionar";
            // 
            // gridControl_Usuario_Grupo
            // 
            this.gridControl_Usuario_Grupo.Location = new System.Drawing.Point(2, 2);
            this.gridControl_Usuario_Grupo.MainView = this.gridView_Usuario_Grupo;
            this.gridControl_Usuario_Grupo.Name = "gridControl_Usuario_Grupo";
            this.gridControl_Usuario_Grupo.Size = new System.Drawing.Size(365, 525);
            this.gridControl_Usuario_Grupo.TabIndex = 4;
            this.gridControl_Usuario_Grupo.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Usuario_Grupo});
            // 
            // gridView_Usuario_Grupo
            // 
            this.gridView_Usuario_Grupo.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn3,
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn4});
            this.gridView_Usuario_Grupo.GridControl = this.gridControl_Usuario_Grupo;
            this.gridView_Usuario_Grupo.Name = "gridView_Usuario_Grupo";
            this.gridView_Usuario_Grupo.OptionsView.ShowColumnHeaders = false;
            this.gridView_Usuario_Grupo.OptionsView.ShowViewCaption = true;
            this.gridView_Usuario_Grupo.ViewCaption = "Usuários e Grupos com Direito de Acesso";
            // 
            // gridColumn3
            // 
            this.gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.Caption = "Icone";
            this.gridColumn3.FieldName = "Icone";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.FixedWidth = true;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 0;
            this.gridColumn3.Width = 40;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Nome";
            this.gridColumn1.FieldName = "Nome";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 1;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "ID";
            this.gridColumn2.FieldName = "ID";
            this.gridColumn2.Name = "gridColumn2";
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Tipo";
            this.gridColumn4.FieldName = "Tipo";
            this.gridColumn4.Name = "gridColumn4";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem4});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(454, 529);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.gridControl_Usuario_Grupo;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(369, 529);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.panelControl2;
            this.layoutControlItem4.Location = new System.Drawing.Point(369, 0);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(85, 0);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(85, 5);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(85, 529);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.TextVisible = false;
            // 
            // uscAdicionar_Remover_Usuario_Grupo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Direitos);
            this.Name = "uscAdicionar_Remover_Usuario_Grupo";
            this.Size = new System.Drawing.Size(454, 529);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Direitos)).EndInit();
            this.layoutControl_Direitos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Usuario_Grupo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Usuario_Grupo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
    /// <summary>
    /// Row type for Itens and the grid. Its property names must stay in step with the FieldName
    /// strings set in InitializeComponent, or the columns lose their data.
    /// </summary>
    public class clsItem
    {
        public string ID { get; set; } = string.Empty;
        public string Nome { get; set; } = string.Empty;
        /// <summary>
        /// Shown in the centered first column, 40 pixels wide. Adicionar sets it to a 16-pixel user
        /// or group icon.
        /// </summary>
        public Image Icone { get; set; }

        // TIPO 'U' (USUARIO) 'G' (GRUPO)
        public string Tipo { get; set; } = string.Empty;

        public clsItem()
        {
             
        }
    }
    /// <summary>
    /// Carries one candidate to the host and brings the host's answer back in Sucesso. The control
    /// reads this same instance after the event returns.
    /// </summary>
    public class AddUserGroup_EventArgs : EventArgs
    {
        /// <summary>
        /// A handler must set this to true to accept the change. Otherwise the panel leaves its
        /// list as it is.
        /// </summary>
        public bool Sucesso { get; set; } = false;
        /// <summary>
        /// Private setters stop handlers from swapping the candidate, so Sucesso is the only value
        /// they can set.
        /// </summary>
        public clsUsuario Usuario { get; private set; }
        public clsGrupo Grupo { get; private set; }
        /// <summary>
        /// Exactly one of Usuario and Grupo is set, and the other stays null.
        /// </summary>
        public AddUserGroup_EventArgs(clsUsuario Usuario)
        {
            this.Usuario = Usuario;
            this.Grupo = null;
        }
        public AddUserGroup_EventArgs(clsGrupo Grupo)
        {
            this.Usuario = null;
            this.Grupo = Grupo;
        }
    }
}
