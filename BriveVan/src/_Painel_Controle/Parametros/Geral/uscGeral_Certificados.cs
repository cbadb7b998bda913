/*
 * Loads the digital certificates and the branches left without a certificate in use from one
 * stored procedure, shows them in the grid and in a warning label, and colours the rows by how
 * many days remain. Each button acts on the focused row. Int32.MinValue is the shared sentinel for
 * "no certificate", so every action stops early when nothing is focused. Actions that change data
 * call Atualizar_Grid with the affected ID so focus returns to that row, and Gerenciar_Botoes
 * re-runs after every load and focus change to keep button state and captions matching the focused
 * row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Web;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraLayout;
using CALTARIX;
using BriveVan.Componentes.CALTARIXErro;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Geral;
using static BriveVan.Util;
using static BriveVan.Componentes.Extensoes.ExtGridView;
using static BriveVan.Componentes.Extensoes.ExtLabelControl;

namespace BriveVan._Painel_Controle.Parametros.Geral
{
    /// <summary>
    /// Cadastro dos certificados digitais A1 usados pelo sistema, como o da integração com o Banco do Brasil.
    /// Cada certificado vale para as filiais com o mesmo CNPJ e a tela avisa quando
    /// alguma filial fica sem certificado em uso.
    /// </summary>
    public partial class uscGeral_Certificados : XtraUserControl
    {
        /// <summary>
        /// Days-remaining limit for the warning colour, inclusive: 30 days left is bold warning, 31
        /// is drawn normally.
        /// </summary>
        private const Int32 cntDias_Alerta = 30;

        #region ->| Construtores

        public uscGeral_Certificados()
        {
            // Must run first, because the styling and event wiring below use the controls the
            // designer creates.
            InitializeComponent();

            Dock = DockStyle.Fill;

            labelControl_Instrucao.CALTARIX_Estilo_Informativo(eTipo_Informativo.Informacao, eEstilo_Informativo.Texto_Destacado);
            labelControl_Filiais_Sem_Certificado.CALTARIX_Estilo_Informativo(eTipo_Informativo.Alerta, eEstilo_Informativo.Texto_Destacado);

            gridView_Certificados.CALTARIX_Ajustar_UI(new GridView_Atributos()
            {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false,
                Permitir_Filtrar_Coluna = true,
            });

            gridView_Certificados.RowCellStyle += GridView_Certificados_RowCellStyle;
            // The per-row buttons and the Ativar/Desativar caption follow focus, including focus
            // moves caused by rebinding the grid.
            gridView_Certificados.FocusedRowChanged += (s, e) => { Gerenciar_Botoes(); };

            simpleButton_Incluir.Click += (s, e) => { Incluir(); };
            simpleButton_Testar.Click += (s, e) => { Testar(); };
            simpleButton_Ativar_Desativar.Click += (s, e) => { Ativar_Desativar(); };
            simpleButton_Atualizar.Click += (s, e) => { Atualizar_Grid(); };
            simpleButton_Exportar_Cadeia.Click += (s, e) => { Exportar_Cadeia(); };

            // Runs after the handlers are attached, so the first load already updates the buttons.
            // No row is focused yet, so no refocus is attempted.
            Atualizar_Grid();
        }

        #endregion ->| Construtores

        #region ->| Propriedades

        #endregion ->| Propriedades

        #region ->| Métodos

        /// <summary>
        /// Default MinValue means "keep the certificate that is focused now". The procedure must
        /// return two tables: table 0 holds the grid rows, and table 1 holds the branches without a
        /// certificate, in a Descricao column. Any failure goes to caltarixErro, and the finally
        /// block still closes the connection and refreshes the buttons.
        /// </summary>
        private void Atualizar_Grid(Int32 iID_Selecionado = Int32.MinValue)
        {
            if (iID_Selecionado == Int32.MinValue)
            {
                // Read before DataSource is replaced, because rebinding moves focus and the
                // previous ID would be lost.
                iID_Selecionado = ID_Focado();
            }

            ConexaoSqlClient cn = null;

            try
            {
                cn = new ConexaoSqlClient(Logon.String_Conexao);

                Stored_Procedure stp = new Stored_Procedure("sp_uscGeral_Certificados_Atualizar_Grid");
                cn.Carregar_Stored_Procedure(stp);

                gridControl_Certificados.DataSource = stp.Retorno_DataSet.Tables[0];

                // As filiais que ficaram sem certificado em uso aparecem no aviso do topo.
                List<String> lsSem_Certificado = stp.Retorno_DataSet.Tables[1]
                    .AsEnumerable().Select(dr => dr["Descricao"].ToString()).ToList();

                // An empty list hides the whole layout item, so the warning takes no space instead
                // of showing a blank label.
                if (lsSem_Certificado.Count == 0)
                {
                    layoutControlItem_Filiais_Sem_Certificado.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                }
                else
                {
                    // Singular and plural wording is chosen by count. For example, two branches A
                    // and B give "2 filiais estão sem certificado em uso: A, B." followed by the
                    // instruction.
                    labelControl_Filiais_Sem_Certificado.Text =
                        (lsSem_Certificado.Count == 1 ? "1 filial está sem certificado em uso: " :
                                                        String.Format("{0} filiais estão sem certificado em uso: ", lsSem_Certificado.Count))
                        + String.Join(", ", lsSem_Certificado)
                        + ". Inclua o certificado A1 com o CNPJ dela para usar os recursos que dependem dele.";

                    layoutControlItem_Filiais_Sem_Certificado.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                }

                // A troca dos dados do grid refoca a primeira linha, mesmo quando o certificado
                // incluído ou atualizado foi outro; sem isto a pessoa não via o que tinha mexido.
                if (iID_Selecionado != Int32.MinValue)
                {
                    // Linear search by row handle. If no row has that ID, focus stays where
                    // rebinding put it.
                    for (Int32 i = 0; i < gridView_Certificados.RowCount; i++)
                    {
                        if (Convert.ToInt32(gridView_Certificados.GetRowCellValue(i, "GridCol_ID")) == iID_Selecionado)
                        {
                            gridView_Certificados.FocusedRowHandle = i;
                            break;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                caltarixErro cl_Erro = new caltarixErro();
                cl_Erro.CALTARIX_Processar_Erro(exc, this);
            }
            finally
            {
                // Closes only a connection that was opened. Gerenciar_Botoes sits in finally so
                // the buttons match the focus even after an error.
                if (cn != null && cn.Estado_Conexao == System.Data.ConnectionState.Open)
                    cn.Fechar();

                Gerenciar_Botoes();
            }
        }

        /// <summary>
        /// Returns MinValue when no data row is focused (negative handle) or when the ID cell is
        /// null or DBNull. Every caller treats MinValue as "nothing selected".
        /// </summary>
        private Int32 ID_Focado()
        {
            if (gridView_Certificados.FocusedRowHandle < 0)
                return Int32.MinValue;

            Object oValor = gridView_Certificados.GetFocusedRowCellValue("GridCol_ID");
            if (oValor == null || oValor == DBNull.Value)
                return Int32.MinValue;

            return Convert.ToInt32(oValor);
        }

        /// <summary>
        /// Incluir and Atualizar are never disabled here. The three per-row buttons need a focused
        /// ID. The caption names the opposite of the current state, so an active row shows
        /// "Desativar". With no focus, the caption keeps its last text.
        /// </summary>
        private void Gerenciar_Botoes()
        {
            Boolean bFocado = (ID_Focado() != Int32.MinValue);

            simpleButton_Testar.Enabled = bFocado;
            simpleButton_Ativar_Desativar.Enabled = bFocado;
            simpleButton_Exportar_Cadeia.Enabled = bFocado;

            if (bFocado)
            {
                Boolean bAtivo = Convert.ToBoolean(gridView_Certificados.GetFocusedRowCellValue("GridCol_Ativo"));
                simpleButton_Ativar_Desativar.Text = bAtivo ? "Desativar" : "Ativar";
            }
        }

        /// <summary>
        /// Modal dialog. Only OK refreshes, and then the grid focuses the new record through
        /// frm.ID. Cancel leaves the grid unchanged.
        /// </summary>
        private void Incluir()
        {
            using (frmCertificado_Digital_Incluir frm = new frmCertificado_Digital_Incluir())
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    Atualizar_Grid(frm.ID);
                    Mensagem.Exibir_Informacao("Certificado incluído. Confira na lista as filiais que ele atende.");
                }
            }
        }

        /// <summary>
        /// Certificado_Digital.Testar reports failure by returning an exception. The catch turns a
        /// thrown one into the same value, so both paths end in Erros.Processar_Erro, and cDados is
        /// read only when there was no error.
        /// </summary>
        private void Testar()
        {
            Int32 iID = ID_Focado();
            if (iID == Int32.MinValue)
                return;

            Certificado_Digital.Dados_Certificado cDados = null;
            Exception exc = null;

            try
            {
                // Descansar in finally pairs with this call on every path, including when Testar
                // throws.
                Trabalho.Iniciar(true);

                exc = Certificado_Digital.Testar(iID, out cDados);
            }
            catch (Exception excS)
            {
                exc = excS;
            }
            finally
            {
                Trabalho.Descansar();
            }

            if (exc != null)
            {
                Erros.Processar_Erro(exc);
                return;
            }

            String sMsg = "O certificado abriu com a senha guardada." + Environment.NewLine + Environment.NewLine
                + "Titular: " + cDados.Titular + Environment.NewLine
                + "CNPJ: " + cDados.CNPJ + Environment.NewLine
                + "Validade: de " + cDados.Validade_Inicio.ToString("dd/MM/yyyy") + " até " + cDados.Validade_Fim.ToString("dd/MM/yyyy");

            // Copied, so the expiry notice can be put first without changing the list held by
            // cDados.
            List<String> lsAvisos = new List<String>(cDados.Avisos);

            // Compares the full date and time against the current local time, not just the day.
            if (cDados.Validade_Fim < DateTime.Now)
            {
                lsAvisos.Insert(0, "Ele está vencido. Inclua o certificado renovado.");
            }

            // Any warning, from the test or from expiry, switches to a warning box. The ready
            // message appears only when there are none.
            if (lsAvisos.Count > 0)
            {
                Mensagem.Exibir_Aviso(sMsg + Environment.NewLine + Environment.NewLine + String.Join(Environment.NewLine, lsAvisos));
            }
            else
            {
                Mensagem.Exibir_Informacao(sMsg + Environment.NewLine + Environment.NewLine
                    + "Pronto para a conexão por API com o banco: tem a finalidade Autenticação de Cliente e a cadeia chega à raiz.");
            }
        }

        /// <summary>
        /// The folder is chosen before any work, and cancelling returns without exporting. Errors
        /// follow the same returned-or-thrown pattern as Testar. The message lists each certificate
        /// of the chain with its type, holder and end date.
        /// </summary>
        private void Exportar_Cadeia()
        {
            Int32 iID = ID_Focado();
            if (iID == Int32.MinValue)
                return;

            String sPasta;

            using (FolderBrowserDialog fb = new FolderBrowserDialog())
            {
                fb.Description = "Pasta onde gravar a cadeia pública do certificado (sem a chave privada)";
                fb.ShowNewFolderButton = true;

                if (fb.ShowDialog(this) != DialogResult.OK)
                    return;

                sPasta = fb.SelectedPath;
            }

            Certificado_Digital.Cadeia_Publica cCadeia = null;
            List<String> lsArquivos = null;
            Exception exc = null;

            try
            {
                Trabalho.Iniciar(true);

                exc = Certificado_Digital.Exportar_Cadeia(iID, sPasta, out cCadeia, out lsArquivos);
            }
            catch (Exception excS)
            {
                exc = excS;
            }
            finally
            {
                Trabalho.Descansar();
            }

            if (exc != null)
            {
                Erros.Processar_Erro(exc);
                return;
            }

            String sMsg = "Cadeia gravada em " + sPasta + ":" + Environment.NewLine
                + String.Join(Environment.NewLine, cCadeia.Certificados.Select(x => String.Format("- {0}: {1} (até {2:dd/MM/yyyy})", x.Tipo, x.Titular, x.Validade_Fim)))
                + Environment.NewLine + Environment.NewLine
                + "No portal do banco, use \"Importar cadeia completa\" com o arquivo terminado em _cadeia_completa.pem, ou envie um arquivo por campo. Nenhum arquivo traz a chave privada.";

            // Chain warnings are appended under "Atenção" and turn the message into a warning box.
            if (cCadeia.Avisos.Count > 0)
            {
                Mensagem.Exibir_Aviso(sMsg + Environment.NewLine + Environment.NewLine + "Atenção:" + Environment.NewLine + String.Join(Environment.NewLine, cCadeia.Avisos));
            }
            else
            {
                Mensagem.Exibir_Informacao(sMsg);
            }

            try
            {
                // Opens Explorer with the first returned file selected. The quotes keep a path
                // with spaces as one argument.
                System.Diagnostics.Process.Start("explorer.exe", "/select,\"" + lsArquivos[0] + "\"");
            }
            catch
            {
                // Abrir o explorador na pasta é só conveniência: sem ele os arquivos já foram gravados.
            }
        }

        /// <summary>
        /// The new state is the opposite of the focused row's GridCol_Ativo, and the confirmation
        /// text depends on it. Answering No aborts before anything changes. After success the grid
        /// reloads focused on the same ID, so the caption flips through Gerenciar_Botoes.
        /// </summary>
        private void Ativar_Desativar()
        {
            Int32 iID = ID_Focado();
            if (iID == Int32.MinValue)
                return;

            Boolean bAtivo = Convert.ToBoolean(gridView_Certificados.GetFocusedRowCellValue("GridCol_Ativo"));
            Boolean bNovo = !bAtivo;

            if (Mensagem.Exibir_Pergunta_Sim_Nao(bNovo
                    ? "Ativar este certificado? Se ele for o válido que vence por último no CNPJ, as filiais passam a usá-lo."
                    : "Desativar este certificado? Ele deixa de ser usado e as filiais do CNPJ passam para outro certificado válido, se houver."
                ) == DialogResult.No)
                return;

            Exception exc = null;

            try
            {
                Trabalho.Iniciar(true);

                exc = Certificado_Digital.Alterar_Situacao(iID, bNovo);
            }
            catch (Exception excS)
            {
                exc = excS;
            }
            finally
            {
                Trabalho.Descansar();
            }

            if (exc != null)
            {
                Erros.Processar_Erro(exc);
                return;
            }

            Atualizar_Grid(iID);
        }

        #endregion ->| Métodos

        #region ->| Eventos
    
        /// <summary>
        /// Called for each cell. Negative handles are skipped because they are not data rows.
        /// Greying inactive rows takes precedence over the expiry colours.
        /// </summary>
        private void GridView_Certificados_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            if (e.RowHandle < 0)
                return;

            GridView _gridView = (GridView)sender;

            // Certificado desativado: sai tudo apagado para não confundir com os que valem.
            if (!Convert.ToBoolean(_gridView.GetRowCellValue(e.RowHandle, "GridCol_Ativo")))
            {
                e.Appearance.ForeColor = DXSkinColors.ForeColors.DisabledText;
                return;
            }

            // Only validity end, days remaining and situation are coloured; other cells keep the
            // default look.
            if (e.Column.FieldName != "GridCol_Validade_Fim" &&
                e.Column.FieldName != "GridCol_Dias_Restantes" &&
                e.Column.FieldName != "GridCol_Situacao")
                return;

            // All three coloured cells use the same row's GridCol_Dias_Restantes. For example, -1
            // is bold critical, 0 and 30 are bold warning, and 31 is unchanged.
            Int32 iDias = Convert.ToInt32(_gridView.GetRowCellValue(e.RowHandle, "GridCol_Dias_Restantes"));

            if (iDias < 0)
            {
                // Vencido e ainda ativo.
                e.Appearance.ForeColor = DXSkinColors.ForeColors.Critical;
                e.Appearance.FontStyleDelta = FontStyle.Bold;
            }
            else if (iDias <= cntDias_Alerta)
            {
                e.Appearance.ForeColor = DXSkinColors.ForeColors.Warning;
                e.Appearance.FontStyleDelta = FontStyle.Bold;
            }
        }

        #endregion ->| Eventos
    }
}
