/*
 * A dialog that turns a list of overdue titles into queued collection e-mails. Titles build up in
 * myTitulos through Adicionar, and Carregar binds that list to the grid and fills the account and
 * template combos over one short-lived connection. Call Adicionar for every title before Carregar,
 * because the grid binds to a plain List, which raises no change notifications. The Processar
 * button set up in the constructor runs Gerar_Emails. That method checks the choices, loads the
 * account and template once, and for each title with an e-mail resolves the template against a
 * one-row table from Linha_Formulas before saving the message.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CALTARIX;
using DevExpress.XtraEditors;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;

namespace BriveVan.Financeiro.Carteira_Inadimplencia
{
    /// <summary>
    /// Written from its caller (uscCarteira_Inadimplencia_Sintetico, "Gerar e-mail de cobrança"): the collection
    /// e-mails of the ticked overdue titles. The caller hands each title in with Adicionar (a clsFonte) and then
    /// calls Carregar; the user picks the sending account and a financial e-mail template, whose formulas
    /// (@ + a clsFonte field, listed on screen as clsFormulas) clsEmail_Template.Resolver_Template fills per title.
    /// Each e-mail is queued in the account's outbox (clsEmail.Salvar, as the other screens queue mail for the
    /// SENDMAIL service) with its template, and the form ends with OK so the caller reloads its grid.
    /// </summary>
    public class frmCarteira_Inadimplencia_Email : XtraForm
    {
        /// <summary>
        /// The grid shows this list and Gerar_Emails sends from it; it keeps titles without a
        /// client e-mail too, which Gerar_Emails skips and counts in its summary.
        /// </summary>
        private readonly List<clsFonte> myTitulos = new List<clsFonte>();
        private readonly ComboBoxEdit comboBoxEdit_Conta = new ComboBoxEdit();
        private readonly ComboBoxEdit comboBoxEdit_Template = new ComboBoxEdit();
        private readonly DevExpress.XtraGrid.GridControl gridControl_Titulos = new DevExpress.XtraGrid.GridControl();
        private readonly DevExpress.XtraGrid.GridControl gridControl_Formulas = new DevExpress.XtraGrid.GridControl();

        public frmCarteira_Inadimplencia_Email()
        {
            Text = "E-mail de Cobrança";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(760, 480);

            // A fixed 110-pixel label column and a stretching editor column; after the two
            // 28-pixel combo rows, the remaining height is split 65/35 between the titles grid and
            // the formulas grid.
            TableLayoutPanel tableLayoutPanel = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 4, Padding = new Padding(8) };
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110));
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 28));
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 28));
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 65));
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 35));
            tableLayoutPanel.Controls.Add(new LabelControl { Text = "Conta de e-mail" }, 0, 0);
            tableLayoutPanel.Controls.Add(comboBoxEdit_Conta, 1, 0);
            tableLayoutPanel.Controls.Add(new LabelControl { Text = "Template" }, 0, 1);
            tableLayoutPanel.Controls.Add(comboBoxEdit_Template, 1, 1);
            tableLayoutPanel.Controls.Add(new LabelControl { Text = "Títulos" }, 0, 2);
            tableLayoutPanel.Controls.Add(gridControl_Titulos, 1, 2);
            tableLayoutPanel.Controls.Add(new LabelControl { Text = "Fórmulas" }, 0, 3);
            tableLayoutPanel.Controls.Add(gridControl_Formulas, 1, 3);
            comboBoxEdit_Conta.Dock = comboBoxEdit_Template.Dock = gridControl_Titulos.Dock = gridControl_Formulas.Dock = DockStyle.Fill;
            Controls.Add(tableLayoutPanel);

            // Gerar_Emails is private and is wired only here, so this button is the only way the
            // form generates e-mails.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Processar, Gerar_Emails);

            // An @ formula resolves only when its field has a column in Linha_Formulas; both lists
            // use the same nameof names, so a new field must be added to both.
            gridControl_Formulas.DataSource = new List<clsFormulas>
            {
                new clsFormulas { Formula = "@" + nameof(clsFonte.Cliente_Nome), Descricao = "Nome do cliente" },
                new clsFormulas { Formula = "@" + nameof(clsFonte.Cliente_Email), Descricao = "E-mail do cliente" },
                new clsFormulas { Formula = "@" + nameof(clsFonte.Pedido_Numero), Descricao = "Número do pedido (ou o documento do título)" },
                new clsFormulas { Formula = "@" + nameof(clsFonte.Titulo_Documento), Descricao = "Documento do título" },
                new clsFormulas { Formula = "@" + nameof(clsFonte.Titulo_Vencimento), Descricao = "Vencimento do título" },
                new clsFormulas { Formula = "@" + nameof(clsFonte.Titulo_Valor_Liquido), Descricao = "Valor líquido do título" },
            };
        }

        /// <summary>Adds one ticked title to the e-mails to generate.</summary>
        public void Adicionar(clsFonte item)
        {
            myTitulos.Add(item);
        }

        /// <summary>Shows the titles and loads the e-mail accounts and the financial templates.</summary>
        public void Carregar()
        {
            // Bound before the connection opens, so the titles still show if loading the combos
            // fails.
            gridControl_Titulos.DataSource = myTitulos;

            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                _Componentes._Util._ComboBoxEdit.Carregar_Email_Conta(objConexao, comboBoxEdit_Conta);
                _Componentes._Util._ComboBoxEdit.Carregar_Email_Template(objConexao, comboBoxEdit_Template, clsEmail_Template.eCarregar_Todos_Filtro.Uso_Financeiro);

                // Preselects only when there is a single choice; with none or several the user
                // must choose, and Gerar_Emails refuses a null selection.
                if (comboBoxEdit_Conta.Properties.Items.Count == 1) comboBoxEdit_Conta.SelectedIndex = 0;
                if (comboBoxEdit_Template.Properties.Items.Count == 1) comboBoxEdit_Template.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                // The error is reported and the form stays open with whatever the combos managed
                // to load.
                Util.Erros.Processar_Erro(ex, null);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }

        /// <summary>One row whose columns are the formulas of the template, for Resolver_Template.</summary>
        internal static DataRow Linha_Formulas(clsFonte item)
        {
            // A new untyped table for each call, so every title gets its own row and the template
            // receives every value as text.
            DataTable dtTitulo = new DataTable();
            dtTitulo.Columns.Add(nameof(clsFonte.Cliente_Nome));
            dtTitulo.Columns.Add(nameof(clsFonte.Cliente_Email));
            dtTitulo.Columns.Add(nameof(clsFonte.Pedido_Numero));
            dtTitulo.Columns.Add(nameof(clsFonte.Titulo_Documento));
            dtTitulo.Columns.Add(nameof(clsFonte.Titulo_Vencimento));
            dtTitulo.Columns.Add(nameof(clsFonte.Titulo_Valor_Liquido));
            // Rows.Add fills by position, so the values must follow the order the columns were
            // added in; N2 follows the current culture, so 1234.5 becomes "1.234,50" under pt-BR
            // and "1,234.50" under en-US.
            return dtTitulo.Rows.Add(item.Cliente_Nome, item.Cliente_Email, item.Pedido_Numero, item.Titulo_Documento,
                                     item.Titulo_Vencimento.ToString("dd/MM/yyyy"), item.Titulo_Valor_Liquido.ToString("N2"));
        }

        private void Gerar_Emails()
        {
            // These checks return before any connection opens and leave the form open for
            // correction.
            if (comboBoxEdit_Conta.SelectedItem == null) { Util.Mensagem.Exibir_Aviso("Informe a conta de e-mail."); return; }
            if (comboBoxEdit_Template.SelectedItem == null) { Util.Mensagem.Exibir_Aviso("Informe o template do e-mail."); return; }

            // Blank or whitespace-only addresses are excluded: from 10 titles where 3 lack an
            // e-mail, 7 e-mails are queued and the summary reports the 3 left out.
            List<clsFonte> listCom_Email = myTitulos.Where(x => !string.IsNullOrWhiteSpace(x.Cliente_Email)).ToList();
            if (listCom_Email.Count == 0) { Util.Mensagem.Exibir_Aviso("Nenhum dos títulos marcados tem cliente com e-mail."); return; }

            ConexaoSqlClient objConexao = null;

            try
            {
                // Shows the busy state; it is cleared in both the catch and the finally.
                Util.Trabalho.Iniciar(true);

                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // The account and template are loaded once, before the loop, and reused for every
                // e-mail, as is the outbox below.
                clsEmail_Conta objConta = new clsEmail_Conta(Util.Sessao.Sessao_Atual, objConexao) { ID = Dicionario.Pegar_Chave(comboBoxEdit_Conta.SelectedItem).ToString() };
                objConta.Carregar();
                clsEmail_Template objTemplate = new clsEmail_Template(Util.Sessao.Sessao_Atual, objConexao) { ID = Dicionario.Pegar_Chave(comboBoxEdit_Template.SelectedItem).ToString() };
                objTemplate.Carregar();
                clsEmail_Caixa objCaixa_Saida = objConta.Pegar_Caixa_Saida();

                foreach (clsFonte item in listCom_Email)
                {
                    // Each title gets its own e-mail, resolved from the row built for it.
                    clsEmail objEmail = objTemplate.Resolver_Template(Linha_Formulas(item));
                    objEmail.Origem = objConta.From;
                    objEmail.Caixa = objCaixa_Saida;
                    objEmail.Template_Email = objTemplate;
                    // The server time is fetched for each e-mail, so each message carries the
                    // moment it was queued.
                    objEmail.Data = objConexao.Pegar_Data_Servidor();
                    // Trimmed because the filter above accepts addresses with surrounding spaces.
                    objEmail.Destino = item.Cliente_Email.Trim();
                    // Each e-mail is saved on its own; if one fails, the ones already saved stay
                    // queued and the catch reports the error.
                    objEmail.Salvar();
                }
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex, null);
                // Returning here means the summary and the OK result below run only when every
                // e-mail was saved.
                return;
            }
            finally
            {
                Util.Trabalho.Descansar();
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }

            // Counts the titles dropped by the e-mail filter, for example 10 − 7 = 3.
            int iSem_Email = myTitulos.Count - listCom_Email.Count;
            Util.Mensagem.Exibir_Informacao(listCom_Email.Count + " e-mail(s) gerado(s)" + (iSem_Email > 0 ? "; " + iSem_Email + " título(s) sem e-mail do cliente ficaram de fora" : string.Empty) +
                                            ". Para que a transmissão seja efetivada, é necessário que o serviço CALTARIX SENDMAIL esteja em execução no servidor.");
            // The OK result signals the caller that e-mails were queued so it can reload its grid.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
