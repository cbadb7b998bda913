/*
 * Shows a read-only grid filled from one stored procedure call when the form is first shown. With
 * selection mode off, the form only offers closing. With it on, confirming or double-clicking a
 * focused row stores that DataRow and sets DialogResult.OK, after which the caller reads the
 * public properties. Each property is a direct column lookup on the stored row.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CALTARIX;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using static BriveVan.Util;

namespace BriveVan._Especifico.FENVETOR.Produto_Encomenda
{
    /// <summary>
    /// The suppliers' catalogue list (frmProduto_Encomenda's "Lista de Fornecedores" button, and on Shown when
    /// Abrir_Lista_Fornecedor is set), missing from the first commit and written from its caller: the catalogue
    /// rows of sp_FENVETOR_frmBuscar_Fornecedores_Atualizar_Grid_V2 (the procedure the form's paste reads one row of,
    /// by @artzpg_id; here called with @artzpg_id NULL). In selection mode, "Selecionar" or a double click on a row
    /// closes with OK and hands the row on through the properties below, read as the paste reads them.
    /// </summary>
    public class frmBuscar_Fornecedores : XtraForm
    {
        private GridControl gridControl_Fornecedores = new GridControl { Dock = DockStyle.Fill, Name = "gridControl_Fornecedores" };
        private GridView gridView_Fornecedores;
        /// <summary>
        /// Fixed at construction; it decides which callbacks Ajustar_UI_Tela_Alreraa receives and
        /// whether a double click selects.
        /// </summary>
        private readonly bool myModo_Selecao;
        /// <summary>
        /// Stays null until Selecionar finds a focused row, so the properties below can only be
        /// used after an OK result; read any earlier, they index a null row.
        /// </summary>
        private DataRow myLinha;

        public frmBuscar_Fornecedores(bool bModo_Selecao)
        {
            myModo_Selecao = bModo_Selecao;
            Text = "Lista de Fornecedores";
            Width = 1000;
            Height = 600;
            gridView_Fornecedores = new GridView(gridControl_Fornecedores);
            gridView_Fornecedores.OptionsBehavior.Editable = false;
            gridControl_Fornecedores.MainView = gridView_Fornecedores;
            Controls.Add(gridControl_Fornecedores);

            if (myModo_Selecao)
            {
                Guidelines.Ajustar_UI_Tela_Alreraa(this, Guidelines.eTamanho_Imagem_Botao.Imagem_16, Guidelines.eTipo_Acao_Confirmacao.Selecionar,
                    Guidelines.eTipo_Acao_Desistencia.Fechar, Selecionar, () => DialogResult = DialogResult.Cancel);
                // A double click with no focused data row shows the warning and leaves the form
                // open.
                gridView_Fornecedores.DoubleClick += (s, e) => Selecionar();
            }
            else
            {
                Guidelines.Ajustar_UI_Tela_Alreraa(this, Guidelines.eTamanho_Imagem_Botao.Imagem_16, Guidelines.eTipo_Acao_Desistencia.Fechar, Close);
            }

            // Loading waits for Shown, so the form is already visible when the query runs, and it
            // runs once per form instance.
            Shown += (s, e) => Atualizar_Grid();
        }

        private void Atualizar_Grid()
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);
            try
            {
                Stored_Procedure objProcedimento = new Stored_Procedure("sp_FENVETOR_frmBuscar_Fornecedores_Atualizar_Grid_V2");
                objProcedimento.Adicionar_Parametro("@artzpg_id", SqlDbType.Int, null, true);
                objConexao.Carregar_Stored_Procedure(objProcedimento);
                // Only the first result table is bound.
                gridControl_Fornecedores.DataSource = objProcedimento.Retorno_DataSet.Tables[0];
            }
            catch (Exception ex)
            {
                // On failure the error goes to Erros.Processar_Erro and no data source is set, so
                // the grid stays empty.
                Erros.Processar_Erro(ex);
            }
            finally
            {
                // The connection is closed on success and on failure alike.
                objConexao.Fechar();
            }
        }

        private void Selecionar()
        {
            // GetFocusedDataRow returns null when no data row is focused, for example on an empty
            // grid.
            myLinha = gridView_Fornecedores.GetFocusedDataRow();
            if (myLinha == null)
            {
                Mensagem.Exibir_Aviso("Selecione um registro da lista.");
                return;
            }
            // Setting DialogResult closes the form when it was opened with ShowDialog.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The string properties turn DBNull into an empty string through ToString. The decimal and
        /// int properties use Convert, which throws on DBNull, so those columns must hold values.
        /// </summary>
        public string Fornecedor_Codigo => myLinha["dist_code"].ToString();
        public string Tipo_Produto_ID => myLinha["tipr_pkey"].ToString();
        public string Nome => myLinha["Nome"].ToString();
        public string Acabamento_Fixo => myLinha["fenvetor_progu_acabamento_fixo"].ToString();
        public string Acabamento_Variavel => myLinha["fenvetor_progu_acabamento_variavel"].ToString();
        public string Revestimento_Fixo => myLinha["fenvetor_progu_revestimento_fixo"].ToString();
        public string Revestimento_Variavel => myLinha["fenvetor_progu_revestimento_variavel"].ToString();
        public decimal Largura => Convert.ToDecimal(myLinha["Largura"]);
        public decimal Altura => Convert.ToDecimal(myLinha["Altura"]);
        public decimal Profundidade => Convert.ToDecimal(myLinha["Profundidade"]);
        public string Designer => myLinha["Designer"].ToString();
        public string Info_Adicional => myLinha["Info_Adicional"].ToString();
        public string Ref_Fornecedor => myLinha["Ref_Fornecedor"].ToString();
        public string Linha_Produto_ID => myLinha["lnprd_id"].ToString();
        public int Prazo => Convert.ToInt32(myLinha["fenvetor_progu_prazo"]);
        public decimal Preco => Convert.ToDecimal(myLinha["Preco"]);
        public decimal Custo => Convert.ToDecimal(myLinha["fenvetor_progu_custo"]);
        public string Unidade => myLinha["fenvetor_progu_unidade"].ToString();
        public decimal IPI => Convert.ToDecimal(myLinha["fenvetor_perc_ipi"]);
        public decimal Desconto => Convert.ToDecimal(myLinha["fenvetor_perc_desconto"]);
    }
}
