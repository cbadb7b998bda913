/*
 * Edits the conditions of a rule as three grids. The option grid is bound to a table whose boolean
 * "marcada" column holds the checkbox state. The numeric grid holds minimum and maximum bounds,
 * where an empty cell means no limit. The modes grid lists each attribute that has a checked
 * option, with its "exceto" flag. Those flags live in myExceto, keyed by gratr_id, so they survive
 * each rebuild of the modes table. Carregar must run first: it seeds the flags, binds both tables
 * and raises Condicoes_Alteradas; after that Ler, Partes and Validar_Faixas read the bound tables
 * directly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTab;
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Utilitario.Gerador_Produto.Configurador
{
    /// <summary>
    /// Condições de uma regra ou de um produto: as opções das listas marcadas e as faixas dos atributos numéricos.
    /// A lista aparece agrupada pelo atributo. A grade dos modos, com a coluna "Não for" de cada atributo marcado,
    /// só aparece quando Permitir_Exceto está ligado.
    /// </summary>
    public partial class uscGerador_Regra_Condicoes : XtraUserControl
    {
        /// <summary>
        /// Ler and Partes combine this with the stored flag, so switching it off drops every
        /// exception from their output without clearing myExceto.
        /// </summary>
        private bool myPermitir_Exceto = false;

        /// <summary>
        /// One flat condition: a checked option sets Atributo_ID and Valor_ID, while a numeric
        /// range sets Atributo_ID and its bounds; whatever is not set keeps its MinValue default.
        /// </summary>
        public class clsCondicao
        {
            public Int32 Atributo_ID { get; set; } = Int32.MinValue;
            public Int32 Valor_ID { get; set; } = Int32.MinValue;
            /// <summary>
            /// Ler writes Decimal.MinValue for an empty bound, so here it means "no limit" on
            /// either side, for Valor_Maximo as well.
            /// </summary>
            public Decimal Valor_Minimo { get; set; } = Decimal.MinValue;
            public Decimal Valor_Maximo { get; set; } = Decimal.MinValue;
            public Boolean Exceto { get; set; }
        }
        /// <summary>
        /// One part of the phrase: list attributes fill Valores and Exceto, numeric attributes fill
        /// Minimo, Maximo and Precisao, and null bounds mean no limit.
        /// </summary>
        public class clsParte
        {
            public String Atributo { get; set; } = String.Empty;
            public List<String> Valores { get; set; } = new List<String>();
            public Decimal? Minimo { get; set; }
            public Decimal? Maximo { get; set; }
            /// <summary>
            /// Number of decimal places from gratr_precisao_decimais; Texto_Faixa uses it as the
            /// digit count of the "N" format.
            /// </summary>
            public Int32 Precisao { get; set; }
            public Boolean Exceto { get; set; }
        }

        /// <summary>
        /// Raised after a checkbox selection change, a numeric cell edit, a "Não for" toggle and at
        /// the end of Carregar.
        /// </summary>
        public event EventHandler Condicoes_Alteradas;

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public String Orientacao
        {
            // Writes straight to the top label, which wraps its text and grows vertically.
            get { return labelControl_Orientacao.Text; }
            set { labelControl_Orientacao.Text = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Boolean Permitir_Exceto
        {
            get { return myPermitir_Exceto; }
            // Only shows or hides the modes grid; the grid is not rebuilt, and the stored flags
            // are kept.
            set { myPermitir_Exceto = value; gridControl_Modos.Visible = value; }
        }
        /// <summary>
        /// Holds the "Não for" choice per gratr_id; a missing key reads as false through
        /// TryGetValue. Entries stay after an attribute is unchecked, so checking it again restores
        /// its earlier choice.
        /// </summary>
        private Dictionary<Int32, Boolean> myExceto = new Dictionary<Int32, Boolean>();

        public uscGerador_Regra_Condicoes()
        {
            InitializeComponent();

            // DesignMode is not yet reliable inside a constructor, so the LicenseManager check is
            // what stops the designer from wiring the handlers and the data-dependent setup.
            if (DesignMode || LicenseManager.UsageMode == LicenseUsageMode.Designtime) { return; }

            Inicializar_Componentes();

            // The modes grid is rebuilt before the event fires, so listeners see it already
            // matching the new selection.
            gridView_Opcoes.SelectionChanged += (s, e) => { Atualizar_Modos(); Condicoes_Alteradas?.Invoke(this, EventArgs.Empty); };
            gridView_Numericos.CellValueChanged += (s, e) => Condicoes_Alteradas?.Invoke(this, EventArgs.Empty);
            gridView_Modos.CellValueChanged += (s, e) =>
            {
                // Negative row handles are group or special rows, which carry no gratr_id.
                if (e.Column.FieldName != "exceto" || e.RowHandle < 0) { return; }
                Int32 iGrAtr_ID = Convert.ToInt32(gridView_Modos.GetRowCellValue(e.RowHandle, "gratr_id"));
                // A null or DBNull value counts as unchecked.
                myExceto[iGrAtr_ID] = e.Value != null && e.Value != DBNull.Value && Convert.ToBoolean(e.Value);
                Condicoes_Alteradas?.Invoke(this, EventArgs.Empty);
            };
            // com texto na busca, expande os grupos recolhidos na carga (CollapseAllGroups)
            gridView_Opcoes.ColumnFilterChanged += (s, e) => { if (!gridView_Opcoes.FindFilterText.IsNullOrWhiteSpace()) { gridView_Opcoes.ExpandAllGroups(); } };

            // Delete no valor da faixa o apaga; campo vazio é sem limite
            gridView_Numericos.KeyDown += (s, e) =>
            {
                // With an editor open, Delete must keep editing the text, and without a focused
                // data row there is no cell to clear.
                if (e.KeyCode != Keys.Delete || gridView_Numericos.ActiveEditor != null || gridView_Numericos.FocusedRowHandle < 0) { return; }
                if (gridView_Numericos.FocusedColumn == null) { return; }
                if (gridView_Numericos.FocusedColumn.FieldName != "valor_minimo" && gridView_Numericos.FocusedColumn.FieldName != "valor_maximo") { return; }

                // DBNull is stored as "no limit", and setting the cell raises CellValueChanged, so
                // Condicoes_Alteradas fires as for a typed value.
                gridView_Numericos.SetRowCellValue(gridView_Numericos.FocusedRowHandle, gridView_Numericos.FocusedColumn, DBNull.Value);
                // Marks the key as consumed so the grid does not also act on Delete.
                e.Handled = true;
            };
        }

        private void Inicializar_Componentes()
        {
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Opcoes, new ExtGridView.GridView_Atributos()
            {
                Exibir_Auto_Filtro = DefaultBoolean.True,
                Exibir_Checkbox_Selecao = true,
                Exibir_Indicador_Registro = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.True,
                Exibir_Painel_Busca = true,
                Exibir_Rodape = DefaultBoolean.True,
                Quebrar_Linha_Header = DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Foco_Na_Selecao = true,
                Editavel = DefaultBoolean.True,
            });
            // Checkbox selection is mirrored into the "marcada" column of the data source, which
            // is why Atualizar_Modos, Ler and Partes read that column instead of the grid
            // selection; the bound table must have it.
            gridView_Opcoes.OptionsSelection.CheckBoxSelectorField = "marcada";
            // agrupado pelo atributo: o cliente vê o atributo na linha de grupo e os checkboxes com os valores abaixo
            gridColumn_Opcao_Atributo.GroupIndex = 0;

            ExtGridView.CALTARIX_Ajustar_UI(gridView_Numericos, new ExtGridView.GridView_Atributos()
            {
                Exibir_Auto_Filtro = DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Indicador_Registro = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.True,
                Exibir_Painel_Busca = false,
                Exibir_Rodape = DefaultBoolean.True,
                Quebrar_Linha_Header = DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Foco_Na_Selecao = true,
                Editavel = DefaultBoolean.False,
            });
            ExtGridView.CALTARIX_Definir_Campos_Editaveis(gridView_Numericos, "valor_minimo", "valor_maximo");

            ExtGridView.CALTARIX_Ajustar_UI(gridView_Modos, new ExtGridView.GridView_Atributos()
            {
                Exibir_Auto_Filtro = DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Indicador_Registro = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.True,
                Exibir_Painel_Busca = false,
                Exibir_Rodape = DefaultBoolean.True,
                Quebrar_Linha_Header = DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Foco_Na_Selecao = true,
                Editavel = DefaultBoolean.False,
            });
            ExtGridView.CALTARIX_Definir_Campos_Editaveis(gridView_Modos, "exceto");
            // editor check explícito: o "não for" precisa parecer checkbox
            RepositoryItemCheckEdit oChkExceto = new RepositoryItemCheckEdit();
            // Posted values are plain Booleans, which matches the Boolean "exceto" column of the
            // modes table and the Convert.ToBoolean in its handler.
            oChkExceto.ValueChecked = true;
            oChkExceto.ValueUnchecked = false;
            // The check value is posted to the row, raising CellValueChanged, on every click
            // rather than when the editor closes.
            oChkExceto.InplaceModeImmediatePostChanges = DefaultBoolean.True;
            // Registered with the grid before it is assigned as the column editor.
            gridControl_Modos.RepositoryItems.Add(oChkExceto);
            gridColumn_Modo_Exceto.ColumnEdit = oChkExceto;
        }

        // Só os atributos com opção marcada aparecem na grade dos modos
        private void Atualizar_Modos()
        {
            // A new table is built on each call; the flags come from myExceto, not from the
            // previous table.
            DataTable dtModos = new DataTable();
            dtModos.Columns.Add("gratr_id", typeof(Int32));
            dtModos.Columns.Add("atributo", typeof(String));
            dtModos.Columns.Add("exceto", typeof(Boolean));

            if (gridControl_Opcoes.DataSource is DataTable dtOpcoes)
            {
                // um atributo aparece uma vez, mesmo com vários valores marcados
                HashSet<Int32> hsAtributos = new HashSet<Int32>();
                // Sorting by the attribute text orders the rows by name. For example, checking
                // Azul and Verde under Cor yields a single Cor row, because the HashSet skips the
                // second gratr_id.
                foreach (DataRow drOpcao in dtOpcoes.Select("marcada = true", "atributo"))
                {
                    Int32 iGrAtr_ID = Convert.ToInt32(drOpcao["gratr_id"]);
                    if (hsAtributos.Add(iGrAtr_ID))
                    {
                        myExceto.TryGetValue(iGrAtr_ID, out Boolean bExceto);
                        // The name is shown without the prefix that Nome_Atributo removes.
                        dtModos.Rows.Add(new Object[] { iGrAtr_ID, Nome_Atributo(Convert.ToString(drOpcao["atributo"])), bExceto });
                    }
                }
            }

            gridControl_Modos.DataSource = dtModos;
        }

        /// <summary>Carrega as condições gravadas: lista marcada (exceto a partir da coluna "exceto" quando existir) e faixa numérica.</summary>
        public void Carregar(DataTable dtOpcoes, DataTable dtNumericos)
        {
            // A new dictionary drops the flags of the previous load. An attribute becomes exceto
            // when any of its checked rows has exceto true, and exceto on unchecked rows is
            // ignored.
            myExceto = new Dictionary<Int32, Boolean>();
            if (dtOpcoes != null && dtOpcoes.Columns.Contains("exceto"))
            {
                foreach (DataRow drOpcao in dtOpcoes.Rows)
                {
                    if (drOpcao["marcada"] != DBNull.Value && Convert.ToBoolean(drOpcao["marcada"]) && drOpcao["exceto"] != DBNull.Value && Convert.ToBoolean(drOpcao["exceto"]))
                    {
                        myExceto[Convert.ToInt32(drOpcao["gratr_id"])] = true;
                    }
                }
            }

            // Bound before Atualizar_Modos, which reads this DataSource.
            gridControl_Opcoes.DataSource = dtOpcoes;
            Atualizar_Modos();
            gridControl_Numericos.DataSource = dtNumericos;

            // A null or empty table hides its tab.
            xtraTabPage_Lista.PageVisible = dtOpcoes != null && dtOpcoes.Rows.Count > 0;
            xtraTabPage_Numericos.PageVisible = dtNumericos != null && dtNumericos.Rows.Count > 0;
            // agrupado por atributo, o cliente vê só os nomes dos atributos e expande o que está usando
            gridView_Opcoes.CollapseAllGroups();

            // a carga reescreve a grade inteira e SelectionChanged não dispara
            Condicoes_Alteradas?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Confirma o valor da célula da faixa que ainda está em edição.</summary>
        public void Encerrar_Edicao()
        {
            // CloseEditor posts the text being typed to the row and UpdateCurrentRow commits it to
            // the DataTable; without both, Ler and Validar_Faixas would miss the value in the open
            // cell.
            gridView_Numericos.CloseEditor();
            gridView_Numericos.UpdateCurrentRow();
        }

        public List<clsCondicao> Ler()
        {
            // Checked options come first in table row order, then the numeric ranges.
            List<clsCondicao> lstConsulta = new List<clsCondicao>();

            if (gridControl_Opcoes.DataSource is DataTable dtOpcoes)
            {
                foreach (DataRow drOpcao in dtOpcoes.Rows)
                {
                    // A DBNull "marcada" counts as unchecked.
                    if (drOpcao["marcada"] != DBNull.Value && Convert.ToBoolean(drOpcao["marcada"]))
                    {
                        Int32 iGrAtr_ID = Convert.ToInt32(drOpcao["gratr_id"]);
                        myExceto.TryGetValue(iGrAtr_ID, out Boolean bExceto);
                        // The flag belongs to the attribute, so every checked option of one
                        // attribute gets the same Exceto.
                        lstConsulta.Add(new clsCondicao()
                        {
                            Atributo_ID = iGrAtr_ID,
                            Valor_ID = Convert.ToInt32(drOpcao["gratv_id"]),
                            Exceto = Permitir_Exceto && bExceto
                        });
                    }
                }
            }

            if (gridControl_Numericos.DataSource is DataTable dtNum)
            {
                foreach (DataRow drNum in dtNum.Rows)
                {
                    // A row with both bounds empty yields no condition. A row with minimum 10 and
                    // an empty maximum yields Valor_Minimo 10 and Valor_Maximo Decimal.MinValue.
                    if (drNum["valor_minimo"] == DBNull.Value && drNum["valor_maximo"] == DBNull.Value) { continue; }

                    lstConsulta.Add(new clsCondicao()
                    {
                        Atributo_ID = Convert.ToInt32(drNum["gratr_id"]),
                        Valor_Minimo = drNum["valor_minimo"] == DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(drNum["valor_minimo"]),
                        Valor_Maximo = drNum["valor_maximo"] == DBNull.Value ? Decimal.MinValue : Convert.ToDecimal(drNum["valor_maximo"])
                    });
                }
            }

            return lstConsulta;
        }

        /// <summary>Agrupa por atributo: vários valores de um mesmo atributo juntam-se numa parte da frase.</summary>
        public List<clsParte> Partes()
        {
            // Keyed by the raw name, prefix included, with ordinal order, so the output follows
            // the prefix: "01. Tamanho" comes before "02. Cor".
            SortedDictionary<String, clsParte> dicPartes = new SortedDictionary<String, clsParte>(StringComparer.Ordinal);

            if (gridControl_Opcoes.DataSource is DataTable dtOpcoes)
            {
                // usa "texto_frase" quando a coluna existe; senão a descrição do valor
                Boolean bFrase = dtOpcoes.Columns.Contains("texto_frase");
                foreach (DataRow drOpcao in dtOpcoes.Rows)
                {
                    if (drOpcao["marcada"] != DBNull.Value && Convert.ToBoolean(drOpcao["marcada"]))
                    {
                        String sNome = Convert.ToString(drOpcao["atributo"]);
                        // The first checked row of an attribute creates its part and fixes its
                        // Exceto; later rows only append values.
                        if (dicPartes.ContainsKey(sNome) == false)
                        {
                            myExceto.TryGetValue(Convert.ToInt32(drOpcao["gratr_id"]), out Boolean bExceto);
                            dicPartes[sNome] = new clsParte() { Atributo = Nome_Atributo(sNome), Exceto = Permitir_Exceto && bExceto };
                        }
                        // Values keep table row order, are trimmed, and repeated texts are not
                        // removed.
                        dicPartes[sNome].Valores.Add(Convert.ToString(drOpcao[bFrase ? "texto_frase" : "gratv_descricao"]).Trim());
                    }
                }
            }

            if (gridControl_Numericos.DataSource is DataTable dtNum)
            {
                foreach (DataRow drNum in dtNum.Rows)
                {
                    if (drNum["valor_minimo"] == DBNull.Value && drNum["valor_maximo"] == DBNull.Value) { continue; }

                    // Assigned through the indexer, so this part replaces any earlier part stored
                    // under the same raw name instead of merging with it.
                    dicPartes[Convert.ToString(drNum["atributo"])] = new clsParte()
                    {
                        Atributo = Nome_Atributo(Convert.ToString(drNum["atributo"])),
                        Minimo = drNum["valor_minimo"] == DBNull.Value ? (Decimal?)null : Convert.ToDecimal(drNum["valor_minimo"]),
                        Maximo = drNum["valor_maximo"] == DBNull.Value ? (Decimal?)null : Convert.ToDecimal(drNum["valor_maximo"]),
                        Precisao = Convert.ToInt32(drNum["gratr_precisao_decimais"])
                    };
                }
            }

            return new List<clsParte>(dicPartes.Values);
        }

        /// <summary>Vazio se as faixas estão ok; caso contrário a mensagem do primeiro problema (precisão ou mínimo maior que máximo).</summary>
        public String Validar_Faixas()
        {
            // Without a numeric table there is nothing to check.
            if (!(gridControl_Numericos.DataSource is DataTable dtNum)) { return string.Empty; }

            foreach (DataRow drNum in dtNum.Rows)
            {
                Int32 iPrecisao = Convert.ToInt32(drNum["gratr_precisao_decimais"]);
                String sAtributo = Nome_Atributo(Convert.ToString(drNum["atributo"]));
                foreach (String sColuna in new[] { "valor_minimo", "valor_maximo" })
                {
                    if (drNum[sColuna] == DBNull.Value) { continue; }
                    Decimal dValor = Convert.ToDecimal(drNum[sColuna]);
                    // If rounding to the allowed precision changes the value, it has too many
                    // decimals. With precision 2, 1.235 rounds to a different value and is
                    // rejected, while 1.230 equals 1.23 and passes. Math.Round throws for a
                    // precision outside 0 to 28.
                    if (Math.Round(dValor, iPrecisao) != dValor) { return String.Format("O atributo {0} aceita {1} casa(s) decimal(is). Ajuste a faixa dele.", sAtributo, iPrecisao); }
                }
                // Equal minimum and maximum pass. Rows are checked in table order, and the first
                // problem found is the one returned.
                if (drNum["valor_minimo"] != DBNull.Value && drNum["valor_maximo"] != DBNull.Value && Convert.ToDecimal(drNum["valor_minimo"]) > Convert.ToDecimal(drNum["valor_maximo"])) { return "Na faixa do atributo " + sAtributo + " o valor mínimo está maior que o máximo."; }
            }

            return String.Empty;
        }

        // tira do nome do atributo o prefixo até o primeiro ". "
        public static String Nome_Atributo(String sAtributo)
        {
            // "03. Largura" gives "Largura", a name without ". " is returned unchanged, and only
            // the first separator counts, so "1. A. B" gives "A. B".
            Int32 iSeparador = sAtributo.IndexOf(". ");
            return iSeparador < 0 ? sAtributo : sAtributo.Substring(iSeparador + 2);
        }

        public static String Texto_Faixa(Decimal? dMinimo, Decimal? dMaximo, Int32 iPrecisao)
        {
            CultureInfo oCulture = new CultureInfo("pt-BR"); // a faixa sai em português mesmo rodando o .NET em inglês
            // "N" with the precision gives thousands separators and fixed decimals. With minimum
            // 1500, maximum 2000.5 and precision 1 the result is "de 1.500,0 até 2.000,5", a
            // minimum of 10 alone with precision 0 gives "10 ou mais", and equal bounds give the
            // single value.
            String sFormato = "N" + iPrecisao.ToString();
            if (dMinimo.HasValue && dMaximo.HasValue && dMinimo.Value == dMaximo.Value) { return dMinimo.Value.ToString(sFormato, oCulture); }
            if (dMinimo.HasValue && dMaximo.HasValue) { return "de " + dMinimo.Value.ToString(sFormato, oCulture) + " até " + dMaximo.Value.ToString(sFormato, oCulture); }
            if (dMinimo.HasValue) { return dMinimo.Value.ToString(sFormato, oCulture) + " ou mais"; }
            // With neither bound the result is empty.
            return dMaximo.HasValue ? "até " + dMaximo.Value.ToString(sFormato, oCulture) : string.Empty;
        }
    }
}
