// Written from its caller (uscRepositorio_XML_NF_Terceiros's "import XML from e-mail"): asks the period whose
// e-mail attachments are imported; OK hands on Data_Inicial and Data_Final (start of the first day, end of the last).
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BriveVan.Fiscal.Repositorio_XML
{
    public class frmRepositorio_XML_NF : XtraForm
    {
        private DateEdit dateEdit_Inicial;
        private DateEdit dateEdit_Final;
        private SimpleButton simpleButton_Ok;
        private SimpleButton simpleButton_Cancelar;

        /// <summary>
        /// Set only by a valid OK. After Cancel both keep DateTime.MinValue, the default for
        /// DateTime.
        /// </summary>
        public DateTime Data_Inicial { get; private set; }
        public DateTime Data_Final { get; private set; }

        public frmRepositorio_XML_NF()
        {
            InitializeComponent();
            dateEdit_Inicial.DateTime = DateTime.Today;
            dateEdit_Final.DateTime = DateTime.Today;
        }

        private void SimpleButton_Ok_Click(object sender, EventArgs e)
        {
            // Only the date parts are compared, so equal days pass. A reversed range keeps the
            // dialog open and sets neither property.
            if (dateEdit_Final.DateTime.Date < dateEdit_Inicial.DateTime.Date)
            {
                XtraMessageBox.Show(this, "A data final é anterior à data inicial.", this.Text);
                return;
            }
            Data_Inicial = dateEdit_Inicial.DateTime.Date;
            // Adds one day and takes off one tick, so the end bound covers the whole last day: a
            // final day D gives D at 23:59:59.9999999, and equal dates still span a full 24 hours.
            Data_Final = dateEdit_Final.DateTime.Date.AddDays(1).AddTicks(-1);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            this.dateEdit_Inicial = new DateEdit();
            this.dateEdit_Final = new DateEdit();
            this.simpleButton_Ok = new SimpleButton();
            this.simpleButton_Cancelar = new SimpleButton();
            this.SuspendLayout();
            this.Controls.Add(new LabelControl { Text = "Data Inicial:", Location = new Point(12, 15) });
            this.dateEdit_Inicial.Location = new Point(90, 12);
            this.dateEdit_Inicial.Name = "dateEdit_Inicial";
            this.dateEdit_Inicial.Size = new Size(120, 20);
            this.Controls.Add(new LabelControl { Text = "Data Final:", Location = new Point(12, 41) });
            this.dateEdit_Final.Location = new Point(90, 38);
            this.dateEdit_Final.Name = "dateEdit_Final";
            this.dateEdit_Final.Size = new Size(120, 20);
            this.simpleButton_Ok.Location = new Point(54, 70);
            this.simpleButton_Ok.Name = "simpleButton_Ok";
            this.simpleButton_Ok.Size = new Size(75, 23);
            this.simpleButton_Ok.Text = "Ok";
            this.simpleButton_Ok.Click += new EventHandler(this.SimpleButton_Ok_Click);
            this.simpleButton_Cancelar.DialogResult = DialogResult.Cancel;
            this.simpleButton_Cancelar.Location = new Point(135, 70);
            this.simpleButton_Cancelar.Name = "simpleButton_Cancelar";
            this.simpleButton_Cancelar.Size = new Size(75, 23);
            this.simpleButton_Cancelar.Text = "Cancelar";
            this.AcceptButton = this.simpleButton_Ok;
            this.CancelButton = this.simpleButton_Cancelar;
            this.ClientSize = new Size(224, 105);
            this.Controls.Add(this.dateEdit_Inicial);
            this.Controls.Add(this.dateEdit_Final);
            this.Controls.Add(this.simpleButton_Ok);
            this.Controls.Add(this.simpleButton_Cancelar);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRepositorio_XML_NF";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Importar XML do E-mail";
            this.ResumeLayout(false);
        }
    }
}
