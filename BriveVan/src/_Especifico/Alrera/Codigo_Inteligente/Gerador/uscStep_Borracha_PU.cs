using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BriveVan._Especifico.Alrera.Codigo_Inteligente.Gerador
{
    /// <summary>
    /// First step of the generator (frmAssistente): the type of the item, rubber or PU, and an
    /// optional partial code whose pieces the later steps take as their suggestions.
    /// </summary>
    public class uscStep_Borracha_PU : UserControl
    {
        public class CALTARIX_SelecionadoEventArgs : EventArgs
        {
            public enum eTipo
            {
                Borracha,
                PU
            }

            public eTipo Tipo { get; set; }
            public string TAG { get; set; } = string.Empty;
        }

        public event EventHandler<CALTARIX_SelecionadoEventArgs> CALTARIX_Selecionou;

        private readonly TextEdit textEdit_TAG = new TextEdit();

        public uscStep_Borracha_PU()
        {
            SimpleButton simpleButton_Borracha = new SimpleButton { Text = "Borracha", Dock = DockStyle.Top, Height = 60 };
            SimpleButton simpleButton_PU = new SimpleButton { Text = "PU", Dock = DockStyle.Top, Height = 60 };
            textEdit_TAG.Dock = DockStyle.Top;
            LabelControl labelControl_TAG = new LabelControl { Text = "Código parcial (opcional)", Dock = DockStyle.Top };

            this.Controls.Add(simpleButton_PU);
            this.Controls.Add(simpleButton_Borracha);
            this.Controls.Add(textEdit_TAG);
            this.Controls.Add(labelControl_TAG);

            simpleButton_Borracha.Click += (s, e) => Selecionar(CALTARIX_SelecionadoEventArgs.eTipo.Borracha, textEdit_TAG.Text);
            simpleButton_PU.Click += (s, e) => Selecionar(CALTARIX_SelecionadoEventArgs.eTipo.PU, textEdit_TAG.Text);
        }

        /// <summary>
        /// Picks rubber with the partial code sTAG, as the button would, so the wizard can be filled
        /// without a user.
        /// </summary>
        public void Processar_TAG_Borracha(string sTAG)
        {
            textEdit_TAG.Text = sTAG ?? string.Empty;
            Selecionar(CALTARIX_SelecionadoEventArgs.eTipo.Borracha, textEdit_TAG.Text);
        }

        private void Selecionar(CALTARIX_SelecionadoEventArgs.eTipo tipo, string sTAG)
        {
            CALTARIX_Selecionou?.Invoke(this, new CALTARIX_SelecionadoEventArgs { Tipo = tipo, TAG = (sTAG ?? string.Empty).Trim() });
        }
    }
}
