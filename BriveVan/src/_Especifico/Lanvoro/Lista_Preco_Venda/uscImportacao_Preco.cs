/*
 * Shows product prices from a stored procedure in a grid, imports a semicolon-separated CSV of
 * manufacturer code and value into the database one line at a time, and recalculates each
 * product's list-one sell price from external cost, exchange rate and tax percentages, logging
 * every new price. Load hooks the filter menu's refresh event and fills the grid. The host calls
 * Carregar to set grid options once and Criar_Ribbon to add the Import, Update Price and Close
 * buttons. The file path chosen in the dialog is kept in a field and read later by
 * Importar_Arquivo. Both write paths finish by reloading or reporting through the same connection
 * and Util helpers.
 */
using static CALTARIX.Winforms.Util;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using BriveVan.Componentes.Extensoes;
using CALTARIX.Winforms;
using BriveVan.Global;
using System.Drawing.Drawing2D;
using DevExpress.XtraGrid.Columns;

namespace BriveVan._Especifico.Lanvoro.Lista_Preco_Venda
{
    [ToolboxItem(false)]
    public partial class uscImportacao_Preco : UserControl
    {
        /// <summary>
        /// Set by the first Carregar call so Inicializar_Componentes runs only once per control
        /// instance.
        /// </summary>
        private bool myCarregado;
        public uscImportacao_Preco()
        {
            InitializeComponent();
        }
        private string sCaminho_Pasta = string.Empty;
        /// <summary>
        /// Written only when the open-file dialog returns OK and read by Importar_Arquivo; it stays
        /// empty until a file has been chosen.
        /// </summary>
        private string sCaminho_Arquivo = string.Empty;
        private void uscImportacao_Preco_Custo_Load(object sender, EventArgs e)
        {
            // Both handlers are attached here rather than in the designer, so the menu's refresh
            // button reloads the grid through Carregar_Grid.
            uscMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid += UscMenu_Navegacao_Filtro_Container_Principal_CALTARIX_Atualizar_Grid;
            uscMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros += UscMenu_Navegacao_Filtro_Container_Principal_CALTARIX_Limpar_Filtros;
            Carregar_Grid();
        }
        private void UscMenu_Navegacao_Filtro_Container_Principal_CALTARIX_Limpar_Filtros(object sender, EventArgs e)
        {
            
        }
        private void UscMenu_Navegacao_Filtro_Container_Principal_CALTARIX_Atualizar_Grid(object sender, EventArgs e)
        {
            Carregar_Grid();
        }

        #region Métodos

        /// <summary>
        /// Binds the options bar to the product grid and chooses which of its buttons show, then
        /// applies the shared grid look (editable, auto-filter row, footer, group panel, selection
        /// checkboxes) through ExtGridView.
        /// </summary>
        private void Inicializar_Componentes()
        {
            evranoOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Produto;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;

            ExtGridView.GridView_Atributos gvAttributes = new ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Checkbox_Selecao = true,
                Exibir_Foco_Na_Selecao = true
            };
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Produto, gvAttributes);
        }

        private void SimpleButton_Busca_Arquivo_Click(object sender, EventArgs e)
        {
            xtraOpenFileDialog1.Filter = "Arquivo CSV|*.CSV";
            xtraOpenFileDialog1.FilterIndex = 1;
            xtraOpenFileDialog1.InitialDirectory = Application.ExecutablePath;
            xtraOpenFileDialog1.Title = "Abrir CSV";
            xtraOpenFileDialog1.CheckFileExists = false;

            if (xtraOpenFileDialog1.ShowDialog() == DialogResult.OK)
            {
                sCaminho_Arquivo = xtraOpenFileDialog1.FileName;
            }
        }
        private void Importar_Arquivo()
        {
            string sCodigoFabricante = String.Empty;
            decimal impostosImportacao;
            impostosImportacao = 0;
            string linha = "";
            string[] dados;

            // The user can cancel before the file is touched.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma Importação?") == DialogResult.No)
                return;

            System.IO.StreamReader stream;
            // Probe open: a locked or missing file throws here. CheckFileExists is false in the
            // dialog, so a missing file is caught here too. The message is shown and nothing is
            // written.
            try
            {
                stream = new System.IO.StreamReader(sCaminho_Arquivo, System.Text.Encoding.UTF8, true);
                stream.ReadLine();
                stream.Close();
            }
            catch (Exception)
            {
                Util.Mensagem.Exibir_Informacao("Não é possivel Seguir, Verifique se o arquivo não ficou aberto!");
                return;
            }

            Util.Trabalho.Iniciar(true);
            int i = 0;

            // Reopened from the start, so the first line is processed like any other; a header
            // such as "codigo;valor" fails the decimal conversion below and is skipped.
            stream = new System.IO.StreamReader(sCaminho_Arquivo, System.Text.Encoding.UTF8, true);
            var cnn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            while ((linha = stream.ReadLine()) != null)
            {
                // Field 0 is the manufacturer code and field 1 the value; any further fields are
                // ignored.
                dados = linha.Split(';');
                sCodigoFabricante = dados[0].ToString().Trim();

                // Reading dados[1] is inside the try, so a line with no ';' throws
                // IndexOutOfRangeException and is skipped like a non-numeric value.
                try
                {
                    // The "R$" prefix is stripped with or without its space, then the text is
                    // parsed with the current culture, e.g. "R$ 12,50" becomes 12.50 where comma
                    // is the decimal separator.
                    impostosImportacao = Convert.ToDecimal(dados[1].ToString().Replace("R$ ", "").Replace("R$", "").Trim());
                }
                catch (Exception)
                {
                    continue;
                }

                CALTARIX.Stored_Procedure sp_UpdateProdutoPreco = new CALTARIX.Stored_Procedure("sp_Peltedor_UcsImportacao_Preco_Custo_Update");
                sp_UpdateProdutoPreco.Adicionar_Parametro("@prod_codigo_fabricante", SqlDbType.VarChar, sCodigoFabricante);
                sp_UpdateProdutoPreco.Adicionar_Parametro("@custo_dolar", SqlDbType.Decimal, impostosImportacao);
                cnn.CommandTimeout = 240;
                cnn.Executar_Stored_Procedure(sp_UpdateProdutoPreco);
                // Counts procedure calls made, not rows the procedure actually changed.
                i++;
            }
            cnn.Fechar();
            Util.Trabalho.Descansar();

            // Zero means every line was skipped or the file was empty.
            if (i > 0)
            {
                Util.Mensagem.Exibir_Informacao("Arquivo importado com sucesso!");
            }
            else
            {
                Util.Mensagem.Exibir_Aviso("Nenhum registro localizado!");
            }
            stream.Close();

            // Reloads the grid so the imported values appear.
            Carregar_Grid();
        }
        /// <summary>
        /// Meant to be called by the host each time the control is shown; only the first call
        /// configures the grid.
        /// </summary>
        public void Carregar()
        {
            if (!myCarregado)
            {
                Inicializar_Componentes();
            }
            myCarregado = true;
        }
        /// <summary>
        /// Runs the load procedure and binds its first result table directly as the grid's data
        /// source. The grid's column field names must match that table's columns.
        /// </summary>
        private void Carregar_Grid()
        {
            Util.Trabalho.Iniciar(true);
            var cnn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            CALTARIX.Stored_Procedure sp_ProdutoCarregar = new CALTARIX.Stored_Procedure("sp_Lanvoro_UscImportacao_Preco_Carregar");
            cnn.Carregar_Stored_Procedure(sp_ProdutoCarregar);
            gridControl_Produto.DataSource = sp_ProdutoCarregar.Retorno_DataSet.Tables[0];
            cnn.Fechar();
            Util.Trabalho.Descansar();
        }
        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            // Principal
            RibbonPageGroup ribbonPageGroup_Principal = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Principal", "ribbonPageGroup_Principal");
            // Both groups get the same "##" tag.
            ribbonPageGroup_Principal.Tag = "##";
            {
                BarButtonItem barButtonItem_Processar = Funcoes_RibbonControl.Criar_Botao(ribbonPageGroup_Principal, "Importar CSV", "barButtonItem_Importar", eIcones_ImageIndex_16_32.database_32_2, eIcones_ImageIndex_16_32.database_32_2, null, true);
                barButtonItem_Processar.ItemClick += ObjBotao_Importar_ItemClick;

                // "Atualizar Preço" runs the price recalculation in ObjBotao_Processar_ItemClick.
                BarButtonItem barButtonItem_Processar2 = Funcoes_RibbonControl.Criar_Botao(ribbonPageGroup_Principal, "Atualizar Preço", "barButtonItem_Processar", eIcones_ImageIndex_16_32.question_and_answers_32, eIcones_ImageIndex_16_32.question_and_answers_32, null, true);
                barButtonItem_Processar2.ItemClick += ObjBotao_Processar_ItemClick;
            }

            RibbonPageGroup ribbonPageGroup_Fechar = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            ribbonPageGroup_Fechar.Tag = "##";
            {
                BarButtonItem barButtonItem_Fechar = Funcoes_RibbonControl.Criar_Botao(ribbonPageGroup_Fechar, "Fechar", "barButtonItem_Fechar", eIcones_ImageIndex_16_32.fechar_2_32, eIcones_ImageIndex_16_32.fechar_2_32);
                // Closes the whole hosting form, not just this control.
                barButtonItem_Fechar.ItemClick += (sender, e) => this.ParentForm.Close();
            }
        }
        private void ObjBotao_Processar_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma Importação?") == DialogResult.No)
                return;

            // All running values are reset per row inside the loop; the initial zeros only satisfy
            // definite assignment.
            decimal DolarDolar, PercentagemICMS, CustoEmReal, Ii, Pis, Cofins, Ipi, Icms, ICMS_Substituto, Custo_Total, Lista01;
            DolarDolar = 0;
            PercentagemICMS = 0;
            CustoEmReal = 0;
            Ii = 0;
            Pis = 0;
            Cofins = 0;
            Ipi = 0;
            Icms = 0;
            ICMS_Substituto = 0;
            Custo_Total = 0;
            Lista01 = 0;

            Util.Trabalho.Iniciar(true);
            var cnn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            // The finally block closes the connection and ends the busy state even if a row's
            // conversion or a database call throws. Rows already updated stay updated, and the
            // success message is skipped.
            try
            {

            CALTARIX.Stored_Procedure spUcsImportacaoPreco = new CALTARIX.Stored_Procedure("sp_Peltedor_UcsImportacao_Preco_Custo_Carregar");
            cnn.Carregar_Stored_Procedure(spUcsImportacaoPreco);

            foreach (DataRow dr in spUcsImportacaoPreco.Retorno_DataSet.Tables[0].Rows)
            {
                // Blank ICMS, II and IPI percentages count as 0. Non-blank non-numeric text
                // throws. PIS and COFINS use TryParse, so any unparsable text counts as 0.
                PercentagemICMS = string.IsNullOrWhiteSpace(dr["ncmp_icms"].ToString()) ? 0 : Convert.ToDecimal(dr["ncmp_icms"]);
                DolarDolar = Convert.ToDecimal(dr["moqu_valu"].ToString());
                // External cost times exchange rate. A blank cost or rate throws FormatException.
                CustoEmReal = (Convert.ToDecimal(dr["prod_cust_exte"].ToString())) * DolarDolar;
                Ii = CustoEmReal * (string.IsNullOrWhiteSpace(dr["ncmp_ii"].ToString()) ? 0 : Convert.ToDecimal(dr["ncmp_ii"])) / 100;
                // IPI is charged on cost plus II. Example: cost 10 at rate 5 gives 50, II 10%
                // gives 5, and IPI 10% on 55 gives 5.5.
                Ipi = (CustoEmReal + Ii) * (string.IsNullOrWhiteSpace(dr["ncmp_ipi"].ToString()) ? 0 : Convert.ToDecimal(dr["ncmp_ipi"])) / 100;
                // PIS and COFINS use cost alone as their base: 2% and 10% of 50 give 1 and 5.
                Pis = CustoEmReal * (decimal.TryParse(dr["ncmp_pis"].ToString(), out decimal pisTmp) ? pisTmp : 0m) / 100;
                Cofins = CustoEmReal * (decimal.TryParse(dr["ncmp_cofins"].ToString(), out decimal cofinsTmp) ? cofinsTmp : 0m) / 100;
                ICMS_Substituto = 0;
                // Grosses the sum up so ICMS is its share of the final total. With a sum of 66.5
                // and 18%, 66.5 / 0.82 = 81.0976 and 18% of that is 14.5976. A rate of 100 makes
                // the divisor zero and throws DivideByZeroException.
                Icms = ((CustoEmReal + Ii + Ipi + Pis + Cofins + ICMS_Substituto) / ((100 - PercentagemICMS) / 100)) * PercentagemICMS / 100;
                // Equals the sum divided by (1 - ICMS rate): 66.5 + 14.5976 = 81.0976 in the
                // example.
                Custo_Total = CustoEmReal + Ii + Ipi + Pis + Cofins + ICMS_Substituto + Icms;
                Lista01 = Custo_Total;

                // Only the list-one sell price is written; the other four lists are not touched
                // here.
                CALTARIX.Stored_Procedure spUpdate = new CALTARIX.Stored_Procedure("sp_Peltedor_UcsImportacao_Preco_Update");
                spUpdate.Adicionar_Parametro("@prod_pkey", SqlDbType.VarChar, dr["prod_pkey"].ToString());
                spUpdate.Adicionar_Parametro("@prod_sell_price", SqlDbType.Decimal, Lista01);
                cnn.CommandTimeout = 240;
                cnn.Executar_Stored_Procedure(spUpdate);

                // One log row per updated product, written on the same connection right after its
                // update.
                CALTARIX.SQLEdit Sql_Log_Insert_Produto_Preco = new CALTARIX.SQLEdit();
                Sql_Log_Insert_Produto_Preco.AddNew("Produto_Preco_Log", CALTARIX.SQLEdit.eType.Insert);
                Sql_Log_Insert_Produto_Preco.Fd("prplg_prod_fkey", dr["prod_pkey"].ToString());
                // Uses the server's date and time, not the client clock.
                Sql_Log_Insert_Produto_Preco.Fd("prplg_data", Util.Logon.Pegar_Data_Hora_Servidor(), CALTARIX.SQLEdit.eSQLEdit_DataType.DataHora);
                Sql_Log_Insert_Produto_Preco.Fd("prplg_cuse_fkey", Util.Logon.Usuario_Logado.ID);
                Sql_Log_Insert_Produto_Preco.Fd("prplg_preco", Lista01, CALTARIX.SQLEdit.eSQLEdit_DataType.Numero);
                // Lista 1, matching the prod_sell_price column that was updated above.
                Sql_Log_Insert_Produto_Preco.Fd("prplg_lista", 1);
                // Records the full type name plus "ObjBotao_Processar_ItemClick()" as the source
                // of the change.
                Sql_Log_Insert_Produto_Preco.Fd("prplg_fonte", this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
                Sql_Log_Insert_Produto_Preco.Fd("prplg_build", GlobalUtil.Titulo_Sistema + " - " + GlobalUtil.Compilacao);
                // Keeps the exchange rate used, e.g. "Dolar | 5".
                Sql_Log_Insert_Produto_Preco.Fd("prplg_observacoes", "Dolar | " + DolarDolar);
                Sql_Log_Insert_Produto_Preco.CreateSQL();
                cnn.Executar_Sql(Sql_Log_Insert_Produto_Preco.SQL);
            }
            }
            finally
            {
            cnn.Fechar();
            cnn = null;
            Util.Trabalho.Descansar();
            }

            // Shown only when every row finished without an exception. The grid is not reloaded
            // here.
            Util.Mensagem.Exibir_Informacao("Lista de Preço Atualizada!");
        }
        private void ObjBotao_Importar_ItemClick(object sender, ItemClickEventArgs e)
        {

            // The same dialog setup as SimpleButton_Busca_Arquivo_Click.
            xtraOpenFileDialog1.Filter = "Arquivo CSV|*.CSV";
            xtraOpenFileDialog1.FilterIndex = 1;
            xtraOpenFileDialog1.InitialDirectory = Application.ExecutablePath;
            xtraOpenFileDialog1.Title = "Abrir CSV";
            xtraOpenFileDialog1.CheckFileExists = false;

            if (xtraOpenFileDialog1.ShowDialog() == DialogResult.OK)
            {
                sCaminho_Arquivo = xtraOpenFileDialog1.FileName;
            }
            // Cancelling the dialog keeps any path chosen earlier, so this stops only when no file
            // has ever been chosen; otherwise the previous file is imported again.
            if (sCaminho_Arquivo == string.Empty)
            {
                Util.Mensagem.Exibir_Aviso("Nenhum arquivo carregado!");
                return;
            }
            Importar_Arquivo();
        }
        #endregion
    }
}
