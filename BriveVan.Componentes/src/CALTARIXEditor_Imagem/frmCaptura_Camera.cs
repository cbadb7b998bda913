/*
 * Shows a camera preview in which the user picks a device and resolution, then keeps the current
 * frame as a bitmap. When the form is shown, it lists the devices, selects the first one and
 * starts it. Changing either combo restarts the preview through Ligar_Camera or Aplicar_Resolucao.
 * The myAtualizando flag stops those handlers from running while the code fills the combos. The
 * confirm button is enabled only while a preview is running, and it closes the form with OK after
 * storing a copy of the frame.
 */
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Idiomas;
using static BriveVan.Global.GlobalUtil;
using DevExpress.Data.Camera;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Camera;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BriveVan.Componentes.CALTARIXEditor_Imagem
{
   /// <summary>
   /// Tela de captura direta pela câmera do computador, com escolha de câmera e
   /// de resolução.
   /// </summary>
   public partial class frmCaptura_Camera : XtraForm
   {
      /// <summary>
      /// Set only by Capturar, as a 32bpp ARGB copy of the frame; it stays null when the form is
      /// cancelled.
      /// </summary>
      public Bitmap CALTARIX_Imagem { get; private set; }

      /// <summary>
      /// The device currently in use. Desligar sets it to null, and Aplicar_Resolucao does nothing
      /// while it is null.
      /// </summary>
      private CameraDevice myCamera;
      /// <summary>
      /// Its order matches the camera combo items, so SelectedIndex indexes this list directly.
      /// </summary>
      private readonly List<CameraDeviceInfo> myCameras = new List<CameraDeviceInfo>();
      /// <summary>
      /// Its order matches the resolution combo items: unique sizes sorted from the largest pixel
      /// count down.
      /// </summary>
      private readonly List<Size> myResolucoes = new List<Size>();
      private bool myAtualizando;

      public frmCaptura_Camera()
      {
         InitializeComponent();
         Inicializar_Componentes();

         // Devices are loaded only once the form is shown, so the no-camera path closes a form
         // that is already on screen.
         Shown += (s, e) => Carregar_Cameras();
         FormClosing += (s, e) => Desligar();
         comboBoxEdit_Camera.SelectedIndexChanged += (s, e) => Ligar_Camera();
         comboBoxEdit_Resolucao.SelectedIndexChanged += (s, e) => Aplicar_Resolucao();
      }

      private void Inicializar_Componentes()
      {
         this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16
         (
            BriveVan.Componentes.Extensoes.ExtXtraForm.eTP_Des.Cancelar,
            Cancelar,
            BriveVan.Componentes.Extensoes.ExtXtraForm.eTP_Conf.Ok,
            Capturar,
            true
         );

         this.CALTARIX_Pegar_Botao_Confirmacao().Text = Idioma.CALTARIXEditor_Imagem_Camera_Capturar;

         // The control does not start a device by itself; Ligar_Camera chooses which device to
         // start.
         cameraControl.AutoStartDefaultDevice = false;

         Habilitar_Captura(false);
      }

      private void Habilitar_Captura(bool bHabilitar)
      {
         this.CALTARIX_Pegar_Botao_Confirmacao().Enabled = bHabilitar;
      }

      private void Carregar_Cameras()
      {
         myCameras.AddRange(CameraControl.GetDevices());

         // Nenhuma câmera: avisa o usuário e cancela a tela.
         if (myCameras.Count == 0)
         {
            Mensagem.Exibir_Aviso(Idioma.CALTARIXEditor_Imagem_Camera_Nenhuma);
            Cancelar();

            return;
         }

         myAtualizando = true;

         comboBoxEdit_Camera.Properties.Items.AddRange
         (
            myCameras.Select(objCam => objCam.Name).ToArray()
         );

         // The flag keeps this assignment from firing Ligar_Camera; it is called explicitly once,
         // just below.
         comboBoxEdit_Camera.SelectedIndex = 0;
         myAtualizando = false;

         Ligar_Camera();
      }

      private void Ligar_Camera()
      {
         if (myAtualizando || (comboBoxEdit_Camera.SelectedIndex < 0))
         {
            return;
         }

         // The previous preview is stopped before another device is opened.
         Desligar();

         try
         {
            myCamera = CameraControl.GetDevice(myCameras[comboBoxEdit_Camera.SelectedIndex]);

            Carregar_Resolucoes();
         }
         catch (Exception)
         {
            Avisar_Falha();

            return;
         }

         Aplicar_Resolucao();
      }

      private void Carregar_Resolucoes()
      {
         myResolucoes.Clear();
         // Example: 1280x720, 1920x1080, 640x480 and 1280x720 again become 1920x1080, 1280x720,
         // 640x480.
         myResolucoes.AddRange(myCamera.GetAvailableResolutions().Distinct().OrderByDescending(r => r.Width * r.Height));

         myAtualizando = true;
         comboBoxEdit_Resolucao.Properties.Items.Clear();

         comboBoxEdit_Resolucao.Properties.Items.AddRange
         (
            myResolucoes.Select(r => string.Format("{0} x {1}", r.Width, r.Height)).ToArray()
         );

         comboBoxEdit_Resolucao.SelectedIndex = Pegar_Resolucao_Padrao();
         myAtualizando = false;
      }

      private int Pegar_Resolucao_Padrao()
      {
         // A melhor resolução que não ultrapassa o lado máximo sugerido; se
         // nenhuma couber, a menor disponível.
         int iIndice = myResolucoes.FindIndex(r => Math.Max(r.Width, r.Height) <= clsEditor_Imagem_Opcoes.cntLado_Maximo_Sugerido_Padrao);

         return iIndice < 0 ? myResolucoes.Count - 1 : iIndice;
      }

      private void Aplicar_Resolucao()
      {
         if (myAtualizando || (myCamera == null))
         {
            return;
         }

         // The capture button stays disabled until Start succeeds below.
         Habilitar_Captura(false);

         try
         {
            // Muda de resolução com a câmera desligada.
            cameraControl.Stop();

            if (comboBoxEdit_Resolucao.SelectedIndex >= 0)
            {
               myCamera.Resolution = myResolucoes[comboBoxEdit_Resolucao.SelectedIndex];
            }

            cameraControl.Start(myCamera);
         }
         catch (Exception)
         {
            Avisar_Falha();

            return;
         }

         Habilitar_Captura(true);
      }

      private void Avisar_Falha()
      {
         Habilitar_Captura(false);

         Mensagem.Exibir_Aviso(string.Format(Idioma.CALTARIXEditor_Imagem_Camera_Falha, comboBoxEdit_Camera.Text));
      }

      private void Desligar()
      {
         try
         {
            // Exceptions from Stop are swallowed, so closing the form or switching cameras always
            // goes ahead.
            cameraControl.Stop();
         }
         catch (Exception)
         {
         }

         myCamera = null;
      }

      private void Capturar()
      {
         // Quadro atual exibido pela câmera.
         Bitmap objSnapshot = cameraControl.TakeSnapshot();

         if (objSnapshot == null)
         {
            Mensagem.Exibir_Aviso(Idioma.CALTARIXEditor_Imagem_Camera_Sem_Imagem);

            return;
         }

         CALTARIX_Imagem = CALTARIXEditor_Imagem_Operacoes.Copiar(objSnapshot);

         DialogResult = DialogResult.OK;

         Close();
      }

      private void Cancelar()
      {
         DialogResult = DialogResult.Cancel;

         Close();
      }
   }
}
