// Written from its caller (no part holds it): after a test run (frmEtiquetas_Teste), the labels' list opens
// frmEtiqueta_Preview(cetqu_id) as a child of the main window. It shows the label's bar codes as their setups
// draw them (Barcode_Setup / UtilBarcode) and views or prints the labels just generated for this session
// through Componentes' CALTARIXEtiqueta (the report renderer is the outside suite's).
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using CALTARIX;
using DevExpress.XtraEditors;
using BriveVan.Componentes.CALTARIXBarcode;
using BriveVan.Componentes.CALTARIXEtiqueta;
using static BriveVan.Util;

namespace BriveVan.Utilitario.Etiquetas
{
    /// <summary>
    /// A form with a top button row over a scrolling panel. The panel gets one picture per bar code
    /// setup of label myCetqu_id, filled once the form is first shown.
    /// </summary>
    public class frmEtiqueta_Preview : XtraForm
    {
        private readonly int myCetqu_id;
        private readonly FlowLayoutPanel flowLayoutPanel_Barcodes = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, Name = "flowLayoutPanel_Barcodes" };

        public frmEtiqueta_Preview(int cetqu_id)
        {
            myCetqu_id = cetqu_id;
            FlowLayoutPanel flowLayoutPanel_Botoes = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34, Name = "flowLayoutPanel_Botoes" };
            SimpleButton simpleButton_Visualizar = new SimpleButton { Text = "Visualizar", Name = "simpleButton_Visualizar" };
            SimpleButton simpleButton_Imprimir = new SimpleButton { Text = "Imprimir", Name = "simpleButton_Imprimir" };
            // Text is the form's title, set below, and it is handed to the viewer.
            simpleButton_Visualizar.Click += (s, e) => Executar(objEtiqueta => objEtiqueta.CALTARIX_Visualizar(Text));
            simpleButton_Imprimir.Click += (s, e) =>
            {
                // The using block disposes the print dialog. Printing runs only on OK, with the
                // printer chosen there.
                using (PrintDialog objDialogo = new PrintDialog())
                {
                    if (objDialogo.ShowDialog(this) == DialogResult.OK)
                        Executar(objEtiqueta => objEtiqueta.CALTARIX_Imprimir(objDialogo.PrinterSettings));
                }
            };
            flowLayoutPanel_Botoes.Controls.Add(simpleButton_Visualizar);
            flowLayoutPanel_Botoes.Controls.Add(simpleButton_Imprimir);
            Controls.Add(flowLayoutPanel_Barcodes);
            // The Top button row is added after the Fill panel, so it docks first and the panel
            // fills the rest.
            Controls.Add(flowLayoutPanel_Botoes);
            ClientSize = new Size(700, 480);
            Text = $"Etiqueta {cetqu_id} - Pré-visualização";
            Shown += (s, e) => Carregar_Barcodes();
        }

        private void Executar(Func<CALTARIXEtiqueta, Exception> acao)
        {
            // Each click builds a new CALTARIXEtiqueta for the same id. The action returns an
            // exception or null, and a non-null exception is reported instead of thrown.
            Exception ex = acao(new CALTARIXEtiqueta(myCetqu_id));
            if (ex != null) Erros.Processar_Erro(ex);
        }

        private void Carregar_Barcodes()
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Logon.String_Conexao);
                foreach (Barcode_Setup objSetup in Barcode_Setup.Carregar_Setups_Etiqueta(objConexao, myCetqu_id))
                {
                    Image objImagem = UtilBarcode.Gerar_Imagem(objSetup);
                    // Each PictureBox takes its image's own size, so the flow panel wraps and
                    // scrolls by those sizes. If a later setup fails, the pictures already added
                    // stay.
                    flowLayoutPanel_Barcodes.Controls.Add(new PictureBox { Image = objImagem, Size = objImagem.Size, SizeMode = PictureBoxSizeMode.Zoom });
                }
            }
            catch (Exception ex)
            {
                Erros.Processar_Erro(ex);
            }
            finally
            {
                // Closes only a connection that was created and is still open, so a failure in the
                // constructor call does not throw again here.
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open) objConexao.Fechar();
            }
        }
    }
}
