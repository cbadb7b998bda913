/*
 * Contact picker built directly on a DevExpress SearchLookUpEdit, with a button that clears the
 * selection and buttons that raise New and Edit events for the host form to handle. Loading runs
 * one stored procedure and passes it a table tag and key chosen by which CALTARIX_Carregar
 * overload was called, then binds the first returned table. The Contato property converts between
 * EditValue and a clsContato that holds only an ID. The empty-selection caption depends on
 * CALTARIX_Permitir_Opcao_Todos, and Ajustar_NullText reapplies it in the constructor, in the
 * option setter and after each load.
 */
using CALTARIX;
using CALTARIX.Resources.Idiomas;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Idiomas;
using BriveVan.Componentes.Util;
using BriveVan.Global;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BriveVan.Componentes.Filtros
{
    public class CALTARIXFiltro_Contato_searchLookUpEdit : UserControl
    {
        /// <summary>
        /// Clears the selection when clicked; its visibility follows CALTARIX_Permitir_Opcao_Todos.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton simpleButton_Todas = null;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit_Filtro;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Novo;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Editar;
        private System.ComponentModel.IContainer components = null;
        #region "Properties/Events"

        /// <summary>
        /// Raised with this control as sender when the New button is clicked; nothing happens if no
        /// handler is attached.
        /// </summary>
        public event EventHandler<EventArgs> CALTARIX_Clicou_Botao_Novo;
        public event EventHandler<EventArgs> CALTARIX_Clicou_Botao_Editar;

        [Browsable(false)]
        [Description("Retorna o controle SearchLookUpEdit interno")]
        public DevExpress.XtraEditors.SearchLookUpEdit CALTARIX_Controle_SearchLookUpEdit
        {
            get
            {
                return searchLookUpEdit_Filtro;
            }
        }

        /// <summary>
        /// Backing flag for the option toggle; it starts as true, which matches the DefaultValue
        /// attribute.
        /// </summary>
        private bool myPermitir_Opcao_Todos = true;
        [Browsable(true)]
        [Description("Indica se o controle permitirá a opção [Todos] na seleção ou não.")]
        [Category("CALTARIX")]
        [DefaultValue(true)]
        public bool CALTARIX_Permitir_Opcao_Todos
        {
            get
            {
                return myPermitir_Opcao_Todos;
            }
            set
            {
                myPermitir_Opcao_Todos = value;

                // Both branches refresh the caption; only the visibility of the clear button
                // differs.
                if (myPermitir_Opcao_Todos == true)
                {
                    Ajustar_NullText();
                    simpleButton_Todas.Visible = true;
                }
                else
                {
                    Ajustar_NullText();
                    simpleButton_Todas.Visible = false;
                }
            }
        }
        [Browsable(true)]
        [Description("Indica se o botão NOVO está disponível.")]
        [Category("CALTARIX")]
        [DefaultValue(true)]
        public bool CALTARIX_Exibir_Botao_Novo
        {
            get
            {
                return simpleButton_Novo.Visible;
            }
            set
            {
                simpleButton_Novo.Visible = value;
            }
        }
        [Browsable(true)]
        [Description("Indica se o botão EDITAR está disponível.")]
        [Category("CALTARIX")]
        [DefaultValue(true)]
        public bool CALTARIX_Exibir_Botao_Editar
        {
            get
            {
                return simpleButton_Editar.Visible;
            }
            set
            {
                simpleButton_Editar.Visible = value;
            }
        }
        [Browsable(false)]
        public clsContato Contato
        {
            get
            {
                // Null means no contact is selected; design mode also returns null, so
                // GlobalUtil.Sessao is never touched there.
                if (searchLookUpEdit_Filtro.EditValue == null)
                {
                    return null;
                }
                else
                {
                    if (DesignTimeHelper.IsInDesignMode(this) == false)
                    {
                        // Each read builds a new clsContato with only ID set from
                        // EditValue.ToString(); callers needing other fields must fill them
                        // separately.
                        clsContato obj = new clsContato(GlobalUtil.Sessao.Sessao_Atual);
                        obj.ID = searchLookUpEdit_Filtro.EditValue.ToString();

                        return obj;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            set
            {
                // Null clears the selection; otherwise only value.ID becomes the EditValue.
                if (value == null)
                    searchLookUpEdit_Filtro.EditValue = null;
                else
                    searchLookUpEdit_Filtro.EditValue = value.ID;
            }
        }
        #endregion

        public CALTARIXFiltro_Contato_searchLookUpEdit()
        {
            InitializeComponent();

            // The height is locked to the lookup editor's height, and Resize restores it after
            // every resize; the designer's 68-pixel height becomes the editor's 20 at design size.
            this.Size = new System.Drawing.Size(Size.Width, searchLookUpEdit_Filtro.Size.Height);
            this.Resize += (s, e) => { this.Size = new System.Drawing.Size(Size.Width, searchLookUpEdit_Filtro.Size.Height); };

            // Setting EditValue to null shows NullText, which is the "all" caption when the option
            // is enabled.
            simpleButton_Todas.Click += (s, e) => { searchLookUpEdit_Filtro.EditValue = null; };

            simpleButton_Novo.Click += (s, e) => { CALTARIX_Clicou_Botao_Novo?.Invoke(this, new EventArgs()); };
            simpleButton_Editar.Click += (s, e) => { CALTARIX_Clicou_Botao_Editar?.Invoke(this, new EventArgs()); };

            searchLookUpEdit_Filtro.CALTARIX_Ajustar_UI();

            // Replaces the designer's fixed "[Todas]" NullText with the caption that matches the
            // current option value.
            Ajustar_NullText();
        }

        #region "Methlods"

        private void Ajustar_NullText()
        {
            // When the option is on, the caption is the shared label Compartilhado.RES_LBL_00020;
            // when it is off, the contact-specific no-selection text is used.
            if (myPermitir_Opcao_Todos == true) 
                searchLookUpEdit_Filtro.Properties.NullText = Compartilhado.RES_LBL_00020;
            else 
                searchLookUpEdit_Filtro.Properties.NullText = Idioma.CALTARIXFiltro_Contato_searchLookUpEdit_NoSel;
        }

        public void CALTARIX_Limpar()
        {
            searchLookUpEdit_Filtro.EditValue = null;
        }
        /// <summary>
        /// Each public overload fills exactly one owner argument and passes null for the others, so
        /// the owner type of the argument chooses the table tag.
        /// </summary>
        public void CALTARIX_Carregar(ConexaoSqlClient objConexao, clsCliente objCliente)
        {
            _CALTARIX_Carregar(objConexao, objCliente, null, null);
        }
        public void CALTARIX_Carregar(ConexaoSqlClient objConexao, clsFornecedor objFornecedor)
        {
            _CALTARIX_Carregar(objConexao, null, objFornecedor, null);
        }
        public void CALTARIX_Carregar(ConexaoSqlClient objConexao, clsTransportadora objTransportadora)
        {
            _CALTARIX_Carregar(objConexao, null, null, objTransportadora);
        }
        private void _CALTARIX_Carregar(ConexaoSqlClient objConexao, clsCliente objCliente, clsFornecedor objFornecedor, clsTransportadora objTransportadora)
        {
            string cont_tabl, cont_fkey;
            // Supplier is checked only when the customer is null, and carrier only when both are
            // null; a null owner passed to any overload falls through to "Livre" with an empty
            // key.
            Stored_Procedure spCarregar = new Stored_Procedure("sp_CALTARIXFiltro_Contato_searchLookUpEdit_Carregar");
            if (objCliente != null)
            {
                cont_tabl = "Customer";
                cont_fkey = objCliente.ID;
            }
            else if (objFornecedor != null)
            {
                cont_tabl = "Distributor";
                cont_fkey = objFornecedor.ID;
            }
            else if (objTransportadora != null)
            {
                cont_tabl = "Carrier";
                cont_fkey = objTransportadora.ID;
            }
            else
            {
                cont_tabl = "Livre";
                cont_fkey = string.Empty;
            }

            // Both values are sent as fixed-length Char parameters, the table tag first and the
            // owner's ID second.
            spCarregar.Adicionar_Parametro("@cont_tabl", System.Data.SqlDbType.Char, cont_tabl, false);
            spCarregar.Adicionar_Parametro("@cont_fkey", System.Data.SqlDbType.Char, cont_fkey, false);

            // The result is requested as a DataSet so that Tables[0] can be bound below.
            objConexao.Carregar_Stored_Procedure(spCarregar, ConexaoSqlClient.eTipo_Retorno_SP.DATASET);

            searchLookUpEdit_Filtro.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFit;
            // The returned table needs a Completo column for the displayed text and an ID column
            // for EditValue; the popup columns also read cont_desc, cont_posi and cont_emai.
            searchLookUpEdit_Filtro.Properties.DisplayMember = "Completo";
            searchLookUpEdit_Filtro.Properties.ValueMember = "ID";

            Ajustar_NullText();

            // The data source is assigned last, after the display and value members and the
            // caption are set.
            searchLookUpEdit_Filtro.Properties.DataSource = spCarregar.Retorno_DataSet.Tables[0];
        }

        #endregion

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CALTARIXFiltro_Contato_searchLookUpEdit));
            this.simpleButton_Todas = new DevExpress.XtraEditors.SimpleButton();
            this.searchLookUpEdit_Filtro = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.simpleButton_Novo = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Editar = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Filtro.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButton_Todas
            // 
            this.simpleButton_Todas.Dock = DockStyle.Right;
            this.simpleButton_Todas.Location = new System.Drawing.Point(519, 0);
            this.simpleButton_Todas.Margin = new Padding(2, 2, 2, 2);
            this.simpleButton_Todas.Name = "simpleButton_Todas";
            this.simpleButton_Todas.Size = new System.Drawing.Size(50, 68);
            this.simpleButton_Todas.TabIndex = 1;
            this.simpleButton_Todas.Text = "Todas";
            // 
            // searchLookUpEdit_Filtro
            // 
            this.searchLookUpEdit_Filtro.Dock = DockStyle.Top;
            this.searchLookUpEdit_Filtro.Location = new System.Drawing.Point(0, 0);
            this.searchLookUpEdit_Filtro.Margin = new Padding(2, 2, 2, 2);
            this.searchLookUpEdit_Filtro.Name = "searchLookUpEdit_Filtro";
            this.searchLookUpEdit_Filtro.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.searchLookUpEdit_Filtro.Properties.NullText = "[Todas]";
            this.searchLookUpEdit_Filtro.Properties.PopupView = this.searchLookUpEdit1View;
            this.searchLookUpEdit_Filtro.Size = new System.Drawing.Size(449, 20);
            this.searchLookUpEdit_Filtro.TabIndex = 2;
            // 
            // searchLookUpEdit1View
            // 
            this.searchLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4});
            this.searchLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.searchLookUpEdit1View.Name = "searchLookUpEdit1View";
            this.searchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.searchLookUpEdit1View.OptionsView.ShowAutoFilterRow = true;
            this.searchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "ID";
            this.gridColumn1.FieldName = "ID";
            this.gridColumn1.Name = "gridColumn1";
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Nome";
            this.gridColumn2.FieldName = "cont_desc";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 0;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Cargo";
            this.gridColumn3.FieldName = "cont_posi";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 1;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Email";
            this.gridColumn4.FieldName = "cont_emai";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 2;
            // 
            // simpleButton_Novo
            // 
            this.simpleButton_Novo.Dock = System.Windows.Forms.DockStyle.Right;
            this.simpleButton_Novo.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Novo.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Novo.ImageOptions.SvgImage")));
            this.simpleButton_Novo.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Novo.Location = new System.Drawing.Point(484, 0);
            this.simpleButton_Novo.Name = "simpleButton_Novo";
            this.simpleButton_Novo.Size = new System.Drawing.Size(35, 68);
            this.simpleButton_Novo.TabIndex = 3;
            this.simpleButton_Novo.ToolTip = "Novo Contato";
            // 
            // simpleButton_Editar
            // 
            this.simpleButton_Editar.Dock = System.Windows.Forms.DockStyle.Right;
            this.simpleButton_Editar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Editar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Editar.ImageOptions.SvgImage")));
            this.simpleButton_Editar.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Editar.Location = new System.Drawing.Point(449, 0);
            this.simpleButton_Editar.Name = "simpleButton_Editar";
            this.simpleButton_Editar.Size = new System.Drawing.Size(35, 68);
            this.simpleButton_Editar.TabIndex = 4;
            this.simpleButton_Editar.ToolTip = "Editar Contato";
            // 
            // CALTARIXFiltro_Contato_searchLookUpEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.searchLookUpEdit_Filtro);
            this.Controls.Add(this.simpleButton_Editar);
            this.Controls.Add(this.simpleButton_Novo);
            this.Controls.Add(this.simpleButton_Todas);
            this.Margin = new Padding(2, 2, 2, 2);
            this.Name = "CALTARIXFiltro_Contato_searchLookUpEdit";
            this.Size = new System.Drawing.Size(569, 68);
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Filtro.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
