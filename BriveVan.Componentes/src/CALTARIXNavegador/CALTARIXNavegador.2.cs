/*
 * Builds a record-navigation bar of first, previous, next and last buttons around a label that
 * shows the position as "current of maximum". The position is kept between 1 and CALTARIX_Maximo.
 * Every move and every change to the text or the maximum ends in Ajustar_Indicadores, which
 * rewrites the label and enables only the buttons that could move. Moves that change the position
 * raise CALTARIX_Valor_Mudou unless an edit begun with CALTARIX_Iniciar_Edicao is in progress.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BriveVan.Componentes.CALTARIXNavegador
{
    public partial class CALTARIXNavegador : UserControl
    {
        #region Constantes.

        private const int cntIcone_Altura_Padrao = 20;
        private const int cntIcone_Largura_Padrao = 20;
        /// <summary>
        /// The designer also uses this width for the buttons' initial size, so changing it changes
        /// both the default and the designer layout.
        /// </summary>
        private const int cntBotao_Largura_Padrao = 60;
        /// <summary>
        /// Used with string.Format, where {0} is the current position and {1} the maximum. A custom
        /// CALTARIX_Texto with any other placeholder, such as {2}, throws FormatException.
        /// </summary>
        private const string cntTexto = "Item {0} de {1}";
        private const int cntValor_Maximo_Padrao = 10;
        private const int cntValor_Atual_Padrao = 1;

        #endregion

        #region Propriedades abertas.

        /// <summary>
        /// The DefaultValue attributes match the field initializers, so the designer does not
        /// serialize properties left at their defaults.
        /// </summary>
        [Browsable(true)]
        [Description("Altura dos ícones em pixels.")]
        [Category("CALTARIX"), DefaultValue(cntIcone_Altura_Padrao)]
        public int CALTARIX_Imagem_Altura
        {
            get { return myIcone_Altura; }
            set
            {
                // The setter applies the new size to all four buttons at once, with no range
                // check.
                myIcone_Altura = value;
                Ajustar_Tamanho_Icone();
            }
        }
        private int myIcone_Altura = cntIcone_Altura_Padrao;

        [Browsable(true)]
        [Description("Largura dos ícones em pixels.")]
        [Category("CALTARIX"), DefaultValue(cntIcone_Largura_Padrao)]
        public int CALTARIX_Imagem_Largura
        {
            get { return myIcone_Largura; }
            set
            {
                myIcone_Largura = value;
                Ajustar_Tamanho_Icone();
            }
        }
        private int myIcone_Largura = cntIcone_Largura_Padrao;

        [Browsable(true)]
        [Description("Largura dos botões em pixels.")]
        [Category("CALTARIX"), DefaultValue(cntBotao_Largura_Padrao)]
        public int CALTARIX_Botao_Largura
        {
            get { return myBotao_Largura; }
            set
            {
                // Only the widths change; docking places the left and right pairs, and the label
                // fills the remaining space.
                myBotao_Largura = value;
                Ajustar_Tamanho_Botao();
            }
        }
        private int myBotao_Largura = cntBotao_Largura_Padrao;

        [Browsable(true)]
        [Description("Texto informativo.")]
        [Category("CALTARIX"), DefaultValue(cntTexto)]
        public string CALTARIX_Texto
        {
            get { return myTexto; }
            set
            {
                // The new text is applied to the label at once through string.Format.
                myTexto = value;
                Ajustar_Indicadores();
            }
        }
        private string myTexto = cntTexto;

        [Browsable(true)]
        [Description("Valor máximo do navegador.")]
        [Category("CALTARIX"), DefaultValue(cntValor_Maximo_Padrao)]
        public int CALTARIX_Maximo
        {
            get { return myValor_Maximo; }
            // The maximum is clamped to at least 1, and the current position is pulled down to
            // fit. Example: current 8, new maximum 5 gives "Item 5 de 5". This pull-down does not
            // raise CALTARIX_Valor_Mudou.
            set
            {
                myValor_Maximo = value;

                if (myValor_Maximo < 1)
                    myValor_Maximo = 1;

                if (myValor_Atual > myValor_Maximo)
                    myValor_Atual = myValor_Maximo;

                Ajustar_Indicadores();
            }
        }
        private int myValor_Maximo = cntValor_Maximo_Padrao;

        [Browsable(true)]
        [Description("Valor atual do navegador.")]
        [Category("CALTARIX"), DefaultValue(cntValor_Atual_Padrao)]
        public int CALTARIX_Valor_Atual
        {
            // Read-only. The position changes only through the CALTARIX_Mover_* methods, which
            // keep it within 1..CALTARIX_Maximo.
            get { return myValor_Atual; }
        }
        private int myValor_Atual = cntValor_Atual_Padrao;

        #endregion

        #region Eventos customizados.

        public event EventHandler<EventArgs> CALTARIX_Valor_Mudou;

        #endregion

        #region Variáveis particulares.

        /// <summary>
        /// While true, moves still update the label and buttons but raise no CALTARIX_Valor_Mudou.
        /// </summary>
        private bool myEditando = false;

        #endregion

        #region Inicializadores.

        /// <summary>
        /// Inicializar_Componentes runs after InitializeComponent because it writes to the label
        /// and buttons. The initial state is "Item 1 de 10" with first and previous disabled.
        /// </summary>
        public CALTARIXNavegador()
        {
            InitializeComponent();

            Inicializar_Componentes();

            simpleButton_Primeiro.Click += (s, e) =>
            {
                CALTARIX_Mover_Primeiro();
            };

            simpleButton_Anterior.Click += (s, e) =>
            {
                CALTARIX_Mover_Anterior();
            };

            simpleButton_Proximo.Click += (s, e) =>
            {
                CALTARIX_Mover_Proximo();
            };

            simpleButton_Ultimo.Click += (s, e) =>
            {
                CALTARIX_Mover_Ultimo();
            };
        }

        /// <summary>
        /// A plain flag with no nesting count: one call to CALTARIX_Finalizar_Edicao ends editing
        /// however many times this was called.
        /// </summary>
        public void CALTARIX_Iniciar_Edicao()
        {
            myEditando = true;
        }

        public void CALTARIX_Finalizar_Edicao()
        {
            // Moves made while editing are not reported afterwards; ending the edit raises no
            // event.
            myEditando = false;
        }

        #endregion

        #region Métodos públicos.

        public void CALTARIX_Mover_Primeiro()
        {
            // The event fires before the label refresh, so handlers already see the new
            // CALTARIX_Valor_Atual but the old label text.
            if (myValor_Atual > 1)
            {
                myValor_Atual = 1;
                if (!myEditando)
                    CALTARIX_Valor_Mudou?.Invoke(this, new EventArgs());
            }

            // Runs even when the position did not change, so the label and buttons are always
            // refreshed.
            Ajustar_Indicadores();
        }

        public void CALTARIX_Mover_Anterior()
        {
            if (myValor_Atual > 1)
            {
                myValor_Atual--;
                if (!myEditando)
                    CALTARIX_Valor_Mudou?.Invoke(this, new EventArgs());
            }

            Ajustar_Indicadores();
        }

        public void CALTARIX_Mover_Proximo()
        {
            if (myValor_Atual < myValor_Maximo)
            {
                myValor_Atual++;
                if (!myEditando)
                    CALTARIX_Valor_Mudou?.Invoke(this, new EventArgs());
            }

            Ajustar_Indicadores();
        }

        public void CALTARIX_Mover_Ultimo()
        {
            if (myValor_Atual < myValor_Maximo)
            {
                myValor_Atual = myValor_Maximo;
                if (!myEditando)
                    CALTARIX_Valor_Mudou?.Invoke(this, new EventArgs());
            }

            Ajustar_Indicadores();
        }

        public void CALTARIX_Mover_Ate(int Valor)
        {
            // Out-of-range values are clamped instead of rejected: with maximum 10, 0 becomes 1
            // and 15 becomes 10.
            if (Valor < 1)
                Valor = 1;
            else if (Valor > myValor_Maximo)
                Valor = myValor_Maximo;

            if (Valor != myValor_Atual)
            {
                myValor_Atual = Valor;
                if (!myEditando)
                    CALTARIX_Valor_Mudou?.Invoke(this, new EventArgs());
            }

            Ajustar_Indicadores();
        }

        #endregion

        #region Métodos particulares.

        private void Inicializar_Componentes()
        {
            Ajustar_Indicadores();
        }

        private void Ajustar_Tamanho_Botao()
        {
            simpleButton_Primeiro.Width = myBotao_Largura;
            simpleButton_Anterior.Width = myBotao_Largura;
            simpleButton_Proximo.Width = myBotao_Largura;
            simpleButton_Ultimo.Width = myBotao_Largura;
        }

        private void Ajustar_Tamanho_Icone()
        {
            simpleButton_Primeiro.ImageOptions.SvgImageSize = new System.Drawing.Size(myIcone_Largura, myIcone_Altura);
            simpleButton_Anterior.ImageOptions.SvgImageSize = new System.Drawing.Size(myIcone_Largura, myIcone_Altura);
            simpleButton_Proximo.ImageOptions.SvgImageSize = new System.Drawing.Size(myIcone_Largura, myIcone_Altura);
            simpleButton_Ultimo.ImageOptions.SvgImageSize = new System.Drawing.Size(myIcone_Largura, myIcone_Altura);
        }

        private void Ajustar_Indicadores()
        {
            labelControl.Text = string.Format(myTexto, myValor_Atual, myValor_Maximo);

            // Checks are ordered so a maximum of 1 disables every button before the single-end
            // cases apply. Example: 3 of 10 enables all four, 1 of 10 enables only next and last,
            // and 10 of 10 enables only first and previous.
            if ((myValor_Atual == 1) &&
                (myValor_Maximo == 1))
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
