/*
 * Fills a legend panel the first time it is shown. Carregar joins Restricao_Vendedor.Introducao
 * into one HTML label, builds a five-column string table from Restricao_Vendedor.Explicacoes,
 * binds it to the grid and then applies read-only, wrapped display settings. The myCarregado flag
 * makes later calls return at once. Primeira_Maiuscula upper-cases the first letter of the checked
 * and unchecked texts before they go into the table.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Vendas;
using DevExpress.Utils;

namespace BriveVan.Cadastros.Vendas.Vendedores.Vendedor {
    /// <summary>
    /// Tela de legenda/exemplos das restrições de vendedor.
    /// Texto das explicações: <see cref="Restricao_Vendedor.Explicacoes"/> / <see cref="Restricao_Vendedor.Introducao"/>.
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    public partial class uscVendedor_Restricoes_Explicacao : UserControl {
        /// <summary>
        /// Set only at the end of Carregar, so if anything throws earlier, the next call rebuilds
        /// everything from the start.
        /// </summary>
        private bool myCarregado;

        public uscVendedor_Restricoes_Explicacao() {
            InitializeComponent();
        }

        public void Carregar() {
            if (myCarregado) {
                return;
            }

            var sbIntro = new System.Text.StringBuilder();
            // Each pair becomes a bold key followed by its value, and a double break goes only
            // between entries. For example, the pairs A→x and B→y give "<b>A</b> x<br><br><b>B</b>
            // y".
            foreach (var kv in Restricao_Vendedor.Introducao) {
                if (sbIntro.Length > 0) {
                    sbIntro.Append("<br><br>");
                }

                sbIntro.Append("<b>" + kv.Key + "</b> " + kv.Value);
            }

            labelControl_Introducao.Text = sbIntro.ToString();

            // These column names must match the FieldName of the designer's grid columns, or the
            // columns show nothing.
            var dt = new DataTable();
            dt.Columns.Add("Nome", typeof(string));
            dt.Columns.Add("Onde_Vale", typeof(string));
            dt.Columns.Add("Marcada", typeof(string));
            dt.Columns.Add("Desmarcada", typeof(string));
            dt.Columns.Add("Exemplo", typeof(string));

            foreach (var ex in Restricao_Vendedor.Explicacoes) {
                dt.Rows.Add(
                    ex.Nome,
                    ex.Onde_Vale,
                    Primeira_Maiuscula(ex.Marcada),
                    Primeira_Maiuscula(ex.Desmarcada),
                    ex.Exemplo);
            }

            gridControl_Flags.DataSource = dt;
            // Applied after binding. The grid ends up read-only, with wrapped headers and rows and
            // no filter row, search panel, footer or group panel.
            gridView_Flags.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = true,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DefaultBoolean.False,
                Exibir_Rodape = DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = false,
                Exibir_Painel_Busca = false,
                Permitir_Filtrar_Coluna = false
            });

            myCarregado = true;
        }

        /// <summary>
        /// Null or empty text is returned unchanged. Otherwise only the first character is
        /// upper-cased with the current culture, so "bloqueia" becomes "Bloqueia".
        /// </summary>
        private static string Primeira_Maiuscula(string sTexto) {
            if (string.IsNullOrEmpty(sTexto)) {
                return sTexto;
            }

            return char.ToUpper(sTexto[0]) + sTexto.Substring(1);
        }
    }
}
