/*
 * Imports accounts-payable titles (clsTitulo_Pagar) from spreadsheet rows through a
 * CALTARIXImportador control hosted inside xtraUserControl_Main. The combo lists EDI schemas, and
 * picking one builds a fresh importer and loads that layout into it. The importer raises
 * CALTARIX_Iniciar, then CALTARIX_Validar for each row, then CALTARIX_Terminar: Iniciar opens
 * myConexao, every lookup and save made while validating uses it, and Terminar closes it. For each
 * row, _Preencher_Titulo copies every field into a new title, and the row is saved only if no
 * field returns an error.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BriveVan.Objetos;
using System.Linq;
using CALTARIX.Exceptions;
using BriveVan.Componentes.CALTARIXImportador;
using BriveVan.Componentes.Extensoes;
using CALTARIX.Funcoes;
using static CALTARIX.Winforms.Util;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars;
using CALTARIX.Extensions;

namespace BriveVan.Financeiro.Manutencao_Titulos
{
    public partial class uscManutencao_Titulos_Importacao : DevExpress.XtraEditors.XtraUserControl
    {
        #region"Criar componentes"
        /// <summary>
        /// Replaced by a new instance each time the layout selection changes; the previous one is
        /// removed from the host by Controls.Clear.
        /// </summary>
        private Componentes.CALTARIXImportador.CALTARIXImportador myUscEDI_Esquema;
        /// <summary>
        /// Null until the first CALTARIX_Iniciar runs, then reassigned on every run; shared by all
        /// entity lookups and by Salvar during validation.
        /// </summary>
        private CALTARIX.ConexaoSqlClient myConexao;

        public uscManutencao_Titulos_Importacao()
        {
            InitializeComponent();
            // The combo is filled before the EditValueChanged handler below is attached, so
            // filling it cannot trigger an importer rebuild.
            Inicializar_Componentes();

            comboBoxEdit_Layout.EditValueChanged += (s, e) =>
            {
                // -1 means no item is selected, so there is no layout to load.
                if (comboBoxEdit_Layout.SelectedIndex == -1)
                { return; }

                this.xtraUserControl_Main.CALTARIX_Trabalho_Iniciar();
                // A new importer per selection means each instance gets its three event handlers
                // attached once.
                Inicializar_Componente_Importador();
                this.xtraUserControl_Main.CALTARIX_Trabalho_Descansar();

                // The selected item's Chave is converted to int and cast to eLayout; the Validar
                // handler repeats this same conversion.
                Componentes.CALTARIXImportador.CALTARIXImportador.eLayout eLayout = (Componentes.CALTARIXImportador.CALTARIXImportador.eLayout)Convert.ToInt32(comboBoxEdit_Layout.CALTARIX_Pegar_Item().Chave);
                myUscEDI_Esquema.Carregar(eLayout);
            };
        }

        private void Inicializar_Componentes()
        {
            // Short-lived connection used only to fill the schema combo, closed immediately after.
            var con = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            comboBoxEdit_Layout.CALTARIX_Carregar_EDI_Esquema(con, "Título a Pagar");
            con.Fechar();
        }

        private void Inicializar_Componente_Importador()
        {
            myUscEDI_Esquema = new Componentes.CALTARIXImportador.CALTARIXImportador();
            myUscEDI_Esquema.Dock = DockStyle.Fill;

            // Clearing first keeps a single importer hosted at a time.
            this.xtraUserControl_Main.Controls.Clear();
            this.xtraUserControl_Main.Controls.Add(myUscEDI_Esquema);

            //Sequência de ações do serviço Importador
            myUscEDI_Esquema.CALTARIX_Iniciar += (s, e) =>
            {
                // Each import run opens its own connection, which Importar_Titulo then uses for
                // the title and all lookups.
                myConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            };

            myUscEDI_Esquema.CALTARIX_Terminar += (s, e) =>
            {
                // The null check covers a Terminar that arrives without a prior Iniciar; closing
                // happens only when the connection is open.
                if (myConexao != null && myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    myConexao.Fechar();
                }
            };

            myUscEDI_Esquema.CALTARIX_Validar += (s, e) =>
            {
                Importar_Titulo(e,(Componentes.CALTARIXImportador.CALTARIXImportador.eLayout)Convert.ToInt32(comboBoxEdit_Layout.CALTARIX_Pegar_Item().Chave));
            };
        }
        #endregion

        #region"Ações"

        /// <summary>
        /// Fills a new title from the row's fields in Registro order; the first non-empty message
        /// marks the row failed with that message and stops. If every field passes, the fixed
        /// emission movement type is set and the title saved. Any exception, such as an index error
        /// on an empty value list or a failure in Salvar, is reported as the row's error message
        /// instead of propagating.
        /// </summary>
        private void Importar_Titulo(BriveVan.Componentes.CALTARIXImportador.CALTARIXImportador.EDI_Validar_EventArgs row, Componentes.CALTARIXImportador.CALTARIXImportador.eLayout layout)
        {
            try
            {
                bool col_IsOk;

                col_IsOk = true;
                clsTitulo_Pagar objTitulo;
                // This uses the connection opened in CALTARIX_Iniciar, so validation depends on
                // that event having run first.
                objTitulo = new clsTitulo_Pagar(Util.Sessao.Sessao_Atual, myConexao);
                // Field order matters: the percentage field indexes into Centros_Custo_Rateio
                // built by the cost-center field, so that column must come first, and the profile
                // field replaces the whole list.
                foreach (var item in row.Linha.Registro)
                {
                    string sRetorno;

                    sRetorno = string.Empty;
                    sRetorno = _Preencher_Titulo(objTitulo, item, row.Linha.Numero);

                    // An empty string means the field was accepted or not recognised.
                    if (sRetorno != string.Empty)
                    {
                        col_IsOk = false;
                        row.Sucesso = false;
                        row.Mensagem_Erro = sRetorno;
                        break;
                    }
                }

                if (col_IsOk)
                {
                    //Salvar
                    objTitulo.Tipo_Movimento_Financeiro_Emissao = new clsTipo_Movimento_Financeiro(null) { ID = "010001" };
                    objTitulo.Salvar();
                    // Reached only when Salvar returns without throwing.
                    row.Sucesso = true;
                }
            }
            catch (Exception ex)
            {
                row.Sucesso = false;
                row.Mensagem_Erro = ex.Message;
            }
        }

        /// <summary>
        /// Compares Fieldname against the known names with both sides upper-cased, so matching
        /// ignores case, then parses the value or loads the referenced record through myConexao.
        /// Returns an empty string on success or for an unknown field, otherwise a message built
        /// from the column and iLinha_Numero + 1; for example column "C" with Numero 4 gives "Linha
        /// C5". Most fields read only XLXS_Valor[0]; the cost-center and percentage fields read
        /// every value.
        /// </summary>
        private string _Preencher_Titulo(clsTitulo_Pagar titulo, CALTARIXImportador.EDI_Dado col, int iLinha_Numero)
        {
            string sRetorno = string.Empty;

            if (col.Fieldname.ToUpper() == "topa_site".ToUpper())
            {
                //Filial
                var objFilial = new clsFilial(Util.Sessao.Sessao_Atual, myConexao);
                // The value is trimmed and passed through CALTARIX_Preencher_Zeros(3) before
                // lookup; if Carregar fails, Filial is left unchanged and the error is returned.
                objFilial.ID = col.XLXS_Valor[0].Trim().CALTARIX_Preencher_Zeros(3);
                if (objFilial.Carregar())
                {
                    titulo.Filial = objFilial;
                }
                else
                {
                    return string.Format("Linha {0}{1}: Filial '{2}' não encontrada.", col.XLXS_Coluna, (iLinha_Numero + 1), col.XLXS_Valor[0]);
                }
            }
            else if (col.Fieldname.ToUpper() == "topa_dist_fkey".ToUpper())
            {
                //Fornecedor
                var objFornecedor = new clsFornecedor(Util.Sessao.Sessao_Atual, myConexao);
                // The key is "01" followed by the cell value passed through
                // CALTARIX_Preencher_Zeros(6).
                objFornecedor.ID = "01" + col.XLXS_Valor[0].Trim().CALTARIX_Preencher_Zeros(6);
                if (objFornecedor.Carregar())
                {
                    titulo.Fornecedor = objFornecedor;
                }
                else
                {
                    return string.Format("Linha {0}{1}: Fornecedor '{2}' não encontrado.", col.XLXS_Coluna, (iLinha_Numero + 1), col.XLXS_Valor[0]);
                }
            }
            else if (col.Fieldname.ToUpper() == "topa_desc".ToUpper())
            {
                //Descrição
                if (!string.IsNullOrWhiteSpace(col.XLXS_Valor[0]))
                {
                    // Blank or whitespace text is rejected; otherwise the text goes through
                    // Resolver_Formula_Ano_Mes with the current date and time before being stored.
                    titulo.Descricao = Texto.Resolver_Formula_Ano_Mes(col.XLXS_Valor[0], DateTime.Now);
                }
                else
                {
                    return string.Format("Linha {0}{1}: Descrição '{2}' inválida.", col.XLXS_Coluna, (iLinha_Numero + 1), col.XLXS_Valor[0]);
                }
            }
            else if (col.Fieldname.ToUpper() == "topa_docu_numb".ToUpper())
            {
                //Documento
                if (!string.IsNullOrWhiteSpace(col.XLXS_Valor[0]))
                {
                    titulo.Documento = Texto.Resolver_Formula_Ano_Mes(col.XLXS_Valor[0], DateTime.Now);
                }
                else
                {
                    return string.Format("Linha {0}{1}: Documento '{2}' inválido.", col.XLXS_Coluna, (iLinha_Numero + 1), col.XLXS_Valor[0]);
                }
            }
            else if (col.Fieldname.ToUpper() == "topa_cafl_fkey".ToUpper())
            {
                //Conta Fluxo Caixa
                var objConta = new clsConta_Fluxo_Caixa(Util.Sessao.Sessao_Atual, myConexao);
                // The key is "01001" followed by the cell value passed through
                // CALTARIX_Preencher_Zeros(4).
                objConta.ID = "01001" + col.XLXS_Valor[0].Trim().CALTARIX_Preencher_Zeros(4);
                if (objConta.Carregar())
                {
                    titulo.Conta_Fluxo_Caixa = objConta;
                }
                else
                {
                    return string.Format("Linha {0}{1}: Conta Fluxo Caixa '{2}' não encontrada.", col.XLXS_Coluna, (iLinha_Numero + 1), col.XLXS_Valor[0]);
                }
            }
            else if (col.Fieldname.ToUpper() == "topa_prin_date".ToUpper())
            {
                //Data emissão 
                if (DateTime.TryParse(col.XLXS_Valor[0], out DateTime dtE))
                {
                    titulo.Data_Emissao = dtE;
                }
                else
                {
                    return string.Format("Linha {0}{1}: Emissão '{2}' inválido.", col.XLXS_Coluna, (iLinha_Numero + 1), col.XLXS_Valor[0]);
                }
            }
            else if (col.Fieldname.ToUpper() == "topa_due__date".ToUpper())
            {
                //Data vencimento
                if (DateTime.TryParse(col.XLXS_Valor[0], out DateTime dtV))
                {
                    titulo.Vencimento_Atual = dtV;
                }
                else
                {
                    return string.Format("Linha {0}{1}: Vencimento '{2}' inválido.", col.XLXS_Coluna, (iLinha_Numero + 1), col.XLXS_Valor[0]);
                }
            }
            else if (col.Fieldname.ToUpper() == "topa_valu".ToUpper())
            {
                //Valor
                var objCul_Brasil = new System.Globalization.CultureInfo("pt-BR");
                // Parsed with pt-BR rules, where comma is the decimal separator and dot groups
                // thousands: "1.234,56" becomes 1234.56.
                if (decimal.TryParse(col.XLXS_Valor[0], System.Globalization.NumberStyles.Number, objCul_Brasil, out decimal dVl))
                {
                    titulo.Valor_Emissao = dVl;
                }
                else
                {
                    return string.Format("Linha {0}{1}: Valor '{2}' inválido.", col.XLXS_Coluna, (iLinha_Numero + 1), col.XLXS_Valor[0]);
                }
            }
            else if (col.Fieldname.ToUpper() == "topa_acpa_fkey".ToUpper())
            {
                //Tipo de pagamento
                if (!string.IsNullOrWhiteSpace(col.XLXS_Valor[0]))
                {
                    var objTipo_Pag = new clsTipo_Pagamento(Util.Sessao.Sessao_Atual, myConexao);
                    objTipo_Pag.ID = col.XLXS_Valor[0].Trim().CALTARIX_Preencher_Zeros(3);
                    if (objTipo_Pag.Carregar())
                    {
                        titulo.Tipo_Pagamento = objTipo_Pag;
                    }
                    else
                    {
                        return string.Format("Linha {0}{1}: Tipo de Pagamento '{2}' não encontrado.", col.XLXS_Coluna, (iLinha_Numero + 1), col.XLXS_Valor[0]);
                    }
                }
            }
            else if (col.Fieldname.ToUpper() == "topa_memo".ToUpper())
            {
                //Observações - memo
                if (!string.IsNullOrWhiteSpace(col.XLXS_Valor[0]))
                {
                    titulo.Observacoes = col.XLXS_Valor[0].Trim();
                }
            }
            else if (col.Fieldname.ToUpper() == "account_topay_account.toac_acco_fkey".ToUpper())
            {
                List<clsCentro_Custo_Receita_Rateio> objCentros = new List<clsCentro_Custo_Receita_Rateio>();

                // Finds the first value occurring more than once, compared exactly; for
                // ["1","2","1"] this yields "1" and the row is rejected.
                var sCopia = col.XLXS_Valor
                    .GroupBy(x => x)
                    .Where(g => g.Count() > 1)
                    .Select(g => g.Key)
                    .FirstOrDefault();

                if (sCopia != null)
                {
                    return string.Format("Linha {0}{1}: Centro de Custo '{2}' está repetido para um mesmo título.", col.XLXS_Coluna, (iLinha_Numero + 1), sCopia);
                }

                //Centro de custo
                for (int i = 0; i < col.XLXS_Valor.Count; i++)
                {
                    var objCentro = new clsCentro_Custo_Receita(Util.Sessao.Sessao_Atual, myConexao);
                    objCentro.ID = "01001" + col.XLXS_Valor[i].CALTARIX_Preencher_Zeros(3);
                    if (objCentro.Carregar())
                    {
                        var objItem = new clsCentro_Custo_Receita_Rateio();
                        objItem.Centro_Custo_Receita = objCentro;
                        // Starts at 0; the percentage field fills it in afterwards.
                        objItem.Percentual_Rateio = 0;
                        objCentros.Add(objItem);
                    }
                    else
                    {
                        // The row number adds the value index: with Numero 4 and the third value
                        // (i = 2) the message shows row 7.
                        return string.Format("Linha {0}{1}: Centro de Custo '{2}' não encontrado.", col.XLXS_Coluna, (iLinha_Numero + (i + 1)), col.XLXS_Valor[i]);
                    }
                }

                // Replaces any existing list, including one set from a cost-center profile.
                titulo.Centros_Custo_Rateio = objCentros;
            }
            else if (col.Fieldname.ToUpper() == "account_topay_account.toac_percent".ToUpper())
            {
                //Percentual do rateio
                var objCul_Brasil = new System.Globalization.CultureInfo("pt-BR");
                for (int i = 0; i < col.XLXS_Valor.Count; i++)
                {
                    // Percentages are matched to cost centers by position; more percentages than
                    // cost centers makes the indexer throw ArgumentOutOfRangeException, which
                    // Importar_Titulo reports as the row error.
                    if (decimal.TryParse(col.XLXS_Valor[i], System.Globalization.NumberStyles.Number, objCul_Brasil, out decimal dVl))
                    {
                        titulo.Centros_Custo_Rateio[i].Percentual_Rateio = dVl;
                    }
                    else
                    {
                        return string.Format("Linha {0}{1}: Rateio de Centro de Custo '{2}' percentual inválido.", col.XLXS_Coluna, (iLinha_Numero + (i + 1)), col.XLXS_Valor[i]);
                    }
                }

                decimal dSoma = 0;
                // The sum must be exactly 100: 60 and 40 pass, while three entries of 33,33 sum to
                // 99.99 and fail. Entries given no percentage keep 0 and count toward the sum.
                dSoma = titulo.Centros_Custo_Rateio.Sum(v => v.Percentual_Rateio);
                if (dSoma != 100.0M)
                {
                    return string.Format("Linha {0}{1}: A soma do Rateio de Centro de Custo deve ser igual a 100%. Soma atual: '{2}'%.", col.XLXS_Coluna, (iLinha_Numero + 1), dSoma);
                }
            }
            else if (col.Fieldname.ToUpper() == "EVRANO_Centro_Custo_Perfil.cctpl_nome".ToUpper())
            {
                //Perfil de centro de custo
                if (col.XLXS_Valor[0].IsNullOrWhiteSpace())
                {
                    return string.Format("Linha {0}{1}: Perfil Centro de Custo '{2}' inválido.", col.XLXS_Coluna, (iLinha_Numero + 1), col.XLXS_Valor[0]);
                }
                else
                {
                    var objPerfil = new clsCentro_Custo_Receita_Perfil(Util.Sessao.Sessao_Atual, myConexao);
                    objPerfil.Nome = col.XLXS_Valor[0].Trim();
                    if (objPerfil.Carregar_Por_Nome())
                    {
                        try
                        {
                            // A MensagemInformativa_Exception becomes this row's error message;
                            // any other exception reaches the catch in Importar_Titulo.
                            objPerfil.Conferir_Uso();
                        }
                        catch (MensagemInformativa_Exception ex)
                        {
                            return string.Format("Linha {0}{1}: {2}", col.XLXS_Coluna, (iLinha_Numero + 1), ex.Message);
                        }

                        // Each profile item is copied into a new rateio entry with its own
                        // percentage, and the result replaces the title's list.
                        var objRateio = new List<clsCentro_Custo_Receita_Rateio>();
                        foreach (var item in objPerfil.Itens)
                        {
                            var objRateio_Add = new clsCentro_Custo_Receita_Rateio();
                            objRateio_Add.Centro_Custo_Receita = item.Centro_Custo_Receita;
                            objRateio_Add.Percentual_Rateio = item.Percentual;
                            objRateio.Add(objRateio_Add);
                        }

                        titulo.Centros_Custo_Rateio = objRateio;
                    }
                    else
                    {
                        // The message shows the trimmed name rather than the raw cell value.
                        return string.Format("Linha {0}{1}: Perfil Centro de Custo '{2}' inválido.", col.XLXS_Coluna, (iLinha_Numero + 1), objPerfil.Nome);
                    }
                }
            }


            // Still empty here when no branch matched, so unknown field names are ignored.
            return sRetorno;
        }
        #endregion

        #region"Ribbon"
        /// <summary>
        /// Adds a "Fechar" group, tagged "##", holding one button that closes the form containing
        /// this control.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            var objRibbonGrupo_Titulos = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objRibbonGrupo_Titulos.Tag = "##";

            var objBotao_Nova_Tela = Funcoes_RibbonControl.Criar_Botao(objRibbonGrupo_Titulos, "Fechar", "barButtonItem_Fechar", eIcones_ImageIndex_16_32.Cancelar, eIcones_ImageIndex_16_32.Cancelar, null, true);
            objBotao_Nova_Tela.ItemClick += (e, s) =>
            {
                this.ParentForm.Close();
            };
        }
        #endregion
    }
}
