using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan.Faturamento.Manutencao_Faturamento
{
    /// <summary>
    /// Chooser of a skipped number to reuse for the one note being generated (uscManutencao_Faturamento_Notas, "Gerar DFe"):
    /// the rows of Negocios' Salto_Numeracao.Listar_Reaproveitaveis, shown as they come. OK on a row hands its "Numero"
    /// back in Numero_Escolhido; OK without reuse hands back 0 (the next number of the series, as the caller reads 0);
    /// Cancel aborts the generation.
    /// </summary>
    public class frmSalto_Numeracao_Escolher : XtraForm
    {
        private GridControl gridControl_Numeros = new GridControl { Dock = DockStyle.Fill, Name = "gridControl_Numeros" };
        private GridView gridView_Numeros;
        private SimpleButton simpleButton_Reaproveitar = new SimpleButton { Text = "Reaproveitar o número marcado", Width = 190, Dock = DockStyle.Right };
        private SimpleButton simpleButton_Proximo = new SimpleButton { Text = "Usar o próximo número", Width = 150, Dock = DockStyle.Right };
        private SimpleButton simpleButton_Cancelar = new SimpleButton { Text = "Cancelar", Width = 90, Dock = DockStyle.Right };

        public int Numero_Escolhido { get; private set; }

        public frmSalto_Numeracao_Escolher(DataTable dtBuscas, string sDocumento)
        {
            Text = "Números saltados que podem ser reaproveitados - " + sDocumento;
            Width = 700;
            Height = 400;
            StartPosition = FormStartPosition.CenterParent;

            gridView_Numeros = new GridView(gridControl_Numeros);
            gridControl_Numeros.MainView = gridView_Numeros;
            gridView_Numeros.OptionsBehavior.Editable = false;
            gridControl_Numeros.DataSource = dtBuscas;
            gridView_Numeros.DoubleClick += (s, e) => this.Reaproveitar();

            PanelControl panelControl_Botoes = new PanelControl { Dock = DockStyle.Bottom, Height = 34 };
            panelControl_Botoes.Controls.Add(simpleButton_Reaproveitar);
            panelControl_Botoes.Controls.Add(simpleButton_Proximo);
            panelControl_Botoes.Controls.Add(simpleButton_Cancelar);
            simpleButton_Reaproveitar.Click += (s, e) => this.Reaproveitar();
            simpleButton_Proximo.Click += (s, e) => { Numero_Escolhido = 0; DialogResult = DialogResult.OK; };
            simpleButton_Cancelar.Click += (s, e) => DialogResult = DialogResult.Cancel;

            Controls.Add(gridControl_Numeros);
            Controls.Add(panelControl_Botoes);
        }

        private void Reaproveitar()
        {
            DataRow objLinha = gridView_Numeros.GetFocusedDataRow();
            if (objLinha == null)
                return;
            Numero_Escolhido = Convert.ToInt32(objLinha["Numero"]);
            DialogResult = DialogResult.OK;
        }
    }
}
