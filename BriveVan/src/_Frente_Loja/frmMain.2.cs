/*
 * Runs the front-store window: F-key presses and ribbon clicks become commands for the
 * caltarixFrenteLoja component, and its state-change event drives the screen. For each command,
 * that handler puts one user control into fluentDesignFormContainer and then applies the button
 * visibilities carried by the event. Message and yes/no question requests from the component are
 * shown as dialogs owned by this form. The form closes only through the exit command, which lifts
 * the close guard first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.FluentDesignSystem;

namespace BriveVan._Frente_Loja
{
    public partial class frmMain : FluentDesignForm
    {
        /// <summary>
        /// Document being shown. Each F2 or F6 command replaces it with a new instance, and the
        /// Documento command reloads it as it is.
        /// </summary>
        private uscFL_Documento myDocumento;

        /// <summary>
        /// While false, FormClosing cancels every close, including the window's close button. Only
        /// the F12_Ir_Para_Sair branch sets it to true.
        /// </summary>
        private bool myPode_Fechar = false;
        /// <summary>
        /// The free, price list and order maintenance panels are created once and reused, so
        /// switching back to one shows the same instance.
        /// </summary>
        private uscFL_Livre myUsc_Livre = new uscFL_Livre();
        private uscFL_Lista_Preco myUsc_Lista_Preco = new uscFL_Lista_Preco();
        private uscFL_Manutencao_Pedidos myUsc_Manutencao_Pedidos = new uscFL_Manutencao_Pedidos();

        public frmMain()
        {
            InitializeComponent();
            Inicializar_Componentes();

            FormClosing += (s, e) =>
                e.Cancel = !myPode_Fechar;

            KeyDown += (s, e) =>
            {
                // KeyPreview lets the form see keys before the focused child. Only the listed
                // F-keys are marked handled and forwarded; other keys reach the child as usual.
                if (!myHandledKeys.Contains(e.KeyCode)) return;

                e.Handled = true;
                caltarixFrenteLoja.CALTARIX_Gerenciar_Keys(e.KeyCode);
            };

            barButtonItem_Documento.ItemClick += (s, e) =>
                caltarixFrenteLoja.CALTARIX_Processar_Comando(CALTARIXFrenteLoja.eFL_Comandos.Ir_Para_Documento);

            barButtonItem_F2_Novo_Pedido.ItemClick += (s, e) =>
                caltarixFrenteLoja.CALTARIX_Processar_Comando(CALTARIXFrenteLoja.eFL_Comandos.F2_Novo_Pedido);

            barButtonItem_F4_Lista_Preco.ItemClick += (s, e) =>
                caltarixFrenteLoja.CALTARIX_Processar_Comando(CALTARIXFrenteLoja.eFL_Comandos.F4_Ir_Para_Lista_de_Preco);

            barButtonItem_F6_Novo_Orcamento.ItemClick += (s, e) =>
                caltarixFrenteLoja.CALTARIX_Processar_Comando(CALTARIXFrenteLoja.eFL_Comandos.F6_Novo_Orcamento);

            barButtonItem_F11_Manutencao.ItemClick += (s, e) =>
                caltarixFrenteLoja.CALTARIX_Processar_Comando(CALTARIXFrenteLoja.eFL_Comandos.F11_Ir_Para_Manutencao_Pedidos);

            barButtonItem_F12_Fechar.ItemClick += (s, e) =>
                caltarixFrenteLoja.CALTARIX_Processar_Comando(CALTARIXFrenteLoja.eFL_Comandos.F12_Ir_Para_Sair);

            barButtonItem_F12_Livre.ItemClick += (s, e) =>
                caltarixFrenteLoja.CALTARIX_Processar_Comando(CALTARIXFrenteLoja.eFL_Comandos.F12_Ir_Para_Livre);

            caltarixFrenteLoja.CALTARIX_Exibir_Mensagem += (s, e) =>
                Util.Mensagem.Exibir_Erro(e.Mensagem, this);

            caltarixFrenteLoja.CALTARIX_Exibir_Pergunta += (s, e) =>
                e.Resultado = Util.Mensagem.Exibir_Pergunta_Sim_Nao(e.Mensagem, this);

            caltarixFrenteLoja.CALTARIX_Alterar_Estado += (s, e) =>
            {
                // This test stands apart from the else-if chain below. Ir_Para_Documento matches
                // none of those branches, so it goes on to the visibility updates.
                if (e.Comando == CALTARIXFrenteLoja.eFL_Comandos.Ir_Para_Documento)
                {
                    Carregar_Componente(myDocumento);
                }
                if (e.Comando == CALTARIXFrenteLoja.eFL_Comandos.F2_Novo_Pedido)
                {
                    myDocumento = new uscFL_Documento();
                    myDocumento.Novo(uscFL_Documento.eTipo_Documento.Pedido_Venda);
                    Carregar_Componente(myDocumento);
                }
                else if (e.Comando == CALTARIXFrenteLoja.eFL_Comandos.F6_Novo_Orcamento)
                {
                    myDocumento = new uscFL_Documento();
                    myDocumento.Novo(uscFL_Documento.eTipo_Documento.Orcamento);
                    Carregar_Componente(myDocumento);
                }
                else if (e.Comando == CALTARIXFrenteLoja.eFL_Comandos.F4_Ir_Para_Lista_de_Preco)
                {
                    Carregar_Componente(myUsc_Lista_Preco);
                    myUsc_Lista_Preco.Focus();
                }
                else if (e.Comando == CALTARIXFrenteLoja.eFL_Comandos.F11_Ir_Para_Manutencao_Pedidos)
                {
                    Carregar_Componente(myUsc_Manutencao_Pedidos);
                }
                else if (e.Comando == CALTARIXFrenteLoja.eFL_Comandos.F12_Ir_Para_Sair)
                {
                    // Set before Close so the FormClosing handler does not cancel this close.
                    myPode_Fechar = true;
                    Close();
                }
                else if (e.Comando == CALTARIXFrenteLoja.eFL_Comandos.F12_Ir_Para_Livre)
                {
                    Carregar_Componente(myUsc_Livre);
                }

                // Runs after every command, so each state change leaves the ribbon showing only
                // the buttons the event allows.
                barButtonItem_Documento.Visibility = e.Botao_Documento_Visibility;
                barButtonItem_F2_Novo_Pedido.Visibility = e.Botao_Novo_Pedido_Visibility;
                barButtonItem_F6_Novo_Orcamento.Visibility = e.Botao_Novo_Orcamento_Visibility;
                barButtonItem_F4_Lista_Preco.Visibility = e.Botao_Lista_Preco_Visibility;
                barButtonItem_F11_Manutencao.Visibility = e.Botao_Manutencao_Pedidos_Visibility;
                barButtonItem_F12_Fechar.Visibility = e.Botao_Fechar_Visibility;
                barButtonItem_F12_Livre.Visibility = e.Botao_Livre_Visibility;
            };

            // Opens on the free panel. It is issued after the handlers are attached so the state
            // change it causes reaches them.
            caltarixFrenteLoja.CALTARIX_Processar_Comando(CALTARIXFrenteLoja.eFL_Comandos.F12_Ir_Para_Livre);
        }

        /// <summary>
        /// Filled by Inicializar_Componentes, which the constructor calls before attaching KeyDown.
        /// </summary>
        private List<Keys> myHandledKeys = new List<Keys>();
        private void Inicializar_Componentes()
        {
            KeyPreview = true;
            myHandledKeys.Add(Keys.F2);
            myHandledKeys.Add(Keys.F4);
            myHandledKeys.Add(Keys.F6);
            myHandledKeys.Add(Keys.F11);
            myHandledKeys.Add(Keys.F12);
        }

        private void Carregar_Componente(Control control)
        {
            // Controls.Clear removes without disposing, so the reused panels can be added again
            // later. The container holds one control at a time.
            fluentDesignFormContainer.Controls.Clear();
            control.Dock = DockStyle.Fill;
            fluentDesignFormContainer.Controls.Add(control);
        }
    }
}
