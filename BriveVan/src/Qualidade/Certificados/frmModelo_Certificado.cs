/*
 * Edits one certificate model and its attribute rows in a dialog. The constructor lays out the
 * fields and binds the grid to dtAtributos, a table of four string columns that is the only holder
 * of attributes between loading, editing and saving. To edit an existing model, the caller sets ID
 * and calls Carregar before showing the form; for a new model it leaves ID empty. Salvar reads the
 * fields and dtAtributos and writes everything through one connection and transaction. On success
 * it copies the stored key back into ID and closes with OK.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BriveVan.Componentes.Filtros;
using BriveVan.Objetos;
using CALTARIX;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan.Qualidade.Certificados
{
    /// <summary>
    /// Written from its callers (uscManutencao_Certificados_Modelos "Novo" / "Detalhes"): a certificate model
    /// (clsModelo_Certificado) with its name, report file, product, notes and attributes (name, report formula, default
    /// value, specification). An empty ID is a new model; Carregar loads the model of ID. "Salvar" writes the model and
    /// replaces its attributes in one transaction and closes with OK.
    /// </summary>
    public class frmModelo_Certificado : XtraForm
    {
        private TextEdit textEdit_Nome = new TextEdit { Name = "textEdit_Nome", Dock = DockStyle.Top };
        private TextEdit textEdit_Nome_RPT = new TextEdit { Name = "textEdit_Nome_RPT", Dock = DockStyle.Top };
        private CALTARIXFiltro_Produto_Persistencia_Single caltarixFiltro_Produto = new CALTARIXFiltro_Produto_Persistencia_Single { Name = "caltarixFiltro_Produto", Dock = DockStyle.Top };
        private MemoEdit memoEdit_Observacoes = new MemoEdit { Name = "memoEdit_Observacoes", Dock = DockStyle.Top, Height = 60 };
        private GridControl gridControl_Atributos = new GridControl { Name = "gridControl_Atributos", Dock = DockStyle.Fill };
        private GridView gridView_Atributos;
        /// <summary>
        /// The grid edits this table directly. Carregar refills it from the stored model, and
        /// Salvar reads every row of it, so it must keep the four columns created in the
        /// constructor.
        /// </summary>
        private DataTable dtAtributos = new DataTable("Atributos");

        /// <summary>The model's key; empty for a new model.</summary>
        public string ID { get; set; } = string.Empty;

        public frmModelo_Certificado()
        {
            Name = "frmModelo_Certificado";
            Text = "Modelo de Certificado";
            ClientSize = new System.Drawing.Size(800, 560);
            StartPosition = FormStartPosition.CenterParent;

            // All four columns are strings, so Salvar can read each cell with ToString without
            // converting types.
            foreach (string sColuna in new[] { "Nome", "Formula_RPT", "Valor_Padrao", "Especificacao" }) dtAtributos.Columns.Add(sColuna, typeof(string));
            gridView_Atributos = new GridView(gridControl_Atributos) { Name = "gridView_Atributos" };
            gridControl_Atributos.MainView = gridView_Atributos;
            gridControl_Atributos.DataSource = dtAtributos;
            // This must run after DataSource is set, because it builds one grid column for each
            // column of dtAtributos.
            gridView_Atributos.PopulateColumns();

            SimpleButton simpleButton_Adicionar = new SimpleButton { Name = "simpleButton_Adicionar", Text = "Adicionar Atributo", Dock = DockStyle.Left, Width = 130 };
            // A new row starts with four empty cells. If its name is left blank, Salvar skips it.
            simpleButton_Adicionar.Click += (s, e) => dtAtributos.Rows.Add(string.Empty, string.Empty, string.Empty, string.Empty);
            SimpleButton simpleButton_Remover = new SimpleButton { Name = "simpleButton_Remover", Text = "Remover Atributo", Dock = DockStyle.Left, Width = 130 };
            simpleButton_Remover.Click += (s, e) =>
            {
                // Negative focused handles are ignored, so the click does nothing when no data row
                // is focused.
                if (gridView_Atributos.FocusedRowHandle >= 0 && gridView_Atributos.FocusedRowHandle < dtAtributos.Rows.Count) dtAtributos.Rows.RemoveAt(gridView_Atributos.FocusedRowHandle);
            };
            SimpleButton simpleButton_Salvar = new SimpleButton { Name = "simpleButton_Salvar", Text = "Salvar", Dock = DockStyle.Right, Width = 100 };
            simpleButton_Salvar.Click += (s, e) => Salvar();
            // Because its DialogResult is Cancel, clicking this button closes the modal form
            // without running any code.
            SimpleButton simpleButton_Cancelar = new SimpleButton { Name = "simpleButton_Cancelar", Text = "Cancelar", Dock = DockStyle.Right, Width = 100, DialogResult = DialogResult.Cancel };
            PanelControl panelControl_Botoes = new PanelControl { Name = "panelControl_Botoes", Dock = DockStyle.Bottom, Height = 36 };
            // As with the top-docked fields, the last control added docks first. Adicionar ends up
            // leftmost with Remover beside it, and Salvar ends up rightmost with Cancelar to its
            // left.
            panelControl_Botoes.Controls.AddRange(new Control[] { simpleButton_Remover, simpleButton_Adicionar, simpleButton_Cancelar, simpleButton_Salvar });
            CancelButton = simpleButton_Cancelar;

            // Added first, the Fill grid is docked last, so it takes the space left between the
            // top fields and the bottom button panel.
            Controls.Add(gridControl_Atributos);
            // Docked to the top, the last added stands first.
            Controls.AddRange(new Control[] {
                new LabelControl { Text = "Atributos", Dock = DockStyle.Top },
                memoEdit_Observacoes, new LabelControl { Text = "Observações", Dock = DockStyle.Top },
                caltarixFiltro_Produto, new LabelControl { Text = "Produto", Dock = DockStyle.Top },
                textEdit_Nome_RPT, new LabelControl { Text = "Arquivo do relatório (RPT)", Dock = DockStyle.Top },
                textEdit_Nome, new LabelControl { Text = "Nome", Dock = DockStyle.Top } });
            Controls.Add(panelControl_Botoes);
        }

        /// <summary>Loads the model of ID with its attributes.</summary>
        public void Carregar()
        {
            // ID must be set before this call, because it is the only key handed to the model.
            clsModelo_Certificado objModelo = new clsModelo_Certificado(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao) { ID = ID };
            try
            {
                objModelo.Carregar();
                textEdit_Nome.Text = objModelo.Nome;
                textEdit_Nome_RPT.Text = objModelo.Nome_RPT;
                memoEdit_Observacoes.Text = objModelo.Observacoes;
                caltarixFiltro_Produto.CALTARIX_Produto = objModelo.Produto;
                // The table is cleared so that calling Carregar again replaces the rows instead of
                // appending to them.
                dtAtributos.Rows.Clear();
                // A null attribute list leaves the grid empty.
                if (objModelo.Atributos != null)
                    foreach (clsModelo_Certificado_Atributo objAtributo in objModelo.Atributos)
                        dtAtributos.Rows.Add(objAtributo.Nome, objAtributo.Formula_RPT, objAtributo.Valor_Padrao, objAtributo.Especificacao);
            }
            finally
            {
                // The connection is closed even when loading throws, and the exception still
                // reaches the caller.
                objModelo.Conexao.Fechar();
            }
        }

        /// <summary>
        /// A blank name stops the save with a warning and leaves the form open. Any failure while
        /// writing is rolled back and reported, and the form also stays open for correction.
        /// </summary>
        private void Salvar()
        {
            if (string.IsNullOrWhiteSpace(textEdit_Nome.Text))
            {
                Util.Mensagem.Exibir_Aviso("Informe o nome do modelo.");
                return;
            }
            // Commits the cell still being edited into dtAtributos, so the last value typed is
            // included when the rows are read below.
            gridView_Atributos.PostEditor();
            ConexaoSqlClient objConexao = null;
            try
            {
                // Iniciar here is paired with a Descansar call on both the success path and the
                // failure path.
                Util.Trabalho.Iniciar(true);
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                clsModelo_Certificado objModelo = new clsModelo_Certificado(Util.Sessao.Sessao_Atual, objConexao)
                {
                    ID = ID,
                    Nome = textEdit_Nome.Text.Trim(),
                    Nome_RPT = textEdit_Nome_RPT.Text.Trim(),
                    Observacoes = memoEdit_Observacoes.Text,
                    Produto = caltarixFiltro_Produto.CALTARIX_Produto
                };

                // The model save, the deletion of its attributes and the reinsertions all run in
                // one transaction, so a failure in any of them rolls all of them back.
                objConexao.Transacao_Begin();
                objModelo.Salvar();
                // Attributes are replaced as a whole: every stored one is deleted and each grid
                // row is inserted again. A row removed in the grid therefore disappears from
                // storage.
                objModelo.Excluir_Atributos();
                foreach (DataRow objRow in dtAtributos.Rows)
                {
                    // Rows with a blank name are skipped. For example, a row added with Adicionar
                    // and never filled in is not saved.
                    if (string.IsNullOrWhiteSpace(objRow["Nome"].ToString())) continue;
                    clsModelo_Certificado_Atributo objAtributo = new clsModelo_Certificado_Atributo(Util.Sessao.Sessao_Atual, objConexao)
                    {
                        Modelo_Certificado = objModelo,
                        Nome = objRow["Nome"].ToString(),
                        Formula_RPT = objRow["Formula_RPT"].ToString(),
                        Valor_Padrao = objRow["Valor_Padrao"].ToString(),
                        Especificacao = objRow["Especificacao"].ToString()
                    };
                    objAtributo.Inserir();
                }
                objConexao.Transacao_Commit(false);
                // A new model's key is kept on the form, so the caller can read ID after getting
                // OK.
                ID = objModelo.ID;
                Util.Trabalho.Descansar();
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // A rollback is only attempted when a transaction was opened, because the failure
                // may have happened before Transacao_Begin.
                if (objConexao != null && objConexao.Em_Transacao) objConexao.Transacao_Rollback();
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // The connection is closed on every path, but only if it is still open.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }
    }
}
