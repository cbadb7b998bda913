/*
 * Shows a message box for long text: a read-only memo holds the trimmed message, an optional icon
 * sits on the left, and up to three buttons at the bottom right return a DialogResult. The
 * constructor builds the designer layout first and then picks the icon and buttons from the
 * MessageBoxIcon and MessageBoxButtons arguments. Both steps read images from the SVG collection
 * filled by InitializeComponent, so they must run after it. Options are packed to the right, the
 * leftmost shown button becomes the default, and a Cancel or No button answers Escape.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors;

namespace BriveVan.Componentes.CALTARIXFormularios.Genericos
{
    public partial class frmGenerico_Mensagem_Longa : XtraForm
    {
        public frmGenerico_Mensagem_Longa(string sMensagem, MessageBoxButtons Botoes, MessageBoxIcon Icone)
        {
            InitializeComponent();

            this.Text = Global.GlobalUtil.Titulo_Sistema;
            // A null message becomes empty text, and surrounding whitespace is removed before
            // display.
            memoEdit_Mensagem.Text = (sMensagem ?? String.Empty).Trim();

            Ajustar_Icone(Icone);
            Ajustar_Botoes(Botoes);

            // Focus moves only once the form is visible. Ajustar_Botoes always sets AcceptButton,
            // so the default button starts focused.
            this.Shown += (s, e) =>
            {
                (this.AcceptButton as Control)?.Focus();
            };
        }

        private void Ajustar_Icone(MessageBoxIcon Icone)
        {
            // Only four icon values map to an image, and any other value, such as None, gets an
            // empty key. Warning, Error and Information share enum values with Exclamation, Hand
            // and Asterisk, so they match too.
            var svg = (Icone == MessageBoxIcon.Exclamation) ? "warning" :
                      (Icone == MessageBoxIcon.Hand) ? "error" :
                      (Icone == MessageBoxIcon.Asterisk) ? "information" :
                      (Icone == MessageBoxIcon.Question) ? "question" :
                      String.Empty;

            if (svg == String.Empty)
            {
                // Hiding the left-docked panel lets the memo, docked Fill, take its width.
                panelControl_Icone.Visible = false;
                return;
            }

            pictureEdit_Icone.SvgImage = svgImageCollection[svg];
        }

        private void Ajustar_Botoes(MessageBoxButtons Botoes)
        {
            // Each pair holds a caption and its result, in left-to-right order. Unlisted values,
            // including MessageBoxButtons.OK, fall through to a single OK option.
            var opcoes = new List<KeyValuePair<string, DialogResult>>();

            if (Botoes == MessageBoxButtons.OKCancel)
            {
                opcoes.Add(new KeyValuePair<string, DialogResult>("OK", DialogResult.OK));
                opcoes.Add(new KeyValuePair<string, DialogResult>("Cancelar", DialogResult.Cancel));
            }
            else if (Botoes == MessageBoxButtons.YesNo)
            {
                opcoes.Add(new KeyValuePair<string, DialogResult>("Sim", DialogResult.Yes));
                opcoes.Add(new KeyValuePair<string, DialogResult>("Não", DialogResult.No));
            }
            else if (Botoes == MessageBoxButtons.YesNoCancel)
            {
                opcoes.Add(new KeyValuePair<string, DialogResult>("Sim", DialogResult.Yes));
                opcoes.Add(new KeyValuePair<string, DialogResult>("Não", DialogResult.No));
                opcoes.Add(new KeyValuePair<string, DialogResult>("Cancelar", DialogResult.Cancel));
            }
            else if (Botoes == MessageBoxButtons.RetryCancel)
            {
                opcoes.Add(new KeyValuePair<string, DialogResult>("Tentar de novo", DialogResult.Retry));
                opcoes.Add(new KeyValuePair<string, DialogResult>("Cancelar", DialogResult.Cancel));
            }
            else if (Botoes == MessageBoxButtons.AbortRetryIgnore)
            {
                opcoes.Add(new KeyValuePair<string, DialogResult>("Abortar", DialogResult.Abort));
                opcoes.Add(new KeyValuePair<string, DialogResult>("Tentar de novo", DialogResult.Retry));
                opcoes.Add(new KeyValuePair<string, DialogResult>("Ignorar", DialogResult.Ignore));
            }
            else
            {
                opcoes.Add(new KeyValuePair<string, DialogResult>("OK", DialogResult.OK));
            }

            var botoes = new[] { simpleButton_1, simpleButton_2, simpleButton_3 };
            // This counts the leading slots left unused so the options sit on the right. For YesNo
            // there are two options, so iInicio is 1: button 1 is hidden and buttons 2 and 3 show
            // Sim and Não.
            int iInicio = botoes.Length - opcoes.Count;

            for(int i = 0; i < botoes.Length; i++)
            {
                int iOpcao = i - iInicio;

                if (iOpcao < 0)
                {
                    botoes[i].Visible = false;
                    continue;
                }

                botoes[i].Text = opcoes[iOpcao].Key;
                botoes[i].DialogResult = opcoes[iOpcao].Value;
                botoes[i].ImageOptions.SvgImage = Pegar_Imagem_Botao(opcoes[iOpcao].Value);
                botoes[i].Visible = true;
            }

            // With one to three options, iInicio is 0 to 2, so it always points at the first shown
            // button.
            this.AcceptButton = botoes[iInicio];

            // Cancel takes priority over No for Escape. YesNo has no Cancel, so Não is used, while
            // AbortRetryIgnore has neither and gets no CancelButton.
            var oBotaoCancelar = botoes.FirstOrDefault(x => x.Visible && x.DialogResult == DialogResult.Cancel);

            if (oBotaoCancelar == null)
                oBotaoCancelar = botoes.FirstOrDefault(x => x.Visible && x.DialogResult == DialogResult.No);

            if (oBotaoCancelar != null)
                this.CancelButton = oBotaoCancelar;
            else if (Botoes == MessageBoxButtons.OK)
                this.CancelButton = botoes[iInicio];
        }

        private DevExpress.Utils.Svg.SvgImage Pegar_Imagem_Botao(DialogResult Resultado)
        {
            if (Resultado == DialogResult.OK || Resultado == DialogResult.Yes)
                return svgImageCollection["ok"];

            if (Resultado == DialogResult.No)
                return svgImageCollection["nao"];

            if (Resultado == DialogResult.Cancel)
                return svgImageCollection["cancelar"];

            if (Resultado == DialogResult.Retry)
                return svgImageCollection["repetir"];

            if (Resultado == DialogResult.Ignore)
                return svgImageCollection["ignorar"];

            if (Resultado == DialogResult.Abort)
                return svgImageCollection["stop"];

            // Every result used by Ajustar_Botoes maps above; any other result leaves the button
            // without an image.
            return null;
        }
    }
}
