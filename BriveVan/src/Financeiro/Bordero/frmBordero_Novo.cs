/*
 * Shows a payment bordero in an editable grid where the user sets how much of each title to
 * settle, and generates it on confirmation. The constructor binds myBordero.Itens to the grid,
 * loads the observations and sets the top alert. Inicializar_Componentes wires the grid events:
 * edits are checked by Bordero_Titulo.Validar_Valor_Liberado, rows are styled from their values,
 * and every changed cell refreshes the totals and the alert. Salvar, registered as the Ok action,
 * commits the pending edit, requires at least one title with a positive value, asks for
 * confirmation, then attaches a connection to the bordero only while Gerar runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Financeiro.Bordero;

namespace BriveVan.Financeiro.Bordero
{
    /// <summary>
    /// Tela de geração de um novo Borderô de Pagamento:
    ///   Topo —> alerta dos conflitos detectados (títulos destacados na lista).
    ///   Meio —> grid com todos os títulos em aberto e o valor a liquidar de cada um.
    ///   Base —> observações do borderô.
    /// Só gera quem o usuário quiser: zere o valor a liquidar e o título fica de fora.
    /// </summary>
    public partial class frmBordero_Novo : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Shared by every handler; the grid is bound to its Itens, so the counts read from it
        /// reflect the values the user has typed.
        /// </summary>
        private BriveVan.Negocios.Financeiro.Bordero.Bordero myBordero;

        /// <summary>
        /// Caps the conflict lines in the confirmation text; with 15 conflicts, 12 are listed and a
        /// line reports the remaining 3.
        /// </summary>
        private const Int32 cntMaximo_Conflitos_Listados = 12;


        /// <summary>
        /// Número do borderô recém-gerado.
        /// </summary>
        public String Bordero_Numero
        {
            get
            {
                // Meant to be read by the caller after the dialog closes with OK, once Gerar has
                // run.
                if (myBordero != null) return myBordero.Numero;
                
                return String.Empty;
            }
        }


        /// <summary>
        /// Abre a tela exibindo o borderô informado.
        /// </summary>
        public frmBordero_Novo(BriveVan.Negocios.Financeiro.Bordero.Bordero objBordero) : base()
        {
            myBordero = objBordero;

            // Controls must exist before events are wired and data is bound, so this call comes
            // first.
            InitializeComponent();

            Inicializar_Componentes();

            gridControl_Bordero.DataSource = myBordero.Itens;

            memoEdit_Observacoes.Text = myBordero.Observacoes;

            // Runs after binding so the alert reflects the conflicts already present when the form
            // opens.
            Atualizar_Alerta();
        }


        /// <summary>
        /// Atualiza o alerta do topo conforme a quantidade de conflitos.
        /// </summary>
        private void Atualizar_Alerta()
        {
            // Read again on every call, so the alert follows edits made in the grid.
            Int32 cntConflitos = myBordero.Itens_Em_Conflito.Count;

            // With no conflicts the label is hidden and its text is left unchanged.
            labelControl_Alerta.Visible = (cntConflitos > 0);

            if (cntConflitos == 0) return;

            // Singular and plural wordings differ; any count above one uses the interpolated
            // message.
            if (cntConflitos == 1)
            {
                labelControl_Alerta.Text = "ATENÇÃO: 1 título destacado na lista abaixo já consta em outro Borderô de Pagamento e pode gerar pagamento em duplicidade. Role a lista para ver o detalhe. Para resolver, zere o valor a liquidar do título e ele ficará de fora deste borderô.";
            }
            else
            {
                labelControl_Alerta.Text = $"ATENÇÃO: {cntConflitos} títulos destacados na lista abaixo já constam em outro Borderô de Pagamento e podem gerar pagamento em duplicidade. Role a lista para ver o detalhe de cada um. Para resolver, zere o valor a liquidar dos títulos que não devem entrar e eles ficarão de fora deste borderô.";
            }
        }


        /// <summary>
        /// Conecta os eventos da tela e do grid.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Registers Salvar as the callback for the Ok configuration.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Ok, Salvar, true);

            // Editable grid without auto-filter or search panel; grouping panel and column
            // filtering stay available.
            ExtGridView.GridView_Atributos Atributos = new ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false,
                Permitir_Filtrar_Coluna = true
            };
            gridView_Bordero.CALTARIX_Ajustar_UI(Atributos);


            gridView_Bordero.ShownEditor += (s, e) =>
            {
                // Seleciona o valor inteiro ao entrar edição da coluna editável
                if (gridView_Bordero.FocusedColumn != gridColumn_Valor_Liberado) return;

                if (gridView_Bordero.ActiveEditor is DevExpress.XtraEditors.TextEdit edit) edit.SelectAll();
            };


            // Runs only for the "Valor a Liquidar" column; other columns are read-only.
            gridView_Bordero.ValidatingEditor += (s, e) =>
            {
                if (gridView_Bordero.FocusedColumn != gridColumn_Valor_Liberado) return;

                if (!(gridView_Bordero.GetFocusedRow() is Bordero_Titulo objTitulo)) return;

                Decimal Valor_Novo;

                try
                {
                    // Convert.ToDecimal returns 0 for a null value, so clearing the cell counts as
                    // zero and excludes the title.
                    Valor_Novo = Convert.ToDecimal(e.Value);
                }
                catch
                {
                    // Marking the value invalid keeps the editor open with this message instead of
                    // storing the value.
                    e.Valid = false;
                    e.ErrorText = "Valor inválido.";
                    return;
                }

                // The business rule lives in the title; a null result means the value is accepted.
                Exception objExcecao = objTitulo.Validar_Valor_Liberado(Valor_Novo);

                if (objExcecao != null)
                {
                    e.Valid = false;
                    e.ErrorText = objExcecao.Message;
                }
            };


            gridView_Bordero.RowStyle += (s, e) =>
            {
                if (e.RowHandle < 0) return; // Ignora linhas que não são de dados

                if (!(gridView_Bordero.GetRow(e.RowHandle) is Bordero_Titulo objTitulo)) return;

                // Checked before the conflict test, so a conflicting title that has been zeroed is
                // shown as excluded, not in red.
                if (objTitulo.GridCol_Valor_Liberado <= 0)
                {
                    e.Appearance.ForeColor = Color.Gray;
                    e.Appearance.FontStyleDelta = FontStyle.Strikeout;
                }
                else if (objTitulo.GridCol_Em_Conflito)
                {
                    // Fundo vermelho claro + texto vermelho: destaca o título em conflito
                    e.Appearance.BackColor = Color.MistyRose;
                    e.Appearance.ForeColor = Color.Red;
                }
            };


            // Recalcula os totais e o alerta a cada valor alterado
            gridView_Bordero.CellValueChanged += (s, e) =>
            {
                // Footer sums are recalculated explicitly so they match the value just stored.
                gridView_Bordero.UpdateTotalSummary();
                Atualizar_Alerta();
            };
            gridView_Bordero.CustomDrawFooterCell += (s, e) =>
            {
                // Copies the header alignment, so the money footers line up to the right like
                // their headers.
                e.Appearance.TextOptions.HAlignment = e.Column.AppearanceHeader.HAlignment;
            };

        }

        /// <summary>
        /// Confirma a geração do borderô, explicando quem ficará de fora e o porquê.
        /// </summary>
        private Boolean Confirmar_Geracao()
        {
            // Assembles up to three parts: the conflict list, the count of excluded titles, and
            // the final question.
            StringBuilder sb = new StringBuilder();

            List<Bordero_Titulo> lst_Conflitos = myBordero.Itens_Em_Conflito;

            if (lst_Conflitos.Count > 0)
            {
                sb.AppendLine($"{lst_Conflitos.Count} título(s) já constam em outro Borderô de Pagamento que ainda pode gerar pagamento:");
                sb.AppendLine();

                // Stops at the list's end or at the cap, whichever comes first.
                for (Int32 i = 0; i < lst_Conflitos.Count && i < cntMaximo_Conflitos_Listados; i++)
                {
                    Bordero_Titulo objTitulo = lst_Conflitos[i];
                    // Wording depends on whether the other bordero holding the title has already
                    // been approved.
                    String Situacao = objTitulo.GridCol_Conflito_Aprovado ? "já aprovado" : "aguardando aprovação";

                    sb.AppendLine("   • " + objTitulo.GridCol_Documento + " - " + objTitulo.GridCol_Beneficiario + " - Borderô " + objTitulo.GridCol_Conflito_Bordero + " (" + Situacao + ")");
                }

                if (lst_Conflitos.Count > cntMaximo_Conflitos_Listados)
                {
                    sb.AppendLine($"   ... e mais {lst_Conflitos.Count - cntMaximo_Conflitos_Listados} título(s). Veja o detalhe em cada linha destacada do grid.");
                }

                sb.AppendLine();
                sb.AppendLine("Incluí-los aqui pode gerar pagamento em duplicidade.");
                sb.AppendLine();
            }

            Int32 cntLiberados = myBordero.Quantidade_Titulos_Liberados;
            // Titles not liberated are those with no positive value; e.g. 10 items with 7
            // liberated leaves 3 out.
            Int32 cntFora = myBordero.Itens.Count - cntLiberados;

            if (cntFora > 0)
            {
                sb.AppendLine($"{cntFora} título(s) estão com valor a liquidar zerado e não entrarão no borderô.");
                sb.AppendLine();
            }

            sb.Append("Confirma a geração do Borderô de Pagamento?");

            // Any answer other than Yes cancels the generation.
            return (Util.Mensagem.Exibir_Pergunta_Sim_Nao(sb.ToString()) == DialogResult.Yes);
        }


        /// <summary>
        /// Encerra a edição, valida e gera o borderô.
        /// </summary>
        private void Salvar()
        {
            // Commits a value still in the editor, which also runs ValidatingEditor on it.
            gridView_Bordero.CloseEditor();

            // Pushes the current row to the bound object so the counts below see the latest
            // values.
            gridView_Bordero.UpdateCurrentRow();

            myBordero.Observacoes = memoEdit_Observacoes.Text.Trim();

            // Checked before confirming, so the user is not asked about an empty bordero.
            if (myBordero.Quantidade_Titulos_Liberados == 0)
            {
                Util.Mensagem.Exibir_Aviso("Ao menos um título deve ter valor a liquidar superior a zero.");
                return;
            }

            if (!Confirmar_Geracao()) return;

            // Declared outside the try so finally can close it on every path.
            CALTARIX.ConexaoSqlClient conIntegridade = null;

            try
            {
                // Paired with Descansar in finally, so it ends on success, error or early return.
                Util.Trabalho.Iniciar(true);

                conIntegridade = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                // Gerar uses the connection held on the bordero.
                myBordero.Conexao = conIntegridade;

                // Gerar reports failure by returning an exception; the form then stays open with
                // its edits intact.
                Exception objExcecao = myBordero.Gerar();

                if (objExcecao != null)
                {
                    Util.Erros.Processar_Erro(objExcecao);
                    return;
                }

                // DialogResult is set only after a successful Gerar, so OK implies a generated
                // number.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                Util.Trabalho.Descansar();

                if (conIntegridade != null)
                {
                    // Closed only when open, since the connection may never have opened if an
                    // error occurred earlier.
                    if (conIntegridade.Estado_Conexao == ConnectionState.Open) conIntegridade.Fechar();
                }

                // Detached so the bordero keeps no reference to a closed connection.
                myBordero.Conexao = null;
            }
        }

    }
}
