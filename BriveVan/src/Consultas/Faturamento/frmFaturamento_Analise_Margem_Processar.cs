/*
 * Runs the margin-analysis cost calculation as a modal dialog. The caller may set the emission
 * period, and the user picks the cost types and whether fabricated items are costed through their
 * production orders; Processar then starts the work. Apurar asks a stored procedure for the
 * documents in the period and walks its first table row by row, loading each document by its
 * fiou_pkey and calling Apurar_Custo with the four check flags and the explode choice. The
 * Data_Inicial setter leaves a mark in the period control's Tag that the Load handler reads, so
 * both properties must be set before the form is shown.
 */
using System;
using CALTARIX;
using CALTARIX.Resources;
using static BriveVan.Util;
using BriveVan.Objetos;
using DevExpress.Utils;
using System.Data;
using System.Windows.Forms;

namespace BriveVan.Consultas.Faturamento
{
    public partial class frmFaturamento_Analise_Margem_Processar : DevExpress.XtraEditors.XtraForm
    {
        #region Propriedades
        public DateTime Data_Inicial
        {
            set
            {
                evranoPeriodo_Emissao.CALTARIX_Data_Inicial = value;
                // Marks the period as supplied by the caller; without this mark
                // Inicializar_Componentes overwrites the final date with the current time. Only
                // this setter sets the mark, so assigning Data_Final alone does not protect it.
                evranoPeriodo_Emissao.Tag = "ok";
            }
        }
        public DateTime Data_Final
        {
            set
            {
                evranoPeriodo_Emissao.CALTARIX_Data_Final = value;
            }
        }
        #endregion
        #region Construtores
        public frmFaturamento_Analise_Margem_Processar()
        {
            InitializeComponent();
        }
        #endregion
        #region Eventos
        private void frmFaturamento_Analise_Margem_Processar_Load(object sender, EventArgs e)
        {
            // The click handlers are attached here rather than in InitializeComponent, so the
            // buttons do nothing until the form has loaded.
            this.simpleButton_Cancelar.Click += simpleButton_Cancelar_Click;
            this.simpleButton_Processar.Click += simpleButton_Processar_Click;

            Inicializar_Componentes();
        }
        private void simpleButton_Processar_Click(object sender, EventArgs e)
        {
            if (!this.checkEdit_CMA.Checked && !this.checkEdit_CMR.Checked && !this.checkEdit_CRA.Checked && !this.checkEdit_CUE.Checked)
            {
                Mensagem.Exibir_Aviso("Escolha ao menos um tipo de custo para apuração.");
            }
            else
            {
                this.simpleButton_Processar.Enabled = false;
                this.simpleButton_Cancelar.Enabled = false;

                // On any exception the busy state is ended and both buttons are re-enabled before
                // rethrowing, so the dialog stays open and can be retried; DialogResult becomes OK
                // only after Apurar returns normally.
                try
                {
                    Apurar();
                }
                catch
                {
                    Trabalho.Descansar();
                    this.simpleButton_Processar.Enabled = true;
                    this.simpleButton_Cancelar.Enabled = true;
                    throw;
                }

                DialogResult = DialogResult.OK;
                this.Close();
            }
        }
        private void simpleButton_Cancelar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion
        #region Métodos
        private void Inicializar_Componentes()
        {
            simpleButton_Processar.Image = Icones_16.Processar;
            simpleButton_Cancelar.Image = Icones_16.Fechar;

            // An empty Tag means no caller period was given, so the final date defaults to now.
            if (String.IsNullOrWhiteSpace(Convert.ToString(evranoPeriodo_Emissao.Tag)))
                evranoPeriodo_Emissao.CALTARIX_Data_Final = DateTime.Now;

            evranoPeriodo_Emissao.CALTARIX_Exibir_CheckEdit = false;
            evranoPeriodo_Emissao.CALTARIX_Permitir_Data_Inicial_Vazia = DefaultBoolean.False;
            evranoPeriodo_Emissao.CALTARIX_Permitir_Data_Final_Vazia = DefaultBoolean.False;
        }
        private void Apurar()
        {
            Trabalho.Iniciar(true);

            ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);
            clsNota_Fiscal_Propria objNota_Fiscal = new clsNota_Fiscal_Propria(Sessao.Sessao_Atual, objConexao);

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_EVRANO_frmFaturamento_Analise_Margem_Processar_Apurar");
            objStored_Procedure.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, evranoPeriodo_Emissao.CALTARIX_Data_Inicial, false);
            objStored_Procedure.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, evranoPeriodo_Emissao.CALTARIX_Data_Final, false);

            objConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            // Maximum is the row count and each row adds 1, so the bar is full when the loop ends;
            // with zero rows the loop body never runs and the bar stays empty.
            this.progressBarControl_Geral.Properties.Maximum = objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count;
            this.progressBarControl_Geral.Properties.Minimum = 0;

            foreach (DataRow objLinha in objStored_Procedure.Retorno_DataSet.Tables[0].Rows)
            {
                //prepara a barra de progresso
                this.labelControl_Progresso_Total.Text = string.Format("Processando documento {0} de {1} - {2}", ((int)this.progressBarControl_Geral.EditValue + 1), objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count, objLinha["fiou_docu_numb"].ToString());
                // The whole loop runs on the UI thread, so this lets the label and bar repaint
                // between documents. The shown counter is the bar's current value plus one, giving
                // "1 de N" on the first row when the bar starts at 0.
                Application.DoEvents();

                // Each row gets a new document object on the shared connection, identified only by
                // its key.
                objNota_Fiscal = new clsNota_Fiscal_Propria(Sessao.Sessao_Atual, objConexao);
                objNota_Fiscal.Pkey = objLinha["fiou_pkey"].ToString();

                // Only the radio value "SIM" passes true for exploding the production order; the
                // default "NAO" passes false.
                objNota_Fiscal.Apurar_Custo(this.checkEdit_CMR.Checked, this.checkEdit_CMA.Checked, this.checkEdit_CRA.Checked, this.checkEdit_CUE.Checked, (this.radioGroup_Explodir_OP.EditValue.ToString() == "SIM"));

                this.progressBarControl_Geral.Increment(1);
            }

            Trabalho.Descansar();
        }
        #endregion
    }
}
