/*
 * Shows the distinct "Especie" texts in a grid and returns the one the user picks through
 * Especie_Selecionada with DialogResult OK. A radio group chooses the source: values typed in
 * earlier sales orders, values from outgoing fiscal documents, or the packaging register. Every
 * change of the radio value runs Carregar_Dados again, which builds the SQL for that option and
 * binds the first result table to the grid. The Shown handler sets the first option, which
 * triggers the initial load. A choice is made by double-clicking a row or by the confirmation
 * callback.
 */
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using static BriveVan.Componentes.Extensoes.ExtGridView;
using BriveVan.Global;
using BriveVan.Objetos;
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using static BriveVan.Componentes.Extensoes.ExtXtraForm;

namespace BriveVan.Componentes.CALTARIXFormularios.Busca
{
    public partial class frmBuscar_Especie : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Stays empty unless Selecionar succeeds, and Selecionar also sets DialogResult to OK.
        /// </summary>
        public string Especie_Selecionada { get; private set; } = string.Empty;

        public frmBuscar_Especie()
        {
            InitializeComponent();

            Inicializar_Componentes();

            // Eventos
            radioGroup_Filtro.EditValueChanged += (s, e) => Carregar_Dados();

            // A double-click takes the same path as the confirmation button.
            gridView_Consulta.DoubleClick += (s, e) => Selecionar();

            // Shown
            this.Shown += (s, e) => radioGroup_Filtro.EditValue = "ANTERIORMENTE_PV";
        }

        private void Inicializar_Componentes()
        {
            ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(this, ExtXtraForm.eTP_Conf.Selecionar, Selecionar, false);

            // GRIDVIEW PRINCIPAL
            GridView_Atributos gridView_Atributos = new GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true,
            };

            // Applies the attribute set above to the grid view, including the auto-filter row, the
            // search panel and the footer.
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Consulta, gridView_Atributos);

        }

        private void Carregar_Dados()
        {
            // Puts the form into its busy state for the query; the finally block always leaves
            // that state again.
            BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Iniciar(this);

            ConexaoSqlClient conexao = null;

            try
            {
                StringBuilder comando = new StringBuilder();

                // TABELAS
                if (radioGroup_Filtro.EditValue.ToString() == "ANTERIORMENTE_PV")
                {
                    // Each value is trimmed and uppercased, and null becomes empty, so " caixa"
                    // and "CAIXA " fall into one group. Blank values are dropped, and the most
                    // used values come first.
                    comando.Append("SELECT RTRIM(LTRIM(UPPER(ISNULL(selo_carr_espe, '')))) AS Especie, COUNT(0) AS Qtde_Uso ");
                    comando.Append("FROM Sell_Order ");
                    comando.Append("WHERE RTRIM(LTRIM(UPPER(ISNULL(selo_carr_espe, '')))) <> '' ");
                    comando.Append("GROUP BY RTRIM(LTRIM(UPPER(ISNULL(selo_carr_espe, '')))) ");
                    comando.Append("ORDER BY COUNT(0) DESC");
                }
                else if (radioGroup_Filtro.EditValue.ToString() == "ANTERIORMENTE_NF")
                {
                    // Same normalization and count as the sales-order query, but over the carrier
                    // field of outgoing fiscal documents.
                    comando.Append("SELECT RTRIM(LTRIM(UPPER(ISNULL(fiou_carr_espe, '')))) AS Especie, COUNT(0) AS Qtde_Uso ");
                    comando.Append("FROM Fiscal_Document_Out ");
                    comando.Append("WHERE RTRIM(LTRIM(UPPER(ISNULL(fiou_carr_espe, '')))) <> '' ");
                    comando.Append("GROUP BY RTRIM(LTRIM(UPPER(ISNULL(fiou_carr_espe, '')))) ");
                    comando.Append("ORDER BY COUNT(0) DESC");
                }
                else if (radioGroup_Filtro.EditValue.ToString() == "EMBALAGEM")
                {
                    // Packaging descriptions are shown as stored, without normalization. Qtde_Uso
                    // is always 0 here, and the rows are sorted alphabetically rather than by use.
                    comando.Append("SELECT embds_descricao AS Especie, 0 AS Qtde_Uso ");
                    comando.Append("FROM Embalagem_Despacho ");
                    comando.Append("ORDER BY embds_descricao");
                }


                conexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                DataSet ds = conexao.Carregar_DataSet(comando.ToString());

                gridControl_Consulta.DataSource = ds.Tables[0];

                gridControl_Consulta.Focus();
            }
            catch (Exception ex)
            {
                // The busy state is ended before the error is processed; the finally block then
                // ends it a second time.
                BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Descansar(this);

                // ERRO
                GlobalUtil.Erros.Processar_Erro(ex);
            }
            finally
            {
                // Closes the connection only when it exists and is still open, because it stays
                // null if the failure came before it was created.
                if (conexao != null && conexao.Estado_Conexao == ConnectionState.Open) conexao.Fechar();

                BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Descansar(this);
            }
        }

        private void Selecionar()
        {
            // A negative handle means no data row has focus, so nothing is selected and the form
            // stays open.
            if (gridView_Consulta.FocusedRowHandle < 0) return;

            Especie_Selecionada = gridView_Consulta.GetFocusedRowCellValue("Especie").ToString();
            DialogResult = DialogResult.OK;
            Close();
        }


    }
}
