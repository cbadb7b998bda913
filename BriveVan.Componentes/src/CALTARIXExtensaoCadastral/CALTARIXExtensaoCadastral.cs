/*
 * A Windows Forms user control that hosts one inner uscExtensao_Generico panel, chosen per record
 * kind, and forwards every read, write, load and save to it. Each Inicializar_Extensao_* method
 * clears the control's children, creates a fresh panel docked to fill, runs the matching CALTARIX
 * initialization with the given connection, and adds it. The myGenerico field is the only shared
 * state, and every forwarding member checks it for null, so calls made before any initialization
 * return 0, an empty string or DateTime.MinValue, or do nothing. Callers must therefore pick a
 * record kind before loading, saving or reading values, and picking again puts in a new panel in
 * place of the old one.
 */
using System;
using System.Windows.Forms;

using BriveVan;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Negocios;

using CALTARIX;

namespace BriveVan.Componentes.CALTARIXExtensaoCadastral
{
    public partial class CALTARIXExtensaoCadastral : UserControl
    {
        // Componentes
        uscExtensao_Generico myGenerico;

        // Variáveis
        public int CALTARIX_Count
        {
            // Reports the inner panel's count, or 0 while no Inicializar_Extensao_* method has run
            // yet.
            get
            {
                if(myGenerico != null)
                {
                    return myGenerico.CALTARIX_Count;
                }

                return 0;
            }
        }

        /// <summary>
        /// After construction myGenerico is null and the control shows nothing until a record kind
        /// is chosen.
        /// </summary>
        public CALTARIXExtensaoCadastral()
        {
            // Designer setup has to run first so the control exists before anything is added to
            // its Controls collection.
            InitializeComponent();
            Inicializar_Componentes();
        }

        /// <summary>
        /// Has no body, so construction adds no panel of its own.
        /// </summary>
        private void Inicializar_Componentes()
        {

        }

        #region "Métodos"

        /// <summary>
        /// Builds the inner panel for Produto; the eleven methods below repeat the same four steps
        /// and differ only in which CALTARIX initialization they call.
        /// </summary>
        public void Inicializar_Extensao_Produto(ConexaoSqlClient objConexao)
        {
            // Clearing first leaves at most one panel on the control, so the new one is not
            // stacked over an earlier one.
            this.Controls.Clear();

            // A new instance each time, so values typed into a previous panel are not carried over
            // to the new one.
            myGenerico = new uscExtensao_Generico();
            myGenerico.Dock = DockStyle.Fill;
            // The panel receives the connection and is set up before it is added to the visible
            // control.
            myGenerico.CALTARIX_Inicializar_Extensao_Produto(objConexao);    
            
            // Only after this add is myGenerico both assigned and displayed.
            this.Controls.Add(myGenerico);
        }

        /// <summary>
        /// Same sequence as the Produto variant, for Fornecedor.
        /// </summary>
        public void Inicializar_Extensao_Fornecedor(ConexaoSqlClient objConexao)
        {
            this.Controls.Clear();
            
            myGenerico = new uscExtensao_Generico();
            myGenerico.Dock = DockStyle.Fill;
            myGenerico.CALTARIX_Inicializar_Extensao_Fornecedor(objConexao);

            this.Controls.Add(myGenerico);
        }

        /// <summary>
        /// Same sequence, for Cliente.
        /// </summary>
        public void Inicializar_Extensao_Cliente(ConexaoSqlClient objConexao)
        {
            this.Controls.Clear();
            
            myGenerico = new uscExtensao_Generico();
            myGenerico.Dock = DockStyle.Fill;
            myGenerico.CALTARIX_Inicializar_Extensao_Cliente(objConexao);

            this.Controls.Add(myGenerico);
        }

        public void Inicializar_Extensao_Filial(ConexaoSqlClient objConexao)
        {
            this.Controls.Clear();

            myGenerico = new uscExtensao_Generico();
            myGenerico.Dock = DockStyle.Fill;
            myGenerico.CALTARIX_Inicializar_Extensao_Filial(objConexao);

            this.Controls.Add(myGenerico);
        }

        public void Inicializar_Extensao_Ordem_Servico(ConexaoSqlClient objConexao)
        {
            this.Controls.Clear();

            myGenerico = new uscExtensao_Generico();
            myGenerico.Dock = DockStyle.Fill;
            myGenerico.CALTARIX_Inicializar_Extensao_Ordem_Servico(objConexao);

            this.Controls.Add(myGenerico);
        }

        /// <summary>
        /// Same sequence, for Ferramenta.
        /// </summary>
        public void Inicializar_Extensao_Ferramenta(ConexaoSqlClient objConexao)
        {
            this.Controls.Clear();

            myGenerico = new uscExtensao_Generico();
            myGenerico.Dock = DockStyle.Fill;
            myGenerico.CALTARIX_Inicializar_Extensao_Ferramenta(objConexao);

            this.Controls.Add(myGenerico);
        }

        public void Inicializar_Extensao_Lista_Preco(ConexaoSqlClient objConexao)
        {
            this.Controls.Clear();

            myGenerico = new uscExtensao_Generico();
            myGenerico.Dock = DockStyle.Fill;
            myGenerico.CALTARIX_Inicializar_Extensao_Lista_Preco(objConexao);

            this.Controls.Add(myGenerico);
        }

        public void Inicializar_Extensao_Evento_FollowUp(ConexaoSqlClient objConexao)
        {
            this.Controls.Clear();

            myGenerico = new uscExtensao_Generico();
            myGenerico.Dock = DockStyle.Fill;
            myGenerico.CALTARIX_Inicializar_Extensao_Evento_FollowUp(objConexao);

            this.Controls.Add(myGenerico);
        }

        /// <summary>
        /// Same sequence, for Funcionario.
        /// </summary>
        public void Inicializar_Extensao_Funcionario(ConexaoSqlClient objConexao)
        {
            this.Controls.Clear();

            myGenerico = new uscExtensao_Generico();
            myGenerico.Dock = DockStyle.Fill;
            myGenerico.CALTARIX_Inicializar_Extensao_Funcionario(objConexao);

            this.Controls.Add(myGenerico);
        }

        public void Inicializar_Extensao_Projeto(ConexaoSqlClient objConexao)
        {
            this.Controls.Clear();

            myGenerico = new uscExtensao_Generico();
            myGenerico.Dock = DockStyle.Fill;
            myGenerico.CALTARIX_Inicializar_Extensao_Projeto(objConexao);

            this.Controls.Add(myGenerico);
        }

        public void Inicializar_Extensao_Pre_Despesa(ConexaoSqlClient objConexao)
        {
            this.Controls.Clear();

            myGenerico = new uscExtensao_Generico();
            myGenerico.Dock = DockStyle.Fill;
            myGenerico.CALTARIX_Inicializar_Extensao_Pre_Despesa(objConexao);

            this.Controls.Add(myGenerico);
        }

        /// <summary>
        /// Same sequence, for Condicao_Pagamento.
        /// </summary>
        public void Inicializar_Extensao_Condicao_Pagamento(ConexaoSqlClient objConexao)
        {
            this.Controls.Clear();

            myGenerico = new uscExtensao_Generico();
            myGenerico.Dock = DockStyle.Fill;
            myGenerico.CALTARIX_Inicializar_Extensao_Condicao_Pagamento(objConexao);

            this.Controls.Add(myGenerico);
        }        

        /// <summary>
        /// Forwards the clear request; with no panel there is nothing to clear.
        /// </summary>
        public void CALTARIX_Limpar()
        {
            if (myGenerico != null)
            {
                myGenerico.CALTARIX_Limpar();
            }            
        }

        /// <summary>
        /// Forwards to the panel, which puts its check boxes into the indeterminate state.
        /// </summary>
        public void CALTARIX_Setar_CheckEdit_Indeterminado()
        {
            if (myGenerico != null)
            {
                myGenerico.CALTARIX_Setar_CheckEdit_Indeterminado();
            }
        }

        /// <summary>
        /// Index is passed to the panel unchanged; this method does not check it.
        /// </summary>
        public String CALTARIX_Pegar_Valor_Texto(int Index)
        {
            if (myGenerico != null)
            {
                return myGenerico.CALTARIX_Pegar_Valor_Texto(Index);
            }

            // An empty string here cannot be told apart from a field that really holds empty text.
            return string.Empty;
        }

        public void CALTARIX_Setar_Valor_Texto(int Index, String sValor)
        {
            if (myGenerico != null)
            {
                myGenerico.CALTARIX_Setar_Valor_Texto(Index, sValor);
            }
        }

        public decimal CALTARIX_Pegar_Valor_Numero(int Index)
        {
            if (myGenerico != null)
            {
                return myGenerico.CALTARIX_Pegar_Valor_Numero(Index);
            }

            // Returns 0 with no panel, the same as a stored zero, so callers cannot tell the two
            // apart.
            return 0;
        }

        public void CALTARIX_Setar_Valor_Numero(int Index, decimal dValor)
        {
            if (myGenerico != null)
            {
                myGenerico.CALTARIX_Setar_Valor_Numero(Index, dValor);
            }
        }

        public DateTime CALTARIX_Pegar_Valor_Data(int Index)
        {
            if (myGenerico != null)
            {
                return myGenerico.CALTARIX_Pegar_Valor_Data(Index);
            }

            // DateTime.MinValue is the default when no panel exists.
            return DateTime.MinValue;
        }

        /// <summary>
        /// Asks the panel to build a SQL WHERE fragment from its current values.
        /// </summary>
        public String CALTARIX_Pegar_SQL_Where()
        {
            if (myGenerico != null)
            {
                return myGenerico.CALTARIX_Pegar_SQL_Where();
            }

            // Empty string when no panel exists.
            return string.Empty;
        }

        public void CALTARIX_Setar_Valor_Data(int Index, DateTime dData)
        {
            if (myGenerico != null)
            {
                myGenerico.CALTARIX_Setar_Valor_Data(Index, dData);
            }
        }

        /// <summary>
        /// The bool overload can only set checked or unchecked.
        /// </summary>
        public void CALTARIX_Setar_Valor_Booleano(int Index, bool bValor)
        {
            if (myGenerico != null)
            {
                myGenerico.CALTARIX_Setar_Valor_Booleano(Index, bValor);
            }
        }

        /// <summary>
        /// The CheckState overload also lets callers pass CheckState.Indeterminate.
        /// </summary>
        public void CALTARIX_Setar_Valor_Booleano(int Index, CheckState Valor)
        {
            if (myGenerico != null)
            {
                myGenerico.CALTARIX_Setar_Valor_Booleano(Index, Valor);
            }
        }

        /// <summary>
        /// Hands the clsExtensao_Cadastral object to the panel to fill its fields; with no panel
        /// the object is ignored.
        /// </summary>
        public void CALTARIX_Carregar(clsExtensao_Cadastral extensao)
        {
            if(myGenerico != null)
            {
                myGenerico.CALTARIX_Carregar(extensao);
            }
        }

        /// <summary>
        /// Passes the same kind of object to the panel's save; with no panel nothing is written.
        /// </summary>
        public void CALTARIX_Salvar(clsExtensao_Cadastral extensao)
        {
            if (myGenerico != null)
            {
                myGenerico.CALTARIX_Salvar(extensao);
            }
        }

   
        #endregion        

    }
}
