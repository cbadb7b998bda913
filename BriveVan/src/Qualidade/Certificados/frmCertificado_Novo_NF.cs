/*
 * Drives a chain of dependent pickers. Choosing an invoice reloads its items, choosing an item
 * reloads its product's models and copies its quantity, and choosing a model refills the attribute
 * table. myItens and myModelos stay index-aligned with their combo entries, so a selected index
 * maps straight to its object. When a list comes back empty, its combo is set to -1 and the next
 * step is called directly, so stale models and attributes are cleared. Salvar reads the rows the
 * grid edits in place in dtAtributos and writes one certificate attribute per row.
 */
using System;
using System.Collections.Generic;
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
    /// Written from its caller (uscManutencao_Certificados_Sintetico, "Novo" - "Vinculado a Nota Fiscal"): a new quality
    /// certificate (clsCertificado_Qualidade) for an item of an own invoice. The invoice is chosen with the invoice filter,
    /// then one of its items; the item's product gives the certificate models (clsModelo_Certificado.Pegar_Modelos_Por_Produto),
    /// and the chosen model the attributes with their default values, which are edited before saving. "Salvar" writes the
    /// certificate and its attributes in one transaction, as the certificate form does, and closes with OK.
    /// </summary>
    public class frmCertificado_Novo_NF : XtraForm
    {
        private CALTARIXFiltro_Nota_Fiscal_Propria caltarixFiltro_Nota_Fiscal = new CALTARIXFiltro_Nota_Fiscal_Propria { Name = "caltarixFiltro_Nota_Fiscal", Dock = DockStyle.Top };
        private ComboBoxEdit comboBoxEdit_Item = new ComboBoxEdit { Name = "comboBoxEdit_Item", Dock = DockStyle.Top };
        private ComboBoxEdit comboBoxEdit_Modelo = new ComboBoxEdit { Name = "comboBoxEdit_Modelo", Dock = DockStyle.Top };
        private DateEdit dateEdit_Emissao = new DateEdit { Name = "dateEdit_Emissao", Dock = DockStyle.Top };
        private TextEdit textEdit_Lote = new TextEdit { Name = "textEdit_Lote", Dock = DockStyle.Top };
        private SpinEdit spinEdit_Quantidade = new SpinEdit { Name = "spinEdit_Quantidade", Dock = DockStyle.Top };
        private MemoEdit memoEdit_Observacoes = new MemoEdit { Name = "memoEdit_Observacoes", Dock = DockStyle.Top, Height = 50 };
        private GridControl gridControl_Atributos = new GridControl { Name = "gridControl_Atributos", Dock = DockStyle.Fill };
        /// <summary>
        /// Created in the constructor on top of the grid. Salvar calls PostEditor on it so the last
        /// typed value is kept.
        /// </summary>
        private GridView gridView_Atributos;
        /// <summary>
        /// Holds four string columns, Nome, Valor, Formula and Especificacao. Salvar reads the rows
        /// by these exact names.
        /// </summary>
        private DataTable dtAtributos = new DataTable("Atributos");
        /// <summary>
        /// Item i of this list is entry i of comboBoxEdit_Item. Carregar_Itens rebuilds both
        /// together.
        /// </summary>
        private List<clsNota_Fiscal_Propria_Item> myItens = new List<clsNota_Fiscal_Propria_Item>();
        /// <summary>
        /// Kept index-aligned with comboBoxEdit_Modelo in the same way, and rebuilt together with
        /// it by Carregar_Modelos.
        /// </summary>
        private List<clsModelo_Certificado> myModelos = new List<clsModelo_Certificado>();

        public frmCertificado_Novo_NF()
        {
            Name = "frmCertificado_Novo_NF";
            Text = "Novo Certificado - Vinculado a Nota Fiscal";
            ClientSize = new System.Drawing.Size(800, 600);
            StartPosition = FormStartPosition.CenterParent;
            // Issue date defaults to now, time included.
            dateEdit_Emissao.DateTime = DateTime.Now;
            // With typing turned off, only list entries can be chosen, so SelectedIndex always
            // points into myItens and myModelos.
            comboBoxEdit_Item.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit_Modelo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;

            foreach (string sColuna in new[] { "Nome", "Valor", "Formula", "Especificacao" }) dtAtributos.Columns.Add(sColuna, typeof(string));
            gridView_Atributos = new GridView(gridControl_Atributos) { Name = "gridView_Atributos" };
            gridControl_Atributos.MainView = gridView_Atributos;
            gridControl_Atributos.DataSource = dtAtributos;
            // Creates one grid column per table column, with the table's column names as field
            // names. The ShowingEditor check below relies on the name "Valor".
            gridView_Atributos.PopulateColumns();
            // Only the value is typed; name, formula and specification come from the model.
            gridView_Atributos.ShowingEditor += (s, e) => e.Cancel = gridView_Atributos.FocusedColumn?.FieldName != "Valor";

            SimpleButton simpleButton_Salvar = new SimpleButton { Name = "simpleButton_Salvar", Text = "Salvar", Dock = DockStyle.Right, Width = 100 };
            simpleButton_Salvar.Click += (s, e) => Salvar();
            // DialogResult.Cancel on the button, together with CancelButton, closes the dialog
            // without saving, by click or by Esc.
            SimpleButton simpleButton_Cancelar = new SimpleButton { Name = "simpleButton_Cancelar", Text = "Cancelar", Dock = DockStyle.Right, Width = 100, DialogResult = DialogResult.Cancel };
            PanelControl panelControl_Botoes = new PanelControl { Name = "panelControl_Botoes", Dock = DockStyle.Bottom, Height = 36 };
            panelControl_Botoes.Controls.AddRange(new Control[] { simpleButton_Cancelar, simpleButton_Salvar });
            CancelButton = simpleButton_Cancelar;

            Controls.Add(gridControl_Atributos);
            // Docked to the top, the last added stands first.
            Controls.AddRange(new Control[] {
                new LabelControl { Text = "Atributos", Dock = DockStyle.Top },
                memoEdit_Observacoes, new LabelControl { Text = "Observações", Dock = DockStyle.Top },
                spinEdit_Quantidade, new LabelControl { Text = "Quantidade", Dock = DockStyle.Top },
                textEdit_Lote, new LabelControl { Text = "Lote", Dock = DockStyle.Top },
                dateEdit_Emissao, new LabelControl { Text = "Emissão", Dock = DockStyle.Top },
                comboBoxEdit_Modelo, new LabelControl { Text = "Modelo", Dock = DockStyle.Top },
                comboBoxEdit_Item, new LabelControl { Text = "Item da nota fiscal", Dock = DockStyle.Top },
                caltarixFiltro_Nota_Fiscal, new LabelControl { Text = "Nota fiscal", Dock = DockStyle.Top } });
            // The button panel is added last, so it is docked first at the bottom and the grid
            // fills the space above it.
            Controls.Add(panelControl_Botoes);

            // Invoice and item changes run through Executar, so a load error is reported instead
            // of escaping the event. A model change only refills the in-memory table.
            caltarixFiltro_Nota_Fiscal.CALTARIX_Nota_Alterada += (s, e) => Executar(Carregar_Itens);
            comboBoxEdit_Item.SelectedIndexChanged += (s, e) => Executar(Carregar_Modelos);
            comboBoxEdit_Modelo.SelectedIndexChanged += (s, e) => Carregar_Atributos();
        }

        private static void Executar(Action acao)
        {
            try
            {
                // On failure the error is reported, and the combos keep whatever state the action
                // had reached.
                acao();
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
        }

        /// <summary>
        /// An index of -1 or one past the list gives null instead of raising an exception.
        /// </summary>
        private clsNota_Fiscal_Propria_Item Item_Selecionado => comboBoxEdit_Item.SelectedIndex >= 0 && comboBoxEdit_Item.SelectedIndex < myItens.Count ? myItens[comboBoxEdit_Item.SelectedIndex] : null;

        private clsModelo_Certificado Modelo_Selecionado => comboBoxEdit_Modelo.SelectedIndex >= 0 && comboBoxEdit_Modelo.SelectedIndex < myModelos.Count ? myModelos[comboBoxEdit_Modelo.SelectedIndex] : null;

        /// <summary>Lists the items of the chosen invoice.</summary>
        private void Carregar_Itens()
        {
            // The list and combo are cleared first, so a blank invoice key leaves both empty.
            myItens = new List<clsNota_Fiscal_Propria_Item>();
            comboBoxEdit_Item.Properties.Items.Clear();
            if (!string.IsNullOrWhiteSpace(caltarixFiltro_Nota_Fiscal.CALTARIX_Fiou_Pkey))
            {
                clsNota_Fiscal_Propria objNota = new clsNota_Fiscal_Propria(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao) { Pkey = caltarixFiltro_Nota_Fiscal.CALTARIX_Fiou_Pkey };
                objNota.Carregar();
                myItens = objNota.Itens;
                // Each entry reads as sequence - code - description (quantity), with the quantity
                // shown to four decimals in the current culture. For example, 2.5 shows as 2.5000.
                foreach (clsNota_Fiscal_Propria_Item objItem in myItens)
                    comboBoxEdit_Item.Properties.Items.Add(string.Format("{0} - {1} - {2} ({3:N4})", objItem.Sequencia, objItem.Produto?.Codigo, objItem.Produto?.Descricao, objItem.Quantidade));
                // The invoice was built from a connection string. Its own connection is closed
                // once the items have been listed.
                objNota.Conexao.Fechar();
            }
            // Setting index 0 raises SelectedIndexChanged, which loads the models. With no items
            // the index stays -1 and may raise no event, so Carregar_Modelos is called directly to
            // empty the models and attributes.
            comboBoxEdit_Item.SelectedIndex = myItens.Count > 0 ? 0 : -1;
            if (myItens.Count == 0) Carregar_Modelos();
        }

        /// <summary>Lists the certificate models of the chosen item's product and takes its quantity.</summary>
        private void Carregar_Modelos()
        {
            myModelos = new List<clsModelo_Certificado>();
            comboBoxEdit_Modelo.Properties.Items.Clear();
            clsNota_Fiscal_Propria_Item objItem = Item_Selecionado;
            if (objItem != null && objItem.Produto != null)
            {
                // The quantity is taken from the item each time the item changes, replacing any
                // value typed before.
                spinEdit_Quantidade.Value = objItem.Quantidade;
                ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                try
                {
                    // The models found by product are used only for their IDs. Each is reloaded
                    // with Carregar so its Nome and Atributos are filled.
                    foreach (clsModelo_Certificado objChave in clsModelo_Certificado.Pegar_Modelos_Por_Produto(objConexao, objItem.Produto))
                    {
                        clsModelo_Certificado objModelo = new clsModelo_Certificado(Util.Sessao.Sessao_Atual, objConexao) { ID = objChave.ID };
                        objModelo.Carregar();
                        myModelos.Add(objModelo);
                        comboBoxEdit_Modelo.Properties.Items.Add(objModelo.Nome);
                    }
                }
                finally
                {
                    // The connection is closed even when a model fails to load. The error then
                    // rises to Executar.
                    objConexao.Fechar();
                }
            }
            // Follows the same pattern as the items: index 0 loads the attributes through the
            // event, and an empty list refills the table directly.
            comboBoxEdit_Modelo.SelectedIndex = myModelos.Count > 0 ? 0 : -1;
            if (myModelos.Count == 0) Carregar_Atributos();
        }

        /// <summary>The chosen model's attributes with their default values.</summary>
        private void Carregar_Atributos()
        {
            // The table is cleared first, so with no model, or a model without attributes, the
            // grid shows nothing.
            dtAtributos.Rows.Clear();
            clsModelo_Certificado objModelo = Modelo_Selecionado;
            if (objModelo?.Atributos == null) return;
            foreach (clsModelo_Certificado_Atributo objAtributo in objModelo.Atributos)
                dtAtributos.Rows.Add(objAtributo.Nome, objAtributo.Valor_Padrao, objAtributo.Formula_RPT, objAtributo.Especificacao);
        }

        private void Salvar()
        {
            clsNota_Fiscal_Propria_Item objItem = Item_Selecionado;
            clsModelo_Certificado objModelo = Modelo_Selecionado;
            if (objItem == null)
            {
                Util.Mensagem.Exibir_Aviso("Selecione o item da nota fiscal.");
                return;
            }
            if (objModelo == null)
            {
                Util.Mensagem.Exibir_Aviso("Selecione o modelo do certificado.");
                return;
            }
            // Nothing is written unless the user answers Yes.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma Geração do Certificado?") != DialogResult.Yes) return;
            // Moves a value still in the grid's open editor into dtAtributos. Without this step,
            // the last typed value might not be in the rows read below.
            gridView_Atributos.PostEditor();

            ConexaoSqlClient objConexao = null;
            try
            {
                Util.Trabalho.Iniciar(true);
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                // The certificate is linked to the model, to the item's product and to the item
                // itself. Every other value is read from the editors.
                clsCertificado_Qualidade objCertificado = new clsCertificado_Qualidade(Util.Sessao.Sessao_Atual, objConexao)
                {
                    Emissao = dateEdit_Emissao.DateTime,
                    Lote = textEdit_Lote.Text,
                    Quantidade = spinEdit_Quantidade.Value,
                    Observacoes = memoEdit_Observacoes.Text,
                    Modelo_Certificado = objModelo,
                    Produto = objItem.Produto,
                    Nota_Fiscal_Propria_Item = objItem
                };

                // The certificate and all its attributes share one transaction. A failure on any
                // attribute rolls back the certificate too, through the catch below.
                objConexao.Transacao_Begin();
                objCertificado.Salvar();
                foreach (DataRow objRow in dtAtributos.Rows)
                {
                    // Each row becomes an attribute pointing at the certificate just saved. Cells
                    // are read by column name with ToString, so a DBNull cell becomes an empty
                    // string.
                    clsCertificado_Qualidade_Atributo objAtributo = new clsCertificado_Qualidade_Atributo(Util.Sessao.Sessao_Atual, objConexao)
                    {
                        Certificado_Qualidade = objCertificado,
                        Nome = objRow["Nome"].ToString(),
                        Valor = objRow["Valor"].ToString(),
                        Formula_RPT = objRow["Formula"].ToString(),
                        Especificacao = objRow["Especificacao"].ToString()
                    };
                    objAtributo.Salvar();
                }
                objConexao.Transacao_Commit(false);
                Util.Trabalho.Descansar();
                // OK is set only after the commit. On failure the dialog stays open with
                // everything the user entered.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // A rollback happens only if the transaction was actually begun.
                if (objConexao != null && objConexao.Em_Transacao) objConexao.Transacao_Rollback();
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // Whether the save succeeded or failed, an open connection is closed here.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }
    }
}
