/*
 * A modal editor that holds one bitmap at a time, loaded when the form is first shown, and changes
 * it only by swapping it for new bitmaps produced by CALTARIXEditor_Imagem_Operacoes. Every
 * accepted change goes through Trocar_Atual: the old bitmap is pushed onto the undo list, the redo
 * list is disposed, the history is trimmed by estimated memory, and Exibir shows the result.
 * Slider colour changes are only a matrix preview on the canvas until Consolidar_Cores turns them
 * into a real operation, and every other operation, save and undo first consolidates or discards
 * them. The myAtualizando flag stops the spin, combo and slider handlers from reacting to values
 * the code sets itself. Salvar encodes the current bitmap into CALTARIX_Resultado and closes with
 * OK; any other close with pending changes asks the user first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Idiomas;
using static BriveVan.Global.GlobalUtil;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;

namespace BriveVan.Componentes.CALTARIXEditor_Imagem
{
    public partial class frmEditor_Imagem : RibbonForm
    {
        #region "Constantes"

        /// <summary>
        /// Budget for the undo list, measured with Pegar_Bytes. A 4000x3000 bitmap counts as
        /// 48,000,000 bytes, so at most 17 such entries fit (17 x 48,000,000 = 816,000,000; an 18th
        /// exceeds the limit).
        /// </summary>
        private const long cntHistorico_Maximo_Bytes = 838860800L;

        /// <summary>
        /// Delay in milliseconds between the last change to format, quality or image and the
        /// file-size estimate.
        /// </summary>
        private const int cntAtraso_Estimativa = 400;

        #endregion "Constantes"

        #region "Variáveis"

        /// <summary>
        /// Never null after construction: a missing options object is replaced by a default one.
        /// </summary>
        private readonly clsEditor_Imagem_Opcoes myOpcoes;

        /// <summary>
        /// Both lists own their bitmaps and dispose them when cleared or trimmed. The last element
        /// of each is the next one to restore.
        /// </summary>
        private readonly List<Bitmap> myDesfazer = new List<Bitmap>();
        private readonly List<Bitmap> myRefazer = new List<Bitmap>();

        /// <summary>
        /// myOriginal is what Restaurar Original returns to. myAtual is the bitmap shown on the
        /// canvas; null means nothing is loaded, and most actions then do nothing.
        /// </summary>
        private Bitmap? myOriginal;
        private Bitmap? myAtual;

        /// <summary>
        /// Set by CALTARIX_Carregar and read only when the form is shown. The bytes take precedence
        /// over the file path when both are set.
        /// </summary>
        private byte[]? myBytes_Iniciais;
        private string? myArquivo_Inicial;

        /// <summary>
        /// True once the image differs from what was loaded at start. Together with
        /// Cores_Pendentes, it decides whether closing asks for confirmation.
        /// </summary>
        private bool myAlterada;
        /// <summary>
        /// Re-entrancy guard. While it is true, the size and colour handlers ignore
        /// EditValueChanged raised by the code's own assignments.
        /// </summary>
        private bool myAtualizando;

        /// <summary>
        /// A WinForms timer, so Tick runs on the UI thread. It is used as a one-shot debounce: each
        /// Tick stops it before estimating.
        /// </summary>
        private readonly Timer myTimer_Estimativa = new Timer();

        #endregion "Variáveis"

        #region "Propriedades"

        /// <summary>
        /// Filled only by a successful Salvar. It stays null when the editor is cancelled or
        /// closed.
        /// </summary>
        public clsEditor_Imagem_Resultado? CALTARIX_Resultado { get; private set; }

        /// <summary>
        /// The combo item's Valor is unboxed as the enum. With no item selected, it falls back to
        /// JPEG.
        /// </summary>
        private eFormato_Imagem Formato_Selecionado
        {
            get { return barEditItem_Formato.EditValue is clsItem_Combo objItem ? (eFormato_Imagem)objItem.Valor : eFormato_Imagem.JPEG; }
        }

        /// <summary>
        /// The quality spin is limited to 10–100 by its designer settings.
        /// </summary>
        private int Qualidade_Selecionada
        {
            get { return Convert.ToInt32(barEditItem_Qualidade.EditValue); }
        }

        /// <summary>
        /// True while any slider is off zero, meaning the canvas shows a preview that has not yet
        /// been applied to the bitmap.
        /// </summary>
        private bool Cores_Pendentes
        {
            get { return trackBarControl_Brilho.Value != 0 || trackBarControl_Contraste.Value != 0 || trackBarControl_Saturacao.Value != 0; }
        }

        #endregion "Propriedades"

        #region "New"

        /// <summary>
        /// Chains to the options constructor with null, which selects default options.
        /// </summary>
        public frmEditor_Imagem() : this(null)
        {
        }

        public frmEditor_Imagem(clsEditor_Imagem_Opcoes? objOpcoes)
        {
            // Must run first, because Inicializar_Componentes fills and configures the designer
            // controls.
            InitializeComponent();

            myOpcoes = objOpcoes ?? new clsEditor_Imagem_Opcoes();

            Inicializar_Componentes();
            Inicializar_Eventos();
        }

        #endregion "New"

        #region "Métodos Públicos"

        /// <summary>
        /// Carregar pelo caminho do arquivo.
        /// </summary>
        public void CALTARIX_Carregar(string? sArquivo)
        {
            // Only stores the path. Loading happens in Carregar_Inicial on Shown, so this must be
            // called before the form is shown.
            myArquivo_Inicial = sArquivo;
        }

        /// <summary>
        /// Carregar pelos bytes da imagem.
        /// </summary>
        public void CALTARIX_Carregar(byte[]? bytImagem)
        {
            // Only stores the bytes; they are loaded on Shown and released after a successful
            // load.
            myBytes_Iniciais = bytImagem;
        }

        #endregion "Métodos Públicos"

        #region "Inicializar"

        private void Inicializar_Componentes()
        {
            // Passes Cancelar and Salvar as the handlers for the cancel and save buttons.
            // Atualizar_Tela later enables the confirmation button returned by
            // CALTARIX_Pegar_Botao_Confirmacao.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Des.Cancelar, Cancelar, ExtXtraForm.eTP_Conf.Salvar, Salvar, true);

            if (!string.IsNullOrWhiteSpace(myOpcoes.Titulo))
            {
                Text = myOpcoes.Titulo;
            }

            labelControl_Aviso.CALTARIX_Estilo_Informativo(ExtLabelControl.eTipo_Informativo.Alerta, ExtLabelControl.eEstilo_Informativo.Fundo_Destacado);

            repositoryItemComboBox_Formato.Items.Add(new clsItem_Combo() { Texto = Idioma.CALTARIXEditor_Imagem_Formato_JPEG, Valor = eFormato_Imagem.JPEG });
            repositoryItemComboBox_Formato.Items.Add(new clsItem_Combo() { Texto = Idioma.CALTARIXEditor_Imagem_Formato_PNG, Valor = eFormato_Imagem.PNG });

            // Uses the enum's integer value as an index into the list, so it must match the order
            // in which items are added: JPEG at 0, PNG at 1.
            barEditItem_Formato.EditValue = repositoryItemComboBox_Formato.Items[(int)myOpcoes.Formato_Padrao];
            barEditItem_Qualidade.EditValue = myOpcoes.Qualidade_JPEG;

            // Each Valor is boxed as float, because the EditValueChanged handler unboxes it with a
            // float cast. Livre is 0, which the canvas receives as its proportion.
            repositoryItemComboBox_Proporcao.Items.Add(new clsItem_Combo() { Texto = Idioma.CALTARIXEditor_Imagem_Proporcao_Livre, Valor = 0f });
            repositoryItemComboBox_Proporcao.Items.Add(new clsItem_Combo() { Texto = "1:1", Valor = 1f });
            repositoryItemComboBox_Proporcao.Items.Add(new clsItem_Combo() { Texto = "4:3", Valor = 1.3333334f });
            repositoryItemComboBox_Proporcao.Items.Add(new clsItem_Combo() { Texto = "3:4", Valor = 0.75f });
            repositoryItemComboBox_Proporcao.Items.Add(new clsItem_Combo() { Texto = "16:9", Valor = 1.7777778f });
            barEditItem_Proporcao.EditValue = repositoryItemComboBox_Proporcao.Items[0];

            myTimer_Estimativa.Interval = cntAtraso_Estimativa;

            // No image is loaded yet, so this disables the image actions and the confirmation
            // button.
            Atualizar_Tela();
        }

        private void Inicializar_Eventos()
        {
            // Loading waits for Shown, so CALTARIX_Carregar calls made after construction still
            // take effect, and any error message appears over a visible form.
            Shown += (s, e) => Carregar_Inicial();
            FormClosing += FrmEditor_Imagem_FormClosing;
            FormClosed += (s, e) => Descartar_Tudo();

            myTimer_Estimativa.Tick += (s, e) =>
            {
                myTimer_Estimativa.Stop();
                Atualizar_Estimativa();
            };

            barButtonItem_Abrir.ItemClick += (s, e) => Abrir();
            barButtonItem_Colar.ItemClick += (s, e) => Colar();
            barButtonItem_Camera.ItemClick += (s, e) => Capturar_Camera();

            barButtonItem_Copiar.ItemClick += (s, e) => Copiar();
            barButtonItem_Desfazer.ItemClick += (s, e) => Desfazer();
            barButtonItem_Refazer.ItemClick += (s, e) => Refazer();
            // Restoring is recorded like any other operation, so Desfazer can return to the edited
            // image.
            barButtonItem_Restaurar.ItemClick += (s, e) => Aplicar(_ => CALTARIXEditor_Imagem_Operacoes.Copiar(myOriginal!));

            barButtonItem_Cortar.ItemClick += (s, e) => Alternar_Corte();
            barButtonItem_Aplicar_Corte.ItemClick += (s, e) => Aplicar_Corte();

            // This only changes how the canvas constrains the selection; it does not touch the
            // bitmap.
            barEditItem_Proporcao.EditValueChanged += (s, e) =>
            {
                if (barEditItem_Proporcao.EditValue is clsItem_Combo objItem)
                {
                    caltarixCanvas.CALTARIX_Proporcao = (float)objItem.Valor;
                }
            };

            // Rotate270 clockwise turns the image to the left. Rotate180FlipX gives the same
            // result as a vertical flip (RotateNoneFlipY).
            barButtonItem_Girar_Esquerda.ItemClick += (s, e) => Aplicar(b => CALTARIXEditor_Imagem_Operacoes.Transformar(b, System.Drawing.RotateFlipType.Rotate270FlipNone));
            barButtonItem_Girar_Direita.ItemClick += (s, e) => Aplicar(b => CALTARIXEditor_Imagem_Operacoes.Transformar(b, System.Drawing.RotateFlipType.Rotate90FlipNone));
            barButtonItem_Inverter_Horizontal.ItemClick += (s, e) => Aplicar(b => CALTARIXEditor_Imagem_Operacoes.Transformar(b, System.Drawing.RotateFlipType.RotateNoneFlipX));
            barButtonItem_Inverter_Vertical.ItemClick += (s, e) => Aplicar(b => CALTARIXEditor_Imagem_Operacoes.Transformar(b, System.Drawing.RotateFlipType.Rotate180FlipX));

            barButtonItem_Aparar_Bordas.ItemClick += (s, e) => Aparar_Bordas();
            barButtonItem_Deixar_Quadrada.ItemClick += (s, e) => Aplicar(b => CALTARIXEditor_Imagem_Operacoes.Deixar_Quadrada(b, Color.White));
            // Black and white uses the same colour routine as the sliders, with saturation at -100
            // and brightness and contrast at 0.
            barButtonItem_Preto_Branco.ItemClick += (s, e) => Aplicar(b => CALTARIXEditor_Imagem_Operacoes.Ajustar_Cores(b, 0, 0, -100));

            barButtonItem_Ajustar_Tela.ItemClick += (s, e) => caltarixCanvas.CALTARIX_Ajustar_Tela();
            barButtonItem_Tamanho_Real.ItemClick += (s, e) => caltarixCanvas.CALTARIX_Tamanho_Real();

            barEditItem_Formato.EditValueChanged += (s, e) => Atualizar_Tela();
            barEditItem_Qualidade.EditValueChanged += (s, e) => Agendar_Estimativa();

            caltarixCanvas.CALTARIX_Selecao_Alterada += (s, e) => Atualizar_Status();
            caltarixCanvas.CALTARIX_Zoom_Alterado += (s, e) => Atualizar_Status();

            // The flag says which side the user edited, so the other side is recalculated.
            spinEdit_Largura.EditValueChanged += (s, e) => Acompanhar_Proporcao(true);
            spinEdit_Altura.EditValueChanged += (s, e) => Acompanhar_Proporcao(false);
            comboBoxEdit_Lado_Maior.SelectedIndexChanged += (s, e) => Aplicar_Lado_Maior();
            simpleButton_Redimensionar.Click += (s, e) => Redimensionar();

            trackBarControl_Brilho.EditValueChanged += (s, e) => Atualizar_Previa();
            trackBarControl_Contraste.EditValueChanged += (s, e) => Atualizar_Previa();
            trackBarControl_Saturacao.EditValueChanged += (s, e) => Atualizar_Previa();
            simpleButton_Aplicar_Cores.Click += (s, e) => Consolidar_Cores();
            simpleButton_Zerar_Cores.Click += (s, e) => Zerar_Cores();
        }

        #endregion "Inicializar"

        #region "Abrir e Colar"

        private void Carregar_Inicial()
        {
            // Nothing to load: the editor opens empty and waits for Abrir, Colar or Câmera.
            if (myBytes_Iniciais == null && string.IsNullOrWhiteSpace(myArquivo_Inicial))
            {
                return;
            }

            string sArquivo = myArquivo_Inicial ?? string.Empty;

            Bitmap objImagem;

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // The bytes win over the file. A path is used only when no bytes were given.
                objImagem = myBytes_Iniciais != null ? CALTARIXEditor_Imagem_Operacoes.Carregar_Bytes(myBytes_Iniciais) : CALTARIXEditor_Imagem_Operacoes.Carregar_Arquivo(myArquivo_Inicial!);
            }
            catch (Exception ex) when (Imagem_Invalida(ex))
            {
                Mensagem.Exibir_Aviso(string.Format(Idioma.CALTARIXEditor_Imagem_Arquivo_Invalido, sArquivo));
                return;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }

            myBytes_Iniciais = null;

            // bAlterada is false, so an image that has only been loaded does not trigger the
            // discard prompt.
            Definir_Imagem(objImagem, false);
        }

        private static bool Imagem_Invalida(Exception ex)
        {
            return ex is ArgumentException || ex is OutOfMemoryException || ex is System.IO.IOException;
        }

        /// <summary>
        /// Discards any pending slider preview without applying it. The first image bypasses
        /// history. Later images go through Trocar_Atual, so the previous image can be undone. The
        /// final assignment to myAlterada overrides the true that Exibir sets.
        /// </summary>
        private void Definir_Imagem(Bitmap objImagem, bool bAlterada)
        {
            Zerar_Cores();

            myOriginal?.Dispose();
            // The original is replaced on every load, so Restaurar returns to the most recently
            // loaded image, not the first one.
            myOriginal = CALTARIXEditor_Imagem_Operacoes.Copiar(objImagem);

            if (myAtual == null)
            {
                myAtual = objImagem;
                caltarixCanvas.CALTARIX_Imagem = objImagem;
                caltarixCanvas.CALTARIX_Ajustar_Tela();
                Preencher_Tamanho();
            }
            else
            {
                Trocar_Atual(objImagem);
            }

            myAlterada = bAlterada;

            Atualizar_Tela();
        }

        private void Abrir()
        {
            using (OpenFileDialog objDialogo = new OpenFileDialog())
            {
                objDialogo.Filter = Idioma.CALTARIXEditor_Imagem_Filtro_Abrir;

                if (objDialogo.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                Abrir_Arquivo(objDialogo.FileName);
            }
        }

        private void Abrir_Arquivo(string sArquivo)
        {
            try
            {
                Definir_Imagem(CALTARIXEditor_Imagem_Operacoes.Carregar_Arquivo(sArquivo), true);
            }
            catch (Exception ex) when (Imagem_Invalida(ex))
            {
                Mensagem.Exibir_Aviso(string.Format(Idioma.CALTARIXEditor_Imagem_Arquivo_Invalido, sArquivo));
            }
        }

        private void Colar()
        {
            if (Clipboard.ContainsImage())
            {
                using (Image objCopiada = Clipboard.GetImage())
                {
                    Definir_Imagem(CALTARIXEditor_Imagem_Operacoes.Copiar(objCopiada), true);
                }
            }
            else if (Clipboard.ContainsFileDropList())
            {
                // Only the first path in the drop list is opened. Its load errors are handled by
                // Abrir_Arquivo.
                Abrir_Arquivo(Clipboard.GetFileDropList()[0]!);
            }
            else
            {
                Mensagem.Exibir_Aviso(Idioma.CALTARIXEditor_Imagem_Sem_Imagem_Colar);
            }
        }

        private void Capturar_Camera()
        {
            using (frmCaptura_Camera objCaptura = new frmCaptura_Camera())
            {
                if (objCaptura.ShowDialog(this) == DialogResult.OK)
                {
                    // The captured bitmap becomes the editor's current image and is later disposed
                    // with the rest of the editor's bitmaps.
                    Definir_Imagem(objCaptura.CALTARIX_Imagem, true);
                }
            }
        }

        #endregion "Abrir e Colar"

        #region "Operações"

        private void Copiar()
        {
            if (myAtual != null)
            {
                Clipboard.SetImage(myAtual);
            }
        }

        /// <summary>
        /// Aplica uma operação geradora e registra no histórico.
        /// </summary>
        private void Aplicar(Func<Bitmap, Bitmap?> Operacao)
        {
            if (myAtual == null)
            {
                return;
            }

            Consolidar_Cores();

            Executar(Operacao);
        }

        /// <summary>
        /// Runs the operation on the current bitmap. A null result leaves everything unchanged and
        /// adds no history entry. An exception is reported through Erros, and the cursor is
        /// restored on both paths.
        /// </summary>
        private void Executar(Func<Bitmap, Bitmap?> Operacao)
        {
            Bitmap? objNova;

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                objNova = Operacao(myAtual!);
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;

                Erros.Processar_Erro(ex);
                return;
            }

            Cursor.Current = Cursors.Default;

            if (objNova != null)
            {
                Trocar_Atual(objNova);
            }
        }

        /// <summary>
        /// The bitmap being replaced moves to the undo list and is not disposed. Any new change
        /// invalidates redo, so those bitmaps are disposed.
        /// </summary>
        private void Trocar_Atual(Bitmap objNova)
        {
            myDesfazer.Add(myAtual!);
            Limpar(myRefazer);

            Limitar_Historico();

            Exibir(objNova);
        }

        /// <summary>
        /// Leaves crop mode whenever the shown bitmap changes, so the crop toggle and the canvas do
        /// not stay in crop mode for a different image. Every change path also ends here,
        /// refreshing the size fields and the screen.
        /// </summary>
        private void Exibir(Bitmap objImagem)
        {
            myAtual = objImagem;
            myAlterada = true;
            caltarixCanvas.CALTARIX_Imagem = objImagem;

            if (barButtonItem_Cortar.Down)
            {
                barButtonItem_Cortar.Down = false;
                caltarixCanvas.CALTARIX_Modo_Corte = false;
            }

            Preencher_Tamanho();

            Atualizar_Tela();
        }

        #endregion "Operações"

        #region "Histórico"

        /// <summary>
        /// Limite total é 800 megabytes (800 x 1024 x 1024 bytes).
        /// </summary>
        private void Limitar_Historico()
        {
            // Drops the oldest entries first but always keeps at least one, even if that single
            // entry exceeds the limit. The sum is recalculated after each removal.
            while (myDesfazer.Count > 1 && myDesfazer.Sum(b => (long)Pegar_Bytes(b)) > cntHistorico_Maximo_Bytes)
            {
                myDesfazer[0].Dispose();
                myDesfazer.RemoveAt(0);
            }
        }

        /// <summary>
        /// An estimate of 4 bytes per pixel, whatever the actual pixel format. The long cast avoids
        /// int overflow: 30000 x 30000 x 4 = 3,600,000,000.
        /// </summary>
        private static long Pegar_Bytes(Bitmap objImagem)
        {
            return (long)objImagem.Width * objImagem.Height * 4L;
        }

        #endregion "Histórico"

        #region "Desfazer e Refazer"

        private void Desfazer()
        {
            if (myDesfazer.Count == 0)
            {
                return;
            }

            // Undoing discards unapplied slider changes instead of consolidating them.
            Zerar_Cores();

            Bitmap objAnterior = myDesfazer[myDesfazer.Count - 1];
            myDesfazer.RemoveAt(myDesfazer.Count - 1);

            // The current bitmap moves to redo and stays alive, so Refazer can show it again.
            // Exibir marks the image as changed.
            myRefazer.Add(myAtual!);

            Exibir(objAnterior);
        }

        private void Refazer()
        {
            if (myRefazer.Count == 0)
            {
                return;
            }

            Zerar_Cores();

            Bitmap objProximo = myRefazer[myRefazer.Count - 1];
            myRefazer.RemoveAt(myRefazer.Count - 1);

            // This mirrors Desfazer, moving the current bitmap back onto the undo list.
            myDesfazer.Add(myAtual!);

            Exibir(objProximo);
        }

        private static void Limpar(List<Bitmap> Lista)
        {
            foreach (Bitmap objImagem in Lista)
            {
                objImagem.Dispose();
            }

            Lista.Clear();
        }

        private void Descartar_Tudo()
        {
            myTimer_Estimativa.Dispose();

            // The canvas reference is cleared before the bitmaps are disposed, so no disposed
            // bitmap stays assigned to it.
            caltarixCanvas.CALTARIX_Imagem = null;

            Limpar(myDesfazer);
            Limpar(myRefazer);

            myOriginal?.Dispose();
            myAtual?.Dispose();
        }

        #endregion "Desfazer e Refazer"

        #region "Cortar"

        private void Alternar_Corte()
        {
            // The button is a Check style item, so Down is already toggled when the click arrives.
            // Without an image, it is pushed back up.
            if (myAtual == null)
            {
                barButtonItem_Cortar.Down = false;
                return;
            }

            caltarixCanvas.CALTARIX_Modo_Corte = barButtonItem_Cortar.Down;

            Atualizar_Tela();
        }

        private void Cancelar_Corte()
        {
            barButtonItem_Cortar.Down = false;
            caltarixCanvas.CALTARIX_Modo_Corte = false;

            Atualizar_Tela();
        }

        private void Aplicar_Corte()
        {
            // Copied into a local before Aplicar, so the closure keeps this selection even after
            // colour consolidation changes the image.
            Rectangle Area = caltarixCanvas.CALTARIX_Selecao;

            if (Area.IsEmpty)
            {
                return;
            }

            Aplicar(b => CALTARIXEditor_Imagem_Operacoes.Cortar(b, Area));
        }

        private void Aparar_Bordas()
        {
            if (myAtual == null)
            {
                return;
            }

            // Consolidated first, so the borders are detected on the colour-corrected bitmap.
            // Executar is called directly, because Aplicar would consolidate again.
            Consolidar_Cores();

            Rectangle Area = CALTARIXEditor_Imagem_Operacoes.Pegar_Area_Sem_Bordas(myAtual);

            // An empty area is taken to mean no borders were found. The user is warned and nothing
            // changes.
            if (Area.IsEmpty)
            {
                Mensagem.Exibir_Aviso(Idioma.CALTARIXEditor_Imagem_Sem_Bordas);
                return;
            }

            Executar(b => CALTARIXEditor_Imagem_Operacoes.Cortar(b, Area));
        }

        #endregion "Cortar"

        #region "Redimensionar"

        private void Preencher_Tamanho()
        {
            myAtualizando = true;

            spinEdit_Largura.Value = myAtual!.Width;
            spinEdit_Altura.Value = myAtual.Height;

            // Clears the preset so the size fields show the real dimensions, and so choosing the
            // same preset again raises SelectedIndexChanged.
            comboBoxEdit_Lado_Maior.SelectedIndex = -1;

            myAtualizando = false;
        }

        /// <summary>
        /// Quando manter proporção está marcado, o outro lado acompanha.
        /// </summary>
        private void Acompanhar_Proporcao(bool bLargura_Mudou)
        {
            if (myAtualizando || myAtual == null || !checkEdit_Manter_Proporcao.Checked)
            {
                return;
            }

            // Setting the flag stops the assignment below from starting the opposite
            // Acompanhar_Proporcao call.
            myAtualizando = true;

            if (bLargura_Mudou)
            {
                // Decimal math with banker's rounding, floored at 1. For 4000x3000 and a width of
                // 800, the height is round(800 x 3000 / 4000) = 600.
                spinEdit_Altura.Value = Math.Max(1m, Math.Round(spinEdit_Largura.Value * myAtual.Height / myAtual.Width));
            }
            else
            {
                spinEdit_Largura.Value = Math.Max(1m, Math.Round(spinEdit_Altura.Value * myAtual.Width / myAtual.Height));
            }

            myAtualizando = false;
        }

        private void Aplicar_Lado_Maior()
        {
            if (myAtualizando || myAtual == null || comboBoxEdit_Lado_Maior.SelectedIndex < 0)
            {
                return;
            }

            // Only fills the spins; nothing is resized until the Aplicar button runs
            // Redimensionar. For 4000x3000 with 1024, the fields become 1024 x 768. Smaller images
            // are scaled up the same way, for example 500x400 with 640 gives 640 x 512.
            decimal decLado = Convert.ToDecimal(comboBoxEdit_Lado_Maior.Text);
            decimal decNatural_Maior = Math.Max(myAtual.Width, myAtual.Height);

            myAtualizando = true;

            spinEdit_Largura.Value = Math.Max(1m, Math.Round(myAtual.Width * decLado / decNatural_Maior));
            spinEdit_Altura.Value = Math.Max(1m, Math.Round(myAtual.Height * decLado / decNatural_Maior));

            myAtualizando = false;
        }

        private void Redimensionar()
        {
            int iLargura = Convert.ToInt32(spinEdit_Largura.Value);
            int iAltura = Convert.ToInt32(spinEdit_Altura.Value);

            // Equal dimensions are a no-op, so they add no history entry.
            if (myAtual == null || (iLargura == myAtual.Width && iAltura == myAtual.Height))
            {
                return;
            }

            // The sizes are captured as locals, so the operation uses the values read here.
            Aplicar(b => CALTARIXEditor_Imagem_Operacoes.Redimensionar(b, iLargura, iAltura));
        }

        #endregion "Redimensionar"

        #region "Ajustar Cores"

        /// <summary>
        /// Zerar os cursores é o mesmo que desfazer a correção de cores.
        /// </summary>
        private void Atualizar_Previa()
        {
            if (myAtualizando)
            {
                return;
            }

            // The bitmap is never changed here. The canvas draws it through the matrix, and when
            // all three sliders are at zero the matrix is removed.
            caltarixCanvas.CALTARIX_Matriz_Previa = Cores_Pendentes ? CALTARIXEditor_Imagem_Operacoes.Montar_Matriz_Cores(trackBarControl_Brilho.Value, trackBarControl_Contraste.Value, trackBarControl_Saturacao.Value) : null;
        }

        private void Consolidar_Cores()
        {
            if (myAtual == null || !Cores_Pendentes)
            {
                return;
            }

            // The values are read before Zerar_Cores resets the sliders. Zeroing first also
            // removes the preview, so the matrix is not drawn again over the corrected bitmap.
            int iBrilho = trackBarControl_Brilho.Value;
            int iContraste = trackBarControl_Contraste.Value;
            int iSaturacao = trackBarControl_Saturacao.Value;

            Zerar_Cores();

            Executar(b => CALTARIXEditor_Imagem_Operacoes.Ajustar_Cores(b, iBrilho, iContraste, iSaturacao));
        }

        private void Zerar_Cores()
        {
            // The flag stops each slider assignment from rebuilding the preview. The preview is
            // cleared once at the end.
            myAtualizando = true;

            trackBarControl_Brilho.Value = 0;
            trackBarControl_Contraste.Value = 0;
            trackBarControl_Saturacao.Value = 0;

            myAtualizando = false;

            caltarixCanvas.CALTARIX_Matriz_Previa = null;
        }

        #endregion "Ajustar Cores"

        #region "Tela"

        private void Atualizar_Tela()
        {
            bool bImagem = myAtual != null;

            barButtonItem_Copiar.Enabled = bImagem;
            barButtonItem_Desfazer.Enabled = myDesfazer.Count > 0;
            barButtonItem_Refazer.Enabled = myRefazer.Count > 0;
            barButtonItem_Restaurar.Enabled = bImagem;

            barButtonItem_Cortar.Enabled = bImagem;
            barButtonItem_Girar_Esquerda.Enabled = bImagem;
            barButtonItem_Girar_Direita.Enabled = bImagem;
            barButtonItem_Inverter_Horizontal.Enabled = bImagem;
            barButtonItem_Inverter_Vertical.Enabled = bImagem;
            barButtonItem_Aparar_Bordas.Enabled = bImagem;
            barButtonItem_Deixar_Quadrada.Enabled = bImagem;
            barButtonItem_Preto_Branco.Enabled = bImagem;
            barButtonItem_Ajustar_Tela.Enabled = bImagem;
            barButtonItem_Tamanho_Real.Enabled = bImagem;

            groupControl_Tamanho.Enabled = bImagem;
            groupControl_Cores.Enabled = bImagem;

            // The quality field only applies to JPEG, so it is disabled for PNG.
            barEditItem_Qualidade.Enabled = Formato_Selecionado == eFormato_Imagem.JPEG;

            SimpleButton objConfirmacao = this.CALTARIX_Pegar_Botao_Confirmacao();

            // The confirmation button is looked up at run time and may be absent, so it is
            // null-checked.
            if (objConfirmacao != null)
            {
                objConfirmacao.Enabled = bImagem;
            }

            Atualizar_Aviso();
            Atualizar_Status();
            Agendar_Estimativa();
        }

        private void Atualizar_Aviso()
        {
            List<string> LAviso = new List<string>();

            // A Lado_Maximo_Sugerido of zero or less disables the size warning. With a limit of
            // 1920, a 4000x3000 image triggers it and a 1600x1200 image does not.
            if (myAtual != null && myOpcoes.Lado_Maximo_Sugerido > 0 && Math.Max(myAtual.Width, myAtual.Height) > myOpcoes.Lado_Maximo_Sugerido)
            {
                LAviso.Add(string.Format(Idioma.CALTARIXEditor_Imagem_Aviso_Grande, myAtual.Width, myAtual.Height, myOpcoes.Lado_Maximo_Sugerido));
            }

            if (Formato_Selecionado == eFormato_Imagem.PNG)
            {
                LAviso.Add(Idioma.CALTARIXEditor_Imagem_Aviso_PNG);
            }

            labelControl_Aviso.Text = string.Join(Environment.NewLine, LAviso);
            labelControl_Aviso.Visible = LAviso.Count > 0;
        }

        private void Atualizar_Status()
        {
            barStaticItem_Dimensoes.Caption = myAtual == null ? string.Empty : string.Format(Idioma.CALTARIXEditor_Imagem_Status_Dimensoes, myAtual.Width, myAtual.Height);
            // The canvas zoom is a factor. For example, 0.5 is shown as 50.
            barStaticItem_Zoom.Caption = myAtual == null ? string.Empty : string.Format(Idioma.CALTARIXEditor_Imagem_Status_Zoom, Math.Round(caltarixCanvas.CALTARIX_Zoom * 100f));

            Rectangle Area = caltarixCanvas.CALTARIX_Selecao;

            barStaticItem_Corte.Caption = Area.IsEmpty ? string.Empty : string.Format(Idioma.CALTARIXEditor_Imagem_Status_Corte, Area.Width, Area.Height);
            // Enabled exactly when the canvas has a non-empty selection, which also keeps the
            // Enter shortcut and the button in step.
            barButtonItem_Aplicar_Corte.Enabled = !Area.IsEmpty;
        }

        #endregion "Tela"

        #region "Estimativa"

        /// <summary>
        /// Reinicia a contagem a cada mudança.
        /// </summary>
        private void Agendar_Estimativa()
        {
            // Stop before Start resets the countdown, so a burst of changes produces one estimate
            // 400 ms after the last one.
            myTimer_Estimativa.Stop();
            myTimer_Estimativa.Start();
        }

        private void Atualizar_Estimativa()
        {
            if (myAtual == null)
            {
                barStaticItem_Tamanho.Caption = string.Empty;
                return;
            }

            // Encodes the whole image just to measure its length. For example, 153,600 bytes gives
            // 150 KB, and 2,097,152 bytes gives 2048 KB, shown as 2.0 MB.
            double decKb = CALTARIXEditor_Imagem_Operacoes.Codificar(myAtual, Formato_Selecionado, Qualidade_Selecionada).Length / 1024d;

            string sTranscrito = decKb >= 1024d ? (decKb / 1024d).ToString("N1") + " MB" : Math.Ceiling(decKb).ToString("N0") + " KB";

            barStaticItem_Tamanho.Caption = string.Format(Idioma.CALTARIXEditor_Imagem_Status_Tamanho, sTranscrito);
        }

        #endregion "Estimativa"

        #region "Teclas"

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Undo, redo, paste and copy shortcuts are skipped while an editor control has focus,
            // so those keys keep their normal text behaviour there.
            bool bTexto = ActiveControl is DevExpress.XtraEditors.BaseEdit;

            if (!bTexto)
            {
                switch (keyData)
                {
                    case Keys.Z | Keys.Control:
                        Desfazer();
                        return true;

                    case Keys.Y | Keys.Control:
                        Refazer();
                        return true;

                    case Keys.V | Keys.Control:
                        Colar();
                        return true;

                    case Keys.C | Keys.Control:
                        Copiar();
                        return true;
                }
            }

            // Enter and Escape are handled whenever crop mode is on, whatever has focus.
            if (barButtonItem_Cortar.Down)
            {
                switch (keyData)
                {
                    case Keys.Return:
                        Aplicar_Corte();
                        return true;

                    case Keys.Escape:
                        Cancelar_Corte();
                        return true;
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion "Teclas"

        #region "Salvar e Cancelar"

        private void Salvar()
        {
            if (myAtual == null)
            {
                return;
            }

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // Pending slider values are applied first, so they are included in the saved
                // bytes. This also adds a history entry.
                Consolidar_Cores();

                eFormato_Imagem eFormato = Formato_Selecionado;

                CALTARIX_Resultado = new clsEditor_Imagem_Resultado()
                {
                    Bytes = CALTARIXEditor_Imagem_Operacoes.Codificar(myAtual, eFormato, Qualidade_Selecionada),
                    Formato = eFormato,
                    Largura = myAtual.Width,
                    Altura = myAtual.Height
                };
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;

                Erros.Processar_Erro(ex);
                return;
            }

            Cursor.Current = Cursors.Default;

            // DialogResult is set to OK before Close, so FormClosing skips the discard prompt.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void Cancelar()
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void FrmEditor_Imagem_FormClosing(object? sender, FormClosingEventArgs e)
        {
            // Every other close asks first when there are changes or pending slider values,
            // including Cancelar and the window's close button. Any answer other than yes keeps
            // the form open.
            if (DialogResult == DialogResult.OK || (!myAlterada && !Cores_Pendentes))
            {
                return;
            }

            if (Mensagem.Exibir_Pergunta_Sim_Nao(Idioma.CALTARIXEditor_Imagem_Descartar) != Mensagem.WindowsDialogResult.Yes)
            {
                e.Cancel = true;
            }
        }

        #endregion "Salvar e Cancelar"

        #region "Itens da combo"

        /// <summary>
        /// Combo item whose ToString supplies the displayed text. Valor is boxed and must hold the
        /// exact type its reader unboxes: eFormato_Imagem for the format, float for the proportion.
        /// </summary>
        private class clsItem_Combo
        {
            public string Texto;

            public object Valor;

            public override string ToString()
            {
                return Texto;
            }
        }

        #endregion "Itens da combo"
    }
}
