/*
 * A dialog that builds a pivot-table column-formatting XML string from the user's inputs. On Load,
 * every input's change event is hooked to Gerar_XML_Formatado, and then Inicializar_Componentes
 * fills the controls. Each change rebuilds a format object from every control and writes the
 * resulting XML into textEdit_XML. The XML property reads that box, and Copiar puts its text on
 * the clipboard. Salvar and Fechar set the DialogResult to OK or Cancel and close the form, so a
 * caller can read XML once the dialog returns OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.CALTARIXPivotTable;

namespace BriveVan.Consultas._SQLQuery
{
  public class frmDocumento_SQL_Formatar_Coluna : DevExpress.XtraEditors.XtraForm
  {
    private DevExpress.XtraEditors.GroupControl groupControl1;
    private System.Windows.Forms.Label label1;
    private DevExpress.XtraEditors.GroupControl groupControl2;
    private CALTARIX.Winforms.Componentes.EVRANOCadastro evranoCadastro_Validacao;
    private DevExpress.XtraEditors.TextEdit textEdit_Caption;
    private System.Windows.Forms.Label label3;
    private DevExpress.XtraEditors.TextEdit textEdit_Fieldname;
    private System.Windows.Forms.Label label2;
    private DevExpress.XtraEditors.TextEdit textEdit_Pastas;
    private System.Windows.Forms.Label label4;
    private DevExpress.XtraEditors.CheckEdit checkEdit_Maximo;
    private DevExpress.XtraEditors.CheckEdit checkEdit_Contagem;
    private DevExpress.XtraEditors.CheckEdit checkEdit_Minimo;
    private DevExpress.XtraEditors.CheckEdit checkEdit_Media;
    private DevExpress.XtraEditors.CheckEdit checkEdit_Soma;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Formatacao;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.Label label5;
    private DevExpress.XtraEditors.TextEdit textEdit_XML;
    private DevExpress.XtraEditors.SimpleButton simpleButton_Copiar;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.Label label7;
    private DevExpress.XtraEditors.TextEdit textEdit_FormatString;
    private DevExpress.XtraEditors.CheckEdit checkEdit_FixedWidth;
    private DevExpress.XtraEditors.TextEdit textEdit_FixedWidth;

    // XML Gerado na tela
    public string XML
    {
      // Reads whatever the box holds, trimmed. That includes any hand edits made since the last
      // regeneration.
      get { return textEdit_XML.Text.Trim(); }
    }

    private string myXML = string.Empty;

    private System.ComponentModel.IContainer components = null;

    public frmDocumento_SQL_Formatar_Coluna()
    {
      InitializeComponent();
    }

    /// <summary>
    /// The handlers are hooked here, before Inicializar_Componentes runs, so that the combo's
    /// initial selection already triggers a regeneration.
    /// </summary>
    private void frmDocumento_SQL_Formatacao_Campo_Load(object sender, EventArgs e)
    {
      // Eventos para gerar o novo XML da formatação
      textEdit_Fieldname.TextChanged += (s, ee) => Gerar_XML_Formatado();
      textEdit_Caption.TextChanged += (s, ee) => Gerar_XML_Formatado();
      textEdit_Pastas.TextChanged += (s, ee) => Gerar_XML_Formatado();
      comboBoxEdit_Formatacao.SelectedIndexChanged += ComboBoxEdit_Formatacao_SelectedIndexChanged;
      checkEdit_Soma.CheckedChanged += (s, ee) => Gerar_XML_Formatado();
      checkEdit_Media.CheckedChanged += (s, ee) => Gerar_XML_Formatado();
      checkEdit_Contagem.CheckedChanged += (s, ee) => Gerar_XML_Formatado();
      checkEdit_Minimo.CheckedChanged += (s, ee) => Gerar_XML_Formatado();
      checkEdit_Maximo.CheckedChanged += (s, ee) => Gerar_XML_Formatado();
      simpleButton_Copiar.Click += SimpleButton_Copiar_Click;
      textEdit_FormatString.TextChanged += (s, ee) => Gerar_XML_Formatado();
      textEdit_FixedWidth.TextChanged += (s, ee) => Gerar_XML_Formatado();
      checkEdit_FixedWidth.CheckedChanged += (s, ee) => Gerar_XML_Formatado();

      // It must run after the subscriptions above, because setting SelectedIndex = 0 inside it
      // fires SelectedIndexChanged and produces the first XML.
      Inicializar_Componentes();
    }

    private void SimpleButton_Copiar_Click(object sender, EventArgs e)
    {
      Clipboard.SetText(textEdit_XML.Text.Trim(), TextDataFormat.Text);
    }

    private void ComboBoxEdit_Formatacao_SelectedIndexChanged(object sender, EventArgs e)
    {
      textEdit_FormatString.Visible = false;
      // The index > 0 test excludes "<Sem Formatação>" and a missing selection. The two-letter
      // prefix "XX" matches only "XX - Customizado", so only that item shows the custom
      // FormatString box.
      if (comboBoxEdit_Formatacao.SelectedIndex > 0 && comboBoxEdit_Formatacao.Text.Substring(0, 2) == "XX")
      {
        textEdit_FormatString.Visible = true;
        textEdit_FormatString.Focus();
      }

      // Regenerates after the visibility change, so the XML follows the new choice even though the
      // combo has no lambda hook of its own.
      Gerar_XML_Formatado();
    }

    private void Inicializar_Componentes()
    {
      // Salvar and Fechar are passed here together with the Ok and Fechar action kinds.
      Util.Guidelines.Ajustar_UI_Tela_Alreraa(this,
        Util.Guidelines.eTamanho_Imagem_Botao.Imagem_16,
        Util.Guidelines.eTipo_Acao_Confirmacao.Ok,
        Util.Guidelines.eTipo_Acao_Desistencia.Fechar,
        Salvar, Fechar);

      evranoCadastro_Validacao.Setar_Form_Controlado(this);
      textEdit_Fieldname.Tag = "#V#";
      textEdit_Caption.Tag = "#V#";
      evranoCadastro_Validacao.Executar_Validar_Cadastro(false);

      // HideTextEditor makes the combo pick-only, so Text is always one of the items below. Their
      // first two characters are the code that Gerar_XML_Formatado reads.
      comboBoxEdit_Formatacao.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
      comboBoxEdit_Formatacao.Properties.Items.Add("<Sem Formatação>");
      comboBoxEdit_Formatacao.Properties.Items.Add("C1 - Moeda | 1 Decimal");
      comboBoxEdit_Formatacao.Properties.Items.Add("C2 - Moeda | 2 Decimais");
      comboBoxEdit_Formatacao.Properties.Items.Add("C3 - Moeda | 3 Decimais");
      comboBoxEdit_Formatacao.Properties.Items.Add("C4 - Moeda | 4 Decimais");
      comboBoxEdit_Formatacao.Properties.Items.Add("N1 - Numérico | 1 Decimal");
      comboBoxEdit_Formatacao.Properties.Items.Add("N2 - Numérico | 2 Decimais");
      comboBoxEdit_Formatacao.Properties.Items.Add("N3 - Numérico | 3 Decimais");
      comboBoxEdit_Formatacao.Properties.Items.Add("N4 - Numérico | 4 Decimais");
      comboBoxEdit_Formatacao.Properties.Items.Add("XX - Customizado");
      // The index moves from its initial value to 0, which fires SelectedIndexChanged and
      // generates the starting XML.
      comboBoxEdit_Formatacao.SelectedIndex = 0;
      textEdit_FormatString.Visible = false;

      // The "N0" numeric setup means the field takes whole numbers, which Convert.ToInt32 later
      // reads.
      textEdit_FixedWidth.CALTARIX_Ajustar_Campo_Numerico(true, "N0");
    }

    private void Gerar_XML_Formatado()
    {
      // A new object is built from every control on each call, so nothing carries over between
      // regenerations.
      EVRANOPivotTable_Util.EVRANOPivotTable_Formato aEVRANOPivotTable_Formato
        = new EVRANOPivotTable_Util.EVRANOPivotTable_Formato
        {
          Pastas = textEdit_Pastas.Text.Trim(),
          Fieldname = textEdit_Fieldname.Text.Trim(),
          Caption = textEdit_Caption.Text.Trim(),
          Subtotal_Soma = checkEdit_Soma.Checked,
          Subtotal_Media = checkEdit_Media.Checked,
          Subtotal_Contagem = checkEdit_Contagem.Checked,
          Subtotal_Minimo = checkEdit_Minimo.Checked,
          Subtotal_Maximo = checkEdit_Maximo.Checked
        };
      // Worked example: index 0 gives an empty FormatString. "N3 - Numérico | 3 Decimais" gives
      // "N3". "XX - Customizado" gives the trimmed text of textEdit_FormatString.
      if (comboBoxEdit_Formatacao.SelectedIndex == 0)
        aEVRANOPivotTable_Formato.FormatString = string.Empty;
      else
      {
        if (comboBoxEdit_Formatacao.Text.Substring(0, 2) == "XX")
        {
          aEVRANOPivotTable_Formato.FormatString = textEdit_FormatString.Text.Trim();
        }
        else
        {
          aEVRANOPivotTable_Formato.FormatString = comboBoxEdit_Formatacao.Text.Substring(0, 2);
        }
      }

      if (checkEdit_FixedWidth.Checked)
      {
        // Convert.ToInt32 turns a null EditValue into 0.
        aEVRANOPivotTable_Formato.FixedWidth = Convert.ToInt32(textEdit_FixedWidth.EditValue);
      }
      else
      {
        // int.MinValue marks an unchecked fixed-width box in place of a real width.
        aEVRANOPivotTable_Formato.FixedWidth = int.MinValue;
      }

      // Overwrites the box on every regeneration, which discards any manual edits made there.
      textEdit_XML.Text = EVRANOPivotTable_Util.Pegar_XML_Campo_Formatado(aEVRANOPivotTable_Formato);
    }

    private void Fechar()
    {
      // DialogResult is set before Close so the caller of ShowDialog receives Cancel.
      DialogResult = DialogResult.Cancel;
      Close();
    }

    private void Salvar()
    {
      // DialogResult is set before Close so the caller of ShowDialog receives OK.
      DialogResult = DialogResult.OK;
      Close();
    }

    protected override void Dispose(bool disposing)
    {
      // Disposes the container, which includes evranoCadastro_Validacao because it was constructed
      // with components.
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout code. It also attaches the Load handler near its end, which starts the event
    /// wiring described above.
    /// </summary>
    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
      groupControl1 = new DevExpress.XtraEditors.GroupControl();
      checkEdit_Maximo = new DevExpress.XtraEditors.CheckEdit();
      checkEdit_Contagem = new DevExpress.XtraEditors.CheckEdit();
      checkEdit_Minimo = new DevExpress.XtraEditors.CheckEdit();
      checkEdit_Media = new DevExpress.XtraEditors.CheckEdit();
      checkEdit_Soma = new DevExpress.XtraEditors.CheckEdit();
      comboBoxEdit_Formatacao = new DevExpress.XtraEditors.ComboBoxEdit();
      textEdit_Caption = new DevExpress.XtraEditors.TextEdit();
      label6 = new System.Windows.Forms.Label();
      label5 = new System.Windows.Forms.Label();
      label3 = new System.Windows.Forms.Label();
      textEdit_Fieldname = new DevExpress.XtraEditors.TextEdit();
      label2 = new System.Windows.Forms.Label();
      textEdit_Pastas = new DevExpress.XtraEditors.TextEdit();
      label8 = new System.Windows.Forms.Label();
      label7 = new System.Windows.Forms.Label();
      label4 = new System.Windows.Forms.Label();
      label1 = new System.Windows.Forms.Label();
      groupControl2 = new DevExpress.XtraEditors.GroupControl();
      simpleButton_Copiar = new DevExpress.XtraEditors.SimpleButton();
      textEdit_XML = new DevExpress.XtraEditors.TextEdit();
      evranoCadastro_Validacao = new CALTARIX.Winforms.Componentes.EVRANOCadastro(components);
      textEdit_FormatString = new DevExpress.XtraEditors.TextEdit();
      textEdit_FixedWidth = new DevExpress.XtraEditors.TextEdit();
      checkEdit_FixedWidth = new DevExpress.XtraEditors.CheckEdit();
      ((System.ComponentModel.ISupportInitialize)groupControl1).BeginInit();
      groupControl1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)checkEdit_Maximo.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)checkEdit_Contagem.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)checkEdit_Minimo.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)checkEdit_Media.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)checkEdit_Soma.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Formatacao.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)textEdit_Caption.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)textEdit_Fieldname.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)textEdit_Pastas.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)groupControl2).BeginInit();
      groupControl2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)textEdit_XML.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)textEdit_FormatString.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)textEdit_FixedWidth.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)checkEdit_FixedWidth.Properties).BeginInit();
      SuspendLayout();
      //
      // groupControl1
      //
      groupControl1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      groupControl1.AppearanceCaption.Font = new Font("Tahoma", 8.25f, FontStyle.Bold);
      groupControl1.AppearanceCaption.Options.UseFont = true;
      groupControl1.Controls.Add(checkEdit_FixedWidth);
      groupControl1.Controls.Add(textEdit_FixedWidth);
      groupControl1.Controls.Add(textEdit_FormatString);
      groupControl1.Controls.Add(checkEdit_Maximo);
      groupControl1.Controls.Add(checkEdit_Contagem);
      groupControl1.Controls.Add(checkEdit_Minimo);
      groupControl1.Controls.Add(checkEdit_Media);
      groupControl1.Controls.Add(checkEdit_Soma);
      groupControl1.Controls.Add(comboBoxEdit_Formatacao);
      groupControl1.Controls.Add(textEdit_Caption);
      groupControl1.Controls.Add(label6);
      groupControl1.Controls.Add(label5);
      groupControl1.Controls.Add(label3);
      groupControl1.Controls.Add(textEdit_Fieldname);
      groupControl1.Controls.Add(label2);
      groupControl1.Controls.Add(textEdit_Pastas);
      groupControl1.Controls.Add(label8);
      groupControl1.Controls.Add(label7);
      groupControl1.Controls.Add(label4);
      groupControl1.Controls.Add(label1);
      groupControl1.Location = new Point(12, 12);
      groupControl1.Name = "groupControl1";
      groupControl1.Size = new Size(659, 186);
      groupControl1.TabIndex = 0;
      groupControl1.Text = "Propriedades da Coluna";
      //
      // checkEdit_Maximo
      //
      checkEdit_Maximo.Location = new Point(475, 132);
      checkEdit_Maximo.Name = "checkEdit_Maximo";
      checkEdit_Maximo.Properties.Caption = "Máximo";
      checkEdit_Maximo.Size = new Size(60, 20);
      checkEdit_Maximo.TabIndex = 8;
      //
      // checkEdit_Contagem
      //
      checkEdit_Contagem.Location = new Point(328, 132);
      checkEdit_Contagem.Name = "checkEdit_Contagem";
      checkEdit_Contagem.Properties.Caption = "Contagem";
      checkEdit_Contagem.Size = new Size(75, 20);
      checkEdit_Contagem.TabIndex = 6;
      //
      // checkEdit_Minimo
      //
      checkEdit_Minimo.Location = new Point(409, 131);
      checkEdit_Minimo.Name = "checkEdit_Minimo";
      checkEdit_Minimo.Properties.Caption = "Mínimo";
      checkEdit_Minimo.Size = new Size(60, 20);
      checkEdit_Minimo.TabIndex = 7;
      //
      // checkEdit_Media
      //
      checkEdit_Media.Location = new Point(262, 132);
      checkEdit_Media.Name = "checkEdit_Media";
      checkEdit_Media.Properties.Caption = "Média";
      checkEdit_Media.Size = new Size(60, 20);
      checkEdit_Media.TabIndex = 5;
      //
      // checkEdit_Soma
      //
      checkEdit_Soma.Location = new Point(196, 132);
      checkEdit_Soma.Name = "checkEdit_Soma";
      checkEdit_Soma.Properties.Caption = "Soma";
      checkEdit_Soma.Size = new Size(60, 20);
      checkEdit_Soma.TabIndex = 4;
      //
      // comboBoxEdit_Formatacao
      //
      comboBoxEdit_Formatacao.Location = new Point(196, 105);
      comboBoxEdit_Formatacao.Name = "comboBoxEdit_Formatacao";
      comboBoxEdit_Formatacao.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
      comboBoxEdit_Formatacao.Size = new Size(197, 20);
      comboBoxEdit_Formatacao.TabIndex = 3;
      //
      // textEdit_Caption
      //
      textEdit_Caption.Location = new Point(196, 79);
      textEdit_Caption.Name = "textEdit_Caption";
      textEdit_Caption.Size = new Size(197, 20);
      textEdit_Caption.TabIndex = 2;
      //
      // label6
      //
      label6.AutoSize = true;
      label6.Location = new Point(10, 134);
      label6.Name = "label6";
      label6.Size = new Size(130, 13);
      label6.TabIndex = 0;
      label6.Text = "Totalizadores no Rodapé:";
      //
      // label5
      //
      label5.AutoSize = true;
      label5.Location = new Point(10, 108);
      label5.Name = "label5";
      label5.Size = new Size(141, 13);
      label5.TabIndex = 0;
      label5.Text = "Formatação (FormatString):";
      //
      // label3
      //
      label3.AutoSize = true;
      label3.Location = new Point(10, 82);
      label3.Name = "label3";
      label3.Size = new Size(183, 13);
      label3.TabIndex = 0;
      label3.Text = "Nome Amigável do Campo (Caption):";
      //
      // textEdit_Fieldname
      //
      textEdit_Fieldname.Location = new Point(196, 53);
      textEdit_Fieldname.Name = "textEdit_Fieldname";
      textEdit_Fieldname.Size = new Size(197, 20);
      textEdit_Fieldname.TabIndex = 1;
      //
      // label2
      //
      label2.AutoSize = true;
      label2.Location = new Point(10, 56);
      label2.Name = "label2";
      label2.Size = new Size(171, 13);
      label2.TabIndex = 0;
      label2.Text = "Nome Fixo do Campo (Fieldname):";
      //
      // textEdit_Pastas
      //
      textEdit_Pastas.Location = new Point(196, 27);
      textEdit_Pastas.Name = "textEdit_Pastas";
      textEdit_Pastas.Size = new Size(197, 20);
      textEdit_Pastas.TabIndex = 0;
      //
      // label8
      //
      label8.AutoSize = true;
      label8.Location = new Point(399, 82);
      label8.Name = "label8";
      label8.Size = new Size(91, 13);
      label8.TabIndex = 0;
      label8.Text = "Ex: Total da Nota";
      //
      // label7
      //
      label7.AutoSize = true;
      label7.Location = new Point(399, 56);
      label7.Name = "label7";
      label7.Size = new Size(70, 13);
      label7.TabIndex = 0;
      label7.Text = "Ex: fiou_valo";
      //
      // label4
      //
      label4.AutoSize = true;
      label4.Location = new Point(399, 30);
      label4.Name = "label4";
      label4.Size = new Size(224, 13);
      label4.TabIndex = 0;
      label4.Text = "Para várias, separar com \"\\\". Ex: Nota\\Totais";
      //
      // label1
      //
      label1.AutoSize = true;
      label1.Location = new Point(10, 30);
      label1.Name = "label1";
      label1.Size = new Size(187, 13);
      label1.TabIndex = 0;
      label1.Text = "Separação por Pastas na Pivot Table:";
      //
      // groupControl2
      //
      groupControl2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      groupControl2.AppearanceCaption.Font = new Font("Tahoma", 8.25f, FontStyle.Bold);
      groupControl2.AppearanceCaption.Options.UseFont = true;
      groupControl2.Controls.Add(simpleButton_Copiar);
      groupControl2.Controls.Add(textEdit_XML);
      groupControl2.Location = new Point(12, 211);
      groupControl2.Name = "groupControl2";
      groupControl2.Size = new Size(659, 67);
      groupControl2.TabIndex = 0;
      groupControl2.Text = "XML da Formatação";
      //
      // simpleButton_Copiar
      //
      simpleButton_Copiar.Location = new Point(574, 30);
      simpleButton_Copiar.Name = "simpleButton_Copiar";
      simpleButton_Copiar.Size = new Size(75, 23);
      simpleButton_Copiar.TabIndex = 10;
      simpleButton_Copiar.Text = "Copiar";
      //
      // textEdit_XML
      //
      textEdit_XML.EditValue = "";
      textEdit_XML.Location = new Point(15, 32);
      textEdit_XML.Name = "textEdit_XML";
      textEdit_XML.Properties.Appearance.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
      textEdit_XML.Properties.Appearance.ForeColor = Color.Red;
      textEdit_XML.Properties.Appearance.Options.UseFont = true;
      textEdit_XML.Properties.Appearance.Options.UseForeColor = true;
      textEdit_XML.Size = new Size(552, 20);
      textEdit_XML.TabIndex = 9;
      //
      // evranoCadastro_Validacao
      //
      evranoCadastro_Validacao.Chave = "";
      evranoCadastro_Validacao.Estado_Cadastro = default(CALTARIX.Winforms.Componentes.EVRANOCadastro.eStatus_Cadastro);
      //
      // textEdit_FormatString
      //
      textEdit_FormatString.Location = new Point(399, 105);
      textEdit_FormatString.Name = "textEdit_FormatString";
      textEdit_FormatString.Size = new Size(197, 20);
      textEdit_FormatString.TabIndex = 9;
      //
      // textEdit_FixedWidth
      //
      textEdit_FixedWidth.Location = new Point(236, 156);
      textEdit_FixedWidth.Name = "textEdit_FixedWidth";
      textEdit_FixedWidth.Size = new Size(95, 20);
      textEdit_FixedWidth.TabIndex = 11;
      //
      // checkEdit_FixedWidth
      //
      checkEdit_FixedWidth.Location = new Point(13, 156);
      checkEdit_FixedWidth.Name = "checkEdit_FixedWidth";
      checkEdit_FixedWidth.Properties.Caption = "Fixar o Tamanho do Campo (em pixels):";
      checkEdit_FixedWidth.Size = new Size(217, 20);
      checkEdit_FixedWidth.TabIndex = 12;
      //
      // frmDocumento_SQL_Formatar_Coluna
      //
      AutoScaleDimensions = new SizeF(6f, 13f);
      AutoScaleMode = AutoScaleMode.Font;
      ClientSize = new Size(683, 292);
      Controls.Add(groupControl2);
      Controls.Add(groupControl1);
      Name = "frmDocumento_SQL_Formatar_Coluna";
      StartPosition = FormStartPosition.CenterScreen;
      Text = "Formatar Coluna";
      Load += frmDocumento_SQL_Formatacao_Campo_Load;
      ((System.ComponentModel.ISupportInitialize)groupControl1).EndInit();
      groupControl1.ResumeLayout(false);
      groupControl1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)checkEdit_Maximo.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)checkEdit_Contagem.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)checkEdit_Minimo.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)checkEdit_Media.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)checkEdit_Soma.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Formatacao.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)textEdit_Caption.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)textEdit_Fieldname.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)textEdit_Pastas.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)groupControl2).EndInit();
      groupControl2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)textEdit_XML.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)textEdit_FormatString.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)textEdit_FixedWidth.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)checkEdit_FixedWidth.Properties).EndInit();
      ResumeLayout(false);
    }
  }
}
