/*
 * Edits one record held in the database by integer ID. Carregar reads its header into the editors
 * and fills the consolidated items grid and two child user controls. Salvar writes the editable
 * header fields back, and two ribbon buttons add items either by NF-e access key or as a loose
 * item. Each operation opens its own ConexaoSqlClient, builds a clsRomaneio_Embarque with ID taken
 * from myID, and closes the connection before leaving. After a successful add, that same
 * connection refreshes all three item views. Until Carregar runs, myID holds Int32.MinValue, and
 * that is the value the other operations would send.
 */
using System;
using System.Data;
using System.Windows.Forms;

using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;

namespace BriveVan.Faturamento.Manutencao_Romaneio_Embarque
{
    public partial class frmRomaneio_Embarque : DevExpress.XtraEditors.XtraForm
    {
        int myID = Int32.MinValue;

        /// <summary>
        /// Created with the form, placed into the notes and analytic tabs by
        /// Inicializar_Componentes, and reloaded on every grid refresh.
        /// </summary>
        uscRomaneio_Embarque_Resumo_Notas myResumo_Notas = new uscRomaneio_Embarque_Resumo_Notas();
        uscRomaneio_Embarque_Itens_Analitico myAnalitico = new uscRomaneio_Embarque_Itens_Analitico();

        public frmRomaneio_Embarque()
        {
            InitializeComponent();

            // Must come after InitializeComponent because it adds the child controls to tab pages
            // created there.
            Inicializar_Componentes();

            barButtonItem_Adicionar_De_ChaveAcesso.ItemClick += BarButtonItem_Adicionar_De_ChaveAcesso_ItemClick;
            barButtonItem_Adicionar_Item_Avulso.ItemClick += BarButtonItem_Adicionar_Item_Avulso_ItemClick;
        }

        /// <summary>
        /// Shows the loose-item dialog; any result other than Cancel continues and passes its
        /// product, quantity and notes to Adicionar_Item_Avulso.
        /// </summary>
        private void BarButtonItem_Adicionar_Item_Avulso_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            frmRomaneio_Embarque_Item_Avulso formulario = new frmRomaneio_Embarque_Item_Avulso();
            if (formulario.ShowDialog() == DialogResult.Cancel) return;

            ConexaoSqlClient objConexao = null;
            try
            {
                Util.Trabalho.Iniciar(true);

                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                clsRomaneio_Embarque obj = new clsRomaneio_Embarque(Util.Sessao.Sessao_Atual, objConexao);
                obj.ID = myID;

                // Failures come back as a returned Exception instead of a thrown one: the
                // informational type is shown as a warning and any other goes to the error
                // handler; the grid is refreshed only on success, over the still-open connection.
                Exception Ex = obj.Adicionar_Item_Avulso(formulario.Produto, formulario.Quantidade, formulario.Observacoes);
                if (Ex == null)
                {
                    gridControl_Itens_Consolidado.CALTARIX_Trabalho_Iniciar();
                    Atualizar_Grid_Itens_Consolidado(objConexao);
                    gridControl_Itens_Consolidado.CALTARIX_Trabalho_Descansar();

                    Util.Trabalho.Descansar();
                }
                else
                {
                    Util.Trabalho.Descansar();
                    if (Ex is CALTARIX.Exceptions.MensagemInformativa_Exception) Util.Mensagem.Exibir_Aviso(Ex.Message); else Util.Erros.Processar_Erro(Ex);
                }

                objConexao.Fechar();
            }
            catch (Exception Ex)
            {
                // Resets both the grid's and the global busy state because the exception may come
                // from between their start and stop calls; the connection is closed only if it got
                // as far as Open.
                gridControl_Itens_Consolidado.CALTARIX_Trabalho_Descansar();
                Util.Trabalho.Descansar();
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open) objConexao.Fechar();
                Util.Erros.Processar_Erro(Ex);
            }
        }

        /// <summary>
        /// Same flow as the loose-item handler, but the input is an access key typed or scanned
        /// into a prompt; if the prompt returns false, nothing else runs and no connection is
        /// opened.
        /// </summary>
        private void BarButtonItem_Adicionar_De_ChaveAcesso_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios janela = new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios();
            String sChave_Acesso = String.Empty;
            if (!janela.CALTARIX_Exibir_Janela_CodBar("Chave de Acesso da NF-e", ref sChave_Acesso)) return;

            ConexaoSqlClient objConexao = null;
            try
            {
                Util.Trabalho.Iniciar(true);

                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                clsRomaneio_Embarque obj = new clsRomaneio_Embarque(Util.Sessao.Sessao_Atual, objConexao);
                obj.ID = myID;

                Exception Ex = obj.Adicionar_Nota_Fiscal_Propria_Por_Chave_Acesso(sChave_Acesso);
                if (Ex == null)
                {
                    gridControl_Itens_Consolidado.CALTARIX_Trabalho_Iniciar();
                    Atualizar_Grid_Itens_Consolidado(objConexao);
                    gridControl_Itens_Consolidado.CALTARIX_Trabalho_Descansar();

                    Util.Trabalho.Descansar();
                }
                else
                {
                    Util.Trabalho.Descansar();
                    if (Ex is CALTARIX.Exceptions.MensagemInformativa_Exception) Util.Mensagem.Exibir_Aviso(Ex.Message); else Util.Erros.Processar_Erro(Ex);
                }

                objConexao.Fechar();
            }
            catch (Exception Ex)
            {
                gridControl_Itens_Consolidado.CALTARIX_Trabalho_Descansar();
                Util.Trabalho.Descansar();
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open) objConexao.Fechar();
                Util.Erros.Processar_Erro(Ex);
            }
        }

        private void Inicializar_Componentes()
        {
            // Registers Salvar with the form extension under eTP_Conf.Salvar.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, Salvar);

            var emAtributos = new ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,

                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,

                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false
            };

            gridView_Itens_Consolidado.CALTARIX_Ajustar_UI(emAtributos);

            // Carregar fills this editor through EditValue and Salvar reads it back through
            // EditValue, unlike the other text fields, which use Text.
            textEdit_Motorista_CPF.CALTARIX_Mascarar_CPF();

            myResumo_Notas.Dock = DockStyle.Fill;
            this.xtraTabPage_Nota.Controls.Add(myResumo_Notas);

            myAnalitico.Dock = DockStyle.Fill;
            this.xtraTabPage_Analitico.Controls.Add(myAnalitico);
        }

        /// <summary>
        /// Returns null on success or the caught exception, leaving reporting to the caller. myID
        /// is assigned before the try, so it keeps the new value even when loading fails.
        /// </summary>
        public Exception Carregar(int iID)
        {
            myID = iID;

            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                clsRomaneio_Embarque obj = new clsRomaneio_Embarque(Util.Sessao.Sessao_Atual, objConexao);
                obj.ID = myID;
                obj.Carregar();

                textEdit_ID.Text = obj.ID.ToString();
                // Shown as day/month/year with 24-hour hours and minutes.
                textEdit_Emissao.Text = obj.Emissao.ToString("dd/MM/yyyy HH:mm");

                textEdit_Motorista_Nome.Text = obj.Motorista_Nome;
                textEdit_Motorista_CPF.EditValue = obj.Motorista_CPF;
                textEdit_Motorista_RG.Text = obj.Motorista_RG;

                textEdit_Veiculo_Modelo.Text = obj.Veiculo_Modelo;
                textEdit_Veiculo_Placa.Text = obj.Veiculo_Placa;
                memoEdit_Observacoes.Text = obj.Observacoes;

                // A Tipo other than Saida or Entrada leaves the field's text unchanged.
                if (obj.Tipo == clsRomaneio_Embarque.eTipo.Saida) textEdit_Tipo.Text = "De Saída";
                else if (obj.Tipo == clsRomaneio_Embarque.eTipo.Entrada) textEdit_Tipo.Text = "De Entrada";

                Atualizar_Grid_Itens_Consolidado(objConexao);

                objConexao.Fechar();

                return null;
            }
            catch (Exception Ex)
            {
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open) objConexao.Fechar();
                return Ex;
            }
        }

        /// <summary>
        /// Runs the stored procedure for myID and binds its first result table to the grid, then
        /// reloads the notes and analytic controls on the same connection; the caller opens and
        /// closes that connection.
        /// </summary>
        private void Atualizar_Grid_Itens_Consolidado(ConexaoSqlClient objConexao)
        {
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_frmRomaneio_Embarque_Atualizar_Grid_Itens_Consolidado");
            objStored_Procedure.Adicionar_Parametro("@roemb_id", System.Data.SqlDbType.Int, myID);
            objConexao.Carregar_Stored_Procedure(objStored_Procedure);

            gridControl_Itens_Consolidado.DataSource = objStored_Procedure.Retorno_DataSet.Tables[0];

            myResumo_Notas.Carregar(objConexao, myID);
            myAnalitico.Carregar(objConexao, myID);
        }

        private void Salvar()
        {
            // Confirmation shows the ID; answering No returns before any connection is opened.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Salvar(myID.ToString()) == DialogResult.No) return;

            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                clsRomaneio_Embarque obj = new clsRomaneio_Embarque(Util.Sessao.Sessao_Atual, objConexao);
                obj.ID = myID;
                // Only driver, vehicle and notes fields are written, each trimmed; ID, emission
                // and type are read-only on screen and are not set here.
                obj.Motorista_Nome = textEdit_Motorista_Nome.Text.Trim();
                obj.Motorista_CPF = textEdit_Motorista_CPF.EditValue.ToString().Trim();
                obj.Motorista_RG = textEdit_Motorista_RG.Text.Trim();
                obj.Veiculo_Modelo = textEdit_Veiculo_Modelo.Text.Trim();
                obj.Veiculo_Placa = textEdit_Veiculo_Placa.Text.Trim();
                obj.Observacoes = memoEdit_Observacoes.Text.Trim();

                obj.Salvar();

                objConexao.Fechar();

                // The form closes with OK only after Salvar returns without throwing; on failure
                // it stays open with the user's edits intact.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception Ex)
            {
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open) objConexao.Fechar();
                Util.Erros.Processar_Erro(Ex);
            }
        }
    }
}
