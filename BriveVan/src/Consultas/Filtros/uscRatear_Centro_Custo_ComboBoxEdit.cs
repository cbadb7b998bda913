/*
 * A summary field for a revenue cost-center allocation. It keeps a list of center/percentage pairs
 * and shows each one as a line in a read-only combo. The Ratear button opens
 * frmCentros_Custo_Receita_Rateio. When that dialog returns OK, the list and combo are rebuilt
 * from its Centros_Custo_Rateio and CALTARIX_Alterou is raised. Adicionar and Limpar keep the
 * combo items and the list in step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BriveVan.Consultas.Filtros
{
    [Serializable()]
    public partial class uscRatear_Centro_Custo_ComboBoxEdit : System.Windows.Forms.UserControl
    {
        [Browsable(false), Description("Controle ComboBoxEdit encapsulado neste componente.")]
        public DevExpress.XtraEditors.ComboBoxEdit Controle_ComboBoxEdit
        {
            get
            {
                return comboBoxEdit_Centro_Custo;
            }
        }

        /// <summary>
        /// Raised only after the dialog returns OK and the entries have been replaced. The button's
        /// EventArgs is passed on.
        /// </summary>
        public event EventHandler<EventArgs> CALTARIX_Alterou;
        /// <summary>
        /// Its entries appear in the same order as the combo items, because every Adicionar call
        /// appends to both.
        /// </summary>
        private List<BriveVan.Objetos.clsCentro_Custo_Receita_Rateio> myCentros_Custo_Rateio = new List<BriveVan.Objetos.clsCentro_Custo_Receita_Rateio>();

        private Boolean myCALTARIX_ReadOnly = false;
        public Boolean CALTARIX_ReadOnly
        {
            get
            {
                return myCALTARIX_ReadOnly;
            }
            set
            {
                myCALTARIX_ReadOnly = value;
                // Read-only only disables the Ratear button. The combo can still be opened.
                simpleButton_Ratear.Enabled = !myCALTARIX_ReadOnly;
            }
        }

        public uscRatear_Centro_Custo_ComboBoxEdit()
        {
            InitializeComponent();
        }

        private void uscRatear_Centro_Custo_ComboBoxEdit_Load(object sender, EventArgs e)
        {
            this.Size = new Size(this.Size.Width, comboBoxEdit_Centro_Custo.Size.Height);
            this.Resize += uscRatear_Centro_Custo_ComboBoxEdit_Resize;
            simpleButton_Ratear.Click += simpleButton_Ratear_Click;

            Inicializar_Componentes();
        }

        private void simpleButton_Ratear_Click(object sender, EventArgs e)
        {
            BriveVan._Componentes.frmCentros_Custo_Receita_Rateio frmCentros_Custo = new BriveVan._Componentes.frmCentros_Custo_Receita_Rateio();

            frmCentros_Custo.ShowDialog();
            if (frmCentros_Custo.DialogResult == DialogResult.OK)
            {
                // The existing entries are discarded, not merged, before the dialog's entries are
                // added.
                this.Limpar();
                foreach (BriveVan.Objetos.clsCentro_Custo_Receita_Rateio i in frmCentros_Custo.Centros_Custo_Rateio)
                {
                    this.Adicionar(i.Centro_Custo_Receita, i.Percentual_Rateio);
                }

                CALTARIX_Alterou?.Invoke(this, e);
            }
        }

        private void uscRatear_Centro_Custo_ComboBoxEdit_Resize(object sender, EventArgs e)
        {
            this.Size = new Size(this.Size.Width, comboBoxEdit_Centro_Custo.Size.Height);
        }

        private void Inicializar_Componentes()
        {
        }

        public void Limpar()
        {
            // This clears both the displayed items and the backing list, so the two stay in sync.
            comboBoxEdit_Centro_Custo.Properties.Items.Clear();
            comboBoxEdit_Centro_Custo.Text = string.Empty;
            myCentros_Custo_Rateio.Clear();
        }

        public void Adicionar(BriveVan.Objetos.clsCentro_Custo_Receita objCentro_Custo_Receita, Decimal dPercentual)
        {
            // Each line reads "percent% | classification - name". The percentage is formatted with
            // arguments 2, true and "pt-BR".
            comboBoxEdit_Centro_Custo.Properties.Items.Add(string.Format("{0}% | {1} - {2}", CALTARIX.Funcoes.Numeros.Formatar_Numero(dPercentual, 2, true, "pt-BR"), objCentro_Custo_Receita.Classificacao, objCentro_Custo_Receita.Nome));
            // Index 0 is selected after each add, so the combo keeps showing the first entry.
            comboBoxEdit_Centro_Custo.SelectedIndex = 0;

            BriveVan.Objetos.clsCentro_Custo_Receita_Rateio obj = new BriveVan.Objetos.clsCentro_Custo_Receita_Rateio();
            obj.Centro_Custo_Receita = objCentro_Custo_Receita;
            obj.Percentual_Rateio = dPercentual;
            myCentros_Custo_Rateio.Add(obj);
        }

        public List<BriveVan.Objetos.clsCentro_Custo_Receita_Rateio> Pegar_Centros_Custo_Rateio()
        {
            // This returns the control's own list instance. Changes made by the caller affect this
            // list, and a later Limpar empties it.
            return myCentros_Custo_Rateio;
        }
    }
}
