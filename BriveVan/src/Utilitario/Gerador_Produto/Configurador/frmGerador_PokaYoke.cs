/*
 * Shows the poka-yoke rules of one product generator model in a read-only grid, loaded from a
 * stored procedure filtered by the model id. The form also lets the user add, edit, delete,
 * inactivate and reactivate rules, and open two interception procedures for editing. The
 * constructor stores the id, adjusts the UI and wires the ribbon and grid events; the first load
 * happens when the form is shown. Every reload ends in Gerenciar_Ribbon, which syncs the buttons
 * with the focused row. Delete and inactivation write the change and an audit event in one
 * transaction, then reload the grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Utilitario.Gerador_Produto.Configurador
{
    /// <summary>
    /// Gestao das regras de Poka-Yoke de um Gerador de Produto.
    ///
    /// Cada regra e listada no grid como uma frase, na coluna "Regra".
    /// </summary>
    public partial class frmGerador_PokaYoke : XtraForm
    {
        /// <summary>
        /// Procedure name opened by the "T-SQL: Listar Opções" button; it is passed unchanged to
        /// Editar_Procedure.
        /// </summary>
        private const string mySP_Interceptacao_Opcoes = "SP_INTERCEPTACAO_FLUXO_GERADOR_PRODUTO_ATRIBUTOS_POKA_YOKE";
        /// <summary>
        /// Procedure name opened by the "T-SQL: Digitar Número" button, handled the same way as the
        /// one above.
        /// </summary>
        private const string mySP_Interceptacao_Numero = "SP_INTERCEPTACAO_FLUXO_GERADOR_PRODUTO_ATRIBUTOS_VALORES_POKA_YOKE";
        private int myGerad_id = int.MinValue;

        /// <param name="gerad_id">ID do modelo do produto (gerad_id)</param>
        public frmGerador_PokaYoke(int gerad_id)
        {
            // Assigned before the event wiring below, so every handler sees the model id.
            this.myGerad_id = gerad_id;
            InitializeComponent();
            // Must run after InitializeComponent, because it reads svgImageCollection and
            // gridView_Regras, which are created there.
            Inicializar_Componentes();

            // Loading is deferred to Shown, so the constructor does no database access and any
            // load error is reported with the form already visible.
            this.Shown += (s, e) => this.Atualizar_Grid();

            this.barButtonItem_Atualizar.ItemClick += (s, e) => this.Atualizar_Grid();
            this.barButtonItem_Imprimir.ItemClick += (s, e) => this.gridControl_Regras.ShowRibbonPrintPreview();
            this.barButtonItem_Add.ItemClick       += (s, e) => this.Adicionar();
            this.barButtonItem_Condicoes.ItemClick += (s, e) => this.Editar();
            this.barButtonItem_Excluir.ItemClick   += (s, e) => this.Excluir();
            this.barButtonItem_Inativar.ItemClick  += (s, e) => this.Alternar_Inativacao();

            this.barButtonItem_SP_Opcoes.ItemClick += (s, e) => this.Editar_Procedure(mySP_Interceptacao_Opcoes);
            this.barButtonItem_SP_Numero.ItemClick += (s, e) => this.Editar_Procedure(mySP_Interceptacao_Numero);

            // Double-click goes through the same Editar path as the ribbon button, so the
            // empty-row guard and the permission check apply to both.
            this.gridView_Regras.DoubleClick      += (s, e) => this.Editar();
            // Keeps the enabled state and the Inativar caption and icon in step with whichever row
            // gains focus.
            this.gridView_Regras.FocusedRowChanged += (s, e) => this.Gerenciar_Ribbon();

            // RowCellStyle colours only the phrase cell, while the RowStyle handler below strikes
            // out the whole row; both read values from the bound row.
            this.gridView_Regras.RowCellStyle += new RowCellStyleEventHandler(this.GridView_Regras_RowCellStyle);

            // Regra inativada fica riscada no grid.
            this.gridView_Regras.RowStyle += (s, e) =>
            {
                // Esta_Inativada returns false for negative handles, so only data rows with an
                // inactivation date are struck out.
                if (this.Esta_Inativada(e.RowHandle))
                    e.Appearance.FontStyleDelta = FontStyle.Strikeout;
            };
        }

        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16(false);

            // Grid behaviour is gathered in one settings object and applied in a single call.
            // Editavel False keeps the grid read-only, together with AllowEdit false on each
            // column.
            var regras = new ExtGridView.GridView_Atributos
            {
                Editavel                           = DefaultBoolean.False,
                Quebrar_Linha_Header               = DefaultBoolean.True,
                Quebrar_Linha_Row                  = true,
                Exibir_Auto_Filtro                 = DefaultBoolean.True,
                Exibir_Indicador_Registro          = DefaultBoolean.False,
                Exibir_Linhas_Horizontais          = DefaultBoolean.True,
                Exibir_Linhas_Verticais            = DefaultBoolean.False,
                Exibir_Linhas_Zebradas             = DefaultBoolean.True,
                Exibir_Rodape                      = DefaultBoolean.True,
                Exibir_Painel_Agrupamento          = DefaultBoolean.False,
                Exibir_Checkbox_Selecao            = false,
                Exibir_Foco_Na_Selecao             = true,
                Exibir_Painel_Busca                = true,
                Permitir_Filtrar_Coluna            = true,
            };

            this.gridView_Regras.CALTARIX_Ajustar_UI(regras);

            // Icones do evento Inativar
            this.barButtonItem_Inativar.ImageOptions.SvgImage = this.svgImageCollection["vermelho"];

            // Icones da informacao dos atributos
            this.barButtonItem_SP_Opcoes.ImageOptions.SvgImage = this.svgImageCollection["editdatasource"];
            // These icons stay fixed. The Inativar icon set just above is later swapped between
            // "vermelho" and "verde" by Gerenciar_Ribbon.
            this.barButtonItem_SP_Numero.ImageOptions.SvgImage = this.svgImageCollection["functionsinformation"];

            // Como chegamos aqui para a primeira vez, o ribbon precisa ser desabilitado dos itens necessarios.
            this.Gerenciar_Ribbon();
        }

        /// <summary>
        /// Habilita ou desabilita os itens do ribbon logo depois que o registro da grid for selecionado.
        /// Caso o grid esteja vazio, desabilitar os itens necessarios.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            // FocusedRowHandle is negative when the grid is empty or no data row is focused; data
            // row handles start at 0.
            bool bHa_Registro = this.gridView_Regras.FocusedRowHandle >= 0;

            this.barButtonItem_Condicoes.Enabled = bHa_Registro;
            this.barButtonItem_Excluir.Enabled   = bHa_Registro;
            this.barButtonItem_Inativar.Enabled  = bHa_Registro;

            // Reached with no row, the else branch runs, so an empty grid shows a disabled
            // "Inativar" with the red icon.
            if (bHa_Registro && this.Esta_Inativada(this.gridView_Regras.FocusedRowHandle))
            {
                this.barButtonItem_Inativar.Caption = "Reativar";
                this.barButtonItem_Inativar.ImageOptions.SvgImage = this.svgImageCollection["verde"];
            }
            else
            {
                this.barButtonItem_Inativar.Caption = "Inativar";
                this.barButtonItem_Inativar.ImageOptions.SvgImage = this.svgImageCollection["vermelho"];
            }
        }

        /// <summary>
        /// Busca as regras de poka-yoke deste modelo do produto, e exibe-as no grid.
        /// </summary>
        private void Atualizar_Grid()
        {
            // int.MinValue is the sentinel meaning no rule needs to be refocused after the reload.
            Atualizar_Grid(int.MinValue);
        }

        /// <summary>
        /// Rebinds the grid to the first result table. When iGrpkr_id is given, it scans handles 0
        /// to RowCount-1 and focuses the first row whose grpkr_id matches. If no row matches, for
        /// example because a filter hides it, the focus stays wherever the grid placed it.
        /// </summary>
        private void Atualizar_Grid(int iGrpkr_id)
        {
            ConexaoSqlClient oConexao = null;

            try
            {
                oConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                var myStored_Procedeure = new Stored_Procedure("sp_clsGerador_Produto_PokaYoke_Regra_Listar_Frases");
                myStored_Procedeure.Adicionar_Parametro("@gerad_id", SqlDbType.Int, this.myGerad_id, false);

                oConexao.Carregar_Stored_Procedure(myStored_Procedeure);
                // Rebinding replaces the whole data set, so the earlier focus is not kept unless
                // the loop below restores it.
                this.gridControl_Regras.DataSource = myStored_Procedeure.Retorno_DataSet.Tables[0];

                // Quem chama pode ter acabado de gravar a regra, e faz questao que ela apareca focada.
                if (iGrpkr_id != int.MinValue)
                {
                    for (int i = 0; i < this.gridView_Regras.RowCount; i++)
                    {
                        // Example: after editing rule 12, the row whose grpkr_id is 12 gets focus,
                        // which raises FocusedRowChanged and refreshes the ribbon.
                        if (Convert.ToInt32(this.gridView_Regras.GetRowCellValue(i, "grpkr_id")) == iGrpkr_id)
                        {
                            this.gridView_Regras.FocusedRowHandle = i;
                            break;
                        }
                    }
                }
            }
            catch (Exception exErro)
            {
                // The error is reported and not rethrown. If it happens before the rebinding, the
                // grid keeps its earlier data.
                Util.Erros.Processar_Erro(exErro);
            }
            finally
            {
                // The connection is closed only if it actually reached the open state.
                if (oConexao != null
                 && oConexao.Estado_Conexao == ConnectionState.Open)
                    { oConexao.Fechar(); }
            }

            // Runs after both success and failure, so the buttons always reflect the grid as it
            // now stands.
            this.Gerenciar_Ribbon();
        }

        /// <summary>
        /// A frase da regra aparece em vermelho quando a regra nao tem nenhum atributo nas
        /// condicoes.
        /// </summary>
        private void GridView_Regras_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            if (e.Column.FieldName != "regra_frase")
                return;

            // Contar_Atributos also returns 0 when regra_qtde_atributos is null or missing, so
            // those phrases turn Firebrick too.
            if (this.Contar_Atributos(e.RowHandle) == 0)
                e.Appearance.ForeColor = Color.Firebrick;
        }

        /// <summary>
        /// Adiciona uma nova regra.
        /// </summary>
        private void Adicionar()
        {
            var oRestricoes = new _Util.Seguranca.clsRestricoes();
            oRestricoes.Adicionar(_Util.Seguranca.clsRestricoes.eTipo_Informativo.Permissao_Para_Criacao, "DRTV_GERADOR_MANTER_POKAYOKE");
            // If the creation permission is refused, the method returns without opening the
            // dialog.
            if (!oRestricoes.Validar(string.Empty, string.Empty, this.GetType().FullName + ".Adicionar()", "", null))
                return;

            // int.MinValue is passed as the rule id, the same sentinel this form uses for "no
            // rule".
            var frmgerador_pokayoke_regra = new frmGerador_PokaYoke_Regra(myGerad_id, int.MinValue);
            if (frmgerador_pokayoke_regra.ShowDialog() != DialogResult.OK)
                return;

            // The dialog's ID after OK is used to focus the newly saved rule in the reloaded grid.
            this.Atualizar_Grid(frmgerador_pokayoke_regra.ID);
        }

        /// <summary>
        /// Edita a regra selecionada.
        /// </summary>
        private void Editar()
        {
            // Guard needed because a double-click can arrive with no data row focused, bypassing
            // the disabled ribbon button.
            if (this.gridView_Regras.FocusedRowHandle < 0)
                return;

            var oRestricoes = new _Util.Seguranca.clsRestricoes();
            oRestricoes.Adicionar(_Util.Seguranca.clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, "DRTV_GERADOR_MANTER_POKAYOKE");
            if (!oRestricoes.Validar(string.Empty, string.Empty, this.GetType().FullName + ".Editar()", "", null))
                return;

            // The id is read before the dialog opens and reused for the reload, so the edited rule
            // stays focused.
            int iGrpkr_id = Convert.ToInt32(this.gridView_Regras.GetFocusedRowCellValue("grpkr_id"));

            var frmgerador_pokayoke_regras = new frmGerador_PokaYoke_Regra(myGerad_id, iGrpkr_id);
            if (frmgerador_pokayoke_regras.ShowDialog() != DialogResult.OK)
                return;

            this.Atualizar_Grid(iGrpkr_id);
        }

        /// <summary>
        /// Exclui a regra selecionada.
        /// </summary>
        private void Excluir()
        {
            if (this.gridView_Regras.FocusedRowHandle < 0)
                return;

            var oRestricoes = new _Util.Seguranca.clsRestricoes();
            oRestricoes.Adicionar(_Util.Seguranca.clsRestricoes.eTipo_Informativo.Permissao_Para_Exclusao, "DRTV_GERADOR_MANTER_POKAYOKE");
            if (!oRestricoes.Validar(string.Empty, string.Empty, this.GetType().FullName + ".Excluir()", "", null))
                return;

            // Confirmar exclusao junto ao usuario
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Exclusao(this) != DialogResult.Yes)
                return;

            // Values are captured from the grid before the row is deleted; the audit event below
            // records them exactly as they were displayed.
            int    iGrpkr_id   = Convert.ToInt32(this.gridView_Regras.GetFocusedRowCellValue("grpkr_id"));
            string sRegra_frase = Convert.ToString(this.gridView_Regras.GetFocusedRowCellValue("regra_frase"));
            string sGratr_nome  = Convert.ToString(this.gridView_Regras.GetFocusedRowCellValue("gratr_nome")).Trim();

            ConexaoSqlClient oConexao      = null;
            bool             bTransacao_On = false;

            try
            {
                // Busy indicator. On failure Descansar is called in catch and again in finally.
                Util.Trabalho.Iniciar(true);

                oConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                var regra = new Objetos.Gerador.clsGerador_Produto_PokaYoke_Regra(Util.Sessao.Sessao_Atual, oConexao) { ID = iGrpkr_id };

                // bTransacao_On tells the catch block whether a rollback is needed; it is set only
                // once the transaction has begun.
                oConexao.Transacao_Begin(); bTransacao_On = true;
                // The delete and the audit event share one transaction: if Registrar_Evento
                // throws, the deletion is rolled back as well.
                regra.Excluir();

                // O evento registra a frase da regra como estava no grid.
                Util.Seguranca.Registrar_Evento(oConexao, BriveVan.Objetos.Eventos.eEventos.Gerador_PokaYoke_Regra_Excluida
                                              , this.GetType().FullName + ".Excluir()"
                                              , sGratr_nome, Convert.ToString(iGrpkr_id)
                                              , "Exclusão de regra de Poka-Yoke: " + sRegra_frase, null
                                              , new KeyValuePair<string, string>("gerad_id", Convert.ToString(this.myGerad_id))
                                              , new KeyValuePair<string, string>("grpkr_id", Convert.ToString(iGrpkr_id))
                                              , new KeyValuePair<string, string>("regra",    sRegra_frase));
                // The flag is cleared right after the commit, so a later exception does not try to
                // roll back committed work.
                oConexao.Transacao_Commit(false); bTransacao_On = false;
            }
            catch (Exception exErro)
            {
                if (oConexao != null
                 && oConexao.Estado_Conexao == ConnectionState.Open)
                {
                    // Rolls back repeatedly while Contar_Transacoes is positive, unwinding every
                    // open transaction level on this connection.
                    if (bTransacao_On)
                        { while (oConexao.Contador_Transacoes > 0) { oConexao.Transacao_Rollback(); } }
                }

                Util.Trabalho.Descansar();

                this.Exibir_Erro(exErro);
                // Returning skips the reload below; the finally block still closes the connection.
                return;
            }
            finally
            {
                if (oConexao != null
                 && oConexao.Estado_Conexao == ConnectionState.Open)
                    { oConexao.Fechar(); }

                Util.Trabalho.Descansar();
            }

            // Reloaded without an id, because the deleted rule no longer exists to be focused.
            this.Atualizar_Grid();
        }

        /// <summary>
        /// Inativa ou reativa a regra selecionada. Regra inativada deixa de ser aplicada no
        /// assistente, mas a configuracao dela e preservada.
        /// </summary>
        private void Alternar_Inativacao()
        {
            if (this.gridView_Regras.FocusedRowHandle < 0)
                return;

            var oRestricoes = new _Util.Seguranca.clsRestricoes();
            oRestricoes.Adicionar(_Util.Seguranca.clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, "DRTV_GERADOR_MANTER_POKAYOKE");
            if (!oRestricoes.Validar(string.Empty, string.Empty, this.GetType().FullName + ".Alternar_Inativacao()", "", null))
                return;

            int    iGrpkr_id   = Convert.ToInt32(this.gridView_Regras.GetFocusedRowCellValue("grpkr_id"));
            // The state shown in the grid decides the new state, the prompt and the event type.
            // Example: a row with a date gives true, so Alterar_Inativacao(false) runs and
            // Regra_Reativada is logged.
            bool   bInativada  = this.Esta_Inativada(this.gridView_Regras.FocusedRowHandle);
            string sGratr_nome = Convert.ToString(this.gridView_Regras.GetFocusedRowCellValue("gratr_nome")).Trim();
            string sRegra_frase= Convert.ToString(this.gridView_Regras.GetFocusedRowCellValue("regra_frase"));

            string sPergunta;

            if (bInativada)
                sPergunta = string.Format("Deseja reativar a regra nº {0}, voltando a aplicá-la no assistente?\r\n\r\n{1}", iGrpkr_id, sRegra_frase);
            else
                sPergunta = string.Format("Deseja inativar a regra nº {0}? Ela deixa de ser aplicada no assistente, e a configuração dela é preservada.\r\n\r\n{1}", iGrpkr_id, sRegra_frase);

            // Answering no leaves the rule unchanged, with no database access.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(sPergunta, this) != DialogResult.Yes)
                return;

            ConexaoSqlClient oConexao      = null;
            bool             bTransacao_On = false;

            try
            {
                Util.Trabalho.Iniciar(true);

                oConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                var regra = new Objetos.Gerador.clsGerador_Produto_PokaYoke_Regra(Util.Sessao.Sessao_Atual, oConexao) { ID = iGrpkr_id };

                oConexao.Transacao_Begin(); bTransacao_On = true;

                // Writes the opposite of the state read from the grid row.
                regra.Alterar_Inativacao(!bInativada);

                Util.Seguranca.Registrar_Evento(oConexao
                                              , !bInativada ? BriveVan.Objetos.Eventos.eEventos.Gerador_PokaYoke_Regra_Inativada : BriveVan.Objetos.Eventos.eEventos.Gerador_PokaYoke_Regra_Reativada
                                              , this.GetType().FullName + ".Alternar_Inativacao()"
                                              , sGratr_nome, Convert.ToString(iGrpkr_id)
                                              , (!bInativada ? "Inativação de regra de Poka-Yoke: deixa de ser aplicada. Regra: " : "Reativação de regra de Poka-Yoke: volta a ser aplicada. Regra: ") + sRegra_frase, null
                                              , new KeyValuePair<string, string>("gerad_id", Convert.ToString(this.myGerad_id))
                                              , new KeyValuePair<string, string>("grpkr_id", Convert.ToString(iGrpkr_id))
                                              , new KeyValuePair<string, string>("regra",    sRegra_frase));

                // As in Excluir, the flag is cleared right after commit to avoid rolling back
                // committed work.
                oConexao.Transacao_Commit(false); bTransacao_On = false;
            }
            catch (Exception exErro)
            {
                if (oConexao != null
                 && oConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (bTransacao_On)
                        { while (oConexao.Contador_Transacoes > 0) { oConexao.Transacao_Rollback(); } }
                }

                Util.Trabalho.Descansar();

                this.Exibir_Erro(exErro);
                return;
            }
            finally
            {
                if (oConexao != null
                 && oConexao.Estado_Conexao == ConnectionState.Open)
                    { oConexao.Fechar(); }

                Util.Trabalho.Descansar();
            }

            // Refocusing the same rule makes Gerenciar_Ribbon flip the caption between "Inativar"
            // and "Reativar".
            this.Atualizar_Grid(iGrpkr_id);
        }

        /// <summary>
        /// Editar a Stored Procedure de Interceptacao de Atributos com PokaYoke.
        /// </summary>
        private void Editar_Procedure(string sStored_Procedure)
        {
            // Verificar se o operador tem permissao para usar esta funcao.
            var oRestricoes = new _Util.Seguranca.clsRestricoes();
            // Uses a different permission key from the rule actions, so editing these procedures
            // is authorized separately.
            oRestricoes.Adicionar(_Util.Seguranca.clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, "DRTV_GERADOR_ALTERAR_PROCEDURE_POKAYOKE");
            if (!oRestricoes.Validar(string.Empty, string.Empty, this.GetType().FullName + ".Editar_Procedure()", "", null))
                return;

            // The busy indicator covers only the creation of the editor component and is turned
            // off before editing starts.
            Util.Trabalho.Iniciar(true);

            var frmcpdstoredprocedure = new BriveVan.Componentes.CALTARIXStoredProcedure.CALTARIXStoredProcedure();

            Util.Trabalho.Descansar();

            // Editar a stored procedure.
            frmcpdstoredprocedure.CALTARIX_Editar_Stored_Procedure(sStored_Procedure);
        }

        #region Métodos auxiliares

        /// <summary>
        /// A rule counts as inactive when grpkr_data_inativacao holds any non-null value; negative
        /// handles always give false.
        /// </summary>
        private bool Esta_Inativada(int iRow_Handle)
        {
            if (iRow_Handle < 0)
                return false;

            object oData = this.gridView_Regras.GetRowCellValue(iRow_Handle, "grpkr_data_inativacao");
            return oData != null && oData != DBNull.Value;
        }

        /// <summary>
        /// Quantidade de atributos das condicoes da regra.
        /// </summary>
        private int Contar_Atributos(int iRow_Handle)
        {
            if (iRow_Handle < 0)
                return 0;

            // Returns 0 for negative handles, null and DBNull, so missing data counts as a rule
            // with no attributes.
            object oValor = this.gridView_Regras.GetRowCellValue(iRow_Handle, "regra_qtde_atributos");
            if (oValor == null || oValor == DBNull.Value)
                return 0;

            return Convert.ToInt32(oValor);
        }

        // O erro 52280 do SQL Server e uma mensagem informativa, exibida ao usuario em um flyout.
        private void Exibir_Erro(Exception ex)
        {
            // Only Microsoft.Data.SqlClient exceptions with this number go to the flyout as an
            // informative message; every other error goes to Processar_Erro.
            Microsoft.Data.SqlClient.SqlException exSql = ex as Microsoft.Data.SqlClient.SqlException;
            if (exSql != null && exSql.Number == 52280)
                Util.Erros.Processar_Erro_Flyout(new MensagemInformativa_Exception(exSql.Message), this);
            else
                Util.Erros.Processar_Erro(ex);
        }

        #endregion
    }
}
