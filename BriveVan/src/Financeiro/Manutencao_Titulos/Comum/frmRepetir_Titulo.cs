/*
 * Runs a modal that repeats a saved receivable or payable title as a batch of new titles. Abrir
 * checks the key and the Diretiva_Titulo_Novo policy, then Carregar reads the source and builds
 * the first preview. After that, edits in the options control rebuild the preview, date edits in
 * the grid re-check existing titles, and value edits redraw the captcha. Gerar validates the
 * preview, checks the captcha and saves the batch. Every database step creates its own connection,
 * assigns it to myRepeticao.Conexao and closes it in a finally block, while myRepeticao keeps the
 * options, the items and the resulting Lote between calls.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Financeiro.Manutencao_Titulos.Comum
{
  /// <summary>
  /// Modulo/finalidade: modal "Repetir Titulo" — exibe a origem (natureza, documento, parcela,
  /// participante, emissao, vencimento, valor), recebe as opcoes de geracao por parcelas, mostra a
  /// previa de (vencimento, percentual, valor) que pode ser ajustada e, apos conferencia do Captcha,
  /// grava em lote os titulos em aberto.
  /// </summary>
  public class frmRepetir_Titulo : DevExpress.XtraEditors.XtraForm
  {
    /// <summary>
    /// <c>Lote</c> comum gravado nos titulos do resultado (somente leitura).
    /// </summary>
    public int Lote => myRepeticao.Lote;

    #region Variaveis

    private System.ComponentModel.IContainer components;
    private DevExpress.XtraLayout.LayoutControl layoutControl1;
    private DevExpress.XtraLayout.LayoutControlGroup Root;
    private DevExpress.XtraEditors.LabelControl labelControl_Origem;
    private uscRepetir_Titulo_Opcoes uscOpcoes;
    private uscRepetir_Titulo_Previa uscPrevia;
    private BriveVan.Componentes.CALTARIXCaptcha.CALTARIXCaptcha caltarixCaptcha;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Origem;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Opcoes;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Previa;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Previa;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Captcha;

    // Dados e gravacao da repeticao.
    private BriveVan.Negocios.Financeiro.Titulo_Repeticao.Repeticao_Titulo myRepeticao = new BriveVan.Negocios.Financeiro.Titulo_Repeticao.Repeticao_Titulo(Util.Sessao.Sessao_Atual);

    #endregion Variaveis

    #region Construtor

    public frmRepetir_Titulo()
    {
      InitializeComponent();
      Inicializar_Componentes();
      // Focus goes to the options only once the form is on screen, because a control cannot take
      // focus before the window is shown.
      Shown += (s, e) => uscOpcoes.Focar();
    }

    private void Inicializar_Componentes()
    {
      // Wires the close button to Cancelar and the confirm button to Gerar.
      this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Des.Fechar, Cancelar, ExtXtraForm.eTP_Conf.Ok, Gerar, false);

      // Any change in the options rebuilds the whole preview, which discards manual edits made in
      // the grid.
      uscOpcoes.Opcoes_Alteradas += (s, e) => Montar_Previa();
      // A changed due date can match titles already saved, so the existing-title check runs again.
      uscPrevia.Vencimento_Alterado += (s, e) => Conferir_Existentes();
      uscPrevia.Valor_Alterado += (s, e) => caltarixCaptcha.CALTARIX_Sortear();

      // Pressing Enter in the captcha acts as the confirm button.
      caltarixCaptcha.CALTARIX_Enter += (s, e) => Gerar();
    }

    /// <summary>
    /// Abre o modal sobre o proprietario informado, recarregando a origem da chave interna do titulo
    /// recem-gravado <c>sPkey</c>. Retorna <c>true</c> quando o usuario confirmar com titulos gerados.
    /// </summary>
    public static bool Abrir(IWin32Window owner, string sPkey, BriveVan.Negocios.Financeiro.eNatureza_Titulo Natureza, string sChamador)
    {
      // A blank key or a denied policy returns false before any form is built or any database
      // access happens.
      if (string.IsNullOrWhiteSpace(sPkey)) return false;
      if (!Diretiva_Titulo_Novo.Permitir(Natureza, sChamador)) return false;

      using (frmRepetir_Titulo frm = new frmRepetir_Titulo())
      {
        // If loading fails the dialog is never shown, and the using block still disposes the form.
        if (!frm.Carregar(sPkey, Natureza)) return false;
        return frm.ShowDialog(owner) == DialogResult.OK;
      }
    }

    #endregion Construtor

    #region Metodos

    /// <summary>
    /// Carrega a origem e as opcoes salvas e monta a previa inicial. Retorna <c>false</c> em caso de
    /// erro ao carregar os dados de origem.
    /// </summary>
    public bool Carregar(string sPkey, BriveVan.Negocios.Financeiro.eNatureza_Titulo Natureza)
    {
      // Errors are stored in excecao instead of being thrown, so the finally block always runs
      // before the error is reported.
      Exception excecao = null;
      CALTARIX.ConexaoSqlClient banco = null;

      try
      {
        Util.Trabalho.Iniciar(true);

        banco = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
        myRepeticao.Conexao = banco;

        excecao = myRepeticao.Carregar_Origem(sPkey, Natureza);
        // The preview is built only when the source title loaded without error.
        if (excecao == null) excecao = myRepeticao.Montar_Previa();
      }
      catch (Exception erro)
      {
        excecao = erro;
      }
      finally
      {
        Util.Trabalho.Descansar();

        // The connection is closed only if it is still open, whether or not an error occurred.
        if (banco != null && banco.Estado_Conexao == ConnectionState.Open) banco.Fechar();
      }

      if (excecao != null)
      {
        Util.Erros.Processar_Erro(excecao);
        return false;
      }

      // Cabecalho com a identificacao do titulo de origem.
      string sRotulo_Natureza = Natureza == BriveVan.Negocios.Financeiro.eNatureza_Titulo.Receber ? "A receber" : "A pagar";
      // Example: natureza Receber and parcela 3 give a header starting "A receber" with "Cliente"
      // and "parcela 0003", because of the 0000 format.
      string sRotulo_Participante = Natureza == BriveVan.Negocios.Financeiro.eNatureza_Titulo.Receber ? "Cliente" : "Fornecedor";
      labelControl_Origem.Text =
          string.Format("{0}, a partir do título gravado ID {1}: documento {2}, ", sRotulo_Natureza, myRepeticao.Origem_ID, myRepeticao.Origem_Documento)
        + string.Format("parcela {0:0000}, {1} {2} - {3}", myRepeticao.Origem_Parcela, sRotulo_Participante, myRepeticao.Participante_ID, myRepeticao.Participante_Nome)
        + Environment.NewLine
        + string.Format("Emissão {0:dd/MM/yyyy}, vencimento {1:dd/MM/yyyy}, valor {2:C2}", myRepeticao.Origem_Emissao, myRepeticao.Origem_Vencimento, myRepeticao.Origem_Valor);

      // The options are filled from myRepeticao.Opcoes after the preview was built from those same
      // options, so the form starts out matching the grid.
      uscOpcoes.Carregar(myRepeticao.Opcoes);
      Mostrar_Previa();

      return true;
    }

    /// <summary>
    /// Le as opcoes do formulario, recalcula a previa e exibe o resultado.
    /// </summary>
    private void Montar_Previa()
    {
      Exception excecao = null;
      CALTARIX.ConexaoSqlClient banco = null;

      try
      {
        // The options on screen must be copied into myRepeticao before recalculating, or the
        // preview would be built from the previous values.
        uscOpcoes.Ler(myRepeticao.Opcoes);

        banco = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
        myRepeticao.Conexao = banco;

        excecao = myRepeticao.Montar_Previa();
      }
      catch (Exception erro)
      {
        excecao = erro;
      }
      finally
      {
        if (banco != null && banco.Estado_Conexao == ConnectionState.Open) banco.Fechar();
      }

      if (excecao != null)
      {
        // On failure the grid gets an empty list, so items from an earlier preview are not left on
        // screen.
        uscPrevia.Carregar(new System.Collections.Generic.List<BriveVan.Negocios.Financeiro.Titulo_Repeticao.Repeticao_Titulo_Item>());
        caltarixCaptcha.CALTARIX_Sortear();
        Util.Erros.Processar_Erro(excecao);
        return;
      }

      Mostrar_Previa();
    }

    /// <summary>
    /// Exibe a previa atual na grade.
    /// </summary>
    private void Mostrar_Previa()
    {
      // Every new preview also sets the reference date for the option captions and draws a new
      // captcha, so an answer typed for an earlier preview no longer applies.
      uscPrevia.Carregar(myRepeticao.Itens);

      // Data de referencia das mensagens de legenda = emissao do primeiro titulo.
      if (myRepeticao.Itens.Count > 0) uscOpcoes.Data_Referencia_Legendas = myRepeticao.Itens[0].Emissao;

      // Novo sorteio do Captcha ao reexibir o resultado.
      caltarixCaptcha.CALTARIX_Sortear();
    }

    /// <summary>
    /// Confere a existencia dos titulos que seriam gerados com base nos vencimentos da
    /// previa; invocado a cada alteracao de vencimento na grade.
    /// </summary>
    private void Conferir_Existentes()
    {
      Exception excecao = null;
      CALTARIX.ConexaoSqlClient banco = null;

      try
      {
        banco = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
        myRepeticao.Conexao = banco;

        excecao = myRepeticao.Conferir_Existentes();
      }
      catch (Exception erro)
      {
        excecao = erro;
      }
      finally
      {
        if (banco != null && banco.Estado_Conexao == ConnectionState.Open) banco.Fechar();
      }

      // Atualiza sempre a grade, com ou sem erro.
      uscPrevia.Atualizar();
      // The grid is refreshed even after an error, so flags set on the items before the failure
      // are still shown.
      caltarixCaptcha.CALTARIX_Sortear();

      if (excecao != null) Util.Erros.Processar_Erro(excecao);
    }

    private void Cancelar()
    {
      // DialogResult Cancel makes Abrir return false.
      DialogResult = DialogResult.Cancel;
      Close();
    }

    /// <summary>
    /// Valida, confere o Captcha e grava os titulos da previa em lote.
    /// </summary>
    private void Gerar()
    {
      // Confirma qualquer edicao em curso na grade antes de gravar.
      uscPrevia.Confirmar_Edicao();

      // Validation runs before the captcha check, so an invalid preview is reported without
      // consuming the captcha answer.
      Exception excecao = myRepeticao.Validar();
      if (excecao != null)
      {
        Util.Erros.Processar_Erro(excecao);
        return;
      }

      // A wrong captcha answer returns without saving.
      if (!caltarixCaptcha.CALTARIX_Conferir()) return;

      CALTARIX.ConexaoSqlClient banco = null;

      try
      {
        Util.Trabalho.Iniciar(true);

        banco = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
        myRepeticao.Conexao = banco;

        // The form's Name is passed on to Gravar along with the batch.
        excecao = myRepeticao.Gravar(Name);
      }
      catch (Exception erro)
      {
        excecao = erro;
      }
      finally
      {
        Util.Trabalho.Descansar();

        if (banco != null && banco.Estado_Conexao == ConnectionState.Open) banco.Fechar();
      }

      if (excecao != null)
      {
        Util.Erros.Processar_Erro(excecao);
        // After a failed save a new captcha is drawn, so retrying needs a fresh answer.
        caltarixCaptcha.CALTARIX_Sortear();
        return;
      }

      // The toast shows the number of generated IDs and the shared Lote, and the last argument is
      // 4.
      System_Windows_Forms__Control_Toast.CALTARIX_Exibir_Toast(this, string.Format("{0} título(s) gerado(s) no lote {1}.", myRepeticao.IDs_Gerados.Count, myRepeticao.Lote), 4);

      // Only this path sets OK, which is the only case where Abrir returns true.
      DialogResult = DialogResult.OK;
      Close();
    }

    /// <summary>
    /// Libera os recursos em uso.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // components is disposed only when it was created and the call comes from Dispose, not from
      // the finalizer.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Lays out four stacked rows: a 40-pixel header, a 194-pixel options row, the preview group
    /// and a 132-pixel captcha row. With the preview group at 270, the rows sum to 636, and the
    /// root padding of 2 on each side brings this to the 640-pixel client height. Only the preview
    /// row has no fixed height, so it is the row that grows when the window is resized.
    /// </summary>
    private void InitializeComponent()
    {
      this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
      this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
      this.labelControl_Origem = new DevExpress.XtraEditors.LabelControl();
      this.uscOpcoes = new BriveVan.Financeiro.Manutencao_Titulos.Comum.uscRepetir_Titulo_Opcoes();
      this.uscPrevia = new BriveVan.Financeiro.Manutencao_Titulos.Comum.uscRepetir_Titulo_Previa();
      this.caltarixCaptcha = new BriveVan.Componentes.CALTARIXCaptcha.CALTARIXCaptcha();
      this.layoutControlItem_Origem = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem_Opcoes = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlGroup_Previa = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItem_Previa = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem_Captcha = new DevExpress.XtraLayout.LayoutControlItem();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
      this.layoutControl1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Origem)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Opcoes)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Previa)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Previa)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Captcha)).BeginInit();
      this.SuspendLayout();
      // 
      // layoutControl1
      // 
      this.layoutControl1.Controls.Add(this.labelControl_Origem);
      this.layoutControl1.Controls.Add(this.uscOpcoes);
      this.layoutControl1.Controls.Add(this.uscPrevia);
      this.layoutControl1.Controls.Add(this.caltarixCaptcha);
      this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.layoutControl1.Location = new System.Drawing.Point(0, 0);
      this.layoutControl1.Name = "layoutControl1";
      this.layoutControl1.Root = this.Root;
      this.layoutControl1.Size = new System.Drawing.Size(900, 640);
      this.layoutControl1.TabIndex = 0;
      this.layoutControl1.Text = "layoutControl1";
      // 
      // labelControl_Origem
      // 
      this.labelControl_Origem.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControl_Origem.Location = new System.Drawing.Point(6, 6);
      this.labelControl_Origem.Name = "labelControl_Origem";
      this.labelControl_Origem.Size = new System.Drawing.Size(888, 32);
      this.labelControl_Origem.StyleController = this.layoutControl1;
      this.labelControl_Origem.TabIndex = 0;
      this.labelControl_Origem.Text = "Título de origem";
      // 
      // uscOpcoes
      // 
      this.uscOpcoes.Location = new System.Drawing.Point(4, 44);
      this.uscOpcoes.Name = "uscOpcoes";
      this.uscOpcoes.Size = new System.Drawing.Size(892, 190);
      this.uscOpcoes.TabIndex = 1;
      // 
      // uscPrevia
      // 
      this.uscPrevia.Location = new System.Drawing.Point(16, 271);
      this.uscPrevia.Name = "uscPrevia";
      this.uscPrevia.Size = new System.Drawing.Size(868, 221);
      this.uscPrevia.TabIndex = 2;
      // 
      // caltarixCaptcha
      // 
      this.caltarixCaptcha.Location = new System.Drawing.Point(4, 508);
      this.caltarixCaptcha.Name = "caltarixCaptcha";
      this.caltarixCaptcha.Size = new System.Drawing.Size(892, 128);
      this.caltarixCaptcha.TabIndex = 3;
      // 
      // Root
      // 
      this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      this.Root.GroupBordersVisible = false;
      this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Origem,
            this.layoutControlItem_Opcoes,
            this.layoutControlGroup_Previa,
            this.layoutControlItem_Captcha});
      this.Root.Name = "Root";
      this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
      this.Root.Size = new System.Drawing.Size(900, 640);
      this.Root.TextVisible = false;
      // 
      // layoutControlItem_Origem
      // 
      this.layoutControlItem_Origem.Control = this.labelControl_Origem;
      this.layoutControlItem_Origem.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItem_Origem.MaxSize = new System.Drawing.Size(0, 40);
      this.layoutControlItem_Origem.MinSize = new System.Drawing.Size(24, 40);
      this.layoutControlItem_Origem.Name = "layoutControlItem_Origem";
      this.layoutControlItem_Origem.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
      this.layoutControlItem_Origem.Size = new System.Drawing.Size(896, 40);
      this.layoutControlItem_Origem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItem_Origem.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem_Origem.TextVisible = false;
      // 
      // layoutControlItem_Opcoes
      // 
      this.layoutControlItem_Opcoes.Control = this.uscOpcoes;
      this.layoutControlItem_Opcoes.Location = new System.Drawing.Point(0, 40);
      this.layoutControlItem_Opcoes.MaxSize = new System.Drawing.Size(0, 194);
      this.layoutControlItem_Opcoes.MinSize = new System.Drawing.Size(104, 194);
      this.layoutControlItem_Opcoes.Name = "layoutControlItem_Opcoes";
      this.layoutControlItem_Opcoes.Size = new System.Drawing.Size(896, 194);
      this.layoutControlItem_Opcoes.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItem_Opcoes.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem_Opcoes.TextVisible = false;
      // 
      // layoutControlGroup_Previa
      // 
      this.layoutControlGroup_Previa.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Previa});
      this.layoutControlGroup_Previa.Location = new System.Drawing.Point(0, 234);
      this.layoutControlGroup_Previa.Name = "layoutControlGroup_Previa";
      this.layoutControlGroup_Previa.Size = new System.Drawing.Size(896, 270);
      this.layoutControlGroup_Previa.Text = "Prévia";
      // 
      // layoutControlItem_Previa
      // 
      this.layoutControlItem_Previa.Control = this.uscPrevia;
      this.layoutControlItem_Previa.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItem_Previa.Name = "layoutControlItem_Previa";
      this.layoutControlItem_Previa.Size = new System.Drawing.Size(872, 225);
      this.layoutControlItem_Previa.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem_Previa.TextVisible = false;
      // 
      // layoutControlItem_Captcha
      // 
      this.layoutControlItem_Captcha.Control = this.caltarixCaptcha;
      this.layoutControlItem_Captcha.Location = new System.Drawing.Point(0, 504);
      this.layoutControlItem_Captcha.MaxSize = new System.Drawing.Size(0, 132);
      this.layoutControlItem_Captcha.MinSize = new System.Drawing.Size(104, 132);
      this.layoutControlItem_Captcha.Name = "layoutControlItem_Captcha";
      this.layoutControlItem_Captcha.Size = new System.Drawing.Size(896, 132);
      this.layoutControlItem_Captcha.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItem_Captcha.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem_Captcha.TextVisible = false;
      // 
      // frmRepetir_Titulo
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(900, 640);
      this.Controls.Add(this.layoutControl1);
      this.Name = "frmRepetir_Titulo";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Repetir título";
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
      this.layoutControl1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Origem)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Opcoes)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Previa)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Previa)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Captcha)).EndInit();
      this.ResumeLayout(false);
    }
    #endregion Metodos
  }
}
