// Written from its caller: the customer area's task list (_Painel_Controle/Area_Cliente/uscArea_Cliente_Tarefas) opens it as
// _Especifico.CALTARIX_EVRANO.frmCALTARIX_Tarefa: "Nova Tarefa" calls Novo(service contract, contact) and Show; "Detalhar" sets
// ID and MdiParent, calls Carregar(contact) and Show. The form stands in no part of this program. It works on
// clsCALTARIX_Admin_Ocorrencia over the CALTARIX Admin connection the list uses:
// - a new task takes a subject and a description; "Salvar" writes the task (the contract and the contact as requester, emitted
//   now, type 1 and situation 0 as the customer portal's task screen of part 014 opens one, visible to the customer) and its
//   first interaction (the description, in the contact's name, as the list writes its interactions) in one transaction;
// - an existing task shows its subject and emission read-only, with its interactions from the procedure the portal's
//   task screen names for a task (sp_ADMIN_uscCALTARIX_Tarefa_Carregar, @cocrr_id / @conts_id; table 4 = interactions).
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using CALTARIX;
using BriveVan.Objetos;
using BriveVan.Objetos.CALTARIXAdmin;

namespace BriveVan._Especifico.CALTARIX_EVRANO
{
    public class frmCALTARIX_Tarefa : XtraForm
    {
        public string ID { get; set; } = string.Empty;

        private readonly TextEdit textEdit_Assunto = new TextEdit();
        private readonly TextEdit textEdit_Emissao = new TextEdit();
        private readonly MemoEdit memoEdit_Descricao = new MemoEdit();
        private readonly GridControl gridControl_Interacoes = new GridControl();
        private readonly GridView gridView_Interacoes = new GridView();
        private readonly SimpleButton simpleButton_Salvar = new SimpleButton { Text = "Salvar" };
        private readonly SimpleButton simpleButton_Fechar = new SimpleButton { Text = "Fechar" };
        private readonly TableLayoutPanel tableLayoutPanel_Campos = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(8) };
        private clsCALTARIX_Admin_Contrato_Servico myContrato;
        private clsContato myContato;

        public frmCALTARIX_Tarefa()
        {
            Text = "Tarefa";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(720, 480);

            gridControl_Interacoes.MainView = gridView_Interacoes;
            gridControl_Interacoes.ViewCollection.Add(gridView_Interacoes);
            gridView_Interacoes.GridControl = gridControl_Interacoes;
            gridView_Interacoes.OptionsBehavior.Editable = false;

            tableLayoutPanel_Campos.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110));
            tableLayoutPanel_Campos.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            Adicionar_Campo("Assunto", textEdit_Assunto);
            Adicionar_Campo("Emissão", textEdit_Emissao);
            Adicionar_Campo("Descrição", memoEdit_Descricao);
            Adicionar_Campo("Interações", gridControl_Interacoes);
            tableLayoutPanel_Campos.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            textEdit_Emissao.Properties.ReadOnly = true;

            FlowLayoutPanel flowLayoutPanel_Botoes = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            flowLayoutPanel_Botoes.Controls.Add(simpleButton_Fechar);
            flowLayoutPanel_Botoes.Controls.Add(simpleButton_Salvar);
            Controls.Add(tableLayoutPanel_Campos);
            Controls.Add(flowLayoutPanel_Botoes);

            simpleButton_Salvar.Click += (s, e) => Salvar();
            simpleButton_Fechar.Click += (s, e) => Close();
        }

        private void Adicionar_Campo(string sRotulo, Control objEditor)
        {
            tableLayoutPanel_Campos.Controls.Add(new Label { Text = sRotulo, AutoSize = true, Anchor = AnchorStyles.Left });
            tableLayoutPanel_Campos.Controls.Add(objEditor);
            objEditor.Dock = DockStyle.Fill;
        }

        /// <summary>A new task of the contract, requested by the contact.</summary>
        public void Novo(clsCALTARIX_Admin_Contrato_Servico objContrato, clsContato objContato)
        {
            ID = string.Empty;
            myContrato = objContrato;
            myContato = objContato;
            Text = "Nova tarefa";
            textEdit_Emissao.Text = DateTime.Now.ToString("g");
            gridControl_Interacoes.Visible = false;
            simpleButton_Salvar.Visible = true;
        }

        /// <summary>The task of ID, read-only, with its interactions.</summary>
        public void Carregar(clsContato objContato)
        {
            myContato = objContato;
            simpleButton_Salvar.Visible = false;
            memoEdit_Descricao.Visible = false;
            textEdit_Assunto.Properties.ReadOnly = true;

            ConexaoSqlClient objConexao = BriveVan.Global.GlobalUtil.CALTARIXAdmin.Pegar_Conexao();
            try
            {
                clsCALTARIX_Admin_Ocorrencia objTarefa = new clsCALTARIX_Admin_Ocorrencia(Util.Sessao.Sessao_Atual, objConexao) { ID = ID };
                if (!objTarefa.Carregar()) return;

                Text = "Tarefa " + ID;
                textEdit_Assunto.Text = objTarefa.Assunto;
                textEdit_Emissao.Text = objTarefa.Data_Emissao.ToString("g");

                Stored_Procedure objSP = new Stored_Procedure("sp_ADMIN_uscCALTARIX_Tarefa_Carregar");
                objSP.Adicionar_Parametro("@cocrr_id", SqlDbType.Int, ID, false);
                objSP.Adicionar_Parametro("@conts_id", SqlDbType.Int, DBNull.Value, false);
                objConexao.Carregar_Stored_Procedure(objSP);
                gridControl_Interacoes.DataSource = objSP.Retorno_DataSet.Tables.Count > 4 ? objSP.Retorno_DataSet.Tables[4] : null;
            }
            finally
            {
                objConexao.Fechar();
            }
        }

        private void Salvar()
        {
            if (string.IsNullOrWhiteSpace(textEdit_Assunto.Text) || string.IsNullOrWhiteSpace(memoEdit_Descricao.Text))
            {
                Util.Mensagem.Exibir_Aviso("Informe o assunto e a descrição da tarefa.");
                return;
            }

            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = BriveVan.Global.GlobalUtil.CALTARIXAdmin.Pegar_Conexao();
                DateTime dtEmissao = DateTime.Now;

                clsCALTARIX_Admin_Ocorrencia objTarefa = new clsCALTARIX_Admin_Ocorrencia(Util.Sessao.Sessao_Atual, objConexao);
                objTarefa.Contrato = myContrato;
                objTarefa.Solicitante = myContato;
                objTarefa.Tipo_Ocorrencia = new clsCALTARIX_Admin_Ocorrencia_Tipo(null) { ID = "1" };
                objTarefa.Situacao = new clsCALTARIX_Admin_Ocorrencia_Situacao(null) { ID = "0" };
                objTarefa.Data_Emissao = dtEmissao;
                objTarefa.Assunto = textEdit_Assunto.Text.Trim();
                objTarefa.Visivel_ao_Cliente = true;

                // The task and its first interaction are one step: both or neither.
                objConexao.Transacao_Begin();
                objTarefa.Salvar();

                clsCALTARIX_Admin_Ocorrencia_Interacao objInteracao = new clsCALTARIX_Admin_Ocorrencia_Interacao(Util.Sessao.Sessao_Atual, objConexao);
                objInteracao.Ocorrencia = objTarefa;
                objInteracao.Data = dtEmissao;
                objInteracao.Usuario_Cliente = myContato;
                objInteracao.Agente = null;
                objInteracao.Descricao = memoEdit_Descricao.Text;
                objInteracao.Salvar();
                objConexao.Transacao_Commit();

                ID = objTarefa.ID;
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
