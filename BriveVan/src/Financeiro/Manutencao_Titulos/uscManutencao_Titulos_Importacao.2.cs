/*
 * Lets the user pick an import layout for payable titles and hosts an importer component that
 * turns each incoming row into a saved clsTitulo_Pagar. The combo is filled once at construction;
 * each new selection discards the previous importer, builds a new one and loads the chosen layout
 * into it. During a run the importer raises CALTARIX_Iniciar, then CALTARIX_Validar once per row,
 * then CALTARIX_Terminar. The myConexao field is opened in the first, shared by every lookup and
 * save in the second, and closed in the third. Criar_Ribbon adds a close button for the hosting
 * form.
 */
using CALTARIX.Extensions;
using CALTARIX.Winforms.Util;
using BriveVan.Componentes.CALTARIXImportador;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace BriveVan.Financeiro.Manutencao_Titulos
{
    public partial class uscManutencao_Titulos_Importacao : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Replaced by a new instance on every layout selection; its three event handlers are
        /// attached in Inicializar_Componente_Importador, so they exist only on the current
        /// instance.
        /// </summary>
        private BriveVan.Componentes.CALTARIXImportador.CALTARIXImportador myUscEDI_Esquema;
        /// <summary>
        /// Set only by the CALTARIX_Iniciar handler; every Carregar and Salvar in Importar_Titulo
        /// and _Preencher_Titulo runs through it.
        /// </summary>
        private CALTARIX.ConexaoSqlClient myConexao;

        public uscManutencao_Titulos_Importacao()
        {
            InitializeComponent();

            Inicializar_Componentes();
            comboBoxEdit_Layout.EditValueChanged += new EventHandler((s, e) =>
            {
                // SelectedIndex is -1 when no item is chosen, and then the current importer is
                // left untouched.
                if (comboBoxEdit_Layout.SelectedIndex == -1) return;

                xtraUserControl_Main.CALTARIX_Trabalho_Iniciar();
                // Rebuilding gives a fresh importer with its own handlers before any layout is
                // loaded into it.
                Inicializar_Componente_Importador();
                xtraUserControl_Main.CALTARIX_Trabalho_Descansar();

                // The selected item's Chave must convert to an int; that int is cast to eLayout
                // and selects which layout Carregar loads.
                BriveVan.Componentes.CALTARIXImportador.CALTARIXImportador.eLayout layout = (BriveVan.Componentes.CALTARIXImportador.CALTARIXImportador.eLayout)Convert.ToInt32(comboBoxEdit_Layout.CALTARIX_Pegar_Item().Chave);
                myUscEDI_Esquema.Carregar(layout);
            });
        }

        private void Inicializar_Componentes()
        {
            // This local variable shadows the field, so the field stays unassigned until an import
            // run raises CALTARIX_Iniciar.
            CALTARIX.ConexaoSqlClient myConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            // Fills the layout choices with the schemas stored for the "Título a Pagar" category.
            comboBoxEdit_Layout.CALTARIX_Carregar_EDI_Esquema(myConexao, "Título a Pagar");

            // The connection is needed only while the combo is being filled.
            myConexao.Fechar();
        }

        private void Inicializar_Componente_Importador()
        {
            myUscEDI_Esquema = new BriveVan.Componentes.CALTARIXImportador.CALTARIXImportador();
            myUscEDI_Esquema.Dock = System.Windows.Forms.DockStyle.Fill;
            // Clear drops the previous importer so that only the new one is docked inside the host
            // control.
            xtraUserControl_Main.Controls.Clear();
            xtraUserControl_Main.Controls.Add(myUscEDI_Esquema);

            myUscEDI_Esquema.CALTARIX_Iniciar += new EventHandler<EventArgs>((s, e) =>
            {
                // A single connection is opened per import run and kept in the field. Every
                // Carregar and Salvar made while validating rows uses it, so it must exist before
                // the first CALTARIX_Validar.
                myConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            });
            // The null and Open checks make this handler do nothing when no connection was opened
            // or it is already closed.
            myUscEDI_Esquema.CALTARIX_Terminar += new EventHandler<EventArgs>((s, e) =>
            {
                if (myConexao != null && myConexao.Estado_Conexao == ConnectionState.Open)
                    myConexao.Fechar();
            });

            // The layout is read again from the combo for each row rather than captured when the
            // importer was built.
            myUscEDI_Esquema.CALTARIX_Validar += new EventHandler<Componentes.CALTARIXImportador.CALTARIXImportador.EDI_Validar_EventArgs>((s, e) =>
            {
                Importar_Titulo(e, (BriveVan.Componentes.CALTARIXImportador.CALTARIXImportador.eLayout)Convert.ToInt32(comboBoxEdit_Layout.CALTARIX_Pegar_Item().Chave));
            });
        }

        /// <summary>
        /// Builds one payable title from a row and reports the outcome on the event args. Columns
        /// are applied in order; the first column that returns a message marks the row failed with
        /// that message. Otherwise the title gets a fixed issue movement type and is saved. Any
        /// exception, including one from Salvar, is turned into a row failure carrying the
        /// exception message, so the run goes on with the next row.
        /// </summary>
        private void Importar_Titulo(BriveVan.Componentes.CALTARIXImportador.CALTARIXImportador.EDI_Validar_EventArgs row, BriveVan.Componentes.CALTARIXImportador.CALTARIXImportador.eLayout layout)
        {
            try
            {
                bool Valido = true;

                clsTitulo_Pagar oTitulo = new clsTitulo_Pagar(Util.Sessao.Sessao_Atual, myConexao);

                // Columns are applied in Registro order, and the cost centre percentage column
                // depends on an earlier column having built the apportionment list.
                foreach (BriveVan.Componentes.CALTARIXImportador.CALTARIXImportador.EDI_Dado col in row.Linha.Registro)
                {
                    string mensagem_Erro = string.Empty;

                    mensagem_Erro = _Preencher_Titulo(oTitulo, col, row.Linha.Numero);
                    // An empty string means the column was accepted.
                    if (mensagem_Erro != string.Empty)
                    {
                        Valido = false;
                        row.Sucesso = false;
                        row.Mensagem_Erro = mensagem_Erro;
                        // After the first failure the remaining columns are not read and nothing
                        // is saved.
                        break;
                    }
                }

                if (Valido == true)
                {
                    // The movement type is set only on valid rows, just before saving.
                    oTitulo.Tipo_Movimento_Financeiro_Emissao = new clsTipo_Movimento_Financeiro() { ID = "010001" };
                    oTitulo.Salvar();
                    row.Sucesso = true;
                }
            }
            catch (Exception err)
            {
                row.Sucesso = false;
                row.Mensagem_Erro = err.Message;
            }
        }

        /// <summary>
        /// Maps one column to a title property by its Fieldname and returns an error message, or an
        /// empty string when the value was accepted. Fieldnames are compared case-insensitively. A
        /// Fieldname that matches no branch changes nothing and returns empty. Most branches read
        /// only XLXS_Valor[0]; the cost centre account and percentage branches read every value.
        /// Messages name the cell as the column letter plus iLinha_Numero + 1, so column C with
        /// Numero 9 gives "Linha C10".
        /// </summary>
        private string _Preencher_Titulo(clsTitulo_Pagar titulo, BriveVan.Componentes.CALTARIXImportador.CALTARIXImportador.EDI_Dado col, int iLinha_Numero)
        {
            string retorno = string.Empty;

            if (col.Fieldname.ToUpper() == "topa_site".ToUpper())
            {
                // The branch ID is the trimmed first value passed through
                // CALTARIX_Preencher_Zeros(3), and it is looked up with Carregar on the shared
                // connection.
                clsFilial oFilial = new clsFilial(Util.Sessao.Sessao_Atual, myConexao)
                { ID = col.XLXS_Valor[0].Trim().CALTARIX_Preencher_Zeros(3) };

                if (oFilial.Carregar() == true)
                    titulo.Filial = oFilial;
                else
                {
                    retorno = $"Linha {col.XLXS_Coluna}{iLinha_Numero + 1}: Filial '{col.XLXS_Valor[0]}' não encontrada.";
                    return retorno;
                }
            }
            else if (col.Fieldname.ToUpper() == "topa_dist_fkey".ToUpper())
            {
                // The supplier ID is "01" followed by the trimmed value after
                // CALTARIX_Preencher_Zeros(6).
                clsFornecedor oFornecedor = new clsFornecedor(Util.Sessao.Sessao_Atual, myConexao)
                { ID = "01" + col.XLXS_Valor[0].Trim().CALTARIX_Preencher_Zeros(6) };

                if (oFornecedor.Carregar() == true)
                    titulo.Fornecedor = oFornecedor;
                else
                {
                    retorno = $"Linha {col.XLXS_Coluna}{iLinha_Numero + 1}: Fornecedor '{col.XLXS_Valor[0]}' não encontrado.";
                    return retorno;
                }
            }
            else if (col.Fieldname.ToUpper() == "topa_desc".ToUpper())
            {
                // A blank description is rejected; any other value is resolved by
                // Resolver_Formula_Ano_Mes against the current date and time.
                if (col.XLXS_Valor[0].IsNullOrWhiteSpace() == false)
                    titulo.Descricao = CALTARIX.Funcoes.Texto.Resolver_Formula_Ano_Mes(col.XLXS_Valor[0], DateTime.Now, null);
                else
                {
                    retorno = $"Linha {col.XLXS_Coluna}{iLinha_Numero + 1}: Descrição '{col.XLXS_Valor[0]}' inválida.";
                    return retorno;
                }
            }
            else if (col.Fieldname.ToUpper() == "topa_docu_numb".ToUpper())
            {
                if (col.XLXS_Valor[0].IsNullOrWhiteSpace() == false)
                    titulo.Documento = CALTARIX.Funcoes.Texto.Resolver_Formula_Ano_Mes(col.XLXS_Valor[0], DateTime.Now, null);
                else
                {
                    retorno = $"Linha {col.XLXS_Coluna}{iLinha_Numero + 1}: Documento '{col.XLXS_Valor[0]}' inválido.";
                    return retorno;
                }
            }
            else if (col.Fieldname.ToUpper() == "topa_cafl_fkey".ToUpper())
            {
                // The cash flow account ID is "01001" followed by the trimmed value after
                // CALTARIX_Preencher_Zeros(4).
                clsConta_Fluxo_Caixa oConta = new clsConta_Fluxo_Caixa(Util.Sessao.Sessao_Atual, myConexao)
                { ID = "01001" + col.XLXS_Valor[0].Trim().CALTARIX_Preencher_Zeros(4) };
                if (oConta.Carregar() == true)
                    titulo.Conta_Fluxo_Caixa = oConta;
                else
                {
                    retorno = $"Linha {col.XLXS_Coluna}{iLinha_Numero + 1}: Conta Fluxo Caixa '{col.XLXS_Valor[0]}' não encontrada.";
                    return retorno;
                }
            }
            else if (col.Fieldname.ToUpper() == "topa_prin_date".ToUpper())
            {
                // DateTime.TryParse with no culture argument uses the current thread culture, so
                // the accepted date formats follow the machine's regional settings.
                if (DateTime.TryParse(col.XLXS_Valor[0], out DateTime Data))
                    titulo.Data_Emissao = Data;
                else
                {
                    retorno = $"Linha {col.XLXS_Coluna}{iLinha_Numero + 1}: Emissão '{col.XLXS_Valor[0]}' inválido.";
                    return retorno;
                }
            }
            else if (col.Fieldname.ToUpper() == "topa_due__date".ToUpper())
            {
                if (DateTime.TryParse(col.XLXS_Valor[0], out DateTime Data))
                    titulo.Vencimento_Atual = Data;
                else
                {
                    retorno = $"Linha {col.XLXS_Coluna}{iLinha_Numero + 1}: Vencimento '{col.XLXS_Valor[0]}' inválido.";
                    return retorno;
                }
            }
            else if (col.Fieldname.ToUpper() == "topa_valu".ToUpper())
            {
                // Amounts are parsed with Brazilian conventions, so "1.234,56" becomes 1234.56.
                var cultura = new CultureInfo("pt-BR");
                if (decimal.TryParse(col.XLXS_Valor[0], NumberStyles.Number, cultura, out decimal Valor))
                    titulo.Valor_Emissao = Valor;
                else
                {
                    retorno = $"Linha {col.XLXS_Coluna}{iLinha_Numero + 1}: Valor '{col.XLXS_Valor[0]}' inválido.";
                    return retorno;
                }
            }
            else if (col.Fieldname.ToUpper() == "topa_acpa_fkey".ToUpper())
            {
                // A blank payment type is accepted and leaves Tipo_Pagamento unset. Only a
                // non-blank code that is not found is an error.
                if (col.XLXS_Valor[0].IsNullOrWhiteSpace() == false)
                {
                    clsTipo_Pagamento oTipo = new clsTipo_Pagamento(Util.Sessao.Sessao_Atual, myConexao)
                    { ID = col.XLXS_Valor[0].Trim().CALTARIX_Preencher_Zeros(3) };

                    if (oTipo.Carregar() == true)
                        titulo.Tipo_Pagamento = oTipo;
                    else
                    {
                        retorno = $"Linha {col.XLXS_Coluna}{iLinha_Numero + 1}: Tipo de Pagamento '{col.XLXS_Valor[0]}' não encontrado.";
                        return retorno;
                    }
                }
            }
            else if (col.Fieldname.ToUpper() == "topa_memo".ToUpper())
            {
                // A blank memo is skipped without an error.
                if (col.XLXS_Valor[0].IsNullOrWhiteSpace() == false)
                    titulo.Observacoes = col.XLXS_Valor[0].Trim();
            }
            else if (col.Fieldname.ToUpper() == "account_topay_account.toac_acco_fkey".ToUpper())
            {
                // Each value of this column is one cost centre for the same title, so the column
                // holds a list.
                List<clsCentro_Custo_Receita_Rateio> listRetorno = new List<clsCentro_Custo_Receita_Rateio>();

                // Finds the first value that appears more than once, compared as exact strings;
                // for example, values "5", "7", "5" give "5".
                string repetido = col.XLXS_Valor.GroupBy(x => x)
                            .Where(g => g.Count() > 1)
                            .Select(g => g.Key).FirstOrDefault();

                if (repetido != null)
                {
                    retorno = $"Linha {col.XLXS_Coluna}{iLinha_Numero + 1}: Centro de Custo '{repetido}' está repetido para um mesmo título.";
                    return retorno;
                }

                for (int i = 0; i < col.XLXS_Valor.Count; i++)
                {
                    // The cost centre ID is "01001" followed by the value after
                    // CALTARIX_Preencher_Zeros(3).
                    clsCentro_Custo_Receita oCentro_Custo = new clsCentro_Custo_Receita(Util.Sessao.Sessao_Atual, myConexao)
                    { ID = "01001" + col.XLXS_Valor[i].CALTARIX_Preencher_Zeros(3) };

                    if (oCentro_Custo.Carregar() == true)
                    {
                        clsCentro_Custo_Receita_Rateio oRateio = new clsCentro_Custo_Receita_Rateio();
                        oRateio.Centro_Custo_Receita = oCentro_Custo;
                        // The percentage starts at zero and is filled in later by the toac_percent
                        // column, position by position.
                        oRateio.Percentual_Rateio = 0M;

                        listRetorno.Add(oRateio);
                    }
                    else
                    {
                        // Value i is reported i rows below the title's row; with Numero 4 and i =
                        // 2, the message reads row 7.
                        retorno = $"Linha {col.XLXS_Coluna}{iLinha_Numero + i + 1}: Centro de Custo '{col.XLXS_Valor[i]}' não encontrado.";
                        return retorno;
                    }
                }

                // This assignment replaces any apportionment list set earlier for this title.
                titulo.Centros_Custo_Rateio = listRetorno;
            }
            else if (col.Fieldname.ToUpper() == "account_topay_account.toac_percent".ToUpper())
            {
                // Percentage i is written to the cost centre at position i. The list must already
                // hold at least as many entries, built by the account column or the profile column
                // earlier in Registro.
                for (int i = 0; i < col.XLXS_Valor.Count; i++)
                {
                    var cultura = new CultureInfo("pt-BR");
                    if (decimal.TryParse(col.XLXS_Valor[i], NumberStyles.Number, cultura, out decimal Valor))
                        titulo.Centros_Custo_Rateio[i].Percentual_Rateio = Valor;
                    else
                    {
                        retorno = $"Linha {col.XLXS_Coluna}{iLinha_Numero + i + 1}: Rateio de Centro de Custo '{col.XLXS_Valor[i]}' percentual inválido.";
                        return retorno;
                    }
                }

                // The percentages must add up to exactly 100. For example, 40 and 60 pass, but
                // 33,33 three times sums to 99.99 and the row fails.
                decimal soma = titulo.Centros_Custo_Rateio.Sum(v => v.Percentual_Rateio);

                if (soma != 100.0M)
                {
                    retorno = $"Linha {col.XLXS_Coluna}{iLinha_Numero + 1}: A soma do Rateio de Centro de Custo deve ser igual a 100%. Soma atual: '{soma}'%.";
                    return retorno;
                }
            }
            else if (col.Fieldname.ToUpper() == "EVRANO_Centro_Custo_Perfil.cctpl_nome".ToUpper())
            {
                // Validar Perfil Centro Custo.
                if (col.XLXS_Valor[0].IsNullOrWhiteSpace() == true)
                {
                    retorno = $"Linha {col.XLXS_Coluna}{iLinha_Numero + 1}: Perfil Centro de Custo '{col.XLXS_Valor[0]}' inválido.";
                    return retorno;
                }
                else
                {
                    // The profile is looked up by its trimmed name rather than by an ID.
                    clsCentro_Custo_Receita_Perfil oCentro_Custo = new clsCentro_Custo_Receita_Perfil(Util.Sessao.Sessao_Atual, myConexao)
                    { Nome = col.XLXS_Valor[0].Trim() };

                    if (oCentro_Custo.Carregar_Por_Nome() == false)
                    {
                        retorno = $"Linha {col.XLXS_Coluna}{iLinha_Numero + 1}: Perfil Centro de Custo '{oCentro_Custo.Nome}' inválido.";
                        return retorno;
                    }

                    // The profile's items, with their stored percentages, become the title's
                    // apportionment list and replace any list built from the account column.
                    List<clsCentro_Custo_Receita_Rateio> listRetorno = new List<clsCentro_Custo_Receita_Rateio>();

                    foreach (BriveVan.Objetos.clsCentro_Custo_Receita_Perfil_Item itemRateio in oCentro_Custo.Itens)
                    {
                        clsCentro_Custo_Receita_Rateio oRateio = new clsCentro_Custo_Receita_Rateio();
                        oRateio.Centro_Custo_Receita = itemRateio.Centro_Custo_Receita;
                        oRateio.Percentual_Rateio = itemRateio.Percentual;

                        listRetorno.Add(oRateio);
                    }

                    titulo.Centros_Custo_Rateio = listRetorno;
                }
            }

            return retorno;
        }

        /// <summary>
        /// Adds a "Fechar" group with one button to the given ribbon page; clicking it closes the
        /// form that hosts this control.
        /// </summary>
        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Fechar = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", nameof(ribbonPageGroup_Fechar));
            ribbonPageGroup_Fechar.Tag = "##";
            DevExpress.XtraBars.BarButtonItem barButtonItem_Fechar = Funcoes_RibbonControl.Criar_Botao(ribbonPageGroup_Fechar, "Fechar", nameof(barButtonItem_Fechar), eIcones_ImageIndex_16_32.Ribbon_Fechar, eIcones_ImageIndex_16_32.Ribbon_Fechar, null, true);
            barButtonItem_Fechar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler((e, s) =>
            {
                this.ParentForm.Close();
            });
        }
    }
}
