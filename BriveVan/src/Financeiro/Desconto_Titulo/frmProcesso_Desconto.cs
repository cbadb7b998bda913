/*
 * Screen for a title discount process: it loads the selected titles into a shared
 * Processo_Desconto object, shows them across the operation, entries, charges and titles panels,
 * and saves them after a critical confirmation. Abrir runs Carregar, then Conferir_Titulos, and
 * only then shows the dialog; the Save action runs Salvar, which reads the panels with Ler_Tela,
 * validates, confirms and records. Panel events push each edit into myProcesso and then redraw the
 * figures. myProcesso.Conexao is set only during Carregar and Salvar and is reset to null in their
 * finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Financeiro.Desconto_Titulo;
using DevExpress.XtraEditors;
using static BriveVan.Util;

namespace BriveVan.Financeiro.Desconto_Titulo
{
    public partial class frmProcesso_Desconto : XtraForm
    {
        /// <summary>
        /// Set only by a successful Salvar, from the recorded process number; otherwise it stays 0.
        /// </summary>
        public int Numero { get; private set; }

        /// <summary>
        /// Holds all process state; the titles panel is loaded from its Titulos list, and every
        /// total shown is read back from it.
        /// </summary>
        private Processo_Desconto myProcesso = new Processo_Desconto(Sessao.Sessao_Atual);

        public frmProcesso_Desconto()
        {
            InitializeComponent();

            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, Salvar, false);

            // The new date goes into myProcesso before the redraw, so the figures shown are
            // recomputed for that date.
            uscOperacao.CALTARIX_Alterou_Data += (s, e) =>
            {
                myProcesso.Mudar_Data(uscOperacao.Data);
                Atualizar_Valores();
            };

            uscEncargos.CALTARIX_Aplicar_Taxa = dTaxa =>
            {
                // Ends any edit still open in the titles grid first, so the rate is applied after
                // that edit rather than alongside it; the two rateio handlers below do the same.
                uscTitulos.Encerrar_Edicao();
                myProcesso.Aplicar_Taxa(dTaxa);
                Atualizar_Valores();
            };

            uscEncargos.CALTARIX_Ratear_Juros = dTotal =>
            {
                uscTitulos.Encerrar_Edicao();
                myProcesso.Ratear_Juros(dTotal);
                Atualizar_Valores();
            };

            uscEncargos.CALTARIX_Ratear_Encargos = dTotal =>
            {
                uscTitulos.Encerrar_Edicao();
                myProcesso.Ratear_Encargos(dTotal);
                Atualizar_Valores();
            };

            // bJuros is true when the edited value is interest, letting myProcesso take the typed
            // interest into account; only the charges panel is refreshed, since the grid already
            // shows the edit.
            uscTitulos.CALTARIX_Alterou_Valor = bJuros =>
            {
                if (bJuros)
                {
                    myProcesso.Juros_Digitado();
                }

                uscEncargos.Mostrar_Taxa(myProcesso.Taxa_Mensal);
                uscEncargos.Mostrar_Totais(myProcesso.Total_Juros, myProcesso.Total_Encargos);
            };
        }

        public static bool Abrir(IWin32Window owner, List<int> listTitulos_ID)
        {
            // With no ids the form is never built and the call counts as not confirmed.
            if (listTitulos_ID == null || listTitulos_ID.Count == 0)
            {
                return false;
            }

            using (frmProcesso_Desconto frm = new frmProcesso_Desconto())
            {
                try
                {
                    Trabalho.Iniciar(true);
                    frm.Carregar(listTitulos_ID);
                }
                catch (Exception ex)
                {
                    Trabalho.Descansar();

                    // Load errors are reported here and the dialog is not shown.
                    Erros.Processar_Erro(ex, null);
                    return false;
                }
                finally
                {
                    Trabalho.Descansar();
                }

                // May show messages and drop blocked titles before the dialog opens.
                if (!frm.Conferir_Titulos())
                {
                    return false;
                }

                // True only when Salvar set DialogResult.OK.
                return frm.ShowDialog(owner) == DialogResult.OK;
            }
        }

        /// <summary>
        /// Returns true when the titles can go on: titles from more than one branch block
        /// everything; with no blocked titles it passes at once; if all are blocked it warns and
        /// fails; otherwise it asks, and on Yes removes the blocked ones. Example: 5 marked, 2
        /// blocked gives "2 dos 5", and on Yes 3 titles remain.
        /// </summary>
        private bool Conferir_Titulos()
        {
            List<string> lFiliais = myProcesso.Filiais();

            if (lFiliais.Count > 1)
            {
                Mensagem.Exibir_Aviso("Os títulos marcados são de filiais diferentes (" + string.Join(", ", lFiliais) + ")." +
                    " Um processo de desconto atende uma filial só. Marque os títulos de uma filial e abra de novo.");

                return false;
            }

            List<KeyValuePair<Processo_Desconto.Titulo, string>> lBarrados = myProcesso.Titulos_Barrados();

            if (lBarrados.Count == 0)
            {
                return true;
            }

            List<string> lLinhas = new List<string>();

            foreach (KeyValuePair<Processo_Desconto.Titulo, string> oBarrado in lBarrados)
            {
                // Each line reads document (payer): reason.
                lLinhas.Add(oBarrado.Key.Documento + " (" + oBarrado.Key.Pagador + "): " + oBarrado.Value);
            }

            string sLista = string.Join(Environment.NewLine, lLinhas);
            CALTARIXFormularios oBD = new CALTARIXFormularios();

            if (lBarrados.Count == myProcesso.Titulos.Count)
            {
                oBD.CALTARIX_Exibir_Mensagem_Longa("Processo de desconto de títulos",
                    "Nenhum dos títulos marcados pode ir para desconto:" + Environment.NewLine + Environment.NewLine + sLista,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);

                return false;
            }

            if (oBD.CALTARIX_Exibir_Mensagem_Longa("Processo de desconto de títulos",
                string.Format("{0} dos {1} títulos marcados não podem ir para desconto:", lBarrados.Count, myProcesso.Titulos.Count) +
                Environment.NewLine + Environment.NewLine + sLista + Environment.NewLine + Environment.NewLine + "Seguir com os outros?",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return false;
            }

            // The grid and the totals are redrawn, because removing titles changes both.
            myProcesso.Remover_Titulos(lBarrados.Select(b => b.Key));

            uscTitulos.Atualizar();
            Atualizar_Valores();

            return true;
        }

        /// <summary>
        /// Opens its own connection, fills the operation and entries panels from tables 0 and 1 of
        /// the stored procedure, and loads the titles for the given ids. The finally block closes
        /// the connection and clears myProcesso.Conexao whether or not the load fails.
        /// </summary>
        public void Carregar(List<int> listTitulos_ID)
        {
            ConexaoSqlClient oConexao = null;

            try
            {
                oConexao = new ConexaoSqlClient(Logon.String_Conexao);

                Stored_Procedure oSP = new Stored_Procedure("sp_frmProcesso_Desconto_Carregar_Listas");
                oConexao.Carregar_Stored_Procedure(oSP, ConexaoSqlClient.eTipo_Retorno_SP.Retorno_Dataset);

                // The server date, cut to the day, is the starting date for both the operation
                // panel and the titles.
                DateTime data = oConexao.Pegar_Data_Servidor().Date;

                uscOperacao.Carregar(oConexao, oSP.Retorno_DataSet.Tables[0], data);
                uscLancamentos.Carregar(oConexao, oSP.Retorno_DataSet.Tables[1]);

                myProcesso.Conexao = oConexao;

                // Carregar_Titulos returns its error instead of throwing it; it is rethrown so
                // that Abrir's catch reports it.
                Exception oErro = myProcesso.Carregar_Titulos(listTitulos_ID, data);

                if (oErro != null)
                {
                    throw oErro;
                }

                uscTitulos.Carregar(myProcesso.Titulos);
                Atualizar_Valores();
            }
            finally
            {
                if (oConexao != null && oConexao.Estado_Conexao == ConnectionState.Open)
                {
                    oConexao.Fechar();
                }

                myProcesso.Conexao = null;
            }
        }

        /// <summary>
        /// Called after every change: redraws the grid, then shows the rate and the totals taken
        /// from myProcesso.
        /// </summary>
        private void Atualizar_Valores()
        {
            uscTitulos.Atualizar();

            uscEncargos.Mostrar_Taxa(myProcesso.Taxa_Mensal);
            uscEncargos.Mostrar_Totais(myProcesso.Total_Juros, myProcesso.Total_Encargos);
        }

        /// <summary>
        /// Copies the panel values into myProcesso; the grid edit is closed first so a value still
        /// being typed is included.
        /// </summary>
        private void Ler_Tela()
        {
            uscTitulos.Encerrar_Edicao();

            myProcesso.Carteira_ID = uscOperacao.Carteira_ID;
            myProcesso.Conta_Bancaria_ID = uscOperacao.Conta_Bancaria_ID;
            myProcesso.Historico_Bancario_ID = uscOperacao.Historico_Bancario_ID;
            myProcesso.Compensado = uscOperacao.Compensado;
            myProcesso.Numero_Financeira = uscOperacao.Numero_Financeira;

            // Mudar_Data is called only when the panel date differs from the one already held.
            if (uscOperacao.Data != myProcesso.Data)
            {
                myProcesso.Mudar_Data(uscOperacao.Data);
            }

            myProcesso.Movimento_Liquidacao_ID = uscLancamentos.Movimento_Liquidacao_ID;
            myProcesso.Movimento_Pagamento_ID = uscLancamentos.Movimento_Pagamento_ID;
            myProcesso.Plano_Contas_Juros_ID = uscLancamentos.Plano_Contas_Juros_ID;
            myProcesso.Plano_Contas_Encargos_ID = uscLancamentos.Plano_Contas_Encargos_ID;
            myProcesso.Centro_Custo_ID = uscLancamentos.Centro_Custo_ID;
            myProcesso.Observacoes = memoEdit_Observacoes.Text.Trim();
        }

        /// <summary>
        /// Runs the save: reads the screen, validates, asks for confirmation, then records. Any
        /// error from Validar, from Abrir or thrown inside the try ends in a single flyout report.
        /// </summary>
        private void Salvar()
        {
            Ler_Tela();

            ConexaoSqlClient oConexao = null;
            Exception oErro = null;

            try
            {
                Trabalho.Iniciar(true);

                oConexao = new ConexaoSqlClient(Logon.String_Conexao);
                myProcesso.Conexao = oConexao;

                oErro = myProcesso.Validar();

                if (oErro == null)
                {
                    // The busy state is ended before the confirmation dialog and started again
                    // after it.
                    Trabalho.Descansar();

                    CALTARIXFormularios oBD = new CALTARIXFormularios();

                    string sAviso = string.Format("{0} título(s) vão ser liquidados em {1:dd/MM/yyyy}, com entrada de ",
                        myProcesso.Titulos.Count, uscOperacao.Data) +
                        string.Format("{0:N2} na conta e saída de {1:N2} de juros e {2:N2} de outros encargos, ",
                        myProcesso.Total_Face, myProcesso.Total_Juros, myProcesso.Total_Encargos) +
                        string.Format("líquido de {0:N2}. Os títulos vão para a carteira da financeira.", myProcesso.Total_Liquido);

                    if (!oBD.CALTARIX_Exibir_Confirmacao_Critica("Processo de desconto de títulos", sAviso))
                    {
                        // Leaving here still runs the finally block, so the connection is closed
                        // when the user cancels.
                        return;
                    }

                    Trabalho.Iniciar(true);

                    oErro = myProcesso.Abrir(Name);
                }
            }
            catch (Exception ex)
            {
                oErro = ex;
            }
            finally
            {
                Trabalho.Descansar();

                if (oConexao != null && oConexao.Estado_Conexao == ConnectionState.Open)
                {
                    oConexao.Fechar();
                }

                myProcesso.Conexao = null;
            }

            if (oErro != null)
            {
                Erros.Processar_Erro_Flyout(oErro, this);

                return;
            }

            // Without a recorded process the form stays open.
            if (myProcesso.Processo == null)
            {
                return;
            }

            // Panel choices are remembered only after a successful save.
            uscOperacao.Memorizar();
            uscLancamentos.Memorizar();

            Numero = myProcesso.Processo.Numero;

            Mensagem.Exibir_Informacao("Processo de desconto nº " + Numero + " gravado.");

            // Makes Abrir return true once the form closes.
            DialogResult = DialogResult.OK;

            Close();
        }
    }
}
