/*
 * Lets the user renegotiate a set of existing titles into new parcels and save the result. The
 * form holds one Renegociacao_Titulos model; Carregar fills it and the grid of original titles,
 * then hands its Parcelado to a header control and a parcels control. Each parcel or header event
 * goes through Executar, which pushes the controls' current values into the model, runs the action
 * on a connection of its own, closes it and redraws parcels and totals. Gerar validates, asks for
 * a critical confirmation, saves and closes with OK, which is what makes Abrir return true.
 */
#region "Using"
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using CALTARIX;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Global;
using BriveVan.Negocios;
using BriveVan.Negocios.Financeiro;
using BriveVan.Negocios.Financeiro.Titulo_Parcelado;
using BriveVan.Negocios.Financeiro.Renegociacao;
using BriveVan.Objetos;
using DevExpress.Utils;
using DevExpress.XtraEditors;
#endregion

namespace BriveVan.Financeiro.Manutencao_Titulos.Comum
{
    public partial class frmRenegociar_Titulos : XtraForm
    {
        #region "Campos"
        private uscTitulo_Parcelado_Cabecalho uscCabecalho;
        private uscTitulo_Parcelado_Parcelas uscParcelas;
        /// <summary>
        /// Shared by every operation of the form; each operation assigns it a fresh connection and
        /// closes that connection in its finally block, so no connection stays open between user
        /// actions.
        /// </summary>
        private Renegociacao_Titulos myRenegociacao = new Renegociacao_Titulos(Util.Sessao.Sessao_Atual);
        /// <summary>
        /// Last renegotiation date already acted on, compared by date only in Cabecalho_Alterado to
        /// tell a date change apart from any other header edit.
        /// </summary>
        private DateTime myUltima_Data = DateTime.MinValue;
        #endregion
        #region "Inicialização"
        public frmRenegociar_Titulos()
        {
            InitializeComponent();
            Inicializar_Componentes();
            // Focus is set on Shown because the parcels control is not visible yet while the
            // constructor runs.
            Shown += (s, e) => uscParcelas.Focus();
        }

        /// <summary>
        /// Builds both user controls into their panels and wires the buttons and events; every
        /// parcel event except Valor_Alterado runs through Executar, while a value edit only
        /// redraws totals through Mostrar with no model call or connection.
        /// </summary>
        private void Inicializar_Componentes()
        {
            uscCabecalho = new uscTitulo_Parcelado_Cabecalho { Dock = DockStyle.Fill };
            panelControl_Cabecalho.Controls.Add(uscCabecalho);

            uscParcelas = new uscTitulo_Parcelado_Parcelas { Dock = DockStyle.Fill };
            panelControl_Parcelas.Controls.Add(uscParcelas);

            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(
                ExtXtraForm.eTP_Des.Cancelar,
                () =>
                {
                    Cancelar();
                },
                ExtXtraForm.eTP_Conf.Processar,
                () =>
                {
                    Gerar();
                },
                false);

            gridView_Originais.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos()
            {
                Editavel = DefaultBoolean.False,
                
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,

                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.False,
                Exibir_Rodape = DefaultBoolean.True,

                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = false,
                Exibir_Painel_Busca = false,
                Permitir_Filtrar_Coluna = false
            });

            // Gives footer summaries the alignment of their header, so the ID count stays centered
            // and the open value sum stays right-aligned.
            gridView_Originais.CustomDrawFooterCell += (s, e) =>
            {
                e.Appearance.TextOptions.HAlignment = e.Column.AppearanceHeader.HAlignment;
            };

            uscCabecalho.Cabecalho_Alterado += (s, e) =>
            {
                Executar(() => Cabecalho_Alterado());
            };

            uscParcelas.Aplicar_Condicao += (s, e) =>
            {
                Executar(() => myRenegociacao.Parcelado.Parcelas_Por_Condicao(uscParcelas.Condicao_ID, uscParcelas.Ajuste_Dia_Util));
            };

            uscParcelas.Dividir += (s, e) =>
            {
                Executar(() => myRenegociacao.Parcelado.Parcelas_Divididas(
                                    uscParcelas.Quantidade,
                                    uscParcelas.Primeiro_Vencimento,
                                    uscParcelas.Intervalo,
                                    uscParcelas.Unidade_Intervalo,
                                    uscParcelas.Ajuste_Dia_Util));
            };

            uscParcelas.Nova_Linha += (s, e) =>
            {
                Executar(() => myRenegociacao.Parcelado.Adicionar_Parcela());
            };

            uscParcelas.Excluir_Linha += (s, e) =>
            {
                Executar(() => myRenegociacao.Parcelado.Remover_Parcela(uscParcelas.Parcela_Focada));
            };

            uscParcelas.Emissao_Alterada += (s, e) =>
            {
                Executar(() => myRenegociacao.Parcelado.Aplicar_Emissoes());
            };

            uscParcelas.Data_Alterada += (s, e) =>
            {
                Executar(() => myRenegociacao.Parcelado.Atualizar());
            };

            uscParcelas.Valor_Alterado += (s, e) =>
            {
                Mostrar();
            };
        }
        #endregion
        #region "Abrir"
        /// <summary>
        /// Returns true only when the dialog ends with OK, which happens only after a successful
        /// Gerar; a null or empty key list, a denied directive or a failed load return false
        /// without showing the form.
        /// </summary>
        public static bool Abrir(IWin32Window owner, List<string> listTitulos_Pkey, eNatureza_Titulo Natureza, string sChamador)
        {
            if (listTitulos_Pkey == null || listTitulos_Pkey.Count == 0)
            {
                return false;
            }
            if (!Diretiva_Titulo_Novo.Permitir(Natureza, sChamador))
            {
                return false;
            }
            using (var tela = new frmRenegociar_Titulos())
            {
                if (!tela.Carregar(listTitulos_Pkey, Natureza))
                {
                    return false;
                }
                return tela.ShowDialog(owner) == DialogResult.OK;
            }
        }
        #endregion
        #region "Carga"
        /// <summary>
        /// Loads the model on a connection that is closed in finally; an exception thrown and an
        /// exception returned by the model are handled alike. Header and parcels are configured
        /// only while no earlier step failed, so the first error wins and is the one reported.
        /// </summary>
        public bool Carregar(List<string> listTitulos_Pkey, eNatureza_Titulo Natureza)
        {
            Exception exCarregar = null;
            ConexaoSqlClient conn = null;

            try
            {
                Util.Trabalho.Iniciar(true);
                conn = new ConexaoSqlClient(Util.Logon.String_Conexao);
                myRenegociacao.Conexao = conn;
                exCarregar = myRenegociacao.Carregar(listTitulos_Pkey, Natureza);
            }
            catch (Exception ex)
            {
                exCarregar = ex;
            }
            finally
            {
                if (conn != null && conn.Estado_Conexao == ConnectionState.Open) conn.Fechar();
            }

            if (exCarregar == null)
            {
                exCarregar = uscCabecalho.Configurar(Natureza, false, false);
            }
            if (exCarregar == null)
            {
                exCarregar = uscParcelas.Configurar();
            }

            // Ends the busy state once, after loading and both configuration steps, whether or not
            // they failed.
            Util.Trabalho.Descansar();
            if (exCarregar != null)
            {
                Util.Erros.Processar_Erro(exCarregar);
                return false;
            }

            string tipo_titulo = Natureza == eNatureza_Titulo.Receber ? "a Receber" : "a Pagar";
            Text = $"Renegociar Títulos {tipo_titulo} - {myRenegociacao.Nome_Parte}";
            gridControl_Originais.DataSource = myRenegociacao.Originais;
            // Seeded here so the first header edit counts as a date change only when the date
            // really differs from the loaded one.
            myUltima_Data = myRenegociacao.Data_Renegociacao;

            uscCabecalho.Carregar_Renegociacao(myRenegociacao.Parcelado);
            // Suggests a first due date one month after the renegotiation date, e.g. 15/03 becomes
            // 15/04; AddMonths clamps to the month end, so 31/01 becomes 28/02 or 29/02.
            uscParcelas.Sugerir_Primeiro_Vencimento(myRenegociacao.Data_Renegociacao.AddMonths(1));
            uscParcelas.Carregar(myRenegociacao.Parcelado.Parcelas);
            Mostrar();

            return true;
        }
        #endregion
        #region "Operações"
        /// <summary>
        /// The edit is committed and the header read before the action so the action sees what is
        /// on screen; the model and its Parcelado share one connection. The parcels are reloaded
        /// and redrawn even when the action failed, and the error is reported after that.
        /// </summary>
        private void Executar(Func<Exception> Acao)
        {
            Exception exOperacao = null;
            ConexaoSqlClient conn = null;

            try
            {
                uscParcelas.Confirmar_Edicao();
                uscCabecalho.Ler(myRenegociacao.Parcelado);
                myRenegociacao.Parcelado.Emissao_Acompanha = uscParcelas.Emissao_Acompanha;

                conn = new ConexaoSqlClient(Util.Logon.String_Conexao);
                myRenegociacao.Conexao = conn;
                myRenegociacao.Parcelado.Conexao = conn;
                exOperacao = Acao();
            }
            catch (Exception ex)
            {
                exOperacao = ex;
            }
            finally
            {
                if (conn != null && conn.Estado_Conexao == ConnectionState.Open) conn.Fechar();
            }

            uscParcelas.Carregar(myRenegociacao.Parcelado.Parcelas);
            Mostrar();

            if (exOperacao != null)
            {
                Util.Erros.Processar_Erro(exOperacao);
            }
        }

        /// <summary>
        /// A change of date (time ignored), e.g. 10/05 to 12/05, records the new date and reapplies
        /// emissions; any other header change only recalculates.
        /// </summary>
        private Exception Cabecalho_Alterado()
        {
            if (myRenegociacao.Data_Renegociacao.Date != myUltima_Data.Date)
            {
                myUltima_Data = myRenegociacao.Data_Renegociacao;
                return myRenegociacao.Parcelado.Aplicar_Emissoes();
            }
            return myRenegociacao.Parcelado.Atualizar();
        }

        /// <summary>
        /// Refreshes the parcels grid, totals and legend data. The legend reference date is the
        /// first parcel's emission when there is a parcel with a set emission, else the
        /// renegotiation date when set, else today.
        /// </summary>
        private void Mostrar()
        {
            uscParcelas.Atualizar();
            uscParcelas.Mostrar_Totais(myRenegociacao.Parcelado.Total_Lancado, myRenegociacao.Parcelado.Total_Pendente);
            uscCabecalho.Total_Parcelas_Legendas = myRenegociacao.Parcelado.Parcelas.Count;
            uscCabecalho.Data_Referencia_Legendas =
                (myRenegociacao.Parcelado.Parcelas.Count > 0 && myRenegociacao.Parcelado.Parcelas[0].Emissao != DateTime.MinValue)
                ? myRenegociacao.Parcelado.Parcelas[0].Emissao
                : (myRenegociacao.Data_Renegociacao != DateTime.MinValue ? myRenegociacao.Data_Renegociacao : DateTime.Today);
        }
        #endregion
        #region "Ação dos Botões"
        private void Cancelar()
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Builds the summary shown before saving; there must be at least one parcel here, since
        /// Min and Max throw on an empty sequence. Returns the user's answer to the critical
        /// confirmation.
        /// </summary>
        private bool Confirmar()
        {
            var parcelas = myRenegociacao.Parcelado.Parcelas;
            var sNatureza = myRenegociacao.Natureza == eNatureza_Titulo.Receber ? "a receber" : "a pagar";
            var sSocio = myRenegociacao.Natureza == eNatureza_Titulo.Receber ? "Cliente" : "Fornecedor";
            string msg = $"{myRenegociacao.Originais.Count} título(s) {sNatureza} ({string.Join(", ", myRenegociacao.Originais.Select(x => x.ID))}) " +
                            $"serão baixados pela renegociação " +
                            $"em {myRenegociacao.Data_Renegociacao:dd/MM/yyyy}, no total de {myRenegociacao.Total_Liquido:C2}, e {parcelas.Count} título(s) novo(s) serão gerados, " +
                            $"com vencimentos de {parcelas.Min(x => x.Vencimento):dd/MM/yyyy} a {parcelas.Max(x => x.Vencimento):dd/MM/yyyy}. {sSocio} {myRenegociacao.Nome_Parte}. " +
                            "A renegociação ainda não pode ser desfeita pelo sistema.";

            Componentes.CALTARIXFormularios.CALTARIXFormularios myForm = new Componentes.CALTARIXFormularios.CALTARIXFormularios();
            return myForm.CALTARIX_Exibir_Confirmacao_Critica(Text, msg);
        }

        /// <summary>
        /// Runs in two phases, each with its own connection: validation, then the save. The
        /// confirmation dialog comes between them, after the first connection is closed, so no
        /// connection is held open while the user decides.
        /// </summary>
        private void Gerar()
        {
            uscParcelas.Confirmar_Edicao();
            uscCabecalho.Ler(myRenegociacao.Parcelado);
            myRenegociacao.Parcelado.Emissao_Acompanha = uscParcelas.Emissao_Acompanha;

            Exception exOperacao = null;
            ConexaoSqlClient conn = null;

            try
            {
                conn = new ConexaoSqlClient(Util.Logon.String_Conexao);
                myRenegociacao.Conexao = conn;
                exOperacao = myRenegociacao.Validar();
            }
            catch (Exception ex)
            {
                exOperacao = ex;
            }
            finally
            {
                if (conn != null && conn.Estado_Conexao == ConnectionState.Open) conn.Fechar();
            }

            // A validation error stops here, before the user is asked anything.
            if (exOperacao != null)
            {
                Util.Erros.Processar_Erro(exOperacao);
                return;
            }

            if (!Confirmar()) return;

            // Cleared so the second finally block never acts on the connection from the validation
            // phase.
            conn = null;

            try
            {
                // The busy indicator covers only the save; Descansar sits in finally so it ends
                // even when Gravar throws.
                Util.Trabalho.Iniciar(true);
                conn = new ConexaoSqlClient(Util.Logon.String_Conexao);
                myRenegociacao.Conexao = conn;
                exOperacao = myRenegociacao.Gravar(Name);
            }
            catch (Exception ex)
            {
                exOperacao = ex;
            }
            finally
            {
                Util.Trabalho.Descansar();
                if (conn != null && conn.Estado_Conexao == ConnectionState.Open) conn.Fechar();
            }

            if (exOperacao != null)
            {
                Util.Erros.Processar_Erro(exOperacao);
                return;
            }

            // Reports how many originals were settled, the IDs of the new titles and the batch
            // they were written in.
            Util.Mensagem.Exibir_Informacao(
                $"{myRenegociacao.Originais.Count} título(s) renegociado(s) em {myRenegociacao.IDs_Gerados.Count} título(s) novo(s) " +
                $"(ID {string.Join(", ", myRenegociacao.IDs_Gerados)}) no lote {myRenegociacao.Lote}.");

            // OK is what Abrir checks to return true to its caller.
            DialogResult = DialogResult.OK;
            Close();
        }
        #endregion
    }
}
