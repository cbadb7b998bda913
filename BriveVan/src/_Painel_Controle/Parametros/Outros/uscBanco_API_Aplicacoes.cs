/*
 * Lists the records returned by sp_uscBanco_API_Aplicacoes_Carregar for the branch picked in the
 * filter, opens frmBanco_API_Aplicacao to include or alter one, and flips its GridCol_Ativa flag.
 * The constructor wires the events, then Inicializar_Componentes fills the branch filter and loads
 * the grid. Changing the branch or clicking Atualizar reloads the grid, and each reload ends in
 * Gerenciar_Botoes. Throughout, int.MinValue is the sentinel for "no ID". Each database step opens
 * its own connection and closes it in a finally block.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;

namespace BriveVan._Painel_Controle.Parametros.Outros
{
    public partial class uscBanco_API_Aplicacoes : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Event handlers are attached before Inicializar_Componentes runs, so they are already in
        /// place when the first branch list and grid are loaded.
        /// </summary>
        public uscBanco_API_Aplicacoes()
        {
            InitializeComponent();
            this.Dock = DockStyle.Fill;

            ExtLabelControl.CALTARIX_Estilo_Informativo(this.labelControl_Instrucao, ExtLabelControl.eTipo_Informativo.Alerta, ExtLabelControl.eEstilo_Informativo.Texto_Destacado);
            ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Aplicacoes, new ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false,
                Permitir_Filtrar_Coluna = true
            });

            this.gridView_Aplicacoes.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.GridView_Aplicacoes_RowCellStyle);

            // Keeps the enabled state and the Ativar/Desativar caption in step with whichever row
            // has focus.
            this.gridView_Aplicacoes.FocusedRowChanged += (s, e) => { Gerenciar_Botoes(); };
            // A double-click with no focused data row gives int.MinValue and is ignored. The same
            // check guards the Alterar button.
            this.gridView_Aplicacoes.DoubleClick += (s, e) => { if (ID_Focado() != int.MinValue)
                { Abrir(ID_Focado()); } };
            // Incluir hands the dialog int.MinValue as the ID, the same value the rest of the
            // control uses for "no record".
            this.simpleButton_Incluir.Click += (s, e) => { Abrir(int.MinValue); };
            this.simpleButton_Alterar.Click += (s, e) => { if (ID_Focado() != int.MinValue)
                { Abrir(ID_Focado()); } };
            this.simpleButton_Ativar_Desativar.Click += (s, e) => { Ativar_Desativar(); };
            // Passing int.MinValue makes Atualizar_Grid try to re-focus the row that is focused
            // now.
            this.simpleButton_Atualizar.Click += (s, e) => { Atualizar_Grid(int.MinValue); };

            // Atualizar_Grid sends one Filial.ID to the procedure, so the filter's all-branches
            // option is turned off.
            this.caltarixFiltro_Filial.CALTARIX_Permitir_Opcao_Todos = false;
            this.caltarixFiltro_Filial.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += (s, e) => { Atualizar_Grid(int.MinValue); };

            Inicializar_Componentes();
        }

        /// <summary>
        /// If loading the branch list fails, the error is reported and the grid refresh below still
        /// runs. With no branch selected, that refresh clears the grid and disables the buttons.
        /// </summary>
        private void Inicializar_Componentes()
        {
            CALTARIX.ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                this.caltarixFiltro_Filial.CALTARIX_Carregar(objConexao);
            }
            catch (Exception ex)
            {
                BriveVan.Componentes.CALTARIXErro.caltarixErro objErro = new BriveVan.Componentes.CALTARIXErro.caltarixErro();
                objErro.CALTARIX_Processar_Erro(ex, this);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }

            this.Atualizar_Grid(int.MinValue);
        }

        /// <summary>
        /// Reloads the grid for the current branch and re-focuses the row whose GridCol_ID equals
        /// iID_Selecionado. For example, with ID 7 focused and int.MinValue passed, 7 is read
        /// before the data source is replaced, and the loop then focuses the new row holding 7. If
        /// no row holds that ID, focus is left where the grid puts it.
        /// </summary>
        private void Atualizar_Grid(int iID_Selecionado)
        {
            BriveVan.Objetos.clsFilial objFilial = this.caltarixFiltro_Filial.Filial;

            if (objFilial == null)
            {
                this.gridControl_Aplicacoes.DataSource = null;
                this.Gerenciar_Botoes();
                return;
            }

            // The focused ID must be read here, before DataSource is replaced and the old row
            // handles stop meaning anything.
            if (iID_Selecionado == int.MinValue)
            {
                iID_Selecionado = this.ID_Focado();
            }

            CALTARIX.ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                CALTARIX.Stored_Procedure objStored_Procedure = new CALTARIX.Stored_Procedure("sp_uscBanco_API_Aplicacoes_Carregar");
                objStored_Procedure.Adicionar_Parametro("@site_site", SqlDbType.Char, objFilial.ID, false);

                objConexao.Carregar_Stored_Procedure(objStored_Procedure);
                // Only the first result set of the procedure is bound.
                this.gridControl_Aplicacoes.DataSource = objStored_Procedure.Retorno_DataSet.Tables[0];

                if (iID_Selecionado != int.MinValue)
                {
                    // This is a linear scan over row handles 0 to RowCount - 1, stopping at the
                    // first match.
                    for (int i = 0; i < this.gridView_Aplicacoes.RowCount; i++)
                    {
                        if (Convert.ToInt32(this.gridView_Aplicacoes.GetRowCellValue(i, "GridCol_ID")) == iID_Selecionado)
                        {
                            this.gridView_Aplicacoes.FocusedRowHandle = i;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                BriveVan.Componentes.CALTARIXErro.caltarixErro objErro = new BriveVan.Componentes.CALTARIXErro.caltarixErro();
                objErro.CALTARIX_Processar_Erro(ex, this);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
                // Runs even after an error, so the buttons match whatever the grid now shows.
                this.Gerenciar_Botoes();
            }
        }

        /// <summary>
        /// Returns int.MinValue when no row is focused (a negative handle) or when the ID cell is
        /// null or DBNull. Otherwise it returns the cell converted to int.
        /// </summary>
        private int ID_Focado()
        {
            if (this.gridView_Aplicacoes.FocusedRowHandle < 0)
            {
                return int.MinValue;
            }

            object objID = this.gridView_Aplicacoes.GetFocusedRowCellValue("GridCol_ID");
            if (objID == null || objID == DBNull.Value)
            {
                return int.MinValue;
            }

            return Convert.ToInt32(objID);
        }

        /// <summary>
        /// Incluir only needs a branch. Alterar and Ativar/Desativar need a focused ID. The caption
        /// is changed only when a row is selected; otherwise it keeps its last text.
        /// </summary>
        private void Gerenciar_Botoes()
        {
            bool bTem_Filial = this.caltarixFiltro_Filial.Filial != null;
            bool bTem_Selecao = this.ID_Focado() != int.MinValue;

            this.simpleButton_Incluir.Enabled = bTem_Filial;
            this.simpleButton_Alterar.Enabled = bTem_Selecao;
            this.simpleButton_Ativar_Desativar.Enabled = bTem_Selecao;

            if (bTem_Selecao)
            {
                bool bAtiva = Convert.ToBoolean(this.gridView_Aplicacoes.GetFocusedRowCellValue("GridCol_Ativa"));
                this.simpleButton_Ativar_Desativar.Text = bAtiva ? "Desativar" : "Ativar";
            }
        }

        /// <summary>
        /// Does nothing without a branch. After OK, the grid is reloaded and focus goes to the ID
        /// the dialog reports, so a newly included record ends up focused.
        /// </summary>
        private void Abrir(int iID)
        {
            BriveVan.Objetos.clsFilial objFilial = this.caltarixFiltro_Filial.Filial;

            if (objFilial == null)
            {
                return;
            }

            using (frmBanco_API_Aplicacao frmBanco_API_Aplicacao = new frmBanco_API_Aplicacao(objFilial.ID, iID))
            {
                if (frmBanco_API_Aplicacao.ShowDialog(this) == DialogResult.OK)
                {
                    this.Atualizar_Grid(frmBanco_API_Aplicacao.ID);
                }
            }
        }

        /// <summary>
        /// Flips the active flag of the focused record after a yes/no confirmation. The record is
        /// loaded fresh from the database and saved through Gravar_Aplicacao, which returns an
        /// Exception or null. Any error is shown only after the connection is closed and the busy
        /// state ended. The grid is then reloaded on the same ID whether or not the save worked.
        /// Answering No leaves everything untouched.
        /// </summary>
        private void Ativar_Desativar()
        {
            int iID = this.ID_Focado();
            if (iID == int.MinValue)
            {
                return;
            }

            // The new state is the opposite of the value shown in the grid, not of the freshly
            // loaded record.
            bool bNova_Situacao = !Convert.ToBoolean(this.gridView_Aplicacoes.GetFocusedRowCellValue("GridCol_Ativa"));

            string strPergunta = bNova_Situacao == true ? "Ativar esta aplicação? Os produtos dela voltam a usar estas credenciais." : "Desativar esta aplicação? Os produtos dela deixam de funcionar por API até outra aplicação ativa atendê-los.";
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(strPergunta) == DialogResult.No)
            {
                return;
            }

            Exception objErro = null;
            CALTARIX.ConexaoSqlClient objConexao = null;

            try
            {
                // Util.Trabalho.Iniciar is paired with Descansar in the finally block, so the busy
                // state ends even when loading or saving throws.
                Util.Trabalho.Iniciar(true);

                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                BriveVan.Objetos.clsBanco_API_Aplicacao objBanco_API_Aplicacao = new BriveVan.Objetos.clsBanco_API_Aplicacao(Util.Sessao.Sessao_Atual, objConexao);
                objBanco_API_Aplicacao.ID = iID;

                // If the record is no longer found, an informative exception is queued. The
                // refresh at the end then drops the row from the grid.
                if (!objBanco_API_Aplicacao.Carregar())
                {
                    objErro = new CALTARIX.Exceptions.MensagemInformativa_Exception("A aplicação não existe mais. A lista foi atualizada.");
                }
                else
                {
                    objBanco_API_Aplicacao.Ativa = bNova_Situacao;
                    objErro = BriveVan.Negocios.Integracao.Bancos.Configuracao_API.Gravar_Aplicacao(objBanco_API_Aplicacao, null, this.Name, objConexao);
                }
            }
            catch (Exception ex)
            {
                objErro = ex;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
                Util.Trabalho.Descansar();
            }

            if (objErro != null)
            {
                Util.Erros.Processar_Erro(objErro, null);
            }

            this.Atualizar_Grid(iID);
        }

        /// <summary>
        /// Draws the text of rows whose GridCol_Ativa is false in the skin's disabled colour.
        /// Negative row handles hold no data row, so they are skipped before the cell value is
        /// read.
        /// </summary>
        private void GridView_Aplicacoes_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            if (e.RowHandle < 0)
            {
                return;
            }

            bool bAtiva = Convert.ToBoolean(((DevExpress.XtraGrid.Views.Grid.GridView)sender).GetRowCellValue(e.RowHandle, "GridCol_Ativa"));

            if (bAtiva == false)
            {
                e.Appearance.ForeColor = DevExpress.LookAndFeel.DXSkinColors.ForeColors.DisabledText;
            }
        }
    }
}
