/*
 * Runs the window that turns a sale invoice into a return invoice. Abrir builds the form and
 * Preparar opens one connection, fills the filters and combos, and restores the last saved
 * choices. Carregar_Venda then loads the sale into myDevolucao and binds its items to the grid,
 * where the user types the quantities to return. Changes to the client or the movement re-run
 * Prever_CFOP. Gerar gathers Parametros_Da_Tela, has myDevolucao check, confirm and generate the
 * note, and stores Nota_Gerada_ID before closing with OK. FormClosed then closes the connection
 * and queues the note's display on the owner, while Abrir_Na_Inclusao hands the return to the
 * manual inclusion form instead.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CALTARIX;
using BriveVan._Util.Seguranca;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Componentes.Filtros;
using BriveVan.Financeiro.Vale_Credito;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

#endregion

namespace BriveVan.Faturamento.Devolucao
{
    /// <summary>
    /// Devolução de venda. Você escolhe a venda e as quantidades a devolver; o sistema monta a
    /// nota de devolução.
    /// </summary>
    public class frmDevolucao_Venda : XtraForm
    {
        #region Campos

        /// <summary>Diretiva de segurança: quem pode partir da devolução de venda pra inclusão manual.</summary>
        private const string cntDiretiva_Abrir_Inclusao = "DRTV_NFP_DEVOLUCAO_ABRIR_INCLUSAO";

        /// <summary>
        /// Null until Preparar assigns it. The FormClosed handler checks for null before closing
        /// it, so a form whose preparation threw before the connection existed still closes without
        /// a second error.
        /// </summary>
        private ConexaoSqlClient myConexao;

        /// <summary>
        /// Business object behind the whole screen. Carregar fills Venda_Origem, Itens, Avisos and
        /// the open installments, and Prever_CFOP, Conferir and Gerar act on it afterwards. It is
        /// null until Preparar runs, which is why the handlers reach it through ?. and check
        /// Venda_Origem before acting.
        /// </summary>
        private Negocios.Faturamento.Devolucao_Venda myDevolucao;
        /// <summary>
        /// Grid source for the items of the loaded sale. It is null when no sale is loaded, and the
        /// quantity actions and the CFOP prediction check for that.
        /// </summary>
        private BindingList<Negocios.Faturamento.Devolucao_Venda.Item_Venda> myItens;

        /// <summary>Evita recalcular o CFOP enquanto a tela está montando os dados da venda.</summary>
        private bool myCarregando;

        /// <summary>Marca a tela como preparada.</summary>
        private bool myPreparada;

        /// <summary>Id da nota de devolução gerada. Setado ANTES do DialogResult = OK, que fecha a
        /// tela — quem usa lê logo depois.</summary>
        public int Nota_Gerada_ID { get; private set; }

        /// <summary>Faz a preparação no Load caso a tela ainda não tenha sido preparada.</summary>
        private void Preparar_Se_Preciso()
        {
            // Abrir calls Preparar before ShowDialog, which sets myPreparada, so Load doesn't
            // prepare a second time. Only a form shown without Abrir gets Preparar(0) here.
            if (myPreparada)
            {
                return;
            }

            // Zero means no sale is preloaded, so the user picks one in the sale filter.
            if (!Preparar(0))
            {
                // Closing directly inside Load is deferred with BeginInvoke, so the close runs
                // once the Load handler has returned.
                BeginInvoke(new System.Action(Close));
            }
        }

        /// <summary>Depois de gerar, abre a nota no modo consulta pra você conferir na hora.</summary>
        private void Abrir_Nota_Gerada()
        {
            // The id is copied into a local, so the queued lambda works with the value read at
            // close time and not with the form's property.
            int iNota_ID = Nota_Gerada_ID;

            // Runs from FormClosed, so it fires on every close. It only acts after Gerar, which
            // sets Nota_Gerada_ID before DialogResult = OK. Abrir_Na_Inclusao also closes with OK
            // but leaves the id at zero, so nothing opens on that path.
            if (DialogResult != DialogResult.OK || iNota_ID <= 0)
            {
                return;
            }

            // Owner is filled when the form was shown with ShowDialog(owner). Otherwise
            // Util.FormularioMDI is used as the host for the queued work.
            Form objOwner = Owner ?? Util.FormularioMDI;

            // BeginInvoke on a disposed form would throw, so with no usable host the note simply
            // isn't opened.
            if (objOwner == null || objOwner.IsDisposed)
            {
                return;
            }

            /* A chamada vai pelo form dono; o BeginInvoke adia a abertura pra depois do Close. */
            objOwner.BeginInvoke(new System.Action(() =>
            {
                // The toast goes on the owner because this form is already closing.
                objOwner.CALTARIX_Exibir_Toast("Devolução gerada.", 2);

                // Detalhar_Venda makes the same navigation call with false for the source sale.
                // Here true is passed for the generated note.
                Exception objErro = Util.Navegacao_Rapida.Detalhar_Tela_Nota_Fiscal_Propria(objOwner, iNota_ID, true);

                if (objErro != null)
                {
                    // A failure to open the note is only reported. The return note already exists
                    // at this point.
                    Util.Erros.Processar_Erro(objErro);
                }
            }));
        }

        #endregion

        #region Abrir

        /// <summary>
        /// Abre a devolução já com a venda informada carregada.
        /// </summary>
        /// <param name="owner">Form dono da janela.</param>
        /// <param name="iVenda_ID">ID da venda a devolver (nota própria); 0 = escolher na tela.</param>
        /// <returns>ID da nota de devolução gerada; zero se cancelou.</returns>
        public static int Abrir(Form owner, int iVenda_ID = 0)
        {
            // Preparar is called here rather than in Load so the sale id can be passed in. Because
            // it sets myPreparada, the Load handler then skips preparing a second time.
            using (frmDevolucao_Venda form = new frmDevolucao_Venda())
            {
                // If preparation fails the form is never shown and the caller gets zero. The using
                // block disposes the form on every path.
                if (!form.Preparar(iVenda_ID))
                {
                    return 0;
                }

                // ShowDialog blocks until the form closes. Gerar and Abrir_Na_Inclusao both set
                // DialogResult to OK before closing.
                if (form.ShowDialog(owner) == DialogResult.OK)
                {
                    // After a successful Abrir_Na_Inclusao this is still zero, so the caller
                    // receives zero even though the dialog closed with OK.
                    return form.Nota_Gerada_ID;
                }

                return 0;
            }
        }

        #endregion

        #region Inicialização

        /// <summary>Observações da nota — saem na nota impressa.</summary>
        private Manutencao_Notas.Nota_Fiscal_Propria.uscNota_Fiscal_Propria_Observacao myUscObservacoes = new Manutencao_Notas.Nota_Fiscal_Propria.uscNota_Fiscal_Propria_Observacao();

        /// <summary>Observações internas da nota — não saem na nota impressa.</summary>
        private Manutencao_Notas.Nota_Fiscal_Propria.uscNota_Fiscal_Propria_Observacao myUscObservacoes_Internas = new Manutencao_Notas.Nota_Fiscal_Propria.uscNota_Fiscal_Propria_Observacao();

        /// <summary>
        /// The designer controls are built first because Inicializar_Componentes subscribes to
        /// their events and places the observation controls into the designer panels.
        /// </summary>
        public frmDevolucao_Venda()
        {
            InitializeComponent();

            Inicializar_Componentes();
        }

        /// <summary>
        /// Runs in the constructor, before Preparar, so no connection or sale exists yet. Every
        /// handler wired here that needs data must therefore tolerate a missing sale, which
        /// Prever_CFOP, Aplicar_Quantidade and Detalhar_Venda do through their early returns.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // The confirm button is obtained only after this call, and every use of it checks for
            // null.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Processar, Gerar, true);

            SimpleButton objBtnConfirmar = this.CALTARIX_Pegar_Botao_Confirmacao();

            if (objBtnConfirmar != null)
            {
                // The call above binds this button's action to Gerar. This line only relabels it.
                objBtnConfirmar.Text = "Gerar";
            }

            // Alert styling for the label that Carregar_Venda fills with the sale's warnings, one
            // per line.
            labelControl_Avisos.CALTARIX_Estilo_Informativo(ExtLabelControl.eTipo_Informativo.Alerta);

            // The selection checkboxes are what Aplicar_Quantidade reads to limit "Devolver Tudo"
            // and "Zerar" to the checked rows.
            gridView_Itens.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.True,
                Exibir_Checkbox_Selecao = true,
                Exibir_Painel_Busca = false
            });
            // Quantidade_Devolver is the only editable column. Every other value comes from the
            // sale.
            gridView_Itens.CALTARIX_Definir_Campos_Editaveis(new[] { "Quantidade_Devolver" });

            // Colors the Saldo and A Devolver cells per row, based on the Item_Venda bound to that
            // row.
            gridView_Itens.RowCellStyle += GridView_Itens_RowCellStyle;

            // All four groups start at 0. Ajustar_Destino then runs with that value and hides the
            // destination-dependent fields.
            radioGroup_ST.EditValue     = 0;
            radioGroup_FCP.EditValue    = 0;
            radioGroup_IPI.EditValue    = 0;
            radioGroup_Destino.EditValue = 0;

            // This handler is subscribed after EditValue was set to 0 above, so the initial value
            // raised no call. The explicit Ajustar_Destino at the end of this method applies the
            // starting state instead.
            radioGroup_Destino.EditValueChanged += (s, e) => Ajustar_Destino();
            // Each change of the financial movement is written to the registry at once, and
            // Preparar reads it back the next time the form opens.
            comboBoxEdit_Movimento_Financeiro.SelectedIndexChanged += (s, e) => Lembrar_Movimento_Financeiro();

            /* Guarda a última conta escolhida pra vir preenchida da próxima vez. */
            caltarixFiltro_Plano_Contas.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += (s, e) => Lembrar_Plano_Contas();

            // The movement type is part of Parametros_Da_Tela, so changing it re-predicts each
            // item's CFOP. Prever_CFOP ignores the call while myCarregando is set.
            caltarixFiltro_Movimento.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += (s, e) => Prever_CFOP();
            // Loading or unloading the client also re-predicts, since the client ID is sent in
            // Parametros_Da_Tela.
            uscCliente_Devolucao.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Carregou += (s, e) => Prever_CFOP();
            uscCliente_Devolucao.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Descarregou += (s, e) => Prever_CFOP();

            // Picking or clearing a sale in the filter goes through Venda_Alterada, which either
            // loads the sale or clears the screen.
            caltarixFiltro_Venda.CALTARIX_Nota_Alterada += (s, e) => Venda_Alterada();

            simpleButton_Detalhes.Click         += (s, e) => Detalhar_Venda();
            // Both buttons share one handler. The flag chooses between copying the full Saldo and
            // writing zero.
            simpleButton_Toda.Click             += (s, e) => Aplicar_Quantidade(true);
            simpleButton_Zerar.Click            += (s, e) => Aplicar_Quantidade(false);
            // The button stays disabled until a sale is loaded, and the handler itself checks the
            // permission directive first.
            simpleButton_Abrir_Inclusao.Click   += (s, e) => Abrir_Na_Inclusao();

            myUscObservacoes.CALTARIX_Titulo = "Observações da nota (saem impressas)";

            myUscObservacoes_Internas.CALTARIX_Titulo          = "Observações internas (não saem na nota)";
            // Internal notes are capped at 4000 characters. No cap is set here for the printed
            // notes.
            myUscObservacoes_Internas.CALTARIX_Tamanho_Maximo = 4000;

            // Docked to fill the designer panels, so the layout control sizes both editors.
            myUscObservacoes.Dock = DockStyle.Fill;
            panelControl_Observacoes.Controls.Add(myUscObservacoes);

            myUscObservacoes_Internas.Dock = DockStyle.Fill;
            panelControl_Observacoes_Internas.Controls.Add(myUscObservacoes_Internas);

            // Load goes through Preparar_Se_Preciso, which prepares only a form that was shown
            // without Abrir.
            Load       += (s, e) => Preparar_Se_Preciso();
            FormClosed += (s, e) =>
            {
                // The connection opened in Preparar is closed only here, once the form is closed.
                if (myConexao != null && myConexao.Estado_Conexao == ConnectionState.Open)
                {
                    myConexao.Fechar();
                }

                // The connection is closed first. Abrir_Nota_Gerada only queues work on the owner,
                // so the note opens after this form is gone.
                Abrir_Nota_Gerada();
            };

            // Everything that acts on a sale stays disabled until Carregar_Venda enables it.
            Habilitar_Devolucao(false);
            // Called directly because the EditValue set above happened before the EditValueChanged
            // handler existed, so without this call the destination fields would keep their
            // designer visibility.
            Ajustar_Destino();
        }

        /// <summary>
        /// Abre a conexão, carrega os filtros da tela e, se informada, a venda a devolver.
        /// </summary>
        /// <param name="iVenda_ID">ID da venda a devolver (nota própria); 0 = escolher na tela.</param>
        private bool Preparar(int iVenda_ID)
        {
            try
            {
                // Starts the wait indicator. Both exits below, the success return and the catch,
                // call Descansar exactly once.
                Util.Trabalho.Iniciar(true);

                // This connection lives for the whole form and is shared by the filters, the
                // combos and myDevolucao.
                myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                myDevolucao = new Negocios.Faturamento.Devolucao_Venda(Util.Sessao.Sessao_Atual, myConexao);

                // Only movement types marked for sale returns and marked to generate a note are
                // offered.
                caltarixFiltro_Movimento.CALTARIX_Filtros.Movimento_Devolucao_Venda = Negocios.Fiscal.Tipo_Movimento.Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Sim;
                caltarixFiltro_Movimento.CALTARIX_Filtros.Gera_Nota = Negocios.Fiscal.Tipo_Movimento.Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Sim;
                // Both filter flags are set before this load, so the list is built with them
                // applied.
                caltarixFiltro_Movimento.CALTARIX_Carregar(myConexao, true);

                // Offers active financial movement types that are not bank, reversal, issue or
                // credit movements, with neutral net value, and adds a "<NÃO DEFINIDO>" entry.
                ExtComboBoxEdit.CALTARIX_Carregar_Movimento_Financeiro(comboBoxEdit_Movimento_Financeiro, myConexao, new Objetos.clsTipo_Movimento_Financeiro.FT
                {
                    Ativos                   = Objetos.clsTipo_Movimento_Financeiro.FT.eTp.Sim,
                    Gera_Movimento_Bancario  = Objetos.clsTipo_Movimento_Financeiro.FT.eTp.Nao,
                    Mov_de_Estorno           = Objetos.clsTipo_Movimento_Financeiro.FT.eTp.Nao,
                    Mov_de_Emissao           = Objetos.clsTipo_Movimento_Financeiro.FT.eTp.Nao,
                    Mov_de_Credito           = Objetos.clsTipo_Movimento_Financeiro.FT.eTp.Nao,
                    Valor_Liquido            = Objetos.clsTipo_Movimento_Financeiro.FT.eSm.Neutro
                }, true, "<NÃO DEFINIDO>");

                /* Lembra o último movimento escolhido; se não houver registro, fica como carregou. */
                {
                    // Failing to read the registry is ignored. The combo keeps the position it had
                    // after loading.
                    string _tMovimento_Salvo = string.Empty;

                    try
                    {
                        // The key is built from the form's Name, so every instance of this form
                        // reads and writes the same saved value.
                        _tMovimento_Salvo = Componentes.Util.Registro.Pegar(Chave_Registro_Movimento_Financeiro()) ?? string.Empty;
                    }
                    catch
                    {
                    }

                    if (_tMovimento_Salvo != string.Empty)
                    {
                        ExtComboBoxEdit.CALTARIX_Posicionar_Item(comboBoxEdit_Movimento_Financeiro, _tMovimento_Salvo, -1);
                    }
                }

                // The account has to be a single one for the title, so the "all" option is turned
                // off before loading.
                caltarixFiltro_Plano_Contas.CALTARIX_Permitir_Opcao_Todos = false;
                caltarixFiltro_Plano_Contas.CALTARIX_Carregar(myConexao, Componentes.Filtros.CALTARIXFiltro_Plano_Contas_searchLookUpEdit.eList_Restricao.Pagar_e_Receber);

                /* A conta segue a última salva; sem registro, o filtro fica limpo. */
                {
                    string _tPlano_Salvo = string.Empty;

                    try
                    {
                        _tPlano_Salvo = Componentes.Util.Registro.Pegar(Chave_Registro_Plano_Contas()) ?? string.Empty;
                    }
                    catch
                    {
                    }

                    // The saved account is set from its stored ID alone. Without a saved value the
                    // filter is cleared rather than left on a default.
                    if (_tPlano_Salvo != string.Empty)
                    {
                        caltarixFiltro_Plano_Contas.Conta_Fluxo_Caixa = new Objetos.clsConta_Fluxo_Caixa(null) { ID = _tPlano_Salvo };
                    }
                    else
                    {
                        caltarixFiltro_Plano_Contas.CALTARIX_Limpar();
                    }
                }

                // Series for the sale filter are loaded before any sale id is set into it below.
                caltarixFiltro_Venda.CALTARIX_Carregar_Series(null);

                if (iVenda_ID > 0)
                {
                    // Shows the preloaded sale in the filter and then calls Carregar_Venda
                    // directly with the same id.
                    caltarixFiltro_Venda.CALTARIX_Carregar(iVenda_ID, false);
                    Carregar_Venda(iVenda_ID);
                }

                // Set last, so a failure anywhere above leaves it false.
                myPreparada = true;

                Util.Trabalho.Descansar();

                return true;
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                // The error is shown here and reported to the caller as false. Abrir then returns
                // 0 without showing the form, and Preparar_Se_Preciso closes it.
                Util.Erros.Processar_Erro(ex);

                return false;
            }
        }

        /// <summary>Chave do registro do último movimento financeiro escolhido aqui.</summary>
        private string Chave_Registro_Movimento_Financeiro() => Name + ".comboBoxEdit_Movimento_Financeiro";

        /// <summary>Chave do registro da última conta (plano de contas) escolhida aqui.</summary>
        private string Chave_Registro_Plano_Contas() => Name + ".caltarixFiltro_Plano_Contas";

        #endregion

        #region Venda

        /// <summary>
        /// A venda escolhida mudou: carrega os itens e prepara a tela.
        /// </summary>
        private void Venda_Alterada()
        {
            // The filter's id is read fresh on every change. Zero or below means the sale was
            // cleared, so the screen is emptied instead.
            if (caltarixFiltro_Venda.CALTARIX_Fiou_ID > 0)
            {
                Carregar_Venda(caltarixFiltro_Venda.CALTARIX_Fiou_ID);
            }
            else
            {
                Limpar_Venda();
            }
        }

        /// <summary>
        /// Carrega a venda nota própria e sugere os dados da nota de devolução (série, cliente, CFOP).
        /// </summary>
        /// <param name="iVenda_ID">ID da venda a devolver (nota própria).</param>
        private void Carregar_Venda(int iVenda_ID)
        {
            // Set before anything loads, so the events fired while the client, series and filters
            // fill do not predict CFOP early.
            myCarregando = true;

            try
            {
                Util.Trabalho.Iniciar(true);

                // Carregar reports failure by returning an exception instead of throwing, and null
                // means the sale, items and warnings are ready.
                Exception objErro = myDevolucao.Carregar(iVenda_ID);

                // On a load error the sale filter and the screen are both cleared, so no items
                // from an earlier sale stay editable.
                if (objErro != null)
                {
                    // Released first on this early return, which keeps Iniciar and Descansar
                    // paired before the screen is cleared and the flyout shows.
                    Util.Trabalho.Descansar();

                    caltarixFiltro_Venda.CALTARIX_Limpar();
                    Limpar_Venda();

                    Util.Erros.Processar_Erro_Flyout(objErro, this);

                    return;
                }

                // Venda_Origem is read only after a successful Carregar, and it supplies the
                // branch, model, series, client and mirror used below.
                Negocios.Faturamento.Devolucao_Venda.Venda v = myDevolucao.Venda_Origem;

                // Gerar and Abrir_Na_Inclusao read Quantidade_Devolver back through
                // myDevolucao.Itens, so the grid edits must land on those same item objects.
                myItens = new BindingList<Negocios.Faturamento.Devolucao_Venda.Item_Venda>(
                    myDevolucao.Itens);
                // Replacing the DataSource drops any rows of a previously loaded sale.
                gridControl_Itens.DataSource = myItens;

                // Series are loaded for the sale's Filial, so the combo is rebuilt on every sale
                // load and can differ from one sale to the next.
                ExtComboBoxEdit.CALTARIX_Carregar_Serie_Fiscal(comboBoxEdit_Serie,
                    myConexao,
                    new Objetos.clsFilial(null) { ID = v.Filial },
                    true,
                    "<NÃO DEFINIDO>");

                // The sale's own series is preselected only when Modelo is "55". Otherwise the
                // series combo stays as it loaded.
                if (v.Modelo == "55")
                {
                    ExtComboBoxEdit.CALTARIX_Posicionar_Item(comboBoxEdit_Serie, v.Serie_ID, -1);
                }

                Mostrar_Cliente(v);
                // The mirror suggestion depends on the client state decided in Mostrar_Cliente,
                // since both check Cliente_Identificado.
                Mostrar_Espelho(v);

                // Copied with ToList so the client and installment warnings can be added without
                // changing myDevolucao.Avisos.
                List<string> lAvisos = myDevolucao.Avisos.ToList();

                // The missing-client warning is put first and the open-installments warning last,
                // after the business warnings.
                if (!v.Cliente_Identificado)
                {
                    lAvisos.Insert(0, "A venda não tem cliente identificado. Escolha o cliente da devolução.");
                }

                if (myDevolucao.Titulos_Abertos.Count > 0)
                {
                    // N2 uses two decimals in the current culture, so a total of 1500.5 shows as
                    // 1.500,50 under pt-BR.
                    lAvisos.Add(string.Format("A venda tem {0} duplicata(s) em aberto, {1:N2} no total.",
                        myDevolucao.Titulos_Abertos.Count, myDevolucao.Total_Aberto));
                }

                // One warning per line. With no warnings the label's layout item is hidden below.
                labelControl_Avisos.Text = string.Join(Environment.NewLine, lAvisos);
                layoutControlItem_Avisos.Visibility = lAvisos.Count > 0
                    ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always
                    : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                // Turns on the buttons, the notes and the confirm button that the constructor and
                // Limpar_Venda had turned off.
                Habilitar_Devolucao(true);

                // The flag is cleared before Prever_CFOP is called, because Prever_CFOP returns
                // early while myCarregando is true. During the load, the client and movement
                // events that also call Prever_CFOP are skipped on purpose, so the CFOP is
                // predicted once, here.
                myCarregando = false;

                // The wait indicator is released before Prever_CFOP, which starts and releases its
                // own, so Iniciar and Descansar stay paired one to one.
                Util.Trabalho.Descansar();
                Prever_CFOP();
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                // An exception after the grid was bound leaves the loaded items on screen. Only
                // the error is shown.
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // Also clears the flag on the early return after a load error and on exceptions,
                // so CFOP prediction is never left blocked.
                myCarregando = false;
            }
        }

        /// <summary>
        /// Sugere o fornecedor espelho do cliente, pro caso de virar título de acerto.
        /// </summary>
        /// <param name="v">Venda carregada, com o espelho sugerido.</param>
        private void Mostrar_Espelho(Negocios.Faturamento.Devolucao_Venda.Venda v)
        {
            // Cleared first so a previous sale's supplier never remains when the new sale suggests
            // none.
            uscFornecedor_Espelho.CALTARIX_Limpar();

            // No mirror is suggested for a sale without an identified client, or when no
            // suggestion came.
            if (!v.Cliente_Identificado || v.Espelho_Sugerido == string.Empty)
            {
                return;
            }

            // Espelho_Sugerido holds the supplier ID, which is loaded through the form's
            // connection.
            Objetos.clsFornecedor objEspelho = new Objetos.clsFornecedor(null) { Conexao = myConexao, ID = v.Espelho_Sugerido };

            // If the supplier can't be loaded by that ID, the field simply stays empty.
            if (objEspelho.Carregar_Para_Persistencia(Objetos.ClasseBase.eCarregar_Persistencia_Por.ID))
            {
                uscFornecedor_Espelho.CALTARIX_Fornecedor = objEspelho;
            }
        }

        /// <summary>
        /// Re-prevê o CFOP de cada item com os parâmetros que estiverem na tela agora.
        /// </summary>
        private void Prever_CFOP()
        {
            // Nothing is predicted while a sale is loading, or with no sale or items yet. The
            // client and movement events can fire in all of those states.
            if (myCarregando || myDevolucao?.Venda_Origem == null || myItens == null)
            {
                return;
            }

            // Any exception from the prediction is dropped, and the grid still refreshes with
            // whatever CFOP values the items hold.
            try
            {
                Util.Trabalho.Iniciar(true);
                myDevolucao.Prever_CFOP(Parametros_Da_Tela());
            }
            catch
            {
            }
            finally
            {
                Util.Trabalho.Descansar();
            }

            // Redraws the "CFOP Devolução" column, which is bound to CFOP_Exibido, after
            // myDevolucao updated the items.
            gridView_Itens.RefreshData();
        }

        /// <summary>
        /// Carrega o cliente da devolução (descarregando o anterior) e trava a troca se a
        /// venda já é de cliente identificado.
        /// </summary>
        /// <param name="v">Venda carregada, com o cliente sugerido.</param>
        private void Mostrar_Cliente(Negocios.Faturamento.Devolucao_Venda.Venda v)
        {
            // Clearing first means a sale without a client, or one whose client fails to load,
            // leaves the field empty.
            uscCliente_Devolucao.CALTARIX_Limpar();

            // The client is loaded whenever Cliente holds a non-blank ID, even when
            // Cliente_Identificado is false. In that case the field stays editable.
            if (!string.IsNullOrWhiteSpace(v.Cliente))
            {
                Objetos.clsCliente objCliente = new Objetos.clsCliente(null) { Conexao = myConexao, ID = v.Cliente };

                if (objCliente.Carregar_Para_Persistencia(Objetos.ClasseBase.eCarregar_Persistencia_Por.ID))
                {
                    uscCliente_Devolucao.CALTARIX_Cliente = objCliente;
                }
            }

            // A sale with an identified client locks the client. Otherwise the user must pick the
            // client of the return.
            uscCliente_Devolucao.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_ReadOnly = v.Cliente_Identificado;
        }

        /// <summary>
        /// Limpa a venda escolhida e esvazia os itens.
        /// </summary>
        private void Limpar_Venda()
        {
            // Unbinding the grid and nulling myItens together make Aplicar_Quantidade and
            // Prever_CFOP return early until another sale loads.
            gridControl_Itens.DataSource = null;
            myItens = null;

            labelControl_Avisos.Text = string.Empty;
            layoutControlItem_Avisos.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            uscCliente_Devolucao.CALTARIX_Limpar();
            // The lock set by Mostrar_Cliente is released, so the next sale starts with the client
            // editable.
            uscCliente_Devolucao.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_ReadOnly = false;
            uscFornecedor_Espelho.CALTARIX_Limpar();

            // Disables the confirm button too, so Gerar can't be triggered from the button without
            // a loaded sale.
            Habilitar_Devolucao(false);
        }

        /// <summary>
        /// Habilita ou não os botões e as observações.
        /// </summary>
        private void Habilitar_Devolucao(bool bHabilitar)
        {
            // One flag drives every sale-dependent control, and the observation editors are locked
            // by its inverse.
            simpleButton_Detalhes.Enabled = bHabilitar;
            simpleButton_Toda.Enabled = bHabilitar;
            simpleButton_Zerar.Enabled = bHabilitar;
            simpleButton_Abrir_Inclusao.Enabled = bHabilitar;
            myUscObservacoes.Bloquear(!bHabilitar);
            myUscObservacoes_Internas.Bloquear(!bHabilitar);

            SimpleButton objBtnConfirmar = this.CALTARIX_Pegar_Botao_Confirmacao();

            if (objBtnConfirmar != null)
            {
                objBtnConfirmar.Enabled = bHabilitar;
            }
        }

        /// <summary>
        /// Abre a venda completa na aba de manutenção.
        /// </summary>
        private void Detalhar_Venda()
        {
            if (myDevolucao?.Venda_Origem == null)
            {
                return;
            }

            // Errors come back as a returned exception and are shown, while this form stays open.
            Exception objErro = Util.Navegacao_Rapida.Detalhar_Tela_Nota_Fiscal_Propria(this, myDevolucao.Venda_Origem.ID, false);

            if (objErro != null)
            {
                Util.Erros.Processar_Erro(objErro);
            }
        }

        /// <summary>
        /// Põe todo o saldo (ou zera) nos itens selecionados; sem seleção, em todos.
        /// </summary>
        /// <param name="bToda">"Toda" coloca o saldo inteiro; senão zera.</param>
        private void Aplicar_Quantidade(bool bToda)
        {
            if (myItens == null)
            {
                return;
            }

            // Pending edits are committed before the loop overwrites the quantities, so no typed
            // value stays in the editor while the rows change.
            gridView_Itens.PostEditor();
            gridView_Itens.UpdateCurrentRow();

            // Negative handles, such as group rows, are dropped. With no row selected, the action
            // applies to every data row from 0 to DataRowCount minus 1.
            int[] aLinhas_Selecionadas = gridView_Itens.GetSelectedRows().Where(h => h >= 0).ToArray();
            // Example: with rows 1 and 3 checked, only those two change. With nothing checked and
            // five rows, handles 0 to 4 are used.
            int[] aLinhas = aLinhas_Selecionadas.Length > 0
                ? aLinhas_Selecionadas
                : Enumerable.Range(0, gridView_Itens.DataRowCount).ToArray();

            // An empty grid gives an empty range, so nothing happens.
            if (aLinhas.Length == 0)
            {
                return;
            }

            foreach (int iLinha in aLinhas)
            {
                // Rows that are not an Item_Venda are skipped.
                if (!(gridView_Itens.GetRow(iLinha) is Negocios.Faturamento.Devolucao_Venda.Item_Venda objItem))
                {
                    continue;
                }

                // "Toda" copies Saldo into the quantity to return. A row whose Saldo is zero
                // therefore stays at zero.
                objItem.Quantidade_Devolver = bToda ? objItem.Saldo : 0;
            }

            // Redraws the grid so the new quantities and their bold highlight show at once.
            gridView_Itens.RefreshData();
        }

        /// <summary>
        /// Pinta o saldo e a quantidade a devolver: saldo zerado como crítico, parcial como alerta,
        /// inteiro como sucesso; a coluna a devolver destacada quando tem alguma coisa.
        /// </summary>
        private void GridView_Itens_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // Runs for every visible cell. Handles with no Item_Venda behind them keep the default
            // look.
            if (!(gridView_Itens.GetRow(e.RowHandle) is Negocios.Faturamento.Devolucao_Venda.Item_Venda objItem))
            {
                return;
            }

            // Example with Vendida 10: Saldo 0 is critical, Saldo 4 is a warning, and Saldo 10 is
            // success. The color is set and the method returns, so the quantity column rule below
            // never applies to the Saldo cell.
            if (e.Column == gridColumn_Item_Saldo)
            {
                // A negative Saldo is painted critical as well.
                if (objItem.Saldo <= 0)
                {
                    e.Appearance.ForeColor = DevExpress.LookAndFeel.DXSkinColors.ForeColors.Critical;

                    return;
                }

                if (objItem.Saldo < objItem.Vendida)
                {
                    e.Appearance.ForeColor = DevExpress.LookAndFeel.DXSkinColors.ForeColors.Warning;

                    return;
                }

                e.Appearance.ForeColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Success;

                return;
            }

            // Example: a row with Quantidade_Devolver 2 shows that cell bold in the Question
            // color. A zero leaves the default style.
            if (e.Column == gridColumn_Item_Devolver && objItem.Quantidade_Devolver > 0)
            {
                e.Appearance.ForeColor = DevExpress.LookAndFeel.DXSkinColors.ForeColors.Question;
                e.Appearance.FontStyleDelta = FontStyle.Bold;
            }
        }

        /// <summary>
        /// Mostra o movimento financeiro só no abatimento da duplicata; o espelho e o plano de
        /// contas no título de acerto e no abatimento.
        /// </summary>
        private void Ajustar_Destino()
        {
            // Value 2 (Abater da duplicata) shows the financial movement. Values 1 and 2 show the
            // mirror supplier and the chart of accounts. Values 0 and 3 hide all three. A null
            // EditValue counts as 0.
            int iDestino = Convert.ToInt32(radioGroup_Destino.EditValue ?? 0);
            // bAcerto is true only for value 2.
            bool bAcerto = iDestino == 2;

            layoutControlItem_Movimento_Financeiro.Visibility = bAcerto
                ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always
                : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            DevExpress.XtraLayout.Utils.LayoutVisibility eVis_Divida = (iDestino == 1 || bAcerto)
                ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always
                : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            layoutControlItem_Espelho.Visibility     = eVis_Divida;
            layoutControlItem_Plano_Contas.Visibility = eVis_Divida;
        }

        /// <summary>Guarda o plano de contas da devolução pra vir preenchido da próxima vez.</summary>
        private void Lembrar_Plano_Contas()
        {
            // Trimmed the same way Parametros_Da_Tela reads the account, so the saved ID matches
            // what would be sent.
            string tConta = caltarixFiltro_Plano_Contas.Conta_Fluxo_Caixa?.ID?.Trim() ?? string.Empty;

            // An empty account is not saved, so clearing the field keeps the last saved account
            // for next time.
            if (tConta == string.Empty)
            {
                return;
            }

            try
            {
                // Saved under the key from Chave_Registro_Plano_Contas, which Preparar reads back
                // to preset the account.
                Componentes.Util.Registro.Setar(Chave_Registro_Plano_Contas(), tConta);
            }
            catch
            {
                // O registro é só comodidade: se não gravar, a tela segue normal.
            }
        }

        /// <summary>Guarda o movimento financeiro da devolução pra vir preenchido da próxima vez.</summary>
        private void Lembrar_Movimento_Financeiro()
        {
            // With nothing selected nothing is saved, so the last saved movement stays.
            if (comboBoxEdit_Movimento_Financeiro.SelectedIndex < 0)
            {
                return;
            }

            try
            {
                // Stores the item's Chave, which Preparar later passes to CALTARIX_Posicionar_Item
                // to restore the selection.
                Componentes.Util.Registro.Setar(Chave_Registro_Movimento_Financeiro(), ExtComboBoxEdit.CALTARIX_Pegar_Item(comboBoxEdit_Movimento_Financeiro).Chave);
            }
            catch
            {
                // O registro é só comodidade: se não gravar, a tela segue normal.
            }
        }

        #endregion

        #region Gerar

        /// <summary>
        /// Recolhe na tela os parâmetros das opções da devolução (série, movimento, cliente, espelho, plano de contas).
        /// </summary>
        private Negocios.Faturamento.Devolucao_Venda.Parametros Parametros_Da_Tela()
        {
            // The cell being edited is committed first, so a quantity typed without leaving the
            // cell is counted by Conferir, Gerar and the CFOP prediction.
            gridView_Itens.PostEditor();
            gridView_Itens.UpdateCurrentRow();

            // Every missing control value becomes an empty string and a null radio value becomes
            // 0, so Conferir never receives nulls for these fields.
            Negocios.Faturamento.Devolucao_Venda.Parametros objParametros = new Negocios.Faturamento.Devolucao_Venda.Parametros
            {
                Movimento = caltarixFiltro_Movimento.CALTARIX_Tipo_Movimento?.Pkey ?? string.Empty,
                Serie = comboBoxEdit_Serie.SelectedIndex < 0 ? string.Empty : ExtComboBoxEdit.CALTARIX_Pegar_Item(comboBoxEdit_Serie).Chave ?? string.Empty,
                Cliente = uscCliente_Devolucao.CALTARIX_Cliente?.ID ?? string.Empty,
                ST = (Negocios.Faturamento.Devolucao_Venda.eTributo_Valor)Convert.ToInt32(radioGroup_ST.EditValue ?? 0),
                FCP = (Negocios.Faturamento.Devolucao_Venda.eTributo_Valor)Convert.ToInt32(radioGroup_FCP.EditValue ?? 0),
                IPI = (Negocios.Faturamento.Devolucao_Venda.eTributo_Valor)Convert.ToInt32(radioGroup_IPI.EditValue ?? 0),
                Destino = (Negocios.Faturamento.Devolucao_Venda.eDestino_Valor)Convert.ToInt32(radioGroup_Destino.EditValue ?? 0),
                Movimento_Financeiro = comboBoxEdit_Movimento_Financeiro.SelectedIndex < 0 ? string.Empty : ExtComboBoxEdit.CALTARIX_Pegar_Item(comboBoxEdit_Movimento_Financeiro).Chave ?? string.Empty,
                Observacoes = myUscObservacoes.CALTARIX_Texto ?? string.Empty,
                Observacoes_Internas = myUscObservacoes_Internas.CALTARIX_Texto ?? string.Empty,
                Espelho = uscFornecedor_Espelho.CALTARIX_Fornecedor?.ID ?? string.Empty,
                Espelho_Nome = uscFornecedor_Espelho.CALTARIX_Fornecedor?.Razao_Social ?? string.Empty,
                Plano_Contas = caltarixFiltro_Plano_Contas.Conta_Fluxo_Caixa?.ID?.Trim() ?? string.Empty
            };

            // A key of "-1" counts as no choice and is sent as empty, the same as when nothing is
            // selected.
            if (objParametros.Serie == "-1")
            {
                objParametros.Serie = string.Empty;
            }

            if (objParametros.Movimento_Financeiro == "-1")
            {
                objParametros.Movimento_Financeiro = string.Empty;
            }

            return objParametros;
        }

        /// <summary>
        /// Gera a nota de devolução com os itens devolvidos e o destino escolhido, depois de conferir e confirmar.
        /// </summary>
        private void Gerar()
        {
            // The confirm button is disabled without a sale, but this check still guards any other
            // way of reaching Gerar.
            if (myDevolucao?.Venda_Origem == null)
            {
                Util.Mensagem.Exibir_Aviso("Escolha a venda a devolver.", this);

                return;
            }

            // Collected once and reused by Conferir, the confirmation text and Gerar, so all three
            // see the same choices.
            Negocios.Faturamento.Devolucao_Venda.Parametros objParametros = Parametros_Da_Tela();

            if (objParametros.Destino == Negocios.Faturamento.Devolucao_Venda.eDestino_Valor.Vale_Credito)
            {
                // The date is asked for only when the vale policy demands a typed validity. It
                // starts at today plus 90 days, and today is passed as the lowest date allowed.
                // Cancelling the date window cancels the whole generation.
                if (myDevolucao.Politica_Vale?.Exige_Validade_Digitada ?? false)
                {
                    DateTime dtValidade = DateTime.Today.AddDays(90);

                    // dtValidade is passed by ref and holds the chosen date only when the window
                    // returns true.
                    if (!new CALTARIXFormularios().CALTARIX_Exibir_Janela_DataHora_Simples(
                            "Validade do vale crédito",
                            "A validade padrão do vale ainda não foi definida nos parâmetros do financeiro. Informe até quando o vale vale.",
                            ref dtValidade, false, DateTime.Today))
                    {
                        return;
                    }

                    // This is set before Conferir and before the confirmation text, so both see
                    // the typed validity.
                    objParametros.Vale_Validade = dtValidade.Date;
                }
            }

            // Conferir checks the parameters and items before any question is asked. An error
            // stops the flow before the confirmation.
            Exception objErro = myDevolucao.Conferir(objParametros);

            if (objErro != null)
            {
                Util.Erros.Processar_Erro_Flyout(objErro, this);

                return;
            }

            // Only items with a quantity above zero count toward the number shown in the
            // confirmation.
            int iQtd_Itens = myDevolucao.Itens.Count(i => i.Quantidade_Devolver > 0);

            // Example: Abatimento gives "abatendo das duplicatas em aberto da venda". Any
            // destination not matched by the three tests falls to "sem lançamento financeiro".
            string tLado = objParametros.Destino == Negocios.Faturamento.Devolucao_Venda.eDestino_Valor.Acerto
                ? "com título de acerto ao cliente"
                : objParametros.Destino == Negocios.Faturamento.Devolucao_Venda.eDestino_Valor.Abatimento
                    ? "abatendo das duplicatas em aberto da venda"
                    : objParametros.Destino == Negocios.Faturamento.Devolucao_Venda.eDestino_Valor.Vale_Credito
                        ? "com vale crédito ao cliente" + _Texto_Validade_Vale(objParametros)
                        : "sem lançamento financeiro";

            // Example: 3 items of sale 123 with Acerto read "Gerar a devolução de 3 item(ns) da
            // venda 123, com título de acerto ao cliente?".
            string tMsg = string.Format("Gerar a devolução de {0} item(ns) da venda {1}, {2}?",
                iQtd_Itens, myDevolucao.Venda_Origem.Numero, tLado);

            // The warning about earlier returns goes above the question, separated by a blank
            // line, so the user reads it before answering.
            if (myDevolucao.Aviso_Devolucao_Anterior != string.Empty)
            {
                tMsg = myDevolucao.Aviso_Devolucao_Anterior + Environment.NewLine + Environment.NewLine + tMsg;
            }

            // Answering No leaves the form open with every choice kept.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(tMsg, this) == DialogResult.No)
            {
                return;
            }

            // Starts null and is read only after the error check below.
            Negocios.Faturamento.Devolucao_Venda.Resultado objResultado = null;

            try
            {
                Util.Trabalho.Iniciar(true);

                // The wait indicator is released in both the success path and the catch, so an
                // exception from Gerar never leaves it running.
                objErro = myDevolucao.Gerar(objParametros, this.GetType().FullName + ".Gerar()", out objResultado);
                
                Util.Trabalho.Descansar();
            }
            catch (Exception ex)
            {
                objErro = ex;
                
                Util.Trabalho.Descansar();
            }
            
            if (objErro != null)
            {
                // A generation error leaves the form open so the choices can be adjusted and tried
                // again.
                Util.Erros.Processar_Erro_Flyout(objErro, this);

                return;
            }

            // From here on, myDevolucao.Gerar is relied on to fill objResultado whenever it
            // returns no error.
            if (objResultado.Alertas.Count > 0 || objResultado.Abatimentos.Count > 0 || objResultado.Vale_ID > 0)
            {
                // Copied so the abatement and vale lines can be placed in front of the business
                // alerts.
                List<string> lMensagens = objResultado.Alertas.ToList();

                if (objResultado.Abatimentos.Count > 0)
                {
                    // Example: 250 abated shows "Abatido das duplicatas da venda: 250,00 (...)"
                    // under pt-BR, with the Abatimentos entries joined by ", ".
                    lMensagens.Insert(0, string.Format("Abatido das duplicatas da venda: {0:N2} ({1}).",
                        objResultado.Valor_Abatido, string.Join(", ", objResultado.Abatimentos)));
                }

                if (objResultado.Vale_ID > 0)
                {
                    // Inserted at position 0 after the abatement line, so the vale line comes
                    // first, then the abatement, then the alerts.
                    lMensagens.Insert(0, string.Format("Vale crédito {0} emitido, de {1:N2}. Entregue o vale impresso ao cliente.",
                        objResultado.Vale_Numero, objResultado.Total));
                }

                // The summary window appears only when there are alerts, abatements or a vale to
                // report.
                new CALTARIXFormularios().CALTARIX_Exibir_Mensagem_Longa("Devolução gerada",
                    string.Join(Environment.NewLine, lMensagens),
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            if (objResultado.Vale_ID > 0)
            {
                // The note and the vale already exist at this point. A print failure is only
                // reported, and the form still closes with the generated note.
                try
                {
                    // A false result means no print model is registered. That case is a warning
                    // that points to reprinting later, not an error.
                    if (!clsVale_Credito_Impressao.Imprimir_Padrao(objResultado.Vale_ID, objResultado.Vale_Numero))
                    {
                        Util.Mensagem.Exibir_Aviso(string.Format(
                            "Não há modelo de impressão de vale crédito cadastrado. O vale {0} pode ser impresso depois na Manutenção de Vale Crédito.",
                            objResultado.Vale_Numero), this);
                    }
                }
                catch (Exception ex)
                {
                    Util.Erros.Processar_Erro(ex);
                }
            }

            // Must stay before DialogResult = OK: setting OK leads to the close, and FormClosed
            // reads this id to open the note.
            Nota_Gerada_ID = objResultado.Nota_ID;

            // Setting DialogResult on a modal form closes it. Close is also called, which covers a
            // form that was not shown modally.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>Texto do prazo do vale pra pergunta de confirmação (", válido até dd/MM/aaaa" ou ", sem validade").</summary>
        private string _Texto_Validade_Vale(Negocios.Faturamento.Devolucao_Venda.Parametros p)
        {
            // A typed validity wins over the policy. Without a policy the text is empty. With
            // Dias_Validade of 30, the text shows today plus 30 days.
            if (p.Vale_Validade.HasValue)
            {
                return string.Format(", válido até {0:dd/MM/yyyy}", p.Vale_Validade.Value);
            }

            Negocios.Financeiro.Vale_Credito.Politica objPol = myDevolucao.Politica_Vale;

            if (objPol == null)
            {
                return string.Empty;
            }

            if (objPol.Sem_Validade)
            {
                return ", sem validade";
            }

            return string.Format(", válido até {0:dd/MM/yyyy}", DateTime.Today.AddDays(objPol.Dias_Validade));
        }

        /// <summary>
        /// Em vez de gerar direto, monta a devolução e abre na tela de inclusão manual de nota, pra
        /// revisar e emitir por lá.
        /// </summary>
        private void Abrir_Na_Inclusao()
        {
            if (myDevolucao?.Venda_Origem == null)
            {
                return;
            }

            // Asks for the generic access permission named by cntDiretiva_Abrir_Inclusao.
            clsRestricoes objRestricoes = new clsRestricoes();
            objRestricoes.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Acesso_Generico, cntDiretiva_Abrir_Inclusao);

            // The permission check runs before anything is read or assembled, so a refused user
            // costs no database work.
            if (!objRestricoes.Validar("", "", this.GetType().FullName + ".Abrir_Na_Inclusao()", "", null))
            {
                // When Validar returns false, the method returns here and the screen stays as it
                // was.
                return;
            }

            Negocios.Faturamento.Devolucao_Venda.Parametros objParametros = Parametros_Da_Tela();

            // A vale crédito is issued only through Gerar, so this path refuses that destination
            // before any assembly work starts.
            if (objParametros.Destino == Negocios.Faturamento.Devolucao_Venda.eDestino_Valor.Vale_Credito)
            {
                Util.Mensagem.Exibir_Aviso("O vale crédito sai pelo Gerar. Para abrir na inclusão manual, escolha outro destino do valor.", this);

                return;
            }

            // Checked against the screen's myDevolucao before the separate assembly instance is
            // loaded, so invalid choices are rejected early.
            Exception objErro = myDevolucao.Conferir(objParametros);

            if (objErro != null)
            {
                Util.Erros.Processar_Erro_Flyout(objErro, this);

                return;
            }

            // Declared outside the try so the failure path below can close the connection and the
            // success path can hand it on.
            ConexaoSqlClient objConexao = null;
            Negocios.Faturamento.Nota_Fiscal_Propria_Inclusao objInclusao = null;

            try
            {
                Util.Trabalho.Iniciar(true);

                // Opened with the same logon string as myConexao but as a separate connection.
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // Montar works on a separate Devolucao_Venda over a separate connection, so
                // myDevolucao and myConexao stay as they were if the user comes back to this
                // screen.
                Negocios.Faturamento.Devolucao_Venda objMontagem = new Negocios.Faturamento.Devolucao_Venda(Util.Sessao.Sessao_Atual, objConexao);

                // Reloads the same sale by its ID into the new instance.
                objErro = objMontagem.Carregar(myDevolucao.Venda_Origem.ID);

                // A load error skips both the quantity copy and Montar, and is handled with any
                // Montar error below.
                if (objErro == null)
                {
                    // Example: screen items A with 2 and B with 0 give the new instance A 2 and B
                    // 0. An item found only in the new load gets 0.
                    foreach (Negocios.Faturamento.Devolucao_Venda.Item_Venda item in objMontagem.Itens)
                    {
                        // The screen's quantities are carried over by Item_Pkey into a fresh
                        // instance loaded on its own connection. Any item without a match on the
                        // screen goes with zero, so only what the user chose is returned.
                        Negocios.Faturamento.Devolucao_Venda.Item_Venda objEscolhido = myDevolucao.Itens.FirstOrDefault(i => i.Item_Pkey == item.Item_Pkey);

                        item.Quantidade_Devolver = objEscolhido == null ? 0 : objEscolhido.Quantidade_Devolver;
                    }

                    // Montar builds objInclusao from the copied quantities and the same parameters
                    // that Conferir accepted.
                    objErro = objMontagem.Montar(objParametros, out objInclusao);
                }

                Util.Trabalho.Descansar();
            }
            catch (Exception ex)
            {
                // Exceptions from Carregar, the copy or Montar join the same failure path as
                // returned errors.
                objErro = ex;

                Util.Trabalho.Descansar();
            }

            // The new connection is closed here only on failure. On success it is passed still
            // open to the inclusion form.
            if (objErro != null)
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }

                Util.Erros.Processar_Erro_Flyout(objErro, this);

                return;
            }

            // The form closes with OK only when the inclusion reports a value above zero.
            // Otherwise the user stays here with the choices intact.
            if (Manutencao_Notas.Nota_Fiscal_Propria.Inclusao.frmNota_Fiscal_Propria_Inclusao.Incluir(this, objInclusao, objConexao) > 0)
            {
                // Nota_Gerada_ID stays zero on this path, so Abrir returns 0 to its caller.
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        #endregion

        #region Designer

        /// <summary>
        /// Designer container. Dispose releases it together with the components it holds.
        /// </summary>
        private IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Venda;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Devolucao;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Itens;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Venda;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Detalhes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Avisos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Movimento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Serie;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Cliente_Devolucao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_ST;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_FCP;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_IPI;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Destino;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Movimento_Financeiro;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Toda;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Zerar;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Itens;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Abrir_Inclusao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Itens;
        /// <summary>
        /// Sale picker whose CALTARIX_Nota_Alterada event drives Venda_Alterada.
        /// </summary>
        private CALTARIXFiltro_Nota_Fiscal_Propria caltarixFiltro_Venda;
        private SimpleButton simpleButton_Detalhes;
        private LabelControl labelControl_Avisos;
        private CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit caltarixFiltro_Movimento;
        private ComboBoxEdit comboBoxEdit_Serie;
        /// <summary>
        /// Client of the return, made read-only by Mostrar_Cliente when the sale already has an
        /// identified client.
        /// </summary>
        private CALTARIXFiltro_Cliente_Persistencia_Single uscCliente_Devolucao;
        private RadioGroup radioGroup_ST;
        private RadioGroup radioGroup_FCP;
        private RadioGroup radioGroup_IPI;
        /// <summary>
        /// Items 0 to 3 are "Só a nota", "Título de acerto", "Abater da duplicata" and "Vale
        /// crédito". Ajustar_Destino and Parametros_Da_Tela read the numeric value.
        /// </summary>
        private RadioGroup radioGroup_Destino;
        private ComboBoxEdit comboBoxEdit_Movimento_Financeiro;
        private SimpleButton simpleButton_Toda;
        private SimpleButton simpleButton_Zerar;
        private SimpleButton simpleButton_Abrir_Inclusao;
        private DevExpress.XtraGrid.GridControl gridControl_Itens;
        /// <summary>
        /// Editable only in Quantidade_Devolver. Its RowCellStyle event colors the Saldo and A
        /// Devolver cells.
        /// </summary>
        private GridView gridView_Itens;
        private GridColumn gridColumn_Item_nItem;
        private GridColumn gridColumn_Item_Codigo;
        private GridColumn gridColumn_Item_Descricao;
        private GridColumn gridColumn_Item_Unidade;
        private GridColumn gridColumn_Item_Unitario;
        private GridColumn gridColumn_Item_Total;
        private GridColumn gridColumn_Item_Vendida;
        private GridColumn gridColumn_Item_Devolvida;
        /// <summary>
        /// Bound to Saldo and colored critical, warning or success by GridView_Itens_RowCellStyle.
        /// </summary>
        private GridColumn gridColumn_Item_Saldo;
        /// <summary>
        /// Bound to Quantidade_Devolver and shown bold when above zero.
        /// </summary>
        private GridColumn gridColumn_Item_Devolver;
        /// <summary>
        /// Bound to CFOP_Exibido, which changes after each Prever_CFOP.
        /// </summary>
        private GridColumn gridColumn_Item_CFOP;
        /// <summary>
        /// Hosts myUscObservacoes, which Inicializar_Componentes adds and docks.
        /// </summary>
        private PanelControl panelControl_Observacoes;
        private PanelControl panelControl_Observacoes_Internas;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Observacoes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Observacoes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Observacoes_Internas;
        /// <summary>
        /// Mirror supplier filled by Mostrar_Espelho and shown only for destinations 1 and 2.
        /// </summary>
        private CALTARIXFiltro_Fornecedor_Persistencia_Single uscFornecedor_Espelho;
        private CALTARIXFiltro_Plano_Contas_searchLookUpEdit caltarixFiltro_Plano_Contas;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Espelho;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Plano_Contas;

        /// <summary>
        /// Disposes the designer container when disposing. The connection is closed in the
        /// FormClosed handler, not here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout with the sale group on top, then the return options, the two notes
        /// panels and the item grid. The warnings, mirror and account items start hidden, and each
        /// tax radio group offers 0 Proporcional and 1 Copiar da venda.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmDevolucao_Venda));
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            caltarixFiltro_Venda = new CALTARIXFiltro_Nota_Fiscal_Propria();
            simpleButton_Detalhes = new SimpleButton();
            labelControl_Avisos = new LabelControl();
            caltarixFiltro_Movimento = new CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit();
            comboBoxEdit_Serie = new ComboBoxEdit();
            uscCliente_Devolucao = new CALTARIXFiltro_Cliente_Persistencia_Single();
            radioGroup_ST = new RadioGroup();
            radioGroup_FCP = new RadioGroup();
            radioGroup_IPI = new RadioGroup();
            radioGroup_Destino = new RadioGroup();
            comboBoxEdit_Movimento_Financeiro = new ComboBoxEdit();
            uscFornecedor_Espelho = new CALTARIXFiltro_Fornecedor_Persistencia_Single();
            caltarixFiltro_Plano_Contas = new CALTARIXFiltro_Plano_Contas_searchLookUpEdit();
            simpleButton_Toda = new SimpleButton();
            simpleButton_Zerar = new SimpleButton();
            simpleButton_Abrir_Inclusao = new SimpleButton();
            gridControl_Itens = new DevExpress.XtraGrid.GridControl();
            gridView_Itens = new GridView();
            gridColumn_Item_nItem = new GridColumn();
            gridColumn_Item_Codigo = new GridColumn();
            gridColumn_Item_Descricao = new GridColumn();
            gridColumn_Item_Unidade = new GridColumn();
            gridColumn_Item_Unitario = new GridColumn();
            gridColumn_Item_Total = new GridColumn();
            gridColumn_Item_Vendida = new GridColumn();
            gridColumn_Item_Devolvida = new GridColumn();
            gridColumn_Item_Saldo = new GridColumn();
            gridColumn_Item_Devolver = new GridColumn();
            gridColumn_Item_CFOP = new GridColumn();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlGroup_Venda = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem_Venda = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Detalhes = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Avisos = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup_Devolucao = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem_Movimento = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Serie = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Cliente_Devolucao = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_ST = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_FCP = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_IPI = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Destino = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Movimento_Financeiro = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Espelho = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Plano_Contas = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup_Itens = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem_Toda = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Zerar = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem_Itens = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem_Abrir_Inclusao = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Itens = new DevExpress.XtraLayout.LayoutControlItem();
            panelControl_Observacoes = new PanelControl();
            panelControl_Observacoes_Internas = new PanelControl();
            layoutControlItem_Observacoes = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Observacoes_Internas = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup_Observacoes = new DevExpress.XtraLayout.LayoutControlGroup();
            ((ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((ISupportInitialize)comboBoxEdit_Serie.Properties).BeginInit();
            ((ISupportInitialize)radioGroup_ST.Properties).BeginInit();
            ((ISupportInitialize)radioGroup_FCP.Properties).BeginInit();
            ((ISupportInitialize)radioGroup_IPI.Properties).BeginInit();
            ((ISupportInitialize)radioGroup_Destino.Properties).BeginInit();
            ((ISupportInitialize)comboBoxEdit_Movimento_Financeiro.Properties).BeginInit();
            ((ISupportInitialize)gridControl_Itens).BeginInit();
            ((ISupportInitialize)gridView_Itens).BeginInit();
            ((ISupportInitialize)Root).BeginInit();
            ((ISupportInitialize)layoutControlGroup_Venda).BeginInit();
            ((ISupportInitialize)layoutControlItem_Venda).BeginInit();
            ((ISupportInitialize)layoutControlItem_Detalhes).BeginInit();
            ((ISupportInitialize)layoutControlItem_Avisos).BeginInit();
            ((ISupportInitialize)layoutControlGroup_Devolucao).BeginInit();
            ((ISupportInitialize)layoutControlItem_Movimento).BeginInit();
            ((ISupportInitialize)layoutControlItem_Serie).BeginInit();
            ((ISupportInitialize)layoutControlItem_Cliente_Devolucao).BeginInit();
            ((ISupportInitialize)layoutControlItem_ST).BeginInit();
            ((ISupportInitialize)layoutControlItem_FCP).BeginInit();
            ((ISupportInitialize)layoutControlItem_IPI).BeginInit();
            ((ISupportInitialize)layoutControlItem_Destino).BeginInit();
            ((ISupportInitialize)layoutControlItem_Movimento_Financeiro).BeginInit();
            ((ISupportInitialize)layoutControlItem_Espelho).BeginInit();
            ((ISupportInitialize)layoutControlItem_Plano_Contas).BeginInit();
            ((ISupportInitialize)layoutControlGroup_Itens).BeginInit();
            ((ISupportInitialize)layoutControlItem_Toda).BeginInit();
            ((ISupportInitialize)layoutControlItem_Zerar).BeginInit();
            ((ISupportInitialize)emptySpaceItem_Itens).BeginInit();
            ((ISupportInitialize)layoutControlItem_Abrir_Inclusao).BeginInit();
            ((ISupportInitialize)layoutControlItem_Itens).BeginInit();
            ((ISupportInitialize)panelControl_Observacoes).BeginInit();
            ((ISupportInitialize)panelControl_Observacoes_Internas).BeginInit();
            ((ISupportInitialize)layoutControlItem_Observacoes).BeginInit();
            ((ISupportInitialize)layoutControlItem_Observacoes_Internas).BeginInit();
            ((ISupportInitialize)layoutControlGroup_Observacoes).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(panelControl_Observacoes);
            layoutControl1.Controls.Add(panelControl_Observacoes_Internas);
            layoutControl1.Controls.Add(caltarixFiltro_Venda);
            layoutControl1.Controls.Add(simpleButton_Detalhes);
            layoutControl1.Controls.Add(labelControl_Avisos);
            layoutControl1.Controls.Add(caltarixFiltro_Movimento);
            layoutControl1.Controls.Add(comboBoxEdit_Serie);
            layoutControl1.Controls.Add(uscCliente_Devolucao);
            layoutControl1.Controls.Add(radioGroup_ST);
            layoutControl1.Controls.Add(radioGroup_FCP);
            layoutControl1.Controls.Add(radioGroup_IPI);
            layoutControl1.Controls.Add(radioGroup_Destino);
            layoutControl1.Controls.Add(comboBoxEdit_Movimento_Financeiro);
            layoutControl1.Controls.Add(uscFornecedor_Espelho);
            layoutControl1.Controls.Add(caltarixFiltro_Plano_Contas);
            layoutControl1.Controls.Add(simpleButton_Toda);
            layoutControl1.Controls.Add(simpleButton_Zerar);
            layoutControl1.Controls.Add(simpleButton_Abrir_Inclusao);
            layoutControl1.Controls.Add(gridControl_Itens);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Location = new Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(617, 339, 650, 400);
            layoutControl1.Root = Root;
            layoutControl1.Size = new Size(1280, 760);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // caltarixFiltro_Venda
            // 
            caltarixFiltro_Venda.Location = new Point(7, 28);
            caltarixFiltro_Venda.Name = "caltarixFiltro_Venda";
            caltarixFiltro_Venda.Size = new Size(1127, 36);
            caltarixFiltro_Venda.TabIndex = 0;
            // 
            // simpleButton_Detalhes
            // 
            simpleButton_Detalhes.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            simpleButton_Detalhes.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("simpleButton_Detalhes.ImageOptions.SvgImage");
            simpleButton_Detalhes.ImageOptions.SvgImageSize = new Size(16, 16);
            simpleButton_Detalhes.Location = new Point(1138, 28);
            simpleButton_Detalhes.Name = "simpleButton_Detalhes";
            simpleButton_Detalhes.Size = new Size(135, 36);
            simpleButton_Detalhes.StyleController = layoutControl1;
            simpleButton_Detalhes.TabIndex = 8;
            simpleButton_Detalhes.Text = "Detalhes da Venda";
            // 
            // labelControl_Avisos
            // 
            labelControl_Avisos.AutoSizeMode = LabelAutoSizeMode.Vertical;
            labelControl_Avisos.Location = new Point(7, 68);
            labelControl_Avisos.Name = "labelControl_Avisos";
            labelControl_Avisos.Padding = new System.Windows.Forms.Padding(6);
            labelControl_Avisos.Size = new Size(1266, 12);
            labelControl_Avisos.StyleController = layoutControl1;
            labelControl_Avisos.TabIndex = 9;
            // 
            // caltarixFiltro_Movimento
            // 
            caltarixFiltro_Movimento.CALTARIX_Opcao_Selecionada = CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit.eOpcao_Selecionada.Nao_Selecionado;
            caltarixFiltro_Movimento.CALTARIX_Permitir_Opcao_Buscar = true;
            caltarixFiltro_Movimento.CALTARIX_Permitir_Opcao_Todos = true;
            caltarixFiltro_Movimento.CALTARIX_ReadOnly = false;
            caltarixFiltro_Movimento.Location = new Point(7, 129);
            caltarixFiltro_Movimento.Margin = new System.Windows.Forms.Padding(2);
            caltarixFiltro_Movimento.Name = "caltarixFiltro_Movimento";
            caltarixFiltro_Movimento.Size = new Size(403, 20);
            caltarixFiltro_Movimento.TabIndex = 10;
            // 
            // comboBoxEdit_Serie
            // 
            comboBoxEdit_Serie.Location = new Point(1071, 129);
            comboBoxEdit_Serie.Name = "comboBoxEdit_Serie";
            comboBoxEdit_Serie.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit_Serie.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit_Serie.Size = new Size(202, 20);
            comboBoxEdit_Serie.StyleController = layoutControl1;
            comboBoxEdit_Serie.TabIndex = 11;
            // 
            // uscCliente_Devolucao
            // 
            uscCliente_Devolucao.CALTARIX_Cliente = null;
            uscCliente_Devolucao.Location = new Point(414, 129);
            uscCliente_Devolucao.Name = "uscCliente_Devolucao";
            uscCliente_Devolucao.Size = new Size(653, 20);
            uscCliente_Devolucao.TabIndex = 12;
            // 
            // radioGroup_ST
            // 
            radioGroup_ST.Location = new Point(7, 171);
            radioGroup_ST.Name = "radioGroup_ST";
            radioGroup_ST.Properties.Columns = 2;
            radioGroup_ST.Properties.ItemHorzAlignment = RadioItemHorzAlignment.Near;
            radioGroup_ST.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[]
            {
                new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Proporcional"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Copiar da venda")
            });
            radioGroup_ST.Size = new Size(210, 34);
            radioGroup_ST.StyleController = layoutControl1;
            radioGroup_ST.TabIndex = 13;
            // 
            // radioGroup_FCP
            // 
            radioGroup_FCP.Location = new Point(221, 171);
            radioGroup_FCP.Name = "radioGroup_FCP";
            radioGroup_FCP.Properties.Columns = 2;
            radioGroup_FCP.Properties.ItemHorzAlignment = RadioItemHorzAlignment.Near;
            radioGroup_FCP.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[]
            {
                new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Proporcional"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Copiar da venda")
            });
            radioGroup_FCP.Size = new Size(205, 34);
            radioGroup_FCP.StyleController = layoutControl1;
            radioGroup_FCP.TabIndex = 14;
            // 
            // radioGroup_IPI
            // 
            radioGroup_IPI.Location = new Point(430, 171);
            radioGroup_IPI.Name = "radioGroup_IPI";
            radioGroup_IPI.Properties.Columns = 2;
            radioGroup_IPI.Properties.ItemHorzAlignment = RadioItemHorzAlignment.Near;
            radioGroup_IPI.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[]
            {
                new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Proporcional"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Copiar da venda")
            });
            radioGroup_IPI.Size = new Size(196, 34);
            radioGroup_IPI.StyleController = layoutControl1;
            radioGroup_IPI.TabIndex = 15;
            // 
            // radioGroup_Destino
            // 
            radioGroup_Destino.Location = new Point(630, 171);
            radioGroup_Destino.Name = "radioGroup_Destino";
            radioGroup_Destino.Properties.Columns = 2;
            radioGroup_Destino.Properties.ItemHorzAlignment = RadioItemHorzAlignment.Near;
            radioGroup_Destino.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[]
            {
                new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Só a nota"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Título de acerto"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "Abater da duplicata"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(3, "Vale crédito")
            });
            radioGroup_Destino.Size = new Size(295, 34);
            radioGroup_Destino.StyleController = layoutControl1;
            radioGroup_Destino.TabIndex = 16;
            // 
            // comboBoxEdit_Movimento_Financeiro
            // 
            comboBoxEdit_Movimento_Financeiro.Location = new Point(929, 171);
            comboBoxEdit_Movimento_Financeiro.Name = "comboBoxEdit_Movimento_Financeiro";
            comboBoxEdit_Movimento_Financeiro.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit_Movimento_Financeiro.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit_Movimento_Financeiro.Size = new Size(344, 20);
            comboBoxEdit_Movimento_Financeiro.StyleController = layoutControl1;
            comboBoxEdit_Movimento_Financeiro.TabIndex = 17;
            // 
            // uscFornecedor_Espelho
            // 
            uscFornecedor_Espelho.CALTARIX_Fornecedor = null;
            uscFornecedor_Espelho.Location = new Point(7, 227);
            uscFornecedor_Espelho.Margin = new System.Windows.Forms.Padding(2);
            uscFornecedor_Espelho.Name = "uscFornecedor_Espelho";
            uscFornecedor_Espelho.Size = new Size(653, 20);
            uscFornecedor_Espelho.TabIndex = 24;
            // 
            // caltarixFiltro_Plano_Contas
            // 
            caltarixFiltro_Plano_Contas.Location = new Point(664, 227);
            caltarixFiltro_Plano_Contas.Margin = new System.Windows.Forms.Padding(2);
            caltarixFiltro_Plano_Contas.Name = "caltarixFiltro_Plano_Contas";
            caltarixFiltro_Plano_Contas.Size = new Size(609, 20);
            caltarixFiltro_Plano_Contas.TabIndex = 25;
            // 
            // simpleButton_Toda
            // 
            simpleButton_Toda.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            simpleButton_Toda.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("simpleButton_Toda.ImageOptions.SvgImage");
            simpleButton_Toda.ImageOptions.SvgImageSize = new Size(16, 16);
            simpleButton_Toda.Location = new Point(7, 397);
            simpleButton_Toda.Name = "simpleButton_Toda";
            simpleButton_Toda.Size = new Size(126, 22);
            simpleButton_Toda.StyleController = layoutControl1;
            simpleButton_Toda.TabIndex = 18;
            simpleButton_Toda.Text = "Devolver Tudo";
            // 
            // simpleButton_Zerar
            // 
            simpleButton_Zerar.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            simpleButton_Zerar.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("simpleButton_Zerar.ImageOptions.SvgImage");
            simpleButton_Zerar.ImageOptions.SvgImageSize = new Size(16, 16);
            simpleButton_Zerar.Location = new Point(137, 397);
            simpleButton_Zerar.Name = "simpleButton_Zerar";
            simpleButton_Zerar.Size = new Size(96, 22);
            simpleButton_Zerar.StyleController = layoutControl1;
            simpleButton_Zerar.TabIndex = 19;
            simpleButton_Zerar.Text = "Zerar";
            // 
            // simpleButton_Abrir_Inclusao
            // 
            simpleButton_Abrir_Inclusao.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            simpleButton_Abrir_Inclusao.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("simpleButton_Abrir_Inclusao.ImageOptions.SvgImage");
            simpleButton_Abrir_Inclusao.ImageOptions.SvgImageSize = new Size(16, 16);
            simpleButton_Abrir_Inclusao.Location = new Point(1087, 397);
            simpleButton_Abrir_Inclusao.Name = "simpleButton_Abrir_Inclusao";
            simpleButton_Abrir_Inclusao.Size = new Size(186, 22);
            simpleButton_Abrir_Inclusao.StyleController = layoutControl1;
            simpleButton_Abrir_Inclusao.TabIndex = 20;
            simpleButton_Abrir_Inclusao.Text = "Abrir na Inclusão Manual";
            // 
            // gridControl_Itens
            // 
            gridControl_Itens.Location = new Point(7, 423);
            gridControl_Itens.MainView = gridView_Itens;
            gridControl_Itens.Name = "gridControl_Itens";
            gridControl_Itens.Size = new Size(1266, 330);
            gridControl_Itens.TabIndex = 21;
            gridControl_Itens.ViewCollection.AddRange(new BaseView[] { gridView_Itens });
            // 
            // gridView_Itens
            // 
            gridView_Itens.Columns.AddRange(new GridColumn[]
            {
                gridColumn_Item_nItem,
                gridColumn_Item_Codigo,
                gridColumn_Item_Descricao,
                gridColumn_Item_Unidade,
                gridColumn_Item_Unitario,
                gridColumn_Item_Total,
                gridColumn_Item_Vendida,
                gridColumn_Item_Devolvida,
                gridColumn_Item_Saldo,
                gridColumn_Item_Devolver,
                gridColumn_Item_CFOP
            });
            gridView_Itens.GridControl = gridControl_Itens;
            gridView_Itens.Name = "gridView_Itens";
            gridView_Itens.OptionsDetail.AllowExpandEmptyDetails = false;
            // 
            // gridColumn_Item_nItem
            // 
            gridColumn_Item_nItem.Caption = "Item";
            gridColumn_Item_nItem.FieldName = "nItem";
            gridColumn_Item_nItem.Name = "gridColumn_Item_nItem";
            gridColumn_Item_nItem.Visible = true;
            gridColumn_Item_nItem.VisibleIndex = 0;
            gridColumn_Item_nItem.Width = 45;
            // 
            // gridColumn_Item_Codigo
            // 
            gridColumn_Item_Codigo.Caption = "Código";
            gridColumn_Item_Codigo.FieldName = "Codigo";
            gridColumn_Item_Codigo.Name = "gridColumn_Item_Codigo";
            gridColumn_Item_Codigo.Visible = true;
            gridColumn_Item_Codigo.VisibleIndex = 1;
            gridColumn_Item_Codigo.Width = 100;
            // 
            // gridColumn_Item_Descricao
            // 
            gridColumn_Item_Descricao.Caption = "Descrição";
            gridColumn_Item_Descricao.FieldName = "Descricao";
            gridColumn_Item_Descricao.Name = "gridColumn_Item_Descricao";
            gridColumn_Item_Descricao.Visible = true;
            gridColumn_Item_Descricao.VisibleIndex = 2;
            gridColumn_Item_Descricao.Width = 300;
            // 
            // gridColumn_Item_Unidade
            // 
            gridColumn_Item_Unidade.Caption = "Un.";
            gridColumn_Item_Unidade.FieldName = "Unidade";
            gridColumn_Item_Unidade.Name = "gridColumn_Item_Unidade";
            gridColumn_Item_Unidade.Visible = true;
            gridColumn_Item_Unidade.VisibleIndex = 3;
            gridColumn_Item_Unidade.Width = 45;
            // 
            // gridColumn_Item_Unitario
            // 
            gridColumn_Item_Unitario.Caption = "Unitário";
            gridColumn_Item_Unitario.DisplayFormat.FormatString = "N4";
            gridColumn_Item_Unitario.DisplayFormat.FormatType = FormatType.Numeric;
            gridColumn_Item_Unitario.FieldName = "Unitario";
            gridColumn_Item_Unitario.Name = "gridColumn_Item_Unitario";
            gridColumn_Item_Unitario.Visible = true;
            gridColumn_Item_Unitario.VisibleIndex = 4;
            gridColumn_Item_Unitario.Width = 90;
            // 
            // gridColumn_Item_Total
            // 
            gridColumn_Item_Total.Caption = "Total";
            gridColumn_Item_Total.DisplayFormat.FormatString = "N2";
            gridColumn_Item_Total.DisplayFormat.FormatType = FormatType.Numeric;
            gridColumn_Item_Total.FieldName = "Total";
            gridColumn_Item_Total.Name = "gridColumn_Item_Total";
            gridColumn_Item_Total.Visible = true;
            gridColumn_Item_Total.VisibleIndex = 5;
            gridColumn_Item_Total.Width = 90;
            // 
            // gridColumn_Item_Vendida
            // 
            gridColumn_Item_Vendida.Caption = "Vendida";
            gridColumn_Item_Vendida.DisplayFormat.FormatString = "N4";
            gridColumn_Item_Vendida.DisplayFormat.FormatType = FormatType.Numeric;
            gridColumn_Item_Vendida.FieldName = "Vendida";
            gridColumn_Item_Vendida.Name = "gridColumn_Item_Vendida";
            gridColumn_Item_Vendida.Visible = true;
            gridColumn_Item_Vendida.VisibleIndex = 6;
            gridColumn_Item_Vendida.Width = 80;
            // 
            // gridColumn_Item_Devolvida
            // 
            gridColumn_Item_Devolvida.Caption = "Já Devolvida";
            gridColumn_Item_Devolvida.DisplayFormat.FormatString = "N4";
            gridColumn_Item_Devolvida.DisplayFormat.FormatType = FormatType.Numeric;
            gridColumn_Item_Devolvida.FieldName = "Devolvida_Nota_Propria";
            gridColumn_Item_Devolvida.Name = "gridColumn_Item_Devolvida";
            gridColumn_Item_Devolvida.Visible = true;
            gridColumn_Item_Devolvida.VisibleIndex = 7;
            gridColumn_Item_Devolvida.Width = 85;
            // 
            // gridColumn_Item_Saldo
            // 
            gridColumn_Item_Saldo.Caption = "Saldo";
            gridColumn_Item_Saldo.DisplayFormat.FormatString = "N4";
            gridColumn_Item_Saldo.DisplayFormat.FormatType = FormatType.Numeric;
            gridColumn_Item_Saldo.FieldName = "Saldo";
            gridColumn_Item_Saldo.Name = "gridColumn_Item_Saldo";
            gridColumn_Item_Saldo.Visible = true;
            gridColumn_Item_Saldo.VisibleIndex = 8;
            gridColumn_Item_Saldo.Width = 80;
            // 
            // gridColumn_Item_Devolver
            // 
            gridColumn_Item_Devolver.Caption = "A Devolver";
            gridColumn_Item_Devolver.DisplayFormat.FormatString = "N4";
            gridColumn_Item_Devolver.DisplayFormat.FormatType = FormatType.Numeric;
            gridColumn_Item_Devolver.FieldName = "Quantidade_Devolver";
            gridColumn_Item_Devolver.Name = "gridColumn_Item_Devolver";
            gridColumn_Item_Devolver.Visible = true;
            gridColumn_Item_Devolver.VisibleIndex = 9;
            gridColumn_Item_Devolver.Width = 90;
            // 
            // gridColumn_Item_CFOP
            // 
            gridColumn_Item_CFOP.Caption = "CFOP Devolução";
            gridColumn_Item_CFOP.FieldName = "CFOP_Exibido";
            gridColumn_Item_CFOP.Name = "gridColumn_Item_CFOP";
            gridColumn_Item_CFOP.Visible = true;
            gridColumn_Item_CFOP.VisibleIndex = 10;
            gridColumn_Item_CFOP.Width = 90;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[]
            {
                layoutControlGroup_Venda,
                layoutControlGroup_Devolucao,
                layoutControlGroup_Itens,
                layoutControlGroup_Observacoes
            });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            Root.Size = new Size(1280, 760);
            Root.TextVisible = false;
            // 
            // layoutControlGroup_Venda
            // 
            layoutControlGroup_Venda.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[]
            {
                layoutControlItem_Venda,
                layoutControlItem_Detalhes,
                layoutControlItem_Avisos
            });
            layoutControlGroup_Venda.Location = new Point(0, 0);
            layoutControlGroup_Venda.Name = "layoutControlGroup_Venda";
            layoutControlGroup_Venda.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroup_Venda.Size = new Size(1276, 83);
            layoutControlGroup_Venda.Text = "Venda a devolver";
            // 
            // layoutControlItem_Venda
            // 
            layoutControlItem_Venda.Control = caltarixFiltro_Venda;
            layoutControlItem_Venda.Location = new Point(0, 0);
            layoutControlItem_Venda.MaxSize = new Size(0, 40);
            layoutControlItem_Venda.MinSize = new Size(400, 40);
            layoutControlItem_Venda.Name = "layoutControlItem_Venda";
            layoutControlItem_Venda.Size = new Size(1131, 40);
            layoutControlItem_Venda.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Venda.TextVisible = false;
            // 
            // layoutControlItem_Detalhes
            // 
            layoutControlItem_Detalhes.Control = simpleButton_Detalhes;
            layoutControlItem_Detalhes.Location = new Point(1131, 0);
            layoutControlItem_Detalhes.MaxSize = new Size(139, 40);
            layoutControlItem_Detalhes.MinSize = new Size(139, 40);
            layoutControlItem_Detalhes.Name = "layoutControlItem_Detalhes";
            layoutControlItem_Detalhes.Size = new Size(139, 40);
            layoutControlItem_Detalhes.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Detalhes.TextVisible = false;
            // 
            // layoutControlItem_Avisos
            // 
            layoutControlItem_Avisos.Control = labelControl_Avisos;
            layoutControlItem_Avisos.Location = new Point(0, 40);
            layoutControlItem_Avisos.Name = "layoutControlItem_Avisos";
            layoutControlItem_Avisos.Size = new Size(1270, 16);
            layoutControlItem_Avisos.TextVisible = false;
            layoutControlItem_Avisos.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlGroup_Devolucao
            // 
            layoutControlGroup_Devolucao.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[]
            {
                layoutControlItem_Movimento,
                layoutControlItem_Cliente_Devolucao,
                layoutControlItem_Serie,
                layoutControlItem_ST,
                layoutControlItem_FCP,
                layoutControlItem_IPI,
                layoutControlItem_Destino,
                layoutControlItem_Movimento_Financeiro,
                layoutControlItem_Espelho,
                layoutControlItem_Plano_Contas
            });
            layoutControlGroup_Devolucao.Location = new Point(0, 83);
            layoutControlGroup_Devolucao.Name = "layoutControlGroup_Devolucao";
            layoutControlGroup_Devolucao.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroup_Devolucao.Size = new Size(1276, 167);
            layoutControlGroup_Devolucao.Text = "Devolução";
            // 
            // layoutControlItem_Movimento
            // 
            layoutControlItem_Movimento.Control = caltarixFiltro_Movimento;
            layoutControlItem_Movimento.Location = new Point(0, 0);
            layoutControlItem_Movimento.MaxSize = new Size(407, 42);
            layoutControlItem_Movimento.MinSize = new Size(407, 42);
            layoutControlItem_Movimento.Name = "layoutControlItem_Movimento";
            layoutControlItem_Movimento.Size = new Size(407, 42);
            layoutControlItem_Movimento.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Movimento.Text = "Tipo de movimento:";
            layoutControlItem_Movimento.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem_Movimento.TextLocation = Locations.Top;
            layoutControlItem_Movimento.TextSize = new Size(94, 13);
            layoutControlItem_Movimento.TextToControlDistance = 5;
            // 
            // layoutControlItem_Serie
            // 
            layoutControlItem_Serie.Control = comboBoxEdit_Serie;
            layoutControlItem_Serie.Location = new Point(1064, 0);
            layoutControlItem_Serie.MaxSize = new Size(206, 42);
            layoutControlItem_Serie.MinSize = new Size(206, 42);
            layoutControlItem_Serie.Name = "layoutControlItem_Serie";
            layoutControlItem_Serie.Size = new Size(206, 42);
            layoutControlItem_Serie.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Serie.Text = "Série:";
            layoutControlItem_Serie.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem_Serie.TextLocation = Locations.Top;
            layoutControlItem_Serie.TextSize = new Size(125, 13);
            layoutControlItem_Serie.TextToControlDistance = 5;
            // 
            // layoutControlItem_Cliente_Devolucao
            // 
            layoutControlItem_Cliente_Devolucao.Control = uscCliente_Devolucao;
            layoutControlItem_Cliente_Devolucao.Location = new Point(407, 0);
            layoutControlItem_Cliente_Devolucao.MinSize = new Size(234, 24);
            layoutControlItem_Cliente_Devolucao.Name = "layoutControlItem_Cliente_Devolucao";
            layoutControlItem_Cliente_Devolucao.Size = new Size(657, 42);
            layoutControlItem_Cliente_Devolucao.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Cliente_Devolucao.Text = "Cliente da devolução:";
            layoutControlItem_Cliente_Devolucao.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem_Cliente_Devolucao.TextLocation = Locations.Top;
            layoutControlItem_Cliente_Devolucao.TextSize = new Size(125, 13);
            layoutControlItem_Cliente_Devolucao.TextToControlDistance = 5;
            // 
            // layoutControlItem_ST
            // 
            layoutControlItem_ST.Control = radioGroup_ST;
            layoutControlItem_ST.Location = new Point(0, 42);
            layoutControlItem_ST.MaxSize = new Size(214, 56);
            layoutControlItem_ST.MinSize = new Size(214, 56);
            layoutControlItem_ST.Name = "layoutControlItem_ST";
            layoutControlItem_ST.Size = new Size(214, 56);
            layoutControlItem_ST.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_ST.Text = "ICMS ST:";
            layoutControlItem_ST.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem_ST.TextLocation = Locations.Top;
            layoutControlItem_ST.TextSize = new Size(125, 13);
            layoutControlItem_ST.TextToControlDistance = 5;
            // 
            // layoutControlItem_FCP
            // 
            layoutControlItem_FCP.Control = radioGroup_FCP;
            layoutControlItem_FCP.Location = new Point(214, 42);
            layoutControlItem_FCP.MaxSize = new Size(209, 0);
            layoutControlItem_FCP.MinSize = new Size(209, 38);
            layoutControlItem_FCP.Name = "layoutControlItem_FCP";
            layoutControlItem_FCP.Size = new Size(209, 56);
            layoutControlItem_FCP.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_FCP.Text = "FCP:";
            layoutControlItem_FCP.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem_FCP.TextLocation = Locations.Top;
            layoutControlItem_FCP.TextSize = new Size(125, 13);
            layoutControlItem_FCP.TextToControlDistance = 5;
            // 
            // layoutControlItem_IPI
            // 
            layoutControlItem_IPI.Control = radioGroup_IPI;
            layoutControlItem_IPI.Location = new Point(423, 42);
            layoutControlItem_IPI.MaxSize = new Size(200, 0);
            layoutControlItem_IPI.MinSize = new Size(200, 38);
            layoutControlItem_IPI.Name = "layoutControlItem_IPI";
            layoutControlItem_IPI.Size = new Size(200, 56);
            layoutControlItem_IPI.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_IPI.Text = "IPI:";
            layoutControlItem_IPI.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem_IPI.TextLocation = Locations.Top;
            layoutControlItem_IPI.TextSize = new Size(125, 13);
            layoutControlItem_IPI.TextToControlDistance = 5;
            // 
            // layoutControlItem_Destino
            // 
            layoutControlItem_Destino.Control = radioGroup_Destino;
            layoutControlItem_Destino.Location = new Point(623, 42);
            layoutControlItem_Destino.MaxSize = new Size(299, 0);
            layoutControlItem_Destino.MinSize = new Size(299, 38);
            layoutControlItem_Destino.Name = "layoutControlItem_Destino";
            layoutControlItem_Destino.Size = new Size(299, 56);
            layoutControlItem_Destino.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Destino.Text = "Valor devolvido:";
            layoutControlItem_Destino.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem_Destino.TextLocation = Locations.Top;
            layoutControlItem_Destino.TextSize = new Size(125, 13);
            layoutControlItem_Destino.TextToControlDistance = 5;
            // 
            // layoutControlItem_Movimento_Financeiro
            // 
            layoutControlItem_Movimento_Financeiro.Control = comboBoxEdit_Movimento_Financeiro;
            layoutControlItem_Movimento_Financeiro.Location = new Point(922, 42);
            layoutControlItem_Movimento_Financeiro.MinSize = new Size(184, 24);
            layoutControlItem_Movimento_Financeiro.Name = "layoutControlItem_Movimento_Financeiro";
            layoutControlItem_Movimento_Financeiro.Size = new Size(348, 56);
            layoutControlItem_Movimento_Financeiro.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Movimento_Financeiro.Text = "Movimento do abatimento:";
            layoutControlItem_Movimento_Financeiro.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem_Movimento_Financeiro.TextLocation = Locations.Top;
            layoutControlItem_Movimento_Financeiro.TextSize = new Size(125, 13);
            layoutControlItem_Movimento_Financeiro.TextToControlDistance = 5;
            // 
            // layoutControlItem_Espelho
            // 
            layoutControlItem_Espelho.Control = uscFornecedor_Espelho;
            layoutControlItem_Espelho.Location = new Point(0, 98);
            layoutControlItem_Espelho.MinSize = new Size(234, 24);
            layoutControlItem_Espelho.Name = "layoutControlItem_Espelho";
            layoutControlItem_Espelho.Size = new Size(657, 42);
            layoutControlItem_Espelho.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Espelho.Text = "Fornecedor que representa o cliente (título de acerto):";
            layoutControlItem_Espelho.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem_Espelho.TextLocation = Locations.Top;
            layoutControlItem_Espelho.TextToControlDistance = 5;
            layoutControlItem_Espelho.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem_Plano_Contas
            // 
            layoutControlItem_Plano_Contas.Control = caltarixFiltro_Plano_Contas;
            layoutControlItem_Plano_Contas.Location = new Point(657, 98);
            layoutControlItem_Plano_Contas.MinSize = new Size(234, 24);
            layoutControlItem_Plano_Contas.Name = "layoutControlItem_Plano_Contas";
            layoutControlItem_Plano_Contas.Size = new Size(613, 42);
            layoutControlItem_Plano_Contas.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Plano_Contas.Text = "Plano de contas do título de acerto:";
            layoutControlItem_Plano_Contas.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem_Plano_Contas.TextLocation = Locations.Top;
            layoutControlItem_Plano_Contas.TextToControlDistance = 5;
            layoutControlItem_Plano_Contas.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlGroup_Itens
            // 
            layoutControlGroup_Itens.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[]
            {
                layoutControlItem_Toda,
                layoutControlItem_Zerar,
                emptySpaceItem_Itens,
                layoutControlItem_Abrir_Inclusao,
                layoutControlItem_Itens
            });
            layoutControlGroup_Itens.Location = new Point(0, 411);
            layoutControlGroup_Itens.Name = "layoutControlGroup_Itens";
            layoutControlGroup_Itens.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroup_Itens.Size = new Size(1276, 345);
            layoutControlGroup_Itens.Text = "Itens da venda";
            // 
            // layoutControlItem_Toda
            // 
            layoutControlItem_Toda.Control = simpleButton_Toda;
            layoutControlItem_Toda.Location = new Point(0, 0);
            layoutControlItem_Toda.MaxSize = new Size(130, 26);
            layoutControlItem_Toda.MinSize = new Size(130, 26);
            layoutControlItem_Toda.Name = "layoutControlItem_Toda";
            layoutControlItem_Toda.Size = new Size(130, 26);
            layoutControlItem_Toda.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Toda.TextVisible = false;
            // 
            // layoutControlItem_Zerar
            // 
            layoutControlItem_Zerar.Control = simpleButton_Zerar;
            layoutControlItem_Zerar.Location = new Point(130, 0);
            layoutControlItem_Zerar.MaxSize = new Size(100, 26);
            layoutControlItem_Zerar.MinSize = new Size(100, 26);
            layoutControlItem_Zerar.Name = "layoutControlItem_Zerar";
            layoutControlItem_Zerar.Size = new Size(100, 26);
            layoutControlItem_Zerar.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Zerar.TextVisible = false;
            // 
            // emptySpaceItem_Itens
            // 
            emptySpaceItem_Itens.Location = new Point(230, 0);
            emptySpaceItem_Itens.Name = "emptySpaceItem_Itens";
            emptySpaceItem_Itens.Size = new Size(850, 26);
            // 
            // layoutControlItem_Abrir_Inclusao
            // 
            layoutControlItem_Abrir_Inclusao.Control = simpleButton_Abrir_Inclusao;
            layoutControlItem_Abrir_Inclusao.Location = new Point(1080, 0);
            layoutControlItem_Abrir_Inclusao.MaxSize = new Size(190, 26);
            layoutControlItem_Abrir_Inclusao.MinSize = new Size(190, 26);
            layoutControlItem_Abrir_Inclusao.Name = "layoutControlItem_Abrir_Inclusao";
            layoutControlItem_Abrir_Inclusao.Size = new Size(190, 26);
            layoutControlItem_Abrir_Inclusao.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Abrir_Inclusao.TextVisible = false;
            // 
            // layoutControlItem_Itens
            // 
            layoutControlItem_Itens.Control = gridControl_Itens;
            layoutControlItem_Itens.Location = new Point(0, 26);
            layoutControlItem_Itens.Name = "layoutControlItem_Itens";
            layoutControlItem_Itens.Size = new Size(1270, 292);
            layoutControlItem_Itens.TextVisible = false;
            // 
            // panelControl_Observacoes
            // 
            panelControl_Observacoes.Location = new Point(7, 236);
            panelControl_Observacoes.Name = "panelControl_Observacoes";
            panelControl_Observacoes.Size = new Size(631, 130);
            panelControl_Observacoes.TabIndex = 22;
            // 
            // panelControl_Observacoes_Internas
            // 
            panelControl_Observacoes_Internas.Location = new Point(642, 236);
            panelControl_Observacoes_Internas.Name = "panelControl_Observacoes_Internas";
            panelControl_Observacoes_Internas.Size = new Size(631, 130);
            panelControl_Observacoes_Internas.TabIndex = 23;
            // 
            // layoutControlItem_Observacoes
            // 
            layoutControlItem_Observacoes.Control = panelControl_Observacoes;
            layoutControlItem_Observacoes.Location = new Point(0, 0);
            layoutControlItem_Observacoes.Name = "layoutControlItem_Observacoes";
            layoutControlItem_Observacoes.Size = new Size(635, 134);
            layoutControlItem_Observacoes.TextVisible = false;
            // 
            // layoutControlItem_Observacoes_Internas
            // 
            layoutControlItem_Observacoes_Internas.Control = panelControl_Observacoes_Internas;
            layoutControlItem_Observacoes_Internas.Location = new Point(635, 0);
            layoutControlItem_Observacoes_Internas.Name = "layoutControlItem_Observacoes_Internas";
            layoutControlItem_Observacoes_Internas.Size = new Size(635, 134);
            layoutControlItem_Observacoes_Internas.TextVisible = false;
            // 
            // layoutControlGroup_Observacoes
            // 
            layoutControlGroup_Observacoes.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[]
            {
                layoutControlItem_Observacoes,
                layoutControlItem_Observacoes_Internas
            });
            layoutControlGroup_Observacoes.Location = new Point(0, 250);
            layoutControlGroup_Observacoes.Name = "layoutControlGroup_Observacoes";
            layoutControlGroup_Observacoes.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroup_Observacoes.Size = new Size(1276, 161);
            layoutControlGroup_Observacoes.Text = "Observações";
            // 
            // frmDevolucao_Venda
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1280, 760);
            Controls.Add(layoutControl1);
            Name = "frmDevolucao_Venda";
            Text = "Devolução de Venda";
            ((ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)comboBoxEdit_Serie.Properties).EndInit();
            ((ISupportInitialize)radioGroup_ST.Properties).EndInit();
            ((ISupportInitialize)radioGroup_FCP.Properties).EndInit();
            ((ISupportInitialize)radioGroup_IPI.Properties).EndInit();
            ((ISupportInitialize)radioGroup_Destino.Properties).EndInit();
            ((ISupportInitialize)comboBoxEdit_Movimento_Financeiro.Properties).EndInit();
            ((ISupportInitialize)gridControl_Itens).EndInit();
            ((ISupportInitialize)gridView_Itens).EndInit();
            ((ISupportInitialize)Root).EndInit();
            ((ISupportInitialize)layoutControlGroup_Venda).EndInit();
            ((ISupportInitialize)layoutControlItem_Venda).EndInit();
            ((ISupportInitialize)layoutControlItem_Detalhes).EndInit();
            ((ISupportInitialize)layoutControlItem_Avisos).EndInit();
            ((ISupportInitialize)layoutControlGroup_Devolucao).EndInit();
            ((ISupportInitialize)layoutControlItem_Movimento).EndInit();
            ((ISupportInitialize)layoutControlItem_Serie).EndInit();
            ((ISupportInitialize)layoutControlItem_Cliente_Devolucao).EndInit();
            ((ISupportInitialize)layoutControlItem_ST).EndInit();
            ((ISupportInitialize)layoutControlItem_FCP).EndInit();
            ((ISupportInitialize)layoutControlItem_IPI).EndInit();
            ((ISupportInitialize)layoutControlItem_Destino).EndInit();
            ((ISupportInitialize)layoutControlItem_Movimento_Financeiro).EndInit();
            ((ISupportInitialize)layoutControlItem_Espelho).EndInit();
            ((ISupportInitialize)layoutControlItem_Plano_Contas).EndInit();
            ((ISupportInitialize)layoutControlGroup_Itens).EndInit();
            ((ISupportInitialize)layoutControlItem_Toda).EndInit();
            ((ISupportInitialize)layoutControlItem_Zerar).EndInit();
            ((ISupportInitialize)emptySpaceItem_Itens).EndInit();
            ((ISupportInitialize)layoutControlItem_Abrir_Inclusao).EndInit();
            ((ISupportInitialize)layoutControlItem_Itens).EndInit();
            ((ISupportInitialize)panelControl_Observacoes).EndInit();
            ((ISupportInitialize)panelControl_Observacoes_Internas).EndInit();
            ((ISupportInitialize)layoutControlItem_Observacoes).EndInit();
            ((ISupportInitialize)layoutControlItem_Observacoes_Internas).EndInit();
            ((ISupportInitialize)layoutControlGroup_Observacoes).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
