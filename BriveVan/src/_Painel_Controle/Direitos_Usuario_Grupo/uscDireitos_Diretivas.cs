/*
 * Shows directives in the left grid and, for the focused directive, the users and groups that hold
 * it in the right grid, with ribbon buttons that grant or revoke that directive. The host calls
 * the public Carregar to fill the directive grid; each later change of focus, filter or selection
 * there reloads the user/group grid through Carregar_Usuario_Grupo, which also enables or disables
 * both buttons. The add and remove handlers do all their writes on one connection inside one
 * transaction, then reload the right grid so it shows the committed state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using CALTARIX;
using CALTARIX.Funcoes;
using CALTARIX.Extensions;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using BriveVan;
using DevExpress.Utils;
using BriveVan.Componentes.CALTARIXErro;

namespace BriveVan._Painel_Controle.Direitos_Usuario_Grupo
{
    public partial class uscDireitos_Diretivas : UserControl
    {
        #region CONSTRUTOR

        public uscDireitos_Diretivas()
        {
            // Must come before Inicializar_Componentes, which styles the grids and buttons that
            // InitializeComponent creates.
            InitializeComponent();
            
            Inicializar_Componentes();

            // All three events funnel into the same reload, so the right grid and the button
            // states follow whatever directive row ends up focused, including none after a filter
            // hides every row.
            gridView_Diretiva.FocusedRowChanged += (s, e) => Carregar_Usuario_Grupo();
            gridView_Diretiva.ColumnFilterChanged += (s, e) => Carregar_Usuario_Grupo();
            gridView_Diretiva.SelectionChanged += (s, e) => Carregar_Usuario_Grupo();

            barButtonItem_Adicionar.ItemClick += BarButtonItem_Adicionar_ItemClick;
            barButtonItem_Remover.ItemClick += BarButtonItem_Remover_ItemClick;
        }

        #endregion

        #region EVENTOS DE BOTÕES

        private void BarButtonItem_Remover_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Each key read from ID_Composto carries a two-character type prefix, "U|" for a user
            // or "G|" for a group, followed by that record's ID.
            List<string> loLinhas = gridView_Usuario_Grupo.CALTARIX_Pegar_Chaves("ID_Composto", false);

            // An empty selection warns and returns before any confirmation, busy indicator or
            // connection is started.
            if (loLinhas.Count == 0)
            {
                Util.Mensagem.Exibir_Aviso(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00026);
                return;
            }

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00024) == DialogResult.No)
                return;

            Util.Trabalho.Iniciar(true);

            // Only the ID is set on this directive and it is not loaded, so Excluir_Acesso
            // receives nothing from it but the focused row's diret_id.
            clsDiretiva loDiretiva = new clsDiretiva((clsSessao)null)
            {
                ID = gridView_Diretiva.GetFocusedRowCellValue("diret_id").ToString(),
            };

            ConexaoSqlClient loConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            clsCALTARIX_Evento_Params_Simples loDetalhe = new clsCALTARIX_Evento_Params_Simples("BriveVan._Painel_Controle.Direitos_Usuario_Grupo.uscDireitos_Diretivas.BarButtonItem_Adicionar_ItemClick()", "");

            try
            {
            // Every revocation shares this transaction, so one failure discards the whole batch
            // rather than leaving part of the selection removed.
            loConexao.Transacao_Begin();

            foreach (string sLinha in loLinhas)
            {
                // For "U|42" the prefix is "U|" and the key becomes "42"; keys with any other
                // prefix fall through both branches and are skipped.
                string lsPrefixo = sLinha.Substring(0, 2);
                string lsChave = sLinha.Replace(lsPrefixo, string.Empty);

                if (lsPrefixo == "U|")
                {
                    clsUsuario loObj = new clsUsuario(Util.Sessao.Sessao_Atual, loConexao);
                    loObj.ID = lsChave;
                    loObj.Carregar();
                    loObj.Excluir_Acesso(loDiretiva, loDetalhe);
                }
                else if (lsPrefixo == "G|")
                {
                    clsGrupo loObj = new clsGrupo(Util.Sessao.Sessao_Atual, loConexao);
                    loObj.ID = lsChave;
                    loObj.Carregar();
                    loObj.Excluir_Acesso(loDiretiva, loDetalhe);
                }
            }

            loConexao.Transacao_Commit(false);
            }
            catch
            {
                // The busy indicator is cleared here because the rethrow skips the Descansar call
                // at the end; the finally block still runs afterwards.
                Util.Trabalho.Descansar();
                throw;
            }
            finally
            {
                // A transaction left open by an exception is rolled back before the connection closes.
                if (loConexao.Estado_Conexao == ConnectionState.Open)
                    loConexao.Fechar_e_Rollback();
            }

            // Reloading after the commit makes the grid show the access rows as they now stand in
            // the database.
            Carregar_Usuario_Grupo();

            Util.Trabalho.Descansar();
        }

        private void BarButtonItem_Adicionar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // With no focused directive there is nothing to grant, so the search dialog is not
            // opened.
            if (gridView_Diretiva.FocusedRowHandle < 0)
                return;

            // Continues only when the dialog reports a confirmed choice; loRetorno then holds the
            // chosen users and groups.
            if (Util.Formularios.Exibir_Buscar_Usuarios_Grupos(true, false, uscManutencao_Usuarios_Grupos_Grid.eTipoBusca.Ambos, out List<clsUsrGrpSelecionado_EventArgs> loRetorno))
            {
                Util.Trabalho.Iniciar(true);

                ConexaoSqlClient loConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                clsDiretiva loDiretiva = new clsDiretiva(Util.Sessao.Sessao_Atual, loConexao)
                {
                    ID = gridView_Diretiva.GetFocusedRowCellValue("diret_id").ToString(),
                };
                // The directive is loaded on the shared connection before the transaction begins,
                // so a failure here throws outside the try and its rollback handling.
                loDiretiva.Carregar();

                clsCALTARIX_Evento_Params_Simples loDetalhe = new clsCALTARIX_Evento_Params_Simples("BriveVan._Painel_Controle.Direitos_Usuario_Grupo.uscDireitos_Diretivas.BarButtonItem_Adicionar_ItemClick()", "");

                try
                {
                loConexao.Transacao_Begin();

                // An item with Usuario set is treated as a user even if Grupo is also set; items
                // with neither are ignored.
                foreach (clsUsrGrpSelecionado_EventArgs loItem in loRetorno)
                {
                    if (loItem.Usuario != null)
                    {
                        clsUsuario loObj = new clsUsuario(Util.Sessao.Sessao_Atual, loConexao);
                        loObj.ID = loItem.Usuario.ID;
                        loObj.Carregar();

                        // Checking first keeps an existing grant from being written a second time,
                        // so re-selecting someone who already has the directive changes nothing.
                        if (!loObj.Possui_Acesso(loDiretiva))
                            loObj.Conceder_Acesso(loDiretiva, loDetalhe);
                    }
                    else if (loItem.Grupo != null)
                    {
                        clsGrupo loObj = new clsGrupo(Util.Sessao.Sessao_Atual, loConexao);
                        loObj.ID = loItem.Grupo.ID;
                        loObj.Carregar();

                        if (!loObj.Possui_Acesso(loDiretiva))
                            loObj.Conceder_Acesso(loDiretiva, loDetalhe);
                    }
                }

                // Reached only when every grant succeeded; any exception before this leaves the
                // transaction for the finally block to roll back.
                loConexao.Transacao_Commit(false);
                }
                catch
                {
                    Util.Trabalho.Descansar();
                    throw;
                }
                finally
                {
                    // A transaction left open by an exception is rolled back before the connection closes.
                    if (loConexao.Estado_Conexao == ConnectionState.Open)
                        loConexao.Fechar_e_Rollback();
                }

                Carregar_Usuario_Grupo();

                Util.Trabalho.Descansar();
            }
        }

        #endregion

        #region FUNÇÕES

        private void Inicializar_Componentes()
        {
            // The directive grid is single-row, read-only and searchable; its focused row is what
            // drives the rest of the control.
            gridView_Diretiva.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos()
            {
                Editavel = DefaultBoolean.False,
                Exibir_Auto_Filtro = DefaultBoolean.True,
                Exibir_Indicador_Registro = DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DefaultBoolean.False,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Rodape = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = false,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Painel_Busca = true,
                Permitir_Filtrar_Coluna = true,
            });

            // Selection checkboxes are on here because the remove handler acts on every checked
            // row, not only the focused one.
            gridView_Usuario_Grupo.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos()
            {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Rodape = DefaultBoolean.True,
                Exibir_Checkbox_Selecao = true,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true,
                Permitir_Filtrar_Coluna = true,
            });

            // Both buttons stay disabled until Carregar_Usuario_Grupo finds a focused directive
            // row.
            barButtonItem_Adicionar.Enabled = false;
            barButtonItem_Remover.Enabled = false;
        }

        public void Carregar(string sDiretiva_Especifica = "")
        {
            ConexaoSqlClient loConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            Stored_Procedure loSP = new Stored_Procedure("sp_uscDireitos_Diretivas_Atualizar_Grid");

            string lsCodigoLingua;

            // The parent culture name is preferred, so "pt-BR" sends "pt"; a neutral culture such
            // as "pt" has the invariant culture as parent, whose name is empty, so "pt" itself is
            // sent.
            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Parent.ToString() != string.Empty)
                lsCodigoLingua = System.Threading.Thread.CurrentThread.CurrentUICulture.Parent.ToString();
            else
                lsCodigoLingua = System.Threading.Thread.CurrentThread.CurrentUICulture.ToString();

            loSP.Adicionar_Parametro("@awrmc_cultu_id", SqlDbType.VarChar, lsCodigoLingua);

            if (!sDiretiva_Especifica.IsNullOrWhiteSpace())
                loSP.Adicionar_Parametro("@diret_id", SqlDbType.VarChar, sDiretiva_Especifica);

            loConexao.Carregar_Stored_Procedure(loSP);

            // The grid binds to the first result table; its column names must match the diret_*
            // and awrmc_nome field names set in the designer.
            gridControl_Diretiva.DataSource = loSP.Retorno_DataSet.Tables[0];

            loConexao.Fechar();
        }

        private void Carregar_Usuario_Grupo()
        {
            // With no focused directive the right grid is emptied and both buttons disabled, since
            // neither action has a directive to work on.
            if (gridView_Diretiva.FocusedRowHandle < 0)
            {
                gridControl_Usuario_Grupo.DataSource = null;
                barButtonItem_Adicionar.Enabled = false;
                barButtonItem_Remover.Enabled = false;
                return;
            }
            else
            {
                barButtonItem_Adicionar.Enabled = true;
                barButtonItem_Remover.Enabled = true;
            }

            ConexaoSqlClient loConexao = null;

            try
            {
                loConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                Stored_Procedure loSP = new Stored_Procedure("sp_uscDireitos_Diretivas_Usuario_Grupo_Atualizar_Grid");

                // The icons are sent as PNG bytes so the procedure can return the matching one per
                // row in the Icone column, which the picture editor column displays.
                loSP.Adicionar_Parametro("@Icone_Usuario", SqlDbType.Image, Imagens.Converter(CALTARIX.Resources.Icones_16.Usuario, System.Drawing.Imaging.ImageFormat.Png));
                loSP.Adicionar_Parametro("@Icone_Grupo", SqlDbType.Image, Imagens.Converter(CALTARIX.Resources.Icones_16.Usuario_Grupo, System.Drawing.Imaging.ImageFormat.Png));
                loSP.Adicionar_Parametro("@diret_id", SqlDbType.VarChar, gridView_Diretiva.GetFocusedRowCellValue("diret_id"));

                // The single parameter that changes between calls is the focused row's diret_id;
                // the two icon parameters are rebuilt on every reload.
                loConexao.Carregar_Stored_Procedure(loSP);

                gridControl_Usuario_Grupo.DataSource = loSP.Retorno_DataSet.Tables[0];
            }
            catch (Exception ex)
            {
                caltarixErro loErro = new caltarixErro();
                // Errors are passed to caltarixErro along with this control and are not rethrown,
                // so the triggering grid event completes normally.
                loErro.CALTARIX_Processar_Erro(ex, this);
            }
            finally
            {
                // The connection is closed only if it was created and is still open, which covers
                // a failure in the constructor or in the procedure call.
                if (loConexao != null && loConexao.Estado_Conexao == ConnectionState.Open)
                    loConexao.Fechar();
            }
        }

        #endregion
    }
}
