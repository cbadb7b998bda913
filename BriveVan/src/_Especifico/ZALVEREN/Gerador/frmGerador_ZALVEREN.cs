/*
 * Runs a step-by-step product generator: the user picks a belt type in the left accordion, and the
 * form then shows one page control at a time in fluentDesignFormContainer, moving between pages
 * with the Anterior and Próximo buttons. Each click hands control to the page currently shown.
 * That page's own Proximo or Anterior returns a Util_Gerador.Util_Retorno saying which page comes
 * next, which buttons to show and whether to finish. That result is kept in CALTARIX_Retorno,
 * shared by the type handlers and both navigation methods. A result with Acao Encerrar stores its
 * Produto in CALTARIX_Produto_Gerado and closes the form with DialogResult.OK, while Cancelar and
 * Reiniciar close it with Cancel and Retry.
 */
using BriveVan._Especifico.ZALVEREN.Gerador;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.XtraBars.Navigation;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

namespace BriveVan._Especifico.ZALVEREN.Gerador
{
    public partial class frmGerador_ZALVEREN : DevExpress.XtraBars.FluentDesignSystem.FluentDesignForm
    {
        /// <summary>
        /// Holds the latest navigation result. It is null until a type is chosen, since only
        /// Resetar_Wizard and the page calls inside Anterior and Proximo assign it.
        /// </summary>
        Util_Gerador.Util_Retorno CALTARIX_Retorno { get; set; } = null;
        public clsCliente CALTARIX_Cliente { get; set; } = null;
        /// <summary>
        /// Assigned only in the Encerrar branch of Proximo, right before the form closes with OK.
        /// After Cancelar or Reiniciar it is still null, so it is meaningful only when DialogResult
        /// is OK.
        /// </summary>
        public clsProduto CALTARIX_Produto_Gerado { get; set; } = null;

        /// <summary>
        /// First page of each type, created once with the form. Later pages are not built here;
        /// they arrive as the UserControl of the Util_Retorno a page returns. Clicking the same
        /// type again reuses the same instance and only calls Carregar on it again.
        /// </summary>
        uscGerador_ZALVEREN_Alreraizada_01 myAlreraizada_01 = new uscGerador_ZALVEREN_Alreraizada_01();
        uscGerador_ZALVEREN_Transmissao_01 myTransmissao_01 = new uscGerador_ZALVEREN_Transmissao_01();
        uscGerador_ZALVEREN_Transporte_01 myTransporte_01 = new uscGerador_ZALVEREN_Transporte_01();
        uscGerador_ZALVEREN_Alreraizada_OE_01 myAlreraizada_OE_01 = new uscGerador_ZALVEREN_Alreraizada_OE_01();
        uscGerador_ZALVEREN_Redonda_01 myAlreraizada_Redonda_01 = new uscGerador_ZALVEREN_Redonda_01();
        uscGerador_ZALVEREN_Conjugada_01 myConjugada_01 = new uscGerador_ZALVEREN_Conjugada_01();
        uscGerador_ZALVEREN_Transporte_Borracha_01 myTransporte_Borracha_01 = new uscGerador_ZALVEREN_Transporte_Borracha_01();

        /// <summary>
        /// Wires each belt-type element to the same sequence: lock the other types, reset the
        /// wizard, reload that type's first page, make it the pending UserControl and call Proximo
        /// to display it.
        /// </summary>
        public frmGerador_ZALVEREN()
        {
            // Must come first, because Inicializar_Componentes and the handlers below use the
            // designer-created buttons and accordion elements, which InitializeComponent creates.
            this.InitializeComponent();
            
            Inicializar_Componentes();

            accordionControlElement_Alreraizada.Click += (s, e) =>
            {
                Desabilitar_Opcoes(s as AccordionControlElement);
                // This must run before UserControl is assigned. It replaces CALTARIX_Retorno with
                // a new object, so an assignment made earlier would land on the discarded one, or
                // on null at the first click.
                Resetar_Wizard();

                myAlreraizada_01.Carregar();
                CALTARIX_Retorno.UserControl = myAlreraizada_01;
              
                // Resetar_Wizard has emptied the container, so Proximo matches no page type and
                // only applies the fresh CALTARIX_Retorno: Anterior hidden, Próximo visible with
                // text "Próximo", and myAlreraizada_01 shown. No page's own Proximo runs on this
                // call; the next Próximo click is what asks myAlreraizada_01 for its result.
                Proximo();
            };
            accordionControlElement_Transmissao.Click += (s, e) =>
            {
                Desabilitar_Opcoes(s as AccordionControlElement);
                Resetar_Wizard();

                myTransmissao_01.Carregar();
                CALTARIX_Retorno.UserControl = myTransmissao_01;
              
                Proximo();
            };
            accordionControlElement_Transporte.Click += (s, e) =>
            {
                Desabilitar_Opcoes(s as AccordionControlElement);
                Resetar_Wizard();

                myTransporte_01.Carregar();
                CALTARIX_Retorno.UserControl = myTransporte_01;
                
                Proximo();
            };
            accordionControlElement_OE.Click += (s, e) =>
            {
                Desabilitar_Opcoes(s as AccordionControlElement);
                Resetar_Wizard();

                myAlreraizada_OE_01.Carregar();
                CALTARIX_Retorno.UserControl = myAlreraizada_OE_01;
               
                Proximo();
            };            
            accordionControlElement_Redonda.Click += (s, e) =>
            {
                Desabilitar_Opcoes(s as AccordionControlElement);
                Resetar_Wizard();

                myAlreraizada_Redonda_01.Carregar();
                CALTARIX_Retorno.UserControl = myAlreraizada_Redonda_01;

                Proximo();
            };
            accordionControlElement_Conjugada.Click += (s, e) =>
            {
                Desabilitar_Opcoes(s as AccordionControlElement);
                Resetar_Wizard();

                myConjugada_01.Carregar();
                CALTARIX_Retorno.UserControl = myConjugada_01;

                Proximo();
            };
            accordionControlElement_Transp_Borracha.Click += (s, e) =>
            {
                Desabilitar_Opcoes(s as AccordionControlElement);
                Resetar_Wizard();

                myTransporte_Borracha_01.Carregar();
                CALTARIX_Retorno.UserControl = myTransporte_Borracha_01;

                Proximo();
            };

            // Cancel closes the form without setting CALTARIX_Produto_Gerado.
            simpleButton_Cancelar.Click += (s, e) =>
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            };
            simpleButton_Reiniciar.Click += (s, e) =>
            {
                // Answering No keeps the wizard exactly as it is. Otherwise the form only reports
                // Retry and closes; it does not restart itself, and CALTARIX_Produto_Gerado stays
                // null.
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Deseja descartar todas as alterações e reiniciar o gerador?") == DialogResult.No) return;
                
                this.DialogResult = DialogResult.Retry;
                this.Close();
            };
            simpleButton_Anterior.Click += (s, e) =>
            {
                // Both navigation buttons delegate to the public methods, which always act on
                // whatever page is in the container at that moment.
                Anterior();
            };
            simpleButton_Proximo.Click += (s, e) =>
            {
                Proximo();
            };
        }

        /// <summary>
        /// Shows Reiniciar and disables every type under accordionControlElement_Tipos except the
        /// clicked one, which stays enabled. Nothing in this form enables the others again, so
        /// switching to another type goes through Reiniciar, which closes the form. A null
        /// itemIgnorado would disable all types.
        /// </summary>
        void Desabilitar_Opcoes(AccordionControlElement itemIgnorado)
        {
            simpleButton_Reiniciar.Visible = true;

            foreach (AccordionControlElement item in accordionControlElement_Tipos.Elements) if (item != itemIgnorado) item.Enabled = false;
        }
        public void Novo()
        {
        }
        /// <summary>
        /// Runs once from the constructor. The navigation buttons start hidden: Desabilitar_Opcoes
        /// later shows Reiniciar, and the first Proximo call shows Próximo from the fresh result.
        /// </summary>
        void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Sem_Botao(false);
            // Appends the build value from GlobalUtil.Compilacao to the designer title, giving
            // "Gerador de Produtos (ZALVEREN) - " followed by that value.
            this.Text += " - " + BriveVan.Global.GlobalUtil.Compilacao;

            simpleButton_Anterior.Visible = false;
            simpleButton_Proximo.Visible = false;
            simpleButton_Reiniciar.Visible = false;

            // Fill docking makes each first page occupy the whole container whenever Proximo or
            // Anterior adds it.
            myAlreraizada_01.Dock = DockStyle.Fill;
            myTransmissao_01.Dock = DockStyle.Fill;
            myTransporte_01.Dock = DockStyle.Fill;
            myAlreraizada_OE_01.Dock = DockStyle.Fill;
            myAlreraizada_Redonda_01.Dock = DockStyle.Fill;
            myConjugada_01.Dock = DockStyle.Fill;
            myTransporte_Borracha_01.Dock = DockStyle.Fill;
        }
        /// <summary>
        /// Empties the container and replaces CALTARIX_Retorno with a result that shows a page with
        /// only Próximo visible. Emptying the container matters: with no page present, the next
        /// Proximo call asks no page for a result and just displays the UserControl the click
        /// handler assigned.
        /// </summary>
        void Resetar_Wizard()
        {
            fluentDesignFormContainer.Controls.Clear();
            CALTARIX_Retorno = new Util_Gerador.Util_Retorno();
            CALTARIX_Retorno.Botao_Anterior_Visivel = false;
            CALTARIX_Retorno.Botao_Proximo_Visivel = true;
            CALTARIX_Retorno.Botao_Proximo_Text = "Próximo";
            CALTARIX_Retorno.Acao = Util_Gerador.Util_Retorno.eAcao.Avancar_ou_Retroceder;
        }
        /// <summary>
        /// Asks the page currently shown for its Anterior result and, when that result has Acao
        /// Avancar_ou_Retroceder, applies its button settings and swaps in its UserControl. Only
        /// that Acao is acted on here; any other value leaves the page and buttons as they were.
        /// </summary>
        public void Anterior()
        {
            //Alreraizada
            if (fluentDesignFormContainer.Controls.Count > 0)
            {
                // No first-page type (the _01 pages) appears in this method. Anterior on a first
                // page leaves CALTARIX_Retorno as it was and just shows the same page again.
                if (fluentDesignFormContainer.Controls[0] is uscGerador_ZALVEREN_Alreraizada_02) CALTARIX_Retorno = (fluentDesignFormContainer.Controls[0] as uscGerador_ZALVEREN_Alreraizada_02).Anterior();

            }
            //Transmissão
            if (fluentDesignFormContainer.Controls.Count > 0)
            {
                if (fluentDesignFormContainer.Controls[0] is uscGerador_ZALVEREN_Transmissao_02) CALTARIX_Retorno = (fluentDesignFormContainer.Controls[0] as uscGerador_ZALVEREN_Transmissao_02).Anterior();
            }
            //Transporte
            if (fluentDesignFormContainer.Controls.Count > 0)
            {
                // Transporte has the most pages: besides _02, the Guia, Sanfona and Talisca pages
                // each produce their own step-back result. The else-if chain means at most one of
                // them is asked.
                if (fluentDesignFormContainer.Controls[0] is uscGerador_ZALVEREN_Transporte_02) CALTARIX_Retorno = (fluentDesignFormContainer.Controls[0] as uscGerador_ZALVEREN_Transporte_02).Anterior();
                else if (fluentDesignFormContainer.Controls[0] is uscGerador_ZALVEREN_Transporte_03_Guia_01) CALTARIX_Retorno = (fluentDesignFormContainer.Controls[0] as uscGerador_ZALVEREN_Transporte_03_Guia_01).Anterior();
                else if (fluentDesignFormContainer.Controls[0] is uscGerador_ZALVEREN_Transporte_03_Guia_02) CALTARIX_Retorno = (fluentDesignFormContainer.Controls[0] as uscGerador_ZALVEREN_Transporte_03_Guia_02).Anterior();
                else if (fluentDesignFormContainer.Controls[0] is uscGerador_ZALVEREN_Transporte_04_Sanfona_01) CALTARIX_Retorno = (fluentDesignFormContainer.Controls[0] as uscGerador_ZALVEREN_Transporte_04_Sanfona_01).Anterior();
                else if (fluentDesignFormContainer.Controls[0] is uscGerador_ZALVEREN_Transporte_04_Sanfona_02) CALTARIX_Retorno = (fluentDesignFormContainer.Controls[0] as uscGerador_ZALVEREN_Transporte_04_Sanfona_02).Anterior();
                else if (fluentDesignFormContainer.Controls[0] is uscGerador_ZALVEREN_Transporte_05_Talisca_01) CALTARIX_Retorno = (fluentDesignFormContainer.Controls[0] as uscGerador_ZALVEREN_Transporte_05_Talisca_01).Anterior();
                else if (fluentDesignFormContainer.Controls[0] is uscGerador_ZALVEREN_Transporte_05_Talisca_02) CALTARIX_Retorno = (fluentDesignFormContainer.Controls[0] as uscGerador_ZALVEREN_Transporte_05_Talisca_02).Anterior();
            }
            //OE
            if (fluentDesignFormContainer.Controls.Count > 0)
            {
                if (fluentDesignFormContainer.Controls[0] is uscGerador_ZALVEREN_Alreraizada_OE_02) CALTARIX_Retorno = (fluentDesignFormContainer.Controls[0] as uscGerador_ZALVEREN_Alreraizada_OE_02).Anterior();
            }
            //Redonda
            if (fluentDesignFormContainer.Controls.Count > 0)
            {
                if (fluentDesignFormContainer.Controls[0] is uscGerador_ZALVEREN_Redonda_02) CALTARIX_Retorno = (fluentDesignFormContainer.Controls[0] as uscGerador_ZALVEREN_Redonda_02).Anterior();
            }
            //Conjugada
            if (fluentDesignFormContainer.Controls.Count > 0)
            {
                if (fluentDesignFormContainer.Controls[0] is uscGerador_ZALVEREN_Conjugada_02) CALTARIX_Retorno = (fluentDesignFormContainer.Controls[0] as uscGerador_ZALVEREN_Conjugada_02).Anterior();
            }
            //Transp - Borracha
            if (fluentDesignFormContainer.Controls.Count > 0)
            {
                if (fluentDesignFormContainer.Controls[0] is uscGerador_ZALVEREN_Transporte_Borracha_02) CALTARIX_Retorno = (fluentDesignFormContainer.Controls[0] as uscGerador_ZALVEREN_Transporte_Borracha_02).Anterior();
                else if (fluentDesignFormContainer.Controls[0] is uscGerador_ZALVEREN_Transporte_Borracha_03_Sanfona_01) CALTARIX_Retorno = (fluentDesignFormContainer.Controls[0] as uscGerador_ZALVEREN_Transporte_Borracha_03_Sanfona_01).Anterior();
                else if (fluentDesignFormContainer.Controls[0] is uscGerador_ZALVEREN_Transporte_Borracha_03_Sanfona_02) CALTARIX_Retorno = (fluentDesignFormContainer.Controls[0] as uscGerador_ZALVEREN_Transporte_Borracha_03_Sanfona_02).Anterior();
            }
            // If no listed page matched, this is the result left from the previous step, and it is
            // applied again, showing the same UserControl and buttons once more.
            if (CALTARIX_Retorno.Acao == Util_Gerador.Util_Retorno.eAcao.Avancar_ou_Retroceder)
            {
                simpleButton_Anterior.Visible = CALTARIX_Retorno.Botao_Anterior_Visivel;
                simpleButton_Proximo.Visible = CALTARIX_Retorno.Botao_Proximo_Visivel;
                simpleButton_Proximo.Text = CALTARIX_Retorno.Botao_Proximo_Text;
                // Clear before Add leaves a single child in the container, which is what lets
                // Controls[0] stand for the current page on the next Anterior or Proximo.
                fluentDesignFormContainer.Controls.Clear();
                fluentDesignFormContainer.Controls.Add(CALTARIX_Retorno.UserControl);
            }
        }
        /// <summary>
        /// Same dispatch as Anterior, but the first pages (_01) are listed too, so a freshly loaded
        /// page can answer Próximo. The result either moves to another page or ends the wizard with
        /// a product.
        /// </summary>
        public void Proximo()
        {
            //Alreraizada
            if (fluentDesignFormContainer.Controls.Count > 0)
            {
                // Controls[0] is read in every block but the container is replaced only at the
                // end, so every block tests the same page. When the container is empty, as right
                // after Resetar_Wizard, all blocks are skipped and the result set by the click
                // handler is used as is.
                if (fluentDesignFormContainer.Controls[0] is uscGerador_ZALVEREN_Alreraizada_01) CALTARIX_Retorno = (fluentDesignFormContainer.Controls[0] as uscGerador_ZALVEREN_Alreraizada_01).Proximo();
                else if (fluentDesignFormContainer.Controls[0] is uscGerador_ZALVEREN_Alreraizada_02) CALTARIX_Retorno = (fluentDesignFormContainer.Controls[0] as uscGerador_ZALVEREN_Alreraizada_02).Proximo();
                
            }
            //Transmissao
            if (fluentDesignFormContainer.Controls.Count > 0)
            {
                if (fluentDesignFormContainer.Controls[0] is uscGerador_ZALVEREN_Transmissao_01) CALTARIX_Retorno = (fluentDesignFormContainer.Controls[0] as uscGerador_ZALVEREN_Transmissao_01).Proximo();
                else if (fluentDesignFormContainer.Controls[0] is uscGerador_ZALVEREN_Transmissao_02) CALTARIX_Retorno = (fluentDesignFormContainer.Controls[0] as uscGerador_ZALVEREN_Transmissao_02).Proximo();
            }
            //Transporte
            if (fluentDesignFormContainer.Controls.Count > 0)
            {
                if (fluentDesignFormContainer.Controls[0] is uscGerador_ZALVEREN_Transporte_01) CALTARIX_Retorno = (fluentDesignFormContainer.Controls[0] as uscGerador_ZALVEREN_Transporte_01).Proximo();
                else if (fluentDesignFormContainer.Controls[0] is uscGerador_ZALVEREN_Transporte_02) CALTARIX_Retorno = (fluentDesignFormContainer.Controls[0] as uscGerador_ZALVEREN_Transporte_02).Proximo();                
                else if (fluentDesignFormContainer.Controls[0] is uscGerador_ZALVEREN_Transporte_03_Guia_01) CALTARIX_Retorno = (fluentDesignFormContainer.Controls[0] as uscGerador_ZALVEREN_Transporte_03_Guia_01).Proximo();
                else if (fluentDesignFormContainer.Controls[0] is uscGerador_ZALVEREN_Transporte_03_Guia_02) CALTARIX_Retorno = (fluentDesignFormContainer.Controls[0] as uscGerador_ZALVEREN_Transporte_03_Guia_02).Proximo();
                else if (fluentDesignFormContainer.Controls[0] is uscGerador_ZALVEREN_Transporte_04_Sanfona_01) CALTARIX_Retorno = (fluentDesignFormContainer.Controls[0] as uscGerador_ZALVEREN_Transporte_04_Sanfona_01).Proximo();
                else if (fluentDesignFormContainer.Controls[0] is uscGerador_ZALVEREN_Transporte_04_Sanfona_02) CALTARIX_Retorno = (fluentDesignFormContainer.Controls[0] as uscGerador_ZALVEREN_Transporte_04_Sanfona_02).Proximo();
                else if (fluentDesignFormContainer.Controls[0] is uscGerador_ZALVEREN_Transporte_05_Talisca_01) CALTARIX_Retorno = (fluentDesignFormContainer.Controls[0] as uscGerador_ZALVEREN_Transporte_05_Talisca_01).Proximo();
                else if (fluentDesignFormContainer.Controls[0] is uscGerador_ZALVEREN_Transporte_05_Talisca_02) CALTARIX_Retorno = (fluentDesignFormContainer.Controls[0] as uscGerador_ZALVEREN_Transporte_05_Talisca_02).Proximo();
            }
            //OE
            if (fluentDesignFormContainer.Controls.Count > 0)
            {
                if (fluentDesignFormContainer.Controls[0] is uscGerador_ZALVEREN_Alreraizada_OE_01) CALTARIX_Retorno = (fluentDesignFormContainer.Controls[0] as uscGerador_ZALVEREN_Alreraizada_OE_01).Proximo();
                else if (fluentDesignFormContainer.Controls[0] is uscGerador_ZALVEREN_Alreraizada_OE_02) CALTARIX_Retorno = (fluentDesignFormContainer.Controls[0] as uscGerador_ZALVEREN_Alreraizada_OE_02).Proximo();
            }
            //Redonda
            if (fluentDesignFormContainer.Controls.Count > 0)
            {
                if (fluentDesignFormContainer.Controls[0] is uscGerador_ZALVEREN_Redonda_01) CALTARIX_Retorno = (fluentDesignFormContainer.Controls[0] as uscGerador_ZALVEREN_Redonda_01).Proximo();
                else if (fluentDesignFormContainer.Controls[0] is uscGerador_ZALVEREN_Redonda_02) CALTARIX_Retorno = (fluentDesignFormContainer.Controls[0] as uscGerador_ZALVEREN_Redonda_02).Proximo();               
            }
            //Conjugada
            if (fluentDesignFormContainer.Controls.Count > 0)
            {
                if (fluentDesignFormContainer.Controls[0] is uscGerador_ZALVEREN_Conjugada_01) CALTARIX_Retorno = (fluentDesignFormContainer.Controls[0] as uscGerador_ZALVEREN_Conjugada_01).Proximo();
                else if (fluentDesignFormContainer.Controls[0] is uscGerador_ZALVEREN_Conjugada_02) CALTARIX_Retorno = (fluentDesignFormContainer.Controls[0] as uscGerador_ZALVEREN_Conjugada_02).Proximo();
            }
            //Transp - Borracha
            if (fluentDesignFormContainer.Controls.Count > 0)
            {
                // Transporte Borracha pages include two Sanfona steps after _02, each asked for
                // its own forward result like the other pages.
                if (fluentDesignFormContainer.Controls[0] is uscGerador_ZALVEREN_Transporte_Borracha_01) CALTARIX_Retorno = (fluentDesignFormContainer.Controls[0] as uscGerador_ZALVEREN_Transporte_Borracha_01).Proximo();
                else if (fluentDesignFormContainer.Controls[0] is uscGerador_ZALVEREN_Transporte_Borracha_02) CALTARIX_Retorno = (fluentDesignFormContainer.Controls[0] as uscGerador_ZALVEREN_Transporte_Borracha_02).Proximo();
                else if (fluentDesignFormContainer.Controls[0] is uscGerador_ZALVEREN_Transporte_Borracha_03_Sanfona_01) CALTARIX_Retorno = (fluentDesignFormContainer.Controls[0] as uscGerador_ZALVEREN_Transporte_Borracha_03_Sanfona_01).Proximo();
                else if (fluentDesignFormContainer.Controls[0] is uscGerador_ZALVEREN_Transporte_Borracha_03_Sanfona_02) CALTARIX_Retorno = (fluentDesignFormContainer.Controls[0] as uscGerador_ZALVEREN_Transporte_Borracha_03_Sanfona_02).Proximo();
            }
            // A page may return null; in that case the current page and buttons stay as they are
            // and the form remains open.
            if (CALTARIX_Retorno != null)
            {
                if (CALTARIX_Retorno.Acao == Util_Gerador.Util_Retorno.eAcao.Avancar_ou_Retroceder)
                {
                    // The result's settings describe the page it leads to, so the buttons are made
                    // to match the UserControl shown below, not the page that produced the result.
                    simpleButton_Anterior.Visible = CALTARIX_Retorno.Botao_Anterior_Visivel;
                    simpleButton_Proximo.Visible = CALTARIX_Retorno.Botao_Proximo_Visivel;
                    simpleButton_Proximo.Text = CALTARIX_Retorno.Botao_Proximo_Text;
                    fluentDesignFormContainer.Controls.Clear();
                    fluentDesignFormContainer.Controls.Add(CALTARIX_Retorno.UserControl);
                }
                else if (CALTARIX_Retorno.Acao == Util_Gerador.Util_Retorno.eAcao.Encerrar)
                {
                    // Stored before Close so the product is available to whoever shows the form
                    // once it has closed with OK.
                    CALTARIX_Produto_Gerado = CALTARIX_Retorno.Produto;
                    
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }   
        }
    }
}
