/*
 * Lets the user pick a carrier from the Carrier table through a code-and-description field and
 * exposes the result as a clsTransportadora. When the field raises Procurar, the handler resolves
 * an ID either from a search dialog (F3) or from the typed code (ENTER). It then loads that
 * carrier on its own connection and writes key, code and alias back into the event args. The
 * Transportadora property builds its object from the field's key, code and description, and its
 * setter pushes values back into the field.
 */
namespace BriveVan.Consultas.Filtros
{
	public class uscFiltro_Transportadora_Persistencia_Simples : System.Windows.Forms.UserControl
	{
		private CALTARIX.Winforms.Componentes.CALTARIXPersistencia_Simples evranoPesistencia_Simples_Transportadora;
		private CALTARIX.Winforms.Componentes.CALTARIXBuscaSimples evranoBuscaSimples_Transportadora;

		public CALTARIX.Winforms.Componentes.CALTARIXPersistencia_Simples Controle_Persistencia_Simples
		{
			get { return evranoPesistencia_Simples_Transportadora; }
		}

		[System.ComponentModel.Browsable(false)]
		public BriveVan.Objetos.clsTransportadora Transportadora
		{
			get
			{
				//--> Retorna se não foi carregada ainda uma transportadora
				if (evranoPesistencia_Simples_Transportadora.CALTARIX_Chave_Primaria == string.Empty)
				{
					return null;
				}
				else
				{
					// In the designer no session-bound object is built.
					if (!this.DesignMode)
					{
						BriveVan.Objetos.clsTransportadora objTransportadora = new BriveVan.Objetos.clsTransportadora(Util.Sessao.Sessao_Atual);
						objTransportadora.ID = evranoPesistencia_Simples_Transportadora.CALTARIX_Chave_Primaria;
						objTransportadora.Codigo = evranoPesistencia_Simples_Transportadora.CALTARIX_Codigo;
						objTransportadora.Fantasia = evranoPesistencia_Simples_Transportadora.CALTARIX_Descricao;

						return objTransportadora;
					}
					else
					{
						return null;
					}
				}
			}

			set
			{
				// Null loads empty code, description and key; a carrier loads code, alias and ID,
				// in that argument order.
				if (value == null)
					evranoPesistencia_Simples_Transportadora.Carregar(string.Empty, string.Empty, string.Empty);
				else
					evranoPesistencia_Simples_Transportadora.Carregar(value.Codigo, value.Fantasia, value.ID);
			}
		}

		public bool Carregado
		{
			get { return evranoPesistencia_Simples_Transportadora.CALTARIX_Carregado; }
		}

		private System.ComponentModel.IContainer components = default(System.ComponentModel.IContainer);

		public uscFiltro_Transportadora_Persistencia_Simples()
		{
			//Esta chamada é necessária para o designer.
			InitializeComponent();
		}

		private void uscFiltro_Transportadora_Persistencia_Simples_Load(System.Object sender, System.EventArgs e)
		{
			// Subscribed at Load, so searches are only answered once the control has loaded.
			evranoPesistencia_Simples_Transportadora.Procurar += evranoPesistencia_Simples_Transportadora_Procurar;

			Inicializar_Componentes();
		}

		private void evranoPesistencia_Simples_Transportadora_Procurar(System.Object sender, CALTARIX.Winforms.Componentes.CALTARIXPesistencia_Simples_ProcurarEventArgs e)
		{
			// Each search opens its own connection from the logon string and gives the carrier
			// object a null session; the connection is closed at the end of the handler.
			CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
			BriveVan.Objetos.clsTransportadora objTransportadora = new BriveVan.Objetos.clsTransportadora((BriveVan.Objetos.clsSessao)null, objConexao);

            if (e.Origem_Solicitacao == CALTARIX.Winforms.Componentes.CALTARIXPesistencia_Simples_ProcurarEventArgs.eOrigem_Solicitacao.Origem_Tecla_F3)
            {
                if (evranoBuscaSimples_Transportadora.Buscar(objConexao))
                {
                    // Only the first located key is used.
                    objTransportadora.ID = evranoBuscaSimples_Transportadora.CALTARIX_Chaves_Localizadas[0];
                }
            }
            else if (e.Origem_Solicitacao == CALTARIX.Winforms.Componentes.CALTARIXPesistencia_Simples_ProcurarEventArgs.eOrigem_Solicitacao.Origem_Tecla_ENTER)
            {
                // The typed code is prefixed with "01" to form the key, e.g. code "0042" gives ID
                // "010042".
                objTransportadora.ID = "01" + e.Codigo;
            }

            // Nothing is loaded when the ID is empty, so the args stay unchanged.
            if (objTransportadora.ID != string.Empty)
			{
				try
				{
					// The args are filled only when Carregar returns true.
					if (objTransportadora.Carregar())
					{
						e.Chave_Primaria = objTransportadora.ID;
						e.Codigo = objTransportadora.Codigo;
						e.Descricao = objTransportadora.Fantasia;
					}
				}
				catch
				{
					throw;
				}
			}

			objConexao.Fechar();
		}

		private void Inicializar_Componentes()
		{
			// Overrides the designer's true value for Auto_Tab.
			evranoPesistencia_Simples_Transportadora.CALTARIX_Auto_Tab = false;

			// Columns shown in the F3 search grid; the dialog searches the Carrier table, filters
			// and sorts on carr_desc and returns carr_pkey, as set in InitializeComponent.
			evranoBuscaSimples_Transportadora.Adicionar_Coluna("carr_code", "Código");
			evranoBuscaSimples_Transportadora.Adicionar_Coluna("carr_alia", "Fantasia");
		}

		public void Limpar()
		{
			evranoPesistencia_Simples_Transportadora.CALTARIX_Limpar();
		}

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        [System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.evranoPesistencia_Simples_Transportadora = new CALTARIX.Winforms.Componentes.CALTARIXPersistencia_Simples();
            this.evranoBuscaSimples_Transportadora = new CALTARIX.Winforms.Componentes.CALTARIXBuscaSimples(this.components);
            this.SuspendLayout();
            // 
            // evranoPesistencia_Simples_Transportadora
            // 
            this.evranoPesistencia_Simples_Transportadora.CALTARIX_Auto_Tab = true;
            this.evranoPesistencia_Simples_Transportadora.CALTARIX_Chave_Primaria = "";
            this.evranoPesistencia_Simples_Transportadora.CALTARIX_Codigo = "";
            this.evranoPesistencia_Simples_Transportadora.CALTARIX_Codigo_MaxLength = 4;
            this.evranoPesistencia_Simples_Transportadora.CALTARIX_Codigo_Size = 7;
            this.evranoPesistencia_Simples_Transportadora.CALTARIX_Completar_Zeros = true;
            this.evranoPesistencia_Simples_Transportadora.CALTARIX_Descricao = "";
            this.evranoPesistencia_Simples_Transportadora.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evranoPesistencia_Simples_Transportadora.Location = new System.Drawing.Point(0, 0);
            this.evranoPesistencia_Simples_Transportadora.Name = "evranoPesistencia_Simples_Transportadora";
            this.evranoPesistencia_Simples_Transportadora.CALTARIX_ReadOnly = false;
            this.evranoPesistencia_Simples_Transportadora.Size = new System.Drawing.Size(558, 20);
            this.evranoPesistencia_Simples_Transportadora.TabIndex = 0;
            // 
            // evranoBuscaSimples_Transportadora
            // 
            this.evranoBuscaSimples_Transportadora.CALTARIX_Campo_Chave = "carr_pkey";
            this.evranoBuscaSimples_Transportadora.CALTARIX_Campo_Filtrado = "carr_desc";
            this.evranoBuscaSimples_Transportadora.CALTARIX_Campo_Ordenacao = "carr_desc";
            this.evranoBuscaSimples_Transportadora.CALTARIX_Complemento_WHERE = "";
            this.evranoBuscaSimples_Transportadora.CALTARIX_Tabela = "Carrier";
            this.evranoBuscaSimples_Transportadora.CALTARIX_Tipo_BestFit = CALTARIX.Winforms.Util.eTipo_BestFit.BestFit_Primeiro_Campo;
            this.evranoBuscaSimples_Transportadora.CALTARIX_Titulo_Cadastro = "Transportadora";
            // 
            // uscFiltro_Transportadora_Persistencia_Simples
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.evranoPesistencia_Simples_Transportadora);
            this.Name = "uscFiltro_Transportadora_Persistencia_Simples";
            this.Size = new System.Drawing.Size(558, 20);
            this.Load += new System.EventHandler(this.uscFiltro_Transportadora_Persistencia_Simples_Load);
            this.ResumeLayout(false);

        }
	}
}
