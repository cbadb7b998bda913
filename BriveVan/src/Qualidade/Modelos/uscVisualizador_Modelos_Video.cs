// Written from its caller frmVisualizador_Modelos: no part holds the model viewer's video panel. It names one video media
// file of the model (modmd_arquivo_caminho) and plays it in the machine's own player.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BriveVan.Qualidade.Modelos
{
    public class uscVisualizador_Modelos_Video : XtraUserControl
    {
        private readonly LabelControl labelControl_Arquivo = new LabelControl { Dock = DockStyle.Top, Name = "labelControl_Arquivo" };
        private readonly SimpleButton simpleButton_Reproduzir = new SimpleButton { Dock = DockStyle.Top, Name = "simpleButton_Reproduzir", Text = "Reproduzir" };
        private string myArquivo = string.Empty;

        public uscVisualizador_Modelos_Video()
        {
            Dock = DockStyle.Fill;
            simpleButton_Reproduzir.Click += (s, e) =>
            {
                try
                {
                    System.Diagnostics.Process.Start(myArquivo);
                }
                catch (Exception ex)
                {
                    Util.Erros.Processar_Erro(ex, null);
                }
            };
            Controls.Add(simpleButton_Reproduzir);
            Controls.Add(labelControl_Arquivo);
        }

        public void Carregar_Documento(string sArquivo)
        {
            myArquivo = sArquivo;
            labelControl_Arquivo.Text = sArquivo;
            simpleButton_Reproduzir.Enabled = System.IO.File.Exists(sArquivo);
        }
    }
}
