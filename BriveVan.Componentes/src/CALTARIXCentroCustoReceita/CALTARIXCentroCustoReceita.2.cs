/*
 * Keeps a list of cost-center/percentage pairs and shows each one as a line in a read-only combo
 * box. The Ratear button opens a dialog loaded with the current list. If the dialog returns OK,
 * the list and combo are rebuilt from the dialog's result and CALTARIX_Alterou is raised. Code can
 * also fill the control directly with CALTARIX_Adicionar or from a stored procedure with
 * CALTARIX_Adicionar_CC_Padrao. The list and the combo items are kept in step: every add or clear
 * changes both.
 */
using CALTARIX;
using BriveVan.Global;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace BriveVan.Componentes.CALTARIXCentroCustoReceita
{
    [Serializable]
    public partial class CALTARIXCentroCustoReceita : UserControl
    {
        //Atributos / Variáveis
        #region CALTARIX_Atributos

        private List<clsCentro_Custo_Receita_Rateio> myCentros_Custo_Rateio = new List<clsCentro_Custo_Receita_Rateio>();
        /// <summary>
        /// Backs CALTARIX_ReadOnly. It is false by default, so the Ratear button starts enabled.
        /// </summary>
        private bool myCALTARIX_ReadOnly = false;

        #endregion

        //Inicialização
        #region CALTARIX_Inicializacao

        public CALTARIXCentroCustoReceita()
        {
            InitializeComponent();
            Inicializar_Componentes();
            
            // Pins the control's height to the combo's height, so the taller docked button is
            // clipped to it. The Resize handler below reapplies this, so a host can change only
            // the width.
            this.Size = new System.Drawing.Size(this.Size.Width, comboBoxEdit_Centro_Custo.Size.Height);
            this.Resize += new EventHandler(this.uscRatear_Centro_Custo_ComboBoxEdit_Resize);
            this.simpleButton_Ratear.Click += new EventHandler(this.simpleButton_Ratear_Click);
        }

        private void simpleButton_Ratear_Click(object sender, EventArgs e)
        {
            frmCentros_Custo_Receita_Rateio frt = new frmCentros_Custo_Receita_Rateio();
            frt.CALTARIX_Carregar(myCentros_Custo_Rateio);
            frt.ShowDialog();
            // Cancelling the dialog leaves the list, the combo and the event untouched.
            if (frt.DialogResult == DialogResult.OK)
            {
                // Clears first so the dialog's result replaces the current entries instead of
                // being added after them.
                this.CALTARIX_Limpar();
                foreach (clsCentro_Custo_Receita_Rateio centro_Custo_Receita_Rateio in frt.CALTARIX_Centros_Custo_Receita_Rateio)
                {
                    this.CALTARIX_Adicionar(centro_Custo_Receita_Rateio.Centro_Custo_Receita, centro_Custo_Receita_Rateio.Percentual_Rateio);
                }
                // CALTARIX_Alterou fires only after the dialog returns OK. It does not fire when
                // code calls Limpar or Adicionar.
                CALTARIX_Alterou?.Invoke(this, e);
            }
        }

        private void uscRatear_Centro_Custo_ComboBoxEdit_Resize(object sender, EventArgs e)
        {
            this.Size = new System.Drawing.Size(this.Size.Width, comboBoxEdit_Centro_Custo.Size.Height);
        }

        public bool CALTARIX_ReadOnly
        {
            get { return myCALTARIX_ReadOnly; }
            set
            {
                myCALTARIX_ReadOnly = value;
                // Only the button is disabled. The public add and clear methods still change the
                // list when the control is read-only.
                simpleButton_Ratear.Enabled = !myCALTARIX_ReadOnly;
            }
        }

        [Browsable(false), Description("Controle ComboBoxEdit encapsulado neste componente.")]
        public DevExpress.XtraEditors.ComboBoxEdit CALTARIX_Controle_ComboBoxEdit { get { return comboBoxEdit_Centro_Custo; } }

        public event EventHandler<EventArgs> CALTARIX_Alterou;

        private void Inicializar_Componentes()
        {

        }

        #endregion

        public void CALTARIX_Limpar()
        {
            comboBoxEdit_Centro_Custo.Properties.Items.Clear();
            comboBoxEdit_Centro_Custo.Text = string.Empty;
            myCentros_Custo_Rateio.Clear();
        }

        public void CALTARIX_Adicionar(clsCentro_Custo_Receita objCentro_Custo_Receita, decimal dPercentual)
        {
            // Each item reads as percentage (two decimals), classification and name. For example,
            // 100 for "Vendas" with classification 1.01 gives "100.00% | 1.01 - Vendas"; the
            // decimal separator depends on Formatar_Numero.
            comboBoxEdit_Centro_Custo.Properties.Items.Add(string.Format("{0}% | {1} - {2}", 
                CALTARIX.Funcoes.Numeros.Formatar_Numero(dPercentual, 2), 
                objCentro_Custo_Receita.Classificacao, 
                objCentro_Custo_Receita.Nome));
            // Resets the selection after every add, so the combo always shows the first entry, not
            // the newest one.
            comboBoxEdit_Centro_Custo.SelectedIndex = 0;

            clsCentro_Custo_Receita_Rateio rateio = new clsCentro_Custo_Receita_Rateio();
            rateio.Centro_Custo_Receita = objCentro_Custo_Receita;
            rateio.Percentual_Rateio = dPercentual;
            myCentros_Custo_Rateio.Add(rateio);
        }

        /// <summary>
        /// Appends to the existing entries without clearing them. BeginUpdate/EndUpdate batch the
        /// combo's item changes while each entry is added through the single-item overload.
        /// </summary>
        public void CALTARIX_Adicionar(List<clsCentro_Custo_Receita_Rateio> rateios)
        {
            comboBoxEdit_Centro_Custo.Properties.BeginUpdate();
            foreach (clsCentro_Custo_Receita_Rateio rateio in rateios)
            {
                this.CALTARIX_Adicionar(rateio.Centro_Custo_Receita, rateio.Percentual_Rateio);
            }
            comboBoxEdit_Centro_Custo.Properties.EndUpdate();
        }

        public bool CALTARIX_Adicionar_CC_Padrao(clsFilial filial = null)
        {
            ConexaoSqlClient conexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            Stored_Procedure sp = new Stored_Procedure("sp_CALTARIXCentroCustoReceita_CALTARIX_Adicionar_CC_Padrao");

            // Passing no filial sends @site_code as a database NULL instead of leaving the
            // parameter out.
            if (filial != null)
                sp.Adicionar_Parametro("@site_code", SqlDbType.VarChar, filial.ID);
            else
                sp.Adicionar_Parametro("@site_code", SqlDbType.VarChar, DBNull.Value);

            conexao.Carregar_Stored_Procedure(sp);

            // Only the first row is used. Its acco_pkey and acco_desc become the ID and name of a
            // revenue center, which is added at 100 percent.
            if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                clsCentro_Custo_Receita ccr = new clsCentro_Custo_Receita(null);
                ccr.ID = sp.Retorno_DataSet.Tables[0].Rows[0]["acco_pkey"].ToString();
                ccr.Tipo_Centro = clsCentro_Custo_Receita.eTipo_Centro.Receita; 
                ccr.Nome = sp.Retorno_DataSet.Tables[0].Rows[0]["acco_desc"].ToString();

                this.CALTARIX_Adicionar(ccr, 100);
            }
            conexao.Fechar();
            // True when the procedure returned at least one row, that is, when a default center
            // was added.
            return sp.Retorno_DataSet.Tables[0].Rows.Count > 0;
        }

        public List<clsCentro_Custo_Receita_Rateio> CALTARIX_Pegar_Centros_Custo_Rateio()
        {
            // Returns the control's own list, not a copy. Later calls to CALTARIX_Limpar or
            // CALTARIX_Adicionar change what the caller holds.
            return myCentros_Custo_Rateio;
        }
    }
}
