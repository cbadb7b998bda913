// Written from its caller: the customer area's task list (_Painel_Controle/Area_Cliente/uscArea_Cliente_Tarefas, "Matriz GUT")
// opens it as _Especifico.CALTARIX_EVRANO.frmCALTARIX_Tarefa_GUT (new, Carregar(task ID, contact), ShowDialog); the form stands
// in no part of this program. It shows the task's GUT matrix (gravity, urgency, tendency: the scales of
// clsCALTARIX_Admin_Ocorrencia, 1 to 5) and "Salvar" writes the three through clsCALTARIX_Admin_Ocorrencia.Alterar_GUT in the
// contact's name (which also records the change as an interaction), on the CALTARIX Admin connection the list uses.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CALTARIX;
using BriveVan.Objetos;
using BriveVan.Objetos.CALTARIXAdmin;

namespace BriveVan._Especifico.CALTARIX_EVRANO
{
    public class frmCALTARIX_Tarefa_GUT : XtraForm
    {
        /// <summary>
        /// Each combo holds the boxed enum values of its scale, not numbers, so Salvar can cast
        /// EditValue straight back to the enum.
        /// </summary>
        private readonly ComboBoxEdit comboBoxEdit_Gravidade = new ComboBoxEdit();
        private readonly ComboBoxEdit comboBoxEdit_Urgencia = new ComboBoxEdit();
        private readonly ComboBoxEdit comboBoxEdit_Tendencia = new ComboBoxEdit();
        private readonly SimpleButton simpleButton_Salvar = new SimpleButton { Text = "Salvar" };
        private readonly SimpleButton simpleButton_Cancelar = new SimpleButton { Text = "Cancelar" };
        /// <summary>
        /// The task ID and contact are set by Carregar and used by Salvar, so Carregar must run
        /// before the dialog is shown.
        /// </summary>
        private string myID = string.Empty;
        private clsContato myContato;

        public frmCALTARIX_Tarefa_GUT()
        {
            Text = "Matriz GUT";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new System.Drawing.Size(480, 150);

            // Two columns: labels at a fixed 110 pixels and combos taking the rest.
            // Adicionar_Campo fills one label and one combo per row.
            TableLayoutPanel tableLayoutPanel_Campos = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(8) };
            tableLayoutPanel_Campos.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110));
            tableLayoutPanel_Campos.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            Adicionar_Campo(tableLayoutPanel_Campos, "Gravidade", comboBoxEdit_Gravidade, typeof(clsCALTARIX_Admin_Ocorrencia.eGUT_Gravidade));
            Adicionar_Campo(tableLayoutPanel_Campos, "Urgência", comboBoxEdit_Urgencia, typeof(clsCALTARIX_Admin_Ocorrencia.eGUT_Urgencia));
            Adicionar_Campo(tableLayoutPanel_Campos, "Tendência", comboBoxEdit_Tendencia, typeof(clsCALTARIX_Admin_Ocorrencia.eGUT_Tendencia));

            // Right to left, so Cancelar, added first, sits at the right edge with Salvar to its
            // left.
            FlowLayoutPanel flowLayoutPanel_Botoes = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            flowLayoutPanel_Botoes.Controls.Add(simpleButton_Cancelar);
            flowLayoutPanel_Botoes.Controls.Add(simpleButton_Salvar);
            // The Fill table is added before the Bottom button strip, so docking places the strip
            // first and the table takes the space above it.
            Controls.Add(tableLayoutPanel_Campos);
            Controls.Add(flowLayoutPanel_Botoes);

            simpleButton_Salvar.Click += (s, e) => Salvar();
            simpleButton_Cancelar.Click += (s, e) => { DialogResult = DialogResult.Cancel; Close(); };
        }

        /// <summary>One combo per scale: its grades 1 to 5 ("3 - Grave"); 0 (undefined) is not offered.</summary>
        private static void Adicionar_Campo(TableLayoutPanel objTabela, string sRotulo, ComboBoxEdit objCombo, Type tpEscala)
        {
            // With typing disabled, the value can only be picked from the list, so EditValue is
            // either null or one of the enum values added below.
            objCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            foreach (object objGrau in Enum.GetValues(tpEscala))
            {
                // Convert.ToInt32 reads the enum's underlying value, so a scale with values 0 to 5
                // gives five items, 1 to 5.
                if (Convert.ToInt32(objGrau) > 0) objCombo.Properties.Items.Add(objGrau);
            }
            // The two-column table places the label in the first cell of the next row and the
            // combo beside it.
            objTabela.Controls.Add(new Label { Text = sRotulo, AutoSize = true, Anchor = AnchorStyles.Left });
            objTabela.Controls.Add(objCombo);
            objCombo.Dock = DockStyle.Fill;
        }

        public void Carregar(string sID, clsContato objContato)
        {
            myID = sID;
            myContato = objContato;
            // Taken from the shared CALTARIX Admin connection source and closed in finally, even
            // when loading the task throws.
            ConexaoSqlClient objConexao = BriveVan.Global.GlobalUtil.CALTARIXAdmin.Pegar_Conexao();
            try
            {
                clsCALTARIX_Admin_Ocorrencia objTarefa = new clsCALTARIX_Admin_Ocorrencia(Util.Sessao.Sessao_Atual, objConexao) { ID = sID };
                // When the task cannot be loaded the combos stay empty, and Salvar then refuses to
                // save until all three grades are chosen.
                if (objTarefa.Carregar())
                {
                    // A grade of 0 means not yet set and shows as an empty combo, since 0 is not
                    // in the list. The cast to object lets the conditional mix the enum and null.
                    comboBoxEdit_Gravidade.EditValue = objTarefa.GUT_Gravidade > 0 ? (object)objTarefa.GUT_Gravidade : null;
                    comboBoxEdit_Urgencia.EditValue = objTarefa.GUT_Urgencia > 0 ? (object)objTarefa.GUT_Urgencia : null;
                    comboBoxEdit_Tendencia.EditValue = objTarefa.GUT_Tendencia > 0 ? (object)objTarefa.GUT_Tendencia : null;
                }
            }
            finally
            {
                objConexao.Fechar();
            }
        }

        private void Salvar()
        {
            // All three grades are needed: the matrix multiplies them.
            if (comboBoxEdit_Gravidade.EditValue == null || comboBoxEdit_Urgencia.EditValue == null || comboBoxEdit_Tendencia.EditValue == null)
            {
                Util.Mensagem.Exibir_Aviso("Informe a gravidade, a urgência e a tendência.");
                return;
            }

            // Starts null so the finally block can skip Fechar when Pegar_Conexao itself throws.
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = BriveVan.Global.GlobalUtil.CALTARIXAdmin.Pegar_Conexao();
                clsCALTARIX_Admin_Ocorrencia objTarefa = new clsCALTARIX_Admin_Ocorrencia(Util.Sessao.Sessao_Atual, objConexao) { ID = myID };
                // The casts unbox the enum instances the combos were filled with.
                objTarefa.Alterar_GUT((clsCALTARIX_Admin_Ocorrencia.eGUT_Gravidade)comboBoxEdit_Gravidade.EditValue,
                                      (clsCALTARIX_Admin_Ocorrencia.eGUT_Urgencia)comboBoxEdit_Urgencia.EditValue,
                                      (clsCALTARIX_Admin_Ocorrencia.eGUT_Tendencia)comboBoxEdit_Tendencia.EditValue, myContato);
                // OK is returned only after Alterar_GUT succeeds. On an exception the error is
                // processed and the dialog stays open for another try.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                objConexao?.Fechar();
            }
        }
    }
}
