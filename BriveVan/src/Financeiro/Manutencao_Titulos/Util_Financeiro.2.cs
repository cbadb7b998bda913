/*
 * Builds the "Movimentar" ribbon group for the title maintenance screens and sends each click to a
 * modal form that loads title data first, then tells the caller whether to refresh the grid. A
 * stored procedure supplies the movement types, which become drop-down items grouped under
 * headers. A BeforePopup handler hides items that do not apply when more than one distinct title
 * ID is selected. The loading helpers share one pattern: start the work indicator, open a fresh
 * connection, load, then in finally stop the indicator, close the connection and detach it. Errors
 * are reported, and the form is shown only when loading succeeded. Deletion follows the same
 * pattern, with the marked titles split into allowed and blocked ones and a confirmation before
 * anything is removed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Util;
using BriveVan.Financeiro.Baixa;
using BriveVan.Financeiro.CNAB;
using BriveVan.Negocios.Financeiro;
using BriveVan.Negocios.Financeiro.Baixa;
using BriveVan.Negocios.Financeiro.Credito;

using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraBars.Ribbon;
using CALTARIX;
using BriveVan.Util;
using DevExpress.Utils;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Componentes.CALTARIXFormularios.Genericos;
using System.Windows.Forms;

namespace BriveVan.Financeiro.Manutencao_Titulos
{
    /// <summary>
    /// Every member is static, so no state is kept between calls except the read-only flag used by
    /// the advanced write-off button.
    /// </summary>
    internal static class Util_Financeiro
    {
        /// <summary>
        /// Fills objRibbonPageGroup_Movimentar with a drop-down "Movimentar Título" button and a
        /// "Baixa Avançada" button. Every handler reads the grid selection when it is clicked, not
        /// when the menu is built. After any action that reports a change, CALTARIX_Atualizar_Grid
        /// is raised.
        /// </summary>
        public static void Criar_Botoes_Grupo_Movimentar_Tela_Manutencao(ConexaoSqlClient objConexao, Form owner,
            RibbonPageGroup objRibbonPageGroup_Movimentar, SvgImageCollection svgImageCollection, bool bEh_Titulo_Pagar, GridView gridView_Titulos, EventHandler<CALTARIX_Atualizar_GridEventArgs> CALTARIX_Atualizar_Grid)
        {
            // This local BarManager only serves as the owner needed to construct the BarButtonItem
            // instances below.
            BarManager objBarManager = new();

            // The result table must have mofi_credito, mofi_quit, mofi_estorno, mofi_code,
            // mofi_desc and mofi_pkey; mofi_valo_liquid is optional and is checked separately.
            Stored_Procedure stpMovimentos = new("sp_UtilFinanceiro_Criar_Botao_Movimentar_Pegar_Movimentos");
            objConexao.Carregar_Stored_Procedure(stpMovimentos);

            PopupMenu popupMenu = new();
            // The first menu entry repeats the main button's default action, which is Movimentar
            // with no preset movement.
            BarButtonItem barButtonItem_Movimentar_Menu = new(objBarManager, "Movimentar Título");
            barButtonItem_Movimentar_Menu.Name = "barButton_Movimentar_Menu";
            barButtonItem_Movimentar_Menu.ImageOptions.SvgImage = svgImageCollection["productquickcomparisons"];
            barButtonItem_Movimentar_Menu.ItemClick += (s, e) => Movimentar(s, owner, bEh_Titulo_Pagar, gridView_Titulos, CALTARIX_Atualizar_Grid);
            popupMenu.AddItem(barButtonItem_Movimentar_Menu);

            // The quitação header is always added first. Every row up to the first credit or
            // "other" row is listed under it.
            BarHeaderItem barHeaderItem = new() { Caption = "Movimentos de Quitação" };
            popupMenu.AddItem(barHeaderItem);

            // Maps each header to its buttons so BeforePopup can hide a header once all of its
            // buttons are hidden.
            Dictionary<BarHeaderItem, List<BarButtonItem>> dicItens_Por_Cabecalho = new();
            dicItens_Por_Cabecalho[barHeaderItem] = new List<BarButtonItem>();
            // Buttons in this set are hidden whenever more than one distinct title ID is selected.
            HashSet<BarButtonItem> hsFora_Do_Lote = new();
            // New rows are attached to the most recently created header. The row order from the
            // procedure therefore decides grouping: with rows quit, credit, quit, the last quit
            // row ends up under the credit header.
            BarHeaderItem barHeaderItem_Atual = barHeaderItem;

            // If the column is absent, every row counts as batch-capable in bEh_Baixa_Em_Lote
            // below.
            bool bTabela_Tem_Coluna_Liquido = stpMovimentos.Retorno_DataSet.Tables[0].Columns.Contains("mofi_valo_liquid");
            bool cabecalhoOutros = false;
            bool cabecalhoCredito = false;
            foreach (DataRow dr in stpMovimentos.Retorno_DataSet.Tables[0].Rows)
            {
                // Each extra header is created at most once, the first time a matching row
                // appears, and becomes the current header for all later rows.
                if (!cabecalhoCredito && Convert.ToBoolean(dr["mofi_credito"]))
                {
                    BarHeaderItem barHeaderItem_Credito = new() { Caption = "Movimentos de Crédito" };
                    popupMenu.AddItem(barHeaderItem_Credito);
                    cabecalhoCredito = true;
                    barHeaderItem_Atual = barHeaderItem_Credito;
                    dicItens_Por_Cabecalho[barHeaderItem_Atual] = new List<BarButtonItem>();
                }

                // Se não é movimento de quitação ou movimento de crédito, fica no outros
                if (!cabecalhoOutros && !Convert.ToBoolean(dr["mofi_quit"]) && !Convert.ToBoolean(dr["mofi_credito"]))
                {
                    BarHeaderItem barHeaderItem_Outros = new() { Caption = "Outros Movimentos" };
                    popupMenu.AddItem(barHeaderItem_Outros);
                    cabecalhoOutros = true;
                    barHeaderItem_Atual = barHeaderItem_Outros;
                    dicItens_Por_Cabecalho[barHeaderItem_Atual] = new List<BarButtonItem>();
                }

                // The caption is "code - DESCRIPTION", with the description upper-cased. mofi_pkey
                // in the name keeps item names distinct.
                BarButtonItem barButtonItem_Movimentar = new(objBarManager, $"{dr["mofi_code"]} - {dr["mofi_desc"].ToString()!.ToUpper()}");
                barButtonItem_Movimentar.Name = $"barButtonItem_Movimentar_Mofi_{dr["mofi_pkey"]}";
                // The lambda captures this row's dr, so each button keeps its own mofi_pkey and
                // flags for its whole life.
                barButtonItem_Movimentar.ItemClick += (s, e) =>
                {
                    // The number of distinct IDs picks the branch. Title keys are read separately
                    // from GridCol_Pkey.
                    List<string> listTitulos_ID = gridView_Titulos.CALTARIX_Pegar_Chaves("GridCol_ID").Distinct().ToList();
                    // A single selected title with a non-credit movement opens the individual
                    // write-off form, with this movement preset.
                    if (bEh_Titulo_Pagar && listTitulos_ID.Count == 1 && !Convert.ToBoolean(dr["mofi_credito"]))
                    {
                        string titulo_pkey = gridView_Titulos.CALTARIX_Pegar_Chaves("GridCol_Pkey").Distinct().First();
                        bool bAlterou = Util_Financeiro.Movimentar_Titulo_Individual(owner, titulo_pkey, dr["mofi_pkey"].ToString()!, eNatureza_Titulo.Pagar);
                        if (bAlterou) CALTARIX_Atualizar_Grid?.Invoke(s, new());
                    }
                    else if (!bEh_Titulo_Pagar && listTitulos_ID.Count == 1 && !Convert.ToBoolean(dr["mofi_credito"]))
                    {
                        string titulo_pkey =  gridView_Titulos.CALTARIX_Pegar_Chaves("GridCol_Pkey").Distinct().First();
                        bool bAlterou = Util_Financeiro.Movimentar_Titulo_Individual(owner, titulo_pkey, dr["mofi_pkey"].ToString()!, eNatureza_Titulo.Receber);
                        if (bAlterou) CALTARIX_Atualizar_Grid?.Invoke(s, new());
                    }
                    else if (listTitulos_ID.Count == 1)
                    {
                        Adiantamento_Titulo.eOperacao operacao = Convert.ToBoolean(dr["mofi_estorno"])
                            ? Adiantamento_Titulo.eOperacao.Estorno
                            : Adiantamento_Titulo.eOperacao.Novo_Adiantamento;
                        string sTitulo_Pkey = gridView_Titulos.CALTARIX_Pegar_Chaves("GridCol_Pkey").Distinct().First();
                        if (Util_Financeiro.Adiantar_Titulo(owner, sTitulo_Pkey, operacao, bEh_Titulo_Pagar)) CALTARIX_Atualizar_Grid?.Invoke(s, new CALTARIX_Atualizar_GridEventArgs());
                    }
                    else if (listTitulos_ID.Count > 1)
                    {
                        eNatureza_Titulo Natureza = bEh_Titulo_Pagar ? eNatureza_Titulo.Pagar : eNatureza_Titulo.Receber;
                        List<string> listTitulos_Pkey = gridView_Titulos.CALTARIX_Pegar_Chaves("GridCol_Pkey").Distinct().ToList();
                        bool bAlterou = Util_Financeiro.Baixar_Titulos_Lote(owner, listTitulos_Pkey, dr["mofi_pkey"].ToString()!, Natureza);
                        if (bAlterou) CALTARIX_Atualizar_Grid?.Invoke(s, new());
                    }
                    else
                    {
                        // With no title selected, the navigation screen opens with the empty list,
                        // and the refresh is raised unconditionally because no result comes back.
                        if (bEh_Titulo_Pagar)
                        {
                            Navegacao_Rapida.Abrir_Tela_Movimentar_Titulo_Pagar(owner, listTitulos_ID, dr["mofi_pkey"].ToString()!);
                        }
                        else
                        {
                            Navegacao_Rapida.Abrir_Tela_Movimentar_Titulo_Receber(owner, listTitulos_ID, dr["mofi_pkey"].ToString()!);
                        }
                        CALTARIX_Atualizar_Grid?.Invoke(s, new());
                    }
                };
                popupMenu.AddItem(barButtonItem_Movimentar);
                // Registers the button under whichever header was current when its row was read.
                dicItens_Por_Cabecalho[barHeaderItem_Atual].Add(barButtonItem_Movimentar);

                // && binds tighter than ||. With the column present, mofi_valo_liquid = -1 gives
                // true, while 0 or DBNull gives false.
                bool bEh_Baixa_Em_Lote = !bTabela_Tem_Coluna_Liquido
                    || dr["mofi_valo_liquid"] != DBNull.Value && Convert.ToInt32(dr["mofi_valo_liquid"]) == -1;
                // Example: estorno false, credito false, quit false, liquid -1 gives visible. With
                // estorno true, the item is hidden under multiple selection regardless of the
                // other flags.
                bool bVisivel_Com_Multipla_Selecao = !Convert.ToBoolean(dr["mofi_estorno"])
                    && !Convert.ToBoolean(dr["mofi_credito"])
                    && (Convert.ToBoolean(dr["mofi_quit"]) || bEh_Baixa_Em_Lote);
                if (!bVisivel_Com_Multipla_Selecao) hsFora_Do_Lote.Add(barButtonItem_Movimentar);
            }
            // Runs on every opening because the selection may have changed since the menu was
            // built.
            popupMenu.BeforePopup += (s, e) =>
            {
                bool multi = gridView_Titulos.CALTARIX_Pegar_Chaves("GridCol_ID").Distinct().Count() > 1;
                foreach (var kv in dicItens_Por_Cabecalho)
                {
                    bool algumVisivel = false;
                    foreach (var item in kv.Value)
                    {
                        // With a single selection, or none, every item is shown. The exclusion set
                        // applies only when multi is true.
                        bool visivel = !multi || !hsFora_Do_Lote.Contains(item);
                        item.Visibility = visivel ? BarItemVisibility.Always : BarItemVisibility.Never;
                        algumVisivel |= visivel;
                    }
                    // A header stays visible if at least one of its items is visible.
                    kv.Key.Visibility = algumVisivel ? BarItemVisibility.Always : BarItemVisibility.Never;
                }
            };

            // This is the main ribbon button. Its button part runs Movimentar, and its arrow opens
            // popupMenu.
            BarButtonItem barButtonItem_Movimentar = objRibbonPageGroup_Movimentar.CALTARIX_Criar_Botao("Movimentar Título", "barButton_Movimentar",
                        svgImageCollection["productquickcomparisons"]);
            barButtonItem_Movimentar.ButtonStyle = BarButtonStyle.DropDown;
            barButtonItem_Movimentar.DropDownControl = popupMenu;
            barButtonItem_Movimentar.ItemClick += (s, e) => Movimentar(s, owner, bEh_Titulo_Pagar, gridView_Titulos, CALTARIX_Atualizar_Grid);

            BarButtonItem barButtonItem_Baixa_Avancada = objRibbonPageGroup_Movimentar.CALTARIX_Criar_Botao("Baixa Avançada", "barButtonItem_Baixa_Avancada",
                                    svgImageCollection["currency"]);
            barButtonItem_Baixa_Avancada.ItemClick += (s, e) =>
            {
                // The read-only flag chooses between the in-process advanced write-off form, which
                // takes distinct primary keys, and the navigation screens, which take IDs.
                if (cntBaixa_Avancada_Nova)
                {
                    eNatureza_Titulo Natureza = bEh_Titulo_Pagar ? eNatureza_Titulo.Pagar : eNatureza_Titulo.Receber;
                    List<string> listTitulos_Pkey = gridView_Titulos.CALTARIX_Pegar_Chaves("GridCol_Pkey").Distinct().ToList();
                    bool bAlterou = Util_Financeiro.Baixar_Avancada(owner, listTitulos_Pkey, Natureza);
                    if (bAlterou) CALTARIX_Atualizar_Grid?.Invoke(s, new());
                }
                else
                {
                    // These IDs are passed as returned, without Distinct, unlike every other path
                    // in this file.
                    List<string> listPk = gridView_Titulos.CALTARIX_Pegar_Chaves("GridCol_ID");
                    if (bEh_Titulo_Pagar)
                    {
                        Navegacao_Rapida.Abrir_Tela_Baixa_Avancada_Titulo_Pagar(owner, listPk);
                    }
                    else
                    {
                        Navegacao_Rapida.Abrir_Tela_Baixa_Avancada_Titulo_Receber(owner, listPk);
                    }
                    CALTARIX_Atualizar_Grid?.Invoke(s, new());
                }
            };
        }

        // ---------- RETORNO DE COBRANÇA DOS BOLETOS ----------

        /// <summary>
        /// Abre a tela do retorno de cobrança dos boletos. Como tela independente, não mexe
        /// nas telas de manutenção dos títulos.
        /// </summary>
        public static void Processar_Retorno_Cobranca(Form owner)
        {
            using frmRetorno_Cobranca tela = new();
            // The form is modal and owned by owner. The using declaration disposes it when the
            // method returns.
            tela.ShowDialog(owner);
        }

        /// <summary>
        /// Gera a remessa de cobrança com os boletos dos títulos a receber marcados na
        /// lista da manutenção.
        /// </summary>
        public static void Gerar_Remessa_Cobranca(Form owner, List<string> listTitulos_ID)
        {
            // An empty or null selection only shows an information message. No form is created.
            if (listTitulos_ID == null || listTitulos_ID.Count == 0)
            {
                Mensagem.Exibir_Informacao("Marque um ou mais títulos a receber para a remessa.");
                return;
            }

            // The remittance form receives the IDs exactly as given.
            frmRemessa_Cobranca tela = new(listTitulos_ID);
            tela.ShowDialog(owner);
        }

        /// <summary>
        /// Selects the branch taken by the "Baixa Avançada" button handler.
        /// </summary>
        private static readonly bool cntBaixa_Avancada_Nova = true;

        /// <summary>
        /// Loads the titles into a Baixa_Avancada object while connected, then shows
        /// frmBaixa_Avancada. Returns true only if that form closes with OK, and false on any load
        /// error.
        /// </summary>
        private static bool Baixar_Avancada(Form owner, List<string> listTitulos_Pkey, eNatureza_Titulo Natureza)

        {
            // Created before try so that finally can always clear its Conexao, even when the
            // connection constructor throws.
            Baixa_Avancada objBaixa_Avancada = new(Sessao.Sessao_Atual);
            ConexaoSqlClient objConexao = null;
            Exception erro = null;
            try
            {
                // Paired with Trabalho.Descansar in finally, so the indicator is always undone
                // whether loading returns an error or throws.
                Trabalho.Iniciar();
                objConexao = new(Logon.String_Conexao);
                objBaixa_Avancada.Conexao = objConexao;

                // Carregar_Titulos returns an Exception instead of throwing. Returned and thrown
                // errors both end up in erro and are handled once after finally.
                erro = objBaixa_Avancada.Carregar_Titulos(listTitulos_Pkey, Natureza);
            }
            catch (Exception e)
            {
                erro = e;
            }
            finally
            {
                Trabalho.Descansar();
                // The connection is closed only if it is still open. The object then reaches the
                // form with Conexao set to null.
                if (objConexao is not null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
                objBaixa_Avancada.Conexao = null;
            }
            if (erro is not null)
            {
                Erros.Processar_Erro(erro);
                return false;
            }

            // The form is shown only after the connection has been closed and the indicator
            // stopped.
            frmBaixa_Avancada tela = new(objBaixa_Avancada);
            return tela.ShowDialog(owner) == DialogResult.OK;
        }

        /// <summary>
        /// Handles the main button and the first menu entry with no preset movement, so
        /// string.Empty is passed everywhere. Unlike the drop-down items, more than one title is
        /// checked before the single-title cases.
        /// </summary>
        private static void Movimentar(object sender, Form owner, bool bEh_Titulo_Pagar, GridView gridView_Titulos, EventHandler<CALTARIX_Atualizar_GridEventArgs> CALTARIX_Atualizar_Grid)
        {
            List<string> listTitulos_ID = gridView_Titulos.CALTARIX_Pegar_Chaves("GridCol_ID").Distinct().ToList();
            if (listTitulos_ID.Count > 1)
            {
                eNatureza_Titulo Natureza = bEh_Titulo_Pagar ? eNatureza_Titulo.Pagar : eNatureza_Titulo.Receber;
                List<string> listTitulos_Pkey = gridView_Titulos.CALTARIX_Pegar_Chaves("GridCol_Pkey").Distinct().ToList();
                // An empty sMofi_Pkey makes Baixar_Titulos_Lote skip the initial movement check.
                bool bAlterou = Util_Financeiro.Baixar_Titulos_Lote(owner, listTitulos_Pkey, string.Empty, Natureza);
                if (bAlterou) CALTARIX_Atualizar_Grid?.Invoke(sender, new());
            }
            else if (bEh_Titulo_Pagar && listTitulos_ID.Count == 1)
            {
                string titulo_pkey = gridView_Titulos.CALTARIX_Pegar_Chaves("GridCol_Pkey").Distinct().First();
                bool bAlterou = Util_Financeiro.Movimentar_Titulo_Individual(owner, titulo_pkey, string.Empty, eNatureza_Titulo.Pagar);
                if (bAlterou) CALTARIX_Atualizar_Grid?.Invoke(sender, new());
            }
            else if (!bEh_Titulo_Pagar && listTitulos_ID.Count == 1)
            {
                string titulo_pkey = gridView_Titulos.CALTARIX_Pegar_Chaves("GridCol_Pkey").Distinct().First();
                bool bAlterou = Util_Financeiro.Movimentar_Titulo_Individual(owner, titulo_pkey, string.Empty, eNatureza_Titulo.Receber);
                if (bAlterou) CALTARIX_Atualizar_Grid?.Invoke(sender, new());
            }
            else
            {
                if (bEh_Titulo_Pagar)
                {
                    Navegacao_Rapida.Abrir_Tela_Movimentar_Titulo_Pagar(owner, listTitulos_ID, string.Empty);
                }
                else
                {
                    Navegacao_Rapida.Abrir_Tela_Movimentar_Titulo_Receber(owner, listTitulos_ID, string.Empty);
                }
                CALTARIX_Atualizar_Grid?.Invoke(sender, new());
            }
        }

        /// <summary>
        /// Caminho de Lote: abre a tela Baixa_Titulos_Lote com os títulos marcados.
        /// Retorna true se o usuário confirmou a tela.
        /// </summary>
        private static bool Baixar_Titulos_Lote(Form owner, List<string> listTitulos_Pkey, string sMofi_Pkey, eNatureza_Titulo Natureza)
        {
            Baixa_Titulos_Lote objBaixa_Titulos_Lote = new(Sessao.Sessao_Atual);
            ConexaoSqlClient objConexao = null;
            Exception erro = null;
            // Stays true when no movement is given, because the check below is skipped.
            bool bPermitido = true;
            try
            {
                Trabalho.Iniciar();
                objConexao = new(Logon.String_Conexao);
                objBaixa_Titulos_Lote.Conexao = objConexao;

                // Conferência do movimento inicial
                if (!string.IsNullOrWhiteSpace(sMofi_Pkey))
                {
                    // The check returns an error and sets bPermitido. bPermitido is passed to the
                    // form rather than stopping it here.
                    erro = objBaixa_Titulos_Lote.Conferir_Movimento_Inicial(sMofi_Pkey, out bPermitido);
                }

                // Carrega os títulos marcados
                if (erro is null) erro = objBaixa_Titulos_Lote.Carregar_Titulos(listTitulos_Pkey, Natureza);
            }
            catch (Exception e)
            {
                erro = e;
            }
            finally
            {
                Trabalho.Descansar();
                if (objConexao is not null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
                objBaixa_Titulos_Lote.Conexao = null;
            }

            if (erro is not null)
            {
                Erros.Processar_Erro(erro);
                return false;
            }

            // Abre a tela de Baixa em Lote
            frmBaixa_Titulos_Lote tela = new frmBaixa_Titulos_Lote(objBaixa_Titulos_Lote, sMofi_Pkey, bPermitido);
            // True only when the user confirms the batch form with OK.
            return tela.ShowDialog(owner) == DialogResult.OK;
        }

        /// <summary>
        /// Loads one title for an advance or a reversal, depending on Operacao, then shows
        /// frmAdiantamento_Titulo. Returns true only on OK.
        /// </summary>
        private static bool Adiantar_Titulo(Form owner, string sTitulo_Pkey, Adiantamento_Titulo.eOperacao Operacao, bool bEh_Titulo_Pagar)
        {
            Adiantamento_Titulo objAdiantamento_Titulo = new(Sessao.Sessao_Atual);
            ConexaoSqlClient objConexao = null;
            Exception erro = null;
            try
            {
                Trabalho.Iniciar();
                objConexao = new(Logon.String_Conexao);
                objAdiantamento_Titulo.Conexao = objConexao;

                // bEh_Titulo_Pagar picks the payable or receivable loader. Both return an
                // Exception instead of throwing.
                erro = bEh_Titulo_Pagar ? objAdiantamento_Titulo.Carregar_Titulo_Pagar(sTitulo_Pkey, Operacao)
                                     : objAdiantamento_Titulo.Carregar_Titulo_Receber(sTitulo_Pkey, Operacao);
            }
            catch (Exception e)
            {
                erro = e;
            }
            finally
            {
                Trabalho.Descansar();
                if (objConexao is not null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
                objAdiantamento_Titulo.Conexao = null;
            }
            if (erro is not null)
            {
                Erros.Processar_Erro(erro);
                return false;
            }
            frmAdiantamento_Titulo tela = new(objAdiantamento_Titulo);
            return tela.ShowDialog(owner) == DialogResult.OK;
        }

        // Abre a tela individual de Baixa/Estorno/Movimentar para um único título
        private static bool Movimentar_Titulo_Individual(Form owner, string sTitulo_Pkey, string sMofi_Pkey, eNatureza_Titulo Natureza)
        {
            // Unlike the other loaders, errors are reported inside try and the method returns
            // there. finally still runs before each return, so the indicator and connection are
            // always cleaned up.
            Baixa_Titulo_Individual objBaixa_Titulo_Individual = new(Sessao.Sessao_Atual);
            ConexaoSqlClient objConexao = null;
            try
            {
                Trabalho.Iniciar();
                objConexao = new(Logon.String_Conexao);
                objBaixa_Titulo_Individual.Conexao = objConexao;

                Exception erro = objBaixa_Titulo_Individual.Carregar_Titulo(sTitulo_Pkey, Natureza);
                if (erro is not null)
                {
                    Erros.Processar_Erro(erro);
                    return false;
                }
            }
            catch (Exception e)
            {
                Erros.Processar_Erro(e);
                return false;
            }
            finally
            {
                Trabalho.Descansar();
                if (objConexao is not null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
                objBaixa_Titulo_Individual.Conexao = null;
            }

            // sMofi_Pkey may be empty, which means the form opens with no preset movement.
            frmBaixa_Titulo_Individual tela = new(objBaixa_Titulo_Individual, sMofi_Pkey);
            return tela.ShowDialog(owner) == DialogResult.OK;
        }

        /// <summary>
        /// Confirma e exclui os títulos marcados na manutenção. Títulos de nota de terceiros saem
        /// sem mexer no cadastro da nota, os que não podem ser excluídos são barrados antes.
        /// Retorna true se alguma coisa foi excluída, para a tela recarregar o grid.
        /// </summary>
        public static bool Excluir_Titulos(Form owner, List<string> listChaves, eNatureza_Titulo Natureza, string sFonte)
        {
            // Returns false before any database work when nothing is marked.
            if (listChaves is null || listChaves.Count == 0)
            {
                Mensagem.Exibir_Aviso("Marque ao menos um título na lista.");
                return false;
            }

            // Any nature other than Receber is worded as "a pagar".
            string sNatureza = Natureza == eNatureza_Titulo.Receber ? "a receber" : "a pagar";
            Exclusao_Titulo objExclusao = new(Sessao.Sessao_Atual);

            // Carregar splits the marked titles into Liberados and Barrados, which are read right
            // after.
            if (!_Executar_Exclusao_Titulo(objExclusao, () => objExclusao.Carregar(listChaves, Natureza)))
                return false;

            List<Exclusao_Titulo.Titulo> listLiberados = objExclusao.Liberados;
            List<Exclusao_Titulo.Titulo> listBarrados = objExclusao.Barrados;

            // If nothing can be deleted, a single blocked title shows its reason as a plain
            // warning. Several blocked titles are listed in the grid. Either way the method
            // returns false.
            if (listLiberados.Count == 0)
            {
                if (listBarrados.Count == 1)
                    Mensagem.Exibir_Aviso(listBarrados[0].Motivo_Bloqueio);
                else
                    _Exibir_Titulos_Barrados(owner, listBarrados,
                        "Nenhum dos títulos marcados pode ser excluído. Veja abaixo o motivo de cada um.");
                return false;
            }

            // Tem título que não passa na trava, avisa antes de excluir os outros
            if (listBarrados.Count > 0)
            {
                // Example: with 5 marked and 2 blocked, the grid lists the 2, and the question
                // asks about "2 dos 5" and the other 3. Any answer other than Yes cancels the
                // whole deletion.
                _Exibir_Titulos_Barrados(owner, listBarrados,
                    "Estes títulos não podem ser excluídos e ficarão fora da exclusão. Veja abaixo o motivo de cada um.");

                DialogResult confirma = Mensagem.Exibir_Pergunta_Sim_Nao(
                    $"{listBarrados.Count} dos {objExclusao.Titulos.Count} títulos marcados não podem ser excluídos. Deseja seguir com a exclusão dos outros {listLiberados.Count}?");
                if (confirma != DialogResult.Yes) return false;
            }

            // A single title gets a detailed yes/no question with its value formatted as N2. A
            // note is added when Nota_Terceiros is filled.
            if (listLiberados.Count == 1)
            {
                Exclusao_Titulo.Titulo titulo = listLiberados[0];
                string perguntaTitulo = $"Confirma a exclusão do título {sNatureza} {titulo.Documento}" +
                    $", parcela {titulo.Parcela}, de {titulo.Participante_Nome}, no valor de {titulo.Valor_Emissao:N2}?";
                if (!string.IsNullOrWhiteSpace(titulo.Nota_Terceiros))
                    perguntaTitulo += Environment.NewLine + Environment.NewLine +
                        $"Atenção: este título foi gerado pela nota fiscal de terceiros {titulo.Nota_Terceiros}. A nota continua cadastrada, só o título sai.";
                perguntaTitulo += Environment.NewLine + Environment.NewLine + "Não será possível desfazer.";
                if (Mensagem.Exibir_Pergunta_Sim_Nao(perguntaTitulo) != DialogResult.Yes) return false;
            }
            else
            {
                // Several titles get a summary with the summed Valor_Emissao and the number
                // generated by third-party notes, in singular or plural wording.
                string perguntaLote = $"{listLiberados.Count} títulos {sNatureza} serão excluídos, no total de R$ {listLiberados.Sum(x => x.Valor_Emissao):N2}. ";
                int comTerceiros = listLiberados.Count(x => !string.IsNullOrWhiteSpace(x.Nota_Terceiros));
                if (comTerceiros > 0)
                    perguntaLote += comTerceiros == 1
                        ? "1 deles foi gerado por nota fiscal de terceiros, e a nota continua cadastrada. "
                        : $"{comTerceiros} deles foram gerados por nota fiscal de terceiros, e as notas continuam cadastradas. ";
                perguntaLote += "A exclusão não pode ser desfeita e fica registrada no log de eventos.";
                CALTARIXFormularios formularios = new();
                // The batch path uses the critical confirmation dialog instead of the plain yes/no
                // question.
                if (!formularios.CALTARIX_Exibir_Confirmacao_Critica("Exclusão de títulos em lote", perguntaLote)) return false;
            }

            // The same loaded objExclusao is passed again with a fresh connection. sFonte goes to
            // Excluir.
            if (!_Executar_Exclusao_Titulo(objExclusao, () => objExclusao.Excluir(sFonte))) return false;

            // The count message appears only when more than one title was deleted. The method
            // returns true once Excluir reports no error.
            if (objExclusao.Excluidos > 1) Mensagem.Exibir_Informacao($"{objExclusao.Excluidos} títulos {sNatureza} excluídos.");
            return true;
        }

        // Abre a conexão, manda executar uma ação do objeto de exclusão e trata o erro
        private static bool _Executar_Exclusao_Titulo(Exclusao_Titulo objExclusao, Func<Exception> funcAcao)
        {
            ConexaoSqlClient objConexao = null;
            Exception erro = null;
            try
            {
                Trabalho.Iniciar();
                objConexao = new(Logon.String_Conexao);
                objExclusao.Conexao = objConexao;
                erro = funcAcao();
            }
            catch (Exception e)
            {
                erro = e;
            }
            finally
            {
                Trabalho.Descansar();
                if (objConexao is not null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
                objExclusao.Conexao = null;
            }

            if (erro is not null)
            {
                Erros.Processar_Erro(erro);
                return false;
            }
            return true;
        }

        // Lista os títulos que não podem ser excluídos e o motivo de cada um, num grid informativo
        private static void _Exibir_Titulos_Barrados(Form owner, List<Exclusao_Titulo.Titulo> listBarrados, string sInstrucoes)
        {
            // The column names here must match the field names given to CALTARIX_Adicionar_Coluna
            // below, or the grid columns stay empty.
            DataTable dt = new();
            dt.Columns.Add("Documento", typeof(string));
            dt.Columns.Add("Parcela", typeof(string));
            dt.Columns.Add("Participante", typeof(string));
            dt.Columns.Add("Valor", typeof(decimal));
            dt.Columns.Add("Motivo", typeof(string));
            foreach (Exclusao_Titulo.Titulo titulo in listBarrados)
                dt.Rows.Add(titulo.Documento, titulo.Parcela, titulo.Participante_Nome, titulo.Valor_Emissao, titulo.Motivo_Bloqueio);

            // The form is informative only, and its result is not read.
            frmGenerico_GridView tela = CALTARIXFormularios.CALTARIX_Pegar_Janela_GridView_Informativa("Títulos que não podem ser excluídos", sInstrucoes);
            tela.CALTARIX_Adicionar_Coluna("Documento", "Documento", 120, "", DevExpress.Utils.FormatType.Numeric, false);
            tela.CALTARIX_Adicionar_Coluna("Parcela", "Parcela", 60, "", DevExpress.Utils.FormatType.Numeric, false);
            tela.CALTARIX_Adicionar_Coluna("Participante", "Beneficiário / Pagador", 220, "", DevExpress.Utils.FormatType.Numeric, false);
            // Only the Valor column gets the "N2" format string.
            tela.CALTARIX_Adicionar_Coluna("Valor", "Valor", 100, "N2", DevExpress.Utils.FormatType.Numeric, false);
            tela.CALTARIX_Adicionar_Coluna("Motivo", "Motivo", 520, "", DevExpress.Utils.FormatType.Numeric, false);
            tela.CALTARIX_Carregar(dt);
            // The window has a fixed size that fits the wide Motivo column. It is disposed
            // explicitly once the modal dialog closes.
            tela.Size = new System.Drawing.Size(1100, 480);
            tela.ShowDialog(owner);
            tela.Dispose();
        }
    }
}
