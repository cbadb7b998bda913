/*
 * Dialog that logs in to the camera as soon as it loads, shows a live preview by requesting
 * snapshots back to back, and turns the latest frame into a Bitmap when the user captures.
 * StartPreviewAsync creates one IDFaceService_CALTARIX and one CancellationTokenSource,
 * RunPreviewLoopAsync keeps _lastFrame and the picture box current, and StopPreview cancels and
 * releases both. StopPreview runs on closing and again on dispose. A capture stores one Bitmap in
 * Fotos and closes the dialog with OK, so the caller reads Fotos after ShowDialog.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;

namespace CALTARIX.Winforms.IDFace
{
    /// <summary>
    /// Formulário de captura de foto para iDFace (Control iD).
    /// Abre login imediato, mostra preview ao vivo do equipamento e permite
    /// capturar a foto.
    /// </summary>
    public partial class frmCapturar_IDFace : RibbonForm
    {
        #region Log

        private static readonly string LogPath = Path.Combine(
            AppDomain.CurrentDomain.BaseDirectory, "frmCapturar_IDFace.log");

        private static void Log(string msg)
        {
            try
            {
                File.AppendAllText(LogPath,
                    $"[{DateTime.Now:HH:mm:ss.fff}] {msg}{Environment.NewLine}");
            }
            catch { }
        }
        #endregion

        #region Campos privados

        private readonly IDFaceSettings        _settings;
        /// <summary>
        /// Holds at most one photo after a capture. The form never disposes these bitmaps, so they
        /// stay with whoever reads Fotos.
        /// </summary>
        private readonly System.Collections.Generic.List<System.Drawing.Bitmap> _fotos
            = new System.Collections.Generic.List<System.Drawing.Bitmap>();

        private IDFaceService_CALTARIX              _previewSvc;
        private CancellationTokenSource        _previewCts;
        /// <summary>
        /// Raw bytes of the most recent non-empty snapshot. A capture decodes these bytes instead
        /// of making a new request.
        /// </summary>
        private byte[]                         _lastFrame;
        private bool                           _previewing;

        #endregion

        #region Construtor

        public frmCapturar_IDFace(IDFaceSettings settings)
        {
            if (settings == null) throw new ArgumentNullException(nameof(settings));

            _settings = settings;

            InitializeComponent();
        }

        #endregion

        #region Propriedades públicas

        public System.Collections.Generic.List<System.Drawing.Bitmap> Fotos
            => _fotos;

        #endregion

        #region Eventos de ciclo de vida

        /// <summary>
        /// Preview start is not awaited, so the form appears at once. Login progress and any
        /// failure reach the user only through the status bar.
        /// </summary>
        private void frmCapturar_IDFace_Load(object sender, EventArgs e)
        {
            Log($"=== frmCapturar_IDFace Load — {DateTime.Now:dd/MM/yyyy HH:mm:ss} — {_settings.Host}:{_settings.Port} ===");

            ribbon_IDFace.Images      = Util.Criar_ImageCollection_16();
            ribbon_IDFace.LargeImages = Util.Criar_ImageCollection_32();

            barBtn_Fechar.LargeImageIndex = 2;
            barBtn_Capturar.LargeImageIndex = 73;

            _ = StartPreviewAsync();
        }

        /// <summary>
        /// Cancels the loop before the window goes away. The later Dispose calls StopPreview again,
        /// and that second call returns at once.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            StopPreview();
            base.OnFormClosing(e);
        }

        #endregion

        #region Botões

        private void barBtn_Capturar_ItemClick(object sender, ItemClickEventArgs e)
        {
            CapturarFoto();
        }

        private void barBtn_Fechar_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The result is OK only if Fotos holds a photo and Cancel otherwise, so the caller can
            // tell a capture from a plain close.
            DialogResult = _fotos.Count > 0
                ? System.Windows.Forms.DialogResult.OK
                : System.Windows.Forms.DialogResult.Cancel;

            Close();
        }
        #endregion

        #region Preview

        /// <summary>
        /// Leaves the capture button disabled until login succeeds. On login failure the service is
        /// released but the token source is kept, so a later StopPreview still cancels and disposes
        /// it. If the token is cancelled during login, LoginAsync rethrows and this method ends
        /// without starting the loop.
        /// </summary>
        private async Task StartPreviewAsync()
        {
            _previewCts = new CancellationTokenSource();
            var ct = _previewCts.Token;

            _previewSvc = new IDFaceService_CALTARIX(_settings);
            Log($"Preview START [{_settings.Host}]");

            SetStatus("Conectando…", false, true);
            barBtn_Capturar.Enabled = false;

            bool logged = await _previewSvc.LoginAsync(ct);

            if (!logged)
            {
                Log($"Preview [{_settings.Host}] login FALHOU");
                SetStatus($"Falha no login em {_settings.Host}.", true);
                _previewSvc.Dispose();
                _previewSvc = null;
                return;
            }

            _previewing = true;
            barBtn_Capturar.Enabled = true;
            SetStatus($"Preview ativo — {_settings.Host} — posicione a pessoa.", false, true);

            // The loop is not awaited; it runs until the token is cancelled.
            _ = RunPreviewLoopAsync(ct);
        }

        /// <summary>
        /// Requests snapshots one after another with no delay, so the frame rate depends on how
        /// fast the device answers. Null or empty snapshots, which are how the service reports
        /// errors, are skipped, and the last good frame stays on screen.
        /// </summary>
        private async Task RunPreviewLoopAsync(CancellationToken ct)
        {
            try
            {
                while (!ct.IsCancellationRequested)
                {
                    byte[] snap = await _previewSvc.CaptureSnapshotAsync("rgb", ct);

                    if (snap != null && snap.Length > 0)
                    {
                        _lastFrame = snap;
                        ShowFrame(snap);
                    }
                }
            }
            catch (OperationCanceledException) { }
            catch (Exception ex)
            {
                Log($"Preview LOOP EXCEÇÃO: {ex.Message}");

                // A failure that is not part of shutdown is shown in the status bar, and the
                // preview is torn down on the UI thread.
                if (!ct.IsCancellationRequested)
                {
                    Invoke(new Action(() =>
                    {
                        SetStatus("Preview encerrado: " + ex.Message, true);
                        StopPreview();
                    }));
                }
            }
        }

        private void StopPreview()
        {
            // Returns at once when nothing is running, so the repeated calls from closing and
            // disposal do nothing.
            if (!_previewing && _previewCts == null) return;

            if (_previewCts != null)
            {
                // Cancelling makes the pending snapshot request throw OperationCanceledException,
                // which ends the loop quietly.
                _previewCts.Cancel();
                _previewCts.Dispose();
                _previewCts = null;
            }

            if (_previewSvc != null)
            {
                _previewSvc.Dispose();
                _previewSvc = null;
            }

            _previewing = false;
            Log("Preview STOP");
        }

        private void ShowFrame(byte[] bytes)
        {
            // Invoke needs a window handle, so frames that arrive before the handle exists are
            // dropped.
            if (!IsHandleCreated) return;

            Invoke(new Action(() =>
            {
                try
                {
                    // The old image is detached before the new one is set and is disposed only
                    // afterwards, so the picture box never paints a disposed image.
                    var old = picPreview.Image;
                    picPreview.Image = null;
                    // The decoded image is copied into a new Bitmap because an image from
                    // Image.FromStream depends on its stream, which is closed at the end of this
                    // block. Frames that fail to decode are ignored.
                    using (var ms = new MemoryStream(bytes))
                    using (var img = Image.FromStream(ms))
                        picPreview.Image = new Bitmap(img);
                    old?.Dispose();
                }
                catch { }
            }));
        }
        #endregion

        #region Captura

        /// <summary>
        /// Uses the frame already shown instead of a new request, so a capture is instant but only
        /// as fresh as the last snapshot.
        /// </summary>
        private void CapturarFoto()
        {
            if (_lastFrame == null || _lastFrame.Length == 0)
            {
                SetStatus("Nenhum frame disponível ainda.", true);
                return;
            }

            try
            {
                Bitmap foto;
                using (var ms = new MemoryStream(_lastFrame))
                {
                    var img = Image.FromStream(ms);
                    foto = new Bitmap(img);
                }

                // Clearing first keeps Fotos to exactly one photo.
                _fotos.Clear();
                _fotos.Add(foto);

                Log($"Foto capturada — {_lastFrame.Length} bytes → Bitmap {foto.Width}x{foto.Height}");

                // Closing here triggers OnFormClosing, which stops the preview.
                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                Log($"CapturarFoto EXCEÇÃO: {ex.Message}");
                SetStatus("Erro ao capturar: " + ex.Message, true);
            }
        }
        #endregion

        #region Helpers de UI

        /// <summary>
        /// Can be called from any thread; off the UI thread it invokes itself again on the UI
        /// thread. The error flag wins over working, so SetStatus(msg, true, true) gets the error
        /// colour, and with neither flag set the text is shown in the success colour.
        /// </summary>
        private void SetStatus(string msg, bool error = false, bool working = false)
        {
            if (InvokeRequired)
            {
                Invoke(new Action(() => SetStatus(msg, error, working)));
                return;
            }

            lblStatus.Caption = msg;
            lblStatus.ItemAppearance.Normal.ForeColor =
                error   ? Color.FromArgb(220, 80, 60)  :
                working ? Color.FromArgb(120, 160, 200) :
                          Color.FromArgb(60, 180, 110);
        }

        #endregion
    }
}
