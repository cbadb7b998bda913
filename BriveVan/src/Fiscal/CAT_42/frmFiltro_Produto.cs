// Written from its caller (frmRessarcimento_ICMS_CAT42's report of the CAT 42 reimbursement): a dialog
// that picks the products the report is filtered by; OK hands their keys on in Produto_IDs (none picked:
// the report is not filtered by product).
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BriveVan.Componentes.Filtros;

namespace BriveVan.Fiscal.CAT_42
{
    public class frmFiltro_Produto : XtraForm
    {
        private CALTARIXFiltro_Produto_Persistencia_Multi uscFiltro_Produtos;
        private SimpleButton simpleButton_Ok;
        private SimpleButton simpleButton_Cancelar;

        /// <summary>Keys (prod_pkey) of the products picked, in the order they were added.</summary>
        public List<string> Produto_IDs { get; private set; } = new List<string>();

        public frmFiltro_Produto()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only this handler fills Produto_IDs; Cancelar and Esc close through that button's
        /// DialogResult.Cancel and leave the list as it was, which is empty on a fresh form.
        /// </summary>
        private void SimpleButton_Ok_Click(object sender, EventArgs e)
        {
            // The keys are copied into a new list, so the caller's Produto_IDs does not share the
            // control's collection.
            Produto_IDs = new List<string>(uscFiltro_Produtos.CALTARIX_Produtos);
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Ok is the AcceptButton, so Enter runs the same handler as a click.
        /// </summary>
        private void InitializeComponent()
        {
            this.uscFiltro_Produtos = new CALTARIXFiltro_Produto_Persistencia_Multi();
            this.simpleButton_Ok = new SimpleButton();
            this.simpleButton_Cancelar = new SimpleButton();
            this.SuspendLayout();
            // 
            // uscFiltro_Produtos
            // 
            this.uscFiltro_Produtos.Location = new System.Drawing.Point(12, 12);
            this.uscFiltro_Produtos.Name = "uscFiltro_Produtos";
            this.uscFiltro_Produtos.Size = new System.Drawing.Size(460, 43);
            this.uscFiltro_Produtos.TabIndex = 0;
            // 
            // simpleButton_Ok
            // 
            this.simpleButton_Ok.Location = new System.Drawing.Point(316, 68);
            this.simpleButton_Ok.Name = "simpleButton_Ok";
            this.simpleButton_Ok.Size = new System.Drawing.Size(75, 23);
            this.simpleButton_Ok.TabIndex = 1;
            this.simpleButton_Ok.Text = "Ok";
            this.simpleButton_Ok.Click += new EventHandler(this.SimpleButton_Ok_Click);
            // 
            // simpleButton_Cancelar
            // 
            this.simpleButton_Cancelar.DialogResult = DialogResult.Cancel;
            this.simpleButton_Cancelar.Location = new System.Drawing.Point(397, 68);
            this.simpleButton_Cancelar.Name = "simpleButton_Cancelar";
            this.simpleButton_Cancelar.Size = new System.Drawing.Size(75, 23);
            this.simpleButton_Cancelar.TabIndex = 2;
            this.simpleButton_Cancelar.Text = "Cancelar";
            // 
            // frmFiltro_Produto
            // 
            this.AcceptButton = this.simpleButton_Ok;
            this.CancelButton = this.simpleButton_Cancelar;
            this.ClientSize = new System.Drawing.Size(484, 103);
            this.Controls.Add(this.uscFiltro_Produtos);
            this.Controls.Add(this.simpleButton_Ok);
            this.Controls.Add(this.simpleButton_Cancelar);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFiltro_Produto";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Filtrar Produtos";
            this.ResumeLayout(false);
        }
    }
}
