/*
 * Records a visitor's arrival as one clsPortaria_Visita. The constructor builds the form, binds
 * Salvar as the confirm action, and fills the contact and active-employee lookups over one
 * connection that it then closes. Salvar requires both lookups, trims the text fields and closes
 * with OK only after a save.
 */
using System;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using BriveVan.Objetos;
using static BriveVan.Util;

namespace BriveVan.CRM
{
    /// <summary>
    /// Written from its caller: the visitor check-in dialog that frmManutencao_Visitantes opens for "Novo" and whose
    /// OK reloads the visits. It records a clsPortaria_Visita: the visitor (a free contact, not bound to a customer,
    /// supplier or carrier), company, host (an active employee), reason and vehicle; the entry is the moment it is
    /// saved, and the exit stays open until the list's "Baixar Visita".
    /// </summary>
    public class frmVisitante : DevExpress.XtraEditors.XtraForm
    {
        public frmVisitante()
        {
            InitializeComponent();
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, new Action(Salvar), false);

            CALTARIX.ConexaoSqlClient myConexao = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);
            // The cast is needed so the compiler can pick the clsCliente overload when the
            // argument is null.
            caltarixFiltro_Contato.CALTARIX_Carregar(myConexao, (clsCliente)null);
            caltarixFiltro_Funcionario.CALTARIX_Carregar_Ativos(myConexao);
            myConexao.Fechar();
        }

        /// <summary>
        /// Only the visitor and the host are required. Company, reason and vehicle may be empty and
        /// are stored trimmed.
        /// </summary>
        private void Salvar()
        {
            if (caltarixFiltro_Contato.Contato == null)
            {
                // Returns with the dialog still open and every input kept.
                Mensagem.Exibir_Aviso("Selecione o visitante.");
                return;
            }
            if (caltarixFiltro_Funcionario.Funcionario == null)
            {
                Mensagem.Exibir_Aviso("Selecione o anfitrião.");
                return;
            }

            clsPortaria_Visita objVisita = new clsPortaria_Visita(Sessao.Sessao_Atual, Logon.String_Conexao);
            objVisita.Contato = caltarixFiltro_Contato.Contato;
            objVisita.Empresa = textEdit_Empresa.Text.Trim();
            objVisita.Anfitriao = caltarixFiltro_Funcionario.Funcionario;
            // Taken from the clock at save time, since the form has no entry field.
            objVisita.Entrada = DateTime.Now;
            objVisita.Motivo_Visita = memoEdit_Motivo.Text.Trim();
            objVisita.Veiculo_Modelo = textEdit_Veiculo_Modelo.Text.Trim();
            objVisita.Veiculo_Placa = textEdit_Veiculo_Placa.Text.Trim();
            objVisita.Salvar();
            // The record was built from a connection string, so its own connection is closed here
            // after the save.
            objVisita.Conexao.Fechar();

            // Reached only when both checks pass and Salvar returns, so OK means a record was
            // written.
            this.DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Places a label at x=12 and iTopo, with its control 18 px below at 460 px wide. For
        /// example, "Motivo da Visita" at 150 puts the memo at 168 with a height of 60, ending at
        /// 228, just above the next label at 234.
        /// </summary>
        private void Adicionar(string sTexto, Control objControle, int iTopo, int iAltura)
        {
            DevExpress.XtraEditors.LabelControl objRotulo = new DevExpress.XtraEditors.LabelControl();
            objRotulo.Location = new System.Drawing.Point(12, iTopo);
            objRotulo.Text = sTexto;
            objControle.Location = new System.Drawing.Point(12, iTopo + 18);
            objControle.Size = new System.Drawing.Size(460, iAltura);
            this.Controls.Add(objRotulo);
            this.Controls.Add(objControle);
        }

        /// <summary>
        /// Controls are created and named first, then positioned by Adicionar in a single column.
        /// </summary>
        private void InitializeComponent()
        {
            this.caltarixFiltro_Contato = new CALTARIXFiltro_Contato_searchLookUpEdit();
            this.textEdit_Empresa = new DevExpress.XtraEditors.TextEdit();
            this.caltarixFiltro_Funcionario = new CALTARIXFiltro_Funcionario_searchLookUpEdit();
            this.memoEdit_Motivo = new DevExpress.XtraEditors.MemoEdit();
            this.textEdit_Veiculo_Modelo = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Veiculo_Placa = new DevExpress.XtraEditors.TextEdit();
            this.SuspendLayout();
            this.caltarixFiltro_Contato.Name = "caltarixFiltro_Contato";
            this.textEdit_Empresa.Name = "textEdit_Empresa";
            this.caltarixFiltro_Funcionario.Name = "caltarixFiltro_Funcionario";
            this.memoEdit_Motivo.Name = "memoEdit_Motivo";
            this.textEdit_Veiculo_Modelo.Name = "textEdit_Veiculo_Modelo";
            this.textEdit_Veiculo_Placa.Name = "textEdit_Veiculo_Placa";
            Adicionar("Visitante", this.caltarixFiltro_Contato, 12, 22);
            Adicionar("Empresa", this.textEdit_Empresa, 58, 20);
            Adicionar("Anfitrião", this.caltarixFiltro_Funcionario, 104, 22);
            Adicionar("Motivo da Visita", this.memoEdit_Motivo, 150, 60);
            Adicionar("Veículo - Modelo", this.textEdit_Veiculo_Modelo, 234, 20);
            Adicionar("Veículo - Placa", this.textEdit_Veiculo_Placa, 280, 20);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 340);
            this.Name = "frmVisitante";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Visitante - Entrada";
            this.ResumeLayout(false);
        }

        private CALTARIXFiltro_Contato_searchLookUpEdit caltarixFiltro_Contato;
        private DevExpress.XtraEditors.TextEdit textEdit_Empresa;
        private CALTARIXFiltro_Funcionario_searchLookUpEdit caltarixFiltro_Funcionario;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Motivo;
        private DevExpress.XtraEditors.TextEdit textEdit_Veiculo_Modelo;
        private DevExpress.XtraEditors.TextEdit textEdit_Veiculo_Placa;
    }
}
