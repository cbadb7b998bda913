/*
 * Lets the user draw marks on a PNG and returns the edited PNG bytes. Editar builds the form,
 * loads the bytes into the drawing control `tela`, shows it modally and returns
 * `CALTARIX_Png_Editado` only when the result is OK. Three dictionaries link the tool, colour and
 * thickness check buttons to their values. Their handlers send the user's choices to `tela`, and
 * the `myAtualizando` flag mutes those handlers while the form sets `Checked` or the picker value
 * itself to mirror `tela`. The last tool, colour and thickness are read from preferences in the
 * constructor and written back on copy or when a close goes ahead.
 */
using BriveVan.Componentes.CALTARIXEditor_Imagem;
using BriveVan.Global;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;

namespace BriveVan.Componentes.CALTARIXMarcar_Imagem
{
    public partial class frmMarcar_Imagem : XtraForm
    {
        /// <summary>
        /// Palette colours, in the same order as `NOMES_CORES` and as the eight colour buttons. The
        /// setup loop indexes both arrays by button position, so another button needs an entry in
        /// both or the loop throws.
        /// </summary>
        private static readonly Color[] CORES = new Color[]
        {
            Color.FromArgb(220, 30, 30), Color.FromArgb(255, 140, 0), Color.FromArgb(255, 214, 0), Color.FromArgb(20, 160, 60),
            Color.FromArgb(20, 110, 220), Color.FromArgb(140, 60, 200), Color.FromArgb(25, 25, 25), Color.White
        };
        private static readonly string[] NOMES_CORES = new string[]
        {
            "Vermelho", "Laranja", "Amarelo", "Verde", "Azul", "Roxo", "Preto", "Branco"
        };

        /// <summary>
        /// Maps each tool button to its tool. `Ferramenta_CheckedChanged` looks up the sender here,
        /// and `_Marcar_Ferramenta` walks it to check the matching button.
        /// </summary>
        private readonly Dictionary<CheckButton, Ferramenta_Marcacao> myBotoes_Ferramenta = new Dictionary<CheckButton, Ferramenta_Marcacao>();
        private readonly Dictionary<CheckButton, Color> myBotoes_Cor = new Dictionary<CheckButton, Color>();
        private readonly Dictionary<CheckButton, int> myBotoes_Espessura = new Dictionary<CheckButton, int>();
        private Preferencias_Marcar_Imagem myPreferencias;
        /// <summary>
        /// True while the form changes a button's `Checked` state or the picker's value in code.
        /// The handlers then return early, so the change is not sent back to `tela` or into another
        /// handler.
        /// </summary>
        private bool myAtualizando;
        /// <summary>
        /// Set by `_Copiar` so that `FormClosing` skips the discard question.
        /// </summary>
        private bool myFechar_Sem_Perguntar;
        /// <summary>
        /// PNG bytes of the rendered image. Only `_Copiar` sets it, so it stays null while no copy
        /// has succeeded.
        /// </summary>
        public byte[] CALTARIX_Png_Editado { get; private set; }

        /// <summary>
        /// Returns null when the dialog ends with anything other than OK. The property is read
        /// inside the using block, before the form is disposed.
        /// </summary>
        public static byte[] Editar(IWin32Window dono, byte[] bytPng)
        {
            using (frmMarcar_Imagem frm = new frmMarcar_Imagem())
            {
                frm.Carregar(bytPng);
                if (frm.ShowDialog(dono) == DialogResult.OK)
                    return frm.CALTARIX_Png_Editado;
            }

            return null;
        }

        public frmMarcar_Imagem()
        {
            InitializeComponent();
            // Runs after `InitializeComponent` because it uses the buttons and `tela` that the
            // designer code creates.
            Inicializar_Componentes();
        }

        private void Carregar(byte[] bytPng)
        {
            // Decodes the bytes with the shared image operations, then refreshes the undo/redo
            // buttons for the new image.
            tela.Carregar(CALTARIXEditor_Imagem_Operacoes.Carregar_Bytes(bytPng));
            _Atualizar_Botoes();
        }

        private void Inicializar_Componentes()
        {
            //botoes de ferramenta
            myBotoes_Ferramenta.Add(checkButton_Seta, Ferramenta_Marcacao.Seta);
            myBotoes_Ferramenta.Add(checkButton_Linha, Ferramenta_Marcacao.Linha);
            myBotoes_Ferramenta.Add(checkButton_Retangulo, Ferramenta_Marcacao.Retangulo);
            myBotoes_Ferramenta.Add(checkButton_Elipse, Ferramenta_Marcacao.Elipse);
            myBotoes_Ferramenta.Add(checkButton_Caneta, Ferramenta_Marcacao.Caneta);
            myBotoes_Ferramenta.Add(checkButton_Destaque, Ferramenta_Marcacao.Destaque);
            myBotoes_Ferramenta.Add(checkButton_Texto, Ferramenta_Marcacao.Texto);
            myBotoes_Ferramenta.Add(checkButton_Recortar, Ferramenta_Marcacao.Recortar);
            myBotoes_Ferramenta.Add(checkButton_Mover, Ferramenta_Marcacao.Mover);

            //botoes de cor, cada um com a bolinha da cor pintada
            CheckButton[] botoes_Cor = new CheckButton[]
            {
                checkButton_Cor_1, checkButton_Cor_2, checkButton_Cor_3, checkButton_Cor_4,
                checkButton_Cor_5, checkButton_Cor_6, checkButton_Cor_7, checkButton_Cor_8
            };
            // Each button is keyed to its colour, shows a swatch centred in place of text, and
            // takes the colour name as its tooltip.
            for (int i = 0; i < botoes_Cor.Length; i++)
            {
                myBotoes_Cor.Add(botoes_Cor[i], CORES[i]);
                botoes_Cor[i].ImageOptions.Image = _Amostra_Cor(CORES[i]);
                botoes_Cor[i].ImageOptions.Location = ImageLocation.MiddleCenter;
                botoes_Cor[i].ToolTip = NOMES_CORES[i];
            }

            //espessuras
            myBotoes_Espessura.Add(checkButton_Fina, 1);
            myBotoes_Espessura.Add(checkButton_Media, 2);
            myBotoes_Espessura.Add(checkButton_Grossa, 3);

            //lembra ultima ferramenta, cor e espessura
            myPreferencias = Preferencias_Marcar_Imagem.Carregar();
            // The buttons are set from the preferences before any `CheckedChanged` handler is
            // attached below. The flag is still raised around these steps, and the hint is
            // refreshed once at the end.
            myAtualizando = true;
            tela.Ferramenta = myPreferencias.Ferramenta;
            tela.Cor = myPreferencias.Cor;
            tela.Nivel_Espessura = myPreferencias.Nivel_Espessura;
            _Marcar_Ferramenta(myPreferencias.Ferramenta);
            _Marcar_Cor(myPreferencias.Cor);
            // Only the button whose level equals the stored level is checked. A stored level other
            // than 1, 2 or 3 leaves all three unchecked.
            foreach (KeyValuePair<CheckButton, int> teste in myBotoes_Espessura)
                teste.Key.Checked = (teste.Value == myPreferencias.Nivel_Espessura);
            myAtualizando = false;
            _Atualizar_Dica();

            //eventos
            foreach (CheckButton teste in myBotoes_Ferramenta.Keys)
                teste.CheckedChanged += Ferramenta_CheckedChanged;
            foreach (CheckButton teste in myBotoes_Cor.Keys)
                teste.CheckedChanged += Cor_CheckedChanged;
            foreach (CheckButton teste in myBotoes_Espessura.Keys)
                teste.CheckedChanged += Espessura_CheckedChanged;
            colorPickEdit_Cor.EditValueChanged += ColorPickEdit_Cor_EditValueChanged;

            // Each edit button gives focus back to `tela` so drawing goes on there without another
            // click.
            simpleButton_Desfazer.Click += (s, e) => { tela.Desfazer(); tela.Focus(); };
            simpleButton_Refazer.Click += (s, e) => { tela.Refazer(); tela.Focus(); };
            simpleButton_Limpar.Click += (s, e) => { tela.Limpar(); tela.Focus(); };
            simpleButton_Ajustar.Click += (s, e) => { tela.Ajustar_A_Tela(); tela.Focus(); };
            simpleButton_Copiar.Click += (s, e) => _Copiar();
            simpleButton_Cancelar.Click += (s, e) => Close();

            tela.Pedir_Texto = _Pedir_Texto;
            // Any change on `tela` can change undo/redo availability, so both buttons are
            // refreshed.
            tela.Alterado += (s, e) => _Atualizar_Botoes();
            // When `tela` changes its own tool, the buttons are updated under the flag so that
            // `Ferramenta_CheckedChanged` does not send the same tool back.
            tela.Ferramenta_Alterada += (s, e) =>
            {
                myAtualizando = true;
                _Marcar_Ferramenta(tela.Ferramenta);
                myAtualizando = false;
                _Atualizar_Dica();
            };
            KeyDown += FrmMarcar_Imagem_KeyDown;
            FormClosing += FrmMarcar_Imagem_FormClosing;
            //abre ja enquadrada, sem o botao de ajustar
            Shown += (s, e) => { tela.Ajustar_A_Tela(); tela.Focus(); };
        }

        /// <summary>
        /// In a button group, checking one button also raises `CheckedChanged` on the button that
        /// gets unchecked, so only the newly checked button acts. Recortar starts a crop through
        /// `Iniciar_Recorte` instead of setting `Ferramenta`.
        /// </summary>
        private void Ferramenta_CheckedChanged(object sender, EventArgs e)
        {
            CheckButton botao = (CheckButton)sender;
            if (myAtualizando || !botao.Checked)
                return;

            Ferramenta_Marcacao ferramenta = myBotoes_Ferramenta[botao];
            if (ferramenta == Ferramenta_Marcacao.Recortar)
                tela.Iniciar_Recorte();
            else
                tela.Ferramenta = ferramenta;

            _Atualizar_Dica();
            tela.Focus();
        }

        /// <summary>
        /// Choosing a palette colour clears the picker under the flag, so "Mais cores" shows again
        /// and `ColorPickEdit_Cor_EditValueChanged` does not run.
        /// </summary>
        private void Cor_CheckedChanged(object sender, EventArgs e)
        {
            CheckButton botao = (CheckButton)sender;
            if (myAtualizando || !botao.Checked)
                return;

            tela.Cor = myBotoes_Cor[botao];
            myAtualizando = true;
            colorPickEdit_Cor.EditValue = null;
            myAtualizando = false;
            tela.Focus();
        }

        /// <summary>
        /// Ignores null, empty or fully transparent values and forces full opacity. For example,
        /// ARGB (128, 0, 0, 255) becomes (255, 0, 0, 255). `_Marcar_Cor` then checks a palette
        /// button if one has the same colour.
        /// </summary>
        private void ColorPickEdit_Cor_EditValueChanged(object sender, EventArgs e)
        {
            if (myAtualizando)
                return;

            object valor = colorPickEdit_Cor.EditValue;
            if (!(valor is Color cor) || cor.IsEmpty || cor.A == 0)
                return;

            tela.Cor = Color.FromArgb(255, cor);
            myAtualizando = true;
            _Marcar_Cor(tela.Cor);
            myAtualizando = false;
        }

        /// <summary>
        /// The thickness level is 1, 2 or 3, taken from the button that was checked.
        /// </summary>
        private void Espessura_CheckedChanged(object sender, EventArgs e)
        {
            CheckButton botao = (CheckButton)sender;
            if (myAtualizando || !botao.Checked)
                return;

            tela.Nivel_Espessura = myBotoes_Espessura[botao];
            tela.Focus();
        }

        /// <summary>
        /// Checks exactly the button mapped to the given tool and unchecks every other one.
        /// </summary>
        private void _Marcar_Ferramenta(Ferramenta_Marcacao ferramenta)
        {
            foreach (KeyValuePair<CheckButton, Ferramenta_Marcacao> teste in myBotoes_Ferramenta)
                teste.Key.Checked = (teste.Value == ferramenta);
        }

        /// <summary>
        /// Compares `ToArgb` values, so a named colour and the same ARGB value match. For example,
        /// `Color.White` matches (255, 255, 255, 255). When no button matches, the colour goes into
        /// the picker. When one does, the picker is cleared, so picking pure white there checks the
        /// Branco button instead.
        /// </summary>
        private void _Marcar_Cor(Color cor)
        {
            bool achada = false;
            foreach (KeyValuePair<CheckButton, Color> teste in myBotoes_Cor)
            {
                bool igual = (teste.Value.ToArgb() == cor.ToArgb());
                teste.Key.Checked = igual;
                achada |= igual;
            }
            //cor fora dos oito botoes de cor, entra no seletor para eles ficarem desmarcados
            colorPickEdit_Cor.EditValue = achada ? null : (object)cor;
        }

        /// <summary>
        /// Draws a 22x16 swatch: a 20x14 fill at (1,1) with a gray border whose right and bottom
        /// edges land on pixels 21 and 15, still inside the bitmap. The bitmap is handed to the
        /// button and is not disposed here.
        /// </summary>
        private static Image _Amostra_Cor(Color cor)
        {
            Bitmap retorno = new Bitmap(22, 16);
            using (Graphics teste = Graphics.FromImage(retorno))
            {
                teste.SmoothingMode = SmoothingMode.AntiAlias;
                using (SolidBrush pincel = new SolidBrush(cor))
                    teste.FillRectangle(pincel, 1, 1, 20, 14);
                teste.DrawRectangle(Pens.Gray, 1, 1, 20, 14);
            }
            return retorno;
        }

        private void _Atualizar_Dica()
        {
            string dica;
            // The default branch covers Mover and any other value of `tela.Ferramenta`.
            switch (tela.Ferramenta)
            {
                case Ferramenta_Marcacao.Seta: dica = "Seta: arraste até onde a ponta deve ficar. Com Shift, a seta fica reta ou em 45 graus."; break;
                case Ferramenta_Marcacao.Linha: dica = "Linha: arraste para desenhar. Com Shift, a linha fica reta ou em 45 graus."; break;
                case Ferramenta_Marcacao.Retangulo: dica = "Retângulo: arraste de um canto ao outro. Com Shift, vira quadrado."; break;
                case Ferramenta_Marcacao.Elipse: dica = "Círculo: arraste em volta do que quer destacar. Com Shift, vira círculo perfeito."; break;
                case Ferramenta_Marcacao.Caneta: dica = "Caneta: desenhe à mão livre segurando o botão do mouse."; break;
                case Ferramenta_Marcacao.Destaque: dica = "Destaque: arraste sobre o texto, como um marca-texto. O amarelo é o mais usado."; break;
                case Ferramenta_Marcacao.Texto: dica = "Texto: clique onde o texto deve começar e digite. A espessura define o tamanho da letra."; break;
                case Ferramenta_Marcacao.Recortar: dica = "Recortar: arraste a área que deve ficar. O resto da imagem sai. Desfazer volta a imagem inteira."; break;
                default: dica = "Mover: arraste a imagem. A roda do mouse aproxima e afasta."; break;
            }
            labelControl_Dica.Text = dica + "    Roda do mouse: zoom. Espaço segurado: mover.";
        }

        /// <summary>
        /// Mirrors `tela`'s undo and redo availability. It runs after loading and on every
        /// `Alterado` event.
        /// </summary>
        private void _Atualizar_Botoes()
        {
            simpleButton_Desfazer.Enabled = tela.Pode_Desfazer;
            simpleButton_Refazer.Enabled = tela.Pode_Refazer;
        }

        /// <summary>
        /// Callback handed to `tela` for the Texto tool. It returns whatever `XtraInputBox` returns
        /// and gives focus back to `tela` first.
        /// </summary>
        private string _Pedir_Texto()
        {
            string retorno = XtraInputBox.Show(this, "Digite o texto que vai aparecer na imagem.", "Texto", string.Empty);
            tela.Focus();
            return retorno;
        }

        /// <summary>
        /// Renders the image, encodes it as PNG, saves the preferences, then sets OK, which closes
        /// the modal form. Any exception goes to the shared error handler and the dialog stays
        /// open. Editar ignores the bytes unless the result is OK.
        /// </summary>
        private void _Copiar()
        {
            try
            {
                using (Bitmap teste = tela.Gerar_Imagem())
                using (MemoryStream memo = new MemoryStream())
                {
                    teste.Save(memo, System.Drawing.Imaging.ImageFormat.Png);
                    CALTARIX_Png_Editado = memo.ToArray();
                }

                _Gravar_Preferencias();
                myFechar_Sem_Perguntar = true;
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                GlobalUtil.Erros.Processar_Erro(ex);
            }
        }

        /// <summary>
        /// Copies `tela`'s current tool, colour and thickness into the loaded preferences and
        /// persists them.
        /// </summary>
        private void _Gravar_Preferencias()
        {
            myPreferencias.Ferramenta = tela.Ferramenta;
            myPreferencias.Cor = tela.Cor;
            myPreferencias.Nivel_Espessura = tela.Nivel_Espessura;
            myPreferencias.Gravar();
        }

        /// <summary>
        /// Skipped on copy, since `_Copiar` already saved the preferences. The question appears
        /// only when `tela` has marks, and any answer but Yes cancels the close. Otherwise the
        /// preferences are saved even though nothing was copied.
        /// </summary>
        private void FrmMarcar_Imagem_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (myFechar_Sem_Perguntar || DialogResult == DialogResult.OK)
                return;

            //so pergunta se a pessoa deixou alguma marcacao na imagem
            if (tela.Tem_Marcacoes && GlobalUtil.Mensagem.Exibir_Pergunta_Sim_Nao("Fechar sem copiar? As marcações feitas nesta imagem serão descartadas.") != GlobalUtil.Mensagem.WindowsDialogResult.Yes)
            {
                e.Cancel = true;
                return;
            }

            _Gravar_Preferencias();
        }

        private void FrmMarcar_Imagem_KeyDown(object sender, KeyEventArgs e)
        {
            // While the colour picker has focus, keys belong to it and are not read as shortcuts.
            if (colorPickEdit_Cor.ContainsFocus)
                return;

            // Plain Ctrl+Z is tested before the redo check, which also accepts Ctrl+Shift+Z.
            if (e.Control && e.KeyCode == Keys.Z && !e.Shift)
            {
                tela.Desfazer();
                e.Handled = true;
                return;
            }
            if (e.Control && (e.KeyCode == Keys.Y || (e.KeyCode == Keys.Z && e.Shift)))
            {
                tela.Refazer();
                e.Handled = true;
                return;
            }

            //Enter e atalho de copiar, por isso so vale sem nenhum modificador
            if (e.KeyCode == Keys.Enter && e.Modifiers == Keys.None)
            {
                _Copiar();
                e.Handled = true;
                return;
            }
            if (e.KeyCode == Keys.Escape)
            {
                Close();
                e.Handled = true;
                return;
            }

            //letras como atalho de ferramenta so valem sem nenhum modificador
            if (e.Modifiers != Keys.None)
                return;

            // A letter checks its tool button, which fires `Ferramenta_CheckedChanged`, so a
            // shortcut takes the same path as a click. `SuppressKeyPress` keeps the letter from
            // reaching the focused control. A fits the image directly without a button.
            CheckButton teste = null;
            switch (e.KeyCode)
            {
                case Keys.S: teste = checkButton_Seta; break;
                case Keys.L: teste = checkButton_Linha; break;
                case Keys.R: teste = checkButton_Retangulo; break;
                case Keys.E: teste = checkButton_Elipse; break;
                case Keys.C: teste = checkButton_Caneta; break;
                case Keys.D: teste = checkButton_Destaque; break;
                case Keys.T: teste = checkButton_Texto; break;
                case Keys.X: teste = checkButton_Recortar; break;
                case Keys.M: teste = checkButton_Mover; break;
                case Keys.A:
                    tela.Ajustar_A_Tela();
                    e.Handled = true;
                    return;
            }

            if (teste != null)
            {
                teste.Checked = true;
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }
    }
}
