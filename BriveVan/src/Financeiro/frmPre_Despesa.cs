/*
 * A dialog for entering or editing one pre-expense, laid out entirely in code as ten label and
 * editor rows in a two-column table. When the form loads, Carregar fills the lookup lists, then
 * copies a stored record into the editors if ID is set, and finally enables or disables every
 * editor from Permitir_Alteracao. Salvar checks the required fields, reloads the record so fields
 * not on screen keep their stored values, writes the editors back and saves through
 * clsPre_Despesa. Each method opens and closes its own connection, and ID and Permitir_Alteracao
 * must be set before the form is shown because they are only read at load and save time.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CALTARIX;
using DevExpress.XtraEditors;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using BriveVan.Objetos;

namespace BriveVan.Financeiro
{
    /// <summary>
    /// Written from its callers (frmManutencao_Pre_Despesa: "Novo", "Detalhar" and the grid's double click):
    /// the detail form of one pre-expense over clsPre_Despesa. With no ID it starts a new one; with an ID it
    /// loads it (clsPre_Despesa.Carregar) and, when Permitir_Alteracao is false (a pre-expense already closed
    /// into a bill to pay), only shows it. Salvar writes it with clsPre_Despesa.Salvar and ends with OK, which
    /// makes the caller reload its grid.
    /// </summary>
    public class frmPre_Despesa : XtraForm
    {
        /// <summary>
        /// Lookup lists are empty until Carregar fills them from the database on Load.
        /// </summary>
        private readonly CALTARIXFiltro_Fornecedor_searchLookUpEdit caltarixFiltro_Fornecedor = new CALTARIXFiltro_Fornecedor_searchLookUpEdit();
        private readonly CALTARIXFiltro_Filial_searchLookUpEdit caltarixFiltro_Filial = new CALTARIXFiltro_Filial_searchLookUpEdit();
        private readonly CALTARIXFiltro_Plano_Contas_searchLookUpEdit caltarixFiltro_Plano_Contas = new CALTARIXFiltro_Plano_Contas_searchLookUpEdit();
        private readonly CALTARIXFiltro_Funcionario_searchLookUpEdit caltarixFiltro_Funcionario = new CALTARIXFiltro_Funcionario_searchLookUpEdit();
        private readonly DateEdit dateEdit_Emissao = new DateEdit();
        private readonly DateEdit dateEdit_Vencimento = new DateEdit();
        private readonly TextEdit textEdit_Documento = new TextEdit();
        private readonly TextEdit textEdit_Descricao = new TextEdit();
        private readonly TextEdit textEdit_Valor = new TextEdit();
        private readonly MemoEdit memoEdit_Observacoes = new MemoEdit();

        /// <summary>Key (prap_pkey) of the pre-expense to show; empty for a new one.</summary>
        public string ID { get; set; } = string.Empty;

        /// <summary>False shows the pre-expense without letting it be changed.</summary>
        public bool Permitir_Alteracao { get; set; } = true;

        /// <summary>
        /// Builds the layout; nothing is read from the database here.
        /// </summary>
        public frmPre_Despesa()
        {
            Text = "Pré-Despesa";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(520, 390);

            // Ten rows for the ten Adicionar calls below, label column fixed at 110 px and editor
            // column taking the rest.
            TableLayoutPanel tableLayoutPanel = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 10, Padding = new Padding(8) };
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110));
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            Adicionar(tableLayoutPanel, "Fornecedor", caltarixFiltro_Fornecedor);
            Adicionar(tableLayoutPanel, "Filial", caltarixFiltro_Filial);
            Adicionar(tableLayoutPanel, "Conta de Fluxo", caltarixFiltro_Plano_Contas);
            Adicionar(tableLayoutPanel, "Funcionário", caltarixFiltro_Funcionario);
            Adicionar(tableLayoutPanel, "Emissão", dateEdit_Emissao);
            Adicionar(tableLayoutPanel, "Vencimento", dateEdit_Vencimento);
            Adicionar(tableLayoutPanel, "Documento", textEdit_Documento);
            Adicionar(tableLayoutPanel, "Descrição", textEdit_Descricao);
            Adicionar(tableLayoutPanel, "Valor", textEdit_Valor);
            Adicionar(tableLayoutPanel, "Observações", memoEdit_Observacoes);
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            Controls.Add(tableLayoutPanel);

            // Hooks Salvar in as the form's save action.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, Salvar);
            textEdit_Valor.CALTARIX_Ajustar_Campo_Numerico();
            textEdit_Documento.Properties.CharacterCasing = textEdit_Descricao.Properties.CharacterCasing = memoEdit_Observacoes.Properties.CharacterCasing = CharacterCasing.Upper;
            // Defaults for a new record; Carregar overwrites them when ID names an existing one.
            dateEdit_Emissao.EditValue = dateEdit_Vencimento.EditValue = DateTime.Today;

            // Loading is deferred to Load so ID and Permitir_Alteracao, set by the caller after
            // construction, are already in place.
            Load += (s, e) => Carregar();
        }

        /// <summary>
        /// Each call adds a label and an editor, so the next row is half the panel's control count;
        /// on the fourth call 6 controls are present, giving row 3.
        /// </summary>
        private static void Adicionar(TableLayoutPanel tableLayoutPanel, string sRotulo, Control objControle)
        {
            int iLinha = tableLayoutPanel.Controls.Count / 2;
            objControle.Dock = DockStyle.Fill;
            tableLayoutPanel.Controls.Add(new LabelControl { Text = sRotulo }, 0, iLinha);
            tableLayoutPanel.Controls.Add(objControle, 1, iLinha);
        }

        /// <summary>
        /// Lists are filled before the stored values are assigned, so each lookup can find the item
        /// it is set to.
        /// </summary>
        private void Carregar()
        {
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                caltarixFiltro_Fornecedor.CALTARIX_Carregar(objConexao);
                caltarixFiltro_Filial.CALTARIX_Carregar(objConexao);
                // Only accounts under the Pagar restriction are offered.
                caltarixFiltro_Plano_Contas.CALTARIX_Carregar(objConexao, CALTARIXFiltro_Plano_Contas_searchLookUpEdit.eList_Restricao.Pagar);
                caltarixFiltro_Funcionario.CALTARIX_Carregar_Ativos(objConexao);

                // A new record stops here; the return still runs finally, so the editors get their
                // enabled state for new records too.
                if (string.IsNullOrWhiteSpace(ID)) return;

                clsPre_Despesa objPre_Despesa = new clsPre_Despesa(Util.Sessao.Sessao_Atual, objConexao) { ID = ID };
                // If the record is not found the editors keep their defaults.
                if (!objPre_Despesa.Carregar()) return;

                caltarixFiltro_Fornecedor.Fornecedor = objPre_Despesa.Fornecedor;
                caltarixFiltro_Filial.Filial = objPre_Despesa.Filial;
                caltarixFiltro_Plano_Contas.Conta_Fluxo_Caixa = objPre_Despesa.Conta_Fluxo_Caixa;
                caltarixFiltro_Funcionario.Funcionario = objPre_Despesa.Funcionario;
                dateEdit_Emissao.DateTime = objPre_Despesa.Emissao;
                dateEdit_Vencimento.DateTime = objPre_Despesa.Vencimento;
                textEdit_Documento.Text = objPre_Despesa.Documento;
                textEdit_Descricao.Text = objPre_Despesa.Descricao;
                textEdit_Valor.EditValue = objPre_Despesa.Valor;
                memoEdit_Observacoes.Text = objPre_Despesa.Observacoes;
            }
            catch (Exception ex)
            {
                // Errors are reported and swallowed, leaving the form open with whatever was
                // loaded so far.
                Util.Erros.Processar_Erro(ex, null);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();

                // Every editor in the table, but no label, follows Permitir_Alteracao, so a closed
                // pre-expense is shown read-only.
                foreach (Control objControle in ((TableLayoutPanel)Controls[0]).Controls)
                    if (!(objControle is LabelControl)) objControle.Enabled = Permitir_Alteracao;
            }
        }

        private void Salvar()
        {
            // Checked again on save so a closed record cannot be written even if the save action
            // is still triggered.
            if (!Permitir_Alteracao) { Util.Mensagem.Exibir_Aviso("Essa pré-despesa já foi fechada (gerou título a pagar) e não pode ser alterada."); return; }

            // Reads the value once; the 0 fallback is what the zero-or-negative check below
            // rejects.
            decimal dValor = textEdit_Valor.CALTARIX_ToDecimal(0.0M);

            if (caltarixFiltro_Fornecedor.Fornecedor == null) { Util.Mensagem.Exibir_Aviso("Informe o fornecedor."); return; }
            if (caltarixFiltro_Filial.Filial == null) { Util.Mensagem.Exibir_Aviso("Informe a filial."); return; }
            if (caltarixFiltro_Plano_Contas.Conta_Fluxo_Caixa == null) { Util.Mensagem.Exibir_Aviso("Informe a conta de fluxo de caixa."); return; }
            if (dValor <= decimal.Zero) { Util.Mensagem.Exibir_Aviso("Informe um valor maior que zero."); return; }

            ConexaoSqlClient objConexao = null;

            try
            {
                Util.Trabalho.Iniciar(true);

                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // An existing record is loaded first so properties the form does not edit keep
                // their stored values when Salvar writes it.
                clsPre_Despesa objPre_Despesa = new clsPre_Despesa(Util.Sessao.Sessao_Atual, objConexao) { ID = ID };
                if (!string.IsNullOrWhiteSpace(ID)) objPre_Despesa.Carregar();

                objPre_Despesa.Fornecedor = caltarixFiltro_Fornecedor.Fornecedor;
                objPre_Despesa.Filial = caltarixFiltro_Filial.Filial;
                objPre_Despesa.Conta_Fluxo_Caixa = caltarixFiltro_Plano_Contas.Conta_Fluxo_Caixa;
                // Employee is optional; with none chosen, the loaded record's employee is left as
                // it was.
                if (caltarixFiltro_Funcionario.Funcionario != null) objPre_Despesa.Funcionario = caltarixFiltro_Funcionario.Funcionario;
                // Time is dropped so only the calendar date is stored.
                objPre_Despesa.Emissao = dateEdit_Emissao.DateTime.Date;
                objPre_Despesa.Vencimento = dateEdit_Vencimento.DateTime.Date;
                objPre_Despesa.Documento = textEdit_Documento.Text.Trim();
                objPre_Despesa.Descricao = textEdit_Descricao.Text.Trim();
                objPre_Despesa.Valor = dValor;
                objPre_Despesa.Observacoes = memoEdit_Observacoes.Text.Trim();
                objPre_Despesa.Salvar();
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex, null);
                // Leaving from catch skips setting OK, so the form stays open after a failed save
                // while finally still closes the connection.
                return;
            }
            finally
            {
                Util.Trabalho.Descansar();
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }

            // Reached only after a successful save; the OK result is what tells the caller to
            // reload.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
