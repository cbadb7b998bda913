/*
 * Edits one freight-by-region record. Load wires the event handlers, sets up validation, opens the
 * connection, fills the state and city lists and then loads the record when an ID was given.
 * Picking a state reloads the cities for that state, and picking a city sets the state to that
 * city's state. Saving validates the form, copies the fields into a new clsFrete_Regiao, calls its
 * Salvar and closes the form with OK.
 */
using CALTARIX;
using CALTARIX.Winforms;
using System;
using System.Windows.Forms;
using BriveVan.Objetos;
using BriveVan.Negocios;
using DevExpress.XtraEditors;

namespace BriveVan.Cadastros.Transportadora
{
    public partial class frmFrete_Regiao : DevExpress.XtraEditors.XtraForm
    {
        #region --- ATRIBUTOS
        /// <summary>
        /// Created in Load. The city list reload in Carregar_Combos and UscFiltro_UF_Mudou_UF uses
        /// it.
        /// </summary>
        CALTARIX.ConexaoSqlClient objConexao;

        BriveVan.Objetos.clsFrete_Regiao objFrete_regiao;

        /// <summary>
        /// An empty or blank value makes Carregar skip loading, and Salvar then sends this empty
        /// ID.
        /// </summary>
        string myID = string.Empty;

        #endregion

        #region --- INICIALIZE E DISPOSED
        public frmFrete_Regiao()
        {
            InitializeComponent();
        }
        #endregion

        #region -- PROPRIEDADES                
        /// <summary>
        /// Write-only. It must be set before the form loads, because Load reads it through
        /// Carregar.
        /// </summary>
        public string ID
        {
            set
            {
                myID = value;
            }
        }
        #endregion

        #region --- EVENTO FORM
        private void frmFrete_Regiao_Load(object sender, EventArgs e)
        {
            uscFiltro_UF.Mudou_UF += UscFiltro_UF_Mudou_UF;
            uscFiltro_Cidade.Mudou_Cidade += UscFiltro_Cidade_Mudou_Cidade;
            simpleButton_Salvar.Click += SimpleButton_Salvar_Click;
            simpleButton_Fechar.Click += SimpleButton_Fechar_Click;

            evranoCadastro_Validacao.Setar_Form_Controlado(this);
            evranoCadastro_Validacao.Executar_Validar_Cadastro(false);

            // Salvar reads uscFiltro_UF.UF.Sigla with no null check, so a real state has to be
            // selected.
            uscFiltro_UF.Permitir_Opcao_Todos = false;
            uscFiltro_Cidade.Permitir_Opcao_Todos = false;
                              
            // Must be assigned before Carregar_Combos, because the city list is loaded with this
            // connection.
            objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);           
 
            Carregar_Combos();
            Carregar();
        }
        private void SimpleButton_Fechar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// If Salvar throws, the exception leaves before DialogResult is set, so the form stays
        /// open.
        /// </summary>
        private void SimpleButton_Salvar_Click(object sender, EventArgs e)
        {
            if (evranoCadastro_Validacao.Executar_Validar_Cadastro())
            {
                Salvar();
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void UscFiltro_Cidade_Mudou_Cidade(object sender, EventArgs e)
        {
            // The null-conditional means a cleared city also sets the state to null.
            uscFiltro_UF.UF = uscFiltro_Cidade.Cidade?.UF;
        }
        private void UscFiltro_UF_Mudou_UF(object sender, EventArgs e)
        {
            // Reloads the city list, filtered by the state now selected.
            uscFiltro_Cidade.Carregar_Todos(objConexao, uscFiltro_UF.UF);
        }
        #endregion

        #region --- METODOS PRIVADOS        
        private void Carregar_Combos()
        {
            uscFiltro_UF.Carregar();
            uscFiltro_Cidade.Carregar_Todos(objConexao, uscFiltro_UF.UF);
        }
        private void Salvar()
        {
            // A new object is built on every save, and the ID assigned next decides which record
            // is written.
            objFrete_regiao = new clsFrete_Regiao(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao);

            objFrete_regiao.ID = myID;
            objFrete_regiao.Nome = textEdit_Nome.Text;

            objFrete_regiao.UF = uscFiltro_UF.UF.Sigla;

            // The city is optional. When none is chosen, Cidade keeps the object's default value.
            if (uscFiltro_Cidade.Cidade != null)
                objFrete_regiao.Cidade = uscFiltro_Cidade.Cidade;

            objFrete_regiao.Percentual = evranoTextEditNumero_Percetual.Valor;
            objFrete_regiao.Valor_Minimo = evranoTextEditNumero_Valor_Minimo.Valor;

            objFrete_regiao.Transportadora = uscFiltro_Transportadora_Persistencia_Simples.Transportadora;
            objFrete_regiao.Transportadora_Redespacho = uscFiltro_Transportadora_Redespacho_Persistencia_Simples.Transportadora;

            objFrete_regiao.Salvar();
        }
        private void Carregar()
        {
            if (!string.IsNullOrWhiteSpace(myID))
            {
                var objFrete_Regiao_Local = new clsFrete_Regiao(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao)
                {
                    ID = myID
                };

                if (objFrete_Regiao_Local.Carregar())
                {
                    uscFiltro_Cidade.Cidade = objFrete_Regiao_Local.Cidade;

                    // Only a record with no city rebuilds the state here, as a new clsUF that
                    // holds just the stored Sigla. A record with a city has its state set only
                    // through the city.
                    if(objFrete_Regiao_Local.Cidade == null)
                    {
                        uscFiltro_UF.UF = new clsUF(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao) { Sigla = objFrete_Regiao_Local.UF };
                    }

                    evranoTextEditNumero_Percetual.Valor = objFrete_Regiao_Local.Percentual;
                    evranoTextEditNumero_Valor_Minimo.Valor = objFrete_Regiao_Local.Valor_Minimo;
                    uscFiltro_Transportadora_Persistencia_Simples.Transportadora = objFrete_Regiao_Local.Transportadora;
                    uscFiltro_Transportadora_Redespacho_Persistencia_Simples.Transportadora = objFrete_Regiao_Local.Transportadora_Redespacho;
                    textEdit_Nome.Text = objFrete_Regiao_Local.Nome;
                }
            }

        }
        #endregion
    }
}
