/*
 * Lets the user pick one branch, see whether it has a digital certificate in use, and edit its
 * Banco do Brasil accounts in a grid, with buttons to test the connection, open a test batch and
 * open a call log. The constructor wires the events, then fills the branch picker and loads the
 * current branch. Each branch change runs a stored procedure whose first table gives the
 * certificate message and whose second table feeds the grid. Each committed cell edit saves that
 * whole row at once. The myCarregando flag keeps the load from triggering those saves.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout.Utils;
using System.Threading.Tasks;

namespace BriveVan._Painel_Controle.Parametros.Outros
{
    public partial class uscBanco_Brasil : XtraUserControl
    {
        /// <summary>
        /// True while Carregar_Filial rebinds the grid, so GridView_Contas_CellValueChanged ignores
        /// value changes that are not user edits.
        /// </summary>
        private Boolean myCarregando;

        public uscBanco_Brasil()
        {
            InitializeComponent();

            this.Dock = DockStyle.Fill;

            labelControl_Instrucao.CALTARIX_Estilo_Informativo(ExtLabelControl.eTipo_Informativo.Critico);
            labelControl_Certificado_OK.CALTARIX_Estilo_Informativo(ExtLabelControl.eTipo_Informativo.Critico, ExtLabelControl.eEstilo_Informativo.Texto_Destacado);
            labelControl_Certificado_Falta.CALTARIX_Estilo_Informativo(ExtLabelControl.eTipo_Informativo.Alerta);
            labelControl_Aplicacoes.CALTARIX_Estilo_Informativo(ExtLabelControl.eTipo_Informativo.Critico, ExtLabelControl.eEstilo_Informativo.Texto_Destacado);

            // Testar_Conexao is async void, so the click handler returns right away while the test
            // keeps running.
            simpleButton_Testar_Conexao.Click += (s, e) => { Testar_Conexao(); };
            simpleButton_Lote_Teste.Click += (s, e) =>
            {
                // The branch is read when the button is clicked; with no branch selected the click
                // does nothing.
                Objetos.clsFilial oFilial = caltarixFiltro_Filial.Filial;
                if (oFilial == null) { return; }
                using (frmBanco_Brasil_Lote_Teste frm = new frmBanco_Brasil_Lote_Teste(oFilial.ID, oFilial.ID))
                {
                    frm.ShowDialog(this);
                }
            };
            simpleButton_Registro_Chamadas.Click += (s, e) =>
            {
                Objetos.clsFilial oFilial = caltarixFiltro_Filial.Filial;
                if (oFilial == null) { return; }
                using (frmBanco_API_Chamadas frm = new frmBanco_API_Chamadas(oFilial.ID))
                {
                    frm.ShowDialog(this);
                }
            };

            gridView_Contas.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos
                                            {
                                                Editavel = DefaultBoolean.True,
                                                Quebrar_Linha_Header = DefaultBoolean.True,
                                                Quebrar_Linha_Row = false,
                                                Exibir_Auto_Filtro = DefaultBoolean.False,
                                                Exibir_Indicador_Registro = DefaultBoolean.False,
                                                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                                                Exibir_Linhas_Verticais = DefaultBoolean.False,
                                                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                                                Exibir_Rodape = DefaultBoolean.False,
                                                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                                                Exibir_Checkbox_Selecao = false,
                                                Exibir_Foco_Na_Selecao = false,
                                                Exibir_Painel_Busca = false,
                                                Permitir_Filtrar_Coluna = false
                                            });
            // Passes these four fields as the editable ones; key, agency, account and holder are
            // not listed.
            gridView_Contas.CALTARIX_Definir_Campos_Editaveis(new String[] { "GridCol_Contrato", "GridCol_Usa_Pagamento", "GridCol_Modo_Envio", "GridCol_Usa_Extrato" });
            // For the two checkbox columns and the send-mode combo, posting the editor on every
            // change commits the value at once. CellValueChanged then saves it without the user
            // leaving the cell. Contract text is left out, so it commits only when its editor
            // closes.
            gridView_Contas.CellValueChanging += (s, e) =>
            {
                if (e.Column.FieldName == "GridCol_Usa_Pagamento" || e.Column.FieldName == "GridCol_Usa_Extrato" || e.Column.FieldName == "GridCol_Modo_Envio")
                {
                    ((GridView)s).PostEditor();
                }
            };
            gridView_Contas.CellValueChanged += new CellValueChangedEventHandler(this.GridView_Contas_CellValueChanged);

            // Turns off the "all" option so a single branch is always what gets loaded and saved.
            caltarixFiltro_Filial.CALTARIX_Permitir_Opcao_Todos = false;
            caltarixFiltro_Filial.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += (s, e) => { Carregar_Filial(); };

            Inicializar_Componentes();
        }

        /// <summary>
        /// Uses a connection only to fill the branch picker and closes it in finally.
        /// Carregar_Filial runs even if that load failed, which disables the credential group and
        /// the grid when no branch is selected.
        /// </summary>
        private void Inicializar_Componentes()
        {
            ConexaoSqlClient pmp_Conexao = null;
            try
            {
                pmp_Conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                caltarixFiltro_Filial.CALTARIX_Carregar(pmp_Conexao);
            }
            catch (Exception ex)
            {
                BriveVan.Componentes.CALTARIXErro.caltarixErro CALTARIXErro = new BriveVan.Componentes.CALTARIXErro.caltarixErro();
                CALTARIXErro.CALTARIX_Processar_Erro(ex, this);
            }
            finally
            {
                if (pmp_Conexao != null && pmp_Conexao.Estado_Conexao == ConnectionState.Open)
                {
                    pmp_Conexao.Fechar();
                }
            }

            Carregar_Filial();
        }

        /// <summary>
        /// Enables or disables the branch-dependent controls, then reloads certificate and
        /// accounts. A return inside try still runs finally, so the flag is reset and any open
        /// connection is closed on every path.
        /// </summary>
        private void Carregar_Filial()
        {
            Objetos.clsFilial oFilial = caltarixFiltro_Filial.Filial;
            Boolean bTemFilial = oFilial != null;

            layoutControlGroup_Credencial.Enabled = bTemFilial;
            gridControl_Contas.Enabled = bTemFilial;

            // Set before the grid's DataSource changes so the save handler skips the rebind.
            myCarregando = true;
            ConexaoSqlClient pmp_Conexao = null;
            try
            {
                if (!bTemFilial)
                {
                    // With no branch, the grid is cleared and both certificate messages are
                    // hidden.
                    gridControl_Contas.DataSource = null;
                    layoutControlItem_Certificado_OK.Visibility = LayoutVisibility.Never;
                    layoutControlItem_Certificado_Falta.Visibility = LayoutVisibility.Never;
                    return;
                }

                pmp_Conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                Stored_Procedure pmp_SP = new Stored_Procedure("sp_uscBanco_API_Carregar");
                pmp_SP.Adicionar_Parametro("@site_site", SqlDbType.Char, oFilial.ID, false);
                pmp_SP.Adicionar_Parametro("@banco", SqlDbType.Char, "001", false);
                pmp_Conexao.Carregar_Stored_Procedure(pmp_SP);

                // Table 0 must have at least one row. If it has none, the indexer throws and the
                // error goes to the catch below.
                DataRow dr = pmp_SP.Retorno_DataSet.Tables[0].Rows[0];
                Exibir_Certificado(dr);

                // Table 1's columns must match the GridCol_ field names set on the grid columns.
                gridControl_Contas.DataSource = pmp_SP.Retorno_DataSet.Tables[1];
            }
            catch (Exception ex)
            {
                BriveVan.Componentes.CALTARIXErro.caltarixErro CALTARIXErro = new BriveVan.Componentes.CALTARIXErro.caltarixErro();
                CALTARIXErro.CALTARIX_Processar_Erro(ex, this);
            }
            finally
            {
                if (pmp_Conexao != null && pmp_Conexao.Estado_Conexao == ConnectionState.Open)
                {
                    pmp_Conexao.Fechar();
                }
                myCarregando = false;
            }
        }

        /// <summary>
        /// Chooses between the two certificate labels using whether Certificado_ID is DBNull. Only
        /// one of them is visible at a time.
        /// </summary>
        private void Exibir_Certificado(DataRow dr)
        {
            String sFilial_CNPJ = dr["CNPJ_Filial"].ToString();
            if (dr["Certificado_ID"] == DBNull.Value)
            {
                labelControl_Certificado_Falta.Text = $"A filial (CNPJ {sFilial_CNPJ}) não tem certificado digital em uso. Sem ele as APIs do Banco do Brasil não conectam. Inclua o certificado A1 com este CNPJ em Parâmetros > Geral > Certificados Digitais.";
                layoutControlItem_Certificado_OK.Visibility = LayoutVisibility.Never;
                layoutControlItem_Certificado_Falta.Visibility = LayoutVisibility.Always;
            }
            else
            {
                // Validade_Fim is converted to a date and shown as day/month/four-digit year.
                labelControl_Certificado_OK.Text = $"Certificado em uso: {dr["Titular"]} (CNPJ {sFilial_CNPJ}), válido até {Convert.ToDateTime(dr["Validade_Fim"]):dd/MM/yyyy}.";
                layoutControlItem_Certificado_OK.Visibility = LayoutVisibility.Always;
                layoutControlItem_Certificado_Falta.Visibility = LayoutVisibility.Never;
            }
        }

        /// <summary>
        /// Runs the connection test on a worker thread so the UI stays responsive. The button stays
        /// disabled until the test ends, so a second test cannot start meanwhile.
        /// </summary>
        private async void Testar_Conexao()
        {
            Objetos.clsFilial oFilial = caltarixFiltro_Filial.Filial;
            if (oFilial == null) { return; }
            // The ID is copied to a local so the background lambda does not read the picker
            // control from another thread.
            String sFilial_ID = oFilial.ID;

            Boolean bSucesso = false;
            String sRelatorio = String.Empty;
            Exception ex_Erro = null;

            simpleButton_Testar_Conexao.Enabled = false;
            try
            {
                Util.Trabalho.Iniciar(true);
                // Testar returns an Exception instead of throwing. A thrown one is caught below
                // and stored in the same variable, so one check covers both paths. bSucesso and
                // sRelatorio are set inside the task and read after the await.
                ex_Erro = await Task.Run(() =>
                {
                    return Negocios.Integracao.BancoBrasil.Conexao.Testar(sFilial_ID, out bSucesso, out sRelatorio, null);
                });
            }
            catch (Exception ex)
            {
                ex_Erro = ex;
            }
            finally
            {
                // The Iniciar/Descansar pair and the button re-enable sit in finally so they run
                // even when the test throws.
                Util.Trabalho.Descansar();
                simpleButton_Testar_Conexao.Enabled = true;
            }

            // An error takes priority over the success flag; otherwise sRelatorio is shown as
            // information or as a warning.
            if (ex_Erro != null)
            {
                Util.Erros.Processar_Erro(ex_Erro);
            }
            else if (bSucesso)
            {
                Util.Mensagem.Exibir_Informacao_Longa($"Conexão com o Banco do Brasil funcionando.{Environment.NewLine}{Environment.NewLine}{sRelatorio}");
            }
            else
            {
                Util.Mensagem.Exibir_Aviso_Longo($"A conexão com o Banco do Brasil falhou em alguma etapa.{Environment.NewLine}{Environment.NewLine}{sRelatorio}");
            }
        }

        /// <summary>
        /// Saves the edited row's contract, payment flag, statement flag and send mode under its
        /// Conta_ID. It runs on each committed cell change.
        /// </summary>
        private void GridView_Contas_CellValueChanged(Object sender, CellValueChangedEventArgs e)
        {
            // Negative row handles are not data rows, and changes during a load are not user
            // edits.
            if (myCarregando || e.RowHandle < 0) { return; }

            GridView pmp_View = (GridView)sender;
            Exception ex_Erro = null;
            try
            {
                Util.Trabalho.Iniciar(true);
                // A null Conta_ID, or a DBNull flag passed to Convert.ToBoolean, throws here and
                // ends in the catch. Convert.ToString turns DBNull into an empty string.
                ex_Erro = Negocios.Integracao.Bancos.Configuracao_API.Gravar_Conta(pmp_View.GetRowCellValue(e.RowHandle, "GridCol_Conta_ID").ToString(),
                                                                                   Convert.ToString(pmp_View.GetRowCellValue(e.RowHandle, "GridCol_Contrato")),
                                                                                   Convert.ToBoolean(pmp_View.GetRowCellValue(e.RowHandle, "GridCol_Usa_Pagamento")),
                                                                                   Convert.ToBoolean(pmp_View.GetRowCellValue(e.RowHandle, "GridCol_Usa_Extrato")),
                                                                                   Convert.ToString(pmp_View.GetRowCellValue(e.RowHandle, "GridCol_Modo_Envio")),
                                                                                   null);
            }
            catch (Exception ex)
            {
                ex_Erro = ex;
            }
            finally
            {
                Util.Trabalho.Descansar();
            }

            if (ex_Erro != null)
            {
                Util.Erros.Processar_Erro(ex_Erro);
                // After a failed save, the branch is reloaded so the grid shows the stored values
                // again. BeginInvoke defers this until the current grid event has finished.
                BeginInvoke(new Action(Carregar_Filial));
            }
        }
    }
}
