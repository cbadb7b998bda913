/*
 * Shows the route rules of one generator in a grid filled by a stored procedure, and sends ribbon
 * clicks and grid double-clicks to add, edit, delete or inactivate and reactivate the focused
 * rule. Adding and editing open a rule dialog and then reload the grid. Deleting and toggling
 * first check permission, ask for confirmation and build a text description from the focused row,
 * then run through Executar_Com_Checagem_De_Empate. That method compares ties before and after the
 * change inside a transaction, so it either rolls the change back or logs and commits it. Every
 * reload ends in Gerenciar_Ribbon, which keeps the buttons and the toggle caption in step with the
 * focused row.
 */
#region Usings
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using CALTARIX;
using CALTARIX.Exceptions;

using BriveVan.Componentes.Extensoes;

using BriveVan.Objetos.Eventos;
using BriveVan.Objetos.Gerador;
using BriveVan._Util.Seguranca;

using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
#endregion

namespace BriveVan.Utilitario.Gerador_Produto.Configurador
{
    /// <summary>
    /// Lists the route rules of one generator and lets permitted users add, edit, delete,
    /// inactivate or reactivate them. Every change that goes through the tie check is either rolled
    /// back or committed together with its event.
    /// </summary>
    public class frmGerador_Rota_Regras : XtraForm
    {
        /// <summary>
        /// Owns the SVG image collection created in InitializeComponent, so Dispose releases it.
        /// </summary>
        private IContainer components = null;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Atualizar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Add;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Editar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Excluir;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Inativar;
        private DevExpress.XtraGrid.GridControl gridControl_Regras;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Regras;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Regra_ID;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Rota;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Qtde_Atributos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Condicoes;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Qtde_Produtos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Inativacao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Observacoes;
        /// <summary>
        /// Holds the "vermelho" and "verde" images that Gerenciar_Ribbon swaps on the inactivate
        /// button.
        /// </summary>
        private DevExpress.Utils.SvgImageCollection svgImageCollection;
        /// <summary>
        /// The generator whose rules are shown, set once in the constructor. It is passed to the
        /// load procedure, to the rule dialog, to both tie checks and to every logged event.
        /// </summary>
        private int myGerad_id = int.MinValue;

        /// <summary>
        /// The grid is loaded on Shown rather than here, so the form is visible while the data
        /// loads.
        /// </summary>
        public frmGerador_Rota_Regras(int gerad_id)
        {
            // Stored before anything else, so every handler registered below sees the generator
            // id.
            myGerad_id = gerad_id;
            InitializeComponent();
            // Must run after InitializeComponent, because it configures the grid, the button and
            // the image collection created there.
            Inicializar_Componentes();

            Shown += (s, e) =>
            {
                Atualizar_Grid();
            };

            barButtonItem_Atualizar.ItemClick += (s, e) =>
            {
                Atualizar_Grid();
            };
            barButtonItem_Add.ItemClick += (s, e) =>
            {
                Adicionar();
            };
            barButtonItem_Editar.ItemClick += (s, e) =>
            {
                Editar();
            };
            barButtonItem_Excluir.ItemClick += (s, e) =>
            {
                Excluir();
            };
            barButtonItem_Inativar.ItemClick += (s, e) =>
            {
                Alternar_Inativacao();
            };

            // A double-click can land on a header or an empty area, and Editar guards against that
            // by checking the focused handle.
            gridView_Regras.DoubleClick += (s, e) =>
            {
                Editar();
            };
            // Also fires when a reload or Atualizar_Grid(id) moves focus, so the buttons follow
            // programmatic focus changes too.
            gridView_Regras.FocusedRowChanged += (s, e) =>
            {
                Gerenciar_Ribbon();
            };
            // Strikes through the font of any row whose inactivation date holds a value, using the
            // same test that Gerenciar_Ribbon uses.
            gridView_Regras.RowStyle += (s, e) =>
            {
                if (Esta_Inativada(e.RowHandle))
                {
                    e.Appearance.FontStyleDelta = FontStyle.Strikeout;
                }
            };
        }

        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16();
            // Editavel is True here, but every column sets AllowEdit false and ReadOnly true in
            // InitializeComponent, so the cells stay read-only.
            gridView_Regras.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos()
            {
                Editavel = DefaultBoolean.True,
                Quebrar_Linha_Header = DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DefaultBoolean.False,
                Exibir_Linhas_Verticais = DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DefaultBoolean.False,
                Exibir_Rodape = DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true,
                Permitir_Filtrar_Coluna = true
            });
            //As regras ficam na ordem de teste (atributos desc), então a ordenação de coluna não é permitida.
            gridView_Regras.OptionsCustomization.AllowSort = false;

            // Sets the default image so the button has one before the first focus change.
            barButtonItem_Inativar.ImageOptions.SvgImage = svgImageCollection["vermelho"];

            // At this point the grid has no data and so no focused row, which leaves Edit, Delete
            // and Inactivate disabled until the first load.
            Gerenciar_Ribbon();
        }

        private void Gerenciar_Ribbon()
        {
            // A negative handle means no data row is focused.
            bool bSelecionado = gridView_Regras.FocusedRowHandle >= 0;

            // These three actions all work on the focused row, so they are enabled only when one
            // exists.
            barButtonItem_Editar.Enabled = bSelecionado;
            barButtonItem_Excluir.Enabled = bSelecionado;
            barButtonItem_Inativar.Enabled = bSelecionado;

            // For an inactivated rule, the same button shows "Reativar" with the green image.
            if (bSelecionado && Esta_Inativada(gridView_Regras.FocusedRowHandle))
            {
                barButtonItem_Inativar.Caption = "Reativar";
                barButtonItem_Inativar.ImageOptions.SvgImage = svgImageCollection["verde"];
            }
            else
            {
                barButtonItem_Inativar.Caption = "Inativar";
                barButtonItem_Inativar.ImageOptions.SvgImage = svgImageCollection["vermelho"];
            }
        }

        private void Atualizar_Grid()
        {
            // Reloads without trying to refocus a particular rule.
            Atualizar_Grid(int.MinValue);
        }

        /// <summary>
        /// Passing int.MinValue means no rule needs to be refocused. If the given id is not among
        /// the rows, focus stays wherever the grid left it.
        /// </summary>
        private void Atualizar_Grid(int iGrrot_id)
        {
            // Starts as null so the finally block can tell whether the connection was ever
            // created.
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                Stored_Procedure objStored = new Stored_Procedure("sp_frmGerador_Rota_Regras_Atualizar_Grid");
                // The only filter is the generator id, so the procedure returns every rule of this
                // generator, active and inactive alike.
                objStored.Adicionar_Parametro("@gerad_id", SqlDbType.Int, myGerad_id, false);

                objConexao.Carregar_Stored_Procedure(objStored);

                // Rows keep the order returned by the procedure, because column sorting is
                // disabled.
                gridControl_Regras.DataSource = objStored.Retorno_DataSet.Tables[0];

                // Scans rows by handle from 0 up, and the first match wins. For example, if
                // iGrrot_id is 12 and row 3 holds grrot_id 12, focus moves to row 3 and the loop
                // stops.
                if (iGrrot_id != int.MinValue)
                {
                    for (int i = 0; i < gridView_Regras.RowCount; i++)
                    {
                        if (Convert.ToInt32(gridView_Regras.GetRowCellValue(i, "grrot_id")) == iGrrot_id)
                        {
                            gridView_Regras.FocusedRowHandle = i;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // If the exception happens before the DataSource assignment, the grid keeps the
                // rows it already had.
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // Closes the connection only when it is open, so a failure while opening does not
                // lead to a second error here.
                if ((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open))
                {
                    objConexao.Fechar();
                }
            }

            // Runs even if the load failed, so the buttons match whatever row is focused.
            Gerenciar_Ribbon();
        }

        private void Adicionar()
        {
            // Creation needs its own permission, which is checked against the same code that edit,
            // delete and toggle use.
            clsRestricoes objRestricoes = new clsRestricoes();
            objRestricoes.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Para_Criacao, "DRTV_GERADOR_MANTER_ROTAS");
            // Returns without doing anything when the permission check fails.
            if (objRestricoes.Validar("", "", $"{GetType().FullName}.{MethodBase.GetCurrentMethod().Name}()") == false)
            {
                return;
            }

            // int.MinValue is passed as the rule id, which is the value this form uses for "no
            // rule".
            frmGerador_Rota_Regra objForm = new frmGerador_Rota_Regra(myGerad_id, int.MinValue);
            // When the dialog returns OK, the new rule is focused by the id the dialog returns.
            // The grid is reloaded either way.
            if (objForm.ShowDialog() == DialogResult.OK)
            {
                // objForm.ID is read only after OK, so a cancelled dialog never supplies an id for
                // refocusing.
                Atualizar_Grid(objForm.ID);
            }
            else
            {
                Atualizar_Grid();
            }
        }

        private void Editar()
        {
            // Double-click also reaches this method, so a negative handle (no data row focused)
            // must be ignored here.
            if (gridView_Regras.FocusedRowHandle < 0)
            {
                return;
            }

            clsRestricoes objRestricoes = new clsRestricoes();
            // Edit permission is checked only after the row guard, so a double-click on no row
            // never shows a permission message.
            objRestricoes.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, "DRTV_GERADOR_MANTER_ROTAS");
            if (objRestricoes.Validar("", "", $"{GetType().FullName}.{MethodBase.GetCurrentMethod().Name}()") == false)
            {
                return;
            }

            // The id is read before the dialog opens, so the grid can refocus the rule even if the
            // dialog changes it.
            int iGrrot_id = Convert.ToInt32(gridView_Regras.GetFocusedRowCellValue("grrot_id"));

            frmGerador_Rota_Regra objForm = new frmGerador_Rota_Regra(myGerad_id, iGrrot_id);
            // The dialog result is ignored; the grid is always reloaded with the edited rule
            // focused.
            objForm.ShowDialog();

            Atualizar_Grid(iGrrot_id);
        }

        private void Excluir()
        {
            // The button is disabled without a focused row, but this guard still protects any
            // other path that reaches here.
            if (gridView_Regras.FocusedRowHandle < 0)
            {
                return;
            }

            clsRestricoes objRestricoes = new clsRestricoes();
            // Deletion has its own permission type, separate from the edit permission used by the
            // toggle.
            objRestricoes.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Para_Exclusao, "DRTV_GERADOR_MANTER_ROTAS");
            if (objRestricoes.Validar("", "", $"{GetType().FullName}.{MethodBase.GetCurrentMethod().Name}()") == false)
            {
                return;
            }

            int iGrrot_id = Convert.ToInt32(gridView_Regras.GetFocusedRowCellValue("grrot_id"));
            // The count comes from the grid row as last loaded, not from a fresh read.
            int iQtde_Produtos = Convert.ToInt32(gridView_Regras.GetFocusedRowCellValue("regra_qtde_produtos"));

            //Regra que já deu rota a algum produto não se exclui, você só pode inativá-la.
            if (iQtde_Produtos > 0)
            {
                // For example, rule 7 with 3 generated products is blocked with a message that
                // names both numbers and points the user to Inativar.
                Util.Mensagem.Exibir_Aviso($"A regra nº {iGrrot_id} já deu rota a {iQtde_Produtos} produto(s) gerado(s) e não pode ser excluída. Use Inativar: ela deixa de valer e o histórico é preservado.", this);

                return;
            }

            // Anything other than Yes, including closing the prompt, cancels the deletion.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Exclusao(this) != DialogResult.Yes)
            {
                return;
            }

            // The description is built before the change, while the row still exists; the delete
            // removes the row and the reload replaces it.
            string sRegra = Montar_Descricao_Regra(gridView_Regras.FocusedRowHandle);

            // The delete runs on the connection supplied by the tie check, so it lives inside that
            // method's transaction. No iRegra_Editada is passed, so the tie message uses
            // int.MinValue.
            Executar_Com_Checagem_De_Empate(iGrrot_id, objConexao =>
            {
                new clsGerador_Produto_Rota_Regra(Util.Sessao.Sessao_Atual, objConexao) { ID = iGrrot_id }.Excluir();
            }, eEventos.Gerador_Rota_Regra_Excluida, "Exclusão de regra de rota do gerador: " + sRegra + ".", sRegra);
        }

        private void Alternar_Inativacao()
        {
            if (gridView_Regras.FocusedRowHandle < 0)
            {
                return;
            }

            clsRestricoes objRestricoes = new clsRestricoes();
            // Inactivating and reactivating use the edit permission, not a separate one.
            objRestricoes.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, "DRTV_GERADOR_MANTER_ROTAS");
            if (objRestricoes.Validar("", "", $"{GetType().FullName}.{MethodBase.GetCurrentMethod().Name}()") == false)
            {
                return;
            }

            int iGrrot_id = Convert.ToInt32(gridView_Regras.GetFocusedRowCellValue("grrot_id"));
            // This is the state shown in the grid when the user clicks, not a fresh read. The
            // lambda captures it and passes its inverse as the new state.
            bool bInativada = Esta_Inativada(gridView_Regras.FocusedRowHandle);

            // The question matches the direction of the change: reactivate when the row is
            // inactive, inactivate otherwise.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao((bInativada
                    ? $"Deseja reativar a regra nº {iGrrot_id}? Ela volta a valer nas próximas gerações."
                    : $"Deseja inativar a regra nº {iGrrot_id}? Ela deixa de valer nas próximas gerações, e a configuração é preservada."),
                this) != DialogResult.Yes)
            {
                return;
            }

            string sRegra = Montar_Descricao_Regra(gridView_Regras.FocusedRowHandle);

            // The new state is the inverse of the captured one. For example, bInativada true
            // passes false and reactivates the rule. On reactivation the rule's own id goes to the
            // tie message as iRegra_Editada; on inactivation int.MinValue goes instead.
            Executar_Com_Checagem_De_Empate(iGrrot_id, objConexao =>
            {
                new clsGerador_Produto_Rota_Regra(Util.Sessao.Sessao_Atual, objConexao) { ID = iGrrot_id }.Alterar_Inativacao(!bInativada);
            }, bInativada ? eEventos.Gerador_Rota_Regra_Reativada : eEventos.Gerador_Rota_Regra_Inativada,
            (bInativada
                ? "Reativação de regra de rota do gerador: volta a valer. Regra: " + sRegra + "."
                : "Inativação de regra de rota do gerador: deixa de valer. Regra: " + sRegra + "."), sRegra, bInativada ? iGrrot_id : int.MinValue);
        }

        /// <summary>
        /// Runs a change in a transaction and keeps it only if it creates no tie that was not
        /// already there. Ties that existed before the change do not block it. Only a tie-free
        /// change is logged and committed.
        /// </summary>
        private void Executar_Com_Checagem_De_Empate(int iGrrot_id, Action<ConexaoSqlClient> Acao, eEventos objEvento, string sObservacao, string sRegra, int iRegra_Editada = int.MinValue)
        {
            // Stays null unless a new tie is found, and is read only after the finally block has
            // run.
            clsGerador_Rota_Regra_Empate objEmpate = null;
            ConexaoSqlClient objConexao = null;
            // True only while this method has an open transaction, which tells the catch block
            // whether a rollback is needed.
            bool bTransacao = false;

            try
            {
                // Starts the busy state that Descansar ends in the catch and finally blocks.
                Util.Trabalho.Iniciar(true);

                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // The "before" snapshot is taken before the transaction starts, so it reflects the
                // committed state.
                List<clsGerador_Rota_Regra_Empate> cRegras_Antes = clsGerador_Rota_Regra_Empate.Verificar(objConexao, myGerad_id);

                // Everything from here until commit or rollback, including the second tie check
                // and the event record, runs inside this transaction.
                objConexao.Transacao_Begin();
                bTransacao = true;

                // The action must use the connection it is given; work done on any other
                // connection would fall outside the rollback.
                Acao(objConexao);

                //Compara os empates de antes e depois da alteração, e desfaz se algum é novo.
                List<clsGerador_Rota_Regra_Empate> cRegras_Depois = clsGerador_Rota_Regra_Empate.Verificar(objConexao, myGerad_id);
                // The second check runs on the transaction's connection, so it sees the
                // uncommitted change. Any tie that Novos returns makes the change roll back.
                List<clsGerador_Rota_Regra_Empate> cRegras_Novas = clsGerador_Rota_Regra_Empate.Novos(cRegras_Antes, cRegras_Depois);

                if (cRegras_Novas.Count > 0)
                {
                    // Only the first new tie is reported to the user.
                    objEmpate = cRegras_Novas[0];

                    // The rollback also covers anything Acao wrote, so the rules stay exactly as
                    // they were before.
                    objConexao.Transacao_Rollback();
                    // This is cleared so the catch block does not try to roll back a transaction
                    // that has already ended.
                    bTransacao = false;
                }
                else
                {
                    // The event is written on the same connection, inside the transaction, so it
                    // is kept or discarded together with the change.
                    Util.Seguranca.Registrar_Evento(objConexao, objEvento, $"{GetType().FullName}.{MethodBase.GetCurrentMethod().Name}()", Convert.ToString(iGrrot_id), Convert.ToString(iGrrot_id), sObservacao, null,
                        new KeyValuePair<string, string>("gerad_id", Convert.ToString(myGerad_id)),
                        new KeyValuePair<string, string>("grrot_id", Convert.ToString(iGrrot_id)),
                        new KeyValuePair<string, string>("regra", sRegra));

                    // The event is committed in the same step as the change, so a rule change with
                    // no logged event cannot be committed.
                    objConexao.Transacao_Commit(false);
                    bTransacao = false;
                }
            }
            catch (Exception ex)
            {
                // A rollback is tried only on an open connection, because a broken connection
                // cannot take one.
                if ((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open))
                {
                    if (bTransacao == true)
                    {
                        // Keeps rolling back until the connection reports no open transactions, so
                        // no level is left pending.
                        while (objConexao.Contador_Transacoes > 0)
                        {
                            // The counter is rechecked after every rollback, so a connection that
                            // reports several open levels is unwound until it reports none.
                            objConexao.Transacao_Rollback();
                        }
                    }
                }

                // Ends the busy state before the error is shown; the finally block calls it again.
                Util.Trabalho.Descansar();

                //O erro 52270 é uma mensagem informativa do próprio Atmos; não é defeito do sistema, é a alteração que não pode passar.
                if (ex is Microsoft.Data.SqlClient.SqlException objSql && objSql.Number == 52270)
                {
                    // A SQL error numbered 52270 is shown as an informational flyout using the
                    // server's own message text. All other errors go to the general handler.
                    Util.Erros.Processar_Erro_Flyout(new MensagemInformativa_Exception(objSql.Message), this);
                }
                else
                {
                    Util.Erros.Processar_Erro(ex);
                }

                // After an error the grid is not reloaded; the finally block still closes the
                // connection.
                return;
            }
            finally
            {
                // Runs on every path: after commit, after rollback, and after the catch block's
                // return.
                if ((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open))
                {
                    objConexao.Fechar();
                }

                // After an error Descansar has already been called in the catch block, so on that
                // path it runs twice.
                Util.Trabalho.Descansar();
            }

            // The tie message is shown only after the connection is closed and the busy state has
            // ended.
            if (objEmpate != null)
            {
                //A alteração criaria um empate: foi desfeita, e as regras ficam como estavam.
                Util.Mensagem.Exibir_Aviso_Longo("A alteração não foi feita, porque deixaria regras empatadas." + Environment.NewLine + Environment.NewLine + objEmpate.Montar_Mensagem(iRegra_Editada));
            }

            // Reloads the grid and refocuses the same rule, whether the change was kept or rolled
            // back.
            Atualizar_Grid(iGrrot_id);
        }

        /// <summary>
        /// A rule counts as inactivated when grrot_data_inativacao holds a value. Null, DBNull or a
        /// negative handle all count as active.
        /// </summary>
        private bool Esta_Inativada(int iRow_Handle)
        {
            // The guard comes before any cell read, so group or invalid handles are never passed
            // to GetRowCellValue.
            if (iRow_Handle < 0)
            {
                return false;
            }

            // Only the date column decides the state; its value itself is not used.
            object ID = gridView_Regras.GetRowCellValue(iRow_Handle, "grrot_data_inativacao");

            // Any non-null value other than DBNull counts as inactivated, so a DBNull date means
            // the rule is active.
            return ((ID != null) && (ID != DBNull.Value));
        }

        /// <summary>
        /// Builds the rule text used in events and messages. For example, id 12, route "Corte" and
        /// conditions "cor = azul" give "nº 12, rota [Corte], cor = azul". A negative handle gives
        /// an empty string.
        /// </summary>
        private string Montar_Descricao_Regra(int iRow_Handle)
        {
            // Both callers check the focused row first, so this branch is reached only if the
            // method is called with no row.
            if (iRow_Handle < 0)
            {
                return string.Empty;
            }

            // Convert.ToString turns null or DBNull into an empty string, so Trim never receives
            // null. For example, " Corte " becomes "Corte".
            string sRota = Convert.ToString(gridView_Regras.GetRowCellValue(iRow_Handle, "rotaf_nome")).Trim();
            string sCondicoes = Convert.ToString(gridView_Regras.GetRowCellValue(iRow_Handle, "regra_condicoes")).Trim();
            string sID = Convert.ToString(gridView_Regras.GetRowCellValue(iRow_Handle, "grrot_id"));

            // The id is not trimmed. Empty conditions still leave the trailing ", ", as in "nº 5,
            // rota [Corte], ".
            return $"nº {sID}, rota [{sRota}], {sCondicoes}";
        }

        /// <summary>
        /// Disposes the component container, and with it the image collection, before the base form
        /// cleans up its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a ribbon with five buttons in two groups and a grid with seven read-only columns.
        /// Their FieldName values match the column names that this form reads from the procedure's
        /// result, so renaming one breaks the lookups by name.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGerador_Rota_Regras));
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Atualizar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Add = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Editar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Excluir = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Inativar = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.gridControl_Regras = new DevExpress.XtraGrid.GridControl();
            this.gridView_Regras = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Regra_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Rota = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Qtde_Atributos = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Condicoes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Qtde_Produtos = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Inativacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Observacoes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Regras)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Regras)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.AllowMinimizeRibbon = false;
            this.ribbonControl1.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl1.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.False;
            // 
            // ribbonControl1.ExpandCollapseItem
            // 
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl1.ExpandCollapseItem,
            this.barButtonItem_Atualizar,
            this.barButtonItem_Add,
            this.barButtonItem_Editar,
            this.barButtonItem_Excluir,
            this.barButtonItem_Inativar});
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.MaxItemId = 6;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbonControl1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            this.ribbonControl1.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl1.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl1.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl1.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl1.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl1.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbonControl1.ShowQatLocationSelector = false;
            this.ribbonControl1.ShowToolbarCustomizeItem = false;
            this.ribbonControl1.Size = new System.Drawing.Size(1100, 57);
            this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl1.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Above;
            // 
            // barButtonItem_Atualizar
            // 
            this.barButtonItem_Atualizar.Caption = "Atualizar Grid";
            this.barButtonItem_Atualizar.Id = 1;
            this.barButtonItem_Atualizar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Atualizar.ImageOptions.SvgImage")));
            this.barButtonItem_Atualizar.Name = "barButtonItem_Atualizar";
            // 
            // barButtonItem_Add
            // 
            this.barButtonItem_Add.Caption = "Nova Regra";
            this.barButtonItem_Add.Id = 2;
            this.barButtonItem_Add.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Add.ImageOptions.SvgImage")));
            this.barButtonItem_Add.Name = "barButtonItem_Add";
            // 
            // barButtonItem_Editar
            // 
            this.barButtonItem_Editar.Caption = "Editar Regra";
            this.barButtonItem_Editar.Id = 3;
            this.barButtonItem_Editar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Editar.ImageOptions.SvgImage")));
            this.barButtonItem_Editar.Name = "barButtonItem_Editar";
            // 
            // barButtonItem_Excluir
            // 
            this.barButtonItem_Excluir.Caption = "Excluir";
            this.barButtonItem_Excluir.Id = 4;
            this.barButtonItem_Excluir.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Excluir.ImageOptions.SvgImage")));
            this.barButtonItem_Excluir.Name = "barButtonItem_Excluir";
            // 
            // barButtonItem_Inativar
            // 
            this.barButtonItem_Inativar.Caption = "Inativar";
            this.barButtonItem_Inativar.Id = 5;
            this.barButtonItem_Inativar.Name = "barButtonItem_Inativar";
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup2});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Principal";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Atualizar);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "ribbonPageGroup1";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Add);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Editar);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Excluir);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Inativar);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "ribbonPageGroup2";
            // 
            // gridControl_Regras
            // 
            this.gridControl_Regras.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Regras.Location = new System.Drawing.Point(0, 57);
            this.gridControl_Regras.MainView = this.gridView_Regras;
            this.gridControl_Regras.MenuManager = this.ribbonControl1;
            this.gridControl_Regras.Name = "gridControl_Regras";
            this.gridControl_Regras.Size = new System.Drawing.Size(1100, 425);
            this.gridControl_Regras.TabIndex = 1;
            this.gridControl_Regras.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Regras});
            // 
            // gridView_Regras
            // 
            this.gridView_Regras.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Regra_ID,
            this.gridColumn_Rota,
            this.gridColumn_Qtde_Atributos,
            this.gridColumn_Condicoes,
            this.gridColumn_Qtde_Produtos,
            this.gridColumn_Inativacao,
            this.gridColumn_Observacoes});
            this.gridView_Regras.GridControl = this.gridControl_Regras;
            this.gridView_Regras.Name = "gridView_Regras";
            this.gridView_Regras.OptionsView.ColumnAutoWidth = false;
            // 
            // gridColumn_Regra_ID
            // 
            this.gridColumn_Regra_ID.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Regra_ID.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Regra_ID.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Regra_ID.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Regra_ID.Caption = "Nº";
            this.gridColumn_Regra_ID.FieldName = "grrot_id";
            this.gridColumn_Regra_ID.Name = "gridColumn_Regra_ID";
            this.gridColumn_Regra_ID.OptionsColumn.AllowEdit = false;
            this.gridColumn_Regra_ID.OptionsColumn.ReadOnly = true;
            this.gridColumn_Regra_ID.Visible = true;
            this.gridColumn_Regra_ID.VisibleIndex = 0;
            this.gridColumn_Regra_ID.Width = 50;
            // 
            // gridColumn_Rota
            // 
            this.gridColumn_Rota.Caption = "Rota Matriz";
            this.gridColumn_Rota.FieldName = "rotaf_nome";
            this.gridColumn_Rota.Name = "gridColumn_Rota";
            this.gridColumn_Rota.OptionsColumn.AllowEdit = false;
            this.gridColumn_Rota.OptionsColumn.ReadOnly = true;
            this.gridColumn_Rota.ToolTip = "Rota que o produto gerado recebe quando esta regra vale.";
            this.gridColumn_Rota.Visible = true;
            this.gridColumn_Rota.VisibleIndex = 1;
            this.gridColumn_Rota.Width = 280;
            // 
            // gridColumn_Qtde_Atributos
            // 
            this.gridColumn_Qtde_Atributos.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Qtde_Atributos.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Qtde_Atributos.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Qtde_Atributos.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Qtde_Atributos.Caption = "Atributos";
            this.gridColumn_Qtde_Atributos.FieldName = "regra_qtde_atributos";
            this.gridColumn_Qtde_Atributos.Name = "gridColumn_Qtde_Atributos";
            this.gridColumn_Qtde_Atributos.OptionsColumn.AllowEdit = false;
            this.gridColumn_Qtde_Atributos.OptionsColumn.ReadOnly = true;
            this.gridColumn_Qtde_Atributos.ToolTip = "Quantos atributos a regra usa. Mais atributos, mais específica: ela é testada antes" +
    " das outras.";
            this.gridColumn_Qtde_Atributos.Visible = true;
            this.gridColumn_Qtde_Atributos.VisibleIndex = 2;
            this.gridColumn_Qtde_Atributos.Width = 70;
            // 
            // gridColumn_Condicoes
            // 
            this.gridColumn_Condicoes.Caption = "Vale para os produtos com";
            this.gridColumn_Condicoes.FieldName = "regra_condicoes";
            this.gridColumn_Condicoes.Name = "gridColumn_Condicoes";
            this.gridColumn_Condicoes.OptionsColumn.AllowEdit = false;
            this.gridColumn_Condicoes.OptionsColumn.ReadOnly = true;
            this.gridColumn_Condicoes.ToolTip = "Duplo clique para editar a regra.";
            this.gridColumn_Condicoes.Visible = true;
            this.gridColumn_Condicoes.VisibleIndex = 3;
            this.gridColumn_Condicoes.Width = 520;
            // 
            // gridColumn_Qtde_Produtos
            // 
            this.gridColumn_Qtde_Produtos.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Qtde_Produtos.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Qtde_Produtos.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Qtde_Produtos.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Qtde_Produtos.Caption = "Produtos Gerados";
            this.gridColumn_Qtde_Produtos.FieldName = "regra_qtde_produtos";
            this.gridColumn_Qtde_Produtos.Name = "gridColumn_Qtde_Produtos";
            this.gridColumn_Qtde_Produtos.OptionsColumn.AllowEdit = false;
            this.gridColumn_Qtde_Produtos.OptionsColumn.ReadOnly = true;
            this.gridColumn_Qtde_Produtos.ToolTip = "Produtos que já receberam rota por esta regra. Regra usada não se exclui, só se ina" +
    "tiva.";
            this.gridColumn_Qtde_Produtos.Visible = true;
            this.gridColumn_Qtde_Produtos.VisibleIndex = 4;
            this.gridColumn_Qtde_Produtos.Width = 80;
            // 
            // gridColumn_Inativacao
            // 
            this.gridColumn_Inativacao.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Inativacao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Inativacao.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Inativacao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Inativacao.Caption = "Inativada Em";
            this.gridColumn_Inativacao.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn_Inativacao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Inativacao.FieldName = "grrot_data_inativacao";
            this.gridColumn_Inativacao.Name = "gridColumn_Inativacao";
            this.gridColumn_Inativacao.OptionsColumn.AllowEdit = false;
            this.gridColumn_Inativacao.OptionsColumn.ReadOnly = true;
            this.gridColumn_Inativacao.Visible = true;
            this.gridColumn_Inativacao.VisibleIndex = 5;
            this.gridColumn_Inativacao.Width = 110;
            // 
            // gridColumn_Observacoes
            // 
            this.gridColumn_Observacoes.Caption = "Observações";
            this.gridColumn_Observacoes.FieldName = "grrot_observacoes";
            this.gridColumn_Observacoes.Name = "gridColumn_Observacoes";
            this.gridColumn_Observacoes.OptionsColumn.AllowEdit = false;
            this.gridColumn_Observacoes.OptionsColumn.ReadOnly = true;
            this.gridColumn_Observacoes.Visible = true;
            this.gridColumn_Observacoes.VisibleIndex = 6;
            this.gridColumn_Observacoes.Width = 200;
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add("vermelho", ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageCollection.vermelho"))));
            this.svgImageCollection.Add("verde", ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageCollection.verde"))));
            // 
            // frmGerador_Rota_Regras
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 482);
            this.Controls.Add(this.gridControl_Regras);
            this.Controls.Add(this.ribbonControl1);
            this.Name = "frmGerador_Rota_Regras";
            this.Text = "Regras de Rota do Gerador";
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Regras)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Regras)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
