/*
 * Event-argument classes that carry data between the code that raises events and the handlers that
 * answer them. The raising code builds an instance, the handler fills in results, and the raising
 * code reads them back afterwards. Several properties have a public setter but an internal getter,
 * so handlers outside this assembly can write a result they cannot read back, while code in this
 * assembly reads it. Each result field starts at a fixed default, such as false for Sucesso and
 * Cancelar, so a handler that sets nothing leaves the default in place for the raising code to act
 * on.
 */
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

namespace CALTARIX.Winforms.Componentes {
    #region EVRANOCadastro_BotoesGridEventArgs
    /// <summary>
    /// Arguments for a button press: the clicked object and its eBotoes kind are fixed at
    /// construction, and the handler can only answer through Cancelar.
    /// </summary>
    public class EVRANOCadastro_BotoesGridEventArgs : EventArgs {
        private EVRANOCadastro.eBotoes
            myTipo_Botao;
        private object
            myBotaoClicado;
        /// <summary>
        /// Internal, so only code in this assembly can reach the clicked object; it is typed as
        /// object and holds whatever the constructor received.
        /// </summary>
        internal object BotaoClicado {
            get {
                return myBotaoClicado;
            }
        }
        private bool
            myCancelar = false;

        public EVRANOCadastro_BotoesGridEventArgs(object objBotaoClicado, EVRANOCadastro.eBotoes eTipo_Botao) {
            myTipo_Botao = eTipo_Botao;
            myBotaoClicado = objBotaoClicado;
        }
        public EVRANOCadastro.eBotoes Tipo_Botao {
            get {
                return myTipo_Botao;
            }
        }
        /// <summary>
        /// Starts false, so a handler that does not touch it lets the pressed button go ahead;
        /// setting true is the only way a handler signals a veto back.
        /// </summary>
        public bool Cancelar {
            get {
                return myCancelar;
            }
            set {
                myCancelar = value;
            }
        }
    }
    #endregion
    #region EVRANOCadastro_ProximoCodigoEventArgs
    /// <summary>
    /// The handler supplies the next code through Proximo_Codigo; it starts as an empty string, and
    /// the setter accepts any value, null included.
    /// </summary>
    public class EVRANOCadastro_ProximoCodigoEventArgs : EventArgs {
        public string Proximo_Codigo {
            get {
                return myProximo_Codigo;
            }
            set {
                myProximo_Codigo = value;
            }
        }
        private string
            myProximo_Codigo = string.Empty;

        public EVRANOCadastro_ProximoCodigoEventArgs() {
        }
    }
    #endregion
    #region EVRANOCadastro_AcaoEventArgs
    /// <summary>
    /// Result of an action: Sucesso starts false, so a handler must set it to true to report
    /// success, and only this assembly can read it.
    /// </summary>
    public class EVRANOCadastro_AcaoEventArgs : EventArgs {
        public bool Sucesso {
            internal get {
                return mySucesso;
            }
            set {
                mySucesso = value;
            }
        }
        /// <summary>
        /// Defaults to true; a handler sets false to ask that messages not be shown.
        /// </summary>
        public bool Exibir_Mensagens {
            get {
                return myExibir_Mensagens;
            }
            set {
                myExibir_Mensagens = value;
            }
        }
        private bool
            mySucesso = false;

        private bool
            myExibir_Mensagens = true;

        public EVRANOCadastro_AcaoEventArgs() {
        }

    }
    #endregion
    #region EVRANOCadastro_BuscarEventArgs
    /// <summary>
    /// Search arguments: the handler writes the key it looked for and whether it succeeded, and
    /// reads which trigger started the search.
    /// </summary>
    public class EVRANOCadastro_BuscarEventArgs : EventArgs {
        #region eOrigem_Disparo_Busca
        public enum eOrigem_Disparo_Busca {
            Via_Tecla_Enter,
            Via_Tecla_Atalho,
            Via_Codigo
        }
        #endregion
        public string Chave_Buscada {
            internal get {
                return myChave_Buscada;
            }
            set {
                myChave_Buscada = value;
            }
        }
        public bool Sucesso {
            internal get {
                return mySucesso;
            }
            set {
                mySucesso = value;
            }
        }
        /// <summary>
        /// Public read with internal write, the reverse of Chave_Buscada and Sucesso, because here
        /// the raising side informs the handler.
        /// </summary>
        public EVRANOCadastro_BuscarEventArgs.eOrigem_Disparo_Busca Origem_Disparo {
            get {
                return myOrigem_Disparo;
            }
            internal set {
                myOrigem_Disparo = value;
            }
        }
        private bool
            mySucesso = false;
        /// <summary>
        /// The Via_Codigo initializer is always overwritten, because the only constructor assigns
        /// the value it receives.
        /// </summary>
        private EVRANOCadastro_BuscarEventArgs.eOrigem_Disparo_Busca
            myOrigem_Disparo = eOrigem_Disparo_Busca.Via_Codigo;
        private string
            myChave_Buscada = string.Empty;

        public EVRANOCadastro_BuscarEventArgs(EVRANOCadastro_BuscarEventArgs.eOrigem_Disparo_Busca eOrigem_Disparo) {
            myOrigem_Disparo = eOrigem_Disparo;

        }

    }
    #endregion
    #region EVRANOCadastro_CarregarEventArgs
    /// <summary>
    /// Load arguments: Chave_Buscada is set internally and read by the handler, which answers
    /// through Sucesso (default false).
    /// </summary>
    public class EVRANOCadastro_CarregarEventArgs : EventArgs {
        public string Chave_Buscada {
            get {
                return myChave_Buscada;
            }
            internal set {
                myChave_Buscada = value;
            }
        }
        public bool Sucesso {
            internal get {
                return mySucesso;
            }
            set {
                mySucesso = value;
            }
        }
        private bool
            mySucesso = false;

        private string
            myChave_Buscada = string.Empty;

        public EVRANOCadastro_CarregarEventArgs() {
        }
    }
    #endregion
    #region EVRANOCadastro_ValidandoCampoEventArgs
    /// <summary>
    /// Field-validation arguments: the handler names the control, the kind of validation, the
    /// message, and how and where the error icon appears.
    /// </summary>
    public class EVRANOCadastro_ValidandoCampoEventArgs : EventArgs {
        #region eTipo_Validacao
        /// <summary>
        /// Members are numbered 1 to 3 with no 0, so default(eTipo_Validacao) is not a named
        /// member; the field below is initialised explicitly to avoid that.
        /// </summary>
        public enum eTipo_Validacao {
            Validar_e_Exibir_Mensagem = 1,
            Apenas_Exibir_Mensagem = 2,
            Cancelar_Validacao = 3
        }
        #endregion
        public System.Windows.Forms.Control Controle_Validado {
            get {
                return myControle_Validado;
            }
            set {
                myControle_Validado = value;
            }
        }
        public EVRANOCadastro_ValidandoCampoEventArgs.eTipo_Validacao Tipo_Validacao {
            get {
                return myTipo_Validacao;
            }
            set {
                myTipo_Validacao = value;
            }
        }
        public System.Windows.Forms.ErrorIconAlignment Posicao_Icone_Erro {
            get {
                return myPosicao_Icone_Erro;
            }
            set {
                myPosicao_Icone_Erro = value;
            }
        }
        /// <summary>
        /// Handlers can set the error type but not read it back outside this assembly; it starts as
        /// Information.
        /// </summary>
        public DevExpress.XtraEditors.DXErrorProvider.ErrorType Tipo_Erro {
            internal get {
                return myTipo_Erro;
            }
            set {
                myTipo_Erro = value;
            }
        }
        public string Mensagem_de_Erro {
            get {
                return myMensagem_de_Erro;
            }
            set {
                myMensagem_de_Erro = value;
            }
        }
        private EVRANOCadastro_ValidandoCampoEventArgs.eTipo_Validacao
            myTipo_Validacao = eTipo_Validacao.Validar_e_Exibir_Mensagem;
        private string
            myMensagem_de_Erro = string.Empty;
        private DevExpress.XtraEditors.DXErrorProvider.ErrorType
            myTipo_Erro = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Information;
        private System.Windows.Forms.ErrorIconAlignment
            myPosicao_Icone_Erro = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
        /// <summary>
        /// Starts null; a handler that validates a control is expected to store it here through
        /// Controle_Validado.
        /// </summary>
        private System.Windows.Forms.Control
            myControle_Validado = null;
        public EVRANOCadastro_ValidandoCampoEventArgs() {
        }
    }
    #endregion
}
