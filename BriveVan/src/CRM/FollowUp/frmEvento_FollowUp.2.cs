/*
 * Hosts the follow-up event editor control and drives its load, save and archive work against the
 * database. Novo prepares a fresh event, optionally seeded with suggested participants, while
 * Carregar reloads an existing event by key and decides whether the confirmation button stays
 * usable. Salvar sends archive-only events to Arquivar; otherwise it validates the edited values
 * and hands a fresh connection to _Salvar, which copies every field onto a new event object, saves
 * it, then adds participants and a reminder. Every database step opens its own connection and
 * closes it in a finally block, and only a successful save or archive sets DialogResult.OK and
 * closes the form.
 */
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Importacao.Plan;
using BriveVan.Componentes;
using BriveVan.Objetos;
using BriveVan.Tabelas;
using DevExpress.Utils;
using DevExpress.XtraBars;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;
using CALTARIX.Exceptions.Std;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.CRM.FollowUp
{
    public partial class frmEvento_FollowUp : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Holds the edited event, its participants and reminder choices; every method below reads
        /// or writes through it, so it must exist before any of them run.
        /// </summary>
        uscEvento_FollowUp myUscEvento_FollowUp;

        /// <summary>
        /// Reads through to the control's Evento property on each access, so callers see whatever
        /// the control holds at that moment.
        /// </summary>
        public BriveVan.Objetos.clsEvento_FollowUp Evento_FollowUp { get { return myUscEvento_FollowUp.Evento; } }
        /// <summary>
        /// Only Novo reads this, and only when it is not null, so set it before calling Novo.
        /// </summary>
        public List<BriveVan.Objetos.clsEvento_FollowUp.EventoParticipantes> Participantes_Sugeridos { get; set; }

        public frmEvento_FollowUp()
        {
            InitializeComponent();

            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // Passes Salvar as a method group, so the form's button handling runs the save path
            // below.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Formulario_PKey, Salvar, false);

            this.CALTARIX_Ajustar_Icone((DevExpress.Utils.Svg.SvgImage)CALTARIX.Resources.Packs._209966_Chat_And_Text_SVG._209966_chat_22);

            myUscEvento_FollowUp = new uscEvento_FollowUp
            {
                Dock = DockStyle.Fill,
            };

            // Runs after InitializeComponent, because the host panel xtraUserControl_Evento is
            // created there.
            this.xtraUserControl_Evento.Controls.Add(myUscEvento_FollowUp);
        }

        public void Novo()
        {
            // The control is loaded first and the participant list is replaced afterwards, so the
            // suggested participants are not overwritten by Carregar; when none are set, the
            // control keeps the list Carregar left.
            myUscEvento_FollowUp.Carregar();
            if (Participantes_Sugeridos != null)
                myUscEvento_FollowUp.Participantes = Participantes_Sugeridos;

            myUscEvento_FollowUp.Novo();
        }

        /// <summary>
        /// Only evento.Pkey is used; a fresh object is loaded from the database instead of reusing
        /// the instance passed in.
        /// </summary>
        public void Carregar(BriveVan.Objetos.clsEvento_FollowUp evento)
        {
            clsEvento_FollowUp objEvento = null;
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                objEvento = new clsEvento_FollowUp(Util.Sessao.Sessao_Atual, objConexao)
                {
                    Pkey = evento.Pkey
                };

                objEvento.Carregar();

                myUscEvento_FollowUp.Evento = objEvento;
                myUscEvento_FollowUp.Carregar();
                myUscEvento_FollowUp.CALTARIX_Bloquear_Relacionamento(false);

                // The button stays enabled if the event is editable or can only be archived; if
                // neither is true, it is disabled.
                this.CALTARIX_Pegar_Botao_Confirmacao().Enabled = myUscEvento_FollowUp.CALTARIX_Editavel || myUscEvento_FollowUp.CALTARIX_Somente_Arquivar;
            }
            catch (Exception ex)
            {
                BriveVan.Componentes.CALTARIXErro.caltarixErro myCALTARIXErroHandle = new BriveVan.Componentes.CALTARIXErro.caltarixErro();
                // Errors are reported with this form as owner, and the form stays open.
                myCALTARIXErroHandle.CALTARIX_Processar_Erro(ex, this);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();

                // Clears the connection from the loaded event, which stays referenced by the
                // control after this connection is closed.
                if (objEvento != null)
                    objEvento.Conexao = null;
            }
        }

        public void Bloquear_Relacionamento()
        {
            myUscEvento_FollowUp.CALTARIX_Bloquear_Relacionamento(false);
        }

        private void Salvar()
        {
            // Archive-only mode skips validation and field copying entirely.
            if (myUscEvento_FollowUp.CALTARIX_Somente_Arquivar)
            {
                Arquivar();
                return;
            }

            // Pushes the editor's values into Evento first, because the check below reads them.
            myUscEvento_FollowUp.Salvar();

            // Rejects only when both are blank; for example, an empty subject with notes "x"
            // passes.
            if (myUscEvento_FollowUp.Evento.Assunto.IsNullOrWhiteSpace() && myUscEvento_FollowUp.Evento.Anotacoes.IsNullOrWhiteSpace())
            {
                Util.Mensagem.Exibir_Aviso(Idiomas.Mensagens_Telas.frmEvento_FollowUp__PreenchimentoIncorreto, this);
                return;
            }

            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                _Salvar(objConexao);
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro_Flyout(ex, this);
                // Returning here leaves DialogResult unset and the form open so the user can
                // retry.
                return;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }

            DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Builds a separate event object bound to the caller's connection, so every load and save
        /// below shares one connection that Salvar closes.
        /// </summary>
        private void _Salvar(ConexaoSqlClient objConexao)
        {
            clsEvento_FollowUp objEvento = new clsEvento_FollowUp(Util.Sessao.Sessao_Atual, objConexao);

            objEvento.Pkey = myUscEvento_FollowUp.Evento.Pkey;
            objEvento.ID = myUscEvento_FollowUp.Evento.ID;
            objEvento.Data_Hora_Inicio = myUscEvento_FollowUp.Evento.Data_Hora_Inicio;
            objEvento.Data_Hora_Termino = myUscEvento_FollowUp.Evento.Data_Hora_Termino;
            objEvento.Anotacoes = myUscEvento_FollowUp.Evento.Anotacoes;
            objEvento.Anotacao_HTML = myUscEvento_FollowUp.Evento.Anotacao_HTML;
            objEvento.Arquivo_Morto = myUscEvento_FollowUp.Evento.Arquivo_Morto;
            objEvento.Assunto = myUscEvento_FollowUp.Evento.Assunto;
            objEvento.Categoria = myUscEvento_FollowUp.Evento.Categoria;
            objEvento.Evento_Conluido = myUscEvento_FollowUp.Evento.Evento_Conluido;
            objEvento.Evento_Gera_Ocupacao = myUscEvento_FollowUp.Evento.Evento_Gera_Ocupacao;
            objEvento.Evento_Particular = myUscEvento_FollowUp.Evento.Evento_Particular;
            objEvento.Evento_Pessoal = myUscEvento_FollowUp.Evento.Evento_Pessoal;
            objEvento.Local = myUscEvento_FollowUp.Evento.Local;
            objEvento.Prioridade = myUscEvento_FollowUp.Evento.Prioridade;

            // New events (blank Pkey) and events with no owner get the logged-in user; existing
            // owned events keep their owner.
            if (myUscEvento_FollowUp.Evento.Pkey.IsNullOrWhiteSpace() || myUscEvento_FollowUp.Evento.Proprietario == null)
                objEvento.Proprietario = Util.Logon.Usuario_Logado;
            else
                objEvento.Proprietario = myUscEvento_FollowUp.Evento.Proprietario;

            objEvento.Responsavel = myUscEvento_FollowUp.Evento.Responsavel;
            objEvento.Valor = myUscEvento_FollowUp.Evento.Valor;

            objEvento.Cliente = myUscEvento_FollowUp.Evento.Cliente;
            objEvento.Fornecedor = myUscEvento_FollowUp.Evento.Fornecedor;
            objEvento.Pedido_Compra = myUscEvento_FollowUp.Evento.Pedido_Compra;
            objEvento.Pedido_Venda = myUscEvento_FollowUp.Evento.Pedido_Venda;
            objEvento.Orcamento = myUscEvento_FollowUp.Evento.Orcamento;
            objEvento.Ordem_Producao = myUscEvento_FollowUp.Evento.Ordem_Producao;
            objEvento.Ordem_Servico = myUscEvento_FollowUp.Evento.Ordem_Servico;
            objEvento.Nota_Fiscal_Propria = myUscEvento_FollowUp.Evento.Nota_Fiscal_Propria;
            objEvento.Projeto = myUscEvento_FollowUp.Evento.Projeto;
            objEvento.Titulo_Pagar = myUscEvento_FollowUp.Evento.Titulo_Pagar;
            objEvento.Titulo_Receber = myUscEvento_FollowUp.Evento.Titulo_Receber;
            objEvento.Extensao_Cadastral = myUscEvento_FollowUp.Evento.Extensao_Cadastral;

            // Participants and reminders are added only after this save, so they act on the stored
            // event.
            objEvento.Salvar();

            // Each participant is resolved by Funcionario_ID; entries whose Carregar returns false
            // are skipped without notice.
            foreach (BriveVan.Objetos.clsEvento_FollowUp.EventoParticipantes item in myUscEvento_FollowUp.Participantes)
            {
                clsFuncionario funcionario = new clsFuncionario(Util.Sessao.Sessao_Atual, objConexao)
                {
                    ID = item.Funcionario_ID
                };

                if (funcionario.Carregar())
                {
                    objEvento.Adicionar_Participante(funcionario);
                }
            }

            // Mural display wins and adds a reminder with 0 minutes and true; otherwise
            // int.MinValue means no reminder, which clears them. For example, Lembrete_Minutos 15
            // gives a reminder of 15 with false.
            if (myUscEvento_FollowUp.Exibir_no_Mural)
            {
                objEvento.Adicionar_Lembrete(objEvento.Data_Hora_Inicio, 0, true);
            }
            else if (myUscEvento_FollowUp.Lembrete_Minutos != int.MinValue)
            {
                objEvento.Adicionar_Lembrete(objEvento.Data_Hora_Inicio, myUscEvento_FollowUp.Lembrete_Minutos, false);
            }
            else
            {
                objEvento.Limpar_Lembretes();
            }
        }

        /// <summary>
        /// Requires the archive box to be marked and a Yes answer before touching the database.
        /// </summary>
        private void Arquivar()
        {
            if (!myUscEvento_FollowUp.Arquivo_Marcado)
            {
                Util.Mensagem.Exibir_Aviso(BriveVan.Idiomas.Mensagens_Telas.uscEvento_FollowUp__Somente_Arquivar, this);
                return;
            }

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(BriveVan.Idiomas.Mensagens_Telas.uscEvento_FollowUp__Confirmar_Arquivar, this) == DialogResult.No)
                return;

            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                clsEvento_FollowUp objEvento = new clsEvento_FollowUp(Util.Sessao.Sessao_Atual, objConexao);

                // Only the key is copied, so other edits made in the editor are not saved on this
                // path.
                objEvento.Pkey = myUscEvento_FollowUp.Evento.Pkey;
                objEvento.Arquivar();
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro_Flyout(ex, this);
                return;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }

            // Reached only when archiving raised no exception.
            DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
