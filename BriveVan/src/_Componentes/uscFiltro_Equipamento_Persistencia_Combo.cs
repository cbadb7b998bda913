/*
 * Keeps a list of chosen equipment in an inner persistence combo and gives the host form that
 * list, its count and a quoted SQL IN fragment. The Load handler subscribes to the combo's search
 * request, fixes this control's height to the combo's and configures the simple-search component
 * over the equipment table. A search request builds a key in one of two ways: it opens the search
 * dialog (F3) or pads the typed code (ENTER). The handler then loads that equipment through a new
 * connection and, if it is found, adds its key, code and name to the event's key list.
 */
#region [ DECLARAÇÕES ]

using System;
using System.Windows.Forms;

#endregion [ DECLARAÇÕES ]

#region [ NAMESPACE ]

namespace BriveVan._Componentes
{
    #region [ CLASSE ]

    public class uscFiltro_Equipamento_Persistencia_Combo : UserControl
    {
        /// <summary>
        /// Retorna o componente interno ao usuário. Necessário para chamar alguns métodos. Necessário também para acessar propriedades como CALTARIX_Aviso_Obrigatorio.
        /// </summary>
        public CALTARIX.Winforms.Componentes.CALTARIXPersistencia_Combo Controle_Persistencia_Combo
        {
            get
            {
                return this.evranoPersistencia_Combo_Equipamento;
            }
        }

        //Retorna os equipamentos presentes no array.
        [System.ComponentModel.Browsable(false)]
        public System.Collections.Generic.List<string> Equipamentos
        {
            get
            {
                return evranoPersistencia_Combo_Equipamento.CALTARIX_Chaves;
            }
        }

        //Retorna os equipamentos no padrão de SQL IN.
        [System.ComponentModel.Browsable(false)]
        public string Equipamento_SQL_IN
        {
            get
            {
                // An empty selection gives an empty string, not a fragment, so a caller must check
                // for it before wrapping the value in IN (...).
                if (evranoPersistencia_Combo_Equipamento.CALTARIX_Chaves.Count == 0) return string.Empty;

                string tRetorno = string.Empty;

                for (int i = 0; i < evranoPersistencia_Combo_Equipamento.CALTARIX_Chaves.Count; i++)
                {
                    // Each key is put in single quotes, and any quote inside it is doubled; for
                    // keys A1 and O'B the loop builds 'A1','O''B'.
                    tRetorno += "'" + evranoPersistencia_Combo_Equipamento.CALTARIX_Chaves[i].ToString().Replace("'", "''") + "'";

                    //caso não seja do último, adicionar vírgula.
                    if (i < evranoPersistencia_Combo_Equipamento.CALTARIX_Chaves.Count - 1)
                    {
                        tRetorno += ",";
                    }
                }

                return tRetorno;
            }
        }

        //Retorna a quantidade de equipamentos vinculados.
        [System.ComponentModel.Browsable(false)]
        public int Count
        {
            get
            {
                return this.evranoPersistencia_Combo_Equipamento.CALTARIX_Count;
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
        public uscFiltro_Equipamento_Persistencia_Combo()
        {
            this.InitializeComponent();
        }

        #endregion [ CONSTRUTOR ]

        #region [ EVENTOS ]

        #region [ FORM OU CONTROLE ]

        private void uscFiltro_Equipamento_Persistencia_Combo_Load(object sender, EventArgs e)
        {
            // The handlers are attached in Load, not in the constructor, so search requests and
            // resizes are handled only after the control has loaded.
            this.evranoPersistencia_Combo_Equipamento.CALTARIX_Procurar += new EventHandler<CALTARIXPesistencia_Combo_ProcurarEventArgs>(EvranoPersistencia_Combo_Equipamento_Procurar);
            this.Resize += new EventHandler(uscFiltro_Equipamento_Persistencia_Combo_Resize);

            this.Inicializar_Componentes();
        }

        #endregion [ FORM OU CONTROLE ]

        #region [ BOTÔES ]

        private void uscFiltro_Equipamento_Persistencia_Combo_Resize(object sender, EventArgs e)
        {
            // Any resize puts the height back to the inner combo's height, so the control keeps
            // that height.
            this.Height = this.evranoPersistencia_Combo_Equipamento.Height;
        }

        private void EvranoPersistencia_Combo_Equipamento_Procurar(object sender, CALTARIXPesistencia_Combo_ProcurarEventArgs e)
        {
            // Each search opens its own connection from the logon connection string and closes it
            // at the end of the handler.
            CALTARIX.ConexaoSqlClient myConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            Objetos.clsEquipamento myEquipamentos = new Objetos.clsEquipamento(null, myConexao);

            // Solicitação de lupa.
            if (e.Origem_Solicitacao == CALTARIXPesistencia_Combo_ProcurarEventArgs.eOrigem_Solicitacao.Origem_Tecla_F3)
            {
                // F3 opens the search dialog, and only the first located key is used; if Buscar
                // returns false, no ID is assigned here.
                if (evranoBuscaSimples_Equipamento.Buscar(myConexao) == true)
                {
                    myEquipamentos.ID = evranoBuscaSimples_Equipamento.CALTARIX_Chaves_Localizadas[0];
                }
            }
            else if (e.Origem_Solicitacao == CALTARIXPesistencia_Combo_ProcurarEventArgs.eOrigem_Solicitacao.Origem_Tecla_ENTER)
            {
                // ENTER builds the key from the fixed prefix and the typed code, left-padded with
                // zeros to four characters; typing 25 gives 010025. A code longer than four
                // characters is kept whole, because PadLeft never truncates.
                myEquipamentos.ID = string.Format("{0}{1}", "01", e.Codigo_Digitado.PadLeft(4, '0'));
            }

            if (myEquipamentos.ID != string.Empty)
            {
                // If Carregar returns false, nothing is added to e.Chaves, and the combo gets no
                // entry for this request.
                try
                {
                    //Recuperar as informações do equipamento.
                    if (myEquipamentos.Carregar() == true)
                    {
                        //Carregar as informações na variável de retorno.
                        e.Chaves.Add(new CALTARIXPesistencia_Combo_Chaves()
                        {
                            Chave_Primaria = myEquipamentos.ID,
                            Codigo = myEquipamentos.Codigo,
                            Descricao = myEquipamentos.Nome,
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
        /// Runs from Load. It sets the same table, key, filter, order and active-only condition
        /// that InitializeComponent sets, then adds the key and description columns, with captions,
        /// for the search dialog.
        /// </summary>
        private void Inicializar_Componentes()
        {
            //Declarar a altura, ela não pode mudar.
            this.Height = this.evranoPersistencia_Combo_Equipamento.Height;

            this.evranoBuscaSimples_Equipamento.CALTARIX_Tabela = "Our_Equipments";
            this.evranoBuscaSimples_Equipamento.CALTARIX_Campo_Chave = "ouqu_pkey";
            this.evranoBuscaSimples_Equipamento.CALTARIX_Campo_Filtrado = "ouqu_desc";
            this.evranoBuscaSimples_Equipamento.CALTARIX_Campo_Ordenacao = "ouqu_desc";

            //Retornar somente os equipamentos ativos.
            this.evranoBuscaSimples_Equipamento.CALTARIX_Complemento_WHERE = "ouqu_inativo = 0";

            this.evranoBuscaSimples_Equipamento.Adicionar_Coluna("ouqu_pkey", "Código");
            this.evranoBuscaSimples_Equipamento.Adicionar_Coluna("ouqu_desc", "Equipamento");
        }

        public void Limpar()
        {
            this.evranoPersistencia_Combo_Equipamento.Limpar();
        }

        /// <summary>
        /// Adds an entry straight to the combo, without the database lookup that the search handler
        /// does.
        /// </summary>
        public void Adicionar_Valor(string sChave_Primaria, string sCodigo, string sDescricao)
        {
            this.evranoPersistencia_Combo_Equipamento.Adicionar_Valor(sChave_Primaria, sCodigo, sDescricao);
        }

        #endregion [ MÉTODOS ]

        #region [ DESIGNER ]

        private System.ComponentModel.IContainer components = null;
        private CALTARIX.Winforms.Componentes.CALTARIXBuscaSimples evranoBuscaSimples_Equipamento;
        private CALTARIX.Winforms.Componentes.CALTARIXPersistencia_Combo evranoPersistencia_Combo_Equipamento;

        /// <summary>
        /// The container holds the search component because it was created with this.components;
        /// the inner combo is a child control and is disposed by the base call.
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
        /// The designer size of 399x58 is cut to the combo's height by Inicializar_Componentes and
        /// the Resize handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.evranoBuscaSimples_Equipamento = new CALTARIX.Winforms.Componentes.CALTARIXBuscaSimples(this.components);
            this.evranoPersistencia_Combo_Equipamento = new CALTARIX.Winforms.Componentes.CALTARIXPersistencia_Combo();
            this.SuspendLayout();
            // 
            // evranoBuscaSimples_Equipamento
            // 
            this.evranoBuscaSimples_Equipamento.CALTARIX_Campo_Chave = "ouqu_pkey";
            this.evranoBuscaSimples_Equipamento.CALTARIX_Campo_Filtrado = "ouqu_desc";
            this.evranoBuscaSimples_Equipamento.CALTARIX_Campo_Ordenacao = "ouqu_desc";
            this.evranoBuscaSimples_Equipamento.CALTARIX_Complemento_WHERE = "ouqu_inativo = 0";
            this.evranoBuscaSimples_Equipamento.CALTARIX_Tabela = "Our_Equipments";
            this.evranoBuscaSimples_Equipamento.CALTARIX_Tipo_BestFit = default(CALTARIX.Winforms.Util.eTipo_BestFit);
            this.evranoBuscaSimples_Equipamento.CALTARIX_Titulo_Cadastro = "Equipamento";
            // 
            // evranoPersistencia_Combo_Equipamento
            // 
            this.evranoPersistencia_Combo_Equipamento.Dock = System.Windows.Forms.DockStyle.Top;
            this.evranoPersistencia_Combo_Equipamento.Location = new System.Drawing.Point(0, 0);
            this.evranoPersistencia_Combo_Equipamento.Name = "evranoPersistencia_Combo_Equipamento";
            this.evranoPersistencia_Combo_Equipamento.Size = new System.Drawing.Size(399, 43);
            this.evranoPersistencia_Combo_Equipamento.TabIndex = 0;
            // 
            // uscFiltro_Equipamento_Persistencia_Combo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.evranoPersistencia_Combo_Equipamento);
            this.Name = "uscFiltro_Equipamento_Persistencia_Combo";
            this.Size = new System.Drawing.Size(399, 58);
            this.Load += new System.EventHandler(this.uscFiltro_Equipamento_Persistencia_Combo_Load);
            this.ResumeLayout(false);
        }

        #endregion [ DESIGNER ]
    }

    #endregion [ CLASSE ]
}

#endregion [ NAMESPACE ]
