/*
 * Combines a multi-value operator picker and a search dialog into one filter control whose height
 * follows the picker. When the picker asks for a value, either from its lookup button or from a
 * typed code, the handler works out an operator ID and loads that operator over a new SQL
 * connection. If the load succeeds, it adds the operator's ID, employee code and alias to the
 * event's key list. The chosen keys are exposed as a list, a count and a quoted, comma-separated
 * text for a SQL IN clause.
 */
using System;
using System.Windows.Forms;
using CALTARIX.Winforms.Componentes;
using System.ComponentModel;

namespace BriveVan._Componentes
{
    public partial class uscFiltro_Operadores_Persistencia_Combo : UserControl
    {
        /// <summary>
        /// Both are created in InitializeComponent; the search is configured there and again in
        /// Inicializar_Componentes.
        /// </summary>
        CALTARIXBuscaSimples evranoBuscaSimples_Operador;
        CALTARIXPersistencia_Combo evranoPersistencia_Combo_Operador;

        /// <summary>
        /// Gives callers direct access to the inner picker, for settings this control does not
        /// forward.
        /// </summary>
        public CALTARIXPersistencia_Combo Controle_Persistencia_Combo
        {
            get
            {
                return evranoPersistencia_Combo_Operador;
            }
        }

        [Browsable(false)]
        public System.Collections.Generic.List<string> Operadores
        {
            get
            {
                return evranoPersistencia_Combo_Operador.CALTARIX_Chaves;
            }
        }

        /// <summary>
        /// Builds the body of an IN list from the picker's keys, quoting each key and doubling any
        /// single quote inside it. Keys A and O'B give 'A','O''B'. An empty selection gives an
        /// empty string, so callers have to handle that case themselves.
        /// </summary>
        [Browsable(false)]
        public string Operador_SQL_IN
        {
            get
            {
                if (evranoPersistencia_Combo_Operador.CALTARIX_Chaves.Count == 0) return string.Empty;
                else
                {
                    string sRetorno = string.Empty;

                    for (int i = 0; i < evranoPersistencia_Combo_Operador.CALTARIX_Chaves.Count; i++)
                    {
                        sRetorno += "'" + evranoPersistencia_Combo_Operador.CALTARIX_Chaves[i].ToString().Replace("'", "''") + "'";
                        // A comma follows every key except the last, so there is no trailing
                        // separator.
                        if (i < evranoPersistencia_Combo_Operador.CALTARIX_Chaves.Count - 1) sRetorno += ",";
                    }

                    return sRetorno;
                }
            }
        }

        [Browsable(false)]
        public int Count
        {
            get
            {
                return evranoPersistencia_Combo_Operador.CALTARIX_Count;
            }
        }

        [Browsable(true)]
        public bool CALTARIX_Permitir_Inativos { get; set; } = false;
        
        public uscFiltro_Operadores_Persistencia_Combo()
        {
            InitializeComponent();
        }

        #region Eventos

        private void uscFiltro_Operador_Persistencia_Combo_Load(object sender, EventArgs e)
        {
            // Procurar is how the picker asks for a value; without this subscription neither the
            // lookup button nor typed codes could add operators.
            evranoPersistencia_Combo_Operador.CALTARIX_Procurar += EvranoPersistencia_Combo_Operador_Procurar;
            this.Resize += uscFiltro_Operador_Persistencia_Combo_Resize;

            Inicializar_Componentes();
        }

        private void uscFiltro_Operador_Persistencia_Combo_Resize(object sender, EventArgs e)
        {
            // Keeps the control exactly as tall as the picker docked at its top, whatever height
            // the layout gives it.
            this.Height = evranoPersistencia_Combo_Operador.Height;
        }

        private void EvranoPersistencia_Combo_Operador_Procurar(object sender, CALTARIXPesistencia_Combo_ProcurarEventArgs e)
        {
            CALTARIX.ConexaoSqlClient SQL = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            // The operator object uses this same connection, which is closed at the end of the
            // handler.
            BriveVan.Objetos.clsOperadores itmOperador = new BriveVan.Objetos.clsOperadores(null, SQL);

            if (e.Origem_Solicitacao == CALTARIXPesistencia_Combo_ProcurarEventArgs.eOrigem_Solicitacao.Lupa)
            {
                if (evranoBuscaSimples_Operador.Buscar(SQL))
                {
                    // Only the first located key is used; when Buscar returns false, the ID is
                    // left as it was.
                    itmOperador.ID = evranoBuscaSimples_Operador.CALTARIX_Chaves_Localizadas[0];
                }
            }
            else if (e.Origem_Solicitacao == CALTARIXPesistencia_Combo_ProcurarEventArgs.eOrigem_Solicitacao.Digitado)
            {
                // A typed code is left-padded with zeros to seven characters and prefixed with the
                // fixed text 01001, so typing 42 gives 010010000042. Codes longer than seven
                // characters are not cut.
                itmOperador.ID = string.Format("{0}{1}", "01001", e.Codigo_Digitado.PadLeft(7, '0'));
            }

            // Loading runs only when a branch above produced a non-empty ID; when the load fails,
            // nothing is added to e.Chaves.
            if (itmOperador.ID != string.Empty)
            {
                try
                {
                    if (itmOperador.Carregar())
                    {
                        // The stored key is the full ID, while Codigo and Descricao come from the
                        // loaded employee code and alias.
                        e.Chaves.Add(new CALTARIXPesistencia_Combo_Chaves() { Chave_Primaria = itmOperador.ID, Codigo = itmOperador.Funcionario.Codigo, Descricao = itmOperador.Apelido });
                    }
                }
                catch
                {
                    throw;
                }
            }

            SQL.Fechar();
        }

        #endregion

        #region Metodos

        private void Inicializar_Componentes()
        {
            // Matches the picker's height when the control loads, before any resize happens.
            this.Height = evranoPersistencia_Combo_Operador.Height;

            // The search filters and sorts on tcpr_alia and returns tcpr_pkey as the key that
            // becomes the operator ID.
            evranoBuscaSimples_Operador.CALTARIX_Tabela = "Techinical_Production";
            evranoBuscaSimples_Operador.CALTARIX_Campo_Chave = "tcpr_pkey";
            evranoBuscaSimples_Operador.CALTARIX_Campo_Filtrado = "tcpr_alia";
            evranoBuscaSimples_Operador.CALTARIX_Campo_Ordenacao = "tcpr_alia";
            // Only active operators are offered by the search, whatever CALTARIX_Permitir_Inativos is
            // set to.
            evranoBuscaSimples_Operador.CALTARIX_Complemento_WHERE = "tcpr_inativo = 0";
            evranoBuscaSimples_Operador.Adicionar_Coluna("tcpr_pkey", "Código");
            evranoBuscaSimples_Operador.Adicionar_Coluna("tcpr_alia", "Operador");
        }
        
        public void Limpar()
        {
            evranoPersistencia_Combo_Operador.Limpar();
        }

        /// <summary>
        /// Passes the three values through unchanged, so the caller supplies the ID, code and alias
        /// that Procurar would otherwise load.
        /// </summary>
        public void Adicionar_Valor(string sChave_Primaria, string sCodigo, string sDescricao)
        {
            evranoPersistencia_Combo_Operador.Adicionar_Valor(sChave_Primaria, sCodigo, sDescricao);
        }
        #endregion
    }
}
