/*
 * Edits one operator record. For a new record (empty ID), the Shown handler fills the collaborator
 * picker with collaborators who are not operators and are active. For an existing record, Carregar
 * must run before the form is shown: it loads all collaborators, locks the picker, fills the
 * fields and shows the inactive checkbox. Salvar validates the form and checks a permission only
 * when the inactive flag differs from its loaded value. It then reloads or creates the operator,
 * copies the fields, saves and closes with OK. The picker's Tag tells the Shown handler that
 * Carregar already ran.
 */
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;
using BriveVan._Util.Seguranca;
using System;
using System.Windows.Forms;

namespace BriveVan.Cadastros.Producao.Manutencao_Operadores.Operador {
    public partial class frmOperador : DevExpress.XtraEditors.XtraForm {
        public string ID { get; set; } = string.Empty;
        /// <summary>
        /// Inactive flag as loaded. Salvar compares the checkbox with it to detect a status change;
        /// it stays false for new records.
        /// </summary>
        private bool myInativo_Carregado = false;

        public frmOperador() {
            InitializeComponent();
            Inicializar_Componentes();

            Shown += (s, e) => {
                // Tag is null only when Carregar has not run, so an existing record's full list is
                // not replaced by the narrower one.
                if (caltarixFiltro_Funcionario_searchLookUpEdit.Tag == null) {
                    CALTARIX.ConexaoSqlClient odbc = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                    caltarixFiltro_Funcionario_searchLookUpEdit.CALTARIX_Carregar_Especial(odbc, BriveVan.Componentes.Filtros.CALTARIXFiltro_Funcionario_searchLookUpEdit.Esp.Nao_Operadores_e_Ativos);
                    odbc.Fechar();
                }
            };
        }

        private void Inicializar_Componentes() {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, Salvar, false);
            caltarixFiltro_Funcionario_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;

            caltarixValidacao.CALTARIX_Adicionar_Controle(caltarixFiltro_Funcionario_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit, "");
            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Fantasia, "");
            caltarixValidacao.CALTARIX_Executar_Validacao(false);
            // Hidden for new records and shown by Carregar, so only an existing operator can have
            // its status changed.
            layoutControlItem_Inativo.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        public void Carregar() {
            CALTARIX.ConexaoSqlClient odbc = null;
            try {
                odbc = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                caltarixFiltro_Funcionario_searchLookUpEdit.CALTARIX_Carregar_Todos(odbc);
                //Apenas para funcionar o layout travado
                caltarixFiltro_Funcionario_searchLookUpEdit.Tag = "#";
                // The collaborator of an existing operator cannot be changed; Salvar also ignores
                // the picker when ID is set.
                caltarixFiltro_Funcionario_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit.ReadOnly = true;

                BriveVan.Objetos.clsOperadores oOperadores = new BriveVan.Objetos.clsOperadores(Util.Sessao.Sessao_Atual, odbc);
                oOperadores.ID = ID;
                oOperadores.Carregar();

                caltarixFiltro_Funcionario_searchLookUpEdit.Funcionario = oOperadores.Funcionario;
                textEdit_Fantasia.Text = oOperadores.Apelido;
                textEdit_Prefixo.Text = oOperadores.Chave_Coletor;
                checkEdit_Inativo.Checked = oOperadores.Inativo;
                myInativo_Carregado = oOperadores.Inativo;
                layoutControlItem_Inativo.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

                caltarixValidacao.CALTARIX_Executar_Validacao(false);
            }
            catch (Exception ex) {
                BriveVan.Componentes.CALTARIXErro.caltarixErro processar = new Componentes.CALTARIXErro.caltarixErro();
                processar.CALTARIX_Processar_Erro(ex, this);
            }
            finally {
                if (odbc?.Estado_Conexao == System.Data.ConnectionState.Open) odbc.Fechar();
            }
        }

        public void Salvar() {
            if (!caltarixValidacao.CALTARIX_Executar_Validacao()) return;

            //Verificar se foi alterado o campo Inativo.
            bool oSituacaoAlterada = !ID.IsNullOrWhiteSpace() && !(checkEdit_Inativo.Checked == myInativo_Carregado);
            if (oSituacaoAlterada) {
                clsRestricoes oRestricao = new clsRestricoes();
                oRestricao.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, "DRTV_CADOPERADOR_SITUACAO");
                // A failed permission check stops the save before any connection is opened.
                if (!oRestricao.Validar("", ID, GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()", "", null)) return;
            }

            CALTARIX.ConexaoSqlClient odbc = null;
            try {
                odbc = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                BriveVan.Objetos.clsOperadores oOperadores = new BriveVan.Objetos.clsOperadores(Util.Sessao.Sessao_Atual, odbc);

                if (!ID.IsNullOrWhiteSpace()) {
                    oOperadores.ID = ID;
                    // The record is reloaded from the database, so only the fields assigned below
                    // change.
                    oOperadores.Carregar();
                } else {
                    oOperadores.Funcionario = caltarixFiltro_Funcionario_searchLookUpEdit.Funcionario;
                }

                if (oSituacaoAlterada) {
                    //Não permitir reativar o operador se o colaborador esta inativo.
                    if (!checkEdit_Inativo.Checked && oOperadores.Funcionario != null && oOperadores.Funcionario.Inativo) {
                        Util.Mensagem.Exibir_Aviso("O colaborador vinculado a este operador está INATIVO.\n\nReative o colaborador antes de reativar o operador.");
                        return;
                    }
                    oOperadores.Inativo = checkEdit_Inativo.Checked;
                }

                oOperadores.Apelido = textEdit_Fantasia.Text.Trim();
                // The prefix is stored trimmed and uppercased, whatever the read-only box shows.
                oOperadores.Chave_Coletor = textEdit_Prefixo.Text.Trim().ToUpperInvariant();
                oOperadores.Salvar();

                // A new record receives its ID from Salvar; the caller can read it once the dialog
                // returns OK.
                ID = oOperadores.ID;
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex) {
                Util.Erros.Processar_Erro(ex, (Control)null);
            }
            finally {
                if (odbc?.Estado_Conexao == System.Data.ConnectionState.Open) odbc.Fechar();
            }
        }
    }
}
