/*
 * Filter panel for the collection-file grid: it places an account lookup, a date period and a
 * three-way type choice inside a navigation container, and turns their current values into a
 * stored-procedure call. Carregar fills the account lookup, Limpar_Filtros restores defaults, and
 * Montar_Stored_Procedure reads the fields through the public properties. The myAjustando_Campos
 * flag is shared by Carregar, Limpar_Filtros and Avisar_Filtro_Alterado, so only edits not made by
 * those methods raise CALTARIX_Filtro_Alterado.
 */
using CALTARIX;
using BriveVan;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using System;
using System.Data;

namespace BriveVan.Financeiro.CNAB
{
    public class uscArquivos_Cobranca_Filtro : XtraUserControl
    {
        /// <summary>
        /// True while code itself sets the fields, so Avisar_Filtro_Alterado stays quiet and only
        /// user edits raise CALTARIX_Filtro_Alterado.
        /// </summary>
        private bool myAjustando_Campos;

        // Container
        private System.ComponentModel.IContainer components = null;
        private Componentes.CALTARIXMenu_Navegacao_Filtro_Container caltarixMenu_Navegacao_Filtro_Container_Principal;
        private LayoutControl layoutControl_Principal;
        private LayoutControlGroup Root;

        private Componentes.Filtros.CALTARIXFiltro_Conta_Corrente_searchLookUpEdit caltarixFiltro_Conta_Corrente;
        private Componentes.CALTARIXPeriodo.CALTARIXPeriodo caltarixPeriodo;
        private RadioGroup radioGroup_Tipo;

        private LayoutControlItem layoutControlItem_Conta;
        private LayoutControlItem layoutControlItem_Tipo;
        private EmptySpaceItem emptySpaceItem_Direita;
        private LayoutControlGroup layoutControlGroup_Periodo;
        private LayoutControlItem layoutControlItem_Periodo;
        private LayoutControlGroup layoutControlGroup_Tipo;

        // Eventos
        public event EventHandler<EventArgs> CALTARIX_Atualizar_Grid;
        /// <summary>
        /// Raised only through Avisar_Filtro_Alterado, with this control as sender and
        /// EventArgs.Empty.
        /// </summary>
        public event EventHandler<EventArgs> CALTARIX_Filtro_Alterado;

        /// <summary>
        /// Null when the lookup holds no account.
        /// </summary>
        public int? Conta_Bancaria_ID
        {
            get
            {
                clsConta_Bancaria _Conta = this.caltarixFiltro_Conta_Corrente.Conta_Bancaria;
                return _Conta?.ID;
            }
        }

        /// <summary>
        /// Returned exactly as the period control holds it, time part included; Limpar_Filtros
        /// assigns DateTime.Today, a midnight value, to the final date.
        /// </summary>
        public DateTime Data_Inicial
        {
            get { return this.caltarixPeriodo.CALTARIX_Data_Inicial; }
        }

        public DateTime Data_Final
        {
            get { return this.caltarixPeriodo.CALTARIX_Data_Final; }
        }

        public string Tipo
        {
            // Falls back to "A", the same default as the designer and Limpar_Filtros, so the query
            // always gets one of "A", "E" or "R".
            get { return this.radioGroup_Tipo.EditValue?.ToString() ?? "A"; }
        }

        /// <summary>
        /// InitializeComponent must run first, because the subscriptions below use controls it
        /// creates.
        /// </summary>
        public uscArquivos_Cobranca_Filtro()
        {
            this.InitializeComponent();

            // Fills its parent, matching the inner container, which is also docked to fill.
            this.Dock = System.Windows.Forms.DockStyle.Fill;

            // Re-raised with this control as sender, so handlers see the filter rather than the
            // inner menu.
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid +=
                delegate (object s, EventArgs e) { this.CALTARIX_Atualizar_Grid?.Invoke(this, e); };

            // A clear from the container only resets the fields; it does not re-raise
            // CALTARIX_Atualizar_Grid, and the muting in Limpar_Filtros keeps it from raising
            // CALTARIX_Filtro_Alterado.
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros +=
                delegate (object s, EventArgs e) { this.Limpar_Filtros(); };

            // Only the account and the type raise CALTARIX_Filtro_Alterado; period changes are not
            // wired here.
            this.caltarixFiltro_Conta_Corrente.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged +=
                delegate (object s, EventArgs e) { this.Avisar_Filtro_Alterado(); };

            this.radioGroup_Tipo.EditValueChanged +=
                delegate (object s, EventArgs e) { this.Avisar_Filtro_Alterado(); };
        }

        private void Avisar_Filtro_Alterado()
        {
            // Any change made while Carregar or Limpar_Filtros runs is dropped here rather than
            // queued.
            if (this.myAjustando_Campos) return;
            this.CALTARIX_Filtro_Alterado?.Invoke(this, EventArgs.Empty);
        }

        public void Carregar()
        {
            ConexaoSqlClient _ConexaoSqlClient = null;

            try
            {
                // Set before loading the accounts so that filling the lookup does not raise
                // CALTARIX_Filtro_Alterado.
                this.myAjustando_Campos = true;

                // A new connection is built on each call, using the logon's connection string.
                _ConexaoSqlClient = new ConexaoSqlClient(Util.Logon.String_Conexao);
                this.caltarixFiltro_Conta_Corrente.CALTARIX_Carregar(_ConexaoSqlClient, Componentes.Filtros.CALTARIXFiltro_Conta_Corrente_searchLookUpEdit.eTipo_Conta.Corrente, null);
            }
            finally
            {
                // Reset in finally so an exception while loading does not leave change
                // notifications muted for good.
                this.myAjustando_Campos = false;
                // Fechar is skipped when the constructor failed, leaving the variable null, or
                // when the connection is not open.
                if (_ConexaoSqlClient != null && _ConexaoSqlClient.Estado_Conexao == ConnectionState.Open)
                {
                    _ConexaoSqlClient.Fechar();
                }
            }
        }

        public void Limpar_Filtros()
        {
            try
            {
                // Muted here too, so one clear raises no CALTARIX_Filtro_Alterado events at all.
                this.myAjustando_Campos = true;

                this.caltarixFiltro_Conta_Corrente.CALTARIX_Limpar();
                this.radioGroup_Tipo.EditValue = "A";

                // Marks the period as filled before the dates are assigned.
                this.caltarixPeriodo.CALTARIX_Data_Preenchida = true;
                // Today minus 30 days through today spans 31 calendar days.
                this.caltarixPeriodo.CALTARIX_Data_Inicial = DateTime.Today.AddDays(-30);
                this.caltarixPeriodo.CALTARIX_Data_Final = DateTime.Today;
            }
            finally
            {
                this.myAjustando_Campos = false;
            }
        }

        public Stored_Procedure Montar_Stored_Procedure()
        {
            // Parameters are added in this order: both dates, the account, then the type.
            Stored_Procedure _Stored_Procedure = new Stored_Procedure("sp_frmArquivos_Cobranca_Atualizar_Grid");

            // No parameter here is flagged as optional; the date values include whatever time part
            // the period control holds.
            _Stored_Procedure.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, this.Data_Inicial, false);
            _Stored_Procedure.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, this.Data_Final, false);

            // The parameter is always added, as DBNull when no account is chosen, so the procedure
            // gets the same parameter list either way.
            if (!this.Conta_Bancaria_ID.HasValue)
            {
                _Stored_Procedure.Adicionar_Parametro("@bacc_id", SqlDbType.Int, DBNull.Value, false);
            }
            else
            {
                _Stored_Procedure.Adicionar_Parametro("@bacc_id", SqlDbType.Int, this.Conta_Bancaria_ID.Value, false);
            }

            // Sent as SqlDbType.Char holding the one-letter code from Tipo, for example "E" when
            // the second radio item is chosen.
            _Stored_Procedure.Adicionar_Parametro("@Tipo", SqlDbType.Char, this.Tipo, false);

            return _Stored_Procedure;
        }

        /// <summary>
        /// Disposes the designer container when it exists, then defers to the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }



        #region Designer

        /// <summary>
        /// Builds the layout: the account row spans 624 pixels at the top, and below it the period
        /// group (224 wide) and the type group (400 wide) sit side by side, giving the same 624
        /// pixels; the empty space item fills from x 624 to the right edge.
        /// </summary>
        private void InitializeComponent()
        {
            this.caltarixMenu_Navegacao_Filtro_Container_Principal = new Componentes.CALTARIXMenu_Navegacao_Filtro_Container();
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.caltarixFiltro_Conta_Corrente = new Componentes.Filtros.CALTARIXFiltro_Conta_Corrente_searchLookUpEdit();
            this.caltarixPeriodo = new Componentes.CALTARIXPeriodo.CALTARIXPeriodo();
            this.radioGroup_Tipo = new DevExpress.XtraEditors.RadioGroup();

            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Conta = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Tipo = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Direita = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Periodo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Periodo = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup_Tipo = new DevExpress.XtraLayout.LayoutControlGroup();

            ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel)).BeginInit();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo)).BeginInit();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.SuspendLayout();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.SuspendLayout();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Tipo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Conta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tipo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Direita)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Periodo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Periodo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Tipo)).BeginInit();
            this.SuspendLayout();

            // caltarixMenu_Navegacao_Filtro_Container_Principal
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(this.layoutControl_Principal);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Location = new System.Drawing.Point(0, 0);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Name = "InternalPanel";
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Size = new System.Drawing.Size(916, 101);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.TabIndex = 3;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Location = new System.Drawing.Point(0, 0);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Name = "InternalPanel_panelControl_Fundo";
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Size = new System.Drawing.Size(1015, 105);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.TabIndex = 6;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Location = new System.Drawing.Point(2, 2);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Name = "InternalPanel_xtraScrollableControl";
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ScrollBarSmallChange = 3;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Size = new System.Drawing.Size(916, 101);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.TabIndex = 5;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.Location = new System.Drawing.Point(0, 0);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.Name = "caltarixMenu_Navegacao_Filtro_Container_Principal";
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.Size = new System.Drawing.Size(1015, 105);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.TabIndex = 3;

            // layoutControl_Principal
            this.layoutControl_Principal.Controls.Add(this.caltarixFiltro_Conta_Corrente);
            this.layoutControl_Principal.Controls.Add(this.caltarixPeriodo);
            this.layoutControl_Principal.Controls.Add(this.radioGroup_Tipo);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(522, 414, 650, 400);
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(916, 101);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl_Principal";

            // caltarixFiltro_Conta_Corrente
            this.caltarixFiltro_Conta_Corrente.Conta_Bancaria = null;
            this.caltarixFiltro_Conta_Corrente.CALTARIX_Permitir_Opcao_Todos = true;
            this.caltarixFiltro_Conta_Corrente.Location = new System.Drawing.Point(96, 2);
            this.caltarixFiltro_Conta_Corrente.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Conta_Corrente.Name = "caltarixFiltro_Conta_Corrente";
            this.caltarixFiltro_Conta_Corrente.Size = new System.Drawing.Size(526, 20);
            this.caltarixFiltro_Conta_Corrente.TabIndex = 0;

            // caltarixPeriodo
            this.caltarixPeriodo.CALTARIX_Data_Final = new System.DateTime(2026, 10, 20, 23, 59, 59, 0);
            this.caltarixPeriodo.CALTARIX_Data_Inicial = new System.DateTime(2026, 9, 20, 0, 0, 0, 0);
            this.caltarixPeriodo.CALTARIX_Exibir_Atalho = true;
            this.caltarixPeriodo.CALTARIX_Exibir_CheckEdit = false;
            this.caltarixPeriodo.Location = new System.Drawing.Point(5, 50);
            this.caltarixPeriodo.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixPeriodo.Name = "caltarixPeriodo";
            this.caltarixPeriodo.Size = new System.Drawing.Size(214, 43);
            this.caltarixPeriodo.TabIndex = 1;

            // radioGroup_Tipo
            this.radioGroup_Tipo.EditValue = "A";
            this.radioGroup_Tipo.Location = new System.Drawing.Point(229, 50);
            this.radioGroup_Tipo.Name = "radioGroup_Tipo";
            this.radioGroup_Tipo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroup_Tipo.Properties.Columns = 3;
            this.radioGroup_Tipo.Properties.ItemHorzAlignment = DevExpress.XtraEditors.RadioItemHorzAlignment.Near;
            this.radioGroup_Tipo.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[]
            {
                new DevExpress.XtraEditors.Controls.RadioGroupItem("A", "Ambos"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem("E", "Enviados (Remessa)"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem("R", "Recebidos (Retorno)")
            });
            this.radioGroup_Tipo.Size = new System.Drawing.Size(390, 46);
            this.radioGroup_Tipo.StyleController = this.layoutControl_Principal;
            this.radioGroup_Tipo.TabIndex = 2;

            // Root
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[]
            {
                this.emptySpaceItem_Direita,
                this.layoutControlItem_Conta,
                this.layoutControlGroup_Periodo,
                this.layoutControlGroup_Tipo
            });
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(916, 101);
            this.Root.TextVisible = false;

            // layoutControlItem_Conta
            this.layoutControlItem_Conta.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlItem_Conta.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem_Conta.Control = this.caltarixFiltro_Conta_Corrente;
            this.layoutControlItem_Conta.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Conta.MaxSize = new System.Drawing.Size(624, 24);
            this.layoutControlItem_Conta.MinSize = new System.Drawing.Size(624, 24);
            this.layoutControlItem_Conta.Name = "layoutControlItem_Conta";
            this.layoutControlItem_Conta.Size = new System.Drawing.Size(624, 24);
            this.layoutControlItem_Conta.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Conta.Text = "Conta Corrente:";
            this.layoutControlItem_Conta.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Conta.TextSize = new System.Drawing.Size(89, 13);
            this.layoutControlItem_Conta.TextToControlDistance = 5;

            // layoutControlItem_Tipo
            this.layoutControlItem_Tipo.Control = this.radioGroup_Tipo;
            this.layoutControlItem_Tipo.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Tipo.MaxSize = new System.Drawing.Size(394, 50);
            this.layoutControlItem_Tipo.MinSize = new System.Drawing.Size(394, 50);
            this.layoutControlItem_Tipo.Name = "layoutControlItem_Tipo";
            this.layoutControlItem_Tipo.Size = new System.Drawing.Size(394, 50);
            this.layoutControlItem_Tipo.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Tipo.TextVisible = false;

            // emptySpaceItem_Direita
            this.emptySpaceItem_Direita.Location = new System.Drawing.Point(624, 0);
            this.emptySpaceItem_Direita.MinSize = new System.Drawing.Size(104, 24);
            this.emptySpaceItem_Direita.Name = "emptySpaceItem_Direita";
            this.emptySpaceItem_Direita.Size = new System.Drawing.Size(292, 101);
            this.emptySpaceItem_Direita.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;

            // layoutControlItem_Periodo
            this.layoutControlItem_Periodo.Control = this.caltarixPeriodo;
            this.layoutControlItem_Periodo.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Periodo.MaxSize = new System.Drawing.Size(218, 50);
            this.layoutControlItem_Periodo.MinSize = new System.Drawing.Size(218, 50);
            this.layoutControlItem_Periodo.Name = "layoutControlItem_Periodo";
            this.layoutControlItem_Periodo.Size = new System.Drawing.Size(218, 50);
            this.layoutControlItem_Periodo.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Periodo.TextVisible = false;

            // layoutControlGroup_Periodo
            this.layoutControlGroup_Periodo.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[]
            {
                this.layoutControlItem_Periodo
            });
            this.layoutControlGroup_Periodo.Location = new System.Drawing.Point(0, 24);
            this.layoutControlGroup_Periodo.Name = "layoutControlGroup_Periodo";
            this.layoutControlGroup_Periodo.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup_Periodo.Size = new System.Drawing.Size(224, 77);
            this.layoutControlGroup_Periodo.Text = "Data do Arquivo";

            // layoutControlGroup_Tipo
            this.layoutControlGroup_Tipo.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[]
            {
                this.layoutControlItem_Tipo
            });
            this.layoutControlGroup_Tipo.Location = new System.Drawing.Point(224, 24);
            this.layoutControlGroup_Tipo.Name = "layoutControlGroup_Tipo";
            this.layoutControlGroup_Tipo.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup_Tipo.Size = new System.Drawing.Size(400, 77);
            this.layoutControlGroup_Tipo.Text = "Tipo";

            // uscArquivos_Cobranca_Filtro
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.caltarixMenu_Navegacao_Filtro_Container_Principal);
            this.Name = "uscArquivos_Cobranca_Filtro";
            this.Size = new System.Drawing.Size(1015, 105);

            ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel)).EndInit();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo)).EndInit();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.ResumeLayout(false);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ResumeLayout(false);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Tipo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Conta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tipo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Direita)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Periodo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Periodo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Tipo)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
