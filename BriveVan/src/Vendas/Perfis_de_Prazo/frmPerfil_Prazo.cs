// Written from its caller: uscManutencao_Perfil_Prazo_Sintetico opens it empty for "Novo" and with Carregar(prprf_id) for
// "Detalhes", and reloads its grid when it ends with OK; no part holds it. It edits one payment-term profile (clsPrazo_Perfil):
// name, group, days, how the term is counted, week start, what a non-working day does, inactive; "Salvar" saves it and ends with OK.
using System;
using System.Windows.Forms;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using static BriveVan.Util;

namespace BriveVan.Vendas.Perfis_de_Prazo
{
    /// <summary>
    /// Builds its whole layout in code: the fields are created inline and arranged in the
    /// constructor.
    /// </summary>
    public class frmPerfil_Prazo : XtraForm
    {
        private readonly TableLayoutPanel tableLayoutPanel_Campos = new TableLayoutPanel();
        private readonly TextEdit textEdit_Nome = new TextEdit();
        private readonly TextEdit textEdit_Grupo = new TextEdit();
        private readonly SpinEdit spinEdit_Dias = new SpinEdit();
        private readonly ComboBoxEdit comboBoxEdit_Tipo_Desvio = new ComboBoxEdit();
        private readonly ComboBoxEdit comboBoxEdit_Inicio_Semana = new ComboBoxEdit();
        private readonly ComboBoxEdit comboBoxEdit_Escape_Dia_Util = new ComboBoxEdit();
        private readonly CheckEdit checkEdit_Inativo = new CheckEdit();
        private readonly SimpleButton simpleButton_Salvar = new SimpleButton();
        private readonly SimpleButton simpleButton_Cancelar = new SimpleButton();
        /// <summary>
        /// Starts as a blank profile with no connection, so the editors show its defaults. After a
        /// successful Carregar it holds the loaded profile. Salvar copies only its ID, so a new
        /// profile is saved with the blank object's ID and a loaded one under its own.
        /// </summary>
        private clsPrazo_Perfil myPerfil = new clsPrazo_Perfil(null);

        public frmPerfil_Prazo()
        {
            Text = "Perfil de Prazo";
            Size = new System.Drawing.Size(460, 330);
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            tableLayoutPanel_Campos.Dock = DockStyle.Fill;
            tableLayoutPanel_Campos.ColumnCount = 2;
            // Labels go in a fixed 140 px column and editors take the rest. Adicionar adds the
            // label and then the field, so each pair fills one row.
            tableLayoutPanel_Campos.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 140F));
            tableLayoutPanel_Campos.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            Adicionar("Nome:", textEdit_Nome);
            Adicionar("Grupo:", textEdit_Grupo);
            Adicionar("Dias:", spinEdit_Dias);
            // Each combo lists the enum values themselves, so EditValue is an enum value that
            // Exibir assigns and Salvar casts back.
            Adicionar("Contagem:", Opcoes(comboBoxEdit_Tipo_Desvio, typeof(clsPrazo_Perfil.eTipo_Desvio)));
            Adicionar("Início da semana:", Opcoes(comboBoxEdit_Inicio_Semana, typeof(clsPrazo_Perfil.eInicio_Semana)));
            Adicionar("Dia não útil:", Opcoes(comboBoxEdit_Escape_Dia_Util, typeof(clsPrazo_Perfil.eEscape_Dia_Util)));
            checkEdit_Inativo.Text = "Inativo";
            Adicionar(string.Empty, checkEdit_Inativo);
            simpleButton_Salvar.Text = "Salvar";
            simpleButton_Salvar.Click += new EventHandler(simpleButton_Salvar_Click);
            simpleButton_Cancelar.Text = "Cancelar";
            // The button's DialogResult closes the modal form as Cancel without a handler.
            // CancelButton below also maps Esc to it.
            simpleButton_Cancelar.DialogResult = DialogResult.Cancel;
            FlowLayoutPanel flowLayoutPanel_Botoes = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            // RightToLeft flow puts the first control, Cancelar, at the right edge and Salvar to
            // its left.
            flowLayoutPanel_Botoes.Controls.AddRange(new Control[] { simpleButton_Cancelar, simpleButton_Salvar });
            Controls.Add(tableLayoutPanel_Campos);
            // Added after the fill panel, so it is docked first at the bottom and the table gets
            // only the space above it.
            Controls.Add(flowLayoutPanel_Botoes);
            CancelButton = simpleButton_Cancelar;
            Exibir(myPerfil);
        }

        private void Adicionar(string sTitulo, Control objCampo)
        {
            objCampo.Dock = DockStyle.Fill;
            tableLayoutPanel_Campos.Controls.Add(new LabelControl { Text = sTitulo });
            tableLayoutPanel_Campos.Controls.Add(objCampo);
        }

        /// <summary>
        /// The enum's values but the error marker (Indefinido_Erro), in their order.
        /// </summary>
        private static ComboBoxEdit Opcoes(ComboBoxEdit objCombo, Type tEnum)
        {
            // Typing is disabled, so the editor can hold only a listed enum value, which the casts
            // in the save handler rely on.
            objCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            foreach (object objValor in Enum.GetValues(tEnum))
                if ((int)objValor >= 0)
                    objCombo.Properties.Items.Add(objValor);
            return objCombo;
        }

        public void Carregar(string sID)
        {
            clsPrazo_Perfil objPerfil = new clsPrazo_Perfil(Sessao.Sessao_Atual, Logon.String_Conexao);
            objPerfil.ID = sID;
            // The loaded profile is adopted only when Carregar reports success. Otherwise the form
            // keeps showing the blank one, and the connection is closed either way.
            if (objPerfil.Carregar())
            {
                myPerfil = objPerfil;
                Exibir(myPerfil);
            }
            objPerfil.Conexao.Fechar();
        }

        private void Exibir(clsPrazo_Perfil objPerfil)
        {
            textEdit_Nome.Text = objPerfil.Nome;
            textEdit_Grupo.Text = objPerfil.Grupo;
            // Dias widens to the spin editor's decimal. Salvar converts it back with
            // Convert.ToInt32, which rounds a fractional value.
            spinEdit_Dias.Value = objPerfil.Dias;
            comboBoxEdit_Tipo_Desvio.EditValue = objPerfil.Tipo_Desvio;
            comboBoxEdit_Inicio_Semana.EditValue = objPerfil.Inicio_Semana;
            comboBoxEdit_Escape_Dia_Util.EditValue = objPerfil.Escape_Dia_Util;
            checkEdit_Inativo.Checked = objPerfil.Inativo;
        }

        private void simpleButton_Salvar_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(textEdit_Nome.Text))
            {
                Mensagem.Exibir_Aviso("Informe o nome do perfil.", this);
                return;
            }

            // A fresh object with a connection does the save and is filled from the editors. Only
            // the ID is copied from myPerfil.
            clsPrazo_Perfil objPerfil = new clsPrazo_Perfil(Sessao.Sessao_Atual, Logon.String_Conexao);
            objPerfil.ID = myPerfil.ID;
            objPerfil.Nome = textEdit_Nome.Text.Trim();
            objPerfil.Grupo = textEdit_Grupo.Text.Trim();
            objPerfil.Dias = Convert.ToInt32(spinEdit_Dias.Value);
            // These casts unbox EditValue, so each combo must hold one of its listed values when
            // Salvar is clicked.
            objPerfil.Tipo_Desvio = (clsPrazo_Perfil.eTipo_Desvio)comboBoxEdit_Tipo_Desvio.EditValue;
            objPerfil.Inicio_Semana = (clsPrazo_Perfil.eInicio_Semana)comboBoxEdit_Inicio_Semana.EditValue;
            objPerfil.Escape_Dia_Util = (clsPrazo_Perfil.eEscape_Dia_Util)comboBoxEdit_Escape_Dia_Util.EditValue;
            objPerfil.Inativo = checkEdit_Inativo.Checked;
            try
            {
                objPerfil.Salvar();
            }
            catch (Exception ex)
            {
                // On a failed save the error is reported and the return keeps the dialog open for
                // another try. The finally block still closes the connection.
                Erros.Processar_Erro(ex);
                return;
            }
            finally
            {
                objPerfil.Conexao.Fechar();
            }
            // Setting DialogResult closes the modal form with OK.
            DialogResult = DialogResult.OK;
        }
    }
}
