/*
 * Lets the user record a recipient manifestation event by hand for one invoice record. The caller
 * sets ID, then the Load handler wires the close and save actions, registers validation and calls
 * Carregar, which fills the read-only fields from the clsManifesto record with that ID. Salvar
 * loads the same record again, rewrites its copy as an event record (Tipo_Registro "2") with the
 * chosen event code and the typed protocol, and saves it under a new ID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using static BriveVan.Util;
using BriveVan.Objetos;
using BriveVan.Objetos.NFe.Manifesto;
using DevExpress.XtraLayout;
using static BriveVan.Util.Guidelines;
using DevExpress.XtraEditors;

namespace BriveVan.Fiscal.Manifesto
{
  public class frmManifesto_Situacao : XtraForm
  {
    private LayoutControl layoutControl1;
    private LayoutControlGroup Root;
    private TextEdit textEdit_Chave_Acesso;
    private LayoutControlItem layoutControlItem1;
    private TextEdit textEdit_Emitente_Cnpj;
    private LayoutControlItem layoutControlItem3;
    private ComboBoxEdit comboBoxEdit_Tipo_Evento;
    private LayoutControlItem layoutControlItem5;
    private TextEdit textEdit_Emitente_Nome;
    private LayoutControlItem layoutControlItem7;
    private EmptySpaceItem emptySpaceItem4;
    private EmptySpaceItem emptySpaceItem6;
    private DateEdit dateEdit_Emissao;
    private LayoutControlItem layoutControlItem4;
    private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero caltarixTextEditNumero_Valor_NF;
    private LayoutControlItem layoutControlItem6;
    private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;
    private TextEdit textEdit_Protocolo;
    private EmptySpaceItem emptySpaceItem2;
    private LayoutControlItem layoutControlItem2;

    /// <summary>
    /// The caller must set this before the form loads, because Carregar reads it from the Load
    /// handler.
    /// </summary>
    public string ID { get; set; } = string.Empty;

    public string Tp_Evento { get; set; } = string.Empty;

    private IContainer components = null;

    /// <summary>
    /// These four codes are the item keys added in the constructor. The order of the Adicionar
    /// calls decides which code is preselected at index 0; here that is
    /// Tipo_Evento_Codigo_CienciaOperacao.
    /// </summary>
    private const string Tipo_Evento_Codigo_CienciaOperacao = "210210";

    private const string Tipo_Evento_Codigo_ConfirmacaoOperacao = "210200";

    private const string Tipo_Evento_Codigo_OperacaoNaoRealizada = "210240";

    private const string Tipo_Evento_Codigo_DesconhecimentoOperacao = "210220";

    /// <summary>
    /// The constructor runs before Load, so the combo is filled and preselected before validation
    /// is registered on it.
    /// </summary>
    public frmManifesto_Situacao()
    {
      this.InitializeComponent();

      // The update block makes the four items appear as a single change to the list.
      comboBoxEdit_Tipo_Evento.Properties.BeginUpdate();
      comboBoxEdit_Tipo_Evento.CALTARIX_Adicionar_Item(Tipo_Evento_Codigo_CienciaOperacao, "Ciencia da Operacao");
      comboBoxEdit_Tipo_Evento.CALTARIX_Adicionar_Item(Tipo_Evento_Codigo_ConfirmacaoOperacao, "Confirmacao da Operacao");
      comboBoxEdit_Tipo_Evento.CALTARIX_Adicionar_Item(Tipo_Evento_Codigo_OperacaoNaoRealizada, "Operacao nao Realizada");
      comboBoxEdit_Tipo_Evento.CALTARIX_Adicionar_Item(Tipo_Evento_Codigo_DesconhecimentoOperacao, "Desconhecimento da Operacao");
      comboBoxEdit_Tipo_Evento.Properties.EndUpdate();

      // Preselecting the first item means the combo never starts empty.
      comboBoxEdit_Tipo_Evento.SelectedIndex = 0;
    }

    private void frmManifesto_Load(object sender, EventArgs e)
    {
      this.Inicializar_Componentes();
    }

    private void Inicializar_Componentes()
    {
      // Binds the form's close button to Fechar and its confirm button to Salvar, so those two
      // methods are the only exits driven by the buttons.
      this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Des.Fechar, this.Fechar, ExtXtraForm.eTP_Conf.Salvar, this.Salvar);

      // Both the event type and the protocol are checked before any database work in Salvar.
      caltarixValidacao.CALTARIX_Adicionar_Controle(comboBoxEdit_Tipo_Evento, "");

      caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Protocolo, "");

      // This first run passes false. Salvar passes true, and saving goes ahead only when that call
      // succeeds.
      this.caltarixValidacao.CALTARIX_Executar_Validacao(false);

      // Carregar runs last, after the validator has its two controls.
      this.Carregar();
    }

    /// <summary>
    /// Opens its own connection, loads the record by ID and copies five values into the read-only
    /// editors. Trabalho.Iniciar and Descansar bracket the work, and the connection is closed
    /// before returning.
    /// </summary>
    public void Carregar()
    {
      Trabalho.Iniciar(true);
      comboBoxEdit_Tipo_Evento.Enabled = true;

      ConexaoSqlClient conexao = new ConexaoSqlClient(Logon.String_Conexao);
      clsManifesto manifesto = new clsManifesto(Sessao.Sessao_Atual, conexao);
      // If no record matches the ID, the read-only fields stay empty and the form still opens.
      manifesto.ID = this.ID;

      if (manifesto.Carregar())
      {
        textEdit_Chave_Acesso.Text = manifesto.Chave_Acesso;
        dateEdit_Emissao.EditValue = manifesto.Data_Emissao;
        textEdit_Emitente_Nome.Text = manifesto.Nome;
        textEdit_Emitente_Cnpj.Text = manifesto.CNPJ;
        caltarixTextEditNumero_Valor_NF.Valor = manifesto.Valor_NF;
      }
      conexao.Fechar();
      conexao = null;
      Trabalho.Descansar();
    }

    /// <summary>
    /// Validates, then builds the event from a fresh load of the source record and not from the
    /// editors' values. If that load finds nothing, no record is written, yet the dialog still
    /// closes with OK.
    /// </summary>
    private void Salvar()
    {
      // Every path, including validation failure and a caught exception, reaches
      // Trabalho.Descansar below, so the Iniciar/Descansar pair stays balanced.
      Trabalho.Iniciar(true);
      if (caltarixValidacao.CALTARIX_Executar_Validacao(true))
      {
        try
        {
          ConexaoSqlClient conexao = new ConexaoSqlClient(Logon.String_Conexao);
          clsManifesto_Destinatario manifesto_destinatario = new clsManifesto_Destinatario(Sessao.Sessao_Atual, conexao);
          clsManifesto manifesto = new clsManifesto(Sessao.Sessao_Atual, conexao);
          manifesto.ID = this.ID;
          if (manifesto.Carregar())
          {
            // One server timestamp fills all four dates, so they match exactly and do not depend
            // on the workstation clock.
            DateTime dtHrRef = conexao.Pegar_Data_Servidor();
            // Clearing the ID loaded from the source record makes this a new event record. Fields
            // not set below are carried over from the invoice record loaded above.
            manifesto.ID = "";
            manifesto.ID_Sessao = Sessao.Sessao_Atual.ID;
            manifesto.Tipo_Registro = "2";

            manifesto.Data_Evento = dtHrRef;
            manifesto.Data_Recebimento = dtHrRef;
            manifesto.Data_Registro = dtHrRef;
            manifesto.Data_Reg_Evento = dtHrRef;

            // The event record stores zero as its value; the invoice total stays on the source
            // record.
            manifesto.Valor_NF = 0.00m;
            // The sequence number, NSU, body code and reason below get fixed values and never come
            // from the form.
            manifesto.Numero_Sequencial_Evento = "1";
            manifesto.NSU = "000000000000000";

            manifesto.Codigo_Orgao = "91";
            manifesto.Motivo = "Evento Registrado Manualmente";

            // Nome_Evento takes the display text of the selected item, so renaming an item label
            // changes what is stored.
            manifesto.Nome_Evento = this.comboBoxEdit_Tipo_Evento.Text;
            manifesto.Protocolo = this.textEdit_Protocolo.Text;
            // The stored code is the key of the selected item, and the name is its display text.
            // The keys come from the constants above, so a new event type needs both a constant
            // and an item.
            manifesto.Tipo_Evento = this.comboBoxEdit_Tipo_Evento.CALTARIX_Pegar_Item().Chave;

            manifesto.Salvar();
          }
          conexao.Fechar();

          // OK tells the caller that the save path ran. Closing with Fechar returns Cancel
          // instead.
          this.DialogResult = DialogResult.OK;
          this.Close();
        }
        catch (Exception exToTry)
        {
          // The exception is handled here and not rethrown, so the form stays open for another
          // attempt.
          Erros.Processar_Erro(exToTry, null);
        }
      }
      Trabalho.Descansar();
    }

    /// <summary>
    /// Cancel lets the caller tell a plain close apart from the save path.
    /// </summary>
    private void Fechar()
    {
      this.DialogResult = DialogResult.Cancel;
      this.Close();
    }

    /// <summary>
    /// components owns caltarixValidacao, which is constructed with it in InitializeComponent, so
    /// disposing the container releases the validator too.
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
    /// Builds the layout. Key, emission date, issuer name, CNPJ and total are read-only. Only the
    /// event combo and the protocol box, limited to 20 characters, take input. HideTextEditor
    /// restricts the combo to picking a listed item, so Tipo_Evento is always one of the four keys.
    /// The Load handler is attached near the end of this method.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new Container();
      this.layoutControl1 = new LayoutControl();
      this.textEdit_Protocolo = new TextEdit();
      this.dateEdit_Emissao = new DateEdit();
      this.comboBoxEdit_Tipo_Evento = new ComboBoxEdit();
      this.textEdit_Chave_Acesso = new TextEdit();
      this.textEdit_Emitente_Cnpj = new TextEdit();
      this.textEdit_Emitente_Nome = new TextEdit();
      this.Root = new LayoutControlGroup();
      this.layoutControlItem3 = new LayoutControlItem();
      this.layoutControlItem1 = new LayoutControlItem();
      this.layoutControlItem7 = new LayoutControlItem();
      this.emptySpaceItem6 = new EmptySpaceItem();
      this.layoutControlItem4 = new LayoutControlItem();
      this.emptySpaceItem4 = new EmptySpaceItem();
      this.layoutControlItem5 = new LayoutControlItem();
      this.emptySpaceItem2 = new EmptySpaceItem();
      this.layoutControlItem2 = new LayoutControlItem();
      this.caltarixTextEditNumero_Valor_NF = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
      this.layoutControlItem6 = new LayoutControlItem();
      this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
      ((ISupportInitialize)(this.layoutControl1)).BeginInit();
      this.layoutControl1.SuspendLayout();
      ((ISupportInitialize)(this.textEdit_Protocolo.Properties)).BeginInit();
      ((ISupportInitialize)(this.dateEdit_Emissao.Properties.CalendarTimeProperties)).BeginInit();
      ((ISupportInitialize)(this.dateEdit_Emissao.Properties)).BeginInit();
      ((ISupportInitialize)(this.comboBoxEdit_Tipo_Evento.Properties)).BeginInit();
      ((ISupportInitialize)(this.textEdit_Chave_Acesso.Properties)).BeginInit();
      ((ISupportInitialize)(this.textEdit_Emitente_Cnpj.Properties)).BeginInit();
      ((ISupportInitialize)(this.textEdit_Emitente_Nome.Properties)).BeginInit();
      ((ISupportInitialize)(this.Root)).BeginInit();
      ((ISupportInitialize)(this.layoutControlItem3)).BeginInit();
      ((ISupportInitialize)(this.layoutControlItem1)).BeginInit();
      ((ISupportInitialize)(this.layoutControlItem7)).BeginInit();
      ((ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
      ((ISupportInitialize)(this.layoutControlItem4)).BeginInit();
      ((ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
      ((ISupportInitialize)(this.layoutControlItem5)).BeginInit();
      ((ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
      ((ISupportInitialize)(this.layoutControlItem2)).BeginInit();
      ((ISupportInitialize)(this.layoutControlItem6)).BeginInit();
      this.SuspendLayout();

      this.layoutControl1.Controls.Add(this.textEdit_Protocolo);
      this.layoutControl1.Controls.Add(this.dateEdit_Emissao);
      this.layoutControl1.Controls.Add(this.comboBoxEdit_Tipo_Evento);
      this.layoutControl1.Controls.Add(this.textEdit_Chave_Acesso);
      this.layoutControl1.Controls.Add(this.textEdit_Emitente_Cnpj);
      this.layoutControl1.Controls.Add(this.textEdit_Emitente_Nome);
      this.layoutControl1.Controls.Add(this.caltarixTextEditNumero_Valor_NF);
      this.layoutControl1.Dock = DockStyle.Fill;
      this.layoutControl1.Location = new System.Drawing.Point(0, 0);
      this.layoutControl1.Name = "layoutControl1";
      this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(414, 370, 650, 400);
      this.layoutControl1.Root = this.Root;
      this.layoutControl1.Size = new System.Drawing.Size(592, 189);
      this.layoutControl1.TabIndex = 1;
      this.layoutControl1.Text = "layoutControl1";

      this.textEdit_Protocolo.Location = new System.Drawing.Point(126, 157);
      this.textEdit_Protocolo.Name = "textEdit_Protocolo";
      this.textEdit_Protocolo.Properties.MaxLength = 20;
      this.textEdit_Protocolo.Size = new System.Drawing.Size(454, 20);
      this.textEdit_Protocolo.StyleController = this.layoutControl1;
      this.textEdit_Protocolo.TabIndex = 11;

      this.dateEdit_Emissao.EditValue = null;
      this.dateEdit_Emissao.Location = new System.Drawing.Point(126, 36);
      this.dateEdit_Emissao.Margin = new Padding(3, 2, 3, 2);
      this.dateEdit_Emissao.Name = "dateEdit_Emissao";
      this.dateEdit_Emissao.Properties.ReadOnly = true;
      this.dateEdit_Emissao.Size = new System.Drawing.Size(168, 20);
      this.dateEdit_Emissao.StyleController = this.layoutControl1;
      this.dateEdit_Emissao.TabIndex = 8;

      this.comboBoxEdit_Tipo_Evento.Location = new System.Drawing.Point(126, 133);
      this.comboBoxEdit_Tipo_Evento.Name = "comboBoxEdit_Tipo_Evento";
      this.comboBoxEdit_Tipo_Evento.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
      this.comboBoxEdit_Tipo_Evento.Size = new System.Drawing.Size(454, 20);
      this.comboBoxEdit_Tipo_Evento.StyleController = this.layoutControl1;
      this.comboBoxEdit_Tipo_Evento.TabIndex = 5;

      this.textEdit_Chave_Acesso.Location = new System.Drawing.Point(126, 12);
      this.textEdit_Chave_Acesso.Name = "textEdit_Chave_Acesso";
      this.textEdit_Chave_Acesso.Properties.ReadOnly = true;
      this.textEdit_Chave_Acesso.Size = new System.Drawing.Size(454, 20);
      this.textEdit_Chave_Acesso.StyleController = this.layoutControl1;
      this.textEdit_Chave_Acesso.TabIndex = 4;

      this.textEdit_Emitente_Cnpj.Location = new System.Drawing.Point(126, 84);
      this.textEdit_Emitente_Cnpj.Name = "textEdit_Emitente_Cnpj";
      this.textEdit_Emitente_Cnpj.Properties.ReadOnly = true;
      this.textEdit_Emitente_Cnpj.Size = new System.Drawing.Size(168, 20);
      this.textEdit_Emitente_Cnpj.StyleController = this.layoutControl1;
      this.textEdit_Emitente_Cnpj.TabIndex = 4;

      this.textEdit_Emitente_Nome.Location = new System.Drawing.Point(126, 60);
      this.textEdit_Emitente_Nome.Name = "textEdit_Emitente_Nome";
      this.textEdit_Emitente_Nome.Properties.ReadOnly = true;
      this.textEdit_Emitente_Nome.Size = new System.Drawing.Size(454, 20);
      this.textEdit_Emitente_Nome.StyleController = this.layoutControl1;
      this.textEdit_Emitente_Nome.TabIndex = 4;

      this.Root.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 10F);
      this.Root.AppearanceItemCaption.Options.UseFont = true;
      this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      this.Root.GroupBordersVisible = false;
      this.Root.Items.AddRange(new BaseLayoutItem[] {
        this.layoutControlItem3,
        this.layoutControlItem1,
        this.layoutControlItem7,
        this.emptySpaceItem6,
        this.layoutControlItem4,
        this.emptySpaceItem4,
        this.layoutControlItem5,
        this.layoutControlItem6,
        this.emptySpaceItem2,
        this.layoutControlItem2});
      this.Root.Name = "Root";
      this.Root.Size = new System.Drawing.Size(592, 189);
      this.Root.TextVisible = false;

      this.layoutControlItem3.Control = this.textEdit_Emitente_Cnpj;
      this.layoutControlItem3.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
      this.layoutControlItem3.CustomizationFormText = "Chave de Acesso:";
      this.layoutControlItem3.Location = new System.Drawing.Point(0, 72);
      this.layoutControlItem3.Name = "layoutControlItem3";
      this.layoutControlItem3.Size = new System.Drawing.Size(286, 24);
      this.layoutControlItem3.Text = "Emitente CNPJ:";
      this.layoutControlItem3.TextSize = new System.Drawing.Size(102, 16);

      this.layoutControlItem1.Control = this.textEdit_Chave_Acesso;
      this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItem1.Name = "layoutControlItem1";
      this.layoutControlItem1.Size = new System.Drawing.Size(572, 24);
      this.layoutControlItem1.Text = "Chave de Acesso:";
      this.layoutControlItem1.TextSize = new System.Drawing.Size(102, 16);

      this.layoutControlItem7.Control = this.textEdit_Emitente_Nome;
      this.layoutControlItem7.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
      this.layoutControlItem7.CustomizationFormText = "Chave de Acesso:";
      this.layoutControlItem7.Location = new System.Drawing.Point(0, 48);
      this.layoutControlItem7.Name = "layoutControlItem7";
      this.layoutControlItem7.Size = new System.Drawing.Size(572, 24);
      this.layoutControlItem7.Text = "Emitente:";
      this.layoutControlItem7.TextSize = new System.Drawing.Size(102, 16);

      this.emptySpaceItem6.AllowHotTrack = false;
      this.emptySpaceItem6.Location = new System.Drawing.Point(286, 72);
      this.emptySpaceItem6.Name = "emptySpaceItem6";
      this.emptySpaceItem6.Size = new System.Drawing.Size(286, 24);
      this.emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);

      this.layoutControlItem4.Control = this.dateEdit_Emissao;
      this.layoutControlItem4.Location = new System.Drawing.Point(0, 24);
      this.layoutControlItem4.Name = "layoutControlItem4";
      this.layoutControlItem4.Size = new System.Drawing.Size(286, 24);
      this.layoutControlItem4.Text = "Emissão:";
      this.layoutControlItem4.TextSize = new System.Drawing.Size(102, 16);

      this.emptySpaceItem4.AllowHotTrack = false;
      this.emptySpaceItem4.Location = new System.Drawing.Point(286, 24);
      this.emptySpaceItem4.Name = "emptySpaceItem4";
      this.emptySpaceItem4.Size = new System.Drawing.Size(286, 24);
      this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);

      this.layoutControlItem5.Control = this.comboBoxEdit_Tipo_Evento;
      this.layoutControlItem5.Location = new System.Drawing.Point(0, 121);
      this.layoutControlItem5.Name = "layoutControlItem5";
      this.layoutControlItem5.Size = new System.Drawing.Size(572, 24);
      this.layoutControlItem5.Text = "Tipo de Evento:";
      this.layoutControlItem5.TextSize = new System.Drawing.Size(102, 16);

      this.emptySpaceItem2.AllowHotTrack = false;
      this.emptySpaceItem2.Location = new System.Drawing.Point(286, 96);
      this.emptySpaceItem2.Name = "emptySpaceItem2";
      this.emptySpaceItem2.Size = new System.Drawing.Size(286, 25);
      this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);

      this.layoutControlItem2.Control = this.textEdit_Protocolo;
      this.layoutControlItem2.Location = new System.Drawing.Point(0, 145);
      this.layoutControlItem2.Name = "layoutControlItem2";
      this.layoutControlItem2.Size = new System.Drawing.Size(572, 24);
      this.layoutControlItem2.Text = "Protocolo:";
      this.layoutControlItem2.TextSize = new System.Drawing.Size(102, 16);

      this.caltarixTextEditNumero_Valor_NF.Location = new System.Drawing.Point(126, 108);
      this.caltarixTextEditNumero_Valor_NF.Margin = new Padding(2);
      this.caltarixTextEditNumero_Valor_NF.Name = "caltarixTextEditNumero_Valor_NF";
      this.caltarixTextEditNumero_Valor_NF.ReadOnly = true;
      this.caltarixTextEditNumero_Valor_NF.Size = new System.Drawing.Size(168, 20);
      this.caltarixTextEditNumero_Valor_NF.TabIndex = 10;
      this.caltarixTextEditNumero_Valor_NF.Valor = 0m;

      this.layoutControlItem6.Control = this.caltarixTextEditNumero_Valor_NF;
      this.layoutControlItem6.Location = new System.Drawing.Point(0, 96);
      this.layoutControlItem6.Name = "layoutControlItem6";
      this.layoutControlItem6.Size = new System.Drawing.Size(286, 25);
      this.layoutControlItem6.Text = "Total da Nota:";
      this.layoutControlItem6.TextSize = new System.Drawing.Size(102, 16);

      this.caltarixValidacao.CALTARIX_ParentForm = null;

      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(592, 189);
      this.Controls.Add(this.layoutControl1);
      this.Name = "frmManifesto_Situacao";
      this.StartPosition = FormStartPosition.CenterScreen;
      this.Text = "Manifestação do Destinatário - Alteração Manual do Evento";
      this.Load += new EventHandler(this.frmManifesto_Load);
      ((ISupportInitialize)(this.layoutControl1)).EndInit();
      this.layoutControl1.ResumeLayout(false);
      ((ISupportInitialize)(this.textEdit_Protocolo.Properties)).EndInit();
      ((ISupportInitialize)(this.dateEdit_Emissao.Properties.CalendarTimeProperties)).EndInit();
      ((ISupportInitialize)(this.dateEdit_Emissao.Properties)).EndInit();
      ((ISupportInitialize)(this.comboBoxEdit_Tipo_Evento.Properties)).EndInit();
      ((ISupportInitialize)(this.textEdit_Chave_Acesso.Properties)).EndInit();
      ((ISupportInitialize)(this.textEdit_Emitente_Cnpj.Properties)).EndInit();
      ((ISupportInitialize)(this.textEdit_Emitente_Nome.Properties)).EndInit();
      ((ISupportInitialize)(this.Root)).EndInit();
      ((ISupportInitialize)(this.layoutControlItem3)).EndInit();
      ((ISupportInitialize)(this.layoutControlItem1)).EndInit();
      ((ISupportInitialize)(this.layoutControlItem7)).EndInit();
      ((ISupportInitialize)(this.emptySpaceItem6)).EndInit();
      ((ISupportInitialize)(this.layoutControlItem4)).EndInit();
      ((ISupportInitialize)(this.emptySpaceItem4)).EndInit();
      ((ISupportInitialize)(this.layoutControlItem5)).EndInit();
      ((ISupportInitialize)(this.emptySpaceItem2)).EndInit();
      ((ISupportInitialize)(this.layoutControlItem2)).EndInit();
      ((ISupportInitialize)(this.layoutControlItem6)).EndInit();
      this.ResumeLayout(false);
    }
  }
}
