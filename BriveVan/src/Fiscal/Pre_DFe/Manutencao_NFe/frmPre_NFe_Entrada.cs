// Written from its caller (Util_PreDFe.Receber: before the fiscal document of a pre-registered NF-e is generated, it is
// given the entry date, time and warehouse the validator proposes, shown modal, and on OK they are read back; any other
// result cancels the entry). The warehouse list is the program's warehouse filter.
using System;
using System.Drawing;
using System.Windows.Forms;
using CALTARIX;
using DevExpress.XtraEditors;
using BriveVan.Componentes.Filtros;
using BriveVan.Objetos;

namespace BriveVan.Fiscal.Pre_DFe.Manutencao_NFe
{
    /// <summary>
    /// Dialog that collects the entry date, time and warehouse: the caller sets the properties
    /// before showing it and reads them back after OK.
    /// </summary>
    public class frmPre_NFe_Entrada : XtraForm
    {
        private DateEdit dateEdit_Data_Entrada;
        private TimeEdit timeEdit_Hora_Entrada;
        private CALTARIXFiltro_Almoxarifado_searchLookUpEdit caltarixFiltro_Almoxarifado;
        private SimpleButton simpleButton_Ok;
        private SimpleButton simpleButton_Cancelar;
        /// <summary>
        /// Holds the warehouse separately from the lookup, whose list is not filled until the form
        /// is shown; the setter writes to both.
        /// </summary>
        private clsAlmoxarifado myAlmoxarifado;

        /// <summary>
        /// The getter drops the time part, and the time is read separately through Hora_Entrada.
        /// </summary>
        public DateTime Data_Entrada { get { return dateEdit_Data_Entrada.DateTime.Date; } set { dateEdit_Data_Entrada.DateTime = value; } }
        public DateTime Hora_Entrada { get { return timeEdit_Hora_Entrada.Time; } set { timeEdit_Hora_Entrada.Time = value; } }
        public clsAlmoxarifado Almoxarifado
        {
            get { return myAlmoxarifado; }
            set { myAlmoxarifado = value; caltarixFiltro_Almoxarifado.Almoxarifado = value; }
        }

        public frmPre_NFe_Entrada()
        {
            InitializeComponent();
            // The list is read when the form is shown, after the caller has set the proposed warehouse.
            this.Shown += (s, e) =>
            {
                try
                {
                    ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                    caltarixFiltro_Almoxarifado.CALTARIX_Carregar(objConexao);
                    objConexao.Fechar();
                    // The warehouse is applied again after the list is filled, so the proposal set
                    // before the form was shown is selected in the loaded list.
                    caltarixFiltro_Almoxarifado.Almoxarifado = myAlmoxarifado;
                }
                catch (Exception ex)
                {
                    // A failure while loading is reported and the form stays open with an empty
                    // list.
                    Util.Erros.Processar_Erro(ex, this);
                }
            };
        }

        private void SimpleButton_Ok_Click(object sender, EventArgs e)
        {
            // Only an empty date blocks OK; the time and the warehouse are accepted as they are.
            if (dateEdit_Data_Entrada.EditValue == null)
            {
                Util.Mensagem.Exibir_Aviso("Informe a data de entrada.", this);
                return;
            }
            // The warehouse choice is copied back only on OK, so the Almoxarifado getter returns
            // what the user picked.
            myAlmoxarifado = caltarixFiltro_Almoxarifado.Almoxarifado;
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Ok is the accept button, so Enter also passes through the date check; Cancelar returns
        /// Cancel without reading any values back.
        /// </summary>
        private void InitializeComponent()
        {
            this.dateEdit_Data_Entrada = new DateEdit();
            this.timeEdit_Hora_Entrada = new TimeEdit();
            this.caltarixFiltro_Almoxarifado = new CALTARIXFiltro_Almoxarifado_searchLookUpEdit();
            this.simpleButton_Ok = new SimpleButton();
            this.simpleButton_Cancelar = new SimpleButton();
            this.SuspendLayout();
            this.Controls.Add(new LabelControl { Text = "Data de Entrada:", Location = new Point(12, 15) });
            this.dateEdit_Data_Entrada.Location = new Point(110, 12);
            this.dateEdit_Data_Entrada.Name = "dateEdit_Data_Entrada";
            this.dateEdit_Data_Entrada.Size = new Size(120, 20);
            this.Controls.Add(new LabelControl { Text = "Hora:", Location = new Point(240, 15) });
            this.timeEdit_Hora_Entrada.Location = new Point(280, 12);
            this.timeEdit_Hora_Entrada.Name = "timeEdit_Hora_Entrada";
            this.timeEdit_Hora_Entrada.Size = new Size(80, 20);
            this.Controls.Add(new LabelControl { Text = "Almoxarifado:", Location = new Point(12, 41) });
            this.caltarixFiltro_Almoxarifado.Location = new Point(110, 38);
            this.caltarixFiltro_Almoxarifado.Name = "caltarixFiltro_Almoxarifado";
            this.caltarixFiltro_Almoxarifado.Size = new Size(250, 20);
            this.simpleButton_Ok.Location = new Point(204, 70);
            this.simpleButton_Ok.Name = "simpleButton_Ok";
            this.simpleButton_Ok.Size = new Size(75, 23);
            this.simpleButton_Ok.Text = "Ok";
            this.simpleButton_Ok.Click += new EventHandler(this.SimpleButton_Ok_Click);
            this.simpleButton_Cancelar.DialogResult = DialogResult.Cancel;
            this.simpleButton_Cancelar.Location = new Point(285, 70);
            this.simpleButton_Cancelar.Name = "simpleButton_Cancelar";
            this.simpleButton_Cancelar.Size = new Size(75, 23);
            this.simpleButton_Cancelar.Text = "Cancelar";
            this.AcceptButton = this.simpleButton_Ok;
            this.CancelButton = this.simpleButton_Cancelar;
            this.ClientSize = new Size(374, 105);
            this.Controls.Add(this.dateEdit_Data_Entrada);
            this.Controls.Add(this.timeEdit_Hora_Entrada);
            this.Controls.Add(this.caltarixFiltro_Almoxarifado);
            this.Controls.Add(this.simpleButton_Ok);
            this.Controls.Add(this.simpleButton_Cancelar);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPre_NFe_Entrada";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Entrada da Nota";
            this.ResumeLayout(false);
        }
    }
}
