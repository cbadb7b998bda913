/*
 * Provides a warehouse filter made of a search lookup editor that lists rows from Almoxarifados
 * and a button that clears the choice. A host calls CALTARIX_Carregar with a connection to fill
 * the list. It can constrain six warehouse flags, and the query also keeps only warehouses the
 * logged-in user may see. The selection lives only in the editor's EditValue, a string key, which
 * the Almoxarifado property wraps in a clsAlmoxarifado on read and writes back from Pkey on set.
 * An empty EditValue shows NullText, which CALTARIX_Permitir_Opcao_Todos switches between an all
 * label and a none-selected label, together with the button's visibility.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BriveVan.Consultas.Filtros
{
    public class uscFiltro_Almoxarifado_searchLookUpEdit : UserControl
    {
        private DevExpress.XtraEditors.SimpleButton simpleButton_Todas;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit_Almoxarifado;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private System.ComponentModel.IContainer components = null;

        private bool myCALTARIX_Permitir_Opcao_Todos = true;

        /// <summary>
        /// Exposes the inner editor so host forms can reach its events and properties directly,
        /// since this control raises no change event of its own.
        /// </summary>
        public DevExpress.XtraEditors.SearchLookUpEdit Controle_SearchLookUpEdit
        {
            get { return this.searchLookUpEdit_Almoxarifado; }
        }

        [Browsable(true), Description("Indica se o controle permitirá a opção [Todos] na seleção ou não."), Category("CALTARIX")]
        public bool CALTARIX_Permitir_Opcao_Todos
        {
            get
            {
                return myCALTARIX_Permitir_Opcao_Todos;
            }
            set
            {
                myCALTARIX_Permitir_Opcao_Todos = value;
                if (myCALTARIX_Permitir_Opcao_Todos == true)
                {
                    this.searchLookUpEdit_Almoxarifado.Properties.NullText = "[Todos]";
                    // Changing this property always clears the current selection so the new
                    // NullText is shown.
                    this.searchLookUpEdit_Almoxarifado.EditValue = null;
                    this.simpleButton_Todas.Visible = true;
                }
                else
                {
                    this.searchLookUpEdit_Almoxarifado.Properties.NullText = "[Nenhum Almoxarifado Selecionado]";
                    this.searchLookUpEdit_Almoxarifado.EditValue = null;
                    this.simpleButton_Todas.Visible = false;
                }
            }
        }

        /// <summary>
        /// Hidden from the property grid because reading it needs a session. Each read builds a new
        /// clsAlmoxarifado with only Pkey set by this code, so two reads return two distinct
        /// objects.
        /// </summary>
        [Browsable(false)]
        public Objetos.clsAlmoxarifado Almoxarifado
        {
            get
            {
                if (this.searchLookUpEdit_Almoxarifado.EditValue == null)
                {
                    return null;
                }
                else
                {
                    // In the designer no session exists, so no clsAlmoxarifado is built there.
                    if (!this.DesignMode)
                    {
                        Objetos.clsAlmoxarifado objAlmoxarifado = new Objetos.clsAlmoxarifado(Util.Sessao.Sessao_Atual);
                        // EditValue holds the text produced by the CAST in the query, so a key 15
                        // arrives here as "15" and Pkey receives that same string.
                        objAlmoxarifado.Pkey = this.searchLookUpEdit_Almoxarifado.EditValue.ToString();
                        return objAlmoxarifado;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            // Only Pkey is written to the editor. Its description can appear only once
            // CALTARIX_Carregar has bound rows that contain that key.
            set
            {
                if (value == null)
                    this.searchLookUpEdit_Almoxarifado.EditValue = null;
                else
                    this.searchLookUpEdit_Almoxarifado.EditValue = value.Pkey;
            }
        }

        public uscFiltro_Almoxarifado_searchLookUpEdit()
        {
            InitializeComponent();
        }

        private void uscFiltro_Filial_Load(object sender, EventArgs e)
        {
            // The control's height always follows the editor's height, and the Resize handler
            // keeps it that way.
            this.Size = new Size(this.Size.Width, this.searchLookUpEdit_Almoxarifado.Size.Height);
            this.Resize += uscFiltro_Filial_Resize;
        }

        /// <summary>
        /// Setting Size here does not loop: the nested call finds the height already equal to the
        /// editor's, so nothing changes a second time.
        /// </summary>
        private void uscFiltro_Filial_Resize(object sender, EventArgs e)
        {
            this.Size = new Size(this.Size.Width, this.searchLookUpEdit_Almoxarifado.Size.Height);
        }

        private void simpleButton_Todas_Click(object sender, EventArgs e)
        {
            CALTARIX_Limpar();
        }

        /// <summary>
        /// Indiferente means no condition on that flag, so this overload lists every warehouse the user
        /// may access.
        /// </summary>
        public void CALTARIX_Carregar(CALTARIX.ConexaoSqlClient objConexao)
        {
            CALTARIX_Carregar(objConexao, Objetos.clsAlmoxarifado.eObr_Almx.Indiferente, Objetos.clsAlmoxarifado.eObr_Almx.Indiferente, Objetos.clsAlmoxarifado.eObr_Almx.Indiferente, Objetos.clsAlmoxarifado.eObr_Almx.Indiferente, Objetos.clsAlmoxarifado.eObr_Almx.Indiferente, Objetos.clsAlmoxarifado.eObr_Almx.Indiferente);
        }

        /// <summary>
        /// Each eObr_Almx argument controls one flag column. For example, Vendas = Obrigatorio and
        /// Consumo = Proibido, with the rest Indiferente, gives WHERE almx_venda = 1 AND
        /// almx_consumo = 0 AND (visibility group) ORDER BY almx_desc.
        /// </summary>
        public void CALTARIX_Carregar(CALTARIX.ConexaoSqlClient objConexao, Objetos.clsAlmoxarifado.eObr_Almx Vendas, Objetos.clsAlmoxarifado.eObr_Almx Recebimento, Objetos.clsAlmoxarifado.eObr_Almx WIP, Objetos.clsAlmoxarifado.eObr_Almx Terceiros, Objetos.clsAlmoxarifado.eObr_Almx Quarentena, Objetos.clsAlmoxarifado.eObr_Almx Consumo)
        {
            System.Text.StringBuilder sbSQL = new System.Text.StringBuilder();
            DataSet ds = new DataSet();

            // almx_pkey is cast to text so the editor's value is a string. This matches the
            // ToString used for the auto-selection below and for Pkey in the getter.
            sbSQL.Append("SELECT CAST(almx_pkey AS VARCHAR(MAX)) AS almx_pkey, almx_desc ");
            sbSQL.Append("FROM Almoxarifados ");
            sbSQL.Append("WHERE ");

            // Obrigatorio requires the flag to be 1, Proibido requires 0, and any other value adds no
            // condition.
            if (Vendas == Objetos.clsAlmoxarifado.eObr_Almx.Obrigatorio)
                sbSQL.Append("almx_venda = 1 AND ");
            else if (Vendas == Objetos.clsAlmoxarifado.eObr_Almx.Proibido)
                sbSQL.Append("almx_venda = 0 AND ");

            if (Recebimento == Objetos.clsAlmoxarifado.eObr_Almx.Obrigatorio)
                sbSQL.Append("almx_recebimento = 1 AND ");
            else if (Recebimento == Objetos.clsAlmoxarifado.eObr_Almx.Proibido)
                sbSQL.Append("almx_recebimento = 0 AND ");

            if (WIP == Objetos.clsAlmoxarifado.eObr_Almx.Obrigatorio)
                sbSQL.Append("almx_wip = 1 AND ");
            else if (WIP == Objetos.clsAlmoxarifado.eObr_Almx.Proibido)
                sbSQL.Append("almx_wip = 0 AND ");

            if (Terceiros == Objetos.clsAlmoxarifado.eObr_Almx.Obrigatorio)
                sbSQL.Append("almx_terceiros = 1 AND ");
            else if (Terceiros == Objetos.clsAlmoxarifado.eObr_Almx.Proibido)
                sbSQL.Append("almx_terceiros = 0 AND ");

            if (Quarentena == Objetos.clsAlmoxarifado.eObr_Almx.Obrigatorio)
                sbSQL.Append("almx_quarentena = 1 AND ");
            else if (Quarentena == Objetos.clsAlmoxarifado.eObr_Almx.Proibido)
                sbSQL.Append("almx_quarentena = 0 AND ");

            if (Consumo == Objetos.clsAlmoxarifado.eObr_Almx.Obrigatorio)
                sbSQL.Append("almx_consumo = 1 AND ");
            else if (Consumo == Objetos.clsAlmoxarifado.eObr_Almx.Proibido)
                sbSQL.Append("almx_consumo = 0 AND ");

            // Every optional filter above ends in "AND ", so this group always completes the
            // WHERE. When every flag is Indiferente, the WHERE holds only this group.
            sbSQL.Append("(");
            // A warehouse with no rows in Almoxarifados_Usuario is visible to every user.
            sbSQL.Append("    (SELECT COUNT(0) FROM Almoxarifados_Usuario WHERE almus_almx_fkey = almx_pkey) = 0");
            // Otherwise the warehouse is visible only when the logged-in user is listed for it.
            // Prefixing "" turns a null ID into an empty string, and single quotes are doubled for
            // the SQL literal.
            sbSQL.AppendFormat("    OR (SELECT COUNT(0) FROM Almoxarifados_Usuario WHERE almus_almx_fkey = almx_pkey AND almus_cuse_fkey = '{0}') > 0", ("" + Util.Logon.Usuario_Logado.ID).Replace("'", "''"));
            sbSQL.Append(") ");

            sbSQL.Append("ORDER BY almx_desc");

            // The first table of the result feeds the editor. DisplayMember and ValueMember name
            // the two columns the SELECT produces.
            ds = objConexao.Carregar_DataSet(sbSQL.ToString());
            this.searchLookUpEdit_Almoxarifado.Properties.DisplayMember = "almx_desc";
            this.searchLookUpEdit_Almoxarifado.Properties.ValueMember = "almx_pkey";
            this.searchLookUpEdit_Almoxarifado.Properties.DataSource = ds.Tables[0];

            // With exactly one accessible warehouse it is preselected. With zero or several rows
            // the current EditValue is left unchanged.
            if (ds.Tables[0].Rows.Count == 1)
                this.searchLookUpEdit_Almoxarifado.EditValue = ds.Tables[0].Rows[0]["almx_pkey"].ToString();
        }

        /// <summary>
        /// Sets the null value that the Almoxarifado getter reports as null. The editor then shows
        /// whichever NullText CALTARIX_Permitir_Opcao_Todos last set.
        /// </summary>
        public void CALTARIX_Limpar()
        {
            this.searchLookUpEdit_Almoxarifado.EditValue = null;
        }

        /// <summary>
        /// components is only non-null when container-owned items exist, hence the check before
        /// disposing it.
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
        /// WinForms docks the last-added control first. The button, added second, takes the right
        /// 72 pixels, and the editor then docks Top in the remaining width: 289 + 72 = 361, the
        /// control's width. The designer height of 75 is shrunk to the editor's height at Load, and
        /// the Right-docked button follows it.
        /// </summary>
        private void InitializeComponent()
        {
            this.simpleButton_Todas = new DevExpress.XtraEditors.SimpleButton();
            this.searchLookUpEdit_Almoxarifado = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Almoxarifado.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButton_Todas
            // 
            this.simpleButton_Todas.Dock = System.Windows.Forms.DockStyle.Right;
            this.simpleButton_Todas.Location = new System.Drawing.Point(289, 0);
            this.simpleButton_Todas.Margin = new System.Windows.Forms.Padding(2);
            this.simpleButton_Todas.Name = "simpleButton_Todas";
            this.simpleButton_Todas.Size = new System.Drawing.Size(72, 75);
            this.simpleButton_Todas.TabIndex = 1;
            this.simpleButton_Todas.Text = "Todos";
            this.simpleButton_Todas.Click += new System.EventHandler(this.simpleButton_Todas_Click);
            // 
            // searchLookUpEdit_Almoxarifado
            // 
            this.searchLookUpEdit_Almoxarifado.Dock = System.Windows.Forms.DockStyle.Top;
            this.searchLookUpEdit_Almoxarifado.EditValue = null;
            this.searchLookUpEdit_Almoxarifado.Location = new System.Drawing.Point(0, 0);
            this.searchLookUpEdit_Almoxarifado.Margin = new System.Windows.Forms.Padding(2);
            this.searchLookUpEdit_Almoxarifado.Name = "searchLookUpEdit_Almoxarifado";
            this.searchLookUpEdit_Almoxarifado.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.searchLookUpEdit_Almoxarifado.Properties.NullText = "[Todos]";
            this.searchLookUpEdit_Almoxarifado.Properties.View = this.searchLookUpEdit1View;
            this.searchLookUpEdit_Almoxarifado.Size = new System.Drawing.Size(289, 20);
            this.searchLookUpEdit_Almoxarifado.TabIndex = 2;
            // 
            // searchLookUpEdit1View
            // 
            this.searchLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1});
            this.searchLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.searchLookUpEdit1View.Name = "searchLookUpEdit1View";
            this.searchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.searchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Almoxarifado";
            this.gridColumn1.FieldName = "almx_desc";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            // 
            // uscFiltro_Almoxarifado_searchLookUpEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.searchLookUpEdit_Almoxarifado);
            this.Controls.Add(this.simpleButton_Todas);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "uscFiltro_Almoxarifado_searchLookUpEdit";
            this.Size = new System.Drawing.Size(361, 75);
            this.Load += new System.EventHandler(this.uscFiltro_Filial_Load);
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Almoxarifado.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
