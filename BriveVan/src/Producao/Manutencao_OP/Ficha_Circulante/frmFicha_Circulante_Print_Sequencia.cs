/*
 * Lets the user choose which flow sequences of one prom key to print and turns that choice into a
 * Crystal Reports selection formula. The caller sets Prom_Pkey, calls Carregar to fill the grid
 * with the distinct sequence numbers, all preselected through checkbox selection, and shows the
 * dialog. Salvar closes with OK only when at least one sequence is selected, after which
 * Pegar_Formula_Crystal builds the formula from the selected flcr_sequencia values.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using static BriveVan.Util;
using CALTARIX;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Producao.Manutencao_OP.Ficha_Circulante
{
    public partial class frmFicha_Circulante_Print_Sequencia : DevExpress.XtraEditors.XtraForm
    {

        #region Propriedades

        /// <summary>
        /// Must be set before Carregar; a null or empty value puts an empty literal in the WHERE
        /// clause.
        /// </summary>
        public string Prom_Pkey { get; set; } = string.Empty;

        #endregion

        #region Públicos

        public frmFicha_Circulante_Print_Sequencia()
        {
            InitializeComponent();
            Inicializar_Componentes();
        }

        #endregion

        #region Privados

        private void Inicializar_Componentes()
        {
            // Salvar is handed to the form extension together with the Salvar configuration, so
            // confirming runs the selection check.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, Salvar, false);

            BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos atrib = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos();
            atrib.Editavel = DevExpress.Utils.DefaultBoolean.True;
            atrib.Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False;
            atrib.Quebrar_Linha_Row = false;
            atrib.Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True;
            atrib.Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True;
            atrib.Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False;
            atrib.Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True;
            atrib.Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False;
            atrib.Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False;
            atrib.Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True;
            // Checkbox selection is what lets the user tick sequences; the selected rows supply
            // the keys read by Salvar and Pegar_Formula_Crystal.
            atrib.Exibir_Checkbox_Selecao = true;
            atrib.Exibir_Foco_Na_Selecao = true;
            atrib.Exibir_Painel_Busca = false;
            atrib.Permitir_Filtrar_Coluna = false;

            this.gridView_Sequencia.CALTARIX_Ajustar_UI(atrib);
        }

        public void Carregar()
        {
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(Logon.String_Conexao);

                StringBuilder sbSQL = new StringBuilder();

                // DISTINCT collapses the many flow rows per sequence into one grid row, labelled
                // "Sequência N" alongside the raw number.
                sbSQL.AppendLine("SELECT DISTINCT 'Sequência ' + CAST(flcr_sequencia AS VARCHAR(MAX)) AS Sequencia, flcr_sequencia");
                sbSQL.AppendLine("FROM Process_Flow_Report");
                sbSQL.AppendLine("WHERE flcr_prom_fkey = '" + Prom_Pkey?.Replace("'", "''") + "'");
                sbSQL.AppendLine("ORDER BY flcr_sequencia");

                DataSet ds = objConexao.Carregar_DataSet(sbSQL.ToString());

                gridControl_Sequencia.DataSource = ds.Tables[0];
                // All sequences start selected, so confirming at once prints every sequence.
                gridView_Sequencia.SelectAll();

                // The connection is closed here on success; the catch closes it only if it is
                // still open.
                objConexao.Fechar();
            }
            catch (Exception ex)
            {
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open) objConexao.Fechar();
                Erros.Processar_Erro(ex, null);
            }
        }

        private void Salvar()
        {
            if (gridView_Sequencia.CALTARIX_Pegar_Chaves("flcr_sequencia", false).Count <= 0)
            {
                Mensagem.Exibir_Aviso("Nenhuma sequencia selecionada.");
                return;
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Example: selected keys 1 and 3 give "({Process_Flow_Report.flcr_sequencia} = 1 OR
        /// {Process_Flow_Report.flcr_sequencia} = 3)". Values are inserted without quotes, so they
        /// compare as numbers.
        /// </summary>
        public string Pegar_Formula_Crystal()
        {
            List<string> list = gridView_Sequencia.CALTARIX_Pegar_Chaves("flcr_sequencia", true);
            string strFormula = string.Empty;

            strFormula = "(";
            foreach (string s in list)
            {
                strFormula += "{Process_Flow_Report.flcr_sequencia} = " + s + " OR ";
            }

            // A trailing "OR " means at least one key was added; it is cut off and the parenthesis
            // closed.
            if (strFormula.EndsWith("OR "))
            {
                strFormula = strFormula.Substring(0, strFormula.Length - 3) + ")";
            }
            else
            {
                // With no keys the string is just "(", so an empty formula is returned instead.
                strFormula = "";
            }

            return strFormula;
        }

        #endregion

    }
}
