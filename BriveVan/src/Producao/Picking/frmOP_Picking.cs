/*
 * Reads a programming identification from the top text box when Enter is pressed and looks up the
 * matching production programming over a new SQL connection. If the programming has no conclusion
 * date, the form fills the details panel and the main panel with picking user controls built from
 * it. A lookup that fails, or a programming that is already concluded, puts a message control in
 * the details panel instead and resets the input. Any other key, or the Novo Lançamento button,
 * empties both panels and drops the loaded order and programming.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BriveVan.Producao.Picking
{
    public partial class frmOP_Picking : XtraForm
    {
        private const string cntMsg_Programacao_Concluida = "A programação selecionada já se encontra concluída.";
        private const string cntMsg_Programacao_Invalida = "Identificação de programação Inválida ou Não Localizada";

        /// <summary>
        /// Set together with myProgramacao after a successful load, taken from that programming's
        /// Ordem_Producao, and set back to null each time the screen is cleared.
        /// </summary>
        private BriveVan.Objetos.clsOrdem_Producao myOP;
        private BriveVan.Objetos.clsOrdem_Producao_Programacao myProgramacao;

        private uscPicking_Mensagem myPicking_Mensagem;
        private uscPicking_Detalhe_OP myPicking_Detalhe_OP;
        private uscPicking_Principal myPicking_Principal;

        public frmOP_Picking()
        {
            InitializeComponent();
            Inicializar_Componentes();

            // KeyDown fires for every key, so each character typed before Enter empties whatever
            // panels are currently loaded.
            textEdit_Identificacao.KeyDown += TextEdit_Identificacao_KeyDown;

            simpleButton_Fechar.Click += (ee, s) => this.Close();
            // Clears the panels and the loaded records so the next Enter starts a fresh lookup.
            simpleButton_Limpar.Click += (ee, s) =>
            {
                Limpar_Tela();
                myOP = null;
                myProgramacao = null;
            };

            simpleButton_Etiquetas.Click += (ee, s) =>
            {
                frmOP_Picking_Etiquetas TelaEtiquetas = new frmOP_Picking_Etiquetas();
                TelaEtiquetas.ShowDialog();
            };

        }

        private void TextEdit_Identificacao_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Only the digits of the typed text are kept. Text with no digits falls to the
                // invalid message, and so does a digit run too large for an Int32.
                string cIDENTIFICACAO = CALTARIX.Funcoes.Texto.Pegar_Numeros(textEdit_Identificacao.Text.Trim());
                int nID;

                // Iniciar and Descansar bracket the lookup: every branch calls Descansar before it
                // shows a message or moves focus, and it is called once more at the end.
                Util.Trabalho.Iniciar(true);

                if (int.TryParse(cIDENTIFICACAO, out nID))
                {
                    CALTARIX.ConexaoSqlClient myConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                    myProgramacao = new BriveVan.Objetos.clsOrdem_Producao_Programacao(Util.Sessao.Sessao_Atual, myConexao)
                    {
                        ID = nID
                    };

                    if (myProgramacao.Carregar())
                    {
                        // DateTime.MinValue means no conclusion date was loaded; any other date
                        // sends the user to the concluded message.
                        if (myProgramacao.Data_Conclusao == DateTime.MinValue)   //  Programacao ainda não foi concluída...continuar...
                        {
                            // The input is emptied so the next identification can be entered
                            // straight away.
                            textEdit_Identificacao.Text = string.Empty;

                            myOP = myProgramacao.Ordem_Producao;

                            myPicking_Detalhe_OP = new uscPicking_Detalhe_OP();
                            myPicking_Detalhe_OP.Carregar(myProgramacao);
                            Carregar_Painel(panelControl_Detalhes, myPicking_Detalhe_OP);

                            myPicking_Principal = new uscPicking_Principal();
                            myPicking_Principal.Carregar(myProgramacao);
                            Carregar_Painel(panelControl_Main, myPicking_Principal);

                            Util.Trabalho.Descansar();

                            // Focus moves to the picking control only after the busy state has
                            // ended.
                            myPicking_Principal.Focus();
                        }
                        else
                        {
                            Util.Trabalho.Descansar();
                            Exibir_Mensagem(cntMsg_Programacao_Concluida);
                        }
                    }
                    else
                    {
                        Util.Trabalho.Descansar();
                        Exibir_Mensagem(cntMsg_Programacao_Invalida);
                    }

                    // The connection is closed whether or not Carregar found the record; when
                    // parsing fails, no connection was ever created.
                    myConexao.Fechar();
                    myConexao = null;
                }
                else
                {
                    Util.Trabalho.Descansar();
                    Exibir_Mensagem(cntMsg_Programacao_Invalida);
                }

                Util.Trabalho.Descansar();
            }
            else
            {
                Limpar_Tela();
                myOP = null;
                myProgramacao = null;
            }
        }

        private void Inicializar_Componentes()
        {
        }

        /// <summary>
        /// The control fills its container, and the Novo Lançamento button becomes enabled because
        /// there is now something to clear.
        /// </summary>
        private void Carregar_Painel(PanelControl objContainer, Control objControl)
        {
            objControl.Dock = DockStyle.Fill;
            objContainer.Controls.Add(objControl);

            simpleButton_Limpar.Enabled = true;
        }

        /// <summary>
        /// Control.Dispose removes a control from its parent's collection, so index 0 always holds
        /// the next control and each loop ends when the panel is empty.
        /// </summary>
        private void Limpar_Tela()
        {
            while (panelControl_Detalhes.Controls.Count > 0) panelControl_Detalhes.Controls[0].Dispose();
            while (panelControl_Main.Controls.Count > 0) panelControl_Main.Controls[0].Dispose();

            simpleButton_Limpar.Enabled = false;
        }

        private void Exibir_Mensagem(string sMensagem)
        {
            Limpar_Tela();
            myPicking_Mensagem = new uscPicking_Mensagem();
            myPicking_Mensagem.Exibir_Mensagem(sMensagem, 3);
            Carregar_Painel(panelControl_Detalhes, myPicking_Mensagem);
            // Carregar_Painel has just enabled the button, so it is turned off again and stays
            // disabled while only a message is shown.
            simpleButton_Limpar.Enabled = false;

            textEdit_Identificacao.Text = string.Empty;
            textEdit_Identificacao.Focus();
        }
    }
}
