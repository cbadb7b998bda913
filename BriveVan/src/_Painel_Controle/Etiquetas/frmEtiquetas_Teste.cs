// Written from its caller (no part holds it): uscManutencao_Etiquetas_Sintetico's "Processar" sets Cetqu_id and shows
// it as a dialog; on OK it opens the label's preview. It asks for the keys of the records to test the label with
// (one a line, as CALTARIX_Etiqueta_Chave keys) and generates the label's data and bar codes for them through
// Componentes' CALTARIXEtiqueta, the same call the label emission makes.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BriveVan.Componentes.CALTARIXEtiqueta;
using BriveVan.Componentes.Extensoes;
using static BriveVan.Util;

namespace BriveVan._Painel_Controle.Etiquetas
{
    public class frmEtiquetas_Teste : XtraForm
    {
        public int Cetqu_id { get; set; } = int.MinValue;

        private readonly TextBox textBox_Chaves = new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill, Name = "textBox_Chaves" };

        public frmEtiquetas_Teste()
        {
            Label label_Chaves = new Label { Text = "Chaves dos registros para o teste (uma por linha):", Dock = DockStyle.Top, AutoSize = false, Height = 22 };
            Controls.Add(textBox_Chaves);
            Controls.Add(label_Chaves);
            ClientSize = new Size(420, 300);
            StartPosition = FormStartPosition.CenterParent;
            Text = "Testar Etiqueta";
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Processar, Processar);
        }

        /// <summary>The keys typed, trimmed, blank lines and repeats left out.</summary>
        public List<string> Chaves()
        {
            List<string> listChaves = new List<string>();
            foreach (string sLinha in textBox_Chaves.Lines)
            {
                string sChave = sLinha.Trim();
                if (sChave != string.Empty && !listChaves.Contains(sChave))
                    listChaves.Add(sChave);
            }
            return listChaves;
        }

        private void Processar()
        {
            List<string> listChaves = Chaves();
            if (listChaves.Count == 0)
            {
                Mensagem.Exibir_Aviso("Informe ao menos uma chave para testar a etiqueta.");
                textBox_Chaves.Focus();
                return;
            }

            Trabalho.Iniciar(true);
            Exception exProcessar = new CALTARIXEtiqueta(Cetqu_id).CALTARIX_Processar_Etiqueta(listChaves);
            Trabalho.Descansar();
            if (exProcessar != null)
            {
                Erros.Processar_Erro(exProcessar);
                return;
            }

            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
