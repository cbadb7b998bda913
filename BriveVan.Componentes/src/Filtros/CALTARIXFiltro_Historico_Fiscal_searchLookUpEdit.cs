/*
 * Lets the user pick a historico fiscal record from a DevExpress SearchLookUpEdit filled from the
 * Historicos_Fiscais table. CALTARIX_Carregar builds a SELECT, adding one condition per
 * document-type flag from the eObr_Hifs settings, loads it through the given connection and binds
 * the first table with Nome shown and hifs_id as the value. An EditValueChanged handler caches the
 * chosen row's name, description and ID; CALTARIX_Historico returns the cached description, while
 * CALTARIX_Historico_ID converts EditValue directly. The Load handler pins the control's height to
 * the editor's and applies grid appearance settings through ExtGridView.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Idiomas;
using BriveVan.Componentes.Util;
using static BriveVan.Global.GlobalUtil;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan.Componentes.Filtros
{
    public class CALTARIXFiltro_Historico_Fiscal_searchLookUpEdit : System.Windows.Forms.UserControl
    {
        public CALTARIXFiltro_Historico_Fiscal_searchLookUpEdit()
        {
            InitializeComponent();

            // Registered in the constructor, so it is already active when CALTARIX_Carregar sets
            // EditValue. A null value clears the cached description and ID; the cached name is
            // left as it was.
            this.searchLookUpEdit_Historico.EditValueChanged += (s, e) =>
            {
                SearchLookUpEdit SLU = s as SearchLookUpEdit;

                if (SLU.EditValue == null)
                {
                    myHifs_desc = string.Empty;
                    myHifs_ID = int.MinValue;
                }
                else
                {
                    // If the selected row is not a DataRowView, the cache keeps its previous
                    // values.
                    System.Data.DataRowView drw = SLU.GetSelectedDataRow() as System.Data.DataRowView;
                    if (drw != null)
                    {
                        myHifs_nome = drw["Nome"].ToString();
                        myHifs_desc = drw["hifs_desc"].ToString();
                        // A DBNull in hifs_id would make Convert.ToInt32 throw here.
                        myHifs_ID = Convert.ToInt32(drw["hifs_id"]);
                    }
                }
            };
        }
        public DevExpress.XtraEditors.SearchLookUpEdit Controle_SearchLookUpEdit { get { return this.searchLookUpEdit_Historico; } }

        [Browsable(false)]
        public string CALTARIX_Historico
        {
            // Returns the cached hifs_desc, not the displayed Nome; null when nothing is selected
            // or in design mode.
            get
            {
                if (this.searchLookUpEdit_Historico.EditValue == null)
                {
                    return null;
                }
                if (DesignTimeHelper.IsInDesignMode(this))
                {
                    return null;
                }
                return myHifs_desc;
            }
        }
        private string myHifs_nome = string.Empty;
        private string myHifs_desc = string.Empty;

        /// <summary>
        /// int.MinValue means no selection. EditValue is converted here instead of using the cached
        /// ID, so a string value also works.
        /// </summary>
        [Browsable(false)]
        public int CALTARIX_Historico_ID
        {
            get
            {
                if (this.searchLookUpEdit_Historico.EditValue == null)
                {
                    return int.MinValue;
                }
                if (DesignTimeHelper.IsInDesignMode(this))
                {
                    return int.MinValue;
                }
                return Convert.ToInt32(this.searchLookUpEdit_Historico.EditValue);
            }
        }

        [Browsable(false), Category("CALTARIX"), Description("Mantém o componente como Somente Leitura.")]
        public bool CALTARIX_ReadOnly
        {
            get { return this.searchLookUpEdit_Historico.ReadOnly; }
            set { this.searchLookUpEdit_Historico.ReadOnly = value; }
        }

        private bool myCALTARIX_Permitir_Opcao_Todos = true;

        private int myHifs_ID = int.MinValue;

        /// <summary>
        /// Sizing and view settings are applied on Load, and the resize handler keeps the height
        /// equal to the editor's afterwards, so only the width follows the layout.
        /// </summary>
        private void CALTARIXFiltro_Historico_Fiscal_Load(object sender, EventArgs e)
        {
            this.Size = new System.Drawing.Size(this.Size.Width, this.searchLookUpEdit_Historico.Size.Height);
            this.Resize += (s, ee) =>
            {
                this.Size = new System.Drawing.Size(this.Size.Width, this.searchLookUpEdit_Historico.Size.Height);
            };

            // Read-only grid with the search panel shown and focus on selection; no auto filter
            // row, footer, group panel, row indicator or selection checkboxes; zebra rows with
            // horizontal lines only.
            ExtGridView.GridView_Atributos oGridView_Atributo = new ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true,
            };
            ExtGridView.CALTARIX_Ajustar_UI(this.searchLookUpEdit_Historico.Properties.View, oGridView_Atributo);//Aplica as regras na funcionalidade GridView
        }
        /// <summary>
        /// Every flag is Indiferente, so no hifs_show_* condition is added and only the code and
        /// description filters apply.
        /// </summary>
        public void CALTARIX_Carregar(ConexaoSqlClient objConexao)
        {
            CALTARIX_Carregar(objConexao, Filtros.eObr_Hifs.Indiferente,
                Filtros.eObr_Hifs.Indiferente,
                Filtros.eObr_Hifs.Indiferente,
                Filtros.eObr_Hifs.Indiferente,
                Filtros.eObr_Hifs.Indiferente);
        }
        /// <summary>
        /// filtros must not be null; a new Filtros with no property set loads the same list as the
        /// connection-only overload.
        /// </summary>
        public void CALTARIX_Carregar(ConexaoSqlClient objConexao, Filtros filtros)
        {
            CALTARIX_Carregar(objConexao, filtros.Ordem_de_Servico,
            filtros.Orcamento,
            filtros.Pedido_de_Venda,
            filtros.Nota_Fiscal,
            filtros.Pedido_de_Compra);
        }
        /// <summary>
        /// Each flag maps to one hifs_show_* column: Obrigatorio adds = 1, Proibido adds = 0,
        /// Indiferente adds nothing. For example, Nota_Fiscal = Obrigatorio and Pedido_de_Compra =
        /// Proibido with the rest Indiferente appends AND hifs_show_nf = 1 AND hifs_show_pc = 0
        /// before ORDER BY hifs_code.
        /// </summary>
        public void CALTARIX_Carregar(ConexaoSqlClient objConexao,
            Filtros.eObr_Hifs Ordem_de_Servico,
            Filtros.eObr_Hifs Orcamento,
            Filtros.eObr_Hifs Pedido_de_Venda,
            Filtros.eObr_Hifs Nota_Fiscal,
            Filtros.eObr_Hifs Pedido_de_Compra)
        {
            StringBuilder myQuery = new StringBuilder();
            DataSet myDataSet = new DataSet();

            // Nome falls back to hifs_desc only when hifs_nome trims to an empty string; the
            // comparison is not true for NULL, so a NULL hifs_nome gives a NULL Nome.
            myQuery.Append("SELECT hifs_id, hifs_code, CASE WHEN RTRIM(LTRIM(hifs_nome)) = '' THEN hifs_desc ELSE hifs_nome END AS Nome, hifs_desc ");
            myQuery.Append("FROM Historicos_Fiscais ");
            // Rows with a blank or NULL code, or a NULL or empty description, are left out; a
            // description of only spaces is not trimmed and passes.
            myQuery.Append("WHERE RTRIM(LTRIM(ISNULL(hifs_code, ''))) <> '' AND ISNULL(hifs_desc, '') <> '' ");

            if (Ordem_de_Servico == Filtros.eObr_Hifs.Obrigatorio)
            {
                myQuery.Append("AND hifs_show_os = 1 ");
            }
            else if (Ordem_de_Servico == Filtros.eObr_Hifs.Proibido)
            {
                myQuery.Append("AND hifs_show_os = 0 ");
            }
            if (Orcamento == Filtros.eObr_Hifs.Obrigatorio)
            {
                myQuery.Append("AND hifs_show_orc = 1 ");
            }
            else if (Orcamento == Filtros.eObr_Hifs.Proibido)
            {
                myQuery.Append("AND hifs_show_orc = 0 ");
            }
            if (Pedido_de_Venda == Filtros.eObr_Hifs.Obrigatorio)
            {
                myQuery.Append("AND hifs_show_pv = 1 ");
            }
            else if (Pedido_de_Venda == Filtros.eObr_Hifs.Proibido)
            {
                myQuery.Append("AND hifs_show_pv = 0 ");
            }
            if (Nota_Fiscal == Filtros.eObr_Hifs.Obrigatorio)
            {
                myQuery.Append("AND hifs_show_nf = 1 ");
            }
            else if (Nota_Fiscal == Filtros.eObr_Hifs.Proibido)
            {
                myQuery.Append("AND hifs_show_nf = 0 ");
            }
            if (Pedido_de_Compra == Filtros.eObr_Hifs.Obrigatorio)
            {
                myQuery.Append("AND hifs_show_pc = 1 ");
            }
            else if (Pedido_de_Compra == Filtros.eObr_Hifs.Proibido)
            {
                myQuery.Append("AND hifs_show_pc = 0 ");
            }

            myQuery.Append("ORDER BY hifs_code");

            myDataSet = objConexao.Carregar_DataSet(myQuery.ToString());

            // Both names must be columns of the SELECT: Nome is shown in the editor and hifs_id
            // becomes EditValue.
            this.searchLookUpEdit_Historico.Properties.DisplayMember = "Nome";
            this.searchLookUpEdit_Historico.Properties.ValueMember = "hifs_id";
            this.searchLookUpEdit_Historico.Properties.DataSource = myDataSet.Tables[0];

            // With exactly one row it is selected automatically and the cache is filled straight
            // from that row; with zero or several rows EditValue is not set here.
            if (myDataSet.Tables[0].Rows.Count == 1)
            {
                this.searchLookUpEdit_Historico.EditValue = myDataSet.Tables[0].Rows[0]["hifs_id"];
                myHifs_nome = myDataSet.Tables[0].Rows[0]["Nome"].ToString();
                myHifs_desc = myDataSet.Tables[0].Rows[0]["hifs_desc"].ToString();
                myHifs_ID = Convert.ToInt32(myDataSet.Tables[0].Rows[0]["hifs_id"]);
            }
        }

        /// <summary>
        /// When a value was set, clearing it raises the change handler, which resets the cached
        /// description and ID.
        /// </summary>
        public void CALTARIX_Limpar()
        {
            searchLookUpEdit_Historico.EditValue = null;
        }

        /// <summary>
        /// Display rules per document type for CALTARIX_Carregar; each property starts as
        /// Indiferente because that member has the value 0.
        /// </summary>
        public class Filtros
        {
            public enum eObr_Hifs { Obrigatorio = 1, Indiferente = 0, Proibido = -1 }

            public eObr_Hifs Ordem_de_Servico { get; set; }
            public eObr_Hifs Orcamento { get; set; }
            public eObr_Hifs Pedido_de_Venda { get; set; }
            public eObr_Hifs Nota_Fiscal { get; set; }
            public eObr_Hifs Pedido_de_Compra { get; set; }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Its popup view has columns bound to Nome, hifs_id and hifs_desc, which must match the
        /// query's column names.
        /// </summary>
        private SearchLookUpEdit searchLookUpEdit_Historico;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CALTARIXFiltro_Historico_Fiscal_searchLookUpEdit));
            this.searchLookUpEdit_Historico = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Historico.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).BeginInit();
            this.SuspendLayout();
            // 
            // searchLookUpEdit_Historico
            // 
            resources.ApplyResources(this.searchLookUpEdit_Historico, "searchLookUpEdit_Historico");
            this.searchLookUpEdit_Historico.Name = "searchLookUpEdit_Historico";
            this.searchLookUpEdit_Historico.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("searchLookUpEdit_Historico.Properties.Buttons"))))});
            this.searchLookUpEdit_Historico.Properties.NullText = resources.GetString("searchLookUpEdit_Historico.Properties.NullText");
            this.searchLookUpEdit_Historico.Properties.PopupView = this.searchLookUpEdit1View;
            // 
            // searchLookUpEdit1View
            // 
            this.searchLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3});
            this.searchLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.searchLookUpEdit1View.Name = "searchLookUpEdit1View";
            this.searchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.searchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn1
            // 
            resources.ApplyResources(this.gridColumn1, "gridColumn1");
            this.gridColumn1.FieldName = "Nome";
            this.gridColumn1.Name = "gridColumn1";
            // 
            // gridColumn2
            // 
            resources.ApplyResources(this.gridColumn2, "gridColumn2");
            this.gridColumn2.FieldName = "hifs_id";
            this.gridColumn2.Name = "gridColumn2";
            // 
            // gridColumn3
            // 
            resources.ApplyResources(this.gridColumn3, "gridColumn3");
            this.gridColumn3.FieldName = "hifs_desc";
            this.gridColumn3.Name = "gridColumn3";
            // 
            // CALTARIXFiltro_Historico_Fiscal_searchLookUpEdit
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.searchLookUpEdit_Historico);
            this.Name = "CALTARIXFiltro_Historico_Fiscal_searchLookUpEdit";
            this.Load += new System.EventHandler(this.CALTARIXFiltro_Historico_Fiscal_Load);
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Historico.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
