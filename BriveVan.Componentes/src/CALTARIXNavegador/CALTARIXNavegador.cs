#region Usings
using System;
using System.ComponentModel;
using System.Windows.Forms;
#endregion

namespace BriveVan.Componentes.CALTARIXNavegador
{
    public partial class CALTARIXNavegador : UserControl
    {
        #region Constantes
        private const int cntIcone_Altura_Padrao = 20;
        private const int cntIcone_Largura_Padrao = 20;
        private const int cntBotao_Largura_Padrao = 60;
        private const string cntTexto = "Item {0} de {1}";
        private const int cntValor_Maximo_Padrao = 10;
        private const int cntValor_Atual_Padrao = 1;
        #endregion

        #region Variáveis privadas
        private int myIcone_Altura = cntIcone_Altura_Padrao;
        private int myIcone_Largura = cntIcone_Largura_Padrao;
        private int myBotao_Largura = cntBotao_Largura_Padrao;
        private string myTexto = cntTexto;
        private int myValor_Maximo = cntValor_Maximo_Padrao;
        private int myValor_Atual = cntValor_Atual_Padrao;
        private bool myEditando = false;
        #endregion

        #region Eventos Públicos
        /// <summary>
        /// This event is raised only after the position has actually changed, and never while
        /// editing. The EventArgs carries nothing, so handlers read CALTARIX_Valor_Atual.
        /// </summary>
        public event EventHandler<EventArgs> CALTARIX_Valor_Mudou;
        #endregion

        #region Propriedades - Imagem
        /// <summary>
        /// Altura dos ícones em pixels.
        /// </summary>
        [Browsable(true)]
        [System.ComponentModel.Description("Altura dos ícones em pixels.")]
        [System.ComponentModel.Category("CALTARIX")]
        [System.ComponentModel.DefaultValue(cntIcone_Altura_Padrao)]
        public int CALTARIX_Imagem_Altura
        {
            get { return myIcone_Altura; }
            set
            {
                myIcone_Altura = value;
                // The new size is applied to all four buttons. The designer's 20x20 matches the
                // default constants.
                Ajustar_Tamanho_Icone();
            }
        }

        /// <summary>
        /// Largura dos ícones em pixels.
        /// </summary>
        [Browsable(true)]
        [System.ComponentModel.Description("Largura dos ícones em pixels.")]
        [System.ComponentModel.Category("CALTARIX")]
        [System.ComponentModel.DefaultValue(cntIcone_Largura_Padrao)]
        public int CALTARIX_Imagem_Largura
        {
            get { return myIcone_Largura; }
            set
            {
                myIcone_Largura = value;
                Ajustar_Tamanho_Icone();
            }
        }
        #endregion

        #region Propriedades - Botão
        /// <summary>
        /// Largura dos botões em pixels.
        /// </summary>
        [Browsable(true)]
        [System.ComponentModel.Description("Largura dos botões em pixels.")]
        [System.ComponentModel.Category("CALTARIX")]
        [System.ComponentModel.DefaultValue(cntBotao_Largura_Padrao)]
        public int CALTARIX_Botao_Largura
        {
            get { return myBotao_Largura; }
            set
            {
                myBotao_Largura = value;
                // Only the width is changed. The height comes from docking, and the caption label
                // fills the remaining space.
                Ajustar_Tamanho_Botao();
            }
        }
        #endregion

        #region Propriedades - Texto
        /// <summary>
        /// Texto informativo.
        /// </summary>
        [Browsable(true)]
        [System.ComponentModel.Description("Texto informativo.")]
        [System.ComponentModel.Category("CALTARIX")]
        [System.ComponentModel.DefaultValue(cntTexto)]
        public string CALTARIX_Texto
        {
            get { return myTexto; }
            set
            {
                myTexto = value;
                // The caption is re-formatted right away, so an invalid format string makes this
                // setter throw.
                Ajustar_Indicadores();
            }
        }
        #endregion

        #region Propriedades - Valor
        /// <summary>
        /// Valor máximo do navegador.
        /// </summary>
        [Browsable(true)]
        [System.ComponentModel.Description("Valor máximo do navegador.")]
        [System.ComponentModel.Category("CALTARIX")]
        [System.ComponentModel.DefaultValue(cntValor_Maximo_Padrao)]
        public int CALTARIX_Maximo
        {
            get { return myValor_Maximo; }
            set
            {
                myValor_Maximo = value;
                // The maximum never drops below 1. If it shrinks, the current position is pulled
                // down with it. For example, if the position is 8 and the maximum becomes 5, the
                // position becomes 5. No change event is raised in that case.
                if (myValor_Maximo < 1)
                {
                    myValor_Maximo = 1;
                }
                if (myValor_Atual > myValor_Maximo)
                {
                    myValor_Atual = myValor_Maximo;
                }
                Ajustar_Indicadores();
            }
        }

        /// <summary>
        /// Valor atual do navegador.
        /// </summary>
        [Browsable(true)]
        [System.ComponentModel.Description("Valor atual do navegador.")]
        [System.ComponentModel.Category("CALTARIX")]
        [System.ComponentModel.DefaultValue(cntValor_Atual_Padrao)]
        public int CALTARIX_Valor_Atual
        {
            // This is read-only. It changes only through the Mover methods or by lowering
            // CALTARIX_Maximo.
            get { return myValor_Atual; }
        }
        #endregion

        #region Construtor
        /// <summary>
        /// Construtor do componente
        /// </summary>
        public CALTARIXNavegador()
        {
            InitializeComponent();
            // This replaces the designer's raw "{0}"/"{1}" caption and sets the initial button
            // states before the control is shown.
            Inicializar_Componentes();

            // Eventos dos botões
            simpleButton_Primeiro.Click += (s, e) => CALTARIX_Mover_Primeiro();
            simpleButton_Anterior.Click += (s, e) => CALTARIX_Mover_Anterior();
            simpleButton_Proximo.Click += (s, e) => CALTARIX_Mover_Proximo();
            simpleButton_Ultimo.Click += (s, e) => CALTARIX_Mover_Ultimo();
        }
        #endregion

        #region Funções Públicas
        /// <summary>
        /// Processo que indica ao navegador que está em edição.
        /// </summary>
        public void CALTARIX_Iniciar_Edicao()
        {
            // Editing does not block movement or the button updates. It only suppresses
            // CALTARIX_Valor_Mudou.
            myEditando = true;
        }

        /// <summary>
        /// Processo que indica ao navegador que não está em edição.
        /// </summary>
        public void CALTARIX_Finalizar_Edicao()
        {
            myEditando = false;
        }

        /// <summary>
        /// Processo que move para o primeiro elemento do navegador.
        /// </summary>
        public void CALTARIX_Mover_Primeiro()
        {
            if (myValor_Atual > 1)
            {
                myValor_Atual = 1;
                // While editing, the position still moves but the host is not notified.
                if (!myEditando)
                {
                    CALTARIX_Valor_Mudou?.Invoke(this, new EventArgs());
                }
            }
            // This runs even when nothing moved, so the caption and buttons are always
            // resynchronised.
            Ajustar_Indicadores();
        }

        /// <summary>
        /// Processo que move para o elemento anterior do navegador.
        /// </summary>
        public void CALTARIX_Mover_Anterior()
        {
            if (myValor_Atual > 1)
            {
                myValor_Atual--;
                if (!myEditando)
                {
                    CALTARIX_Valor_Mudou?.Invoke(this, new EventArgs());
                }
            }
            Ajustar_Indicadores();
        }

        /// <summary>
        /// Processo que move para o próximo elemento do navegador.
        /// </summary>
        public void CALTARIX_Mover_Proximo()
        {
            // At the maximum this does nothing and raises no event.
            if (myValor_Atual < myValor_Maximo)
            {
                myValor_Atual++;
                if (!myEditando)
                {
                    CALTARIX_Valor_Mudou?.Invoke(this, new EventArgs());
                }
            }
            Ajustar_Indicadores();
        }

        /// <summary>
        /// Processo que move para o último elemento do navegador.
        /// </summary>
        public void CALTARIX_Mover_Ultimo()
        {
            if (myValor_Atual < myValor_Maximo)
            {
                myValor_Atual = myValor_Maximo;
                if (!myEditando)
                {
                    CALTARIX_Valor_Mudou?.Invoke(this, new EventArgs());
                }
            }
            Ajustar_Indicadores();
        }

        /// <summary>
        /// Processo que move até um determinado elemento do navegador.
        /// </summary>
        public void CALTARIX_Mover_Ate(int Valor)
        {
            // Out-of-range targets are clamped rather than rejected. For example, 0 becomes 1, and
            // 15 with a maximum of 10 becomes 10.
            if (Valor < 1)
            {
                Valor = 1;
            }
            else if (Valor > myValor_Maximo)
            {
                Valor = myValor_Maximo;
            }

            // The event fires only if the clamped target differs from the current position.
            if (Valor != myValor_Atual)
            {
                myValor_Atual = Valor;
                if (!myEditando)
                {
                    CALTARIX_Valor_Mudou?.Invoke(this, new EventArgs());
                }
            }
            Ajustar_Indicadores();
        }
        #endregion

        #region Funções Privadas - Ajustes
        /// <summary>
        /// Processo que ajusta os componentes iniciais.
        /// </summary>
        private void Inicializar_Componentes()
        {
            Ajustar_Indicadores();
        }

        /// <summary>
        /// Processo que ajusta o tamanho dos botões.
        /// </summary>
        private void Ajustar_Tamanho_Botao()
        {
            simpleButton_Primeiro.Width = myBotao_Largura;
            simpleButton_Anterior.Width = myBotao_Largura;
            simpleButton_Proximo.Width = myBotao_Largura;
            simpleButton_Ultimo.Width = myBotao_Largura;
        }

        /// <summary>
        /// Processo que ajusta o tamanho dos ícones.
        /// </summary>
        private void Ajustar_Tamanho_Icone()
        {
            simpleButton_Primeiro.ImageOptions.SvgImageSize = new System.Drawing.Size(myIcone_Largura, myIcone_Altura);
            simpleButton_Anterior.ImageOptions.SvgImageSize = new System.Drawing.Size(myIcone_Largura, myIcone_Altura);
            simpleButton_Proximo.ImageOptions.SvgImageSize = new System.Drawing.Size(myIcone_Largura, myIcone_Altura);
            simpleButton_Ultimo.ImageOptions.SvgImageSize = new System.Drawing.Size(myIcone_Largura, myIcone_Altura);
        }

        /// <summary>
        /// Processo que ajusta os indicadores do navegador.
        /// </summary>
        private void Ajustar_Indicadores()
        {
            // The caption is composed from CALTARIX_Texto with {0} as the current position and {1}
            // as the maximum. For example, position 3 of 10 gives "Item 3 de 10". A format with
            // any other index, or a null format, makes string.Format throw here.
            labelControl.Text = string.Format(myTexto, myValor_Atual, myValor_Maximo);
            // This check must come first. Without it, a single item would fall into the next
            // branch and enable Próximo and Último. Because the position always stays within
            // 1..máximo, the final else covers only the positions strictly between the two ends.
            if ((myValor_Atual == 1) && (myValor_Maximo == 1))
            {
                Ajustar_Botoes(false, false, false, false);
            }
            else if (myValor_Atual == 1)
            {
                Ajustar_Botoes(false, false, true, true);
            }
            else if (myValor_Atual == myValor_Maximo)
            {
                Ajustar_Botoes(true, true, false, false);
            }
            else
            {
                Ajustar_Botoes(true, true, true, true);
            }
        }

        /// <summary>
        /// Processo que ajusta os botões do navegador.
        /// </summary>
        private void Ajustar_Botoes(bool primeiro, bool anterior, bool proximo, bool ultimo)
        {
            simpleButton_Primeiro.Enabled = primeiro;
            simpleButton_Anterior.Enabled = anterior;
            simpleButton_Proximo.Enabled = proximo;
            simpleButton_Ultimo.Enabled = ultimo;
        }
        #endregion
    }
}
