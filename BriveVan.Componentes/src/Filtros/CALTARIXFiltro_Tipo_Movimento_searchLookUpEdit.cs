/*
 * Wraps a DevExpress SearchLookUpEdit for picking a movement type. The pick is either one of
 * several preset string codes or one specific record, and both are held as the editor's EditValue.
 * CALTARIX_Carregar fills the popup grid through Manutencao_Tipos_Movimento, using the shared
 * myFiltros instance. The Buscar button opens a search dialog with those same filters and writes
 * the first returned Pkey back into the editor. The reading properties all derive from EditValue:
 * CALTARIX_Opcao_Selecionada maps the codes to eOpcao_Selecionada, and CALTARIX_Tipo_Movimento
 * builds an object only when no code matches. The Todas and Buscar buttons dock to the right, and
 * the permission and read-only properties change their visibility.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using System.Drawing;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Componentes.Extensoes;
using BriveVan.Global;
using BriveVan.Negocios.Fiscal.Tipo_Movimento;
using BriveVan.Objetos;

namespace BriveVan.Componentes.Filtros
{
    /// <summary>
    /// Mostra Tipos de Movimento cadastrados podendo escolher entre Venda e Compra.
    /// </summary>
    public class CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit : UserControl
    {
        #region DECLARAÇÕES

        /// <summary>
        /// Indicador do tipo de movimento que está sendo exibido na lista suspensa.
        /// </summary>
        public enum eOpcao_Selecionada
        {
            /// <summary>
            /// Não foi exibido nenhum dado ainda.
            /// </summary>
            Nao_Selecionado,

            /// <summary>
            /// Mantém todos os movimentos exibidos.
            /// </summary>
            Movimentos_Todos,
            
            /// <summary>
            /// Exibe apensar os movimento de venda.
            /// </summary>
            Movimentos_Venda,

            /// <summary>
            /// Exibe apenas os movimento de compra.
            /// </summary>
            Movimentos_Compra,

            /// <summary>
            /// Exibe apenas os movimento de devolução de venda.
            /// </summary>
            Movimentos_Devolucao_Venda,

            /// <summary>
            /// Exibe apenas os movimento de devolução de compra.
            /// </summary>
            Movimentos_Devolucao_Compra,

            /// <summary>
            /// Exibe os movimentos de venda e devolução de venda.
            /// </summary>
            Movimentos_Venda_e_Devolucao,

            /// <summary>
            /// Exibe os movimentos de compra e devolução de compra.
            /// </summary>
            Movimentos_Compra_e_Devolucao,

            /// <summary>
            /// Apenas um movimento específico selecionado.
            /// </summary>
            Movimento_Específico
        }

        /// <summary>
        /// Designer-created parts. gridColumn5 (GridCol_ID) and gridColumn6 (GridCol_Pkey) get no
        /// Visible flag, unlike the other four columns, so they stay out of the popup. GridCol_ID
        /// is still read by CALTARIX_Tipo_Movimento, and GridCol_Pkey becomes the ValueMember in
        /// CALTARIX_Carregar.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton simpleButton_Todas;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit_Filtro;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Procurar;
        private CALTARIXFormularios.CALTARIXFormularios caltarixFormularios;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private System.ComponentModel.IContainer components = null;
        
        #endregion

        #region PROPRIEDADES

        /// <summary>
        /// Exibe o objeto da seleção.
        /// </summary>
        [Browsable(false)]
        [Description("Retorna o tipo de opção selecionada (pré-definidas ou um tipo específico).")]
        public eOpcao_Selecionada CALTARIX_Opcao_Selecionada
        {
            get
            {
                // Codes are compared in order against the string form of EditValue. For example,
                // "MDV" returns Movimentos_Devolucao_Venda, while a record key loaded from the
                // data source matches none of them and falls through to Movimento_Específico.
                if (searchLookUpEdit_Filtro.EditValue == null) return eOpcao_Selecionada.Nao_Selecionado;
                else if (searchLookUpEdit_Filtro.EditValue.ToString() == "T") return eOpcao_Selecionada.Movimentos_Todos;
                else if (searchLookUpEdit_Filtro.EditValue.ToString() == "MV") return eOpcao_Selecionada.Movimentos_Venda;
                else if (searchLookUpEdit_Filtro.EditValue.ToString() == "MC") return eOpcao_Selecionada.Movimentos_Compra;
                else if (searchLookUpEdit_Filtro.EditValue.ToString() == "MDV") return eOpcao_Selecionada.Movimentos_Devolucao_Venda;
                else if (searchLookUpEdit_Filtro.EditValue.ToString() == "MDC") return eOpcao_Selecionada.Movimentos_Devolucao_Compra;
                else if (searchLookUpEdit_Filtro.EditValue.ToString() == "MVDV") return eOpcao_Selecionada.Movimentos_Venda_e_Devolucao;
                else if (searchLookUpEdit_Filtro.EditValue.ToString() == "MCDC") return eOpcao_Selecionada.Movimentos_Compra_e_Devolucao;
                // Reached by every non-null EditValue that is not a preset code, so
                // CALTARIX_Tipo_Movimento treats any such value as a record key.
                return eOpcao_Selecionada.Movimento_Específico;
            }
            set
            {
                // Mirrors the getter's codes. Movimento_Específico has no code here and clears the
                // selection; use CALTARIX_Tipo_Movimento to pick a specific movement.
                if (value == eOpcao_Selecionada.Nao_Selecionado) searchLookUpEdit_Filtro.EditValue = null;
                else if (value == eOpcao_Selecionada.Movimentos_Todos) searchLookUpEdit_Filtro.EditValue = "T";
                else if (value == eOpcao_Selecionada.Movimentos_Venda) searchLookUpEdit_Filtro.EditValue = "MV";
                else if (value == eOpcao_Selecionada.Movimentos_Compra) searchLookUpEdit_Filtro.EditValue = "MC";
                else if (value == eOpcao_Selecionada.Movimentos_Devolucao_Venda) searchLookUpEdit_Filtro.EditValue = "MDV";
                else if (value == eOpcao_Selecionada.Movimentos_Devolucao_Compra) searchLookUpEdit_Filtro.EditValue = "MDC";
                else if (value == eOpcao_Selecionada.Movimentos_Venda_e_Devolucao) searchLookUpEdit_Filtro.EditValue = "MVDV";
                else if (value == eOpcao_Selecionada.Movimentos_Compra_e_Devolucao) searchLookUpEdit_Filtro.EditValue = "MCDC";
                else searchLookUpEdit_Filtro.EditValue = null;
            }
        }

        /// <summary>
        /// Não esperado uso desse método, pois esse UserControl possui o componente nativo SearchLookUpEdit carregado com recursos indispensáveis de acordo com a necessidade do módulo.
        /// </summary>
        [Browsable(false)]
        [Description("Retorna o controle SearchLookUpEdit interno")]
        public DevExpress.XtraEditors.SearchLookUpEdit CALTARIX_Controle_SearchLookUpEdit
        {
            // This is the same editor the other properties read, so setting its EditValue directly
            // changes what CALTARIX_Opcao_Selecionada and CALTARIX_Tipo_Movimento report.
            get { return searchLookUpEdit_Filtro; }
        }
        
        /// <summary>
        /// Lista de filtros dispóniveis que influenciam nos movimentos exibidos.
        /// </summary>
        [Browsable(false)]
        [Description("Lista de filtros dispóniveis que influenciam nos movimentos exibidos.")]
        [CategoryAttribute("CALTARIX")]
        public Manutencao_Tipos_Movimento_Filtro CALTARIX_Filtros
        {
            get
            {
                return myFiltros;
            }
        }

        /// <summary>
        /// Habilita o botão de busca.
        /// </summary>
        [Browsable(false)]
        [Description("Habilita o botão de busca.")]
        [CategoryAttribute("CALTARIX")]
        public Boolean CALTARIX_Permitir_Opcao_Buscar
        {
            get
            {
                // The button's Visible flag is the only state behind this property. Setting
                // CALTARIX_ReadOnly to true also hides the button, and setting it back to false
                // does not show it again.
                return simpleButton_Procurar.Visible;
            }
            set
            {
                simpleButton_Procurar.Visible = value;
            }
        }

        /// <summary>
        /// Starts true and is read by Ajustar_NullText to choose the editor's null text. It can
        /// differ from the Todas button's actual visibility once CALTARIX_ReadOnly has hidden the
        /// button.
        /// </summary>
        bool myPermitir_Opcao_Todos = true; // Default;

        /// <summary>
        /// Habilita o botão TODOS.
        /// </summary>
        [Browsable(false)]
        [Description("Habilita o botão TODOS.")]
        [CategoryAttribute("CALTARIX")]
        public Boolean CALTARIX_Permitir_Opcao_Todos
        {
            get
            {
                return myPermitir_Opcao_Todos;
            }
            set
            {
                myPermitir_Opcao_Todos = value;
                // Both branches refresh the null text before setting the button visibility. Hiding
                // Todas leaves an existing null EditValue in place; only its displayed text
                // changes.
                if (myPermitir_Opcao_Todos)
                {
                    this.Ajustar_NullText();
                    simpleButton_Todas.Visible = true;
                }
                else
                {
                    this.Ajustar_NullText();
                    simpleButton_Todas.Visible = false;
                }
            }
        }

        /// <summary>
        /// This is the same instance that CALTARIX_Filtros returns. Callers change it in place, and
        /// the change takes effect on the next CALTARIX_Carregar or search.
        /// </summary>
        Manutencao_Tipos_Movimento_Filtro myFiltros = new Manutencao_Tipos_Movimento_Filtro();

        /// <summary>
        /// Exibe o objeto da seleção.
        /// </summary>
        [Browsable(false)]
        public clsTipo_Movimento CALTARIX_Tipo_Movimento
        {
            get
            {
                // A null EditValue and every preset code both return null here, because only
                // Movimento_Específico leads to an object being built.
                if (CALTARIX_Opcao_Selecionada != eOpcao_Selecionada.Movimento_Específico) {return null; }
                else
                {
                    // In design mode no object is built, so the designer never reads
                    // GlobalUtil.Sessao.
                    if (!Util.DesignTimeHelper.IsInDesignMode(this))
                    {
                        clsTipo_Movimento myItem = new clsTipo_Movimento(GlobalUtil.Sessao.Sessao_Atual);
                        myItem.Pkey = searchLookUpEdit_Filtro.EditValue.ToString();
                        // Pkey comes from EditValue, and ID comes from the data source row whose
                        // key matches it. Convert.ToInt32 turns a null cell into 0.
                        object myRow = searchLookUpEdit_Filtro.Properties.GetRowByKeyValue(searchLookUpEdit_Filtro.EditValue);
                        // GetRowByKeyValue returns null when the key is not among the loaded rows,
                        // for example when a Pkey was set before CALTARIX_Carregar. The returned
                        // object then carries only its Pkey, and ID keeps whatever the constructor
                        // left.
                        if (myRow != null)
                        {
                            // Looks up the ID column by name through TypeDescriptor, so any row
                            // type that exposes GridCol_ID works. A row type without that property
                            // leaves ID unset.
                            PropertyDescriptor myPropID = TypeDescriptor.GetProperties(myRow)["GridCol_ID"];
                            if (myPropID != null)
                            {
                                int myIDMovimento = Convert.ToInt32(myPropID.GetValue(myRow));
                                myItem.ID = myIDMovimento;
                            }
                        }
                        return myItem;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            set
            {
                // Null goes through the other setter as Nao_Selecionado, which sets EditValue to
                // null.
                if (value == null) CALTARIX_Opcao_Selecionada = eOpcao_Selecionada.Nao_Selecionado;
                else
                {
                    // The Pkey must not equal a preset code, or CALTARIX_Opcao_Selecionada will
                    // report that preset instead.
                    searchLookUpEdit_Filtro.EditValue = value.Pkey;
                }
            }
        }

        /// <summary>
        /// Mantém o componente como Somente Leitura.
        /// </summary>
        [Browsable(false)]
        [Description("Mantém o componente como Somente Leitura.")]
        [CategoryAttribute("CALTARIX")]
        public Boolean CALTARIX_ReadOnly
        {
            get {return searchLookUpEdit_Filtro.ReadOnly;}
            set 
            {
                searchLookUpEdit_Filtro.ReadOnly = value;
                // Acts only on true. False leaves both buttons hidden, so callers must restore
                // CALTARIX_Permitir_Opcao_Buscar and CALTARIX_Permitir_Opcao_Todos themselves.
                if (value)
                {
                    simpleButton_Procurar.Visible = false;
                    simpleButton_Todas.Visible = false;
                }
            }
        }
        #endregion

        #region CICLO DE VIDA

        /// <summary>
        /// Mostra Tipos de Movimento cadastrados podendo escolher entre Venda e Compra.
        /// </summary>
        public CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit()
        {
            InitializeComponent();

            // Must follow InitializeComponent, because it replaces the designer's "[Todas]" null
            // text with a resource chosen by myPermitir_Opcao_Todos, which is true at this point.
            this.Inicializar_Componentes();

            // Locks the control's height to the editor's height, so only the width follows the
            // layout. With the designer sizes, 361x75 becomes 361x20. The Resize handler reapplies
            // this on every resize.
            this.Size = new System.Drawing.Size(this.Size.Width, searchLookUpEdit_Filtro.Size.Height);
            this.Resize += (s, e) => { this.Size = new System.Drawing.Size(this.Size.Width, searchLookUpEdit_Filtro.Size.Height); };
            // Clearing leaves EditValue null. The null text then shows the "all" label, but
            // CALTARIX_Opcao_Selecionada reports Nao_Selecionado, not Movimentos_Todos.
            simpleButton_Todas.Click += (s, e) => { searchLookUpEdit_Filtro.EditValue = null; };
            // Passes the caller's myFiltros to the dialog. Only the first returned item is used,
            // and a null or empty list leaves the current selection unchanged.
            simpleButton_Procurar.Click += (s, e) => { 
                List<clsTipo_Movimento> myList_Tipo_Movimento;
                caltarixFormularios.CALTARIX_Exibir_Buscar_Tipo_de_Movimento(out myList_Tipo_Movimento, myFiltros, false);
                if (myList_Tipo_Movimento != null && myList_Tipo_Movimento.Count > 0) searchLookUpEdit_Filtro.EditValue = myList_Tipo_Movimento[0].Pkey;
            };

        }

        private void Inicializar_Componentes()
        {
            // Runs the project's CALTARIX_Ajustar_UI extension on the editor first, then sets the
            // null text.
            searchLookUpEdit_Filtro.CALTARIX_Ajustar_UI();
            this.Ajustar_NullText();
        }

        private void Ajustar_NullText()
        {
            // This null text is the only effect the Todas flag has on the editor itself; EditValue
            // is not touched.
            if (myPermitir_Opcao_Todos) searchLookUpEdit_Filtro.Properties.NullText = CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00020;
            else searchLookUpEdit_Filtro.Properties.NullText = Idiomas.Idioma.CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit_NoSel;
        }

        /// <summary>
        /// Libera os recursos utilizados.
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
        /// Controls are added as editor, Procurar, Todas. WinForms docks the last added first, so
        /// Todas takes the far right at x=311, Procurar sits left of it at x=251, and the editor
        /// spans the top of the remaining 251 pixels.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit));
            this.simpleButton_Todas = new DevExpress.XtraEditors.SimpleButton();
            this.searchLookUpEdit_Filtro = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.simpleButton_Procurar = new DevExpress.XtraEditors.SimpleButton();
            this.caltarixFormularios = new CALTARIXFormularios.CALTARIXFormularios(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Filtro.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButton_Todas
            // 
            this.simpleButton_Todas.Dock = System.Windows.Forms.DockStyle.Right;
            this.simpleButton_Todas.Location = new System.Drawing.Point(311, 0);
            this.simpleButton_Todas.Margin = new System.Windows.Forms.Padding(2);
            this.simpleButton_Todas.Name = "simpleButton_Todas";
            this.simpleButton_Todas.Size = new System.Drawing.Size(50, 75);
            this.simpleButton_Todas.TabIndex = 1;
            this.simpleButton_Todas.Text = "Todas";
            // 
            // searchLookUpEdit_Filtro
            // 
            this.searchLookUpEdit_Filtro.Dock = System.Windows.Forms.DockStyle.Top;
            this.searchLookUpEdit_Filtro.Location = new System.Drawing.Point(0, 0);
            this.searchLookUpEdit_Filtro.Margin = new System.Windows.Forms.Padding(2);
            this.searchLookUpEdit_Filtro.Name = "searchLookUpEdit_Filtro";
            this.searchLookUpEdit_Filtro.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.searchLookUpEdit_Filtro.Properties.NullText = "[Todas]";
            this.searchLookUpEdit_Filtro.Properties.PopupView = this.gridView1;
            this.searchLookUpEdit_Filtro.Size = new System.Drawing.Size(251, 20);
            this.searchLookUpEdit_Filtro.TabIndex = 3;
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6});
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ShowAutoFilterRow = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.Caption = "Tipo";
            this.gridColumn1.FieldName = "GridCol_Tipo";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 95;
            // 
            // gridColumn2
            // 
            this.gridColumn2.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.Caption = "Cód";
            this.gridColumn2.FieldName = "GridCol_Codigo";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.FixedWidth = true;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 58;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Nome";
            this.gridColumn3.FieldName = "GridCol_Nome";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 149;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "CFOP Padrão";
            this.gridColumn4.FieldName = "GridCol_CFOP";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.FixedWidth = true;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            this.gridColumn4.Width = 120;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "ID";
            this.gridColumn5.FieldName = "GridCol_ID";
            this.gridColumn5.Name = "gridColumn5";
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Pkey";
            this.gridColumn6.FieldName = "GridCol_Pkey";
            this.gridColumn6.Name = "gridColumn6";
            // 
            // simpleButton_Procurar
            // 
            this.simpleButton_Procurar.Dock = System.Windows.Forms.DockStyle.Right;
            this.simpleButton_Procurar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Procurar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Procurar.ImageOptions.SvgImage")));
            this.simpleButton_Procurar.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Procurar.Location = new System.Drawing.Point(251, 0);
            this.simpleButton_Procurar.Margin = new System.Windows.Forms.Padding(2);
            this.simpleButton_Procurar.Name = "simpleButton_Procurar";
            this.simpleButton_Procurar.Size = new System.Drawing.Size(60, 75);
            this.simpleButton_Procurar.TabIndex = 4;
            this.simpleButton_Procurar.Text = "Buscar";
            // 
            // CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.searchLookUpEdit_Filtro);
            this.Controls.Add(this.simpleButton_Procurar);
            this.Controls.Add(this.simpleButton_Todas);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit";
            this.Size = new System.Drawing.Size(361, 75);
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Filtro.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #region MÉTODOS PÚBLICOS

        /// <summary>
        /// Desmarca o item selecionado.
        /// </summary>
        public void CALTARIX_Limpar()
        {
            // A null EditValue reads back as Nao_Selecionado and as a null
            // CALTARIX_Tipo_Movimento.
            searchLookUpEdit_Filtro.EditValue = null;
        }

        /// <summary>
        /// Carrega as opções que podem ser exibidas pelo controle.
        /// </summary>
        public void CALTARIX_Carregar(CALTARIX.ConexaoSqlClient objConexao, Boolean SelecionarItemUnico = false)
        {
            // A new maintenance object is created on each call, but it shares myFiltros, so filter
            // changes made through CALTARIX_Filtros apply to this load.
            Manutencao_Tipos_Movimento myManu_Tipos_Movimentos = new Manutencao_Tipos_Movimento(GlobalUtil.Sessao.Sessao_Atual, objConexao);
            myManu_Tipos_Movimentos.Filtros = myFiltros;
            // Atualizar_Grid reports failure by returning an exception rather than throwing. On
            // failure the previous DataSource and selection stay as they were, and the error goes
            // to Processar_Erro.
            Exception myException = myManu_Tipos_Movimentos.Atualizar_Grid();
            if (myException == null)
            {
                searchLookUpEdit_Filtro.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
                // GridCol_Completo supplies the text shown in the edit box, even though it is not
                // one of the popup columns. GridCol_Pkey makes EditValue the Pkey that the preset
                // codes and CALTARIX_Tipo_Movimento are compared against.
                searchLookUpEdit_Filtro.Properties.DisplayMember = "GridCol_Completo";
                searchLookUpEdit_Filtro.Properties.ValueMember = "GridCol_Pkey";

                // Reapplied on every load so the null text follows the current
                // CALTARIX_Permitir_Opcao_Todos.
                this.Ajustar_NullText();
                searchLookUpEdit_Filtro.Properties.DataSource = myManu_Tipos_Movimentos.Itens;
                // Selects automatically only when exactly one row came back. With
                // SelecionarItemUnico true and one matching movement, EditValue becomes its Pkey;
                // with zero or two rows, EditValue is left unchanged.
                if (SelecionarItemUnico && myManu_Tipos_Movimentos.Itens.Count == 1)
                {
                    searchLookUpEdit_Filtro.EditValue = myManu_Tipos_Movimentos.Itens[0].GridCol_Pkey;
                }
            }
            else
            {
                GlobalUtil.Erros.Processar_Erro(myException);
            }
        }



        #endregion
    }
}
