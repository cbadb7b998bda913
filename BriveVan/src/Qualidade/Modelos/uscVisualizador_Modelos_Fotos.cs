// Written from its caller frmVisualizador_Modelos: no part holds the model viewer's photo panel. It shows the model's
// image media (clsModelo.Midias of an image extension), of one media group or of all groups (empty group), one photo at a
// time; F7/F8 on the viewer step back and forth through them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BriveVan.Objetos;
using DevExpress.XtraEditors;

namespace BriveVan.Qualidade.Modelos
{
    public class uscVisualizador_Modelos_Fotos : XtraUserControl
    {
        private static readonly string[] myExtensoes_Imagem = { ".jpg", ".jpeg", ".png", ".bmp", ".gif", ".tif", ".tiff" };

        private readonly PictureEdit pictureEdit_Foto = new PictureEdit { Dock = DockStyle.Fill, Name = "pictureEdit_Foto" };
        private readonly LabelControl labelControl_Descricao = new LabelControl { Dock = DockStyle.Bottom, Name = "labelControl_Descricao" };
        private List<clsModelo_Midia> myFotos = new List<clsModelo_Midia>();
        private int myIndice = -1;

        public uscVisualizador_Modelos_Fotos()
        {
            Dock = DockStyle.Fill;
            pictureEdit_Foto.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            Controls.Add(pictureEdit_Foto);
            Controls.Add(labelControl_Descricao);
        }

        public void Carregar_Imagens(clsModelo objModelo, string sGrupo)
        {
            myFotos = objModelo.Midias
                .Where(m => myExtensoes_Imagem.Contains((m.Arquivo_Extensao ?? string.Empty).ToLowerInvariant()))
                .Where(m => string.IsNullOrEmpty(sGrupo) || m.Grupo == sGrupo)
                .ToList();
            Exibir(myFotos.Count > 0 ? 0 : -1);
        }

        public void Navegar_Foto_Anterior()
        {
            if (myIndice > 0) Exibir(myIndice - 1);
        }

        public void Navegar_Foto_Proxima()
        {
            if (myIndice < myFotos.Count - 1) Exibir(myIndice + 1);
        }

        private void Exibir(int iIndice)
        {
            myIndice = iIndice;
            pictureEdit_Foto.Image = null;
            labelControl_Descricao.Text = string.Empty;
            if (iIndice < 0) return;
            clsModelo_Midia objFoto = myFotos[iIndice];
            labelControl_Descricao.Text = string.Format("{0} ({1}/{2})", objFoto.Descricao, iIndice + 1, myFotos.Count);
            try
            {
                pictureEdit_Foto.Image = System.Drawing.Image.FromFile(objFoto.Arquivo_Caminho);
            }
            catch (Exception ex)
            {
                labelControl_Descricao.Text += " - " + ex.Message;
            }
        }
    }
}
