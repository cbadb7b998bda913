/*
 * Keeps a list of chosen operators in an inner persistence combo and gives the host form that
 * list, its count and a quoted SQL IN fragment. When the control loads, it subscribes to the
 * combo's search request, holds its height at the combo's height and sets up the simple-search
 * component over the production-technician table. F3 opens the search dialog, and ENTER pads the
 * typed code into a key. The handler then loads that operator through a new connection and, when
 * it is found, adds its key, employee code and alias to the event's key list.
 */
#region [ DECLARAÇÕES ]

using System;
using System.Windows.Forms;

#endregion [ DECLARAÇÕES ]

#region [ NAMESPACE ]

namespace BriveVan._Componentes
{
    #region [ CLASSE ]

    public class uscFiltro_Operadores_Persistencia_Combo : UserControl
    {
        /// <summary>
        /// Retorna o componente interno ao usuário. Necessário para chamar alguns métodos. Necessário também para acessar propriedades como CALTARIX_Aviso_Obrigatorio.
        /// </summary>
        public CALTARIX.Winforms.Componentes.CALTARIXPersistencia_Combo Controle_Persistencia_Combo
        {
            get
            {
                return this.evranoPersistencia_Combo_Operador;
            }
        }

        //Retorna os operadores presentes no array.
        [System.ComponentModel.Browsable(false)]
        public System.Collections.Generic.List<string> Operadores
        {
            get
            {
                return evranoPersistencia_Combo_Operador.CALTARIX_Chaves;
            }
        }

        //Retorna os operadores no padrão de SQL IN.
        [System.ComponentModel.Browsable(false)]
        public string Operador_SQL_IN
        {
            get
            {
                // With no keys, the result is an empty string rather than a fragment, so a caller
                // has to check for that before building IN (...).
                if (evranoPersistencia_Combo_Operador.CALTARIX_Chaves.Count == 0) return string.Empty;

                string tRetorno = string.Empty;

                for (int i = 0; i < evranoPersistencia_Combo_Operador.CALTARIX_Chaves.Count; i++)
                {
                    // Each key is wrapped in single quotes, with any inner quote doubled; keys 5
                    // and D'A become '5','D''A'.
                    tRetorno += "'" + evranoPersistencia_Combo_Operador.CALTARIX_Chaves[i].ToString().Replace("'", "''") + "'";

                    //caso não seja do último, adicionar vírgula.
                    if (i < evranoPersistencia_Combo_Operador.CALTARIX_Chaves.Count - 1)
                    {
                        tRetorno += ",";
                    }
                }

                return tRetorno;
            }
        }

        //Retorna a quantidade de operadores vinculados.
        [System.ComponentModel.Browsable(false)]
        public int Count
        {
            get
            {
                return this.evranoPersistencia_Combo_Operador.CALTARIX_Count;
            }
        }

        [System.ComponentModel.Browsable(true)]
        public bool CALTARIX_Permitir_Inativos
        {
            get;
            set;
        }

        #region [ CONSTRUTOR ]

        //Construtor da classe.
        public uscFiltro_Operadores_Persistencia_Combo()
        {
            this.InitializeComponent();
        }

        #endregion [ CONSTRUTOR ]

        #region [ EVENTOS ]

        #region [ FORM OU CONTROLE ]

        private void uscFiltro_Operador_Persistencia_Combo_Load(object sender, EventArgs e)
        {
            // Wiring happens in Load rather than in the constructor, so search requests and
            // resizes are handled only once the control has been loaded.
            this.evranoPersistencia_Combo_Operador.CALTARIX_Procurar += new EventHandler<CALTARIXPesistencia_Combo_ProcurarEventArgs>(EvranoPersistencia_Combo_Operador_Procurar);
            this.Resize += new EventHandler(uscFiltro_Operador_Persistencia_Combo_Resize);

            this.Inicializar_Componentes();
        }

        #endregion [ FORM OU CONTROLE ]

        #region [ BOTÔES ]

        private void uscFiltro_Operador_Persistencia_Combo_Resize(object sender, EventArgs e)
        {
            // Resets the height to the inner combo's height after any resize, so the control never
            // takes a different height.
            this.Height = this.evranoPersistencia_Combo_Operador.Height;
        }

        private void EvranoPersistencia_Combo_Operador_Procurar(object sender, CALTARIXPesistencia_Combo_ProcurarEventArgs e)
        {
            // A new connection is opened from the logon connection string for every search and
            // closed at the end of the handler.
            CALTARIX.ConexaoSqlClient myConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            Objetos.clsOperadores myOperadores = new Objetos.clsOperadores(null, myConexao);

            // Solicitação de lupa.
            if (e.Origem_Solicitacao == CALTARIXPesistencia_Combo_ProcurarEventArgs.eOrigem_Solicitacao.Origem_Tecla_F3)
            {
                // F3 shows the search dialog and takes only the first located key; when Buscar
                // returns false, no ID is assigned here.
                if (evranoBuscaSimples_Operador.Buscar(myConexao) == true)
                {
                    myOperadores.ID = evranoBuscaSimples_Operador.CALTARIX_Chaves_Localizadas[0];
                }
            }
            else if (e.Origem_Solicitacao == CALTARIXPesistencia_Combo_ProcurarEventArgs.eOrigem_Solicitacao.Origem_Tecla_ENTER)
            {
                //O código digitado está presente na variável e.Codigo_Digitado
                myOperadores.ID = string.Format("{0}{1}", "01001", e.Codigo_Digitado.PadLeft(7, '0'));
            }

            if (myOperadores.ID != string.Empty)
            {
                // When Carregar returns false, e.Chaves stays unchanged and the combo gets nothing
                // for this request. The code shown comes from the linked employee, and the
                // description is the operator's alias.
                try
                {
                    //Recuperar as informações do operador.
                    if (myOperadores.Carregar() == true)
                    {
                        //Carregar as informações na variável de retorno.
                        e.Chaves.Add(new CALTARIXPesistencia_Combo_Chaves()
                        {
                            Chave_Primaria = myOperadores.ID,
                            Codigo = myOperadores.Funcionario.Codigo,
                            Descricao = myOperadores.Apelido,
                        });
                    }
                }
                catch
                {
                    throw;
                }
            }

            myConexao.Fechar();
        }

        #endregion [ BOTÔES ]

        #endregion [ EVENTOS ]

        #region [ MÉTODOS ]

        /// <summary>
        /// Called from Load. It reapplies the table, key, filter and order columns and the
        /// active-only condition already set in InitializeComponent, then adds the key and alias
        /// columns, with captions, shown by the search dialog.
        /// </summary>
        private void Inicializar_Componentes()
        {
            //Declarar a altura, ela não pode mudar.
            this.Height = this.evranoPersistencia_Combo_Operador.Height;

            this.evranoBuscaSimples_Operador.CALTARIX_Tabela = "Techinical_Production";
            this.evranoBuscaSimples_Operador.CALTARIX_Campo_Chave = "tcpr_pkey";
            this.evranoBuscaSimples_Operador.CALTARIX_Campo_Filtrado = "tcpr_alia";
            this.evranoBuscaSimples_Operador.CALTARIX_Campo_Ordenacao = "tcpr_alia";

            //Retornar somente os operadores ativos.
            this.evranoBuscaSimples_Operador.CALTARIX_Complemento_WHERE = "tcpr_inativo = 0";

            this.evranoBuscaSimples_Operador.Adicionar_Coluna("tcpr_pkey", "Código");
            this.evranoBuscaSimples_Operador.Adicionar_Coluna("tcpr_alia", "Operador");
        }

        public void Limpar()
        {
            this.evranoPersistencia_Combo_Operador.Limpar();
        }

        /// <summary>
        /// Puts an entry directly into the combo, skipping the database lookup done by the search
        /// handler.
        /// </summary>
        public void Adicionar_Valor(string sChave_Primaria, string sCodigo, string sDescricao)
        {
            this.evranoPersistencia_Combo_Operador.Adicionar_Valor(sChave_Primaria, sCodigo, sDescricao);
        }

        #endregion [ MÉTODOS ]

        #region [ DESIGNER ]

        private System.ComponentModel.IContainer components = null;
        private CALTARIX.Winforms.Componentes.CALTARIXBuscaSimples evranoBuscaSimples_Operador;
        private CALTARIX.Winforms.Componentes.CALTARIXPersistencia_Combo evranoPersistencia_Combo_Operador;

        /// <summary>
        /// The search component lives in the container because it was built with this.components;
        /// the inner combo is disposed with the child controls by the base call.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The 399x58 designer size is reduced to the combo's height by Inicializar_Componentes and
        /// the Resize handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.evranoBuscaSimples_Operador = new CALTARIX.Winforms.Componentes.CALTARIXBuscaSimples(this.components);
            this.evranoPersistencia_Combo_Operador = new CALTARIX.Winforms.Componentes.CALTARIXPersistencia_Combo();
            this.SuspendLayout();
            // 
            // evranoBuscaSimples_Operador
            // 
            this.evranoBuscaSimples_Operador.CALTARIX_Campo_Chave = "tcpr_pkey";
            this.evranoBuscaSimples_Operador.CALTARIX_Campo_Filtrado = "tcpr_alia";
            this.evranoBuscaSimples_Operador.CALTARIX_Campo_Ordenacao = "tcpr_alia";
            this.evranoBuscaSimples_Operador.CALTARIX_Complemento_WHERE = "tcpr_inativo = 0";
            this.evranoBuscaSimples_Operador.CALTARIX_Tabela = "Techinical_Production";
            this.evranoBuscaSimples_Operador.CALTARIX_Tipo_BestFit = default(CALTARIX.Winforms.Util.eTipo_BestFit);
            this.evranoBuscaSimples_Operador.CALTARIX_Titulo_Cadastro = "Operador";
            // 
            // evranoPersistencia_Combo_Operador
            // 
            this.evranoPersistencia_Combo_Operador.Dock = System.Windows.Forms.DockStyle.Top;
            this.evranoPersistencia_Combo_Operador.Location = new System.Drawing.Point(0, 0);
            this.evranoPersistencia_Combo_Operador.Name = "evranoPersistencia_Combo_Operador";
            this.evranoPersistencia_Combo_Operador.Size = new System.Drawing.Size(399, 43);
            this.evranoPersistencia_Combo_Operador.TabIndex = 0;
            // 
            // uscFiltro_Operadores_Persistencia_Combo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.evranoPersistencia_Combo_Operador);
            this.Name = "uscFiltro_Operadores_Persistencia_Combo";
            this.Size = new System.Drawing.Size(399, 58);
            this.Load += new System.EventHandler(this.uscFiltro_Operador_Persistencia_Combo_Load);
            this.ResumeLayout(false);
        }

        #endregion [ DESIGNER ]
    }

    #endregion [ CLASSE ]
}

#endregion [ NAMESPACE ]
