/*
 * A panel that turns one outgoing bank statement entry into a payable title and settles it with
 * the same entry in a single step. The caller sets Filial, Conta_Bancaria and Extrato_Lancamento;
 * the last one fills document, description and value. The constructor lays out the editors as
 * captioned groups and loads the lookup lists over one short-lived connection. The button runs
 * Salvar, which validates the choices, builds the title, and hands it to Baixa_Titulo_Individual
 * for preparation and settlement. The settlement calls Registrar_Importacao back on the same
 * connection, and CALTARIX_Salvou is raised only when all of it succeeds.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BriveVan.Componentes.CALTARIXCentroCustoReceita;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using BriveVan.Negocios.Financeiro.Baixa;
using BriveVan.Objetos;
using CALTARIX.Bancario.Std;
using CALTARIX.Winforms.Componentes;
using DevExpress.XtraEditors;

namespace BriveVan.Financeiro
{
    /// <summary>
    /// Written from its caller (frmImportacao_Extrato's "Criar Título e Baixar" for an outgoing entry: it sets Filial,
    /// Extrato_Lancamento and Conta_Bancaria, and on CALTARIX_Salvou drops the entry and shows the next): a payable title made
    /// from the statement entry and settled by it at once. The supplier, account plan, cost centre, emission and settlement
    /// movements and bank history are chosen here; document, description, value and dates come from the entry. The title and
    /// its settlement go through Baixa_Titulo_Individual (Preparar_Titulo_Novo, Movimentar), as "Lançar Título e Baixar" does,
    /// with the import record (clsMovimento_Bancario_Importacao, Gerar_Titulo) saved in the same transaction.
    /// Its sibling uscImportacao_Extrato_Acao_Criar_Receber does the same for a receivable title.
    /// </summary>
    [ToolboxItem(false)]
    public class uscImportacao_Extrato_Acao_Criar_Pagar : UserControl
    {
        /// <summary>
        /// Raised from the button handler only when Salvar returns true.
        /// </summary>
        public event EventHandler<EventArgs> CALTARIX_Salvou;

        private readonly CALTARIXPainelInfo caltarixPainelInfo_Acao = new CALTARIXPainelInfo { Name = "caltarixPainelInfo_Acao", Dock = DockStyle.Top, Height = 41 };
        private readonly FlowLayoutPanel flowLayoutPanel_Campos = new FlowLayoutPanel { Name = "flowLayoutPanel_Campos", Dock = DockStyle.Fill, AutoScroll = true };
        private readonly CALTARIXFiltro_Fornecedor_Persistencia_Single caltarixFiltro_Parte = new CALTARIXFiltro_Fornecedor_Persistencia_Single { Name = "caltarixFiltro_Parte", Size = new Size(320, 22) };
        private readonly CALTARIXFiltro_Plano_Contas_searchLookUpEdit caltarixFiltro_Plano_Contas = new CALTARIXFiltro_Plano_Contas_searchLookUpEdit { Name = "caltarixFiltro_Plano_Contas", Size = new Size(320, 20) };
        private readonly CALTARIXCentroCustoReceita caltarixCentroCustoReceita = new CALTARIXCentroCustoReceita { Name = "caltarixCentroCustoReceita", Size = new Size(320, 22) };
        private readonly ComboBoxEdit comboBoxEdit_Movimento_Emissao = new ComboBoxEdit { Name = "comboBoxEdit_Movimento_Emissao", Size = new Size(320, 20) };
        private readonly ComboBoxEdit comboBoxEdit_Movimento_Baixa = new ComboBoxEdit { Name = "comboBoxEdit_Movimento_Baixa", Size = new Size(320, 20) };
        private readonly CALTARIXFiltro_Historico_Bancario_searchLookUpEdit caltarixFiltro_Historico_Bancario = new CALTARIXFiltro_Historico_Bancario_searchLookUpEdit { Name = "caltarixFiltro_Historico_Bancario", Size = new Size(320, 20) };
        private readonly TextEdit textEdit_Documento = new TextEdit { Name = "textEdit_Documento", Size = new Size(160, 20) };
        private readonly TextEdit textEdit_Descricao = new TextEdit { Name = "textEdit_Descricao", Size = new Size(480, 20) };
        /// <summary>
        /// Read-only because the value always comes from the statement entry.
        /// </summary>
        private readonly CALTARIXTextEditNumero caltarixTextEditNumero_Valor = new CALTARIXTextEditNumero { Name = "caltarixTextEditNumero_Valor", Size = new Size(130, 20), Mascara = "C2", ReadOnly = true };
        private readonly SimpleButton simpleButton_Salvar = new SimpleButton { Name = "simpleButton_Salvar", Text = "Criar título e baixar", Size = new Size(160, 28) };

        /// <summary>
        /// Filial and Conta_Bancaria must be set before the button is used; Salvar and
        /// Registrar_Importacao read them without null checks.
        /// </summary>
        private clsFilial myFilial;
        private clsConta_Bancaria myConta_Bancaria;
        private clsExtrato_Lancamento myExtrato_Lancamento;

        public clsFilial Filial { set { myFilial = value; } }
        public clsConta_Bancaria Conta_Bancaria { set { myConta_Bancaria = value; } }

        /// <summary>The entry: its ID is the document, its history the description, its value without the sign the title's value.</summary>
        public clsExtrato_Lancamento Extrato_Lancamento
        {
            set
            {
                myExtrato_Lancamento = value;
                // A null entry ID becomes an empty document.
                string sDocumento = myExtrato_Lancamento.ID ?? string.Empty;
                string sDescricao = (myExtrato_Lancamento.Historico + " " + myExtrato_Lancamento.Complemento).Trim();
                // Cuts to the editors' MaxLength; a 25-character ID keeps its first 20 characters,
                // a 130-character description its first 120.
                textEdit_Documento.Text = sDocumento.Length > 20 ? sDocumento.Substring(0, 20) : sDocumento;
                textEdit_Descricao.Text = sDescricao.Length > 120 ? sDescricao.Substring(0, 120) : sDescricao;
                // An outgoing entry carries a negative value; -150.00 becomes a title value of
                // 150.00.
                caltarixTextEditNumero_Valor.Valor = Math.Abs(myExtrato_Lancamento.Valor);
            }
        }

        public uscImportacao_Extrato_Acao_Criar_Pagar()
        {
            Name = "uscImportacao_Extrato_Acao_Criar_Pagar";
            caltarixPainelInfo_Acao.CALTARIX_Mensagem = " Um título a pagar será criado com os dados do lançamento e baixado por ele, com o lançamento bancário nesta conta.";
            textEdit_Documento.Properties.MaxLength = 20;
            textEdit_Descricao.Properties.MaxLength = 120;
            // Text typing is disabled so a movement can only be picked from the list.
            comboBoxEdit_Movimento_Emissao.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit_Movimento_Baixa.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;

            Adicionar("Fornecedor", caltarixFiltro_Parte);
            Adicionar("Plano de Contas", caltarixFiltro_Plano_Contas);
            Adicionar("Centro de Custo", caltarixCentroCustoReceita);
            Adicionar("Movimento de Emissão", comboBoxEdit_Movimento_Emissao);
            Adicionar("Movimento da Baixa", comboBoxEdit_Movimento_Baixa);
            Adicionar("Histórico Bancário", caltarixFiltro_Historico_Bancario);
            Adicionar("Documento", textEdit_Documento);
            Adicionar("Descrição", textEdit_Descricao);
            Adicionar("Valor", caltarixTextEditNumero_Valor);
            // A flow break after the last group, Valor, puts the button on its own line.
            flowLayoutPanel_Campos.SetFlowBreak(flowLayoutPanel_Campos.Controls[flowLayoutPanel_Campos.Controls.Count - 1], true);
            flowLayoutPanel_Campos.Controls.Add(simpleButton_Salvar);

            Controls.Add(flowLayoutPanel_Campos);
            Controls.Add(caltarixPainelInfo_Acao);

            simpleButton_Salvar.Click += (s, e) =>
            {
                // The event fires only when the title and its settlement are recorded.
                if (Salvar())
                {
                    CALTARIX_Salvou?.Invoke(this, e);
                }
            };

            // One connection serves all list loads below and is closed once they finish.
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            caltarixFiltro_Plano_Contas.CALTARIX_Permitir_Opcao_Todos = false;
            caltarixFiltro_Plano_Contas.CALTARIX_Carregar(objConexao, CALTARIXFiltro_Plano_Contas_searchLookUpEdit.eList_Restricao.Pagar);
            // Emission movements only, with a "<NÃO DEFINIDO>" entry that Movimento treats as no
            // choice.
            comboBoxEdit_Movimento_Emissao.CALTARIX_Carregar_Movimento_Financeiro(objConexao, new clsTipo_Movimento_Financeiro.FT { Mov_de_Emissao = clsTipo_Movimento_Financeiro.FT.eTp.Sim }, false, "<NÃO DEFINIDO>");
            comboBoxEdit_Movimento_Emissao.CALTARIX_Posicionar_Item_Unico();
            // Settlement movements must settle, generate a bank movement and not be a reversal.
            comboBoxEdit_Movimento_Baixa.CALTARIX_Carregar_Movimento_Financeiro(objConexao, new clsTipo_Movimento_Financeiro.FT
            {
                Mov_de_Quitacao = clsTipo_Movimento_Financeiro.FT.eTp.Sim,
                Gera_Movimento_Bancario = clsTipo_Movimento_Financeiro.FT.eTp.Sim,
                Mov_de_Estorno = clsTipo_Movimento_Financeiro.FT.eTp.Nao,
            }, false, "<NÃO DEFINIDO>");
            comboBoxEdit_Movimento_Baixa.CALTARIX_Posicionar_Item_Unico();
            caltarixFiltro_Historico_Bancario.CALTARIX_Permitir_Opcao_Todos = false;
            caltarixFiltro_Historico_Bancario.CALTARIX_Carregar(objConexao);
            objConexao.Fechar();
        }

        /// <summary>
        /// Wraps a control in a captioned group sized 10 px wider and 28 px taller, with the
        /// control placed at (5, 23) below the caption.
        /// </summary>
        private void Adicionar(string sTitulo, Control objControle)
        {
            GroupControl groupControl = new GroupControl { Text = sTitulo, Name = "groupControl_" + objControle.Name, Size = new Size(objControle.Width + 10, objControle.Height + 28) };
            objControle.Location = new Point(5, 23);
            groupControl.Controls.Add(objControle);
            flowLayoutPanel_Campos.Controls.Add(groupControl);
        }

        /// <summary>The chosen movement's key; "-1" is the "<NÃO DEFINIDO>" entry.</summary>
        private static string Movimento(ComboBoxEdit objCombo)
        {
            // No selection gives an empty key, and so does the "-1" key; any other key is returned
            // unchanged.
            string sChave = objCombo.SelectedIndex < 0 ? string.Empty : objCombo.CALTARIX_Pegar_Item()?.Chave;
            return string.IsNullOrWhiteSpace(sChave) || sChave == "-1" ? string.Empty : sChave;
        }

        /// <summary>
        /// Returns true only when the title, its settlement and the import record were all written.
        /// </summary>
        private bool Salvar()
        {
            clsFornecedor objFornecedor = caltarixFiltro_Parte.CALTARIX_Fornecedor;
            if (objFornecedor == null)
            {
                Util.Mensagem.Exibir_Aviso("Informe o fornecedor.");
                return false;
            }

            if (Movimento(comboBoxEdit_Movimento_Emissao).Length == 0 || Movimento(comboBoxEdit_Movimento_Baixa).Length == 0)
            {
                Util.Mensagem.Exibir_Aviso("Escolha o movimento de emissão e o movimento da baixa.");
                return false;
            }

            // With no split chosen, the filial's default cost centre is added to the control
            // itself, so the list read when the title is built is no longer empty.
            if (caltarixCentroCustoReceita.CALTARIX_Pegar_Centros_Custo_Rateio().Count == 0)
            {
                caltarixCentroCustoReceita.CALTARIX_Adicionar_CC_Padrao(myFilial);
            }

            // The entry's date without its time serves as emission, due, movement and statement
            // date.
            DateTime dData = myExtrato_Lancamento.Data_Lancamento.Date;
            clsTitulo_Pagar objTitulo = new clsTitulo_Pagar(Util.Sessao.Sessao_Atual)
            {
                Filial = myFilial,
                Fornecedor = objFornecedor,
                Tipo_Movimento_Financeiro_Emissao = new clsTipo_Movimento_Financeiro(null) { ID = Movimento(comboBoxEdit_Movimento_Emissao) },
                Conta_Fluxo_Caixa = caltarixFiltro_Plano_Contas.Conta_Fluxo_Caixa,
                Centros_Custo_Rateio = caltarixCentroCustoReceita.CALTARIX_Pegar_Centros_Custo_Rateio(),
                Documento = textEdit_Documento.Text.Trim(),
                Descricao = textEdit_Descricao.Text.Trim(),
                Valor_Emissao = caltarixTextEditNumero_Valor.Valor,
                Data_Emissao = dData,
                Vencimento_Atual = dData,
            };

            Baixa_Titulo_Individual objBaixa = new Baixa_Titulo_Individual(Util.Sessao.Sessao_Atual);
            Exception objErro = null;
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                Util.Trabalho.Iniciar(true);
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                objBaixa.Conexao = objConexao;

                // The ?? chain runs Escolher_Movimento only when Preparar_Titulo_Novo returned no
                // error; the first error stops the settlement.
                objErro = objBaixa.Preparar_Titulo_Novo(objTitulo) ?? objBaixa.Escolher_Movimento(Movimento(comboBoxEdit_Movimento_Baixa));
                if (objErro == null)
                {
                    // The whole title value is settled, so the new title ends fully paid.
                    objBaixa.Valor_Movimentado = caltarixTextEditNumero_Valor.Valor;
                    objBaixa.Data_Movimento = dData;
                    objBaixa.Conta_Bancaria_ID = myConta_Bancaria.ID;
                    objBaixa.Data_Extrato = dData;
                    objBaixa.Compensado = true;
                    // With no bank history chosen the ID is sent empty.
                    objBaixa.Historico_Bancario_ID = caltarixFiltro_Historico_Bancario.Historico_Bancario?.ID ?? string.Empty;
                    objBaixa.Historico_Texto = textEdit_Descricao.Text.Trim();
                    objBaixa.Observacoes = Util_Importacao_Extrato.cntMsg_Quitacao;
                    // The import record is written inside the settlement's transaction, so the entry is marked imported only
                    // together with the title it created.
                    objBaixa.Apos_Movimentar = () => Registrar_Importacao(objConexao);
                    objErro = objBaixa.Movimentar();
                }
            }
            catch (Exception ex)
            {
                // Thrown exceptions join returned errors so both go through the single report
                // below.
                objErro = ex;
            }
            finally
            {
                Util.Trabalho.Descansar();
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
                // The connection is detached from the settlement object once it is closed.
                objBaixa.Conexao = null;
            }

            if (objErro != null)
            {
                Util.Erros.Processar_Erro(objErro);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Runs on the settlement's connection, in its transaction; it stores the signed entry
        /// value and the full entry ID as both Documento and ID_Registro, without the 20-character
        /// cut applied to the title's document.
        /// </summary>
        private void Registrar_Importacao(CALTARIX.ConexaoSqlClient objConexao)
        {
            new clsMovimento_Bancario_Importacao(Util.Sessao.Sessao_Atual, objConexao)
            {
                Acao_Importacao = clsMovimento_Bancario_Importacao.eAcao_Importacao.Gerar_Titulo,
                Conta_Bancaria = myConta_Bancaria,
                Data_Extrato = myExtrato_Lancamento.Data_Lancamento,
                Documento = myExtrato_Lancamento.ID,
                Historico = myExtrato_Lancamento.Historico,
                Valor = myExtrato_Lancamento.Valor,
                ID_Registro = myExtrato_Lancamento.ID,
            }.Salvar();
        }
    }
}
