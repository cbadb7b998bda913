/*
 * Loads a contract closing record by its ID, shows its items in an editable grid, and saves the
 * edited header notes and item prices back to the database in one transaction. The caller sets ID
 * and then calls Carregar, which fills myFechamento and myItens. Salvar reads both, so it depends
 * on Carregar having run first. The grid edits FechamentoItem objects directly, so Salvar writes
 * whatever the user changed in place. The history lookup and its two buttons only change the
 * observations memo, which Salvar then stores on the header.
 */
#nullable disable
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace BriveVan.Servicos.Manutencao_Contratos
{
    public partial class frmContrato_Fechamento : XtraForm
    {
        /// <summary>
        /// Grid row for one closing item. Desconto_Perc is not stored: it is derived from the base
        /// and final unit prices, and writing it rewrites Unitario_Final.
        /// </summary>
        private class FechamentoItem
        {
            public string ID { get; set; } = string.Empty;
            public string Codigo { get; set; } = string.Empty;
            public string Descricao { get; set; } = string.Empty;
            public string UN { get; set; } = string.Empty;
            public decimal Quantidade { get; set; } = decimal.MinValue;
            public decimal Unitario_Inicial { get; set; } = decimal.MinValue;
            public decimal Unitario_Final { get; set; } = decimal.MinValue;
            /// <summary>
            /// Getter example: with a base of 50 and a final of 40, the result is (1 - 40/50) * 100
            /// = 20. A base of 0 returns 0, which avoids dividing by zero.
            /// </summary>
            public decimal Desconto_Perc
            {
                get
                {
                    if (Unitario_Inicial == 0) return 0;

                    return (1 - (Unitario_Final / Unitario_Inicial)) * 100;
                }
                set
                {
                    // Setter example: entering 10 with a base of 50 sets the final price to 45.
                    // When the base is zero or negative, the entered value is ignored and the
                    // final price stays as it was.
                    if (Unitario_Inicial > 0)
                    {
                        Unitario_Final = Unitario_Inicial * (1 - (value / 100));
                    }
                }
            }
            /// <summary>
            /// Example: 3 units at a final price of 45 give 135. The grid footer sums this column.
            /// </summary>
            public decimal SubTotal => Quantidade * Unitario_Final;
            public string Observacoes { get; set; } = string.Empty;
        }

        public string ID { get; set; }

        private clsContrato_Vigencia_Fechamento myFechamento;
        private List<FechamentoItem> myItens;

        public frmContrato_Fechamento()
        {
            InitializeComponent();
            Inicializar_Componentes();
            // Aplicar replaces the memo with the selected history text. Somar appends it after a
            // space and trims the result, so an empty memo ends up holding only the history text.
            caltarixFiltro_Historico_Fiscal_searchLookUpEdit.Controle_SearchLookUpEdit.EditValueChanged += (s, e) =>
            {
                simpleButton_Historico_Aplicar.Enabled = caltarixFiltro_Historico_Fiscal_searchLookUpEdit != null;
                simpleButton_Historico_Somar.Enabled = caltarixFiltro_Historico_Fiscal_searchLookUpEdit != null;
            };

            simpleButton_Historico_Aplicar.Click += (s, e) =>
            {
                if (caltarixFiltro_Historico_Fiscal_searchLookUpEdit != null)
                {
                    memoEdit_Observacoes.Text = caltarixFiltro_Historico_Fiscal_searchLookUpEdit.CALTARIX_Historico;
                }
            };

            simpleButton_Historico_Somar.Click += (s, e) =>
            {
                if (caltarixFiltro_Historico_Fiscal_searchLookUpEdit != null)
                {
                    memoEdit_Observacoes.Text = (memoEdit_Observacoes.Text + " " + caltarixFiltro_Historico_Fiscal_searchLookUpEdit.CALTARIX_Historico).Trim();
                }
            };
        }

        private void Inicializar_Componentes()
        {
            // Registers Salvar as the action of the form's save button.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, Salvar);

            var gridAtributos = new ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false
            };

            ExtGridView.CALTARIX_Ajustar_UI(gridView_Itens, gridAtributos);
            // Only discount, final unit price and item notes can be edited. Quantity and the base
            // price stay read-only because Salvar never writes them.
            ExtGridView.CALTARIX_Definir_Campos_Editaveis(gridView_Itens, "Desconto_Perc", "Unitario_Final", "Observacoes");

            // Opens a short-lived connection just to fill the history lookup and closes it right
            // after.
            var cnx = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            caltarixFiltro_Historico_Fiscal_searchLookUpEdit.CALTARIX_Carregar(cnx);
            cnx.Fechar();
        }

        public void Carregar()
        {
            var cnx = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            myFechamento = new clsContrato_Vigencia_Fechamento(Util.Sessao.Sessao_Atual, cnx);
            // A missing or non-numeric ID becomes 0.
            myFechamento.ID = ID.CALTARIX_ToInt32(0);
            myFechamento.Carregar();
            // Fills the "{0}" placeholder of the designer caption. A second call leaves the title
            // unchanged because the placeholder is gone by then.
            Text = string.Format(Text, myFechamento.ID);
            memoEdit_Observacoes.Text = myFechamento.Observacoes;

            var spCarregar = new CALTARIX.Stored_Procedure("sp_frmContrato_Fechamento_Carregar");
            spCarregar.Adicionar_Parametro("@cvfit_cvfch_id", SqlDbType.Int, myFechamento.ID);
            // The stored procedure returns the items of this closing in its first result table.
            cnx.Carregar_Stored_Procedure(spCarregar);

            myItens = new List<FechamentoItem>();
            foreach (DataRow row in spCarregar.Retorno_DataSet.Tables[0].Rows)
            {
                // Each row overwrites every default of FechamentoItem. Convert.ToDecimal throws on
                // a database null, which aborts the whole load.
                var item = new FechamentoItem
                {
                    ID = row["cvfit_id"].ToString(),
                    Codigo = row["prod_bar__code"].ToString(),
                    Descricao = row["prod_desc"].ToString(),
                    UN = row["prod_unit"].ToString(),
                    Quantidade = Convert.ToDecimal(row["cvfit_quantidade"]),
                    Unitario_Inicial = Convert.ToDecimal(row["cvfit_unitario_inicial"]),
                    Unitario_Final = Convert.ToDecimal(row["cvfit_unitario_final"]),
                    Observacoes = row["cvfit_observacoes"].ToString()
                };
                myItens.Add(item);
            }

            gridControl_Itens.DataSource = myItens;
            cnx.Fechar();
            // Detaches the closed connection from the record. Salvar attaches its own
            // transactional connection before saving.
            myFechamento.Conexao = null;
        }

        private void Salvar()
        {
            // The header is saved first and then each item, all inside one transaction. Any
            // exception rolls everything back and leaves the form open. Success commits, returns
            // DialogResult.OK and closes the form.
            this.CALTARIX_Trabalho_Iniciar();

            ConexaoSqlClient cnx = null;
            try
            {
                cnx = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                cnx.Transacao_Begin();
                myFechamento.Conexao = cnx;

                myFechamento.Observacoes = memoEdit_Observacoes.Text.Trim();
                myFechamento.Salvar();

                foreach (var item in myItens)
                {
                    var updateSql = new SQLEdit();
                    // The item ID is converted to an integer, with 0 as the fallback, before it is
                    // placed in the WHERE clause.
                    updateSql.Edit("Contrato_Vigencia_Fechamento_Item", "WHERE cvfit_id = " + item.ID.CALTARIX_ToInt32(0), SQLEdit.eType.Alterar);
                    // Only the final price and the notes are written back. An edited discount is
                    // persisted through Unitario_Final, which its setter changed.
                    updateSql.Fd("cvfit_unitario_final", item.Unitario_Final, SQLEdit.eSQLEdit_DataType.TP_Double);
                    updateSql.Fd("cvfit_observacoes", item.Observacoes, SQLEdit.eSQLEdit_DataType.TP_Text);
                    updateSql.CreateSQL();
                    cnx.Executar_Sql(updateSql.SQL);
                }

                cnx.Transacao_Commit(false);
                cnx.Fechar();

                this.CALTARIX_Trabalho_Descansar();
                DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                if (cnx != null) cnx.Fechar_e_Rollback();
                this.CALTARIX_Trabalho_Descansar();
                Util.Erros.Processar_Erro(ex, null);
            }
        }
    }
}
