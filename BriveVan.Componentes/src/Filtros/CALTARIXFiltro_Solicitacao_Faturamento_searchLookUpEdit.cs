/*
 * Lets the user pick one billing release request from a searchable grid dropdown, or clear the
 * pick with a side button. CALTARIX_Carregar runs a stored procedure on the caller's connection,
 * passing one bit per status flag and an optional sales-order key. It then binds the first
 * returned table, with ID as the edit value and Completo as the shown text.
 * Solicitacao_Faturamento turns that ID into a request object tied to the current session. The
 * flag shared by CALTARIX_Permitir_Opcao_Todos and Ajustar_NullText sets the empty-state text and
 * the clear button's visibility.
 */
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Idiomas;
using BriveVan.Global;
using BriveVan.Objetos;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlTypes;

namespace BriveVan.Componentes.Filtros
{
    public class CALTARIXFiltro_Solicitacao_Faturamento_searchLookUpEdit : UserControl
    {
        private IContainer components = null;
        private SimpleButton simpleButton_Todas;
        private SearchLookUpEdit searchLookUpEdit_Filtro;
        private GridView searchLookUpEdit1View;
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        private GridColumn gridColumn3;
        private GridColumn gridColumn4;

        #region Construtores

        public CALTARIXFiltro_Solicitacao_Faturamento_searchLookUpEdit()
        {
            InitializeComponent();

            // Pins the control's height to the inner edit's height, leaving only the width free;
            // with a 20-pixel edit, 361×75 becomes 361×20.
            this.Size = new Size(this.Size.Width, searchLookUpEdit_Filtro.Size.Height);
            // Reapplies the pin after each resize; reassigning an unchanged size raises no further
            // Resize, so the handler does not loop.
            this.Resize += (s, e) =>
            {
                this.Size = new Size(this.Size.Width, searchLookUpEdit_Filtro.Size.Height);
            };

            simpleButton_Todas.Click += (s, e) =>
            {
                // Clearing EditValue makes Solicitacao_Faturamento return null and shows the
                // NullText.
                searchLookUpEdit_Filtro.EditValue = null;
            };

            searchLookUpEdit_Filtro.CALTARIX_Ajustar_UI();
            // NullText is set after the shared UI adjustment, so the designer's fixed "[Todas]"
            // gives way to the localized text that matches CALTARIX_Permitir_Opcao_Todos.
            Ajustar_NullText();
        }

        #endregion Construtores

        #region Propriedades Públicas com acesso de escrita/leitura

        /// <summary>
        /// Backing flag read by Ajustar_NullText; it starts true to match DefaultValue(true).
        /// </summary>
        private bool myPermitir_Opcao_Todos = true;
        /// <summary>
        /// Indica se a opção [Todos] deverá ser exibida na seleção do controle.
        /// </summary>
        [Browsable(true), Description("Indica se o controle permitirá a opção [Todos] na seleção ou não."), Category("CALTARIX"), DefaultValue(true)]
        public bool CALTARIX_Permitir_Opcao_Todos
        {
            get
            {
                return myPermitir_Opcao_Todos;
            }
            set
            {
                myPermitir_Opcao_Todos = value;

                // Both branches refresh NullText and differ only in whether the clear button is
                // shown.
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

        /// <summary>
        /// Hidden serialization keeps the designer from writing this runtime-only value into form
        /// code.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public clsPedido_Venda_Solicitacao_Liberacao Solicitacao_Faturamento
        {
            get
            {
                // A null EditValue means no request is chosen; in design mode null is also
                // returned, so the designer never builds a session-bound object.
                if (searchLookUpEdit_Filtro.EditValue == null) { return null; }
                if (Util.DesignTimeHelper.IsInDesignMode(this) == false)
                {
                    // Each read builds a new object that carries only ID and
                    // GlobalUtil.Sessao.Sessao_Atual; its other fields stay unfilled.
                    return new clsPedido_Venda_Solicitacao_Liberacao(GlobalUtil.Sessao.Sessao_Atual) { ID = searchLookUpEdit_Filtro.EditValue.ToString() };
                }
                else
                {
                    return null;
                }
            }
            set
            {
                if (value == null)
                {
                    searchLookUpEdit_Filtro.EditValue = null; 
                }
                else
                {
                    // Only ID is stored; the edit finds the row to display by this value among the
                    // loaded rows.
                    searchLookUpEdit_Filtro.EditValue = value.ID;
                }
            }
        }
        /// <summary>
        /// Retorna/preenche o controle SearchLookUpEdit interno
        /// </summary>
        [Browsable(false), Description("Retorna o controle SearchLookUpEdit interno")]
        public SearchLookUpEdit CALTARIX_Controle_SearchLookUpEdit
        {
            get
            {
                return searchLookUpEdit_Filtro;
            }
        }

        /// <summary>
        /// The status flags are read only by CALTARIX_Carregar, so changing them after loading has
        /// no effect until it is called again.
        /// </summary>
        [Browsable(true), Description("Exibir solicitações no status PENDENTE"), Category("CALTARIX"), DefaultValue(true)]
        public bool CALTARIX_Exibir_Situacao_Pendente { get; set; } = true;

        [Browsable(true), Description("Exibir solicitações no status EM ANDAMENTO"), Category("CALTARIX"), DefaultValue(true)]
        public bool CALTARIX_Exibir_Situacao_Andamento { get; set; } = true;

        [Browsable(true), Description("Exibir solicitações no status LIBERADO"), Category("CALTARIX"), DefaultValue(true)]
        public bool CALTARIX_Exibir_Situacao_Liberado { get; set; } = true;

        [Browsable(true), Description("Exibir solicitações no status FATURADO"), Category("CALTARIX"), DefaultValue(true)]
        public bool CALTARIX_Exibir_Situacao_Cancelado { get; set; } = true;

        [Browsable(true), Description("Exibir solicitações no status FATURADO"), Category("CALTARIX"), DefaultValue(true)]
        public bool CALTARIX_Exibir_Situacao_Faturado { get; set; } = true;

        /// <summary>
        /// When set, its Pkey must be a GUID string, because CALTARIX_Carregar parses it with
        /// Guid.Parse, which throws FormatException otherwise. When null, requests of every sales
        /// order are listed.
        /// </summary>
        [Browsable(false), Description("Pedido de Venda específico filtrado")]
        public clsPedido_Venda CALTARIX_Filtrar_Pedido_de_Venda { get; set; }


        #endregion Propriedades Públicas com acesso de escrita/leitura

        #region Métodos Públicos

        /// <summary>
        /// Métoco para remover a seleção do controle e limpar os dados da tela.
        /// </summary>
        public void CALTARIX_Limpar()
        {
            searchLookUpEdit_Filtro.EditValue = null;
        }

        /// <summary>
        /// Método para realizar o carregamento da classe selecionada.
        /// </summary>
        /// <param name="objConexao">Conexão que será utilizada para executar a Stored Procedure.</param>
        public void CALTARIX_Carregar(ConexaoSqlClient objConexao)
        {

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_CALTARIXFiltro_Solicitacao_Faturamento_searchLookUpEdit_Carregar");
            // Each status flag is sent as a bit parameter, and all five default to true, so an
            // untouched control sends 1 for every status.
            objStored_Procedure.Adicionar_Parametro("@Situacao_Pendente", System.Data.SqlDbType.Bit, CALTARIX_Exibir_Situacao_Pendente, false);
            objStored_Procedure.Adicionar_Parametro("@Situacao_Andamento", System.Data.SqlDbType.Bit, CALTARIX_Exibir_Situacao_Andamento, false);
            objStored_Procedure.Adicionar_Parametro("@Situacao_Liberado", System.Data.SqlDbType.Bit, CALTARIX_Exibir_Situacao_Liberado, false);
            objStored_Procedure.Adicionar_Parametro("@Situacao_Cancelado", System.Data.SqlDbType.Bit, CALTARIX_Exibir_Situacao_Cancelado, false);
            objStored_Procedure.Adicionar_Parametro("@Situacao_Faturado", System.Data.SqlDbType.Bit, CALTARIX_Exibir_Situacao_Faturado, false);

            //Filtra soliciações do Pedido de venda em específico
            if (CALTARIX_Filtrar_Pedido_de_Venda != null)
            {
                // Parsing happens before the procedure runs, so a malformed Pkey stops the load
                // while the previous list is still bound.
                objStored_Procedure.Adicionar_Parametro("@solbp_selo_fkey", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse(CALTARIX_Filtrar_Pedido_de_Venda.Pkey), false);
            }
            else
            {
                // The parameter is always added, here as DBNull.Value, so the procedure receives
                // SQL NULL rather than a missing argument.
                objStored_Procedure.Adicionar_Parametro("@solbp_selo_fkey", System.Data.SqlDbType.UniqueIdentifier, System.DBNull.Value, false);
            }

            // Results land in objStored_Procedure.Retorno_DataSet, which is read below; if this
            // call throws, none of the binding steps run.
            objConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.Carregar_DataSet);

        
            searchLookUpEdit_Filtro.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            // Completo is shown in the closed editor even though no popup column displays it;
            // ValueMember ID makes EditValue the request ID that Solicitacao_Faturamento reads.
            searchLookUpEdit_Filtro.Properties.DisplayMember = "Completo";
            searchLookUpEdit_Filtro.Properties.ValueMember = "ID";
            Ajustar_NullText();
            // Only the first result table is bound; the data source is swapped last, after the
            // members and NullText are set.
            searchLookUpEdit_Filtro.Properties.DataSource = objStored_Procedure.Retorno_DataSet.Tables[0];
        }

        #endregion Métodos Públicos

        #region Métodos Privados

        /// <summary>
        /// Chooses the empty-state text from myPermitir_Opcao_Todos: the shared resource label when
        /// clearing is allowed, and this control's own no-selection text otherwise.
        /// </summary>
        private void Ajustar_NullText()
        {
            if (myPermitir_Opcao_Todos == true)
            {
                searchLookUpEdit_Filtro.Properties.NullText = CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00020;
            }
            else
            {
                searchLookUpEdit_Filtro.Properties.NullText = Idioma.CALTARIXFiltro_Solicitacao_Faturamento_searchLookUpEdit_NoSel;
            }
        }

        #endregion Métodos Privados

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the button is docked right and the edit docked top. The popup has four
        /// visible columns and an auto-filter row for typing per-column filters. The "[Todas]"
        /// NullText is overwritten in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.simpleButton_Todas = new SimpleButton();
            this.searchLookUpEdit_Filtro = new SearchLookUpEdit();
            this.searchLookUpEdit1View = new GridView();
            this.gridColumn1 = new GridColumn();
            this.gridColumn2 = new GridColumn();
            this.gridColumn3 = new GridColumn();
            this.gridColumn4 = new GridColumn();
            ((ISupportInitialize)(this.searchLookUpEdit_Filtro.Properties)).BeginInit();
            ((ISupportInitialize)(this.searchLookUpEdit1View)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButton_Todas
            // 
            this.simpleButton_Todas.Dock = DockStyle.Right;
            this.simpleButton_Todas.Location = new Point(311, 0);
            this.simpleButton_Todas.Margin = new Padding(2);
            this.simpleButton_Todas.Name = "simpleButton_Todas";
            this.simpleButton_Todas.Size = new Size(50, 75);
            this.simpleButton_Todas.TabIndex = 1;
            this.simpleButton_Todas.Text = "Todas";
            // 
            // searchLookUpEdit_Filtro
            // 
            this.searchLookUpEdit_Filtro.Dock = DockStyle.Top;
            this.searchLookUpEdit_Filtro.Location = new Point(0, 0);
            this.searchLookUpEdit_Filtro.Margin = new Padding(2);
            this.searchLookUpEdit_Filtro.Name = "searchLookUpEdit_Filtro";
            this.searchLookUpEdit_Filtro.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.searchLookUpEdit_Filtro.Properties.NullText = "[Todas]";
            this.searchLookUpEdit_Filtro.Properties.PopupView = this.searchLookUpEdit1View;
            this.searchLookUpEdit_Filtro.Size = new Size(311, 20);
            this.searchLookUpEdit_Filtro.TabIndex = 2;
            // 
            // searchLookUpEdit1View
            // 
            this.searchLookUpEdit1View.Columns.AddRange(new GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4});
            this.searchLookUpEdit1View.FocusRectStyle = DrawFocusRectStyle.RowFocus;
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
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Emissão";
            this.gridColumn2.FieldName = "solbp_data_solicitacao";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Pedido";
            this.gridColumn3.FieldName = "selo_docu_numb";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Situação";
            this.gridColumn4.FieldName = "Situacao";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            // 
            // CALTARIXFiltro_Solicitacao_Faturamento_searchLookUpEdit
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.searchLookUpEdit_Filtro);
            this.Controls.Add(this.simpleButton_Todas);
            this.Margin = new Padding(2);
            this.Name = "CALTARIXFiltro_Solicitacao_Faturamento_searchLookUpEdit";
            this.Size = new Size(361, 75);
            ((ISupportInitialize)(this.searchLookUpEdit_Filtro.Properties)).EndInit();
            ((ISupportInitialize)(this.searchLookUpEdit1View)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
