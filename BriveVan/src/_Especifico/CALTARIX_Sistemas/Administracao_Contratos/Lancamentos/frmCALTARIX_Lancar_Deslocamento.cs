/*
 * Runs a dialog that records a trip against a contract, at a location, on a date, with an optional
 * technician and two notes. The caller may set Contrato_Inicial, must call Carregar before showing
 * the form, and reads DialogResult afterwards. Carregar fills the contract and technician lists
 * and picks defaults, then loads the chosen contract's locations. Each later contract change
 * reloads them through Carregar_Locais, and the Ok action runs Salvar. Every operation opens its
 * own ConexaoSqlClient on the shared myCadastro, while myCarregando keeps location reloads out of
 * Carregar's own work.
 */
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios._Especifico.CALTARIX_Sistemas;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using static BriveVan.Util;

namespace BriveVan._Especifico.CALTARIX_Sistemas.Administracao_Contratos.Lancamentos {
  /// <summary>
  /// Form whose state is the three combos plus myCadastro; the combos' selected keys are what
  /// Salvar sends.
  /// </summary>
  public class frmCALTARIX_Lancar_Deslocamento : DevExpress.XtraEditors.XtraForm {

    #region Propriedades

    /// <summary>
    /// True only while Carregar fills and positions the combos; Carregar_Locais returns at once
    /// while it is set.
    /// </summary>
    private bool myCarregando;
    /// <summary>
    /// Shared by all operations. Conexao is set for each call and cleared in finally, so no
    /// connection is kept between calls.
    /// </summary>
    private Cadastro_Lancamento myCadastro = new Cadastro_Lancamento(Sessao.Sessao_Atual);

    /// <summary>
    /// Contrato que vem pré-selecionado ao abrir o formulário.
    /// Vazio indica abertura sem contrato definido.
    /// </summary>
    public String Contrato_Inicial { get; set; } = String.Empty;

    #endregion Propriedades

    #region Construtores

    public frmCALTARIX_Lancar_Deslocamento() {
      InitializeComponent();

      // Salvar is handed over with the Ok configuration, so it is the save action of this dialog.
      this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Ok, Salvar, false);

      // Apenas seleção pela lista, sem digitação no campo
      comboBoxEdit_Contrato.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
      comboBoxEdit_Local.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
      comboBoxEdit_Tecnico.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;

      // Ao trocar o contrato, recarrega os locais atendidos dele
      comboBoxEdit_Contrato.SelectedIndexChanged += (s, e) => Carregar_Locais();

      // Com contrato inicial já posicionado, deixa o foco no local
      this.Shown += (s, e) => {
        // Focus goes to Local only when an initial contract was requested and a contract ended up
        // selected.
        if (!String.IsNullOrWhiteSpace(Contrato_Inicial) && comboBoxEdit_Contrato.SelectedIndex >= 0) {
          // This also happens when Contrato_Inicial was not found and Carregar fell back to the
          // first contract, since that still leaves an index of zero or more.
          comboBoxEdit_Local.Focus();
        }
        else {
          comboBoxEdit_Contrato.Focus();
        }
      };
    }

    #endregion Construtores

    #region Métodos

    /// <summary>
    /// Must run before the form is shown; until Novo succeeds, Carregar_Locais does nothing. Any
    /// exception, including a failed Novo, reaches the caller.
    /// </summary>
    public void Carregar() {
      // Starts as null so the finally block can tell whether a connection was ever created.
      ConexaoSqlClient myCon = null;

      try {
        myCon = new ConexaoSqlClient(Logon.String_Conexao);
        myCadastro.Conexao = myCon;

        // Novo reports failure by returning an Exception rather than throwing it; rethrowing it
        // here skips all list filling and leaves the combos empty.
        Exception myErro = myCadastro.Novo();
        if (myErro != null) {
          throw myErro;
        }

        myCarregando = true;

        using (DataTable myTabela = myCadastro.Pegar_Contratos()) {
          foreach (DataRow myLinha in myTabela.Rows) {
            comboBoxEdit_Contrato.CALTARIX_Adicionar_Item(myLinha["conts_id"].ToString(),
                                                     myLinha["Contrato"].ToString().Trim());
          }
        }

        // Technicians are loaded once here and are not tied to the contract, so changing the
        // contract keeps the current technician.
        using (DataTable myTabela = myCadastro.Pegar_Tecnicos("")) {
          foreach (DataRow myLinha in myTabela.Rows) {
            comboBoxEdit_Tecnico.CALTARIX_Adicionar_Item(myLinha["empl_pkey"].ToString().Trim(),
                                                    myLinha["Tecnico"].ToString().Trim());
          }
        }

        // Padrões do formulário
        dateEdit_Data.DateTime = DateTime.Today;

        // Preselects the first technician; only an empty list leaves it unselected, in which case
        // Salvar sends an empty key.
        if (comboBoxEdit_Tecnico.Properties.Items.Count > 0) {
          comboBoxEdit_Tecnico.SelectedIndex = 0;
        }

        // Pré-seleciona o contrato inicial; senão o primeiro
        if (!String.IsNullOrWhiteSpace(Contrato_Inicial)) {
          comboBoxEdit_Contrato.CALTARIX_Posicionar_Item(Contrato_Inicial);
        }
        // Falls back to the first contract when Contrato_Inicial is empty or not in the list.
        if ((comboBoxEdit_Contrato.SelectedIndex < 0) && (comboBoxEdit_Contrato.Properties.Items.Count > 0)) {
          comboBoxEdit_Contrato.SelectedIndex = 0;
        }

        myCarregando = false;

        // Contract selection changes made while myCarregando was set were suppressed, so the
        // locations for the final contract are loaded here, after the flag is cleared.
        Carregar_Locais();
      }
      finally {
        // Cleared again in case of an exception, so later contract changes still reload the
        // locations.
        myCarregando = false;

        // The connection is closed only if it was created and is open; a failure in the
        // constructor leaves myCon null.
        if ((myCon != null) &&
            (myCon.Estado_Conexao == ConnectionState.Open)) {
          myCon.Fechar();
        }

        myCadastro.Conexao = null;
      }
    }

    /// <summary>
    /// Monta o combo com os locais do contrato atual. Sem nenhum local, o campo
    /// resulta vazio e o Salvar barra pedindo o cadastro em Locais de Atendimento.
    /// </summary>
    private void Carregar_Locais() {
      // Skips reloading while Carregar is still filling the combos; otherwise the selection
      // changes there would swap in a second connection and clear myCadastro.Conexao while
      // Carregar still uses it. Also skips until Novo has produced a Lancamento.
      if (myCarregando || (myCadastro.Lancamento == null)) {
        return;
      }

      // Clears the list before the index check, so with no contract or a contract with no
      // locations, Local stays empty and Salvar refuses to save.
      comboBoxEdit_Local.Properties.Items.Clear();
      // The editor's value is reset as well as the item list, so the previous contract's location
      // no longer shows and Local reads as unselected.
      comboBoxEdit_Local.EditValue = null;

      // Happens only when the contract list is empty; Local is then left empty.
      if (comboBoxEdit_Contrato.SelectedIndex < 0) {
        return;
      }

      ConexaoSqlClient myCon = null;

      try {
        myCon = new ConexaoSqlClient(Logon.String_Conexao);
        myCadastro.Conexao = myCon;

        // The selected contract's key filters the locations, so each contract change replaces the
        // whole list.
        using (DataTable myTabela = myCadastro.Pegar_Locais(comboBoxEdit_Contrato.CALTARIX_Pegar_Item().Chave)) {
          foreach (DataRow myLinha in myTabela.Rows) {
            comboBoxEdit_Local.CALTARIX_Adicionar_Item(myLinha["cclcl_id"].ToString(),
                                                  myLinha["Local"].ToString().Trim());
          }
        }

        // Picks the first location, so a contract with a single location needs no choice from the
        // user.
        if (comboBoxEdit_Local.Properties.Items.Count > 0) {
          comboBoxEdit_Local.SelectedIndex = 0;
        }
      }
      catch (Exception ex) {
        // Runs from an event handler, so the error is reported here instead of being thrown.
        Erros.Processar_Erro(ex);
      }
      finally {
        if ((myCon != null) &&
            (myCon.Estado_Conexao == ConnectionState.Open)) {
          myCon.Fechar();
        }

        myCadastro.Conexao = null;
      }
    }

    /// <summary>
    /// Checks the required fields, then saves through myCadastro on a fresh connection. On success
    /// it closes the form with OK; on failure it reports the error and keeps the form open.
    /// </summary>
    private void Salvar() {
      // The date can be cleared by the user, so EditValue is checked as well.
      if ((comboBoxEdit_Contrato.SelectedIndex < 0) ||
          (comboBoxEdit_Local.SelectedIndex < 0) ||
          (dateEdit_Data.EditValue == null)) {
        // The message mentions Locais de Atendimento because an empty Local list means the
        // contract has no locations to choose from.
        Mensagem.Exibir_Aviso("Escolha o contrato, o local e a data. Contrato sem local precisa do cadastro em Locais de Atendimento.");
        return;
      }

      // The technician is optional; with none selected an empty key is sent.
      String myChaveTecnico = ((comboBoxEdit_Tecnico.SelectedIndex < 0) ? String.Empty
                                                                        : comboBoxEdit_Tecnico.CALTARIX_Pegar_Item().Chave);

      ConexaoSqlClient myCon = null;
      Exception myErro = null;

      try {
        Trabalho.Iniciar(true);
        myCon = new ConexaoSqlClient(Logon.String_Conexao);
        myCadastro.Conexao = myCon;

        // Only the date part is sent; a value of 14:30 on a given day goes as midnight of that
        // day. Both notes are trimmed and are limited to 500 characters by their editors.
        myErro = myCadastro.Lancar_Deslocamento(comboBoxEdit_Contrato.CALTARIX_Pegar_Item().Chave,
                                                comboBoxEdit_Local.CALTARIX_Pegar_Item().Chave,
                                                dateEdit_Data.DateTime.Date,
                                                myChaveTecnico,
                                                textEdit_Observacoes.Text.Trim(),
                                                textEdit_Observacoes_Internas.Text.Trim());
      }
      catch (Exception ex) {
        // A thrown exception is kept in the same variable as a returned error, so both are
        // reported the same way once cleanup has finished.
        myErro = ex;
      }
      finally {
        // Always paired with Trabalho.Iniciar, even when saving fails.
        Trabalho.Descansar();

        if ((myCon != null) &&
            (myCon.Estado_Conexao == ConnectionState.Open)) {
          myCon.Fechar();
        }

        myCadastro.Conexao = null;
      }

      // The error is shown only after the connection is closed; the form stays open so the user
      // can retry.
      if (myErro != null) {
        Erros.Processar_Erro(myErro);
        return;
      }

      // OK tells the caller the trip was saved.
      this.DialogResult = DialogResult.OK;
      this.Close();
    }

    #endregion Métodos

    #region Disposição da superfície gráfica

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
      this.comboBoxEdit_Contrato = new DevExpress.XtraEditors.ComboBoxEdit();
      this.comboBoxEdit_Local = new DevExpress.XtraEditors.ComboBoxEdit();
      this.dateEdit_Data = new DevExpress.XtraEditors.DateEdit();
      this.comboBoxEdit_Tecnico = new DevExpress.XtraEditors.ComboBoxEdit();
      this.textEdit_Observacoes = new DevExpress.XtraEditors.TextEdit();
      this.textEdit_Observacoes_Internas = new DevExpress.XtraEditors.TextEdit();
      this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItem_Contrato = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem_Local = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem_Data = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem_Tecnico = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem_Observacoes = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem_Observacoes_Internas = new DevExpress.XtraLayout.LayoutControlItem();
      this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
      this.layoutControl_Principal.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Contrato.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Local.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data.Properties.CalendarTimeProperties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tecnico.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Observacoes.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Observacoes_Internas.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Contrato)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Local)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tecnico)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Observacoes)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Observacoes_Internas)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
      this.SuspendLayout();
      // 
      // layoutControl_Principal
      // 
      this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Contrato);
      this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Local);
      this.layoutControl_Principal.Controls.Add(this.dateEdit_Data);
      this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Tecnico);
      this.layoutControl_Principal.Controls.Add(this.textEdit_Observacoes);
      this.layoutControl_Principal.Controls.Add(this.textEdit_Observacoes_Internas);
      this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
      this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
      this.layoutControl_Principal.Name = "layoutControl_Principal";
      this.layoutControl_Principal.Root = this.Root;
      this.layoutControl_Principal.Size = new System.Drawing.Size(640, 172);
      this.layoutControl_Principal.TabIndex = 0;
      this.layoutControl_Principal.Text = "layoutControl1";
      // 
      // comboBoxEdit_Contrato
      // 
      this.comboBoxEdit_Contrato.Location = new System.Drawing.Point(117, 4);
      this.comboBoxEdit_Contrato.Name = "comboBoxEdit_Contrato";
      this.comboBoxEdit_Contrato.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.comboBoxEdit_Contrato.Size = new System.Drawing.Size(519, 20);
      this.comboBoxEdit_Contrato.StyleController = this.layoutControl_Principal;
      this.comboBoxEdit_Contrato.TabIndex = 0;
      // 
      // comboBoxEdit_Local
      // 
      this.comboBoxEdit_Local.Location = new System.Drawing.Point(117, 28);
      this.comboBoxEdit_Local.Name = "comboBoxEdit_Local";
      this.comboBoxEdit_Local.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.comboBoxEdit_Local.Size = new System.Drawing.Size(519, 20);
      this.comboBoxEdit_Local.StyleController = this.layoutControl_Principal;
      this.comboBoxEdit_Local.TabIndex = 1;
      // 
      // dateEdit_Data
      // 
      this.dateEdit_Data.EditValue = null;
      this.dateEdit_Data.Location = new System.Drawing.Point(117, 52);
      this.dateEdit_Data.Name = "dateEdit_Data";
      this.dateEdit_Data.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.dateEdit_Data.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.dateEdit_Data.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
      this.dateEdit_Data.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      this.dateEdit_Data.Properties.EditFormat.FormatString = "dd/MM/yyyy";
      this.dateEdit_Data.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      this.dateEdit_Data.Properties.Mask.EditMask = "dd/MM/yyyy";
      this.dateEdit_Data.Size = new System.Drawing.Size(134, 20);
      this.dateEdit_Data.StyleController = this.layoutControl_Principal;
      this.dateEdit_Data.TabIndex = 2;
      // 
      // comboBoxEdit_Tecnico
      // 
      this.comboBoxEdit_Tecnico.Location = new System.Drawing.Point(300, 52);
      this.comboBoxEdit_Tecnico.Name = "comboBoxEdit_Tecnico";
      this.comboBoxEdit_Tecnico.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.comboBoxEdit_Tecnico.Size = new System.Drawing.Size(336, 20);
      this.comboBoxEdit_Tecnico.StyleController = this.layoutControl_Principal;
      this.comboBoxEdit_Tecnico.TabIndex = 3;
      // 
      // textEdit_Observacoes
      // 
      this.textEdit_Observacoes.Location = new System.Drawing.Point(117, 76);
      this.textEdit_Observacoes.Name = "textEdit_Observacoes";
      this.textEdit_Observacoes.Properties.MaxLength = 500;
      this.textEdit_Observacoes.Size = new System.Drawing.Size(519, 20);
      this.textEdit_Observacoes.StyleController = this.layoutControl_Principal;
      this.textEdit_Observacoes.TabIndex = 4;
      // 
      // textEdit_Observacoes_Internas
      // 
      this.textEdit_Observacoes_Internas.Location = new System.Drawing.Point(117, 100);
      this.textEdit_Observacoes_Internas.Name = "textEdit_Observacoes_Internas";
      this.textEdit_Observacoes_Internas.Properties.MaxLength = 500;
      this.textEdit_Observacoes_Internas.Size = new System.Drawing.Size(519, 20);
      this.textEdit_Observacoes_Internas.StyleController = this.layoutControl_Principal;
      this.textEdit_Observacoes_Internas.TabIndex = 5;
      // 
      // Root
      // 
      this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      this.Root.GroupBordersVisible = false;
      this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Contrato,
            this.layoutControlItem_Local,
            this.layoutControlItem_Data,
            this.layoutControlItem_Tecnico,
            this.layoutControlItem_Observacoes,
            this.layoutControlItem_Observacoes_Internas,
            this.emptySpaceItem2});
      this.Root.Name = "Root";
      this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
      this.Root.Size = new System.Drawing.Size(640, 172);
      this.Root.TextVisible = false;
      // 
      // layoutControlItem_Contrato
      // 
      this.layoutControlItem_Contrato.Control = this.comboBoxEdit_Contrato;
      this.layoutControlItem_Contrato.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItem_Contrato.Name = "layoutControlItem_Contrato";
      this.layoutControlItem_Contrato.Size = new System.Drawing.Size(636, 24);
      this.layoutControlItem_Contrato.Text = "Contrato:";
      this.layoutControlItem_Contrato.TextSize = new System.Drawing.Size(101, 13);
      // 
      // layoutControlItem_Local
      // 
      this.layoutControlItem_Local.Control = this.comboBoxEdit_Local;
      this.layoutControlItem_Local.Location = new System.Drawing.Point(0, 24);
      this.layoutControlItem_Local.Name = "layoutControlItem_Local";
      this.layoutControlItem_Local.Size = new System.Drawing.Size(636, 24);
      this.layoutControlItem_Local.Text = "Local:";
      this.layoutControlItem_Local.TextSize = new System.Drawing.Size(101, 13);
      // 
      // layoutControlItem_Data
      // 
      this.layoutControlItem_Data.Control = this.dateEdit_Data;
      this.layoutControlItem_Data.Location = new System.Drawing.Point(0, 48);
      this.layoutControlItem_Data.Name = "layoutControlItem_Data";
      this.layoutControlItem_Data.Size = new System.Drawing.Size(251, 24);
      this.layoutControlItem_Data.Text = "Data:";
      this.layoutControlItem_Data.TextSize = new System.Drawing.Size(101, 13);
      // 
      // layoutControlItem_Tecnico
      // 
      this.layoutControlItem_Tecnico.Control = this.comboBoxEdit_Tecnico;
      this.layoutControlItem_Tecnico.Location = new System.Drawing.Point(251, 48);
      this.layoutControlItem_Tecnico.Name = "layoutControlItem_Tecnico";
      this.layoutControlItem_Tecnico.Size = new System.Drawing.Size(385, 24);
      this.layoutControlItem_Tecnico.Text = "Técnico:";
      this.layoutControlItem_Tecnico.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
      this.layoutControlItem_Tecnico.TextSize = new System.Drawing.Size(40, 13);
      this.layoutControlItem_Tecnico.TextToControlDistance = 5;
      // 
      // layoutControlItem_Observacoes
      // 
      this.layoutControlItem_Observacoes.Control = this.textEdit_Observacoes;
      this.layoutControlItem_Observacoes.Location = new System.Drawing.Point(0, 72);
      this.layoutControlItem_Observacoes.Name = "layoutControlItem_Observacoes";
      this.layoutControlItem_Observacoes.Size = new System.Drawing.Size(636, 24);
      this.layoutControlItem_Observacoes.Text = "Observação:";
      this.layoutControlItem_Observacoes.TextSize = new System.Drawing.Size(101, 13);
      // 
      // layoutControlItem_Observacoes_Internas
      // 
      this.layoutControlItem_Observacoes_Internas.Control = this.textEdit_Observacoes_Internas;
      this.layoutControlItem_Observacoes_Internas.Location = new System.Drawing.Point(0, 96);
      this.layoutControlItem_Observacoes_Internas.Name = "layoutControlItem_Observacoes_Internas";
      this.layoutControlItem_Observacoes_Internas.Size = new System.Drawing.Size(636, 24);
      this.layoutControlItem_Observacoes_Internas.Text = "Observação Interna:";
      this.layoutControlItem_Observacoes_Internas.TextSize = new System.Drawing.Size(101, 13);
      // 
      // emptySpaceItem2
      // 
      this.emptySpaceItem2.Location = new System.Drawing.Point(0, 120);
      this.emptySpaceItem2.Name = "emptySpaceItem2";
      this.emptySpaceItem2.Size = new System.Drawing.Size(636, 48);
      // 
      // frmCALTARIX_Lancar_Deslocamento
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(640, 172);
      this.Controls.Add(this.layoutControl_Principal);
      this.Name = "frmCALTARIX_Lancar_Deslocamento";
      this.Text = "Lançar Deslocamento";
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
      this.layoutControl_Principal.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Contrato.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Local.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data.Properties.CalendarTimeProperties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tecnico.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Observacoes.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Observacoes_Internas.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Contrato)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Local)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tecnico)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Observacoes)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Observacoes_Internas)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion

    // Declaração de controles
    private IContainer components;
    private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Contrato;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Local;
    private DevExpress.XtraEditors.DateEdit dateEdit_Data;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Tecnico;
    private DevExpress.XtraEditors.TextEdit textEdit_Observacoes;
    private DevExpress.XtraEditors.TextEdit textEdit_Observacoes_Internas;
    private DevExpress.XtraLayout.LayoutControlGroup Root;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Contrato;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Local;
    /// <summary>
    /// Data and Técnico share the third row at y 48: the Data item is 251 wide and Técnico starts
    /// at x 251 with width 385, together matching the 636 width of the other rows.
    /// </summary>
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Data;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Tecnico;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Observacoes;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Observacoes_Internas;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;

    #endregion Disposição da superfície gráfica

  }
}
