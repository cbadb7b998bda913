/*
 * Asks for free text, with an optional instructions panel above the field. The constructor
 * computes two form heights once from the designer height. Setting CALTARIX_Instrucoes then shows
 * or hides the panel and picks one of those heights. Enter and the Ok button run Salvar, and the
 * two public flags decide whether Salvar rejects blank text and whether it asks before accepting.
 * The close button runs Fechar, which returns Cancel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Idiomas;
using BriveVan.Global;
using static BriveVan.Global.GlobalUtil;

namespace BriveVan.Componentes.CALTARIXFormularios.Genericos;

public class frmGenerico_TextEdit : XtraForm
{
    private CALTARIX.Winforms.Componentes.CALTARIXPainelInfo evranoPainelInfo_Instrucoes;
    private TextEdit textEdit_Texto;
    private DevExpress.XtraLayout.LayoutControl layoutControl1;
    private DevExpress.XtraLayout.LayoutControlGroup Root;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Mensagem;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
    private string myInstrucoes = string.Empty;
    /// <summary>
    /// These stay 0 until the constructor fills them. The CALTARIX_Instrucoes setter is the only
    /// reader.
    /// </summary>
    private int myHeight_Minimo = 0;
    private int myHeight_Maximo = 0;
    /// <summary>
    /// Both flags default to false, so empty input is accepted and no confirmation is asked unless
    /// the caller sets them.
    /// </summary>
    public bool CALTARIX_Preenchimento_Obrigatorio { get; set; } = false;
    public bool CALTARIX_Exibir_Mensagem_Confirmacao { get; set; } = false;
    
    /// <summary>
    /// The getter trims, so surrounding spaces never reach the caller. Assigning null throws on
    /// Trim.
    /// </summary>
    public string CALTARIX_Texto
    {
        get => textEdit_Texto.Text.Trim();
        set => textEdit_Texto.Text = value.Trim();
    }
    /// <summary>
    /// Write-only. Blank text hides the instructions item and uses the short height; any other text
    /// shows it at the tall height. Until this is set, the designer placeholder shows at the
    /// designer height.
    /// </summary>
    public string CALTARIX_Instrucoes
    {
        // A null value throws here, before the visibility or the height changes.
        set { evranoPainelInfo_Instrucoes.CALTARIX_Mensagem = value.Trim();
            if (value.Trim() == string.Empty)
            {
                layoutControlItem_Mensagem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                Height = myHeight_Minimo;
            }
            else
            {
                layoutControlItem_Mensagem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                Height = myHeight_Maximo;
            }
        }
    }

    private System.ComponentModel.IContainer components = null;

    public frmGenerico_TextEdit()
    {
        InitializeComponent();
        // Reads the designer height, so it must follow InitializeComponent. The two heights differ
        // by the instructions item height, 57 in the designer: with Height H, the maximum is H+38
        // and the minimum H-19.
        myHeight_Minimo = Height + 38 - layoutControlItem_Mensagem.Height;
        myHeight_Maximo = Height + 38;
        // The handler calls Salvar on Return, the same path as the Ok button.
        textEdit_Texto.KeyDown += TextEdit_Texto_KeyDown;
        Shown += (s, e) =>
        {
            textEdit_Texto.Focus();
        };
        Inicializar_Componentes();
    }

    private void TextEdit_Texto_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return)
        {
            Salvar();
        }
    }

    private void Fechar()
    {
        DialogResult = DialogResult.Cancel;
        Close();
    }

    private void Salvar()
    {
        // The blank check runs only when the flag is set. With it false, blank text closes with OK
        // and CALTARIX_Texto returns an empty string.
        if (CALTARIX_Preenchimento_Obrigatorio && string.IsNullOrWhiteSpace(textEdit_Texto.Text))
        {
            GlobalUtil.Mensagem.Exibir_Aviso(Idioma.CALTARIXFiltro_Preenchimento_Obrigatorio);
            return;
        }

        if (CALTARIX_Exibir_Mensagem_Confirmacao)
        {
            // Answering No still closes the dialog, but without setting OK.
            if (GlobalUtil.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma as informações preenchidas?") == GlobalUtil.Mensagem.WindowsDialogResult.Yes)
            {
                DialogResult = DialogResult.OK;
            }
        }
        else
        {
            // Without the confirmation flag, any text that got past the required check is accepted
            // at once.
            DialogResult = DialogResult.OK;
        }
        Close();
    }

    private void Inicializar_Componentes()
    {
        ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(this, ExtXtraForm.eTP_Des.Fechar, Fechar, ExtXtraForm.eTP_Conf.Ok, Salvar, false);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// The instructions item is fixed at 57 pixels high, because its minimum and maximum heights
    /// are both 57. The text item starts at y 57, directly below it. Hiding the instructions item
    /// therefore frees exactly that band, and the short height accounts for it.
    /// </summary>
    private void InitializeComponent()
    {
        textEdit_Texto = new TextEdit();
        layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
        Root = new DevExpress.XtraLayout.LayoutControlGroup();
        layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
        evranoPainelInfo_Instrucoes = new CALTARIX.Winforms.Componentes.CALTARIXPainelInfo();
        layoutControlItem_Mensagem = new DevExpress.XtraLayout.LayoutControlItem();
        ((System.ComponentModel.ISupportInitialize)(textEdit_Texto.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(layoutControl1)).BeginInit();
        layoutControl1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(Root)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(layoutControlItem_Mensagem)).BeginInit();
        SuspendLayout();
        // 
        // textEdit_Texto
        // 
        textEdit_Texto.Location = new Point(12, 69);
        textEdit_Texto.Name = "textEdit_Texto";
        textEdit_Texto.Size = new Size(615, 20);
        textEdit_Texto.StyleController = layoutControl1;
        textEdit_Texto.TabIndex = 0;
        // 
        // layoutControl1
        // 
        layoutControl1.Controls.Add(textEdit_Texto);
        layoutControl1.Controls.Add(evranoPainelInfo_Instrucoes);
        layoutControl1.Dock = DockStyle.Fill;
        layoutControl1.Location = new Point(0, 0);
        layoutControl1.Name = "layoutControl1";
        layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(278, 293, 650, 400);
        layoutControl1.Root = Root;
        layoutControl1.Size = new Size(639, 108);
        layoutControl1.TabIndex = 3;
        layoutControl1.Text = "layoutControl1";
        // 
        // Root
        // 
        Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
        Root.GroupBordersVisible = false;
        Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem_Mensagem, layoutControlItem2 });
        Root.Name = "Root";
        Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
        Root.Size = new Size(639, 108);
        // 
        // layoutControlItem2
        // 
        layoutControlItem2.Control = textEdit_Texto;
        layoutControlItem2.Location = new Point(0, 57);
        layoutControlItem2.Name = "layoutControlItem2";
        layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
        layoutControlItem2.Size = new Size(635, 47);
        layoutControlItem2.TextSize = new Size(0, 0);
        layoutControlItem2.TextVisible = false;
        // 
        // evranoPainelInfo_Instrucoes
        // 
        evranoPainelInfo_Instrucoes.BackColor = SystemColors.Info;
        evranoPainelInfo_Instrucoes.CALTARIX_Mensagem = "Preencha sua mensagem aqui";
        evranoPainelInfo_Instrucoes.Location = new Point(4, 4);
        evranoPainelInfo_Instrucoes.Margin = new Padding(2);
        evranoPainelInfo_Instrucoes.Name = "evranoPainelInfo_Instrucoes";
        evranoPainelInfo_Instrucoes.Size = new Size(631, 53);
        evranoPainelInfo_Instrucoes.TabIndex = 0;
        // 
        // layoutControlItem_Mensagem
        // 
        layoutControlItem_Mensagem.Control = evranoPainelInfo_Instrucoes;
        layoutControlItem_Mensagem.Location = new Point(0, 0);
        layoutControlItem_Mensagem.MaxSize = new Size(0, 57);
        layoutControlItem_Mensagem.MinSize = new Size(104, 57);
        layoutControlItem_Mensagem.Name = "layoutControlItem_Mensagem";
        layoutControlItem_Mensagem.Size = new Size(635, 57);
        layoutControlItem_Mensagem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
        layoutControlItem_Mensagem.TextSize = new Size(0, 0);
        layoutControlItem_Mensagem.TextVisible = false;
        // 
        // frmGenerico_TextEdit
        // 
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(639, 108);
        Controls.Add(layoutControl1);
        FormBorderStyle = FormBorderStyle.FixedToolWindow;
        Name = "frmGenerico_TextEdit";
        StartPosition = FormStartPosition.CenterScreen;
        ((System.ComponentModel.ISupportInitialize)(textEdit_Texto.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(layoutControl1)).EndInit();
        layoutControl1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(Root)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(layoutControlItem_Mensagem)).EndInit();
        ResumeLayout(false);
    }
}
