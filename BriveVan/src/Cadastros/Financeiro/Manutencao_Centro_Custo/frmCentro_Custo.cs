/*
 * Edits one cost center in a dialog. Novo prepares the form for a new child of a given parent, or
 * Carregar fills it from the database for editing, and the save action then runs Salvar. The ID
 * property doubles as the mode flag: empty means insert and non-empty means update. Each database
 * step opens its own ConexaoSqlClient and closes it in finally only if it is still open. Novo and
 * Carregar return false after a message has already been shown, so the caller only needs to check
 * the result.
 */
using Erros = BriveVan.Util.Erros;
using System;
using System.Data;
using System.Windows.Forms;

using static BriveVan.Util;

using DevExpress.XtraEditors;

using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

using BriveVan.Objetos;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Cadastros.Financeiro.Manutencao_Centro_Custo
{
    public partial class frmCentro_Custo : XtraForm
    {
        /// <summary>
        /// Empty until Carregar succeeds or an insert completes. Salvar branches on it, and the
        /// caller can read the new key after an insert.
        /// </summary>
        public string ID { get; private set; } = string.Empty;

        // Rótulo exibido para o centro de custo raiz (sem centro superior).
        private const string cntSem_Superior = "<TOPO, SEM CENTRO SUPERIOR>";

        /// <summary>
        /// Parent key given to Novo and passed to Inserir. Null is stored as empty, which the code
        /// treats as a top-level center. Only Novo sets it, so an edit never uses it.
        /// </summary>
        private string myCentro_Superior_ID = string.Empty;

        // Valor de "Inativo" carregado do banco - define se a mudança exige confirmação.
        private bool myInativo_Original;

        public frmCentro_Custo()
        {
            InitializeComponent();

            // Hands Salvar to the form's eTP_Conf.Salvar setup, so saving always runs through
            // Salvar and its validation.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, Salvar, false);

            // Nome is the only control registered with the validator here, so it is the field
            // whose check gates Salvar.
            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Nome, "");

            // Focus is set on Shown rather than in the constructor because the control is not yet
            // visible while the constructor runs.
            this.Shown += (s, e) => textEdit_Nome.Focus();
        }

        /// <summary>
        /// With a blank parent it returns true without touching the database. Otherwise it loads
        /// the parent only to show its description, and returns false if the parent is gone or
        /// loading throws.
        /// </summary>
        public bool Novo(string sCentro_Superior_ID)
        {
            ID = string.Empty;
            myCentro_Superior_ID = sCentro_Superior_ID ?? string.Empty;

            this.Text = "Centro de Custo - Novo";
            textEdit_Codigo.Text = "<NOVO>";
            textEdit_Classificacao.Text = "<GERADA AO SALVAR>";
            checkEdit_Inativo.Checked = false;

            // Um centro recém-criado nunca é inativo; o campo só existe na edição.
            checkEdit_Inativo.Enabled = false;

            if (string.IsNullOrWhiteSpace(myCentro_Superior_ID))
            {
                textEdit_Superior.Text = cntSem_Superior;
                return true;
            }

            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(Logon.String_Conexao);

                clsCentro_Custo_Receita objSuperior = new clsCentro_Custo_Receita(Sessao.Sessao_Atual, objConexao);
                objSuperior.ID = myCentro_Superior_ID;

                if (!objSuperior.Carregar())
                {
                    Mensagem.Exibir_Aviso("O centro superior não existe mais no cadastro. Para resolver, atualize a lista de centros de custo e inclua de novo.");
                    return false;
                }

                textEdit_Superior.Text = Descricao(objSuperior);
                return true;
            }
            catch (Exception objErro)
            {
                Erros.Processar_Erro(objErro);
                return false;
            }
            finally
            {
                // A failing constructor leaves objConexao null, hence the null check before
                // closing.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// ID is assigned only after the record loads, so a missing record or an exception leaves
        /// ID as it was.
        /// </summary>
        public bool Carregar(string sID)
        {
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(Logon.String_Conexao);

                clsCentro_Custo_Receita objCentro = new clsCentro_Custo_Receita(Sessao.Sessao_Atual, objConexao);
                objCentro.ID = sID;

                if (!objCentro.Carregar())
                {
                    Mensagem.Exibir_Aviso("O centro de custo não existe mais no cadastro. Para resolver, atualize a lista de centros de custo.");
                    return false;
                }

                ID = objCentro.ID;

                this.Text = "Centro de Custo - Alterar";
                textEdit_Codigo.Text = objCentro.Codigo;
                textEdit_Classificacao.Text = objCentro.Classificacao.IsNullOrWhiteSpace() ? "<SEM CLASSIFICAÇÃO>" : objCentro.Classificacao;
                textEdit_Nome.Text = objCentro.Nome;
                textEdit_Codigo_Resumido.Text = objCentro.Codigo_Resumido;
                checkEdit_Inativo.Checked = objCentro.Inativo;
                // Kept so that Salvar asks for confirmation only when Inativo changes from false
                // to true, not when an already inactive center is saved again.
                myInativo_Original = objCentro.Inativo;

                clsCentro_Custo_Receita objSuperior = objCentro.Centro_Superior;
                textEdit_Superior.Text = objSuperior == null ? cntSem_Superior : Descricao(objSuperior);

                caltarixValidacao.CALTARIX_Executar_Validacao(false);

                return true;
            }
            catch (Exception objErro)
            {
                Erros.Processar_Erro(objErro);
                return false;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// For example, Classificacao "1.02" and Nome "Frota" give "1.02 - Frota". A blank
        /// classification gives just the name.
        /// </summary>
        private static string Descricao(clsCentro_Custo_Receita objCentro)
        {
            if (!objCentro.Classificacao.IsNullOrWhiteSpace())
            {
                return objCentro.Classificacao + " - " + objCentro.Nome;
            }

            return objCentro.Nome;
        }

        private void Salvar()
        {
            if (!caltarixValidacao.CALTARIX_Executar_Validacao())
            {
                return;
            }

            // Confirmar a inativação só na edição, antes de abrir conexão e iniciar o trabalho.
            if (!ID.IsNullOrWhiteSpace() && !myInativo_Original && checkEdit_Inativo.Checked)
            {
                if (Mensagem.Exibir_Pergunta_Sim_Nao("Inativar este centro inativa também todos os centros abaixo dele, e eles deixam de aparecer para escolha nos lançamentos. Confirma?") == DialogResult.No)
                {
                    return;
                }
            }

            // Stays 0 on insert. On update it takes Atualizar's return value, which the message
            // below reports as descendant centers inactivated along with this one.
            int iQtdInativados = 0;
            ConexaoSqlClient objConexao = null;
            // The exception is kept rather than handled inside catch, so Trabalho.Descansar and
            // the connection close run before any error message appears.
            Exception objErro = null;

            try
            {
                // Paired with Trabalho.Descansar in finally, so it is undone even when saving
                // throws.
                Trabalho.Iniciar();

                objConexao = new ConexaoSqlClient(Logon.String_Conexao);

                clsCentro_Custo_Receita objCentro = new clsCentro_Custo_Receita(Sessao.Sessao_Atual, objConexao);
                // The event origin is the form's full type name plus ".Salvar()".
                clsCALTARIX_Evento_Params_Simples objParams_Eventos = new clsCALTARIX_Evento_Params_Simples(this.GetType().FullName + ".Salvar()", string.Empty);

                if (ID.IsNullOrWhiteSpace())
                {
                    objCentro.Nome = textEdit_Nome.Text;
                    objCentro.Codigo_Resumido = textEdit_Codigo_Resumido.Text;

                    objCentro.Inserir(myCentro_Superior_ID, objParams_Eventos);
                    // Setting ID here means a later Salvar on this form updates the record instead
                    // of inserting it again.
                    ID = objCentro.ID;
                }
                else
                {
                    // Só alteração de descrição, código resumido e "Inativo". Classificação
                    // e superior não são alterados aqui; os campos ficam somente leitura na tela.
                    objCentro.ID = ID;

                    // Reloads the stored record so the update starts from current values and
                    // overwrites only Nome, Codigo_Resumido and Inativo. A deleted record raises
                    // an informative exception that is shown through Erros.Processar_Erro.
                    if (!objCentro.Carregar())
                    {
                        throw new MensagemInformativa_Exception("O centro de custo não existe mais no cadastro. Para resolver, feche esta tela e atualize a lista de centros de custo.");
                    }

                    objCentro.Nome = textEdit_Nome.Text;
                    objCentro.Codigo_Resumido = textEdit_Codigo_Resumido.Text;
                    objCentro.Inativo = checkEdit_Inativo.Checked;

                    iQtdInativados = objCentro.Atualizar(objParams_Eventos);
                }
            }
            catch (Exception obj)
            {
                objErro = obj;
            }
            finally
            {
                Trabalho.Descansar();

                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }

            if (objErro != null)
            {
                Erros.Processar_Erro(objErro);
                return;
            }

            // For example, 3 yields "3 centros abaixo deste também foram inativados.", while
            // exactly 1 uses the singular text.
            if (iQtdInativados > 0)
            {
                Mensagem.Exibir_Informacao(iQtdInativados == 1
                    ? "1 centro abaixo deste também foi inativado."
                    : iQtdInativados + " centros abaixo deste também foram inativados.");
            }

            // Reached only when no error was captured. On failure Salvar returns earlier and
            // leaves the form open with its values.
            DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
