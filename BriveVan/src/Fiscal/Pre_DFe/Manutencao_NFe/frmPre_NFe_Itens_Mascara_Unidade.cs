// Written from its caller (uscPre_NFe_Itens, "unit conversion": given the item's issuer quantity, unit and unit price and
// the local product's unit, shown modal, on OK its Fator_Conversao is applied to the item and recorded with the
// issuer's product link). The factor is how many local units one issuer unit holds; the dialog shows what the item
// becomes: quantity times the factor (rounded as De_Para_Produto_Emitente.Converter_Quantidade does) and the unit price
// divided by it.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros;

namespace BriveVan.Fiscal.Pre_DFe.Manutencao_NFe
{
    public class frmPre_NFe_Itens_Mascara_Unidade : XtraForm
    {
        private SpinEdit spinEdit_Fator;
        private LabelControl labelControl_Emitente;
        private LabelControl labelControl_Local;
        private SimpleButton simpleButton_Ok;
        private SimpleButton simpleButton_Cancelar;

        public decimal qCom { get; set; }
        public string uCom { get; set; } = string.Empty;
        public decimal vUnCom { get; set; }
        public string UN_Local { get; set; } = string.Empty;
        public decimal Fator_Conversao { get { return spinEdit_Fator.Value; } set { spinEdit_Fator.Value = value; } }

        /// <summary>The item's quantity in the local unit.</summary>
        public decimal Quantidade_Local => De_Para_Produto_Emitente.Converter_Quantidade(qCom, Fator_Conversao);

        /// <summary>The item's unit price in the local unit; the issuer's price while the factor is not above zero.</summary>
        public decimal Valor_Unitario_Local => Fator_Conversao > 0 ? Math.Round(vUnCom / Fator_Conversao, 10) : vUnCom;

        public frmPre_NFe_Itens_Mascara_Unidade()
        {
            InitializeComponent();
            Fator_Conversao = 1;
            Shown += (s, e) => Exibir_Conversao();
            spinEdit_Fator.EditValueChanged += (s, e) => Exibir_Conversao();
        }

        private void Exibir_Conversao()
        {
            labelControl_Emitente.Text = string.Format("Emitente: {0:N4} {1} a {2:N4}", qCom, uCom, vUnCom);
            labelControl_Local.Text = string.Format("Local: {0:N4} {1} a {2:N4}", Quantidade_Local, UN_Local, Valor_Unitario_Local);
        }

        private void SimpleButton_Ok_Click(object sender, EventArgs e)
        {
            if (Fator_Conversao <= 0)
            {
                Util.Mensagem.Exibir_Aviso("Informe um fator de conversão maior que zero.", this);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            this.spinEdit_Fator = new SpinEdit();
            this.labelControl_Emitente = new LabelControl();
            this.labelControl_Local = new LabelControl();
            this.simpleButton_Ok = new SimpleButton();
            this.simpleButton_Cancelar = new SimpleButton();
            this.SuspendLayout();
            this.labelControl_Emitente.Location = new Point(12, 12);
            this.labelControl_Emitente.Name = "labelControl_Emitente";
            this.Controls.Add(new LabelControl { Text = "Fator de Conversão:", Location = new Point(12, 41) });
            this.spinEdit_Fator.Location = new Point(130, 38);
            this.spinEdit_Fator.Name = "spinEdit_Fator";
            this.spinEdit_Fator.Size = new Size(120, 20);
            this.labelControl_Local.Location = new Point(12, 70);
            this.labelControl_Local.Name = "labelControl_Local";
            this.simpleButton_Ok.Location = new Point(204, 98);
            this.simpleButton_Ok.Name = "simpleButton_Ok";
            this.simpleButton_Ok.Size = new Size(75, 23);
            this.simpleButton_Ok.Text = "Ok";
            this.simpleButton_Ok.Click += new EventHandler(this.SimpleButton_Ok_Click);
            this.simpleButton_Cancelar.DialogResult = DialogResult.Cancel;
            this.simpleButton_Cancelar.Location = new Point(285, 98);
            this.simpleButton_Cancelar.Name = "simpleButton_Cancelar";
            this.simpleButton_Cancelar.Size = new Size(75, 23);
            this.simpleButton_Cancelar.Text = "Cancelar";
            this.AcceptButton = this.simpleButton_Ok;
            this.CancelButton = this.simpleButton_Cancelar;
            this.ClientSize = new Size(374, 133);
            this.Controls.Add(this.labelControl_Emitente);
            this.Controls.Add(this.spinEdit_Fator);
            this.Controls.Add(this.labelControl_Local);
            this.Controls.Add(this.simpleButton_Ok);
            this.Controls.Add(this.simpleButton_Cancelar);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPre_NFe_Itens_Mascara_Unidade";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Conversão de Unidade";
            this.ResumeLayout(false);
        }
    }
}
