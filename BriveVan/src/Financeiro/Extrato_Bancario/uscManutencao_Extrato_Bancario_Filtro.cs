/*
 * Builds a filter bar for bank statements: an account lookup, a date period and a cleared-status
 * radio group, all placed inside a navigation menu container. The host sets CALTARIX_Tipo_Conta,
 * then calls Carregar to fill the lookup and Limpar_Filtros to apply default values. After that it
 * reads Conta_Bancaria_ID, Data_Inicial, Data_Final and Natureza to build its query. The
 * myAjustando_Campos flag is shared by Carregar, Limpar_Filtros and
 * Avisar_Conta_Ou_Natureza_Alterada, and it mutes change events while code sets the fields. User
 * edits reach the host through three events, each raised with this control as sender.
 */
using System;
using DevExpress.XtraEditors;
using BriveVan.Componentes.Filtros;
using BriveVan.Objetos;

namespace BriveVan.Financeiro.Extrato_Bancario
{
    /// <summary>
    /// Filter panel for bank statements: account, period and cleared status, with events asking the
    /// host to refresh, reset or react to a new account or status.
    /// </summary>
    public class uscManutencao_Extrato_Bancario_Filtro : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Natureza maps each member to a radio item value: "COMPENSADO", "NAO_COMPENSADO" or
        /// "AMBOS". Those strings are written out in the property itself, so renaming a member here
        /// does not change what the radio group stores.
        /// </summary>
        public enum eNatureza
        {
            Compensado,
            Nao_Compensado,
            Ambos,
        }

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Hosts layoutControl_Principal in its InternalPanel and supplies the refresh and reset
        /// buttons, whose events the constructor forwards.
        /// </summary>
        private BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container caltarixMenu_Navegacao_Filtro_Container_Principal;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Conta_Corrente_searchLookUpEdit
            caltarixFiltro_Conta_Corrente;
        private BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo caltarixPeriodo;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Natureza;
        private DevExpress.XtraLayout.LayoutControlItem
            layoutControlItem_Conta;
        private DevExpress.XtraLayout.LayoutControlItem
            layoutControlItem_Natureza;
        private DevExpress.XtraLayout.EmptySpaceItem
            emptySpaceItem_Direita;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Periodo;
        /// <summary>
        /// The CALTARIX_Tipo_Conta setter hides this group for credit types and shows it for every
        /// other type.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Natureza;

        /// <summary>
        /// Starts as Corrente, so Eh_Credito is false until the setter runs. Assigning the field
        /// directly leaves the caption and the group visibility unchanged.
        /// </summary>
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Conta_Corrente_searchLookUpEdit.eTipo_Conta myTipo_Conta =Componentes.Filtros.CALTARIXFiltro_Conta_Corrente_searchLookUpEdit.eTipo_Conta.Corrente;
        /// <summary>
        /// Set to true only inside the try blocks of Carregar and Limpar_Filtros, and read only by
        /// Avisar_Conta_Ou_Natureza_Alterada.
        /// </summary>
        private bool myAjustando_Campos;

        /// <summary>
        /// Raised only when the menu's refresh event is forwarded; the host decides what to reload.
        /// </summary>
        public event EventHandler<EventArgs> CALTARIX_Atualizar_Grid;
        /// <summary>
        /// Raised once at the end of Limpar_Filtros, after every field holds its default.
        /// </summary>
        public event EventHandler<EventArgs> CALTARIX_Limpar_Filtros;
        /// <summary>
        /// Raised by Avisar_Conta_Ou_Natureza_Alterada for user changes to the account lookup or
        /// the radio group.
        /// </summary>
        public event EventHandler<EventArgs> CALTARIX_Conta_Ou_Natureza_Alterada;

        public BriveVan.Componentes.Filtros.CALTARIXFiltro_Conta_Corrente_searchLookUpEdit.eTipo_Conta CALTARIX_Tipo_Conta
        {
            get => myTipo_Conta;
            set
            {
                myTipo_Conta = value;

                // Recebimento shows "Cliente" and Pagamento "Fornecedor"; every other type shows
                // the Natureza group and "Conta Corrente".
                if (Eh_Credito)
                {
                    layoutControlGroup_Natureza.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    layoutControlItem_Conta.Text =
                        value ==
                        BriveVan.Componentes.Filtros.CALTARIXFiltro_Conta_Corrente_searchLookUpEdit.eTipo_Conta.Credito_Cliente
                            ? "Cliente"
                            : "Fornecedor";
                }
                else
                {
                    layoutControlGroup_Natureza.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    layoutControlItem_Conta.Text = "Conta Corrente";
                }
            }
        }

        /// <summary>
        /// Only Credito_Cliente and Credito_Fornecedor count as credit; Corrente and Ambos both
        /// give false.
        /// </summary>
        public bool Eh_Credito =>
            myTipo_Conta == BriveVan.Componentes.Filtros.CALTARIXFiltro_Conta_Corrente_searchLookUpEdit.eTipo_Conta.Credito_Cliente ||
            myTipo_Conta == BriveVan.Componentes.Filtros.CALTARIXFiltro_Conta_Corrente_searchLookUpEdit.eTipo_Conta.Credito_Fornecedor;

        /// <summary>
        /// Null while no account is selected.
        /// </summary>
        public int? Conta_Bancaria_ID
        {
            get
            {
                // The null check comes first because the designer starts Conta_Bancaria as null.
                if (caltarixFiltro_Conta_Corrente.Conta_Bancaria is null)
                {
                    return null;
                }

                return caltarixFiltro_Conta_Corrente.Conta_Bancaria.ID;
            }
        }

        /// <summary>
        /// Both dates are read from the period control on each access, so they reflect the
        /// control's current values.
        /// </summary>
        public DateTime Data_Inicial => caltarixPeriodo.CALTARIX_Data_Inicial;
        public DateTime Data_Final => caltarixPeriodo.CALTARIX_Data_Final;

        public eNatureza Natureza
        {
            get
            {
                // Credit types hide the Natureza group, so the radio value is ignored and both
                // statuses are returned.
                if (Eh_Credito)
                {
                    return eNatureza.Ambos;
                }

                // A cleared radio group falls back to the same status that Limpar_Filtros sets.
                if (radioGroup_Natureza.EditValue is null)
                {
                    return eNatureza.Compensado;
                }

                // These strings must match the RadioGroupItem values set in InitializeComponent;
                // null or any other value reads as Compensado.
                if (radioGroup_Natureza.EditValue.ToString() == "NAO_COMPENSADO")
                {
                    return eNatureza.Nao_Compensado;
                }

                if (radioGroup_Natureza.EditValue.ToString() == "AMBOS")
                {
                    return eNatureza.Ambos;
                }

                return eNatureza.Compensado;
            }
            set
            {
                // Any value other than Nao_Compensado or Ambos is stored as "COMPENSADO".
                if (value == eNatureza.Nao_Compensado)
                {
                    radioGroup_Natureza.EditValue = "NAO_COMPENSADO";
                    return;
                }

                if (value == eNatureza.Ambos)
                {
                    radioGroup_Natureza.EditValue = "AMBOS";
                    return;
                }

                radioGroup_Natureza.EditValue = "COMPENSADO";
            }
        }

        public uscManutencao_Extrato_Bancario_Filtro()
        {
            this.InitializeComponent();
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            // Forwarded with this control as sender rather than the inner menu.
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid +=
                (s, e) =>
                    this.CALTARIX_Atualizar_Grid?.Invoke(this, e);

            // The reset button goes through Limpar_Filtros, so the fields are reset before the
            // host is told.
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros +=
                (s, e) =>
                    this.Limpar_Filtros();

            // Account picks from the inner lookup and status clicks both go through one gate, so
            // the muting rules apply to both.
            this.caltarixFiltro_Conta_Corrente.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged +=
                (s, e) =>
                    this.Avisar_Conta_Ou_Natureza_Alterada();

            // This also fires when the Natureza setter writes EditValue from code, which is why
            // Limpar_Filtros raises the flag first.
            this.radioGroup_Natureza.EditValueChanged +=
                (s, e) =>
                    this.Avisar_Conta_Ou_Natureza_Alterada();
        }


        private void Avisar_Conta_Ou_Natureza_Alterada()
        {
            // Stays silent while fields are being set from code (Carregar, Limpar_Filtros) and
            // while no account is chosen, so the host only hears about changes it can act on.
            if (myAjustando_Campos || !Conta_Bancaria_ID.HasValue)
            {
                return;
            }

            this.CALTARIX_Conta_Ou_Natureza_Alterada?.Invoke(this, EventArgs.Empty);
        }

        public void Carregar()
        {
            CALTARIX.ConexaoSqlClient objConexao = null;

            try
            {
                // Raised before loading so that EditValueChanged from filling the lookup does not
                // reach the host; the finally block lowers it even if loading throws.
                this.myAjustando_Campos = true;
                // Built from the logged-on user's connection string; the same user's ID scopes the
                // accounts that are loaded.
                objConexao =
                    new CALTARIX.ConexaoSqlClient(
                        Util.Logon.String_Conexao);

                // Loads with myTipo_Conta, so CALTARIX_Tipo_Conta must be set before this call;
                // changing it later does not reload the list.
                this.caltarixFiltro_Conta_Corrente
                    .CALTARIX_Carregar(
                        objConexao,
                        this.myTipo_Conta,
                        Util.Logon.Usuario_Logado.ID);
            }
            finally
            {
                this.myAjustando_Campos = false;

                // objConexao stays null if the constructor throws, and an open connection is
                // closed here.
                if (objConexao != null &&
                    objConexao.Estado_Conexao ==
                    System.Data.ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Because an int? is compared with an int, a filter with no account selected never
        /// matches. For example, with nothing selected and 5 passed, null == 5 is false, the
        /// account is assigned and the method returns true.
        /// </summary>
        public bool Posicionar_Conta(
            int iConta_Bancaria_ID)
        {
            // Returns false and leaves the selection untouched when this account is already
            // chosen; otherwise assigns a new object carrying only the ID.
            if (this.Conta_Bancaria_ID == iConta_Bancaria_ID)
            {
                return false;
            }

            // Built with the current session and connection string so the lookup receives a usable
            // account object, not just a bare number.
            var objConta_Bancaria =
                new BriveVan.Objetos.clsConta_Bancaria(
                    Util.Sessao.Sessao_Atual,
                    Util.Logon.String_Conexao);

            objConta_Bancaria.ID =
                iConta_Bancaria_ID;

            // The host is not notified here; what the lookup does with an object that holds only
            // an ID depends on its own setter.
            this.caltarixFiltro_Conta_Corrente.Conta_Bancaria =
                objConta_Bancaria;

            return true;
        }

        public void Limpar_Filtros()
        {
            try
            {
                this.myAjustando_Campos = true;
                // Writes "COMPENSADO" to the radio group, which raises EditValueChanged; the
                // raised flag stops that from reaching the host.
                this.Natureza = eNatureza.Compensado;
                // Marks the period as filled so the dates set below act as a chosen range.
                this.caltarixPeriodo.CALTARIX_Data_Preenchida = true;
                // Credit types get a period from one year ago to today, others from yesterday to
                // today. Eh_Credito reads CALTARIX_Tipo_Conta, so that must be set first.
                this.caltarixPeriodo.CALTARIX_Data_Inicial =
                    this.Eh_Credito
                        ? System.DateTime.Today.AddYears(-1)
                        : System.DateTime.Today.AddDays(-1);

                // DateTime.Today has a midnight time of day, so Data_Final returns whatever time
                // the period control keeps for it.
                this.caltarixPeriodo.CALTARIX_Data_Final = System.DateTime.Today;
            }
            finally
            {
                this.myAjustando_Campos = false;
            }

            // Raised only after the flag is lowered and outside the try, so it is skipped if a
            // reset step throws.
            this.CALTARIX_Limpar_Filtros?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Child controls are released through the Controls collection by base.Dispose, so this
        /// only handles the components container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the account row across the top and the Período and Natureza groups side by side
        /// below it, with empty space on the right. The radio item values set here must stay equal
        /// to the strings used by the Natureza property. "COMPENSADO" is the starting EditValue, so
        /// Natureza returns Compensado before Limpar_Filtros runs.
        /// </summary>
        private void
            InitializeComponent()
        {
            caltarixMenu_Navegacao_Filtro_Container_Principal =
                new BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container();
            layoutControl_Principal =
                new DevExpress.XtraLayout.LayoutControl();
            caltarixFiltro_Conta_Corrente =
                new BriveVan.Componentes.Filtros.CALTARIXFiltro_Conta_Corrente_searchLookUpEdit();
            caltarixPeriodo =
                new BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo();
            radioGroup_Natureza =
                new DevExpress.XtraEditors.RadioGroup();
            Root =
                new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem_Conta =
                new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Natureza =
                new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem_Direita =
                new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem_Periodo =
                new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup1 =
                new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlGroup_Natureza =
                new DevExpress.XtraLayout.LayoutControlGroup();
            ((System.ComponentModel.ISupportInitialize)(caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel)).BeginInit();
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo)).BeginInit();
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.SuspendLayout();
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.SuspendLayout();
            caltarixMenu_Navegacao_Filtro_Container_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(layoutControl_Principal)).BeginInit();
            layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(radioGroup_Natureza.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem_Conta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem_Natureza)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem_Direita)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem_Periodo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup_Natureza)).BeginInit();
            SuspendLayout();
            // 
            // caltarixMenu_Navegacao_Filtro_Container_Principal
            // 
            caltarixMenu_Navegacao_Filtro_Container_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel
            // 
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(layoutControl_Principal);
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Location = new System.Drawing.Point(0, 0);
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Name = "InternalPanel";
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Size = new System.Drawing.Size(916, 101);
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.TabIndex = 3;
            // 
            // caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo
            // 
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Dock = System.Windows.Forms.DockStyle.Fill;
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Location = new System.Drawing.Point(0, 0);
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Name = "InternalPanel_panelControl_Fundo";
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Size = new System.Drawing.Size(1015, 105);
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.TabIndex = 6;
            // 
            // caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl
            // 
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Dock = System.Windows.Forms.DockStyle.Fill;
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Location = new System.Drawing.Point(2, 2);
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Name = "InternalPanel_xtraScrollableControl";
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ScrollBarSmallChange = 3;
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Size = new System.Drawing.Size(916, 101);
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.TabIndex = 5;
            // 
            // caltarixMenu_Navegacao_Filtro_Container_Principal
            // 
            caltarixMenu_Navegacao_Filtro_Container_Principal.Location = new System.Drawing.Point(0, 0);
            caltarixMenu_Navegacao_Filtro_Container_Principal.Name = "caltarixMenu_Navegacao_Filtro_Container_Principal";
            caltarixMenu_Navegacao_Filtro_Container_Principal.Size = new System.Drawing.Size(1015, 105);
            caltarixMenu_Navegacao_Filtro_Container_Principal.TabIndex = 3;
            // 
            // layoutControl_Principal
            // 
            layoutControl_Principal.Controls.Add(caltarixFiltro_Conta_Corrente);
            layoutControl_Principal.Controls.Add(caltarixPeriodo);
            layoutControl_Principal.Controls.Add(radioGroup_Natureza);
            layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            layoutControl_Principal.Name = "layoutControl_Principal";
            layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(522, 414, 650, 400);
            layoutControl_Principal.Root = Root;
            layoutControl_Principal.Size = new System.Drawing.Size(916, 101);
            layoutControl_Principal.TabIndex = 0;
            layoutControl_Principal.Text = "layoutControl_Principal";
            // 
            // caltarixFiltro_Conta_Corrente
            // 
            this.caltarixFiltro_Conta_Corrente.Conta_Bancaria = null;
            this.caltarixFiltro_Conta_Corrente.CALTARIX_Permitir_Opcao_Todos = false;
            caltarixFiltro_Conta_Corrente.Location = new System.Drawing.Point(96, 2);
            caltarixFiltro_Conta_Corrente.Margin = new System.Windows.Forms.Padding(2);
            caltarixFiltro_Conta_Corrente.Name = "caltarixFiltro_Conta_Corrente";
            caltarixFiltro_Conta_Corrente.Size = new System.Drawing.Size(526, 20);
            caltarixFiltro_Conta_Corrente.TabIndex = 0;
            // 
            // caltarixPeriodo
            // 
            this.caltarixPeriodo.CALTARIX_Data_Final = new System.DateTime(2026, 9, 23, 23, 59, 59, 0);
            this.caltarixPeriodo.CALTARIX_Data_Inicial = new System.DateTime(2026, 9, 22, 0, 0, 0, 0);
            this.caltarixPeriodo.CALTARIX_Exibir_Atalho = true;
            this.caltarixPeriodo.CALTARIX_Exibir_CheckEdit = false;
            caltarixPeriodo.Location = new System.Drawing.Point(5, 50);
            caltarixPeriodo.Margin = new System.Windows.Forms.Padding(2);
            caltarixPeriodo.Name = "caltarixPeriodo";
            caltarixPeriodo.Size = new System.Drawing.Size(214, 43);
            caltarixPeriodo.TabIndex = 1;
            // 
            // radioGroup_Natureza
            // 
            radioGroup_Natureza.EditValue = "COMPENSADO";
            radioGroup_Natureza.Location = new System.Drawing.Point(229, 50);
            radioGroup_Natureza.Name = "radioGroup_Natureza";
            radioGroup_Natureza.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            radioGroup_Natureza.Properties.Columns = 3;
            radioGroup_Natureza.Properties.ItemHorzAlignment = DevExpress.XtraEditors.RadioItemHorzAlignment.Center;
            radioGroup_Natureza.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] { new DevExpress.XtraEditors.Controls.RadioGroupItem("COMPENSADO", "Compensado"), new DevExpress.XtraEditors.Controls.RadioGroupItem("NAO_COMPENSADO", "Não Compensado"), new DevExpress.XtraEditors.Controls.RadioGroupItem("AMBOS", "Ambos (Previsto)") });
            radioGroup_Natureza.Size = new System.Drawing.Size(390, 46);
            radioGroup_Natureza.StyleController = layoutControl_Principal;
            radioGroup_Natureza.TabIndex = 2;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { emptySpaceItem_Direita, layoutControlItem_Conta, layoutControlGroup1, layoutControlGroup_Natureza });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            Root.Size = new System.Drawing.Size(916, 101);
            Root.TextVisible = false;
            // 
            // layoutControlItem_Conta
            // 
            layoutControlItem_Conta.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            layoutControlItem_Conta.AppearanceItemCaption.Options.UseFont = true;
            layoutControlItem_Conta.Control = caltarixFiltro_Conta_Corrente;
            layoutControlItem_Conta.Location = new System.Drawing.Point(0, 0);
            layoutControlItem_Conta.MaxSize = new System.Drawing.Size(624, 24);
            layoutControlItem_Conta.MinSize = new System.Drawing.Size(624, 24);
            layoutControlItem_Conta.Name = "layoutControlItem_Conta";
            layoutControlItem_Conta.Size = new System.Drawing.Size(624, 24);
            layoutControlItem_Conta.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Conta.Text = "Conta Corrente:";
            layoutControlItem_Conta.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem_Conta.TextSize = new System.Drawing.Size(89, 13);
            layoutControlItem_Conta.TextToControlDistance = 5;
            // 
            // layoutControlItem_Natureza
            // 
            layoutControlItem_Natureza.Control = radioGroup_Natureza;
            layoutControlItem_Natureza.Location = new System.Drawing.Point(0, 0);
            layoutControlItem_Natureza.MaxSize = new System.Drawing.Size(394, 50);
            layoutControlItem_Natureza.MinSize = new System.Drawing.Size(394, 50);
            layoutControlItem_Natureza.Name = "layoutControlItem_Natureza";
            layoutControlItem_Natureza.Size = new System.Drawing.Size(394, 50);
            layoutControlItem_Natureza.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Natureza.TextVisible = false;
            // 
            // emptySpaceItem_Direita
            // 
            emptySpaceItem_Direita.Location = new System.Drawing.Point(624, 0);
            emptySpaceItem_Direita.MinSize = new System.Drawing.Size(104, 24);
            emptySpaceItem_Direita.Name = "emptySpaceItem_Direita";
            emptySpaceItem_Direita.Size = new System.Drawing.Size(292, 101);
            emptySpaceItem_Direita.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            // 
            // layoutControlItem_Periodo
            // 
            layoutControlItem_Periodo.Control = caltarixPeriodo;
            layoutControlItem_Periodo.Location = new System.Drawing.Point(0, 0);
            layoutControlItem_Periodo.MaxSize = new System.Drawing.Size(218, 50);
            layoutControlItem_Periodo.MinSize = new System.Drawing.Size(218, 50);
            layoutControlItem_Periodo.Name = "layoutControlItem_Periodo";
            layoutControlItem_Periodo.Size = new System.Drawing.Size(218, 50);
            layoutControlItem_Periodo.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Periodo.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem_Periodo });
            layoutControlGroup1.Location = new System.Drawing.Point(0, 24);
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroup1.Size = new System.Drawing.Size(224, 77);
            layoutControlGroup1.Text = "Período";
            // 
            // layoutControlGroup_Natureza
            // 
            layoutControlGroup_Natureza.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem_Natureza });
            layoutControlGroup_Natureza.Location = new System.Drawing.Point(224, 24);
            layoutControlGroup_Natureza.Name = "layoutControlGroup_Natureza";
            layoutControlGroup_Natureza.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroup_Natureza.Size = new System.Drawing.Size(400, 77);
            layoutControlGroup_Natureza.Text = "Natureza";
            // 
            // uscManutencao_Extrato_Bancario_Filtro
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(caltarixMenu_Navegacao_Filtro_Container_Principal);
            Name = "uscManutencao_Extrato_Bancario_Filtro";
            Size = new System.Drawing.Size(1015, 105);
            ((System.ComponentModel.ISupportInitialize)(caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel)).EndInit();
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo)).EndInit();
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.ResumeLayout(false);
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ResumeLayout(false);
            caltarixMenu_Navegacao_Filtro_Container_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(layoutControl_Principal)).EndInit();
            layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(radioGroup_Natureza.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem_Conta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem_Natureza)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem_Direita)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem_Periodo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup_Natureza)).EndInit();
            ResumeLayout(false);
        }
    }
}
