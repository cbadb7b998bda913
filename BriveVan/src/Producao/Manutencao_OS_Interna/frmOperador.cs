/*
 * Shows a dialog for picking an operator and an operational activity for an internal service
 * order, or only the activity when Operador is false. The constructor fills both search lookups
 * from stored procedures and registers them with the validator. The caller then sets Operador and
 * OS_Id before showing the dialog. On Load the operator field is hidden or shown, and the latest
 * entry for the order prefills both editors and the id properties. Selecionar copies the chosen
 * keys into Operador_Id and Atividade_Id and closes with OK, while Cancelar closes with Cancel.
 */
using CALTARIX;
using System;
using static BriveVan.Util;
using static CALTARIX.Winforms.Componentes.EVRANOCadastro;

namespace BriveVan.Producao.Manutencao_OS_Interna
{
    /// <summary>Tela de seleção de Operador e Atividade da Ordem de Serviço Interna.</summary>
    public class frmOperador : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Disposed only when it is not null; InitializeComponent never assigns it, so Dispose
        /// skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>Se é true é Operador, se em falso é Tecnico.</summary>
        public bool Operador { get; set; } = true;

        /// <summary>Id do tcpr selecionado.</summary>
        public string Operador_Id { get; set; } = string.Empty;

        /// <summary>Guarda o id do atividade operacional.</summary>
        public string Atividade_Id { get; set; } = string.Empty;

        /// <summary>Id da ordem de serviço para busca de apontamento.</summary>
        public string OS_Id { get; set; } = string.Empty;

        /// <summary>Construtor.</summary>
        public frmOperador()
        {
            // Inicializa os componentes da tela.
            InitializeComponent();

            // Inicializa os dados da tela.
            Inicializar_Componentes();

            // Ajusta a UI da tela.
            Guidelines.Ajustar_UI_Tela_Alreraa(this, Guidelines.eTamanho_Imagem_Botao.Imagem_16,
                                                      Guidelines.eTipo_Acao_Confirmacao.Selecionar,
                                                      Guidelines.eTipo_Acao_Desistencia.Cancelar,
                                                      Selecionar,
                                                      Cancelar);
        }

        /// <summary>Inicializa os componentes da Tela.</summary>
        private void Inicializar_Componentes()
        {
            // Carregar elementos de tela.
            Carregar_Operador();
            // Both lookups get their data sources here, before Load prefills them, so the values
            // assigned later can resolve to display text.
            Carregar_Atividade();

            // Validar.
            evranoCadastro_Validar.Setar_Form_Controlado(this);
            // Both editors start registered with the validator; FrmOperador_Load removes the
            // operator editor in technician mode, so this list is the operator-mode default.
            evranoCadastro_Validar.Adicionar_Controle_Validado(searchLookUpEdit_Operador);
            evranoCadastro_Validar.Adicionar_Controle_Validado(searchLookUpEdit_Atividade);
            evranoCadastro_Validar.Executar_Validar_Cadastro(false);
        }

        /// <summary>
        /// This runs on Load, so Operador and OS_Id must be set after construction and before the
        /// dialog is shown; by then the constructor has already filled both lookup lists.
        /// </summary>
        private void FrmOperador_Load(object sender, EventArgs e)
        {
            // Operador e técnico desativado.
            if (!Operador)
            {
                // Hiding the layout item removes the label and its row, and the editor itself is
                // hidden on the next line.
                layoutControlItem_Operador.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                searchLookUpEdit_Operador.Visible = false;
                // A hidden operator field is dropped from validation so that, in technician mode,
                // an empty operator does not block the selection.
                evranoCadastro_Validar.Remover_Controle_Validado(searchLookUpEdit_Operador);
            }
            else
            {
                // Both settings are assigned in this branch as well, so after Load the layout
                // follows the Operador flag in either mode.
                layoutControlItem_Operador.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                searchLookUpEdit_Operador.Visible = true;
            }

            // This runs after the visibility switch. The Operador flag is also sent to the query,
            // so the latest entry is looked up for the same role.
            Consulta_Ultimo_Apontamento();
        }

        /// <summary>Seleciona.</summary>
        private void Selecionar()
        {
            // The ids are copied and OK is returned only when validation passes; otherwise the
            // dialog stays open.
            if (evranoCadastro_Validar.Executar_Validar_Cadastro(true) == true)
            {
                // When the operator editor holds no value, Operador_Id becomes null rather than an
                // empty string.
                Operador_Id = searchLookUpEdit_Operador?.EditValue?.ToString();
                // The activity editor is never removed from validation, so this line reads
                // EditValue without the null checks used for the operator.
                Atividade_Id = searchLookUpEdit_Atividade.EditValue.ToString();

                // ShowDialog returns OK to the caller, which then reads Operador_Id and
                // Atividade_Id.
                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
        }

        /// <summary>Cancela.</summary>
        private void Cancelar()
        {
            // On Cancel the properties may still hold the ids set by Consulta_Ultimo_Apontamento
            // during Load, so the caller must check the result before reading them.
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }

        /// <summary>Consulta último apontamento, selecionando Técnico e atividade.</summary>
        public void Consulta_Ultimo_Apontamento()
        {
            // Consulta.
            ConexaoSqlClient myConexao = new ConexaoSqlClient(Logon.String_Conexao);
            // Takes the order id and the role flag, and returns the latest entry for that pair.
            Stored_Procedure mySP = new Stored_Procedure("sp_frmOperador_Consulta_Ultimo_Apontamento");
            mySP.Adicionar_Parametro("@osin_id", System.Data.SqlDbType.VarChar, OS_Id, false);
            // A bool sent as Bit: true (operator mode) becomes 1 and false (technician mode)
            // becomes 0.
            mySP.Adicionar_Parametro("@Operador", System.Data.SqlDbType.Bit, Operador, false);

            // Only the first table and its first row are read below; any further rows are ignored.
            myConexao.Carregar_Stored_Procedure(mySP, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_Somente_DataSetStatus);
            // With no row, both editors keep the null set by the loaders, and the properties keep
            // their earlier values.
            if (mySP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                // Selecionar o operador.
                if (mySP.Retorno_DataSet.Tables[0].Rows[0]["prmd_tcpr_fkey"] != DBNull.Value)
                    Operador_Id = mySP.Retorno_DataSet.Tables[0].Rows[0]["prmd_tcpr_fkey"].ToString();

                // Selecionar a atividade operacional.
                if (mySP.Retorno_DataSet.Tables[0].Rows[0]["prmd_oper_fkey"] != DBNull.Value)
                    Atividade_Id = mySP.Retorno_DataSet.Tables[0].Rows[0]["prmd_oper_fkey"].ToString();

                // The editors take the properties, not the row: when a column is DBNull the
                // property keeps its earlier value, and that value is what the editor shows.
                searchLookUpEdit_Operador.EditValue = Operador_Id;
                searchLookUpEdit_Atividade.EditValue = Atividade_Id;
            }

            // Each of the three queries opens and closes its own connection; none is shared.
            myConexao.Fechar();
        }

        /// <summary>Carrega as Atividades para o searchLookUpEdit.</summary>
        public void Carregar_Atividade()
        {
            // Consulta as Atividades.
            ConexaoSqlClient myConexao = new ConexaoSqlClient(Logon.String_Conexao);
            // Runs without parameters, so the list holds every activity the procedure returns.
            Stored_Procedure mySP = new Stored_Procedure("sp_frmOperador_Atividades_searchLookUpEdit");
            myConexao.Carregar_Stored_Procedure(mySP, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_Somente_DataSetStatus);

            // Preenche a Atividade.
            searchLookUpEdit_Atividade.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            // Matches the FieldName of the popup column Atividades set in InitializeComponent, so
            // the popup and the edit box show the same text.
            searchLookUpEdit_Atividade.Properties.DisplayMember = "oper_desc";
            // ValueMember is the key column, so EditValue and Atividade_Id hold oper_pkey, not the
            // description shown in the list.
            searchLookUpEdit_Atividade.Properties.ValueMember = "oper_pkey";
            // The first table of the result is bound directly; a value assigned to EditValue
            // resolves to display text only if its key is in this table.
            searchLookUpEdit_Atividade.Properties.DataSource = mySP.Retorno_DataSet.Tables[0];
            // Shown while EditValue is null, which is the state set on the next line.
            searchLookUpEdit_Atividade.Properties.NullText = "[Nenhuma Atividade Selecionada]";
            // The value is reset to null so NullText is displayed instead of the designer's empty
            // string.
            searchLookUpEdit_Atividade.EditValue = null;
            myConexao.Fechar();
        }

        /// <summary>Carrega os Operadores para o searchLookUpEdit.</summary>
        public void Carregar_Operador()
        {
            // Consulta os Operadores.
            ConexaoSqlClient myConexao = new ConexaoSqlClient(Logon.String_Conexao);
            // Runs without parameters and returns the candidates for the operator lookup.
            Stored_Procedure mySP = new Stored_Procedure("sp_frmOperador_Operadores_searchLookUpEdit");
            myConexao.Carregar_Stored_Procedure(mySP, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_Somente_DataSetStatus);

            // Preenche os Operadores.
            searchLookUpEdit_Operador.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            // Matches the FieldName of the popup column Operadores.
            searchLookUpEdit_Operador.Properties.DisplayMember = "tcpr_alia";
            // The same applies to operators: the id returned is tcpr_pkey, while the list shows
            // tcpr_alia.
            searchLookUpEdit_Operador.Properties.ValueMember = "tcpr_pkey";
            // The operator value must exist as a tcpr_pkey in this table for the prefill in
            // Consulta_Ultimo_Apontamento to display a name.
            searchLookUpEdit_Operador.Properties.DataSource = mySP.Retorno_DataSet.Tables[0];
            searchLookUpEdit_Operador.Properties.NullText = "[Nenhum Operador Selecionado]";
            // Reset to null as for the activity editor, so NullText shows until Load prefills a
            // value.
            searchLookUpEdit_Operador.EditValue = null;
            myConexao.Fechar();
        }

        /// <summary>Clean up any resources being used.</summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when Dispose is called explicitly (disposing
            // true), not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Called in every case, so the form's own resources are released even when components
            // is null.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            searchLookUpEdit_Operador = new DevExpress.XtraEditors.SearchLookUpEdit();
            searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            searchLookUpEdit_Atividade = new DevExpress.XtraEditors.SearchLookUpEdit();
            gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem_Operador = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Atividade = new DevExpress.XtraLayout.LayoutControlItem();
            Operadores = new DevExpress.XtraGrid.Columns.GridColumn();
            Atividades = new DevExpress.XtraGrid.Columns.GridColumn();
            evranoCadastro_Validar = new CALTARIX.Winforms.Componentes.EVRANOCadastro();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)searchLookUpEdit_Operador.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)searchLookUpEdit1View).BeginInit();
            ((System.ComponentModel.ISupportInitialize)searchLookUpEdit_Atividade.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Operador).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Atividade).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(searchLookUpEdit_Operador);
            layoutControl1.Controls.Add(searchLookUpEdit_Atividade);
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(244, 0, 650, 400);
            layoutControl1.Root = Root;
            layoutControl1.Size = new System.Drawing.Size(593, 125);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // searchLookUpEdit_Operador
            // 
            searchLookUpEdit_Operador.EditValue = "";
            searchLookUpEdit_Operador.Location = new System.Drawing.Point(81, 45);
            searchLookUpEdit_Operador.Name = "searchLookUpEdit_Operador";
            searchLookUpEdit_Operador.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            searchLookUpEdit_Operador.Properties.PopupView = searchLookUpEdit1View;
            searchLookUpEdit_Operador.Size = new System.Drawing.Size(488, 20);
            searchLookUpEdit_Operador.StyleController = layoutControl1;
            searchLookUpEdit_Operador.TabIndex = 17;
            // 
            // searchLookUpEdit1View
            // 
            searchLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { Operadores });
            searchLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            searchLookUpEdit1View.Name = "searchLookUpEdit1View";
            searchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            searchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // searchLookUpEdit_Atividade
            // 
            searchLookUpEdit_Atividade.EditValue = "";
            searchLookUpEdit_Atividade.Location = new System.Drawing.Point(81, 69);
            searchLookUpEdit_Atividade.Name = "searchLookUpEdit_Atividade";
            searchLookUpEdit_Atividade.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            searchLookUpEdit_Atividade.Properties.PopupView = gridView2;
            searchLookUpEdit_Atividade.Size = new System.Drawing.Size(488, 20);
            searchLookUpEdit_Atividade.StyleController = layoutControl1;
            searchLookUpEdit_Atividade.TabIndex = 17;
            // 
            // gridView2
            // 
            gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { Atividades });
            gridView2.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            gridView2.Name = "gridView2";
            gridView2.OptionsSelection.EnableAppearanceFocusedCell = false;
            gridView2.OptionsView.ShowGroupPanel = false;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlGroup1 });
            Root.Name = "Root";
            Root.Size = new System.Drawing.Size(593, 125);
            Root.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem_Operador, layoutControlItem_Atividade });
            layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Size = new System.Drawing.Size(573, 105);
            layoutControlGroup1.Text = "Selecione as opções";
            // 
            // layoutControlItem_Operador
            // 
            layoutControlItem_Operador.Control = searchLookUpEdit_Operador;
            layoutControlItem_Operador.Location = new System.Drawing.Point(0, 0);
            layoutControlItem_Operador.Name = "layoutControlItem_Operador";
            layoutControlItem_Operador.Size = new System.Drawing.Size(549, 24);
            layoutControlItem_Operador.Text = "Operador:";
            layoutControlItem_Operador.TextSize = new System.Drawing.Size(54, 13);
            // 
            // layoutControlItem_Atividade
            // 
            layoutControlItem_Atividade.Control = searchLookUpEdit_Atividade;
            layoutControlItem_Atividade.CustomizationFormText = "layoutControlItem3";
            layoutControlItem_Atividade.Location = new System.Drawing.Point(0, 24);
            layoutControlItem_Atividade.Name = "layoutControlItem_Atividade";
            layoutControlItem_Atividade.Size = new System.Drawing.Size(549, 36);
            layoutControlItem_Atividade.Text = "Atividades:";
            layoutControlItem_Atividade.TextSize = new System.Drawing.Size(54, 13);
            // 
            // Operadores
            // 
            Operadores.Caption = "Operadores";
            Operadores.FieldName = "tcpr_alia";
            Operadores.Name = "Operadores";
            Operadores.Visible = true;
            Operadores.VisibleIndex = 0;
            // 
            // Atividades
            // 
            Atividades.Caption = "Atividades";
            Atividades.FieldName = "oper_desc";
            Atividades.Name = "Atividades";
            Atividades.Visible = true;
            Atividades.VisibleIndex = 0;
            // 
            // evranoCadastro_Validar
            // 
            evranoCadastro_Validar.Chave = "";
            evranoCadastro_Validar.Estado_Cadastro = eStatus_Cadastro.Visualizando;
            // 
            // frmOperador
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(593, 125);
            Controls.Add(layoutControl1);
            Name = "frmOperador";
            Text = "Operador e Atividade";
            Load += FrmOperador_Load;
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)searchLookUpEdit_Operador.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)searchLookUpEdit1View).EndInit();
            ((System.ComponentModel.ISupportInitialize)searchLookUpEdit_Atividade.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView2).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Operador).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Atividade).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        /// <summary>
        /// Its value is a tcpr_pkey, and it is hidden and dropped from validation when Operador is
        /// false.
        /// </summary>
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit_Operador;
        /// <summary>
        /// Popup grid of the operator editor, with the single column tcpr_alia.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        /// <summary>
        /// Its visibility, set in Load, controls the operator label and row.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Operador;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit_Atividade;
        /// <summary>
        /// Popup grid of the activity editor, with the single column oper_desc.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Atividade;
        private DevExpress.XtraGrid.Columns.GridColumn Operadores;
        private DevExpress.XtraGrid.Columns.GridColumn Atividades;
        /// <summary>
        /// Holds the list of editors to check; it is built in Inicializar_Componentes, trimmed in
        /// Load, and Selecionar proceeds only when its Executar_Validar_Cadastro(true) returns
        /// true.
        /// </summary>
        private CALTARIX.Winforms.Componentes.EVRANOCadastro evranoCadastro_Validar;
    }
}
