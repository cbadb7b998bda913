/*
 * Keeps a list of revenue cost-center allocations, each a center and a percentage, and mirrors
 * every entry as one text line in a combo box. Entries arrive through the CALTARIX_Adicionar
 * overloads, or from CALTARIX_Adicionar_CC_Padrao, which reads a stored procedure and adds its
 * first center at 100%. The Ratear button's dialog also supplies entries, and on OK it replaces
 * the whole list and raises CALTARIX_Alterou. The control's height is always forced to the combo's
 * height. CALTARIX_Pegar_Centros_Custo_Rateio hands out the list itself, not a copy.
 */
using System;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using BriveVan.Objetos;
using CALTARIX.Funcoes;
using BriveVan.Global;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;

namespace BriveVan.Componentes.CALTARIXCentroCustoReceita
{
    [Serializable]
    public partial class CALTARIXCentroCustoReceita : UserControl
    {
        bool myCALTARIX_ReadOnly = false;

        
        /// <summary>
        /// Stays in step with the combo items: every add appends to both and CALTARIX_Limpar
        /// empties both, so item i describes entry i.
        /// </summary>
        List<clsCentro_Custo_Receita_Rateio> myCentros_Custo_Rateio = new List<clsCentro_Custo_Receita_Rateio>();

        [Browsable(false)]
        [Description("Controle ComboBoxEdit encapsulado neste componente.")]
        public DevExpress.XtraEditors.ComboBoxEdit CALTARIX_Controle_ComboBoxEdit
        {
            get { return comboBoxEdit_Centro_Custo; }
        }

        /// <summary>
        /// Evento ocorre quando o Componente tem seu conteúdo alterado.
        /// </summary>
        public event EventHandler<EventArgs> CALTARIX_Alterou;
        
        public bool CALTARIX_ReadOnly
        {
            get
            {
                return myCALTARIX_ReadOnly;
            }
            set
            {
                myCALTARIX_ReadOnly = value;

                // Only the Ratear button is disabled; CALTARIX_Adicionar and CALTARIX_Limpar still
                // change the content while read-only.
                simpleButton_Ratear.Enabled = !myCALTARIX_ReadOnly;
            }
        }

        public CALTARIXCentroCustoReceita()
        {
            InitializeComponent();

            Inicializar_Componentes();

            // Shrinks the designer's 75-pixel height to the combo's height, 20 in the designer.
            this.Size = new System.Drawing.Size(this.Size.Width, comboBoxEdit_Centro_Custo.Size.Height);

            this.Resize += new EventHandler(uscRatear_Centro_Custo_ComboBoxEdit_Resize);

            simpleButton_Ratear.Click += new EventHandler(simpleButton_Ratear_Click);

        }

        private void simpleButton_Ratear_Click(object sender, EventArgs e)
        {
            frmCentros_Custo_Receita_Rateio frm = new frmCentros_Custo_Receita_Rateio();

            frm.CALTARIX_Carregar(this.myCentros_Custo_Rateio);

            frm.ShowDialog();

            // On any other result the current entries and combo stay as they were.
            if (frm.DialogResult == DialogResult.OK)
            {
                // Clearing first makes the dialog's result replace the entries rather than append
                // to them.
                CALTARIX_Limpar();

                foreach (var centro in frm.CALTARIX_Centros_Custo_Receita_Rateio)
                {
                    CALTARIX_Adicionar(centro.Centro_Custo_Receita, centro.Percentual_Rateio);
                }

                // Passes the button's click arguments on as the event arguments.
                CALTARIX_Alterou?.Invoke(this, e);
            }

        }

        void uscRatear_Centro_Custo_ComboBoxEdit_Resize(object sender, EventArgs e)
        {
            // Se um dia alterarem a altura padrão de componentes ComboBoxEdit...
            this.Size = new System.Drawing.Size(this.Size.Width, comboBoxEdit_Centro_Custo.Size.Height);
        }

        void Inicializar_Componentes()
        {

        }

        public void CALTARIX_Limpar()
        {
            comboBoxEdit_Centro_Custo.Properties.Items.Clear();
            comboBoxEdit_Centro_Custo.Text = string.Empty;
            myCentros_Custo_Rateio.Clear();
        }

        public void CALTARIX_Adicionar(clsCentro_Custo_Receita objCentro_Custo_Receita, Decimal dPercentual)
        {
            comboBoxEdit_Centro_Custo.Properties.Items.Add(
                    string.Format("{0}% | {1} - {2}",
                                    CALTARIX.Funcoes.Numeros.Formatar_Numero(dPercentual, 2),
                                    objCentro_Custo_Receita.Classificacao,
                                    objCentro_Custo_Receita.Nome));

            // Selecting index 0 after every add keeps the first entry shown as the combo's text.
            comboBoxEdit_Centro_Custo.SelectedIndex = 0;

            clsCentro_Custo_Receita_Rateio rateio = new clsCentro_Custo_Receita_Rateio();

            rateio.Centro_Custo_Receita = objCentro_Custo_Receita;
            rateio.Percentual_Rateio = dPercentual;
            // Duplicates are accepted, and nothing here checks that the percentages add up to 100.
            myCentros_Custo_Rateio.Add(rateio);
        }

        /// <summary>
        /// Appends to the existing entries without clearing them. Begin/EndUpdate batch the combo's
        /// refresh across the loop.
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

        /// <summary>
        /// Adds to whatever entries already exist and returns true only when the procedure returned
        /// at least one row.
        /// </summary>
        public bool CALTARIX_Adicionar_CC_Padrao(clsFilial filial = null)
        {
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);
            CALTARIX.Stored_Procedure stpPesquisa = new CALTARIX.Stored_Procedure("sp_CALTARIXCentroCustoReceita_CALTARIX_Adicionar_CC_Padrao");

            // Enviar ID da Filial para Pesquisar CC associado a ela.
            if (filial != null)
                stpPesquisa.Adicionar_Parametro("@site_code", System.Data.SqlDbType.VarChar, filial.ID);
            else
                // Sem associar, pesquisará o padrão.
                stpPesquisa.Adicionar_Parametro("@site_code", System.Data.SqlDbType.VarChar, DBNull.Value);

            // Tenta carregar CC Padrão e Associado a Filial.
            objConexao.Carregar_Stored_Procedure(stpPesquisa);

            // Se Retornou Centro ou Padrão, "logo carrega o primeiro".
            if (stpPesquisa.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                // Only the first row is used; its acco_pkey and acco_desc become the center's ID
                // and name, typed as revenue.
                clsCentro_Custo_Receita objCentro_Custo_Receita = new clsCentro_Custo_Receita(null)
                {
                    ID = stpPesquisa.Retorno_DataSet.Tables[0].Rows[0]["acco_pkey"].ToString()
                    , Tipo_Centro = clsCentro_Custo_Receita.eTipo_Centro.Receita
                    , Nome = stpPesquisa.Retorno_DataSet.Tables[0].Rows[0]["acco_desc"].ToString()
                };

                // Adicionar a 100%.
                this.CALTARIX_Adicionar(objCentro_Custo_Receita, 100);
            }

            // The returned dataset is read again after closing, so the result check below does not
            // need the open connection.
            objConexao.Fechar();

            return (stpPesquisa.Retorno_DataSet.Tables[0].Rows.Count > 0);
        }

        public List<clsCentro_Custo_Receita_Rateio> CALTARIX_Pegar_Centros_Custo_Rateio()
        {
            // Callers get the live list, so changes they make alter this control's state without
            // touching the combo text.
            return this.myCentros_Custo_Rateio;
        }
    }
}
