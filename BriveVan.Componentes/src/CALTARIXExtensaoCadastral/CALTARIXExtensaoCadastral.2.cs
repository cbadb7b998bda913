/*
 * Hosts one generic extension editor that fills the whole control and forwards every value, clear,
 * load and save call to it. Each Inicializar_Extensao_ method clears the child controls, builds a
 * fresh editor docked to fill, lets it configure itself for one kind of record through the given
 * connection, and only then adds it. The last initializer called therefore decides which record
 * kind is being edited. Until any initializer runs, myGenerico is null and each forwarding member
 * falls back to a neutral result: zero, an empty string, DateTime.MinValue, or no action at all.
 */
using BriveVan.Objetos;
using System;
using System.Windows.Forms;

namespace BriveVan.Componentes.CALTARIXExtensaoCadastral
{
    public partial class CALTARIXExtensaoCadastral : UserControl
    {
        /// <summary>
        /// Number of fields the current editor reports. It is 0 before an initializer has run, so a
        /// loop bounded by it runs zero times instead of touching a missing editor.
        /// </summary>
        public int CALTARIX_Count
        {
            get
            {
                if (myGenerico != null) return myGenerico.CALTARIX_Count;
                else return 0;
            }
        }

        /// <summary>
        /// The single editor currently shown. Every initializer replaces it rather than reusing it,
        /// and it stays null until the first one runs, which is why each forwarding member tests it
        /// for null.
        /// </summary>
        private uscExtensao_Generico myGenerico;

        /// <summary>
        /// Runs the designer layout, then the control's own setup hook. No editor exists yet, so
        /// myGenerico stays null until an Inicializar_Extensao_ method is called.
        /// </summary>
        public CALTARIXExtensaoCadastral()
        {
            InitializeComponent();
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {

        }

        #region Inicializar
        /// <summary>
        /// Builds an editor for product records. The same four steps repeat in every initializer
        /// below, and only the CALTARIX_Inicializar_Extensao_ call differs between them.
        /// </summary>
        public void Inicializar_Extensao_Produto(CALTARIX.ConexaoSqlClient objConexao)
        {
            // Clearing first drops the editor from any earlier initialization, so repeated calls
            // leave a single editor in Controls, and it is the one myGenerico points at.
            this.Controls.Clear();

            myGenerico = new uscExtensao_Generico();
            // Fill docking makes the editor take the whole client area of this control and follow
            // later resizes.
            myGenerico.Dock = DockStyle.Fill;

            // The editor is configured for its record kind before it is added to Controls.
            myGenerico.CALTARIX_Inicializar_Extensao_Produto(objConexao);

            this.Controls.Add(myGenerico);
        }

        public void Inicializar_Extensao_Fornecedor(CALTARIX.ConexaoSqlClient objConexao)
        {
            this.Controls.Clear();

            myGenerico = new uscExtensao_Generico();
            myGenerico.Dock = DockStyle.Fill;

            myGenerico.CALTARIX_Inicializar_Extensao_Fornecedor(objConexao);

            this.Controls.Add(myGenerico);
        }

        public void Inicializar_Extensao_Cliente(CALTARIX.ConexaoSqlClient objConexao)
        {
            this.Controls.Clear();

            myGenerico = new uscExtensao_Generico();
            myGenerico.Dock = DockStyle.Fill;

            myGenerico.CALTARIX_Inicializar_Extensao_Cliente(objConexao);

            this.Controls.Add(myGenerico);
        }

        public void Inicializar_Extensao_Filial(CALTARIX.ConexaoSqlClient objConexao)
        {
            this.Controls.Clear();

            myGenerico = new uscExtensao_Generico();
            myGenerico.Dock = DockStyle.Fill;

            myGenerico.CALTARIX_Inicializar_Extensao_Filial(objConexao);

            this.Controls.Add(myGenerico);
        }

        public void Inicializar_Extensao_Ordem_Servico(CALTARIX.ConexaoSqlClient objConexao)
        {
            this.Controls.Clear();

            myGenerico = new uscExtensao_Generico();
            myGenerico.Dock = DockStyle.Fill;

            myGenerico.CALTARIX_Inicializar_Extensao_Ordem_Servico(objConexao);

            this.Controls.Add(myGenerico);
        }

        public void Inicializar_Extensao_Ferramenta(CALTARIX.ConexaoSqlClient objConexao)
        {
            this.Controls.Clear();

            myGenerico = new uscExtensao_Generico();
            myGenerico.Dock = DockStyle.Fill;

            myGenerico.CALTARIX_Inicializar_Extensao_Ferramenta(objConexao);

            this.Controls.Add(myGenerico);
        }

        public void Inicializar_Extensao_Lista_Preco(CALTARIX.ConexaoSqlClient objConexao)
        {
            this.Controls.Clear();

            myGenerico = new uscExtensao_Generico();
            myGenerico.Dock = DockStyle.Fill;

            myGenerico.CALTARIX_Inicializar_Extensao_Lista_Preco(objConexao);

            this.Controls.Add(myGenerico);
        }

        public void Inicializar_Extensao_Evento_FollowUp(CALTARIX.ConexaoSqlClient objConexao)
        {
            this.Controls.Clear();

            myGenerico = new uscExtensao_Generico();
            myGenerico.Dock = DockStyle.Fill;

            myGenerico.CALTARIX_Inicializar_Extensao_Evento_FollowUp(objConexao);

            this.Controls.Add(myGenerico);
        }

        public void Inicializar_Extensao_Funcionario(CALTARIX.ConexaoSqlClient objConexao)
        {
            this.Controls.Clear();

            myGenerico = new uscExtensao_Generico();
            myGenerico.Dock = DockStyle.Fill;

            myGenerico.CALTARIX_Inicializar_Extensao_Funcionario(objConexao);

            this.Controls.Add(myGenerico);
        }

        public void Inicializar_Extensao_Projeto(CALTARIX.ConexaoSqlClient objConexao)
        {
            this.Controls.Clear();

            myGenerico = new uscExtensao_Generico();
            myGenerico.Dock = DockStyle.Fill;

            myGenerico.CALTARIX_Inicializar_Extensao_Projeto(objConexao);

            this.Controls.Add(myGenerico);
        }

        public void Inicializar_Extensao_Pre_Despesa(CALTARIX.ConexaoSqlClient objConexao)
        {
            this.Controls.Clear();

            myGenerico = new uscExtensao_Generico();
            myGenerico.Dock = DockStyle.Fill;

            myGenerico.CALTARIX_Inicializar_Extensao_Pre_Despesa(objConexao);

            this.Controls.Add(myGenerico);
        }

        public void Inicializar_Extensao_Condicao_Pagamento(CALTARIX.ConexaoSqlClient objConexao)
        {
            this.Controls.Clear();

            myGenerico = new uscExtensao_Generico();
            myGenerico.Dock = DockStyle.Fill;

            myGenerico.CALTARIX_Inicializar_Extensao_Condicao_Pagamento(objConexao);

            this.Controls.Add(myGenerico);
        }
        #endregion

        /// <summary>
        /// Forwards the clear request, and does nothing before initialization.
        /// </summary>
        public void CALTARIX_Limpar()
        {
            if (myGenerico != null) myGenerico.CALTARIX_Limpar();
        }

        public void CALTARIX_Setar_CheckEdit_Indeterminado()
        {
            if (myGenerico != null) myGenerico.CALTARIX_Setar_CheckEdit_Indeterminado();
        }

        #region Pegar Valores
        /// <summary>
        /// Index selects a field in the editor. Without an editor the result is string.Empty for
        /// any index, so an empty return does not tell an uninitialized control apart from an empty
        /// field.
        /// </summary>
        public string CALTARIX_Pegar_Valor_Texto(int Index)
        {
            if (myGenerico != null) return myGenerico.CALTARIX_Pegar_Valor_Texto(Index);
            else return string.Empty;
        }

        public void CALTARIX_Setar_Valor_Texto(int Index, string sValor)
        {
            if (myGenerico != null) myGenerico.CALTARIX_Setar_Valor_Texto(Index, sValor);
        }

        /// <summary>
        /// Returns 0 without an editor, which is the same value a field holding zero gives.
        /// </summary>
        public decimal CALTARIX_Pegar_Valor_Numero(int Index)
        {
            if (myGenerico != null) return myGenerico.CALTARIX_Pegar_Valor_Numero(Index);
            else return 0;
        }

        public void CALTARIX_Setar_Valor_Numero(int Index, decimal dValor)
        {
            if (myGenerico != null) myGenerico.CALTARIX_Setar_Valor_Numero(Index, dValor);
        }

        /// <summary>
        /// DateTime.MinValue is returned when there is no editor, so a caller can compare against
        /// it to detect the uninitialized case.
        /// </summary>
        public DateTime CALTARIX_Pegar_Valor_Data(int Index)
        {
            if (myGenerico != null) return myGenerico.CALTARIX_Pegar_Valor_Data(Index);
            else return DateTime.MinValue;
        }

        /// <summary>
        /// Returns the editor's filter text. An empty result means that no filter clause is
        /// available, which includes the case where no editor exists yet.
        /// </summary>
        public string CALTARIX_Pegar_SQL_Where()
        {
            if (myGenerico != null) return myGenerico.CALTARIX_Pegar_SQL_Where();
            else return string.Empty;
        }

        public void CALTARIX_Setar_Valor_Data(int Index, DateTime dData)
        {
            if (myGenerico != null) myGenerico.CALTARIX_Setar_Valor_Data(Index, dData);
        }

        /// <summary>
        /// Two overloads exist: this one takes a plain bool, and the next takes a CheckState, which
        /// can also carry Indeterminate.
        /// </summary>
        public void CALTARIX_Setar_Valor_Booleano(int Index, bool bValor)
        {
            if (myGenerico != null) myGenerico.CALTARIX_Setar_Valor_Booleano(Index, bValor);
        }
        public void CALTARIX_Setar_Valor_Booleano(int Index, CheckState Valor)
        {
            if (myGenerico != null) myGenerico.CALTARIX_Setar_Valor_Booleano(Index, Valor);
        }
        #endregion

        /// <summary>
        /// Loading and saving both go through the same extensao object. Both are skipped silently
        /// when no initializer has run, so a save made before initialization leaves extensao
        /// unchanged.
        /// </summary>
        public void CALTARIX_Carregar(clsExtensao_Cadastral extensao)
        {
            if (myGenerico != null) myGenerico.CALTARIX_Carregar(extensao);
        }

        public void CALTARIX_Salvar(clsExtensao_Cadastral extensao)
        {
            if (myGenerico != null) myGenerico.CALTARIX_Salvar(extensao);
        }
    }
}
