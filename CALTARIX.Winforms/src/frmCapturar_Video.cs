using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CALTARIX.Winforms.Idiomas;

namespace CALTARIX.Winforms
{
    /// <summary>
    /// Captura de fotos pela webcam (Util.Capturar_WebCam). Este programa não tem acesso a
    /// dispositivos de vídeo: a tela avisa que não há dispositivo e fecha com Cancel.
    /// </summary>
    public class frmCapturar_Video : DevExpress.XtraEditors.XtraForm
    {
        public enum eModo_Captura
        {
            Foto_Unica,
            Varias_Fotos
        }

        public eModo_Captura Modo_Captura { get; set; } = eModo_Captura.Foto_Unica;

        /// <summary>As fotos capturadas; vazia enquanto nenhum dispositivo captura.</summary>
        public List<Bitmap> Fotos { get; } = new List<Bitmap>();

        public frmCapturar_Video()
        {
            Text = "WebCam";
            StartPosition = FormStartPosition.CenterParent;
            Load += FrmCapturar_Video_Load;
        }

        private void FrmCapturar_Video_Load(object sender, EventArgs e)
        {
            Util.Mensagem.Exibir_Aviso(Text, Idioma.frmCapturar_Video__NoDevices);
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
