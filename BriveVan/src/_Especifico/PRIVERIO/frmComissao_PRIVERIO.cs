/*
 * Computes commission records from released payments, lists them in a grid filtered by period and
 * seller, and turns a selection of one seller's rows into a single payable title. Load wires the
 * events and loads the seller filter. "Apurar Comissão" runs Gerar_Lista_Comissao and then
 * Atualizar_Grid. "Gerar Financeiro" checks that the selected rows share one seller, then
 * Gerar_Financeiro saves the title and writes its key into cdmc_topa_fkey of each selected row.
 * Only the Sel column is editable, and its checkbox refuses changes on rows that already carry a
 * cdmc_topa_fkey.
 */
using static CALTARIX.Winforms.Util;
using CALTARIX;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace BriveVan._Especifico.PRIVERIO
{
    public partial class frmComissao_PRIVERIO : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        #region Variaveis
        /// <summary>
        /// Created in Inicializar_Componentes from the grid view and the ribbon; kept as a field so
        /// the helper lives as long as the form.
        /// </summary>
        private CALTARIX.Winforms.Util.Funcoes_GridView.BotoesGridHelper objGridOpcoes;
        /// <summary>
        /// Created at the start of Load for gridView_Consulta, before the remaining setup runs.
        /// </summary>
        private CALTARIX.Winforms.Util.Funcoes_GridView.AutoHeightHelper objGridHelper;
        #endregion

        #region Construtor

        public frmComissao_PRIVERIO()
        {
            // Only builds the designer controls; event wiring and data loading wait for Load.
            InitializeComponent();
        }

        #endregion

        #region Eventos
        /// <summary>
        /// Order matters: handlers are attached first, then Inicializar_Componentes hooks the
        /// seller filter and loads it, and only then is the default period set. The grid stays
        /// empty until the user runs a search or the seller changes.
        /// </summary>
        private void frmComissao_PRIVERIO_Load(object sender, EventArgs e)
        {
            objGridHelper = new CALTARIX.Winforms.Util.Funcoes_GridView.AutoHeightHelper(gridView_Consulta);
            objGridHelper.EnableColumnPanelAutoHeight();

            barButtonItem_Apurar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barButtonItem_Apurar_ItemClick);
            barButtonItem_Gerar_Financeiro.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barButtonItem_Gerar_Financeiro_ItemClick);
            gridView_Consulta.ShowingEditor += new CancelEventHandler(gridView_Consulta_ShowingEditor);
            repositoryItemCheckEdit_Sel.EditValueChanged += new EventHandler(repositoryItemCheckEdit_Sel_EditValueChanged);
            repositoryItemCheckEdit_Sel.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(repositoryItemCheckEdit_Sel_EditValueChanging);
            Inicializar_Componentes();
            // The view must be editable for the Sel checkbox to work;
            // gridView_Consulta_ShowingEditor then cancels the editor on every other column.
            gridView_Consulta.OptionsBehavior.Editable = true;
            // The default period runs from one month ago to the current moment, replacing the
            // fixed dates set in the designer.
            evranoPeriodo_Comissao.CALTARIX_Data_Inicial = DateTime.Now.AddMonths(-1);
            evranoPeriodo_Comissao.CALTARIX_Data_Final = DateTime.Now;
        }

        /// <summary>
        /// Fires before a checkbox change is accepted. Setting e.Cancel leaves the cell unchanged,
        /// so a row already linked to a title cannot be selected again.
        /// </summary>
        private void repositoryItemCheckEdit_Sel_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // Group rows and the auto filter row have negative handles; for those, no key check is
            // made.
            if (gridView_Consulta.FocusedRowHandle >= 0)
            {
                // A database null converts to an empty string here, so a row with a null
                // cdmc_topa_fkey counts as open and can be selected.
                if (gridView_Consulta.GetRowCellValue(gridView_Consulta.FocusedRowHandle, "cdmc_topa_fkey").ToString() != string.Empty)
                {
                    Util.Mensagem.Exibir_Aviso("Essa comissão já foi fechada, não podendo ser fechada novamente.");

                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Posting the editor right away writes the checkbox value into the row's "Sel" field.
        /// Without it, the loops that read "Sel" would still see the old value until the cell lost
        /// focus.
        /// </summary>
        private void repositoryItemCheckEdit_Sel_EditValueChanged(object sender, EventArgs e)
        {
            if (gridControl_Consulta.FocusedView.ActiveEditor is DevExpress.XtraEditors.CheckEdit)
            {
                gridControl_Consulta.FocusedView.PostEditor();
            }
        }

        /// <summary>
        /// Walks row handles 0 to DataRowCount-1 and remembers the trimmed seller of the first
        /// selected row. Any selected row with a different trimmed seller aborts the action before
        /// anything is saved. Sellers "X " and "X" count as the same one.
        /// </summary>
        private void barButtonItem_Gerar_Financeiro_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string vendedor = string.Empty;

            for (int i = 0; i <= gridView_Consulta.DataRowCount - 1; i++)
            {
                if ((bool)gridView_Consulta.GetRowCellValue(i, "Sel"))
                {
                    if (vendedor == string.Empty)
                    {
                        vendedor = gridView_Consulta.GetRowCellValue(i, "Vendedor").ToString().Trim();
                    }
                    else if (gridView_Consulta.GetRowCellValue(i, "Vendedor").ToString().Trim() != vendedor)
                    {
                        Util.Mensagem.Exibir_Aviso("Não é possível misturar vendedores no mesmo fechamento.");
                        return;
                    }
                }
            }

            // The grid is reloaded only when a title was actually created; a refused confirmation
            // or a zero total leaves it as it is.
            if (Gerar_Financeiro())
            {
                Atualizar_Grid();
            }
        }

        /// <summary>
        /// Compares the focused column's field name with each allowed name without regard to case,
        /// and cancels the in-place editor for any column not in the list.
        /// </summary>
        private void gridView_Consulta_ShowingEditor(object sender, CancelEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = (DevExpress.XtraGrid.Views.Grid.GridView)sender;

            string[] colunas_permitidas = { "Sel" };

            bool podeAlterar = false;

            foreach (string coluna in colunas_permitidas)
            {
                if (coluna.ToUpper() == view.FocusedColumn.FieldName.ToUpper())
                {
                    podeAlterar = true;
                }
            }

            if (!podeAlterar)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// The grid is rebuilt from the database only after the commission records have been
        /// recomputed.
        /// </summary>
        private void barButtonItem_Apurar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Gerar_Lista_Comissao();
            Atualizar_Grid();
        }
        #endregion

        #region Metodos

        /// <summary>
        /// Called once from Load.
        /// </summary>
        private void Inicializar_Componentes()
        {
            objGridOpcoes = new CALTARIX.Winforms.Util.Funcoes_GridView.BotoesGridHelper(gridView_Consulta, ribbonControl_Comissao);
            objGridOpcoes.Iniciar(false);

            // These indices pick the button images from the ribbon's large image collection, which
            // is set up elsewhere.
            barButtonItem_Apurar.LargeImageIndex = 9;
            barButtonItem_Gerar_Financeiro.LargeImageIndex = 10;

            // Each change of seller in the filter reloads the grid at once, using the current
            // period.
            uscFiltro_Vendedor_Consulta.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += new EventHandler(uscFiltro_Vendedor_Consulta_Mudou_Vendedor);

            // Adds a close button to the first ribbon page and closes the form when it is clicked.
            Funcoes_RibbonControl.Criar_Botao_Fechar(ribbonControl_Comissao.Pages[0]).ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(Fechar_ItemClick);

            // A short-lived connection is used only to fill the filter with active sellers, and it
            // is closed right after loading.
            ConexaoSqlClient objConexao_segura = new ConexaoSqlClient(BriveVan.Util.Logon.String_Conexao);
            uscFiltro_Vendedor_Consulta.CALTARIX_Carregar(objConexao_segura, BriveVan.Componentes.Filtros.CALTARIXFiltro_Vendedor_searchLookUpEdit.eLoadType.Apenas_Ativos);
            objConexao_segura.Fechar();
        }

        private void uscFiltro_Vendedor_Consulta_Mudou_Vendedor(object sender, EventArgs e)
        {
            Atualizar_Grid();
        }

        private void Fechar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The first call, with an empty grouped key and a null release date, returns the list of
        /// releases. A row whose tore_selo_fkey is empty is expanded by calling the same procedure
        /// again with that row's tore_pkey and Data_Liberacao, and each returned row is written.
        /// Any other row is written directly. The progress bar counts the outer rows only.
        /// </summary>
        private void Gerar_Lista_Comissao()
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(BriveVan.Util.Logon.String_Conexao);
            BriveVan.Util.Trabalho.Iniciar("Procurando liberações...");
            // Runs before the list is read, so the recomputation starts from whatever state this
            // procedure leaves.
            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_frmComissao_PRIVERIO_Limpar");
            objConexao.Executar_Stored_Procedure(objSP);

            objSP = new Stored_Procedure("sp_EVRANO_frmComissao_PRIVERIO_Pegar_Comissoes_Liberadas");
            objSP.Adicionar_Parametro("@tore_pkey_agrupada", SqlDbType.Char, string.Empty);
            objSP.Adicionar_Parametro("@data_liberacao", SqlDbType.DateTime, DBNull.Value);
            objConexao.Carregar_Stored_Procedure(objSP);

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                BriveVan.Util.Trabalho.Progresso.Iniciar(objSP.Retorno_DataSet.Tables[0].Rows.Count);

                for (int i = 0; i <= objSP.Retorno_DataSet.Tables[0].Rows.Count - 1; i++)
                {
                    BriveVan.Util.Trabalho.Atualizar_Aviso(string.Format("Calculando liberação {0} de {1}", i + 1, objSP.Retorno_DataSet.Tables[0].Rows.Count), true);

                    // A database null in tore_selo_fkey also converts to an empty string, so such
                    // a row takes the expansion branch.
                    if (objSP.Retorno_DataSet.Tables[0].Rows[i]["tore_selo_fkey"].ToString() == string.Empty)
                    {
                        Stored_Procedure objSPTeste = new Stored_Procedure("sp_EVRANO_frmComissao_PRIVERIO_Pegar_Comissoes_Liberadas");
                        objSPTeste.Adicionar_Parametro("@tore_pkey_agrupada", SqlDbType.Char, objSP.Retorno_DataSet.Tables[0].Rows[i]["tore_pkey"].ToString());
                        objSPTeste.Adicionar_Parametro("@data_liberacao", SqlDbType.DateTime, objSP.Retorno_DataSet.Tables[0].Rows[i]["Data_Liberacao"]);
                        objConexao.Carregar_Stored_Procedure(objSPTeste);

                        foreach (DataRow linha in objSPTeste.Retorno_DataSet.Tables[0].Rows)
                        {
                            Gravar_Comissao(objConexao, linha);
                        }
                    }
                    else
                    {
                        // Every record is written through the same open connection, which is
                        // closed only after the loop ends.
                        Gravar_Comissao(objConexao, objSP.Retorno_DataSet.Tables[0].Rows[i]);
                    }

                    BriveVan.Util.Trabalho.Progresso.Incrementar();
                }

            }

            objConexao.Fechar();
            objSP = null;
            BriveVan.Util.Trabalho.Descansar();
        }


        /// <summary>
        /// Splits freight and ICMS-ST evenly over the number of installments, rounds each share to
        /// 2 places, and subtracts both from the amount received. The remainder is the base, and
        /// the seller's rate is applied to it as a percentage. Example: remo_valu 1000, freight 90,
        /// ICMS-ST 60, 3 installments, sell_rate 5. The shares are 30 and 20, the base is 950 and
        /// the commission is 47.50.
        /// </summary>
        private void Gravar_Comissao(ConexaoSqlClient objConexao, DataRow drRow)
        {
            decimal Total_Recebido = 0;

            decimal Comissao_Frete = 0;

            decimal Comissao_ICMS_ST = 0;

            decimal Comissao_Pallet = 0;

            decimal Base_Comissao = 0;

            decimal Valor_Comissao = 0;

            decimal Frete_Temp = 0;

            string strFrete = string.Empty;

            int Numero_Parcelas = 0;

            // Unboxing requires the column to hold an Int32. A count of zero or less returns
            // early, which also avoids dividing by zero below.
            Numero_Parcelas = (int)drRow["Numero_Parcelas"];

            if (Numero_Parcelas <= 0)
                return;


            //Frete
            strFrete = drRow["Frete_Total"].ToString();

            // An empty freight text means no freight deduction. Frete_Temp stays 0, and that 0 is
            // also what is stored as the total freight.
            if (strFrete == string.Empty)
            {
                Comissao_Frete = 0;
            }
            else
            {
                // The currency symbol is removed before parsing. If parsing fails, TryParse sets
                // Frete_Temp to 0, so the total stored later is 0 as well.
                strFrete = strFrete.Replace("R$", string.Empty);

                if (!decimal.TryParse(strFrete, out Frete_Temp))
                {
                    Comissao_Frete = 0;
                }
                else
                {
                    // Math.Round uses banker's rounding by default, so a share of 0.125 becomes
                    // 0.12 and a share of 0.135 becomes 0.14.
                    Comissao_Frete = Math.Round((Frete_Temp / Numero_Parcelas), 2);
                }
            }


            //ICMS ST
            Comissao_ICMS_ST = Math.Round((Convert.ToDecimal(drRow["ICMS_ST_Total"]) / Numero_Parcelas), 2);


            //Valor da Parcela
            Total_Recebido = Convert.ToDecimal(drRow["remo_valu"]);


            //Calcula base de comissão
            Base_Comissao = (Total_Recebido - Comissao_Frete) - Comissao_ICMS_ST - Comissao_Pallet;
            
            //Calcula Valor da Comissao
            Valor_Comissao = (Base_Comissao * Convert.ToDecimal(drRow["sell_rate"])) / 100;
            // The same midpoint-to-even rounding applies to the final commission value.
            Valor_Comissao = Math.Round(Valor_Comissao, 2);





            // Only a positive commission is stored. A base that is zero or negative after the
            // deductions produces no record.
            if (Valor_Comissao > 0)
            {
                // The pallet total is stored as received, but its per-installment share
                // (Comissao_Pallet) stays 0 and does not lower the base.
                Stored_Procedure objInsert = new Stored_Procedure("sp_EVRANO_frmComissao_PRIVERIO_Inserir_Comissao");
                objInsert.Adicionar_Parametro("@cdmc_data_liberacao", SqlDbType.DateTime, drRow["Data_Liberacao"]);
                objInsert.Adicionar_Parametro("@cdmc_selo_fkey", SqlDbType.UniqueIdentifier, drRow["tore_selo_fkey"]);
                objInsert.Adicionar_Parametro("@cdmc_sell_fkey", SqlDbType.Char, drRow["selo_sell_fkey"].ToString());
                objInsert.Adicionar_Parametro("@cdmc_remo_fkey", SqlDbType.Char, drRow["remo_pkey"].ToString());
                // The title key is inserted as null, so the new record starts open and can be
                // selected in the grid.
                objInsert.Adicionar_Parametro("@cdmc_topa_fkey", SqlDbType.Char, DBNull.Value);
                objInsert.Adicionar_Parametro("@cdmc_parcelas", SqlDbType.TinyInt, drRow["Numero_Parcelas"]);



                objInsert.Adicionar_Parametro("@cdmc_total_frete", SqlDbType.Money, Frete_Temp);
                objInsert.Adicionar_Parametro("@cdmc_total_icms_st", SqlDbType.Money, drRow["ICMS_ST_Total"]);
                objInsert.Adicionar_Parametro("@cdmc_total_pallet", SqlDbType.Money, drRow["Pallet_Total"]);


                objInsert.Adicionar_Parametro("@cdmc_valor_quitado", SqlDbType.Money, Total_Recebido);
                objInsert.Adicionar_Parametro("@cdmc_frete_parcial", SqlDbType.Money, Comissao_Frete);
                objInsert.Adicionar_Parametro("@cdmc_icms_st_parcial", SqlDbType.Money, Comissao_ICMS_ST);
                objInsert.Adicionar_Parametro("@cdmc_pallet_parcial", SqlDbType.Money, Comissao_Pallet);


                objInsert.Adicionar_Parametro("@cdmc_base_calculo", SqlDbType.Money, Base_Comissao);

                objInsert.Adicionar_Parametro("@cdmc_aliquota", SqlDbType.Decimal, drRow["sell_rate"]);
                objInsert.Adicionar_Parametro("@cdmc_valor", SqlDbType.Money, Valor_Comissao);
                objConexao.Executar_Stored_Procedure(objInsert);
            }
        }

        /// <summary>
        /// Each filter that is not filled is sent as a database null; a missing seller is sent as
        /// an empty string. The returned table replaces the grid's data source, so any current
        /// selection is lost.
        /// </summary>
        private void Atualizar_Grid()
        {
            ConexaoSqlClient objConexao_segura = new ConexaoSqlClient(BriveVan.Util.Logon.String_Conexao);
            // The larger timeout applies to the listing query, which the status message warns may
            // be slow.
            objConexao_segura.CommandTimeout = 120;

            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_frmComissao_PRIVERIO_Exibir_Comissoes");

            BriveVan.Util.Trabalho.Iniciar("Gerando listagem, pode demorar...", true);

            if (evranoPeriodo_Comissao.CALTARIX_Data_Inicial_Preenchida)
            {
                objSP.Adicionar_Parametro("@Data_Liberacao_Inicial", SqlDbType.DateTime, evranoPeriodo_Comissao.CALTARIX_Data_Inicial.ToString());
            }
            else
            {
                objSP.Adicionar_Parametro("@Data_Liberacao_Inicial", SqlDbType.DateTime, DBNull.Value);
            }

            if (evranoPeriodo_Comissao.CALTARIX_Data_Final_Preenchida)
            {
                objSP.Adicionar_Parametro("@Data_Liberacao_Final", SqlDbType.DateTime, evranoPeriodo_Comissao.CALTARIX_Data_Final.ToString());
            }
            else
            {
                objSP.Adicionar_Parametro("@Data_Liberacao_Final", SqlDbType.DateTime, DBNull.Value);
            }


            if (uscFiltro_Vendedor_Consulta.CALTARIX_Vendedor != null)
            {
                objSP.Adicionar_Parametro("@Vendedor", SqlDbType.VarChar, uscFiltro_Vendedor_Consulta.CALTARIX_Vendedor.ID);
            }
            else
            {
                objSP.Adicionar_Parametro("@Vendedor", SqlDbType.VarChar, string.Empty);
            }

            objConexao_segura.Carregar_Stored_Procedure(objSP);
            gridControl_Consulta.DataSource = objSP.Retorno_DataSet.Tables[0];
            objConexao_segura.Fechar();
            objSP = null;
            BriveVan.Util.Trabalho.Descansar();
        }


        /// <summary>
        /// Collects the keys of the selected rows and adds up their Valor_Comissao; the first
        /// selected seller becomes the title description. Example: selected rows of 47.50 and 12.50
        /// produce a title of 60.00. Returns true only after the commit. It returns false when the
        /// user answers No or the total is zero or less.
        /// </summary>
        private bool Gerar_Financeiro()
        {
            List<string> listaComissoes = new List<string>();

            decimal Total_Valor_Comissao = 0;

            string vendedor = string.Empty;

            for (int i = 0; i <= gridView_Consulta.DataRowCount - 1; i++)
            {
                if ((bool)gridView_Consulta.GetRowCellValue(i, "Sel"))
                {
                    string comissao_pkey = gridView_Consulta.GetRowCellValue(i, "cdmc_pkey").ToString();

                    listaComissoes.Add(comissao_pkey);

                    Total_Valor_Comissao = Total_Valor_Comissao + Convert.ToDecimal(gridView_Consulta.GetRowCellValue(i, "Valor_Comissao"));

                    //Pegar o vendedor
                    if (vendedor == string.Empty)
                    {
                        vendedor = gridView_Consulta.GetRowCellValue(i, "Vendedor").ToString().Trim();
                    }
                }
            }


            // The question is asked even when no row is selected; the zero total then makes the
            // method return false.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma geração do título a pagar?") == DialogResult.No)
                return false;

            if (Total_Valor_Comissao > 0)
            {
                ConexaoSqlClient objConexao = new ConexaoSqlClient(BriveVan.Util.Logon.String_Conexao);
                try
                {
                BriveVan.Objetos.clsTitulo_Pagar objTItulo = new BriveVan.Objetos.clsTitulo_Pagar(null, objConexao);
                objTItulo.Auditado = false;

                BriveVan.Objetos.clsConta_Fluxo_Caixa objConta = new BriveVan.Objetos.clsConta_Fluxo_Caixa(null);
                // The account, employee, branch, supplier and movement type all use fixed
                // identifiers, so every title created here shares them.
                objConta.ID = "010010081";
                objTItulo.Conta_Fluxo_Caixa = objConta;

                BriveVan.Objetos.clsFuncionario objFuncionario = new BriveVan.Objetos.clsFuncionario(null);
                objFuncionario.ID = "010010000002";
                objTItulo.Criado_Por_Funcionario = objFuncionario;

                objTItulo.Data_Emissao = DateTime.Now;
                objTItulo.Data_Entrada_Carteira = DateTime.MinValue;
                objTItulo.Data_Exportacao_Registro = DateTime.MinValue;
                objTItulo.Descricao = vendedor;
                objTItulo.Documento = "DOCUMENTO";

                BriveVan.Objetos.clsFilial objFilial = new BriveVan.Objetos.clsFilial(null);
                objFilial.ID = "001";
                objTItulo.Filial = objFilial;

                BriveVan.Objetos.clsFornecedor objFornecedor = new BriveVan.Objetos.clsFornecedor(null);
                objFornecedor.ID = "01000037";
                objTItulo.Fornecedor = objFornecedor;

                objTItulo.Numero_Parcela = 1;
                objTItulo.Observacoes = "Gerado Automaticamente";

                BriveVan.Objetos.clsTipo_Movimento_Financeiro objTipoMov = new BriveVan.Objetos.clsTipo_Movimento_Financeiro(null, objConexao);
                objTipoMov.ID = "010001"; //Dinheiro
                // The movement type is loaded through the connection before the transaction
                // starts.
                objTipoMov.Carregar();
                objTItulo.Tipo_Movimento_Financeiro_Emissao = objTipoMov;

                objTItulo.Valor_Emissao = Total_Valor_Comissao;
                objTItulo.Vencimento_Atual = DateTime.Now;

                // The transaction covers saving the title and every closing update, so these are
                // committed together.
                objConexao.Transacao_Begin();

                objTItulo.Salvar();

                //Fecha comissões

                foreach (string comissao in listaComissoes)
                {
                    SQLEdit SQL = new SQLEdit();
                    // Single quotes in the key are doubled so the key stays inside the SQL string
                    // literal of the WHERE clause.
                    SQL.Edit("PRIVERIO_Comissao", string.Format("WHERE cdmc_pkey = '{0}'", comissao.Replace("'", "''")), SQLEdit.eType.Update);
                    // Writing the new title's key marks the record as closed. After this, the
                    // EditValueChanging handler blocks its checkbox.
                    SQL.Fd("cdmc_topa_fkey", objTItulo.Pkey, SQLEdit.eSQLEdit_DataType.Text);
                    SQL.CreateSQL();
                    objConexao.Executar_Sql(SQL.SQL);
                }

                // The commit comes only after the title and all updates have run; an exception
                // before this point skips it.
                objConexao.Transacao_Commit(false);

                return true;
                }
                finally
                {
                    // A transaction left open by a failure is rolled back before the connection is closed.
                    objConexao.Fechar_e_Rollback();
                }
            }

            // Reached when the total is not positive; in that case no connection is opened.
            return false;
        }
        #endregion
        /// <summary>
        /// Disposes the designer container when it exists, then lets the base form release its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }
        #region Designer I
        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion
    }
}
