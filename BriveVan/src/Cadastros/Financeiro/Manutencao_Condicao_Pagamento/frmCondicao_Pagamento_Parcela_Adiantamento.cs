// Written from its caller: uscCondicao_Pagamento_Parcelas_Adiantamento opens it to edit one instalment of the payment condition
// (Carregar(parcela), ShowDialog == OK) or to add one (ShowDialog == OK, then Parcela); the form stands in no part of the
// first commit. It edits the instalment in memory (days and percentage); the payment condition saves its instalments.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BriveVan.Objetos;

namespace BriveVan.Cadastros.Financeiro.Manutencao_Condicao_Pagamento
{
    public class frmCondicao_Pagamento_Parcela_Adiantamento : XtraForm
    {
        /// <summary>The instalment edited: the one given to Carregar, or a new one when none was given.</summary>
        public clsCondicao_Pagamento_Parcela_Adiantamento Parcela { get; private set; }

        private readonly SpinEdit spinEdit_Dias = new SpinEdit();
        private readonly SpinEdit spinEdit_Percentual = new SpinEdit();
        private readonly SimpleButton simpleButton_Confirmar = new SimpleButton { Text = "Confirmar" };
        private readonly SimpleButton simpleButton_Cancelar = new SimpleButton { Text = "Cancelar" };

        public frmCondicao_Pagamento_Parcela_Adiantamento()
        {
            Text = "Parcela";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new System.Drawing.Size(320, 116);

            TableLayoutPanel tableLayoutPanel_Campos = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(8) };
            tableLayoutPanel_Campos.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110));
            tableLayoutPanel_Campos.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            tableLayoutPanel_Campos.Controls.Add(new Label { Text = "Dias", AutoSize = true, Anchor = AnchorStyles.Left });
            tableLayoutPanel_Campos.Controls.Add(spinEdit_Dias);
            spinEdit_Dias.Dock = DockStyle.Fill;
            tableLayoutPanel_Campos.Controls.Add(new Label { Text = "Percentual", AutoSize = true, Anchor = AnchorStyles.Left });
            tableLayoutPanel_Campos.Controls.Add(spinEdit_Percentual);
            spinEdit_Percentual.Dock = DockStyle.Fill;

            FlowLayoutPanel flowLayoutPanel_Botoes = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            flowLayoutPanel_Botoes.Controls.Add(simpleButton_Cancelar);
            flowLayoutPanel_Botoes.Controls.Add(simpleButton_Confirmar);
            Controls.Add(tableLayoutPanel_Campos);
            Controls.Add(flowLayoutPanel_Botoes);

            simpleButton_Confirmar.Click += (s, e) => Confirmar();
            simpleButton_Cancelar.Click += (s, e) => { DialogResult = DialogResult.Cancel; Close(); };
        }

        public void Carregar(clsCondicao_Pagamento_Parcela_Adiantamento objParcela)
        {
            Parcela = objParcela;
            spinEdit_Dias.Value = objParcela.Dias;
            spinEdit_Percentual.Value = objParcela.Percentual;
        }

        private void Confirmar()
        {
            // The instalment given to Carregar is changed in place, so the caller's list holds the new values.
            if (Parcela == null)
            {
                Parcela = new clsCondicao_Pagamento_Parcela_Adiantamento(Util.Sessao.Sessao_Atual);
            }

            Parcela.Dias = (int)spinEdit_Dias.Value;
            Parcela.Percentual = spinEdit_Percentual.Value;

            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
